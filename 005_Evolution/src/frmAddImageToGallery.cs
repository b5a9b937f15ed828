/*
 * Lets the user pick a picture file. On Save, inserts one ProductPhotos row for the given product
 * holding the caption, the bare file name and two byte arrays from Common.ConvertImageToByte. The
 * first array is bounded by the company's MainImageMaxWidth and MainImageMaxHeight, the second by
 * 128 by 128. The file box is read-only, so only the browse dialog fills it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Adds a picture file to a product's image gallery (ProductPhotos): the picture made to fit the company's main
	/// image size, its thumbnail made to fit the gallery's large thumbnails, its file name and a caption.
	/// </summary>
	public class frmAddImageToGallery : System.Windows.Forms.Form
	{
		private Guid ProductID;
		private Caltanex.TextBoxEx txtFileName;
		private Caltanex.HiButton btnBrowse;
		private Caltanex.TextBoxEx txtCaption;
		private Caltanex.HiButton btnSave;
		private Caltanex.HiButton btnCancel;
		private System.ComponentModel.Container components = null;

		public frmAddImageToGallery(Guid ProductID)
		{
			InitializeComponent();
			this.ProductID = ProductID;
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
			this.txtFileName = new Caltanex.TextBoxEx();
			this.btnBrowse = new Caltanex.HiButton();
			this.txtCaption = new Caltanex.TextBoxEx();
			this.btnSave = new Caltanex.HiButton();
			this.btnCancel = new Caltanex.HiButton();
			this.SuspendLayout();
			// 
			// txtFileName
			// 
			this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFileName.Caption = "Picture";
			this.txtFileName.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtFileName.Location = new System.Drawing.Point(70, 8);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.ReadOnly = true;
			this.txtFileName.Size = new System.Drawing.Size(272, 24);
			this.txtFileName.TabIndex = 0;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(346, 8);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 24);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtCaption
			// 
			this.txtCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCaption.Caption = "Caption";
			this.txtCaption.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtCaption.Location = new System.Drawing.Point(70, 36);
			this.txtCaption.Name = "txtCaption";
			this.txtCaption.Size = new System.Drawing.Size(300, 24);
			this.txtCaption.TabIndex = 2;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(218, 68);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(74, 39);
			this.btnSave.TabIndex = 3;
			this.btnSave.Tag = "Save32";
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(296, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 39);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "Cancel32";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmAddImageToGallery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(376, 110);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.txtCaption);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtFileName);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddImageToGallery";
			this.Text = "Add Image To Gallery";
			this.Load += new System.EventHandler(this.frmAddImageToGallery_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmAddImageToGallery_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog OpenDialog = new OpenFileDialog())
			{
				OpenDialog.Title = "Please Find the Picture You wish to Add";
				OpenDialog.Filter = "All Picture Files (*.jpg, *.bmp, *.gif, *.png)|*.jpg;*.bmp;*.gif;*.png";
				if (OpenDialog.ShowDialog(this) == DialogResult.OK)
					txtFileName.Text = OpenDialog.FileName;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// With no picture chosen, the click does nothing and gives no message, and the form
			// stays open.
			if (txtFileName.Text == string.Empty)
				return;

			// Only the file name is stored, so C:\Pics\a.jpg is saved as a.jpg, while both images
			// are read from the full path. The connection is disposed as soon as the INSERT
			// returns.
			using (SqlConnection con = SQLUtils.Connection)
				clsEvolution.Execute(con, "INSERT INTO ProductPhotos (ModifiedByID, ProductID, Caption, FileName, Photo, Thumbnail) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
					User.UserID, ProductID, txtCaption.Text, System.IO.Path.GetFileName(txtFileName.Text),
					Common.ConvertImageToByte(txtFileName.Text, false, ConvertEx.ToInt(SQLUtils.Value("Companies", "MainImageMaxWidth", User.CompanyID)), ConvertEx.ToInt(SQLUtils.Value("Companies", "MainImageMaxHeight", User.CompanyID))),
					Common.ConvertImageToByte(txtFileName.Text, false, 128, 128));
			// These lines run only after the insert succeeds; if Execute throws, the caller never
			// sees OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The button's own Cancel DialogResult is what the caller receives.
			Close();
		}
	}
}
