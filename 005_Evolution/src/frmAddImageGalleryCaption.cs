/*
 * Edits a single caption, prefilled from the constructor argument. Save and Cancel, also bound to
 * Enter and Escape, close the dialog through their DialogResult. Caption returns the box's text as
 * it stands, with no check on its content.
 */
using System;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Edits the caption of an image in a product's image gallery; the caption stands in Caption once the dialog closes
	/// with OK.
	/// </summary>
	public class frmAddImageGalleryCaption : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtCaption;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmAddImageGalleryCaption(string Caption)
		{
			InitializeComponent();
			// The text box exists only after InitializeComponent, so the caption is set here.
			txtCaption.Text = Caption;
		}

		/// <summary>
		/// The caption as typed.
		/// </summary>
		public string Caption
		{
			get { return txtCaption.Text; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.txtCaption = new Caltanex.TextBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtCaption
			// 
			this.txtCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCaption.Caption = "Caption";
			this.txtCaption.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtCaption.Location = new System.Drawing.Point(70, 8);
			this.txtCaption.Name = "txtCaption";
			this.txtCaption.Size = new System.Drawing.Size(300, 24);
			this.txtCaption.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(218, 40);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 1;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(296, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmAddImageGalleryCaption
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(376, 82);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtCaption);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddImageGalleryCaption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Image Caption";
			this.Load += new System.EventHandler(this.frmAddImageGalleryCaption_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmAddImageGalleryCaption_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}
	}
}
