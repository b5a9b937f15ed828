/*
 * Edits e-mail templates, each with a subject and an HTML body, in a list-plus-detail form. The
 * constructor fills the list's data set with the ID and Subject of every template, sorted by
 * subject. The body and subject controls are tied to the EmailTemplates table through dataBinding,
 * whose ID is set on load. ValidateRecord checks the name and permission before saving, and New
 * calls it first so pending edits are handled before a row is added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evolution.Windows;

namespace Evolution
{
	public class frmEmailTemplates : Evolution.Windows.frmDefaultForm
	{
		private Caltanex.TextBoxEx txtName;
		private Caltanex.HTMLEditor html;
		private System.Windows.Forms.Label label1;
		private System.Data.SqlClient.SqlDataAdapter daResults;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private frmEmailTEmplatesDS frmEmailTemplatesDS;
		private System.ComponentModel.IContainer components = null;

		#region Constructors and Destructors

		public frmEmailTemplates()
		{
			InitializeComponent();
			daResults.Fill(this.frmEmailTemplatesDS.EmailTemplates);
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

	
		protected override bool ValidateRecord()
		{
			// When base validation fails, or the permission check below fails, this returns true
			// without saving.
			if (!base.ValidateRecord())
				return true;

			if (!Common.ReturnSecurityPermission("AllowChangeEmailTemplates"))
			{
				MessageBox.Show(this, "Your security permissions do not allow you to edit this E-Mail Template. Please speak with your administrator if you believe this to be in error.");
				return true;
			}

			bool error = false;

			// Only an empty name is rejected; the error icon is cleared otherwise.
			if (txtName.Text == string.Empty)
			{
				errorProvider.SetError(txtName, "You must enter a valid Name for the E-mail Template.");
				error = true;
			}
			else errorProvider.SetError(txtName, string.Empty);

			if (error)
				return false;

			// Changed stays set only if the update fails, and the return value reports whether the
			// save succeeded.
			Changed = !UpdateRecord();
			return !Changed;
		}


		protected override void GetData()
		{
			base.FillData();
			// Row 0 is the header, so Delete needs a data row selected as well as the remove
			// permission.
			btnDelete.Enabled = fgList.Row > 0 && Common.ReturnSecurityPermission("AllowRemoveEmailTemplates");
			btnNew.Enabled = Common.ReturnSecurityPermission("AllowAddEmailTemplates");
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmailTemplates));
			this.txtName = new Caltanex.TextBoxEx();
			this.html = new Caltanex.HTMLEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.daResults = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.frmEmailTemplatesDS = new Evolution.frmEmailTEmplatesDS();
			((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmEmailTemplatesDS)).BeginInit();
			this.SuspendLayout();
			// 
			// fgList
			// 
			this.fgList.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sy" +
				"stem.Guid;}\t1{Name:\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:" +
				"LeftCenter;}\t";
			this.fgList.DataSource = this.frmEmailTemplatesDS.EmailTemplates;
			this.fgList.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgList.Name = "fgList";
			this.fgList.Rows.Count = 1;
			this.fgList.Size = new System.Drawing.Size(254, 363);
			this.fgList.TabIndex = 0;
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
			this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Name = "btnNew";
			this.btnNew.TabIndex = 1;
			this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
			this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Enabled = false;
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 3;
			this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
				"e to print based on the current list or item.");
			this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
			this.btnPrint.Visible = false;
			// 
			// tabs
			// 
			this.tabs.Location = new System.Drawing.Point(211, 406);
			this.tabs.Name = "tabs";
			this.tabs.Size = new System.Drawing.Size(527, 380);
			this.tabs.Visible = false;
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "EmailTemplates";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtName.Caption = "Name";
			this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Subject");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtName, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
			this.txtName.Location = new System.Drawing.Point(299, 6);
			this.txtName.MaxLength = 255;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(434, 24);
			this.txtName.Text = "";
			this.txtName.TabIndex = 4;
			this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
			// 
			// html
			// 
			this.html.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dataBinding.SetControlProperty(this.html, "Body");
			this.dataBinding.SetDataField(this.html, "Email");
			this.html.EditMode = true;
			this.html.Location = new System.Drawing.Point(299, 35);
			this.html.Name = "html";
			this.html.OpenLinksInNewWindow = true;
			this.html.ShowToolbarInEditMode = true;
			this.html.Size = new System.Drawing.Size(434, 364);
			this.html.TabIndex = 5;
			this.html.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(264, 42);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 17);
			this.label1.TabIndex = 14;
			this.label1.Text = "Body";
			// 
			// daResults
			// 
			this.daResults.SelectCommand = this.sqlSelectCommand1;
			this.daResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "EmailTemplates", new System.Data.Common.DataColumnMapping[] {
																																																	new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																	new System.Data.Common.DataColumnMapping("Subject", "Subject")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Subject FROM EmailTemplates ORDER BY Subject";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// frmEmailTemplatesDS
			// 
			this.frmEmailTemplatesDS.DataSetName = "frmEmailTEmplatesDS";
			this.frmEmailTemplatesDS.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// frmEmailTemplates
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(736, 406);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.html);
			this.Controls.Add(this.txtName);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmailTemplates";
			this.Text = "E-Mail Templates";
			this.Controls.SetChildIndex(this.txtName, 0);
			this.Controls.SetChildIndex(this.html, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.fgList, 0);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.tabs, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmEmailTemplatesDS)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The form is shown and pending messages are processed before the binding ID is
			// assigned.
			this.Visible = true;
			Application.DoEvents();
			this.dataBinding.ID = ID;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			if (!ValidateRecord())
				return;
			// New templates start with the subject "New", and focus moves to the name box only if
			// the row is added.
			if (base.AddItem(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("Subject", "New") }, "Subject"))
				txtName.Focus();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			base.DeleteItem("AllowRemoveEmailTemplates");
		}

		private void txtName_Validated(object sender, System.EventArgs e)
		{
			// Copies the edited name into the list's Subject cell so the list shows it before
			// saving.
			if (this.fgList.Row >0)
				fgList[fgList.Row, "Subject"] = txtName.Text;
		}

	}
}
