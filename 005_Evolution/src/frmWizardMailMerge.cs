/*
 * Runs a step-by-step mail merge dialog. It takes a table of contacts from its caller and lets the
 * user pick a stored template, an output .doc path, which contacts to keep and, for company
 * contacts, which staff to include, then merges them into one document. The constructor opens the
 * connection and loads the templates, the drop-downs and the checked contact list.
 * wizard_NextClick moves through the pages and calls DoMerge, which builds a SQL filter from the
 * checked rows, writes the template to a temp file and merges it. wizard_FinishClick can then
 * store the output and log contact records.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Caltanex.Text;

namespace Evolution
{
	public class frmWizardMailMerge : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set once DoMerge finishes, so a later call just shows the Complete page instead of
		/// merging again.
		/// </summary>
		private bool doneMerge = false;
		/// <summary>
		/// Caller's contact rows; row i matches clbContacts item i because the constructor adds
		/// items in row order, and every later lookup by index depends on that.
		/// </summary>
		private System.Data.DataTable dt = null;
		/// <summary>
		/// Output path, kept in step with txtFileName by txtFileName_ValueChanged; used for the
		/// merge, preview, delete on cancel and import.
		/// </summary>
		private string FileName = "";

		private System.Data.SqlClient.SqlConnection con;
		private System.Data.SqlClient.SqlDataAdapter daTemplates;
		private dsMailMergeWizard dsMailMergeWizard;
		private System.Windows.Forms.SaveFileDialog sfd;

		private Caltanex.Wizard wizard;
		private Caltanex.Panel pnlWelcome;
		private Caltanex.Panel pnlSelectTemplate;
		private Caltanex.Panel pnlSelectContacts;
		private Caltanex.Panel pnlSelectStaff;
		private Caltanex.Panel pnlMerge;
		private Caltanex.Panel pnlComplete;
		private Caltanex.Panel pnlFailed;
		private System.Windows.Forms.Label label7;
		private Caltanex.CheckBoxXP chkSave;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckedListBox clbContacts;
		private Caltanex.HiButton btnSaveDoc;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListBox lbTemplates;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label9;
		private Caltanex.HiButton btnPreview;
		private Caltanex.TextBoxEx txtFileName;
		private Caltanex.ComboBoxEx cboRole;
		private System.Windows.Forms.ProgressBar pbStatus;
		private Caltanex.ComboBoxEx cboStaff;
		private Caltanex.ComboBoxEx cboCommunicationType;
		private Caltanex.CheckBoxXP chkAddTag;
		private Caltanex.GroupBoxXP gbIncident;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.ComboBoxEx cboPriority;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private Caltanex.HiButton btnTemplateNew;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// True when dt holds person rows (MemberPersons.ID plus MemberID) rather than company rows
		/// (Members.ID); this switches the filter, the merge call, the page flow and how records
		/// are logged.
		/// </summary>
		private bool isMemberPersons = false;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The connection is opened here and left open, so daTemplates.Fill and the later merge
		/// steps can use it; all contacts start checked.
		/// </summary>
		public frmWizardMailMerge(System.Data.DataTable dt, bool isMemberPersons)
		{
			InitializeComponent();
			this.con.ConnectionString = Evolution.Program.ConnectionString;
			this.con.Open();
			this.dt = dt;
			this.isMemberPersons = isMemberPersons;
			this.daTemplates.Fill(this.dsMailMergeWizard.Documents);
			Common.FillDropDownList(ref this.cboRole, "Roles", "ID", "Name");
			Common.FillDropDownList(ref this.cboCommunicationType, "Communications", "ID", "Name");
			// Only categories whose CategoryType is one of the listed values are offered for the
			// logged record.
			Common.FillDropDownList(ref this.cboCategory, "Categories", "ID", "Name", "CategoryType = 11 OR CategoryType = 25 OR CategoryType = 26 OR CategoryType = 27 OR CategoryType = 28 OR CategoryType = 29");
			foreach (DataRow row in dt.Rows)
			{
				this.clbContacts.Items.Add(row["Name"].ToString(), true);
			}
		}

		#region Windows Form Designer generated code
		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Evolution.frmWizardMailMerge));
			this.dsMailMergeWizard = new Evolution.dsMailMergeWizard();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.daTemplates = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.wizard = new Caltanex.Wizard();
			this.pnlWelcome = new Caltanex.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlSelectTemplate = new Caltanex.Panel();
			this.btnTemplateNew = new Caltanex.HiButton();
			this.txtFileName = new Caltanex.TextBoxEx();
			this.btnSaveDoc = new Caltanex.HiButton();
			this.label6 = new System.Windows.Forms.Label();
			this.lbTemplates = new System.Windows.Forms.ListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlSelectContacts = new Caltanex.Panel();
			this.chkAddTag = new Caltanex.CheckBoxXP();
			this.gbIncident = new Caltanex.GroupBoxXP();
			this.cboPriority = new Caltanex.ComboBoxEx();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.clbContacts = new System.Windows.Forms.CheckedListBox();
			this.pnlSelectStaff = new Caltanex.Panel();
			this.cboCommunicationType = new Caltanex.ComboBoxEx();
			this.cboStaff = new Caltanex.ComboBoxEx();
			this.cboRole = new Caltanex.ComboBoxEx();
			this.label8 = new System.Windows.Forms.Label();
			this.pnlMerge = new Caltanex.Panel();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlComplete = new Caltanex.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.btnPreview = new Caltanex.HiButton();
			this.chkSave = new Caltanex.CheckBoxXP();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlFailed = new Caltanex.Panel();
			this.label7 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dsMailMergeWizard)).BeginInit();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlSelectTemplate.SuspendLayout();
			this.pnlSelectContacts.SuspendLayout();
			this.gbIncident.SuspendLayout();
			this.pnlSelectStaff.SuspendLayout();
			this.pnlMerge.SuspendLayout();
			this.pnlComplete.SuspendLayout();
			this.pnlFailed.SuspendLayout();
			this.SuspendLayout();
			// 
			// dsMailMergeWizard
			// 
			this.dsMailMergeWizard.DataSetName = "dsMailMergeWizard";
			this.dsMailMergeWizard.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// con
			// 
			this.con.ConnectionString = "workstation id=devhost.example;packet size=4096;user id=sa;data source=\"(local)\\LiveCRM\";p" +
				"ersist security info=True;initial catalog=Evolution;password=<password>";
			// 
			// daTemplates
			// 
			this.daTemplates.SelectCommand = this.sqlSelectCommand1;
			this.daTemplates.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "Documents", new System.Data.Common.DataColumnMapping[] {
																																																new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																new System.Data.Common.DataColumnMapping("Description", "Description")})});
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Description FROM Documents WHERE (DocumentType = 1) ORDER BY Descripti" +
				"on";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// sfd
			// 
			this.sfd.DefaultExt = "*.doc";
			this.sfd.Filter = "Word Documents (*.doc)|*.doc";
			this.sfd.RestoreDirectory = true;
			this.sfd.Title = "Find location and name for the file you will merge to";
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlSelectTemplate);
			this.wizard.Controls.Add(this.pnlSelectContacts);
			this.wizard.Controls.Add(this.pnlSelectStaff);
			this.wizard.Controls.Add(this.pnlMerge);
			this.wizard.Controls.Add(this.pnlComplete);
			this.wizard.Controls.Add(this.pnlFailed);
			this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizard.FinishEnabled = false;
			this.wizard.FinishIcon = null;
			this.wizard.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.wizard.Location = new System.Drawing.Point(0, 0);
			this.wizard.Name = "wizard";
			this.wizard.NextIcon = null;
			this.wizard.Pages.AddRange(new Caltanex.Panel[] {
															  this.pnlWelcome,
															  this.pnlSelectTemplate,
															  this.pnlSelectContacts,
															  this.pnlSelectStaff,
															  this.pnlMerge,
															  this.pnlComplete,
															  this.pnlFailed});
			this.wizard.Size = new System.Drawing.Size(545, 396);
			this.wizard.TabIndex = 0;
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.pictureBox1);
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(545, 354);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.ThemeAware = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(6, 118);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.label1.Location = new System.Drawing.Point(147, 140);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(380, 85);
			this.label1.TabIndex = 2;
			this.label1.Text = "Welcome to the Evolution Mail Merge Wizard. This wizard will assist you in mergin" +
				"g the contacts that you have selected with any Microsoft Word 2000 or later templ" +
				"ate file to create a single document that you can then print out and mail with E" +
				"nvelops etc. To contiue, please click next.";
			// 
			// pnlSelectTemplate
			// 
			this.pnlSelectTemplate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectTemplate.Controls.Add(this.btnTemplateNew);
			this.pnlSelectTemplate.Controls.Add(this.txtFileName);
			this.pnlSelectTemplate.Controls.Add(this.btnSaveDoc);
			this.pnlSelectTemplate.Controls.Add(this.label6);
			this.pnlSelectTemplate.Controls.Add(this.lbTemplates);
			this.pnlSelectTemplate.Controls.Add(this.label2);
			this.pnlSelectTemplate.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectTemplate.Name = "pnlSelectTemplate";
			this.pnlSelectTemplate.Size = new System.Drawing.Size(545, 354);
			this.pnlSelectTemplate.TabIndex = 5;
			this.pnlSelectTemplate.ThemeAware = true;
			// 
			// btnTemplateNew
			// 
			this.btnTemplateNew.ImageIndex = 0;
			this.btnTemplateNew.Location = new System.Drawing.Point(391, 184);
			this.btnTemplateNew.Name = "btnTemplateNew";
			this.btnTemplateNew.Size = new System.Drawing.Size(36, 36);
			this.btnTemplateNew.TabIndex = 349;
			this.btnTemplateNew.Tag = "New32";
			this.btnTemplateNew.Click += new System.EventHandler(this.btnTemplateNew_Click);
			// 
			// txtFileName
			// 
			this.txtFileName.BackColor = System.Drawing.Color.Gray;
			this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFileName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFileName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtFileName.ForeColor = System.Drawing.Color.White;
			this.txtFileName.Location = new System.Drawing.Point(30, 281);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.ReadOnly = true;
			this.txtFileName.Size = new System.Drawing.Size(466, 24);
			this.txtFileName.TabIndex = 225;
			this.txtFileName.Text = "";
			this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_ValueChanged);
			// 
			// btnSaveDoc
			// 
			this.btnSaveDoc.Location = new System.Drawing.Point(499, 281);
			this.btnSaveDoc.Name = "btnSaveDoc";
			this.btnSaveDoc.Size = new System.Drawing.Size(24, 24);
			this.btnSaveDoc.TabIndex = 224;
			this.btnSaveDoc.Tag = "Save16";
			this.btnSaveDoc.Click += new System.EventHandler(this.btnSaveDoc_Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label6.Location = new System.Drawing.Point(5, 242);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(533, 33);
			this.label6.TabIndex = 222;
			this.label6.Text = "Please enter the name of the document to be created as a result of the merge. Not" +
				"e: The .doc extention will automatically be added.";
			// 
			// lbTemplates
			// 
			this.lbTemplates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTemplates.DataSource = this.dsMailMergeWizard.Documents;
			this.lbTemplates.DisplayMember = "Description";
			this.lbTemplates.Location = new System.Drawing.Point(149, 62);
			this.lbTemplates.Name = "lbTemplates";
			this.lbTemplates.ScrollAlwaysVisible = true;
			this.lbTemplates.Size = new System.Drawing.Size(237, 158);
			this.lbTemplates.TabIndex = 221;
			this.lbTemplates.ValueMember = "ID";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label2.Location = new System.Drawing.Point(5, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(533, 38);
			this.label2.TabIndex = 220;
			this.label2.Text = "Please select the template that you would like to use to create your merged docum" +
				"ent from the list below.";
			// 
			// pnlSelectContacts
			// 
			this.pnlSelectContacts.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectContacts.Controls.Add(this.chkAddTag);
			this.pnlSelectContacts.Controls.Add(this.gbIncident);
			this.pnlSelectContacts.Controls.Add(this.label9);
			this.pnlSelectContacts.Controls.Add(this.label3);
			this.pnlSelectContacts.Controls.Add(this.clbContacts);
			this.pnlSelectContacts.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectContacts.Name = "pnlSelectContacts";
			this.pnlSelectContacts.Size = new System.Drawing.Size(545, 354);
			this.pnlSelectContacts.TabIndex = 6;
			this.pnlSelectContacts.ThemeAware = true;
			// 
			// chkAddTag
			// 
			this.chkAddTag.BackColor = System.Drawing.Color.Transparent;
			this.chkAddTag.Location = new System.Drawing.Point(32, 268);
			this.chkAddTag.Name = "chkAddTag";
			this.chkAddTag.Size = new System.Drawing.Size(137, 16);
			this.chkAddTag.TabIndex = 229;
			this.chkAddTag.Text = "Keep record of mailing";
			this.chkAddTag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.chkAddTag.CheckedChanged += new System.EventHandler(this.chkAddTag_CheckedChanged);
			// 
			// gbIncident
			// 
			this.gbIncident.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.gbIncident.BackColor = System.Drawing.Color.Transparent;
			this.gbIncident.Controls.Add(this.cboPriority);
			this.gbIncident.Controls.Add(this.txtDescription);
			this.gbIncident.Controls.Add(this.cboCategory);
			this.gbIncident.Enabled = false;
			this.gbIncident.Location = new System.Drawing.Point(19, 268);
			this.gbIncident.Name = "gbIncident";
			this.gbIncident.Size = new System.Drawing.Size(504, 80);
			this.gbIncident.TabIndex = 230;
			this.gbIncident.TabStop = false;
			// 
			// cboPriority
			// 
			this.cboPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPriority.Caption = "Priority";
			this.cboPriority.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboPriority.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboPriority.Items.AddRange(new Caltanex.ComboItem[] {
																	   ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																	   ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
			this.cboPriority.Location = new System.Drawing.Point(318, 19);
			this.cboPriority.Name = "cboPriority";
			this.cboPriority.NullValue = "0";
			this.cboPriority.SelectedIndex = 0;
			this.cboPriority.SelectedItem = null;
			this.cboPriority.Size = new System.Drawing.Size(166, 24);
			this.cboPriority.TabIndex = 318;
			this.cboPriority.Text = "Low";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Description";
			this.txtDescription.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(78, 48);
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(408, 24);
			this.txtDescription.TabIndex = 316;
			this.txtDescription.Text = "Mail Merge";
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.cboCategory.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCategory.Location = new System.Drawing.Point(78, 19);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.NullValue = resources.GetObject("cboCategory.NullValue");
			this.cboCategory.SelectedItem = null;
			this.cboCategory.Size = new System.Drawing.Size(166, 24);
			this.cboCategory.TabIndex = 312;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.UniqueIdentifier;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label9.Location = new System.Drawing.Point(5, 231);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(533, 32);
			this.label9.TabIndex = 225;
			this.label9.Text = "Check the box below if you would like to keep a record of this mailing on each of" +
				" the contacts. The record of the mailing can be found on the Support tab of each" +
				" Contact.";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label3.Location = new System.Drawing.Point(5, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(533, 51);
			this.label3.TabIndex = 223;
			this.label3.Text = "The contacts listed below were brought in from the results displayed on the conta" +
				"ct window from which you launched this wizard.  Please de-select any that you do" +
				" not wish to include in the mail merge process. When complete click Next.";
			// 
			// clbContacts
			// 
			this.clbContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbContacts.Location = new System.Drawing.Point(90, 57);
			this.clbContacts.Name = "clbContacts";
			this.clbContacts.ScrollAlwaysVisible = true;
			this.clbContacts.Size = new System.Drawing.Size(362, 162);
			this.clbContacts.TabIndex = 222;
			// 
			// pnlSelectStaff
			// 
			this.pnlSelectStaff.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectStaff.Controls.Add(this.cboCommunicationType);
			this.pnlSelectStaff.Controls.Add(this.cboStaff);
			this.pnlSelectStaff.Controls.Add(this.cboRole);
			this.pnlSelectStaff.Controls.Add(this.label8);
			this.pnlSelectStaff.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectStaff.Name = "pnlSelectStaff";
			this.pnlSelectStaff.Size = new System.Drawing.Size(545, 354);
			this.pnlSelectStaff.TabIndex = 7;
			this.pnlSelectStaff.ThemeAware = true;
			// 
			// cboCommunicationType
			// 
			this.cboCommunicationType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCommunicationType.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCommunicationType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCommunicationType.Location = new System.Drawing.Point(174, 163);
			this.cboCommunicationType.Name = "cboCommunicationType";
			this.cboCommunicationType.NullValue = resources.GetObject("cboCommunicationType.NullValue");
			this.cboCommunicationType.SelectedItem = null;
			this.cboCommunicationType.Size = new System.Drawing.Size(186, 24);
			this.cboCommunicationType.TabIndex = 230;
			this.cboCommunicationType.ValueDataType = Caltanex.ValueDataTypes.UniqueIdentifier;
			this.cboCommunicationType.Visible = false;
			// 
			// cboStaff
			// 
			this.cboStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStaff.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboStaff.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboStaff.Items.AddRange(new Caltanex.ComboItem[] {
																	((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																	((Caltanex.ComboItem)(resources.GetObject("resource5"))),
																	((Caltanex.ComboItem)(resources.GetObject("resource6"))),
																	((Caltanex.ComboItem)(resources.GetObject("resource7"))),
																	((Caltanex.ComboItem)(resources.GetObject("resource8"))),
																	((Caltanex.ComboItem)(resources.GetObject("resource9")))});
			this.cboStaff.Location = new System.Drawing.Point(149, 120);
			this.cboStaff.Name = "cboStaff";
			this.cboStaff.NullValue = "0";
			this.cboStaff.SelectedIndex = 0;
			this.cboStaff.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboStaff.SelectedItem")));
			this.cboStaff.Size = new System.Drawing.Size(237, 24);
			this.cboStaff.TabIndex = 229;
			this.cboStaff.Text = "No Staff, use Company Name Only";
			this.cboStaff.ValueDataType = Caltanex.ValueDataTypes.SmallInt;
			this.cboStaff.ValueChanged += new System.EventHandler(this.cboStaff_ValueChanged);
			// 
			// cboRole
			// 
			this.cboRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboRole.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboRole.Location = new System.Drawing.Point(174, 163);
			this.cboRole.Name = "cboRole";
			this.cboRole.NullValue = resources.GetObject("cboRole.NullValue");
			this.cboRole.SelectedItem = null;
			this.cboRole.Size = new System.Drawing.Size(186, 24);
			this.cboRole.TabIndex = 228;
			this.cboRole.ValueDataType = Caltanex.ValueDataTypes.UniqueIdentifier;
			this.cboRole.Visible = false;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(7, 7);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(530, 40);
			this.label8.TabIndex = 225;
			this.label8.Text = "Please use the options below to select which staff members, if any, should be inc" +
				"luded in the mail merge process. When complete click Next.";
			// 
			// pnlMerge
			// 
			this.pnlMerge.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlMerge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMerge.Controls.Add(this.pbStatus);
			this.pnlMerge.Controls.Add(this.label4);
			this.pnlMerge.Location = new System.Drawing.Point(0, 0);
			this.pnlMerge.Name = "pnlMerge";
			this.pnlMerge.Size = new System.Drawing.Size(545, 354);
			this.pnlMerge.TabIndex = 8;
			this.pnlMerge.ThemeAware = true;
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(7, 184);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(528, 25);
			this.pbStatus.TabIndex = 229;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(3, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(538, 32);
			this.label4.TabIndex = 228;
			this.label4.Text = "Evolution is merging the contacts selected into the template that you chose.  Ple" +
				"ase wait as this process may take a long time.";
			// 
			// pnlComplete
			// 
			this.pnlComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlComplete.Controls.Add(this.label10);
			this.pnlComplete.Controls.Add(this.btnPreview);
			this.pnlComplete.Controls.Add(this.chkSave);
			this.pnlComplete.Controls.Add(this.label5);
			this.pnlComplete.Location = new System.Drawing.Point(0, 0);
			this.pnlComplete.Name = "pnlComplete";
			this.pnlComplete.Size = new System.Drawing.Size(545, 354);
			this.pnlComplete.TabIndex = 9;
			this.pnlComplete.ThemeAware = true;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(7, 57);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(524, 32);
			this.label10.TabIndex = 235;
			this.label10.Text = "Note: If you preview the document it must be closed before attempting to save the" +
				" document to the database.";
			// 
			// btnPreview
			// 
			this.btnPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("btnPreview.Icon")));
			this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPreview.Location = new System.Drawing.Point(194, 115);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(138, 32);
			this.btnPreview.TabIndex = 234;
			this.btnPreview.Text = "Preview Document";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// chkSave
			// 
			this.chkSave.BackColor = System.Drawing.Color.Transparent;
			this.chkSave.Location = new System.Drawing.Point(204, 166);
			this.chkSave.Name = "chkSave";
			this.chkSave.Size = new System.Drawing.Size(124, 23);
			this.chkSave.TabIndex = 231;
			this.chkSave.Text = "Save Document";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(7, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(524, 46);
			this.label5.TabIndex = 230;
			this.label5.Text = "Congratulations!  The merging process has been completed successfully!  If you wi" +
				"sh to save the merged file into your global documents section, ensure that you c" +
				"heck off the \"Save Document\" check box before clicking \"Finish\".";
			// 
			// pnlFailed
			// 
			this.pnlFailed.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFailed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFailed.Controls.Add(this.label7);
			this.pnlFailed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlFailed.Location = new System.Drawing.Point(0, 0);
			this.pnlFailed.Name = "pnlFailed";
			this.pnlFailed.Size = new System.Drawing.Size(545, 354);
			this.pnlFailed.TabIndex = 10;
			this.pnlFailed.ThemeAware = true;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(6, 7);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(528, 52);
			this.label7.TabIndex = 231;
			this.label7.Text = "The mail merge could not complete because one or more settings were incorrectly e" +
				"ntered in the setup process of the wizard. Please run this wizard again ensuring" +
				" that you enter everything  that you are prompted to enter and try again.";
			// 
			// frmWizardMailMerge
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(545, 396);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWizardMailMerge";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Mail Merge Wizard";
			this.Load += new System.EventHandler(this.frmWizardMailMerge_Load);
			this.Closed += new System.EventHandler(this.frmWizardMailMerge_Closed);
			((System.ComponentModel.ISupportInitialize)(this.dsMailMergeWizard)).EndInit();
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlSelectTemplate.ResumeLayout(false);
			this.pnlSelectContacts.ResumeLayout(false);
			this.gbIncident.ResumeLayout(false);
			this.pnlSelectStaff.ResumeLayout(false);
			this.pnlMerge.ResumeLayout(false);
			this.pnlComplete.ResumeLayout(false);
			this.pnlFailed.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Local Methods

		private void DoMerge()
		{
			bool Member_Persons_Set = false;
			bool Extended_Each_Local_Filter = false;	// So Extended_each can adjust it's join on MemberRoles/RoleId

			// Shows the merge page (index 4) and pumps messages so it paints before the long merge
			// blocks the UI thread.
			this.wizard.SelectedPageIndex = 4;
			Application.DoEvents();
			//This prevents the process from being done twice.
			if (doneMerge == true)
			{
				this.wizard.SelectedPageIndex = 5;
				return;
			}

			//Select the contacts to be included in the merge process
			string localFilter = "";
			// Each checked item adds one "ID = '...'" test, joined by OR; for example, checking
			// rows a and b gives "Members.ID = 'a' OR Members.ID = 'b'".
			for (int i = 0; i < this.clbContacts.Items.Count; i++)
			{
				if (this.clbContacts.GetItemChecked(i))
				{
					if (isMemberPersons == false)
						StringEx.Append(ref localFilter, "Members.ID = '" + dt.Rows[i]["ID"].ToString() + "'", " OR ", false);
					else 
						StringEx.Append(ref localFilter, "MemberPersons.ID = '" + dt.Rows[i]["ID"].ToString() + "'", " OR ", false);
				}
			}

			//Ensure that a filter string is not null.
			if (localFilter == "")
			{
				// From page 4, two steps land on page 6, the Failed page, when nothing was
				// checked.
				this.wizard.SelectedPageIndex += 1;
				this.wizard.SelectedPageIndex += 1;	//Go to the Failed Page
				return;
			}

			//Select with either Company's persons or Communications persons bit.
			if (isMemberPersons == false)
			{
				// The staff choice value picks how the filter is widened; any value outside 0 to 5
				// leaves the filter and flags unchanged.
				switch (Caltanex.ConvertEx.ToByte(this.cboStaff.Value))
				{
						//No Staff, Company Only
					case 0:
						Member_Persons_Set = false;
						break;

					//All Staff
					case 1:
						Member_Persons_Set = true;
						// SQL binds AND tighter than OR, so this reads as (chosen AND has staff)
						// OR (chosen AND individual), keeping individuals who have no staff rows.
						localFilter = "(" + localFilter + ") AND "
							+ "EXISTS(SELECT ID FROM MemberPersons WHERE MemberPersons.MemberID = Members.ID) "
							+ "OR (("+ localFilter + ") AND (Members.Individual = 1))";
						break;

					//Primary Staff
					case 2:
						// Same shape as case 1 with one more AND term, so only primary contacts
						// pass the staff branch while individuals still pass the OR branch.
						localFilter = "(" + localFilter + ") AND "
							+ "EXISTS(SELECT ID FROM MemberPersons WHERE MemberPersons.MemberID = Members.ID) "
							+ "AND (MemberPersons.PrimaryContact = 1) OR (("+ localFilter + ") AND (Members.Individual = 1))";
						Member_Persons_Set = true;
						break;
					
					//Key Person Staff
					case 3:
						localFilter = "(" + localFilter + ") AND "
							+ "EXISTS(SELECT ID FROM MemberPersons WHERE MemberPersons.MemberID = Members.ID) "
							+ "AND (MemberPersons.KeyPersonnel = 1) OR (("+ localFilter + ") AND (Members.Individual = 1))";
						Member_Persons_Set = true;
						break;

					//Staff by Role
					case 4:
						// The role ID from cboRole is ANDed before the contact tests; the flag
						// below tells the merge to join MemberRoles so this column exists.
						localFilter = "(MemberRoles.RoleID = '" + this.cboRole.Value.ToString() + "') "
							+ "AND (" + localFilter +")";
						Member_Persons_Set = true;
						Extended_Each_Local_Filter = true;
						break;

					//Staff by Communication
					case 5:
						// Keeps only people who have a communication of the chosen type, matched
						// through MemberPersons.ID in the outer query.
						localFilter = "(" + localFilter + ") AND EXISTS "
							+ "(SELECT MemberPersonCommunications.ID FROM MemberPersonCommunications "
							+ "WHERE MemberPersonID = MemberPersons.ID AND CommunicationID = '" 
							+ this.cboCommunicationType.Value.ToString() +"')";
						Member_Persons_Set = true;
						break;
				}
			}
			
			//Get the template
			if (this.lbTemplates.SelectedIndex < 0)
			{
				this.wizard.SelectedPageIndex = 6;	//Go to the Failed Page
				this.wizard.CancelEnabled = true;
				return;
			}
			// Row lookup by list position works because lbTemplates is bound to the Documents
			// table, so list order follows row order.
			Guid templateID = (Guid) this.dsMailMergeWizard.Documents.Rows[this.lbTemplates.SelectedIndex]["ID"];
			
			//Save the Template to a temporary file
			string tempFileName = System.IO.Path.GetTempFileName();
			// GetTempFileName creates an empty file, and the stored template is written over it so
			// the merge can read it from disk.
			DocumentManagement.SaveDocumentToFS(templateID, tempFileName, DocumentLocations.Memory);

			//Merge the document to a new document.
			if (isMemberPersons == false)
				DocumentManagement.MergeDocument(tempFileName, FileName, localFilter, pbStatus, Member_Persons_Set, Extended_Each_Local_Filter);
			else
				DocumentManagement.MergePersonnelDocument(tempFileName, FileName, localFilter, pbStatus);
			
			//Delete the temporary template file
			System.IO.File.Delete(tempFileName);

			//Notifiy the user that the process is done.
			doneMerge = true;
			// Success path: Finish becomes the only way forward and Cancel is turned off.
			this.wizard.SelectedPageIndex = 5;	//Go to the Done Page.
			this.wizard.FinishEnabled = true;
			this.wizard.CancelEnabled = false;
		}
		#endregion

		#region Events
		private void frmWizardMailMerge_Load(object sender, System.EventArgs e)
		{
			// Restores the saved position and icons, then starts on the Welcome page.
			Evolution.Windows.WindowLayout.SetWindowLocation(this);
			Evolution.Windows.WindowLayout.SetIcons(this);
			this.wizard.SelectedPageIndex = 0;
		}

		private void frmWizardMailMerge_Closed(object sender, System.EventArgs e)
		{
			Evolution.Windows.WindowLayout.SaveWindowLocation(this);			
		}

		private void txtFileName_ValueChanged(object sender, System.EventArgs e)
		{
			//Keep track of the current FileName visually
			this.FileName = this.txtFileName.Text;
			// Default record description is the bare file name; for example "C:\\Out\\letter.doc"
			// gives "Mail Merge - letter.doc", and a path with no backslash keeps the whole text
			// because LastIndexOf returns -1.
			this.txtDescription.Text = "Mail Merge - " + FileName.Substring(FileName.LastIndexOf("\\") + 1);
		}

		private void btnSaveDoc_Click(object sender, System.EventArgs e)
		{
			//Show saved dialog box to gather the FileName
			this.sfd.FileName = this.txtFileName.Text;
			// Only an OK result changes the path; setting txtFileName.Text fires
			// txtFileName_ValueChanged, which updates FileName.
			if (this.sfd.ShowDialog(this) == DialogResult.OK)
			{
				//Keep track of the current FileName visually
				this.txtFileName.Text = this.sfd.FileNames[0];
			}
		}

		private void optStaff_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.cboStaff.SelectedItem != null)
				this.wizard.NextEnabled = true;
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Opens the merged file with whatever program the shell has for it; the file must be
			// closed again before Finish can import it.
			System.Diagnostics.Process.Start(this.FileName);
		}

		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			// The switch checks the page being left; the increment at the end then moves one page
			// on unless a case returned first.
			switch (this.wizard.SelectedPageIndex)
			{
				case 0:	//Welcome
					this.wizard.BackEnabled = false;
					this.wizard.NextEnabled = true;
					this.wizard.FinishEnabled = false;
					this.wizard.CancelEnabled = true;
					break;
				case 1:	//Select Contacts
					// Leaving the template page needs an output path, and txtFileName is
					// read-only, so it can only be set through btnSaveDoc.
					if (this.txtFileName.Text == "")
					{
						MessageBox.Show("You must enter a valid File Name before continuing.");
						return;
					}
					this.wizard.BackEnabled = false;
					this.wizard.NextEnabled = true;
					this.wizard.FinishEnabled = false;
					this.wizard.CancelEnabled = true;
					break;
				case 2:	//Staff Selection
					if (isMemberPersons == false)
					{
						this.wizard.BackEnabled = false;
						this.wizard.NextEnabled = true;
						this.wizard.FinishEnabled = false;
						this.wizard.CancelEnabled = true;
					}
					else
					{
						// Person rows skip the staff page, so all buttons are locked and the merge
						// starts straight from the contacts page.
						this.wizard.BackEnabled = false;
						this.wizard.NextEnabled = false;
						this.wizard.FinishEnabled = false;
						this.wizard.CancelEnabled = false;
						Application.DoEvents();
						DoMerge();
						return;
					}
					break;
				case 3: //Complete
					this.wizard.BackEnabled = false;
					this.wizard.NextEnabled = false;
					this.wizard.FinishEnabled = false;
					this.wizard.CancelEnabled = false;
					Application.DoEvents();
					// DoMerge sets the page itself, so this case returns before the shared
					// increment.
					DoMerge();
					return;
			}
			this.wizard.SelectedPageIndex += 1;
		}

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			// Only after a merge is the output file removed; any delete error is ignored so the
			// form still closes.
			if (this.wizard.SelectedPage.Name == "pnlComplete")
			{
				try
				{
					System.IO.File.Delete(FileName);
				}
				catch{}
			}
			base.Close();
		}

		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			//Save the File to the database?
			if (this.chkSave.Checked == true)
			{
				try
				{
					// If the import throws, the message asks the user to close the document, and
					// the return keeps the wizard open so Finish can be tried again.
					DocumentManagement.ImportDocument(FileName, System.Guid.Empty, DocumentLocations.MappedFile, FileName, System.Guid.Empty);
				}
				catch (Exception ex)
				{
					MessageBox.Show("An error occurred while trying to save the document to the database. Please ensure that the document is not open and try again.\nIf the problem persists, contact technical support.\n\nTechnical error: " + ex.Message);
					return;
				}
			}

			//Continue also adding the record of mail merge
			if (this.chkAddTag.Checked == true)
			{
				this.Cursor = Cursors.WaitCursor;

				//Get the incident report fields.
				Guid categoryID = (this.cboCategory.Value == null || this.cboCategory.Value == DBNull.Value) ? Guid.Empty : (Guid) this.cboCategory.Value;
				int priority = (this.cboPriority.Value == null || this.cboPriority.Value == DBNull.Value) ? 0 : Convert.ToInt32(this.cboPriority.Value);

				//Add the incident reports
				if (isMemberPersons == true)
				{
					Guid memberID = Guid.Empty;
					string recipients = string.Empty;
					// Checked persons are grouped by consecutive MemberID, with one record per
					// run; checked rows A and B of member m1, then C of m2, give a record for m1
					// listing "A and B" and one for m2 listing "C", while a member that comes back
					// later in the list gets another record.
					for (int i = 0; i < this.clbContacts.Items.Count; i++)
					{
						if (this.clbContacts.GetItemChecked(i))
						{
							if (memberID == Guid.Empty)
							{
								memberID = (Guid) this.dt.Rows[i]["MemberID"];
							}
							else if (memberID != (Guid) this.dt.Rows[i]["MemberID"])
							{
								// ContactName takes at most 149 characters of the joined names,
								// while Notes keeps the full list with one name per line.
								if (recipients.Length > 149)
								{
									SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, Priority, ModifiedByID, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + memberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(this.txtDescription.Text) + "', 4, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(recipients.Substring(0, 149)) + "', '" + categoryID + "', " + priority + ", '" + User.UserID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(recipients.Replace(" and ", "\r\n")) +"')");
								}
								else
								{
									SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, Priority, ModifiedByID, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + memberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(this.txtDescription.Text) + "', 4, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(recipients) + "', '" + categoryID + "', " + priority + ", '" + User.UserID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(recipients.Replace(" and ", "\r\n")) +"')");
								}

								memberID = (Guid) this.dt.Rows[i]["MemberID"];
								recipients = string.Empty;
							}	

							recipients = StringEx.Append(recipients, this.clbContacts.Items[i].ToString(), " and ");
						}
					}
					// Writes the last open group, which the loop never reaches because no MemberID
					// change follows it.
					if (memberID != Guid.Empty)
					{
						SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, Priority, ModifiedByID, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + memberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(this.txtDescription.Text) + "', 4, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(recipients.Length > 149 ? recipients.Substring(0, 149) : recipients) + "', '" + categoryID + "', " + priority + ", '" + User.UserID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(recipients.Replace(" and ", "\r\n")) +"')");
					}
				}
				else
				{
					// Company rows each get their own record, with the row's ID used as MemberID
					// and the list text as ContactName.
					for (int i = 0; i < this.clbContacts.Items.Count; i++)
					{
						if (this.clbContacts.GetItemChecked(i))
						{
							SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, Priority, ModifiedByID) VALUES ('" + Guid.NewGuid().ToString() + "', '" + this.dt.Rows[i]["ID"].ToString() + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(this.txtDescription.Text) + "', 4, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(this.clbContacts.Items[i].ToString()) + "', '" + categoryID + "', " + priority + ", '" + User.UserID + "')");
						}
					}
				}

				this.Cursor = Cursors.Default;
			}
			base.Close();		
		}
		#endregion

		private void cboStaff_ValueChanged(object sender, System.EventArgs e)
		{
			// cboRole and cboCommunicationType share one spot; value 4 shows the role list and 5
			// the communication list, so at most one is visible.
			this.cboRole.Visible = this.cboStaff.Value != DBNull.Value && Caltanex.ConvertEx.ToByte(this.cboStaff.Value) == 4;
			this.cboCommunicationType.Visible = this.cboStaff.Value != DBNull.Value && Caltanex.ConvertEx.ToByte(this.cboStaff.Value) == 5;
		}

		private void chkAddTag_CheckedChanged(object sender, System.EventArgs e)
		{
			// The category, priority and description fields can only be edited while logging is
			// checked.
			this.gbIncident.Enabled = this.chkAddTag.Checked;
		}

		private void btnTemplateNew_Click(object sender, System.EventArgs e)
		{
			frmOptions f = new frmOptions("Documents\\Templates");
			f.ShowDialog(this);
			// Clearing first stops Fill from adding the same templates again after the options
			// dialog closes.
			this.dsMailMergeWizard.Documents.Clear();
			this.daTemplates.Fill(this.dsMailMergeWizard.Documents);
		}

	}
}
