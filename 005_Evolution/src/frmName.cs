/*
 * Splits a full name into five boxes with Parse.Name and joins the edited boxes back, in the same
 * order, through FullName. Save and Cancel only close the dialog with OK or Cancel.
 */
using System;
using System.Windows.Forms;
using Caltanex;
using Caltanex.Text;

namespace Evolution.Windows
{
	/// <summary>
	/// Edits a person's name by its parts. The name is kept as "Last, First, Initial, Salutation, Suffix", the
	/// order Caltanex.Text.Parse.Name reads it in; empty parts at the end are left off.
	/// </summary>
	public class frmName : System.Windows.Forms.Form
	{
		private Caltanex.TextBoxEx txtSalutation;
		private Caltanex.TextBoxEx txtFirst;
		private Caltanex.TextBoxEx txtInitial;
		private Caltanex.TextBoxEx txtLast;
		private Caltanex.TextBoxEx txtSuffix;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each part is parsed separately from the same full name.
		/// </summary>
		public frmName(string FullName)
		{
			InitializeComponent();

			txtLast.Text = Parse.Name(FullName, Caltanex.Text.NameParts.LastName);
			txtFirst.Text = Parse.Name(FullName, Caltanex.Text.NameParts.FirstName);
			txtInitial.Text = Parse.Name(FullName, Caltanex.Text.NameParts.Initial);
			txtSalutation.Text = Parse.Name(FullName, Caltanex.Text.NameParts.Salutation);
			txtSuffix.Text = Parse.Name(FullName, Caltanex.Text.NameParts.Suffix);
		}

		/// <summary>
		/// The name as the parts now stand.
		/// </summary>
		public string FullName
		{
			get
			{
				string[] Parts = new string[] { txtLast.Text.Trim(), txtFirst.Text.Trim(), txtInitial.Text.Trim(), txtSalutation.Text.Trim(), txtSuffix.Text.Trim() };
				int Count = Parts.Length;
				// Only trailing empty parts are dropped. Last Smith, no First, Initial J and
				// nothing after gives Count 3 and "Smith, , J"; the empty first name is kept so
				// each part stays in its place.
				while (Count > 0 && Parts[Count - 1] == string.Empty)
					Count--;
				return string.Join(", ", Parts, 0, Count);
			}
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
			this.txtSalutation = new Caltanex.TextBoxEx();
			this.txtFirst = new Caltanex.TextBoxEx();
			this.txtInitial = new Caltanex.TextBoxEx();
			this.txtLast = new Caltanex.TextBoxEx();
			this.txtSuffix = new Caltanex.TextBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtSalutation
			// 
			this.txtSalutation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSalutation.Caption = "Salutation";
			this.txtSalutation.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtSalutation.Location = new System.Drawing.Point(90, 8);
			this.txtSalutation.Name = "txtSalutation";
			this.txtSalutation.Size = new System.Drawing.Size(80, 24);
			this.txtSalutation.TabIndex = 0;
			// 
			// txtFirst
			// 
			this.txtFirst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFirst.Caption = "First Name";
			this.txtFirst.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtFirst.Location = new System.Drawing.Point(90, 36);
			this.txtFirst.Name = "txtFirst";
			this.txtFirst.Size = new System.Drawing.Size(200, 24);
			this.txtFirst.TabIndex = 1;
			// 
			// txtInitial
			// 
			this.txtInitial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtInitial.Caption = "Initial";
			this.txtInitial.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtInitial.Location = new System.Drawing.Point(90, 64);
			this.txtInitial.Name = "txtInitial";
			this.txtInitial.Size = new System.Drawing.Size(80, 24);
			this.txtInitial.TabIndex = 2;
			// 
			// txtLast
			// 
			this.txtLast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLast.Caption = "Last Name";
			this.txtLast.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtLast.Location = new System.Drawing.Point(90, 92);
			this.txtLast.Name = "txtLast";
			this.txtLast.Size = new System.Drawing.Size(200, 24);
			this.txtLast.TabIndex = 3;
			// 
			// txtSuffix
			// 
			this.txtSuffix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSuffix.Caption = "Suffix";
			this.txtSuffix.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtSuffix.Location = new System.Drawing.Point(90, 120);
			this.txtSuffix.Name = "txtSuffix";
			this.txtSuffix.Size = new System.Drawing.Size(80, 24);
			this.txtSuffix.TabIndex = 4;
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(138, 152);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 5;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(216, 152);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			// 
			// frmName
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(296, 194);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtSuffix);
			this.Controls.Add(this.txtLast);
			this.Controls.Add(this.txtInitial);
			this.Controls.Add(this.txtFirst);
			this.Controls.Add(this.txtSalutation);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Name";
			this.Load += new System.EventHandler(this.frmName_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmName_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}
	}
}
