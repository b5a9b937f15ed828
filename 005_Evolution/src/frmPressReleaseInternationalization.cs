/*
 * Edits one localized copy of a press release, identified by the release ID given to the
 * constructor, the user's company division and a language chosen in cboLanguage. Loading opens the
 * shared connection, disables every top-level control except the language picker and fills the
 * picker with the division's languages. Choosing a language binds dataBinding to the matching
 * PressReleaseLocalized row, creating one seeded from the PressReleases row if none exists, and
 * enables the other controls. The photo buttons write the Photo field through dataBinding, Save
 * validates and calls Update, and Delete removes the bound row and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using Caltanex;
using Caltanex.SQL;

namespace Evolution {
	public class frmPressReleaseInternationalization : System.Windows.Forms.Form {
		/// <summary>
		/// Parent PressReleases row; used as the PressReleaseID filter and as the source row copied
		/// when no localized row exists yet.
		/// </summary>
		private System.Guid ReleaseID;
		private Caltanex.TextBoxEx txtSubject;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Bound to the PressReleaseLocalized table with Modified as its timestamp field; its ID
		/// stays null until a language is picked.
		/// </summary>
		private Caltanex.DataBinding dataBinding;
		private System.Data.SqlClient.SqlConnection con;
		private Caltanex.HiButton btnOpenPhoto;
		private Caltanex.HiButton btnPhotoDelete;
		private Caltanex.HiButton btnPhotoNew;
		private System.Windows.Forms.PictureBox picPhoto;
		private Caltanex.HiButton btnArticleSave;
		private Caltanex.ComboBoxEx cboLanguage;
		private System.Windows.Forms.Label label1;
		private Evolution.User_Controls.HTMLSourceEditor htmlShortRelease;
		private Evolution.User_Controls.HTMLSourceEditor htmlRelease;
		private Caltanex.DateCombo dtArticleDate;
		private Caltanex.HiButton btnDelete;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.ComponentModel.IContainer components;

		public frmPressReleaseInternationalization(System.Guid ReleaseID) {
			// InitializeComponent must run first because it creates con with a designer connection
			// string, which the next step replaces.
			InitializeComponent();

			// Set the connection
			con.ConnectionString = Program.ConnectionString;
			this.ReleaseID = ReleaseID;
		}

		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPressReleaseInternationalization));
			this.txtSubject = new Caltanex.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dataBinding = new Caltanex.DataBinding(this.components);
			this.con = new System.Data.SqlClient.SqlConnection();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.htmlShortRelease = new Evolution.User_Controls.HTMLSourceEditor();
			this.htmlRelease = new Evolution.User_Controls.HTMLSourceEditor();
			this.dtArticleDate = new Caltanex.DateCombo();
			this.btnOpenPhoto = new Caltanex.HiButton();
			this.btnPhotoDelete = new Caltanex.HiButton();
			this.btnPhotoNew = new Caltanex.HiButton();
			this.btnArticleSave = new Caltanex.HiButton();
			this.cboLanguage = new Caltanex.ComboBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.btnDelete = new Caltanex.HiButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.SuspendLayout();
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubject.Caption = "Subject";
			this.txtSubject.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtSubject, "Text");
			this.dataBinding.SetDataField(this.txtSubject, "Subject");
			this.txtSubject.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.txtSubject, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtSubject.Location = new System.Drawing.Point(74, 51);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(435, 24);
			this.txtSubject.TabIndex = 1;
			this.txtSubject.Text = "";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(4, 165);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 18);
			this.label3.TabIndex = 311;
			this.label3.Text = "Teaser";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(2, 350);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(79, 18);
			this.label4.TabIndex = 312;
			this.label4.Text = "Full Release";
			// 
			// dataBinding
			// 
			this.dataBinding.Connection = this.con;
			this.dataBinding.ID = null;
			this.dataBinding.Table = "PressReleaseLocalized";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=ws01.example;packet size=4096;integrated security=SSPI;data source=" +
				"dbserver.example;persist security info=False;initial catalog=CaltanexEvolution";
			// 
			// picPhoto
			// 
			this.picPhoto.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.picPhoto, "Image");
			this.picPhoto.Location = new System.Drawing.Point(515, 51);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(112, 92);
			this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picPhoto.TabIndex = 391;
			this.picPhoto.TabStop = false;
			// 
			// htmlShortRelease
			// 
			this.htmlShortRelease.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.htmlShortRelease.Body = "<BODY></BODY>";
			this.dataBinding.SetControlProperty(this.htmlShortRelease, "Body");
			this.dataBinding.SetDataField(this.htmlShortRelease, "ShortRelease");
			this.htmlShortRelease.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META " +
				"http-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META content=\"MSHTML" +
				" 6.00.2900.2523\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.htmlShortRelease.Location = new System.Drawing.Point(4, 181);
			this.htmlShortRelease.Name = "htmlShortRelease";
			this.htmlShortRelease.Size = new System.Drawing.Size(623, 162);
			this.htmlShortRelease.TabIndex = 5;
			this.htmlShortRelease.UserChanged += new System.EventHandler(this.htmlShortRelease_UserChanged);
			// 
			// htmlRelease
			// 
			this.htmlRelease.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.htmlRelease.Body = "<BODY></BODY>";
			this.dataBinding.SetControlProperty(this.htmlRelease, "Body");
			this.dataBinding.SetDataField(this.htmlRelease, "Release");
			this.htmlRelease.HTML = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">\r\n<HTML><HEAD>\r\n<META " +
				"http-equiv=Content-Type content=\"text/html; charset=unicode\">\r\n<META content=\"MSHTML" +
				" 6.00.2900.2523\" name=GENERATOR></HEAD>\r\n<BODY></BODY></HTML>\r\n";
			this.htmlRelease.Location = new System.Drawing.Point(5, 368);
			this.htmlRelease.Name = "htmlRelease";
			this.htmlRelease.Size = new System.Drawing.Size(621, 333);
			this.htmlRelease.TabIndex = 6;
			this.htmlRelease.UserChanged += new System.EventHandler(this.htmlShortRelease_UserChanged);
			// 
			// dtArticleDate
			// 
			this.dtArticleDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtArticleDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtArticleDate.Caption = "Publish Date";
			this.dtArticleDate.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtArticleDate, "Value");
			this.dataBinding.SetDataField(this.dtArticleDate, "Date");
			this.dtArticleDate.Date = new System.DateTime(0);
			this.dtArticleDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtArticleDate.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtArticleDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtArticleDate.Location = new System.Drawing.Point(74, 79);
			this.dtArticleDate.Name = "dtArticleDate";
			this.dtArticleDate.Size = new System.Drawing.Size(116, 24);
			this.dtArticleDate.TabIndex = 2;
			// 
			// btnOpenPhoto
			// 
			this.btnOpenPhoto.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnOpenPhoto.AutoSize = Caltanex.AutoSizeTypes.FitImage;
			this.btnOpenPhoto.Location = new System.Drawing.Point(535, 145);
			this.btnOpenPhoto.Name = "btnOpenPhoto";
			this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
			this.btnOpenPhoto.TabIndex = 2;
			this.btnOpenPhoto.Tag = "Open24";
			this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
			// 
			// btnPhotoDelete
			// 
			this.btnPhotoDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnPhotoDelete.AutoSize = Caltanex.AutoSizeTypes.FitImage;
			this.btnPhotoDelete.Location = new System.Drawing.Point(599, 145);
			this.btnPhotoDelete.Name = "btnPhotoDelete";
			this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoDelete.TabIndex = 4;
			this.btnPhotoDelete.Tag = "Delete24";
			this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
			// 
			// btnPhotoNew
			// 
			this.btnPhotoNew.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnPhotoNew.AutoSize = Caltanex.AutoSizeTypes.FitImage;
			this.btnPhotoNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnPhotoNew.Location = new System.Drawing.Point(565, 145);
			this.btnPhotoNew.Name = "btnPhotoNew";
			this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoNew.TabIndex = 3;
			this.btnPhotoNew.Tag = "ScanCapture24";
			this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
			// 
			// btnArticleSave
			// 
			this.btnArticleSave.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnArticleSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnArticleSave.Location = new System.Drawing.Point(476, 706);
			this.btnArticleSave.Name = "btnArticleSave";
			this.btnArticleSave.Size = new System.Drawing.Size(71, 39);
			this.btnArticleSave.TabIndex = 7;
			this.btnArticleSave.Tag = "Save32";
			this.btnArticleSave.Text = "Save";
			this.btnArticleSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnArticleSave.Click += new System.EventHandler(this.btnArticleSave_Click);
			// 
			// cboLanguage
			// 
			this.cboLanguage.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cboLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboLanguage.Caption = "Language to Localize";
			this.cboLanguage.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboLanguage.Location = new System.Drawing.Point(168, 6);
			this.cboLanguage.Name = "cboLanguage";
			this.cboLanguage.NullValue = ((object)(resources.GetObject("cboLanguage.NullValue")));
			this.cboLanguage.SelectedItem = null;
			this.cboLanguage.Size = new System.Drawing.Size(307, 23);
			this.cboLanguage.TabIndex = 0;
			this.cboLanguage.ValueChanged += new System.EventHandler(this.cboLanguage_ValueChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label1.BackColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(12, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(604, 3);
			this.label1.TabIndex = 394;
			this.label1.Text = "label1";
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(549, 706);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(77, 39);
			this.btnDelete.TabIndex = 395;
			this.btnDelete.Tag = "Delete32";
			this.btnDelete.Text = "Delete";
			this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// frmPressReleaseInternationalization
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(631, 528);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.dtArticleDate);
			this.Controls.Add(this.cboLanguage);
			this.Controls.Add(this.btnArticleSave);
			this.Controls.Add(this.btnOpenPhoto);
			this.Controls.Add(this.btnPhotoDelete);
			this.Controls.Add(this.btnPhotoNew);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.htmlShortRelease);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.picPhoto);
			this.Controls.Add(this.htmlRelease);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPressReleaseInternationalization";
			this.Text = "Press Release Internationalization";
			this.Load += new System.EventHandler(this.frmPressReleaseInternationalization_Load);
			this.Closed += new System.EventHandler(this.frmPressReleaseInternationalization_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The connection opened here stays open for the queries run by later language changes.
		/// </summary>
		private void frmPressReleaseInternationalization_Load(object sender, System.EventArgs e) {

			// Set this form's layout
			Windows.WindowLayout.SetWindowLocation(this);
			Windows.WindowLayout.SetIcons(this);

			// Open the connection
			con.Open();

			// Disable all but the language Picker
			foreach(Control c in this.Controls) {
				// Controls are matched by name, and only the form's direct children are visited.
				if(c.Name != "cboLanguage") {
					c.Enabled = false;
				}
			}

			// load the division's languages
			SqlCommand cmd = new SqlCommand("SELECT CompanyDivisionLanguages.ID, CompanyDivisionLanguages.RegionID, CompanyDivisions.Name " +
				"FROM CompanyDivisionLanguages INNER JOIN CompanyDivisions ON CompanyDivisionLanguages.CompanyDivisionID = CompanyDivisions.ID " +
				"WHERE CompanyDivisionID = @CompanyDivisionID ORDER BY CompanyDivisions.Name", con);
			cmd.Parameters.AddWithValue("@CompanyDivisionID", User.CompanyDivisionID);
			using(DataTable dt = new DataTable()) {
				new SqlDataAdapter(cmd).Fill(dt);
				foreach(DataRow dr in dt.Rows) {
					// RegionID is used as a culture identifier; a value that is not a known
					// culture makes this constructor throw and ends the load.
					System.Globalization.CultureInfo cu = new System.Globalization.CultureInfo(ConvertEx.ToInt(dr["RegionID"]));
					// Each item's value is the RegionID and its text joins the division name and
					// the culture's English name, e.g. "Sales - French (France)".
					cboLanguage.Items.Add(dr["RegionID"], dr["Name"].ToString() + " - " + cu.EnglishName);
				}
			}
		}

		private void frmPressReleaseInternationalization_Closed(object sender, System.EventArgs e) {
			Windows.WindowLayout.SaveWindowLocation(this);
		}

		private void btnArticleSave_Click(object sender, System.EventArgs e) {

			// Both checks run before returning, so missing date and subject are flagged together;
			// setting an empty error string clears an earlier icon.
			bool Cancel = false;

			if(dtArticleDate.IsNull) {
				errorProvider.SetError(dtArticleDate, "You must enter a valid publication date.");
				Cancel = true;
			}else{
				errorProvider.SetError(dtArticleDate, string.Empty);
			}

			if(this.txtSubject.Text.Trim() == string.Empty) {
				errorProvider.SetError(txtSubject, "You must enter a valid subject date.");
				Cancel = true;
			}else{
				errorProvider.SetError(txtSubject, string.Empty);
			}

			if(Cancel) {
				return;
			}

			// Stamps the current user on the row before it is written.
			dataBinding.SetField("ModifiedByID", User.UserID);

			if(dataBinding.Update()) {
				MessageBox.Show(this, "Save Successfull!");
			}
		}

		/// <summary>
		/// A DBNull value means the picker was cleared, so editing is locked again and no lookup
		/// runs.
		/// </summary>
		private void cboLanguage_ValueChanged(object sender, System.EventArgs e) {

			// Check for Null
			if(cboLanguage.Value == System.DBNull.Value) {
				// Disable all but the language Picker
				foreach(Control c in this.Controls) {
					if(c.Name != "cboLanguage") {
						c.Enabled = false;
					}
				}
				return;
			}

			// Enable Data
			foreach(Control c in this.Controls) {
				if(c.Name != "cboLanguage") {
					c.Enabled = true;
				}
			}

			SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM PressReleaseLocalized WHERE PressReleaseID = @PressReleaseID AND CompanyDivisionID = @CompanyDivisionID AND RegionID = @RegionID", con);
			cmd.Parameters.AddWithValue("@PressReleaseID", ReleaseID);
			cmd.Parameters.AddWithValue("@CompanyDivisionID", User.CompanyDivisionID);
			cmd.Parameters.AddWithValue("@RegionID", cboLanguage.Value);

			// The count is checked first; if a row exists, the same command and parameters are
			// reused to fetch its ID, which rebinds the form to that row.
			if(ConvertEx.ToInt(cmd.ExecuteScalar()) > 0) {
				cmd.CommandText = "SELECT ID FROM PressReleaseLocalized WHERE PressReleaseID = @PressReleaseID AND CompanyDivisionID = @CompanyDivisionID AND RegionID = @RegionID";
				dataBinding.ID = cmd.ExecuteScalar();

				object oPhoto = dataBinding.GetField("Photo");
				// Photo is nullable, so the byte array cast is done only for a stored image.
				if(oPhoto != System.DBNull.Value) {
					Common.DisplayImage((byte[])oPhoto, ref this.picPhoto);
					
				}
			}else{
				// copy the article data from the main release and create a new localized version
				SqlCommand cmdRelease = new SqlCommand("SELECT * FROM PressReleases WHERE ID = @ID", con);
				cmdRelease.Parameters.AddWithValue("@ID", ReleaseID);
				DataTable dtRelease = new DataTable();
				new SqlDataAdapter(cmdRelease).Fill(dtRelease);
				// Assumes the parent release exists; an empty result throws here.
				DataRow drRelease = dtRelease.Rows[0];
				// Seeds the new localized row with the parent's subject, teaser, full text and
				// photo, keyed by release, division and the chosen RegionID.
				dataBinding.AddNew(
					new FieldValuePair("Subject", drRelease["Subject"]),
					new FieldValuePair("ShortRelease", drRelease["ShortRelease"]),
					new FieldValuePair("PressReleaseID", drRelease["ID"]),
					new FieldValuePair("ModifiedByID", User.UserID),
					new FieldValuePair("Release", drRelease["Release"]),
					new FieldValuePair("Photo", drRelease["Photo"]),
					new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID),
					new FieldValuePair("RegionID", cboLanguage.Value)
				);
				drRelease.Table.Dispose();
				
				object oPhoto = dataBinding.GetField("Photo");
				if(oPhoto != System.DBNull.Value) {
					Common.DisplayImage((byte[])dataBinding.GetField("Photo"), ref this.picPhoto);
					
				}
			}
		}

		private void btnOpenPhoto_Click(object sender, System.EventArgs e) {
			OpenFileDialog f = new OpenFileDialog();
			f.Title = "Please Find the Picture You wish to Use";
			f.Filter = "All Picture Files (*.jpg, *.bmp, *.gif)|*.jpg;*.bmp;*.gif";
			f.CheckFileExists = true;
			f.CheckPathExists = true;
			f.Multiselect = false;
			f.ValidateNames = true;
			if(f.ShowDialog() == DialogResult.OK) {
				// The picked file is converted within the company's ReleaseImageMaxWidth and
				// ReleaseImageMaxHeight limits, then the preview is rebuilt from the stored bytes
				// rather than from the file.
				dataBinding.SetField("Photo", Common.ConvertImageToByte(f.FileName, false, ConvertEx.ToInt(SQLUtils.Value("Companies", "ReleaseImageMaxWidth", User.CompanyID)), ConvertEx.ToInt(SQLUtils.Value("Companies", "ReleaseImageMaxHeight", User.CompanyID))));
				this.picPhoto.Image = Common.ReturnImageFromByte((byte[])dataBinding.GetField("Photo"));
			}
		}

		private void btnPhotoNew_Click(object sender, System.EventArgs e) {
			// A null path means no image was acquired, and nothing changes.
			string filePath = Evolution.clsEvolution.ReturnTempWIAFile();
			if(filePath == null) {
				return;
			}else{
				// Same conversion as opening a file, but with the second argument set to true.
				dataBinding.SetField("Photo", Common.ConvertImageToByte(filePath, true, ConvertEx.ToInt(SQLUtils.Value("Companies", "ReleaseImageMaxWidth", User.CompanyID)), ConvertEx.ToInt(SQLUtils.Value("Companies", "ReleaseImageMaxHeight", User.CompanyID))));
				this.picPhoto.Image = Common.ReturnImageFromByte((byte[])dataBinding.GetField("Photo"));
			}
		}

		private void btnPhotoDelete_Click(object sender, System.EventArgs e) {
			dataBinding.SetField("Photo", System.DBNull.Value);
			this.picPhoto.Image = null;
		}

		private void htmlShortRelease_UserChanged(object sender, System.EventArgs e) {
			
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {
			// Because && binds tighter than ||, the row is deleted without a prompt when
			// ConfirmDeletions is false, and only after a Yes when it is true.
			if(User.ConfirmDeletions == true && MessageBox.Show(this, "Are you sure you wish to delete the localized version of this Press Release?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || User.ConfirmDeletions == false) {
				dataBinding.Delete();
				MessageBox.Show(this, "Localized Press Release Deleted.");

				this.Close();
			}
		}

	}
}
