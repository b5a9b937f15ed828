using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Evolution.Windows;
using Caltanex.SQL;
using C1.Win.C1FlexGrid;
using System.IO;
using System.Text.RegularExpressions;

namespace Evolution
{
	public class frmWizardMassEmail : System.Windows.Forms.Form
	{
		private System.Data.DataTable dt = null;
		private System.Data.DataTable dtMerge = null;
		public enum ResultsType
		{
			Members = 1,
			Personnel = 2,
		}
		private ResultsType rType = ResultsType.Members;
		private clsEmail cEmail;
		private Guid InBox;
		private Guid OutBox;
		private Guid SentItems;
		private Guid DeletedItems;
		private Guid Drafts;
		private AsyncSendEmail SendMail;
	
		private bool includeStaff = false;
		
		private string MailingWebsiteURL ;
    	private Caltanex.Wizard wizard;
		private Caltanex.Panel pnlWelcome;
		private Caltanex.Panel pnlSelectMethod;
		private Caltanex.Panel pnlSelectContacts;
		private Caltanex.Panel pnlSelectStaff;
		private Caltanex.Panel pnlMerge;
		private Caltanex.Panel pnlComplete;
		private Caltanex.Panel pnlFailed;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton optDistributionNew;
		private System.Windows.Forms.Label label2;
		private Caltanex.GroupBoxXP gbNewDistribution;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton optDocNew;
		private Caltanex.GroupBoxXP gbNewEmail;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton optEmailBCC;
		private System.Windows.Forms.RadioButton optEmailCC;
		private System.Windows.Forms.RadioButton optEmailTO;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckedListBox clbContacts;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private Caltanex.ComboBoxEx cboRole;
		private System.Windows.Forms.ProgressBar pbStatus;
		private Caltanex.TextBoxEx txtDistributionList;
		private System.Windows.Forms.NumericUpDown txtDistributionSize;
		private Caltanex.ComboBoxEx cboStaff;
		private System.Windows.Forms.Label label11;
		private Caltanex.CheckBoxXP chkAddTag;
		private Caltanex.ComboBoxEx cboCommunicationType;
		private Caltanex.ComboBoxEx cboCategory;
		private Caltanex.TextBoxEx txtDescription;
		private Caltanex.GroupBoxXP gbIncident;
		private Caltanex.Panel pnlResources;
		private Caltanex.Panel pnlBody;
		private Caltanex.HTMLEditor html;
		private Caltanex.TextBoxEx txtSubject;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Data.DataSet dsResources;
		private System.Data.DataTable dtResources;
		private System.Data.DataColumn dcFileName;
		private System.Data.DataColumn dcName;
		private System.Data.DataColumn dcDescription;
		private Caltanex.TextBoxEx txtResourceName;
		private Caltanex.TextBoxEx txtResourceFileName;
		private Caltanex.TextBoxEx txtResourceDescription;
		private Caltanex.HiButton btnResourceDelete;
		private Caltanex.HiButton btnResourceNew;
		private System.Data.DataColumn dcID;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lblStatus;
		private Caltanex.Panel pnlOptions;
		private System.Windows.Forms.Label label19;
		private Caltanex.GroupBoxXP gbMailingOptions;
		private System.Windows.Forms.RadioButton optSendNow;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.RadioButton optSendLater;
		private System.Windows.Forms.Label label21;
		private Caltanex.GroupBoxXP groupBoxXP1;
		private System.Windows.Forms.CheckBox chkStatsViewed;
		private System.Windows.Forms.CheckBox chkStatsDownloads;
		private C1.Win.C1FlexGrid.C1FlexGrid fgResources;
		private System.Windows.Forms.Label lblEmailStatus;
		private System.Windows.Forms.Label label22;
		private Caltanex.GroupBoxXP groupBoxXP2;
		private System.Windows.Forms.CheckBox chkMergeFields;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label lblError;
		private Caltanex.ComboBoxEx cboStatus;
		private PictureBox pictureBox1;
		private Label label12;
		private GroupBoxXP groupBoxXP3;
		private ComboBoxEx cboSendAs;
		private Label label13;
		private ComboBoxEx cboTemplate;
		private HiButton btnTemplateResources;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmWizardMassEmail(DataTable dt, ResultsType type)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.dt = dt;
			rType = type;
			Common.FillDropDownList(ref cboRole, "Roles", "ID", "Name");
			Common.FillDropDownList(ref cboCommunicationType, "Communications", "ID", "Name");
			Common.FillDropDownList(ref cboCategory, "Categories", "ID", "Name", "CategoryType = 11 OR CategoryType = 25 OR CategoryType = 26 OR CategoryType = 27 OR CategoryType = 28 OR CategoryType = 29");
			Common.FillDropDownList(ref cboTemplate, "EmailTemplates", "ID", "Subject");
			foreach (DataRow row in dt.Rows)
			{
				clbContacts.Items.Add(row["Name"].ToString(), true);
			}

			using (DataTable dtEmailSettings = SQLUtils.DataTable("SELECT DISTINCT ID, EmailAddress, isDefault, Name FROM UserEmailSettings WHERE (UserID = '" + User.UserID + "') AND EmailAddress <> ''")) { 
				Common.FillDropDownList(ref cboSendAs, dtEmailSettings, "ID", "Name");
				DataRow[] rows = dtEmailSettings.Select("isDefault = 1");
				if (rows.Length > 0)
				{
					cboSendAs.Value = rows[0]["ID"];
				}
				else
				{
					cboSendAs.SelectedIndex = 1;
				}
			}

			MailingWebsiteURL = SQLUtils.Value("Select MailingWebsite FROM CompanyDivisions WHERE ID = '" + User.CompanyDivisionID + "'").ToString();
			InBox = (Guid)SQLUtils.Value("Select ID FROM EmailFolders WHERE UserID = '" + User.UserID + "' AND Type = 1");
			OutBox = (Guid)SQLUtils.Value("Select ID FROM EmailFolders WHERE UserID = '" + User.UserID + "' AND Type = 2");
			DeletedItems = (Guid)SQLUtils.Value("Select ID FROM EmailFolders WHERE UserID = '" + User.UserID + "' AND Type = 3");
			SentItems = (Guid)SQLUtils.Value("Select ID FROM EmailFolders WHERE UserID = '" + User.UserID + "' AND Type = 4");
			Drafts = (Guid)SQLUtils.Value("Select ID FROM EmailFolders WHERE UserID = '" + User.UserID + "' AND Type = 5");
			cEmail = new clsEmail(InBox, OutBox, SentItems, DeletedItems, Drafts);
			cEmail.Progress += new UpdateEmailProgress(Progress);
			cEmail.SendComplete += new EventSendComplete(SendComplete);
			SendMail = new AsyncSendEmail(cEmail.SendEmail);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardMassEmail));
			this.wizard = new Caltanex.Wizard();
			this.pnlWelcome = new Caltanex.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlSelectMethod = new Caltanex.Panel();
			this.optDistributionNew = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.gbNewDistribution = new Caltanex.GroupBoxXP();
			this.txtDistributionSize = new System.Windows.Forms.NumericUpDown();
			this.txtDistributionList = new Caltanex.TextBoxEx();
			this.label10 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.optDocNew = new System.Windows.Forms.RadioButton();
			this.gbNewEmail = new Caltanex.GroupBoxXP();
			this.label9 = new System.Windows.Forms.Label();
			this.optEmailBCC = new System.Windows.Forms.RadioButton();
			this.optEmailCC = new System.Windows.Forms.RadioButton();
			this.optEmailTO = new System.Windows.Forms.RadioButton();
			this.pnlSelectContacts = new Caltanex.Panel();
			this.chkAddTag = new Caltanex.CheckBoxXP();
			this.gbIncident = new Caltanex.GroupBoxXP();
			this.txtDescription = new Caltanex.TextBoxEx();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.cboCategory = new Caltanex.ComboBoxEx();
			this.label11 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.clbContacts = new System.Windows.Forms.CheckedListBox();
			this.pnlSelectStaff = new Caltanex.Panel();
			this.cboCommunicationType = new Caltanex.ComboBoxEx();
			this.cboStaff = new Caltanex.ComboBoxEx();
			this.cboRole = new Caltanex.ComboBoxEx();
			this.label8 = new System.Windows.Forms.Label();
			this.pnlOptions = new Caltanex.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBoxXP3 = new Caltanex.GroupBoxXP();
			this.label13 = new System.Windows.Forms.Label();
			this.cboSendAs = new Caltanex.ComboBoxEx();
			this.label22 = new System.Windows.Forms.Label();
			this.groupBoxXP2 = new Caltanex.GroupBoxXP();
			this.label23 = new System.Windows.Forms.Label();
			this.chkMergeFields = new System.Windows.Forms.CheckBox();
			this.groupBoxXP1 = new Caltanex.GroupBoxXP();
			this.label25 = new System.Windows.Forms.Label();
			this.chkStatsDownloads = new System.Windows.Forms.CheckBox();
			this.chkStatsViewed = new System.Windows.Forms.CheckBox();
			this.label20 = new System.Windows.Forms.Label();
			this.gbMailingOptions = new Caltanex.GroupBoxXP();
			this.label24 = new System.Windows.Forms.Label();
			this.optSendLater = new System.Windows.Forms.RadioButton();
			this.optSendNow = new System.Windows.Forms.RadioButton();
			this.label19 = new System.Windows.Forms.Label();
			this.pnlResources = new Caltanex.Panel();
			this.fgResources = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.dtResources = new System.Data.DataTable();
			this.dcFileName = new System.Data.DataColumn();
			this.dcName = new System.Data.DataColumn();
			this.dcDescription = new System.Data.DataColumn();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.btnResourceDelete = new Caltanex.HiButton();
			this.btnResourceNew = new Caltanex.HiButton();
			this.txtResourceDescription = new Caltanex.TextBoxEx();
			this.txtResourceFileName = new Caltanex.TextBoxEx();
			this.txtResourceName = new Caltanex.TextBoxEx();
			this.label16 = new System.Windows.Forms.Label();
			this.pnlBody = new Caltanex.Panel();
			this.btnTemplateResources = new Caltanex.HiButton();
			this.cboTemplate = new Caltanex.ComboBoxEx();
			this.label26 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.txtSubject = new Caltanex.TextBoxEx();
			this.html = new Caltanex.HTMLEditor();
			this.pnlMerge = new Caltanex.Panel();
			this.lblError = new System.Windows.Forms.Label();
			this.lblEmailStatus = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlComplete = new Caltanex.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlFailed = new Caltanex.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.dcID = new System.Data.DataColumn();
			this.dsResources = new System.Data.DataSet();
			this.wizard.SuspendLayout();
			this.pnlWelcome.SuspendLayout();
			this.pnlSelectMethod.SuspendLayout();
			this.gbNewDistribution.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDistributionSize)).BeginInit();
			this.gbNewEmail.SuspendLayout();
			this.pnlSelectContacts.SuspendLayout();
			this.gbIncident.SuspendLayout();
			this.pnlSelectStaff.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.groupBoxXP3.SuspendLayout();
			this.groupBoxXP2.SuspendLayout();
			this.groupBoxXP1.SuspendLayout();
			this.gbMailingOptions.SuspendLayout();
			this.pnlResources.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgResources)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtResources)).BeginInit();
			this.pnlBody.SuspendLayout();
			this.pnlMerge.SuspendLayout();
			this.pnlComplete.SuspendLayout();
			this.pnlFailed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsResources)).BeginInit();
			this.SuspendLayout();
			// 
			// wizard
			// 
			this.wizard.BackEnabled = false;
			this.wizard.BackIcon = null;
			this.wizard.CancelIcon = null;
			this.wizard.Controls.Add(this.pnlWelcome);
			this.wizard.Controls.Add(this.pnlSelectMethod);
			this.wizard.Controls.Add(this.pnlSelectContacts);
			this.wizard.Controls.Add(this.pnlSelectStaff);
			this.wizard.Controls.Add(this.pnlOptions);
			this.wizard.Controls.Add(this.pnlResources);
			this.wizard.Controls.Add(this.pnlBody);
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
			this.pnlSelectMethod,
			this.pnlSelectContacts,
			this.pnlSelectStaff,
			this.pnlOptions,
			this.pnlResources,
			this.pnlBody,
			this.pnlMerge,
			this.pnlComplete,
			this.pnlFailed});
			this.wizard.Size = new System.Drawing.Size(644, 474);
			this.wizard.TabIndex = 0;
			this.wizard.FinishClick += new Caltanex.ButtonClick(this.wizard_FinishClick);
			this.wizard.NextClick += new Caltanex.ButtonClick(this.wizard_NextClick);
			this.wizard.BackClick += new Caltanex.ButtonClick(this.wizard_BackClick);
			this.wizard.CancelClick += new Caltanex.ButtonClick(this.wizard_CancelClick);
			this.wizard.SelectedIndexChanged += new Caltanex.PageChange(this.wizard_SelectedIndexChanged);
			// 
			// pnlWelcome
			// 
			this.pnlWelcome.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWelcome.Controls.Add(this.pictureBox1);
			this.pnlWelcome.Controls.Add(this.label1);
			this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
			this.pnlWelcome.Name = "pnlWelcome";
			this.pnlWelcome.Size = new System.Drawing.Size(644, 432);
			this.pnlWelcome.TabIndex = 4;
			this.pnlWelcome.ThemeAware = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(9, 157);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(128, 128);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(151, 155);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(483, 133);
			this.label1.TabIndex = 2;
			this.label1.Text = "Welcome to the Evolution Mass E-mail wizard. This wizard will assist you in send" +
				"ing out directed e-mail to the contacts that you have selected. In addition it w" +
				"ill also allow you to track their responses, views and downloads of any attachme" +
				"nts or information on your web site.  You must have an Evolution e-mail account" +
				" setup before continuing. Please ensure that you are logged in as the user that " +
				"you wish to have the reply-to address assigned to.  To continue, please click n" +
				"ext.";
			// 
			// pnlSelectMethod
			// 
			this.pnlSelectMethod.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectMethod.Controls.Add(this.optDistributionNew);
			this.pnlSelectMethod.Controls.Add(this.label2);
			this.pnlSelectMethod.Controls.Add(this.gbNewDistribution);
			this.pnlSelectMethod.Controls.Add(this.optDocNew);
			this.pnlSelectMethod.Controls.Add(this.gbNewEmail);
			this.pnlSelectMethod.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectMethod.Name = "pnlSelectMethod";
			this.pnlSelectMethod.Size = new System.Drawing.Size(644, 432);
			this.pnlSelectMethod.TabIndex = 5;
			this.pnlSelectMethod.ThemeAware = true;
			// 
			// optDistributionNew
			// 
			this.optDistributionNew.BackColor = System.Drawing.Color.Transparent;
			this.optDistributionNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optDistributionNew.Location = new System.Drawing.Point(26, 135);
			this.optDistributionNew.Name = "optDistributionNew";
			this.optDistributionNew.Size = new System.Drawing.Size(125, 17);
			this.optDistributionNew.TabIndex = 47;
			this.optDistributionNew.Text = "New Distribution List";
			this.optDistributionNew.CheckedChanged += new System.EventHandler(this.optDistributionNew_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(5, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(590, 21);
			this.label2.TabIndex = 44;
			this.label2.Text = "Please select the type of Mass Emailing you would like to create. ";
			// 
			// gbNewDistribution
			// 
			this.gbNewDistribution.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbNewDistribution.BackColor = System.Drawing.Color.Transparent;
			this.gbNewDistribution.Controls.Add(this.txtDistributionSize);
			this.gbNewDistribution.Controls.Add(this.txtDistributionList);
			this.gbNewDistribution.Controls.Add(this.label10);
			this.gbNewDistribution.Controls.Add(this.label6);
			this.gbNewDistribution.Enabled = false;
			this.gbNewDistribution.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbNewDistribution.Location = new System.Drawing.Point(15, 137);
			this.gbNewDistribution.Name = "gbNewDistribution";
			this.gbNewDistribution.Size = new System.Drawing.Size(615, 89);
			this.gbNewDistribution.TabIndex = 49;
			this.gbNewDistribution.TabStop = false;
			// 
			// txtDistributionSize
			// 
			this.txtDistributionSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDistributionSize.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDistributionSize.Location = new System.Drawing.Point(220, 48);
			this.txtDistributionSize.Maximum = new decimal(new int[] {
																		 50,
																		 0,
																		 0,
																		 0});
			this.txtDistributionSize.Name = "txtDistributionSize";
			this.txtDistributionSize.Size = new System.Drawing.Size(60, 24);
			this.txtDistributionSize.TabIndex = 1;
			// 
			// txtDistributionList
			// 
			this.txtDistributionList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDistributionList.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDistributionList.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDistributionList.Location = new System.Drawing.Point(138, 18);
			this.txtDistributionList.Name = "txtDistributionList";
			this.txtDistributionList.Size = new System.Drawing.Size(236, 24);
			this.txtDistributionList.TabIndex = 0;
			this.txtDistributionList.Text = "";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(20, 52);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(323, 17);
			this.label10.TabIndex = 10;
			this.label10.Text = "Start a new distribution list for every                        recipients.";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label10.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(20, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(115, 17);
			this.label6.TabIndex = 9;
			this.label6.Text = "Distribution List Name";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// optDocNew
			// 
			this.optDocNew.BackColor = System.Drawing.Color.Transparent;
			this.optDocNew.Checked = true;
			this.optDocNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optDocNew.Location = new System.Drawing.Point(26, 46);
			this.optDocNew.Name = "optDocNew";
			this.optDocNew.Size = new System.Drawing.Size(105, 19);
			this.optDocNew.TabIndex = 45;
			this.optDocNew.TabStop = true;
			this.optDocNew.Text = "New Mass Email";
			this.optDocNew.CheckedChanged += new System.EventHandler(this.optDocNew_CheckedChanged);
			// 
			// gbNewEmail
			// 
			this.gbNewEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbNewEmail.BackColor = System.Drawing.Color.Transparent;
			this.gbNewEmail.Controls.Add(this.label9);
			this.gbNewEmail.Controls.Add(this.optEmailBCC);
			this.gbNewEmail.Controls.Add(this.optEmailCC);
			this.gbNewEmail.Controls.Add(this.optEmailTO);
			this.gbNewEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbNewEmail.Location = new System.Drawing.Point(15, 50);
			this.gbNewEmail.Name = "gbNewEmail";
			this.gbNewEmail.Size = new System.Drawing.Size(615, 68);
			this.gbNewEmail.TabIndex = 48;
			this.gbNewEmail.TabStop = false;
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(20, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(565, 35);
			this.label9.TabIndex = 35;
			this.label9.Text = "New email will be created with recipients inserted into the BCC field. The email" +
				" will be send automatically at the end of the Mass Email Wizard.";
			// 
			// optEmailBCC
			// 
			this.optEmailBCC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optEmailBCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optEmailBCC.Location = new System.Drawing.Point(292, 17);
			this.optEmailBCC.Name = "optEmailBCC";
			this.optEmailBCC.Size = new System.Drawing.Size(46, 24);
			this.optEmailBCC.TabIndex = 34;
			this.optEmailBCC.Text = "BCC";
			this.optEmailBCC.Visible = false;
			// 
			// optEmailCC
			// 
			this.optEmailCC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optEmailCC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optEmailCC.Location = new System.Drawing.Point(226, 17);
			this.optEmailCC.Name = "optEmailCC";
			this.optEmailCC.Size = new System.Drawing.Size(46, 24);
			this.optEmailCC.TabIndex = 33;
			this.optEmailCC.Text = "CC";
			this.optEmailCC.Visible = false;
			// 
			// optEmailTO
			// 
			this.optEmailTO.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.optEmailTO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optEmailTO.Location = new System.Drawing.Point(160, 17);
			this.optEmailTO.Name = "optEmailTO";
			this.optEmailTO.Size = new System.Drawing.Size(46, 24);
			this.optEmailTO.TabIndex = 32;
			this.optEmailTO.Text = "TO";
			this.optEmailTO.Visible = false;
			// 
			// pnlSelectContacts
			// 
			this.pnlSelectContacts.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlSelectContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectContacts.Controls.Add(this.chkAddTag);
			this.pnlSelectContacts.Controls.Add(this.gbIncident);
			this.pnlSelectContacts.Controls.Add(this.label11);
			this.pnlSelectContacts.Controls.Add(this.label3);
			this.pnlSelectContacts.Controls.Add(this.clbContacts);
			this.pnlSelectContacts.Location = new System.Drawing.Point(0, 0);
			this.pnlSelectContacts.Name = "pnlSelectContacts";
			this.pnlSelectContacts.Size = new System.Drawing.Size(644, 432);
			this.pnlSelectContacts.TabIndex = 6;
			this.pnlSelectContacts.ThemeAware = true;
			// 
			// chkAddTag
			// 
			this.chkAddTag.BackColor = System.Drawing.Color.Transparent;
			this.chkAddTag.Location = new System.Drawing.Point(34, 306);
			this.chkAddTag.Name = "chkAddTag";
			this.chkAddTag.Size = new System.Drawing.Size(137, 17);
			this.chkAddTag.TabIndex = 226;
			this.chkAddTag.Text = "Keep record of mailing";
			this.chkAddTag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.chkAddTag.CheckedChanged += new System.EventHandler(this.chkAddTag_CheckedChanged);
			// 
			// gbIncident
			// 
			this.gbIncident.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbIncident.BackColor = System.Drawing.Color.Transparent;
			this.gbIncident.Controls.Add(this.txtDescription);
			this.gbIncident.Controls.Add(this.cboStatus);
			this.gbIncident.Controls.Add(this.cboCategory);
			this.gbIncident.Enabled = false;
			this.gbIncident.Location = new System.Drawing.Point(20, 306);
			this.gbIncident.Name = "gbIncident";
			this.gbIncident.Size = new System.Drawing.Size(604, 95);
			this.gbIncident.TabIndex = 228;
			this.gbIncident.TabStop = false;
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDescription.Caption = "Description";
			this.txtDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(78, 59);
			this.txtDescription.MaxLength = 255;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(507, 24);
			this.txtDescription.TabIndex = 316;
			this.txtDescription.Text = "Mass Email";
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.cboStatus.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboStatus.Location = new System.Drawing.Point(318, 19);
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
			this.cboStatus.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboStatus.SelectedItem")));
			this.cboStatus.Size = new System.Drawing.Size(166, 24);
			this.cboStatus.TabIndex = 313;
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Object;
			// 
			// cboCategory
			// 
			this.cboCategory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCategory.Caption = "Category";
			this.cboCategory.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCategory.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCategory.Location = new System.Drawing.Point(78, 19);
			this.cboCategory.Name = "cboCategory";
			this.cboCategory.NullValue = ((object)(resources.GetObject("cboCategory.NullValue")));
			this.cboCategory.SelectedItem = null;
			this.cboCategory.Size = new System.Drawing.Size(166, 24);
			this.cboCategory.TabIndex = 312;
			this.cboCategory.ValueDataType = Caltanex.ValueDataTypes.Object;
			this.cboCategory.ValueChanged += new System.EventHandler(this.cboCategory_ValueChanged);
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Tahoma", 9F);
			this.label11.Location = new System.Drawing.Point(4, 260);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(636, 32);
			this.label11.TabIndex = 227;
			this.label11.Text = "Check the box below if you would like to keep a record of this mailing on each o" +
				"f the contacts. The record of the mailing can be found on the Support tab of eac" +
				"h Contact.";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(5, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(633, 45);
			this.label3.TabIndex = 47;
			this.label3.Text = "The contacts listed below were brought in from the results displayed on the cont" +
				"act window from which you launched this wizard.  Please de-select any that you do" +
				" not wish to include in the mass email process. When complete click Next.";
			// 
			// clbContacts
			// 
			this.clbContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbContacts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbContacts.Location = new System.Drawing.Point(109, 58);
			this.clbContacts.Name = "clbContacts";
			this.clbContacts.ScrollAlwaysVisible = true;
			this.clbContacts.Size = new System.Drawing.Size(431, 162);
			this.clbContacts.TabIndex = 46;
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
			this.pnlSelectStaff.Size = new System.Drawing.Size(644, 432);
			this.pnlSelectStaff.TabIndex = 7;
			this.pnlSelectStaff.ThemeAware = true;
			// 
			// cboCommunicationType
			// 
			this.cboCommunicationType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboCommunicationType.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCommunicationType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboCommunicationType.Location = new System.Drawing.Point(227, 136);
			this.cboCommunicationType.Name = "cboCommunicationType";
			this.cboCommunicationType.NullValue = ((object)(resources.GetObject("cboCommunicationType.NullValue")));
			this.cboCommunicationType.SelectedItem = null;
			this.cboCommunicationType.Size = new System.Drawing.Size(184, 24);
			this.cboCommunicationType.TabIndex = 231;
			this.cboCommunicationType.ValueDataType = Caltanex.ValueDataTypes.Object;
			this.cboCommunicationType.Visible = false;
			// 
			// cboStaff
			// 
			this.cboStaff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStaff.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboStaff.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboStaff.Items.AddRange(new Caltanex.ComboItem[] {
																	(Caltanex.ComboItem)(resources.GetObject("resource")),
																	(Caltanex.ComboItem)(resources.GetObject("resource1")),
																	(Caltanex.ComboItem)(resources.GetObject("resource2")),
																	(Caltanex.ComboItem)(resources.GetObject("resource3")),
																	(Caltanex.ComboItem)(resources.GetObject("resource4")),
																	(Caltanex.ComboItem)(resources.GetObject("resource5"))});
			this.cboStaff.Location = new System.Drawing.Point(201, 96);
			this.cboStaff.Name = "cboStaff";
			this.cboStaff.NullValue = ((object)("0"));
			this.cboStaff.SelectedIndex = 0;
			this.cboStaff.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboStaff.SelectedItem")));
			this.cboStaff.Size = new System.Drawing.Size(237, 24);
			this.cboStaff.TabIndex = 230;
			this.cboStaff.Text = "No Staff, use Company Name Only";
			this.cboStaff.ValueDataType = Caltanex.ValueDataTypes.VarChar;
			this.cboStaff.ValueChanged += new System.EventHandler(this.cboStaff_ValueChanged);
			// 
			// cboRole
			// 
			this.cboRole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboRole.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboRole.Location = new System.Drawing.Point(227, 136);
			this.cboRole.Name = "cboRole";
			this.cboRole.NullValue = ((object)(resources.GetObject("cboRole.NullValue")));
			this.cboRole.SelectedItem = null;
			this.cboRole.Size = new System.Drawing.Size(184, 24);
			this.cboRole.TabIndex = 1;
			this.cboRole.ValueDataType = Caltanex.ValueDataTypes.Object;
			this.cboRole.Visible = false;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(5, 5);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(633, 40);
			this.label8.TabIndex = 51;
			this.label8.Text = "Please use the options below to select which staff members, if any, should be in" +
				"cluded in the mass email process. When complete click Next.";
			// 
			// pnlOptions
			// 
			this.pnlOptions.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlOptions.Controls.Add(this.label21);
			this.pnlOptions.Controls.Add(this.label12);
			this.pnlOptions.Controls.Add(this.groupBoxXP3);
			this.pnlOptions.Controls.Add(this.label22);
			this.pnlOptions.Controls.Add(this.groupBoxXP2);
			this.pnlOptions.Controls.Add(this.groupBoxXP1);
			this.pnlOptions.Controls.Add(this.label20);
			this.pnlOptions.Controls.Add(this.gbMailingOptions);
			this.pnlOptions.Controls.Add(this.label19);
			this.pnlOptions.Location = new System.Drawing.Point(0, 0);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(644, 432);
			this.pnlOptions.TabIndex = 13;
			this.pnlOptions.ThemeAware = true;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(24, 218);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 17);
			this.label21.TabIndex = 59;
			this.label21.Text = "Statistics";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(24, 32);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(75, 17);
			this.label12.TabIndex = 63;
			this.label12.Text = "Email Account";
			// 
			// groupBoxXP3
			// 
			this.groupBoxXP3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxXP3.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxXP3.Controls.Add(this.label13);
			this.groupBoxXP3.Controls.Add(this.cboSendAs);
			this.groupBoxXP3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxXP3.Location = new System.Drawing.Point(14, 38);
			this.groupBoxXP3.Name = "groupBoxXP3";
			this.groupBoxXP3.Size = new System.Drawing.Size(619, 57);
			this.groupBoxXP3.TabIndex = 62;
			this.groupBoxXP3.TabStop = false;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(15, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(507, 13);
			this.label13.TabIndex = 103;
			this.label13.Text = "Select the email account you would like to send this mailing from.";
			// 
			// cboSendAs
			// 
			this.cboSendAs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSendAs.Caption = "Send As";
			this.cboSendAs.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSendAs.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboSendAs.Location = new System.Drawing.Point(172, 29);
			this.cboSendAs.Name = "cboSendAs";
			this.cboSendAs.NullValue = ((object)(null));
			this.cboSendAs.SelectedItem = null;
			this.cboSendAs.Size = new System.Drawing.Size(241, 20);
			this.cboSendAs.TabIndex = 102;
			this.cboSendAs.ValueDataType = Caltanex.ValueDataTypes.Double;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(24, 326);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(77, 17);
			this.label22.TabIndex = 61;
			this.label22.Text = "Merge Options";
			// 
			// groupBoxXP2
			// 
			this.groupBoxXP2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxXP2.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxXP2.Controls.Add(this.label23);
			this.groupBoxXP2.Controls.Add(this.chkMergeFields);
			this.groupBoxXP2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxXP2.Location = new System.Drawing.Point(14, 334);
			this.groupBoxXP2.Name = "groupBoxXP2";
			this.groupBoxXP2.Size = new System.Drawing.Size(619, 88);
			this.groupBoxXP2.TabIndex = 60;
			this.groupBoxXP2.TabStop = false;
			// 
			// label23
			// 
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(15, 8);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(590, 54);
			this.label23.TabIndex = 64;
			this.label23.Text = @"When the box below is checked you will be able to use the Merge Fields that are available for the Mail Merge in your Mass Emailing. The merge fields will be replaced with the appropriate values for each person, allowing you to create personalized emails. For a full list of available merge fields see the Help File.";
			// 
			// chkMergeFields
			// 
			this.chkMergeFields.Location = new System.Drawing.Point(165, 62);
			this.chkMergeFields.Name = "chkMergeFields";
			this.chkMergeFields.Size = new System.Drawing.Size(128, 22);
			this.chkMergeFields.TabIndex = 63;
			this.chkMergeFields.Text = "Enable Merge Fields";
			// 
			// groupBoxXP1
			// 
			this.groupBoxXP1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxXP1.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxXP1.Controls.Add(this.label25);
			this.groupBoxXP1.Controls.Add(this.chkStatsDownloads);
			this.groupBoxXP1.Controls.Add(this.chkStatsViewed);
			this.groupBoxXP1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxXP1.Location = new System.Drawing.Point(14, 226);
			this.groupBoxXP1.Name = "groupBoxXP1";
			this.groupBoxXP1.Size = new System.Drawing.Size(619, 96);
			this.groupBoxXP1.TabIndex = 58;
			this.groupBoxXP1.TabStop = false;
			// 
			// label25
			// 
			this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label25.Location = new System.Drawing.Point(15, 16);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(590, 32);
			this.label25.TabIndex = 66;
			this.label25.Text = "If you would like to keep track of who has viewed the mailing and downloaded the" +
				" linked resources, check the appropriate boxes below.";
			// 
			// chkStatsDownloads
			// 
			this.chkStatsDownloads.Location = new System.Drawing.Point(165, 67);
			this.chkStatsDownloads.Name = "chkStatsDownloads";
			this.chkStatsDownloads.Size = new System.Drawing.Size(209, 22);
			this.chkStatsDownloads.TabIndex = 62;
			this.chkStatsDownloads.Text = "Keep track of Resource downloads";
			// 
			// chkStatsViewed
			// 
			this.chkStatsViewed.Enabled = false;
			this.chkStatsViewed.Location = new System.Drawing.Point(165, 51);
			this.chkStatsViewed.Name = "chkStatsViewed";
			this.chkStatsViewed.Size = new System.Drawing.Size(209, 22);
			this.chkStatsViewed.TabIndex = 61;
			this.chkStatsViewed.Text = "Keep track of who reads the mailing";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(24, 98);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(81, 17);
			this.label20.TabIndex = 57;
			this.label20.Text = "Mailing Options";
			// 
			// gbMailingOptions
			// 
			this.gbMailingOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbMailingOptions.BackColor = System.Drawing.Color.Transparent;
			this.gbMailingOptions.Controls.Add(this.label24);
			this.gbMailingOptions.Controls.Add(this.optSendLater);
			this.gbMailingOptions.Controls.Add(this.optSendNow);
			this.gbMailingOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbMailingOptions.Location = new System.Drawing.Point(14, 104);
			this.gbMailingOptions.Name = "gbMailingOptions";
			this.gbMailingOptions.Size = new System.Drawing.Size(619, 107);
			this.gbMailingOptions.TabIndex = 56;
			this.gbMailingOptions.TabStop = false;
			// 
			// label24
			// 
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label24.Location = new System.Drawing.Point(15, 8);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(590, 54);
			this.label24.TabIndex = 65;
			this.label24.Text = "Please select the action to perform at the end of the Mass Email Merge process. " +
				"If you choose to Send the emails immediately they will be sent at the end of the" +
				" Wizard. If you choose to Save Emails to your Outbox the Mass Email Wizard will " +
				"complete and you can send the Emails at a time of your choosing.";
			// 
			// optSendLater
			// 
			this.optSendLater.BackColor = System.Drawing.Color.Transparent;
			this.optSendLater.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optSendLater.Location = new System.Drawing.Point(165, 80);
			this.optSendLater.Name = "optSendLater";
			this.optSendLater.Size = new System.Drawing.Size(210, 19);
			this.optSendLater.TabIndex = 57;
			this.optSendLater.Text = "Save Emails in my Outbox";
			// 
			// optSendNow
			// 
			this.optSendNow.BackColor = System.Drawing.Color.Transparent;
			this.optSendNow.Checked = true;
			this.optSendNow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.optSendNow.Location = new System.Drawing.Point(165, 64);
			this.optSendNow.Name = "optSendNow";
			this.optSendNow.Size = new System.Drawing.Size(210, 19);
			this.optSendNow.TabIndex = 56;
			this.optSendNow.TabStop = true;
			this.optSendNow.Text = "Send Emails at the end of the Wizard";
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(4, 5);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(631, 37);
			this.label19.TabIndex = 54;
			this.label19.Text = "Please select the appropriate options below. When you are ready to continue, cli" +
				"ck the Next button to proceed.";
			// 
			// pnlResources
			// 
			this.pnlResources.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlResources.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlResources.Controls.Add(this.fgResources);
			this.pnlResources.Controls.Add(this.label18);
			this.pnlResources.Controls.Add(this.label17);
			this.pnlResources.Controls.Add(this.btnResourceDelete);
			this.pnlResources.Controls.Add(this.btnResourceNew);
			this.pnlResources.Controls.Add(this.txtResourceDescription);
			this.pnlResources.Controls.Add(this.txtResourceFileName);
			this.pnlResources.Controls.Add(this.txtResourceName);
			this.pnlResources.Controls.Add(this.label16);
			this.pnlResources.Location = new System.Drawing.Point(0, 0);
			this.pnlResources.Name = "pnlResources";
			this.pnlResources.Size = new System.Drawing.Size(644, 432);
			this.pnlResources.TabIndex = 11;
			this.pnlResources.ThemeAware = true;
			// 
			// fgResources
			// 
			this.fgResources.AllowDragging = AllowDraggingEnum.None;
			this.fgResources.AllowResizing = AllowResizingEnum.None;
			this.fgResources.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgResources.AutoResize = false;
			this.fgResources.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgResources.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:18;}\t1{Name:\"FileName\";Caption:\"FileName\";DataType:System" +
				".String;TextAlign:LeftCenter;}\t2{Name:\"Name\";Caption:\"Name\";DataType:System.Str" +
				"ing;TextAlign:LeftCenter;}\t3{Name:\"Description\";Caption:\"Description\";DataType" +
				":System.String;TextAlign:LeftCenter;}\t";
			this.fgResources.DataSource = this.dtResources;
			this.fgResources.ExtendLastCol = true;
			this.fgResources.Location = new System.Drawing.Point(15, 241);
			this.fgResources.Name = "fgResources";
			this.fgResources.Rows.Count = 1;
			this.fgResources.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgResources.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgResources.ShowCursor = true;
			this.fgResources.ShowErrors = true;
			this.fgResources.Size = new System.Drawing.Size(607, 114);
			this.fgResources.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border" +
				":Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText" +
				";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;" +
				"}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTot" +
				"al{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeCo" +
				"lor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{Bac" +
				"kColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{B" +
				"ackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgResources.TabIndex = 318;
			// 
			// dtResources
			// 
			this.dtResources.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.dcFileName,
																			   this.dcName,
																			   this.dcDescription});
			this.dtResources.TableName = "Resources";
			// 
			// dcFileName
			// 
			this.dcFileName.Caption = "FileName";
			this.dcFileName.ColumnName = "FileName";
			this.dcFileName.MaxLength = 255;
			// 
			// dcName
			// 
			this.dcName.Caption = "Name";
			this.dcName.ColumnName = "Name";
			this.dcName.MaxLength = 255;
			// 
			// dcDescription
			// 
			this.dcDescription.Caption = "Description";
			this.dcDescription.ColumnName = "Description";
			this.dcDescription.MaxLength = 255;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(11, 224);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(125, 18);
			this.label18.TabIndex = 317;
			this.label18.Text = "Selected Resources";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(11, 82);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(121, 18);
			this.label17.TabIndex = 316;
			this.label17.Text = "Add New Resource";
			// 
			// btnResourceDelete
			// 
			this.btnResourceDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnResourceDelete.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnResourceDelete.Location = new System.Drawing.Point(586, 357);
			this.btnResourceDelete.Name = "btnResourceDelete";
			this.btnResourceDelete.Size = new System.Drawing.Size(36, 35);
			this.btnResourceDelete.TabIndex = 60;
			this.btnResourceDelete.Tag = "Delete32";
			this.btnResourceDelete.Click += new System.EventHandler(this.btnResourceDelete_Click);
			// 
			// btnResourceNew
			// 
			this.btnResourceNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnResourceNew.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnResourceNew.Location = new System.Drawing.Point(586, 178);
			this.btnResourceNew.Name = "btnResourceNew";
			this.btnResourceNew.Size = new System.Drawing.Size(36, 35);
			this.btnResourceNew.TabIndex = 59;
			this.btnResourceNew.Tag = "New32";
			this.btnResourceNew.Click += new System.EventHandler(this.btnResourceNew_Click);
			// 
			// txtResourceDescription
			// 
			this.txtResourceDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtResourceDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtResourceDescription.Caption = "Description";
			this.txtResourceDescription.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtResourceDescription.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtResourceDescription.Location = new System.Drawing.Point(114, 126);
			this.txtResourceDescription.MaxLength = 255;
			this.txtResourceDescription.Name = "txtResourceDescription";
			this.txtResourceDescription.Size = new System.Drawing.Size(508, 24);
			this.txtResourceDescription.TabIndex = 57;
			this.txtResourceDescription.Text = "";
			// 
			// txtResourceFileName
			// 
			this.txtResourceFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtResourceFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtResourceFileName.Caption = "Filename on server";
			this.txtResourceFileName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtResourceFileName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtResourceFileName.Location = new System.Drawing.Point(114, 152);
			this.txtResourceFileName.MaxLength = 255;
			this.txtResourceFileName.Name = "txtResourceFileName";
			this.txtResourceFileName.Size = new System.Drawing.Size(508, 24);
			this.txtResourceFileName.TabIndex = 58;
			this.txtResourceFileName.Text = "";
			// 
			// txtResourceName
			// 
			this.txtResourceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtResourceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtResourceName.Caption = "Name";
			this.txtResourceName.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtResourceName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtResourceName.Location = new System.Drawing.Point(114, 100);
			this.txtResourceName.MaxLength = 255;
			this.txtResourceName.Name = "txtResourceName";
			this.txtResourceName.Size = new System.Drawing.Size(508, 24);
			this.txtResourceName.TabIndex = 56;
			this.txtResourceName.Text = "";
			// 
			// label16
			// 
			this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(4, 5);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(631, 48);
			this.label16.TabIndex = 53;
			this.label16.Text = "Select the Resources that you would like to include in the emailing. Hyperlinks " +
				"to the resources will be added to the body of the email and linked to the Resou" +
				"rce Files page on your website. If there are no Resources to inclue with this ma" +
				"iling, click the Next button to continue.";
			// 
			// pnlBody
			// 
			this.pnlBody.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBody.Controls.Add(this.btnTemplateResources);
			this.pnlBody.Controls.Add(this.cboTemplate);
			this.pnlBody.Controls.Add(this.label26);
			this.pnlBody.Controls.Add(this.label15);
			this.pnlBody.Controls.Add(this.txtSubject);
			this.pnlBody.Controls.Add(this.html);
			this.pnlBody.Location = new System.Drawing.Point(0, 0);
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Size = new System.Drawing.Size(644, 432);
			this.pnlBody.TabIndex = 12;
			this.pnlBody.ThemeAware = true;
			// 
			// btnTemplateResources
			// 
			this.btnTemplateResources.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTemplateResources.Enabled = false;
			this.btnTemplateResources.Location = new System.Drawing.Point(501, 64);
			this.btnTemplateResources.Name = "btnTemplateResources";
			this.btnTemplateResources.Size = new System.Drawing.Size(134, 23);
			this.btnTemplateResources.TabIndex = 104;
			this.btnTemplateResources.Tag = "";
			this.btnTemplateResources.Text = "Re-add Resource Links";
			this.btnTemplateResources.Click += new System.EventHandler(this.btnTemplateResources_Click);
			// 
			// cboTemplate
			// 
			this.cboTemplate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTemplate.Caption = "Template";
			this.cboTemplate.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTemplate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTemplate.Location = new System.Drawing.Point(54, 64);
			this.cboTemplate.Name = "cboTemplate";
			this.cboTemplate.NullValue = ((object)(null));
			this.cboTemplate.SelectedItem = null;
			this.cboTemplate.Size = new System.Drawing.Size(379, 23);
			this.cboTemplate.TabIndex = 103;
			this.cboTemplate.ValueDataType = Caltanex.ValueDataTypes.Double;
			this.cboTemplate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboTemplate_KeyPress);
			this.cboTemplate.CloseUp += new System.EventHandler(this.cboTemplate_CloseUp);
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.Transparent;
			this.label26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label26.Location = new System.Drawing.Point(2, 22);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(603, 31);
			this.label26.TabIndex = 53;
			this.label26.Text = "Note: Do not edit the Resouce links below. Any modification at this stage could r" +
				"esult in an invalid link in the final mailing. If you load a template and need " +
				"to add the resource links, click the button to the right.";
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(2, 2);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(570, 17);
			this.label15.TabIndex = 52;
			this.label15.Text = "Please enter the Subject and the Body of the email below, or select an Email Temp" +
				"late to load.";
			// 
			// txtSubject
			// 
			this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubject.Caption = "Subject";
			this.txtSubject.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSubject.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSubject.Location = new System.Drawing.Point(54, 92);
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.Size = new System.Drawing.Size(585, 24);
			this.txtSubject.TabIndex = 11;
			this.txtSubject.Text = "";
			// 
			// html
			// 
			this.html.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.html.EditMode = true;
			this.html.Location = new System.Drawing.Point(3, 122);
			this.html.Name = "html";
			this.html.OpenLinksInNewWindow = true;
			this.html.ShowToolbarInEditMode = true;
			this.html.Size = new System.Drawing.Size(635, 302);
			this.html.TabIndex = 10;
			// 
			// pnlMerge
			// 
			this.pnlMerge.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlMerge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMerge.Controls.Add(this.lblError);
			this.pnlMerge.Controls.Add(this.lblEmailStatus);
			this.pnlMerge.Controls.Add(this.lblStatus);
			this.pnlMerge.Controls.Add(this.pbStatus);
			this.pnlMerge.Controls.Add(this.label4);
			this.pnlMerge.Location = new System.Drawing.Point(0, 0);
			this.pnlMerge.Name = "pnlMerge";
			this.pnlMerge.Size = new System.Drawing.Size(644, 432);
			this.pnlMerge.TabIndex = 8;
			this.pnlMerge.ThemeAware = true;
			// 
			// lblError
			// 
			this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblError.BackColor = System.Drawing.Color.Transparent;
			this.lblError.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblError.Location = new System.Drawing.Point(7, 243);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(629, 166);
			this.lblError.TabIndex = 56;
			this.lblError.Text = "Error Details:";
			this.lblError.Visible = false;
			// 
			// lblEmailStatus
			// 
			this.lblEmailStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblEmailStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEmailStatus.Location = new System.Drawing.Point(6, 238);
			this.lblEmailStatus.Name = "lblEmailStatus";
			this.lblEmailStatus.Size = new System.Drawing.Size(561, 18);
			this.lblEmailStatus.TabIndex = 55;
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(6, 193);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(626, 18);
			this.lblStatus.TabIndex = 54;
			this.lblStatus.Text = "Preparing Email...";
			// 
			// pbStatus
			// 
			this.pbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pbStatus.Location = new System.Drawing.Point(6, 211);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(633, 23);
			this.pbStatus.TabIndex = 53;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(4, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(629, 36);
			this.label4.TabIndex = 52;
			this.label4.Text = "Evolution is sending the mass email. Please be patient. This could take several " +
				"minutes depending on the number of contacts selected.";
			// 
			// pnlComplete
			// 
			this.pnlComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlComplete.Controls.Add(this.label5);
			this.pnlComplete.Location = new System.Drawing.Point(0, 0);
			this.pnlComplete.Name = "pnlComplete";
			this.pnlComplete.Size = new System.Drawing.Size(644, 432);
			this.pnlComplete.TabIndex = 9;
			this.pnlComplete.ThemeAware = true;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(6, 7);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(568, 22);
			this.label5.TabIndex = 52;
			this.label5.Text = "Congratulations!  The mass email process has been completed successfully! ";
			// 
			// pnlFailed
			// 
			this.pnlFailed.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlFailed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFailed.Controls.Add(this.label7);
			this.pnlFailed.Location = new System.Drawing.Point(0, 0);
			this.pnlFailed.Name = "pnlFailed";
			this.pnlFailed.Size = new System.Drawing.Size(644, 432);
			this.pnlFailed.TabIndex = 10;
			this.pnlFailed.ThemeAware = true;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(6, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(631, 52);
			this.label7.TabIndex = 53;
			this.label7.Text = "The mass email could not complete because one or more settings were incorrectly " +
				"entered in the setup process of the wizard. Please run this wizard again ensuri" +
				"ng that you enter everything  that you are prompted to enter and try again.";
			// 
			// dsResources
			// 
			this.dsResources.DataSetName = "dsResources";
			this.dsResources.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsResources.Tables.AddRange(new System.Data.DataTable[] {
																			 this.dtResources});
			// 
			// frmWizardMassEmail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(644, 474);
			this.ControlBox = false;
			this.Controls.Add(this.wizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWizardMassEmail";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Mass Email Wizard";
			this.Load += new System.EventHandler(this.frmWizardMailMerge_Load);
			this.Closed += new System.EventHandler(this.frmWizardMailMerge_Closed);
			this.wizard.ResumeLayout(false);
			this.pnlWelcome.ResumeLayout(false);
			this.pnlSelectMethod.ResumeLayout(false);
			this.gbNewDistribution.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDistributionSize)).EndInit();
			this.gbNewEmail.ResumeLayout(false);
			this.pnlSelectContacts.ResumeLayout(false);
			this.gbIncident.ResumeLayout(false);
			this.pnlSelectStaff.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.groupBoxXP3.ResumeLayout(false);
			this.groupBoxXP2.ResumeLayout(false);
			this.groupBoxXP1.ResumeLayout(false);
			this.gbMailingOptions.ResumeLayout(false);
			this.pnlResources.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgResources)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtResources)).EndInit();
			this.pnlBody.ResumeLayout(false);
			this.pnlMerge.ResumeLayout(false);
			this.pnlComplete.ResumeLayout(false);
			this.pnlFailed.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsResources)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

			
		private void Progress(object sender, EmailProgressEventArgs e)
		{
			try
			{
				pbStatus.Value = e.PercentComplete;
			}
			catch
			{
			}
		}

		private void SendComplete(object sender, SendReceiveEventStatus e)
		{
			try
			{
				if (e.Successfull)
				{
					wizard.FinishEnabled = true;
					Cursor = Cursors.Default;
					pbStatus.Value = Convert.ToInt32("100");
					lblStatus.Text = "Send Completed Succesfully!";
					lblError.Visible = false;
				}
				else
				{
					Cursor = Cursors.Default;
					pbStatus.Value = Convert.ToInt32("100");
					lblStatus.Text = "Send Failed!";
					lblError.Text = "Error Detials:\n\r" + e.ErrorMessage + "\n\rNOTE: The email(s) created by this wizard are currently in your Outbox. To attempt to send them again, open the main email window and click Send and Receive.";
					lblError.Visible = true;
				}
			}
			catch
			{
			}
		}

		private string ReturnEmailBody(string Body, DataRow row)
		{
			string newBody = html.HTML;
			newBody = newBody.Replace("MemberPersonID", row["ID"].ToString());
			newBody = newBody.Replace("EmailSubject", txtSubject.Text);
			string merge = "";
			string tagReplace = "";
			string newTag = "";
	
			foreach (DataColumn dataColumn in dtMerge.Columns)
			{
				if (row[dataColumn.ColumnName] != null && row[dataColumn.ColumnName] != DBNull.Value && row[dataColumn.ColumnName].ToString() != "")
				{
					merge = row[dataColumn.ColumnName].ToString();
					newTag = "&lt;" + dataColumn.ColumnName + "&gt;";
					switch (dataColumn.ColumnName.ToUpper())
					{
						case "NOTES":
							tagReplace = "";
							break;
						default:
							tagReplace = merge.Replace("\n","<br>").Replace("\r","");
							break;
					}
					newBody = newBody.Replace(newTag, tagReplace);
				}
				else
				{
					tagReplace = "";
					newTag = "&lt;" + dataColumn.ColumnName + "&gt;";
					newBody = newBody.Replace(newTag, tagReplace);
				}
			}

			string contactName = "";
			string companyName = "";
			switch (rType)
			{
				case ResultsType.Members:
					if (includeStaff)
					{
						if (row["StaffCorrespondsAs"].ToString() != "")
						{
							contactName = row["StaffCorrespondsAs"].ToString();
						}
						else if (row["StaffName"].ToString() != "")
						{
							contactName = row["StaffName"].ToString();
						}
						else if (row["CorrespondsAs"].ToString() != "")
						{
							contactName = row["CorrespondsAs"].ToString();
						}
						else
						{
							contactName = row["Name"].ToString();
						}
						DoMergeCustomField("UserName", row["WebLogin"].ToString(), ref newBody); //Replace existing custom fields
						DoMergeCustomField("Password", row["WebPassword"].ToString(), ref newBody); //Replace existing custom fields
						DoMergeCustomField("WebLogin", row["WebLogin"].ToString(), ref newBody); //Replace existing custom fields
						DoMergeCustomField("WebPassword", row["WebPassword"].ToString(), ref newBody); //Replace existing custom fields
					}
					else
					{
						if (row["CorrespondsAs"].ToString() != "")
						{
							contactName = row["CorrespondsAs"].ToString();
						}
						else if (row["Alias"].ToString() != "")
						{
							contactName = row["Alias"].ToString();
						}
						else
						{
							contactName = row["Name"].ToString();
						}
						if (Caltanex.ConvertEx.ToBool(row["Individual"]))
						{
							DoMergeCustomField("UserName", SQLUtils.Value("SELECT WebLogin FROM MemberPersons WHERE MemberID = '" + row["ID"].ToString() + "'").ToString(), ref newBody); //Replace existing custom fields
							DoMergeCustomField("WebLogin", SQLUtils.Value("SELECT WebLogin FROM MemberPersons WHERE MemberID = '" + row["ID"].ToString() + "'").ToString(), ref newBody); //Replace existing custom fields
							DoMergeCustomField("Password", SQLUtils.Value("SELECT WebPassword FROM MemberPersons WHERE MemberID = '" + row["ID"].ToString() + "'").ToString(), ref newBody); //Replace existing custom fields
							DoMergeCustomField("WebPassword", SQLUtils.Value("SELECT WebPassword FROM MemberPersons WHERE MemberID = '" + row["ID"].ToString() + "'").ToString(), ref newBody); //Replace existing custom fields
						}
						else
						{
							DoMergeCustomField("UserName",  "", ref newBody); //Replace existing custom fields
							DoMergeCustomField("WebLogin",  "", ref newBody); //Replace existing custom fields
							DoMergeCustomField("Password",  "", ref newBody); //Replace existing custom fields
							DoMergeCustomField("WebPassword",  "", ref newBody); //Replace existing custom fields
						}
						
					}
					if (row["CorrespondsAs"].ToString() != "")
					{
						companyName = row["CorrespondsAs"].ToString();
					}
					else if (row["Alias"].ToString() != "")
					{
						companyName = row["Alias"].ToString();
					}
					else
					{
						companyName = row["Name"].ToString();
					}
					if (Caltanex.ConvertEx.ToBool(row["Individual"]))
					{
						companyName = "";
					}
					break;
				case ResultsType.Personnel:
					if (row["CorrespondsAs"].ToString() != "")
					{
						contactName = row["CorrespondsAs"].ToString();
					}
					else
					{
						contactName = row["Name"].ToString();
					}
					companyName = row["CompanyName"].ToString();
					DoMergeCustomField("UserName", row["WebLogin"].ToString(), ref newBody); //Replace existing custom fields
					DoMergeCustomField("Password", row["WebPassword"].ToString(), ref newBody); //Replace existing custom fields					
					break;
			}

			DoMergeCustomField("LastName",  Caltanex.Text.Parse.Name(contactName, NameParts.Last), ref newBody); //Replace existing custom fields
			DoMergeCustomField("FirstName",  Caltanex.Text.Parse.Name(contactName, NameParts.First), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Initial",  Caltanex.Text.Parse.Name(contactName, NameParts.Initial), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Salutation",  Caltanex.Text.Parse.Name(contactName, NameParts.Salutation), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Title",  Caltanex.Text.Parse.Name(contactName, NameParts.Salutation), ref newBody); //Replace existing custom fields

			DoMergeCustomField("Name",  companyName, ref newBody); //Replace existing custom fields
			DoMergeCustomField("CompanyName",  companyName, ref newBody); //Replace existing custom fields
			DoMergeCustomField("Company",  companyName, ref newBody); //Replace existing custom fields

			DoMergeCustomField("StreetName",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.StreetPart), ref newBody); //Replace existing custom fields
			DoMergeCustomField("StreetName2",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.Street2), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Street1",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.StreetPart), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Street2",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.Street2), ref newBody); //Replace existing custom fields
			DoMergeCustomField("City",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.City), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Province",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.State), ref newBody); //Replace existing custom fields
			DoMergeCustomField("State",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.State), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Prov",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.State), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Postal",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.ZIP), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Zip",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.ZIP), ref newBody); //Replace existing custom fields
			DoMergeCustomField("PostalCode",  Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.ZIP), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Country", Caltanex.Text.Parse.Address(row["Address"].ToString(), AddressParts.Country), ref newBody); //Replace existing custom fields

			DoMergeCustomField("Phone1",  row["Phone1"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Phone2",  row["Phone2"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Fax1",  row["Fax1"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Fax2",  row["Fax2"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Cell",  row["Cell"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			DoMergeCustomField("Pager",  row["Pager"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			DoMergeCustomField("TollFree",  row["TollFree"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields

			if (rType == ResultsType.Members)
			{
				DoMergeCustomField("SecondaryPhone1", row["SecondaryPhone1"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
				DoMergeCustomField("SecondaryPhone2", row["SecondaryPhone2"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
				DoMergeCustomField("SecondaryFax1", row["SecondaryFax1"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
				DoMergeCustomField("SecondaryFax2", row["SecondaryFax2"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
				DoMergeCustomField("SecondaryCell", row["SecondaryCell"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
				DoMergeCustomField("SecondaryPager", row["SecondaryPager"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
				DoMergeCustomField("SecondaryTollFree", row["SecondaryTollFree"].ToString().Replace("+", ""), ref newBody); //Replace existing custom fields
			}
			return newBody;
		}
    
		private static void DoMergeCustomField(string FieldName, string theValue, ref string Body)
		{
			string tagReplace = "";
			string newTag = "";
			if (theValue == null || theValue == "")
			{
				tagReplace = "";
				newTag = "&lt;" + FieldName + "&gt;";
				Body = Body.Replace(newTag, tagReplace);
			}
			else
			{
				newTag = "&lt;" + FieldName + "&gt;";
				tagReplace = theValue.Replace("\n","<br>").Replace("\r","");
				Body = Body.Replace(newTag, tagReplace);
			}
		}

		private bool ValidateAddresses(string Addresses)
		{
			string[] addrArr = Addresses.Split(";".ToCharArray());
			if (Addresses.Length > 0)
			{
				for (int i = 0 ; i < addrArr.Length; i++)
				{
					try
					{
						if (addrArr[i].IndexOf("(") == -1 && addrArr[i].IndexOf("@") == -1)
						{
							SqlDataReader dr = SQLUtils.DataReader("SELECT Name, Email FROM MemberPersons WHERE Name Like '%" + Caltanex.SQL.Utils.SQLSafeString(addrArr[i]) + "%'");
							try
							{
								if (dr.Read())
								{
									addrArr[i] = dr["Name"].ToString() + " (" + dr["Email"].ToString() + ")";
								}
								else
								{
									return false;
								}
							}
							finally
							{
								dr.Close();
							}
						}
						else if (addrArr[i].IndexOf("@") == -1)
						{
							return false;
						}
					}
					catch
					{
						return false;
					}
				}
			}
			return true;
		}

		private void GetResources(ref Caltanex.HTMLEditor htmlEditor, bool includeSignature, bool overwriteText)
		{
			string links = "";
			string fileLink = "";
			string checkLinks = "";
			string copyLinks = "";
			string signature = "";
			string userSendAs = "";

			string validateViewing = string.Empty;

			if (chkStatsViewed.Checked)
			{
				validateViewing = "<iframe src=\"" + MailingWebsiteURL + "/View.aspx?ID=MemberPersonID&Subject=EmailSubject\" width=\"1\" height=\"1\" marginwidth=\"0\" marginheight=\"0\" hspace=\"0\" vspace=\"0\" scrolling=\"no\" frameborder=\"0\"></iframe>";
				userSendAs = validateViewing;
			}

			if (dtResources.Rows.Count > 0)
			{
				links = "<div>" +
					"<br><p>" +
					"<Table Border=0 cellpadding=3 cellspacing=0>" +
					"<tr>" +
					"<td colspan=2>" +
					"<B>Downloads</B>" +
					"</td>" +
					"</tr>";
				foreach (DataRow row in dtResources.Rows)
				{
					if (row["Name"].ToString() != "")
					{
						fileLink = row["Name"].ToString();
					}
					else
					{
						fileLink = row["FileName"].ToString();
					}
					if (chkStatsDownloads.Checked)
					{
						checkLinks = MailingWebsiteURL + "/Files.aspx?ID=MemberPersonID&FileName=" + row["FileName"].ToString() + "&Name=" + row["Name"].ToString() ;
					}
					else
					{
						checkLinks = MailingWebsiteURL + "/Files.aspx?FileName=" + row["FileName"].ToString() + "&Name=" + row["Name"].ToString() ;
					}
					checkLinks = checkLinks.Replace(" ", "%20");
					copyLinks += "<p>" + checkLinks + "</p>";
					links += "<tr><td><a href=\"" + checkLinks + "\">" + fileLink + "</a></td>";
					links += "<td>" + row["Description"].ToString() + "</td></tr>";
				}
				links += "</table></p>";
				if (dtResources.Rows.Count > 1)
				{
					links += "<p>If you encounter a problem with the hyperlinks above, copy and paste the links below into your browser window.</p>" + copyLinks;
				}
				else
				{
					links += "<p>If you encounter a problem with the hyperlinks above, copy and paste the link below into your browser window.</p>" + copyLinks;
				}
				links += "</div>";
				userSendAs += links;
			}
			
			if (Caltanex.ConvertEx.ToBool(SQLUtils.Value("Users", "SignatureAlways", User.UserID)))
			{
				if (includeSignature)
				{
					if (!cboSendAs.IsNull)
					{
						signature = SQLUtils.StringValue("UserEmailSettings", "Signature", cboSendAs.Value).ToString();
					}
					else
					{
						signature = SQLUtils.StringValue("Users", "Signature", User.UserID).ToString();
					}
					userSendAs += ("<div>" + signature + "<BR></div>");
				}
			}
			if (overwriteText)
			{
				htmlEditor.Body = userSendAs;
			}
			else
			{
				htmlEditor.Body += userSendAs;
			}
		}

		private void DoMerge()
		{
			string mailAddresses = "";
			bool roleBased = false;
			int i = 0;
			int j = 0;
			string baseBody;
			ArrayList arrContactIDs = new ArrayList();
			string IDs = "";

			for (int index = 0; index < clbContacts.Items.Count; index++)
			{
				if (clbContacts.GetItemChecked(index) == true)
				{
					if (rType == ResultsType.Members)
					{
						IDs += "Members.ID = '" + dt.Rows[index]["ID"].ToString() + "' OR ";
					}
					else if (rType == ResultsType.Personnel)
					{
						IDs += "MemberPersons.ID = '" + dt.Rows[index]["ID"].ToString() + "' OR ";
					}
				}
			}
			lblStatus.Text = "Preparing Contacts";
			pbStatus.Value = Convert.ToInt32("33");
			Application.DoEvents();

			if (IDs == "")
			{
				pbStatus.Value = Convert.ToInt32("0");
				wizard.SelectedPage.Name = "pnlFailed";
				return;
			}
			IDs = IDs.Substring(0,IDs.Length - 4);

			if (rType== ResultsType.Members)
			{
				switch (Caltanex.ConvertEx.ToByte(cboStaff.Value))
				{
					case 0: //Do not include Staff members with no contact information
						includeStaff = false;
							break;
					case 1: //Include staff with no contact information
						includeStaff = true;
						break;
					case 2: //Primary Contact
						IDs = "(MemberPersons.PrimaryContact = 1) AND (" + IDs + ")";
						includeStaff = true;
						break;
					case 3: // Key Personnel
						IDs = "(MemberPersons.KeyPersonnel = 1) AND (" + IDs + ")";
						includeStaff = true;
						break;
					case 4: // Role Based
						IDs = "(MemberRoles.RoleID = '" + cboRole.Value.ToString() + "') AND (" + IDs + ")";
						includeStaff = true;
						roleBased = true;
						break;
					case 5: // Communication method based
						IDs = "(" + IDs + ") AND EXISTS (SELECT MemberPersonCommunications.ID FROM MemberPersonCommunications WHERE MemberPersonID = MemberPersons.ID AND CommunicationID = '" + cboCommunicationType.Value.ToString() + "')";
						includeStaff = true;
						break;
				}
			}
			
			if (optDocNew.Checked)
			{
				lblStatus.Text = "Generating Email Message";
				Application.DoEvents();
				if (rType == ResultsType.Members)
				{
					if (includeStaff)
					{
						if (!roleBased)
						{
							dtMerge = SQLUtils.DataTable("SELECT Members.*, Members.ID AS MemberID, MemberPersons.Name AS StaffName, MemberPersons.CorrespondsAs AS StaffCorrespondsAs, MemberPersons.Email AS EmailAddress, MemberPersons.WebLogin, MemberPersons.WebPassword FROM Members INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE " + IDs + " AND (MemberPersons.Email IS NOT NULL AND MemberPersons.Email <> N'') ORDER BY Members.ID");
						}
						else
						{
							dtMerge = SQLUtils.DataTable("SELECT Members.*, Members.ID AS MemberID, MemberPersons.Name AS StaffName, MemberPersons.CorrespondsAs AS StaffCorrespondsAs, MemberPersons.Email AS EmailAddress, MemberPersons.WebLogin, MemberPersons.WebPassword FROM Members INNER JOIN MemberRoles ON Members.ID = MemberRoles.MemberID INNER JOIN MemberPersons ON MemberRoles.MemberPersonID = MemberPersons.ID WHERE " + IDs + " AND (MemberPersons.Email IS NOT NULL AND MemberPersons.Email <> N'') ORDER BY Members.ID");
						}
					}
					else
					{
						dtMerge = SQLUtils.DataTable("SELECT Members.*, Members.ID AS MemberID, Members.Email AS EmailAddress FROM Members WHERE " + IDs + " AND (Email IS NOT NULL AND Email <> N'') ORDER BY Members.ID");
					}

				}
				else
				{
					dtMerge = SQLUtils.DataTable("SELECT MemberPersons.*, MemberPersons.Email AS EmailAddress, Members.Name AS CompanyName FROM MemberPersons INNER JOIN Members ON MemberPersons.MemberID = Members.ID WHERE " + IDs + " AND (MemberPersons.Email IS NOT NULL AND MemberPersons.Email <> N'') ORDER BY Members.ID");
				}
				
				foreach (DataRow row in dtMerge.Rows)
				{
					if (row["EmailAddress"].ToString() != "")
					{
						arrContactIDs.Add(row["ID"]);
						if (chkStatsViewed.Checked || chkStatsDownloads.Checked || chkMergeFields.Checked)
						{
							mailAddresses = row["EmailAddress"].ToString().Trim();
							baseBody = ReturnEmailBody(html.HTML, row);
							CreateEmail(mailAddresses, "", baseBody);
							mailAddresses = "";
						}
						else
						{
							if (i < 20) //To avoid spam filters
							{
								mailAddresses += row["EmailAddress"].ToString().Trim() + "; ";
								i++;
							}
							else
							{
								mailAddresses = mailAddresses.Substring(0, mailAddresses.Length - 2).Trim();
								baseBody = html.HTML;
								CreateEmail(User.EmailAddress, mailAddresses, baseBody);
								mailAddresses = row["EmailAddress"].ToString().Trim() + "; ";
								i = 1;
								j++;
							}
						}
					}
				}
				pbStatus.Value = Convert.ToInt32("90");
				Application.DoEvents();
				if (mailAddresses != "")
				{
					mailAddresses = mailAddresses.Substring(0, mailAddresses.Length - 2).Trim();
					baseBody = html.HTML;
					CreateEmail(User.EmailAddress, mailAddresses, baseBody);
				}
				pbStatus.Value = Convert.ToInt32("100");
				Application.DoEvents();
				if (chkAddTag.Checked)
				{
					Cursor = Cursors.WaitCursor;

					Guid CategoryID;
					if (cboCategory.Value == null || cboCategory.Value == DBNull.Value)
					{
						CategoryID = Guid.Empty;
					}
					else
					{
						CategoryID = (Guid)cboCategory.Value;
					}

					Guid StatusID;
					if (cboStatus.Value == null || cboStatus.Value == DBNull.Value)
					{
						StatusID = Guid.Empty;
					}
					else
					{
						StatusID = (Guid)cboStatus.Value;
					}

					Guid ThisMemberID = Guid.Empty;
					string emailedContacts = string.Empty;

					for (int index = 0; index < dtMerge.Rows.Count; index++)
					{
						if (arrContactIDs.Contains(dtMerge.Rows[index]["ID"]))
						{
                            DataRow theRow = dtMerge.Rows[index];

							if (ThisMemberID == Guid.Empty)
							{
								ThisMemberID = (Guid)theRow["MemberID"];
							}
							else if (ThisMemberID != (Guid)theRow["MemberID"])
							{
								if (emailedContacts.Length > 149)
								{
									SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, ModifiedByID, IncidentStatus, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + ThisMemberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDescription.Text) + "', 3, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts.Substring(0, 149)) + "', '" + CategoryID + "', '" + User.UserID + "', '" + StatusID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts.Replace(" and ", "\r\n")) + "')");
								}
								else
								{
									SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, ModifiedByID, IncidentStatus, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + ThisMemberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDescription.Text) + "', 3, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts) + "', '" + CategoryID + "', '" + User.UserID + "', '" + StatusID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts.Replace(" and ", "\r\n")) + "')");
								}
								ThisMemberID = (Guid)theRow["MemberID"];
								emailedContacts = string.Empty;
							}
							if (index == dtMerge.Rows.Count - 1)
							{
								if (rType == ResultsType.Members)
								{
									if (includeStaff)
									{
										emailedContacts = Caltanex.Text.StringEx.Append(emailedContacts, theRow["StaffName"].ToString(), " and ");
									}
									else
									{
										emailedContacts = Caltanex.Text.StringEx.Append(emailedContacts, theRow["Name"].ToString(), " and ");
									}
								}
								else
								{
									emailedContacts = Caltanex.Text.StringEx.Append(emailedContacts, theRow["Name"].ToString(), " and ");
								}
								if (emailedContacts.Length > 149)
								{
                                    SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, ModifiedByID, IncidentStatus, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + ThisMemberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDescription.Text) + "', 3, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts.Substring(0, 149)) + "', '" + CategoryID + "', '" + User.UserID + "', '" + StatusID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts.Replace(" and ", "\r\n")) + "')");
								}
								else
								{
									SQLUtils.ExecuteCmd("INSERT INTO MemberContacts (ID, MemberID, UserID, Description, ContactedBy, Direction, Complete, ContactName, CategoryID, ModifiedByID, IncidentStatus, Notes) VALUES ('" + Guid.NewGuid().ToString() + "', '" + ThisMemberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDescription.Text) + "', 3, 2, 1, '" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts) + "', '" + CategoryID + "', '" + User.UserID + "', '" + StatusID + "', 'Recipients:\r\n" + Caltanex.SQL.Utils.SQLSafeString(emailedContacts.Replace(" and ", "\r\n")) + "')");
								}
							}
							if (rType == ResultsType.Members)
							{
								if (includeStaff)
								{
									emailedContacts = Caltanex.Text.StringEx.Append(emailedContacts, theRow["StaffName"].ToString(), " and ");
								}
								else
								{
									emailedContacts = Caltanex.Text.StringEx.Append(emailedContacts, theRow["Name"].ToString(), " and ");
								}
							}
							else
							{
								emailedContacts = Caltanex.Text.StringEx.Append(emailedContacts, theRow["Name"].ToString(), " and ");
							}
						}
					}
					Cursor = Cursors.Default; 
				}
				if (optSendNow.Checked)
				{
					wizard.FinishEnabled = false;
					Cursor = Cursors.WaitCursor;
					lblStatus.Text = "Sending email...";
					System.Threading.Thread runSend = new System.Threading.Thread(new System.Threading.ThreadStart(cEmail.SendEmail));
					runSend.Name = "Mass Email Send";
					runSend.IsBackground = true;
					runSend.Priority = System.Threading.ThreadPriority.Lowest;
					runSend.ApartmentState = System.Threading.ApartmentState.STA;
					runSend.Start();
				}
				else
				{
					wizard.SelectedPage.Name = "pnlComplete";
				}
			}
			else if (optDistributionNew.Checked)
			{
				lblStatus.Text = "Generating Distribution List";
				Application.DoEvents();
				if (rType == ResultsType.Members)
				{
					if (includeStaff)
					{
						if (!roleBased)
						{
							dtMerge = SQLUtils.DataTable("SELECT Members.ID, Members.Name, MemberPersons.Name AS ContactName, MemberPersons.Email AS EmailAddress FROM Members INNER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE " + IDs + " AND (MemberPersons.Email IS NOT NULL AND MemberPersons.Email <> N'') ORDER BY Members.Name");
						}
						else
						{
							dtMerge = SQLUtils.DataTable("SELECT Members.ID, Members.Name, MemberPersons.Name AS ContactName, MemberPersons.Email AS EmailAddress FROM Members INNER JOIN MemberRoles ON Members.ID = MemberRoles.MemberID INNER JOIN MemberPersons ON MemberRoles.MemberPersonID = MemberPersons.ID WHERE " + IDs + " AND (MemberPersons.Email IS NOT NULL AND MemberPersons.Email <> N'') ORDER BY Members.Name");
						}
					}
					else
					{
						dtMerge = SQLUtils.DataTable("SELECT ID, Name AS ContactName, Email As EmailAddress FROM Members WHERE " + IDs + " AND (Email IS NOT NULL AND Email <> N'') ORDER BY Name");
					}
				}
				else
				{
					dtMerge = SQLUtils.DataTable("SELECT ID, Name AS ContactName, Email AS EmailAddress FROM MemberPersons WHERE " + IDs + " AND (Email IS NOT NULL AND Email <> N'') ORDER BY Name");
				}
				Guid listID = Guid.NewGuid();
				SQLUtils.ExecuteCmd("INSERT INTO DistributionLists (ID, UserID, Name, ModifiedByID) VALUES ('" + listID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDistributionList.Text.ToString()) + "', '" + User.UserID + "')");
				foreach (DataRow row in dtMerge.Rows)
				{
					if (row["EmailAddress"].ToString() != "")
					{
						if (i < 20)
						{
							SQLUtils.ExecuteCmd("INSERT INTO DistributionListDetails (DistributionListID, EmailAddress, Name, ModifiedByID) VALUES ('" + listID + "', '" + Caltanex.SQL.Utils.SQLSafeString(row["EmailAddress"].ToString()) + "', '" + Caltanex.SQL.Utils.SQLSafeString(row["ContactName"].ToString()) + "', '" + User.UserID + "')");
							i++;
						}
						else
						{
							listID = Guid.NewGuid();
							SQLUtils.ExecuteCmd("INSERT INTO DistributionLists (ID, UserID, Name, ModifiedByID) VALUES ('" + listID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDistributionList.Text.ToString() + j.ToString()) + "', '" + User.UserID + "')");
							SQLUtils.ExecuteCmd("INSERT INTO DistributionListDetails (DistributionListID, EmailAddress, Name, ModifiedByID) VALUES ('" + listID + "', '" + Caltanex.SQL.Utils.SQLSafeString(row["EmailAddress"].ToString()) + "', '" + Caltanex.SQL.Utils.SQLSafeString(row["ContactName"].ToString()) + "', '" + User.UserID + "')");
							i = 1;
							j++;
						}
					}
				}
				pbStatus.Value = Convert.ToInt32("85");
				Application.DoEvents();

				wizard.FinishEnabled = true;
				wizard.SelectedPage = pnlComplete;
			}
		}

		private void CreateEmail(string To, string BCC, string Message)
		{
            string myTo;
			string myBCC;
			string Subject = Caltanex.SQL.Utils.SQLSafeString(txtSubject.Text);
			string FromName = Caltanex.SQL.Utils.SQLSafeString(User.FullName);
			string FromAddress = string.Empty;

			if (!cboSendAs.IsNull)
			{
				FromAddress = Caltanex.SQL.Utils.SQLSafeString(SQLUtils.StringValue("UserEmailSettings", "EmailAddress", cboSendAs.Value));
			}
			else
			{
				FromAddress = Caltanex.SQL.Utils.SQLSafeString(User.EmailAddress);
			}
			Guid ID = Guid.NewGuid();
			if (ValidateAddresses(To))
			{
				myTo = To;
			}
			else
			{
				return;
			}
			if (ValidateAddresses(BCC))
			{
				myBCC = BCC;
			}
			else
			{
				return;
			}
			//START EMBEDDED IMAGE CODE
			//Regular expression that catches all image tags
			Hashtable fileNames = new Hashtable();
			MatchCollection matches = Regex.Matches(Message, "<[\\s!]*(IMG|BODY)(?:[^\"']+?|.+?(?:\"|').*?(?:\"|')?.*?)*?>", RegexOptions.IgnoreCase);
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				string type ;
				Match m = matches[i];
				// need to look for BACKGROUND in case of a body tag
				type = "SRC";
				string sourcePath = Caltanex.Text.HTML.TagAttribute(m.Value, "SRC");
				if (Validation.Empty(sourcePath))
				{
					sourcePath = Caltanex.Text.HTML.TagAttribute(m.Value, "BACKGROUND");
					type = "BACKGROUND";
				}
				if (!Validation.Empty(sourcePath))
				{
					if (Regex.IsMatch(sourcePath, "FILE://.+", RegexOptions.IgnoreCase) || (Regex.IsMatch(sourcePath, @"[a-z]{1}:\x5C.+", RegexOptions.IgnoreCase)))
					{
						// Process everything the same since it's always local
						string localFile = Regex.Replace(sourcePath, "FILE://", string.Empty, RegexOptions.IgnoreCase).ToUpper().Replace("\r\n", "").Replace("\r", "").Replace("\n", "");
						string key = Guid.NewGuid().ToString().Replace("{", "").Replace("}","").Replace("-","") + '@' + System.Environment.MachineName;
						fileNames.Add(key, localFile);
						string newImgTag = m.Value;
						Caltanex.Text.HTML.SetTagAttribute(ref newImgTag, "SRC", type + "=\"CID:" + key.Replace("New", ""));
						Message = Message.Substring(0, m.Index) + newImgTag + Message.Substring(m.Index + m.Length);
					}
				}
			}
			//END EMBEDDED IMAGE CODE
			using (SqlConnection cn = SQLUtils.Connection)
			{
				using (SQLTransactionEx txn = new SQLTransactionEx(cn))
				{
					SQLUtils.ExecuteCmd("INSERT INTO Email (ID, FolderID, Subject, FromName, ToAddress, BCC, FromAddress, MessageType, Message, PlainText, ModifiedByID) VALUES ('" + ID + "', '" + OutBox + "', '" + Subject + "', '" + FromName + "', '" + Caltanex.SQL.Utils.SQLSafeString(myTo) + "', '" + Caltanex.SQL.Utils.SQLSafeString(myBCC) + "', '" + FromAddress + "', 2, '" + Caltanex.SQL.Utils.SQLSafeString(Message) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Caltanex.Text.HTML.PlainText(Message)) + "', '" + User.UserID + "')");
					//START EMBEDDED IMAGE CODE
					if (fileNames.Count > 0)
					{
						IDictionaryEnumerator enumer = fileNames.GetEnumerator();
						while (enumer.MoveNext())
						{
							try
							{
								byte[] buffer = null;
								using (FileStream fs = new FileStream(enumer.Value.ToString(), FileMode.Open, FileAccess.Read))
								{
									buffer = new byte[Caltanex.ConvertEx.ToInt(fs.Length)];
									fs.Read(buffer, 0, buffer.Length);
									fs.Flush();
								}
								SqlCommand cmd = new SqlCommand("INSERT INTO EmailAttachments (EmailID, ModifiedByID, Attachment, FileName, HTMLAttachment, ContentID) VALUES ('" + ID + "', '" + User.UserID + "', @Attachment, '" + Caltanex.SQL.Utils.SQLSafeString(Path.GetFileName(enumer.Value.ToString())) + "', 1, '" + Caltanex.SQL.Utils.SQLSafeString(enumer.Key).Replace("New", "") + "')");
								cmd.Parameters.Add("@Attachment", buffer);
								txn.AddCommand(cmd);
							}
							catch
							{
								//really not interested in handling the exception - we continue stuffing in the images
							}
						}
					}
					//END EMBEDDED IMAGE CODE

					txn.Commit();
				}
			}
		}

		private void frmWizardMailMerge_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetWindowLocation(this);
			WindowLayout.SetIcons(this);
			wizard.SelectedPageIndex = 0;
		}

		private void frmWizardMailMerge_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
		}

		private void optStaff_ValueChanged(object sender, System.EventArgs e)
		{
			if (cboStaff.SelectedItem != null)
			{
				wizard.NextEnabled = true;
			}
		}

		private void optDocNew_CheckedChanged(object sender, System.EventArgs e)
		{
			gbNewEmail.Enabled = optDocNew.Checked;
		}

		private void optDistributionNew_CheckedChanged(object sender, System.EventArgs e)
		{
			gbNewDistribution.Enabled = optDistributionNew.Checked;
		}

		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			Close();	
		}

		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			switch (wizard.SelectedPageIndex)
			{
				case (0):
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.CancelEnabled = true;
					wizard.FinishEnabled = false;
					break;
				case (1):
					if (optDistributionNew.Checked == true && txtDistributionList.Text == "")
					{
						MessageBox.Show("Please enter a name for the new distribution list before continuing.");
						return;
					}
					else
					{
						wizard.BackEnabled = true;
						wizard.NextEnabled = true;
						wizard.CancelEnabled = true;
						wizard.FinishEnabled = false;
					}
					break;
				case (2):
					int contactCount = 0;
					for (int i = 0; i < clbContacts.Items.Count; i++)
					{
						if (clbContacts.GetItemChecked(i) == true)
						{
							contactCount ++;
						}
					}
					if (contactCount > 20)
					{
						if (MessageBox.Show(this, "Note: You have selected more than 20 recipients for this email. If you send this message it " +
							"will likely be blocked by spam filters.\nDo you want to continue?\nNote: Choosing to continue will create multiple " +
							"emails with the appropriate number of contacts.", "Note: Spam Filter Limit", MessageBoxButtons.YesNo) == DialogResult.No)
						{
							return;
						}
					}
					if (chkAddTag.Checked)
					{
						if (cboCategory.SelectedItem == null)
						{
							MessageBox.Show(this, "You must select a Category for the record of the mailing.");
							cboCategory.Focus();
							return;
						}
						if (cboStatus.Value == DBNull.Value || cboStatus.Value.ToString() == "")
						{
							MessageBox.Show(this, "You must select a Status for the record of the mailing.");
							cboStatus.Focus();
							return;
						}
					}

					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.CancelEnabled = true;
					wizard.FinishEnabled = false;

					if (rType == ResultsType.Personnel)
					{
						wizard.CancelEnabled = false;
						wizard.FinishEnabled = false;
						if (optDistributionNew.Checked)
						{
							wizard.BackEnabled = false;
							wizard.NextEnabled = false;
							wizard.SelectedPageIndex = 7;
							DoMerge();
							return;
						}
						else
						{
							wizard.BackEnabled = true;
							wizard.NextEnabled = true;
							wizard.SelectedPageIndex = 3;
						}
					}
					break;
				case(3):
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.CancelEnabled = true;
					wizard.FinishEnabled = false;
					if (optDistributionNew.Checked)
					{
						wizard.SelectedPageIndex = 7;
						DoMerge();
						return;
					}
					break;
				case (4):
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.CancelEnabled = true;
					wizard.FinishEnabled = false;
					fgResources.Cols.Count = 4;
					break;
				case (5):
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.CancelEnabled = true;
					wizard.FinishEnabled = false;
					GetResources(ref html, true, true);
					break;
				case (6):
					wizard.BackEnabled = false;
					wizard.NextEnabled = false;
					wizard.CancelEnabled = false;
					wizard.FinishEnabled = false;
					DoMerge();
					break;
			}
			wizard.SelectedPageIndex = wizard.SelectedPageIndex + 1;
		}

		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (wizard.SelectedPage.Name)
			{
				case ("pnlMerge"):
					wizard.BackEnabled = false;
					wizard.NextEnabled = false;
					wizard.FinishEnabled = true;
					wizard.CancelEnabled = false;
					break;
				default:
					break;
			}
		}

		private void cboStaff_ValueChanged(object sender, System.EventArgs e)
		{
			cboRole.Visible = (cboStaff.Value != DBNull.Value && Caltanex.ConvertEx.ToByte(cboStaff.Value) == 4);
			cboCommunicationType.Visible = (cboStaff.Value != DBNull.Value && Caltanex.ConvertEx.ToByte(cboStaff.Value) == 5);
		}

		private void chkAddTag_CheckedChanged(object sender, System.EventArgs e)
		{
			gbIncident.Enabled = chkAddTag.Checked;
		}

		private void btnResourceNew_Click(object sender, System.EventArgs e)
		{
			if (txtResourceFileName.Text == "")
			{
				MessageBox.Show("You must enter a valid file name.");
				return;
			}
			DataRow newRow = dsResources.Tables["Resources"].NewRow();
			newRow["Name"] = txtResourceName.Text;
			newRow["FileName"] = txtResourceFileName.Text;
			newRow["Description"] = txtResourceDescription.Text;
			dsResources.Tables["Resources"].Rows.Add(newRow);
			fgResources.AutoSizeCols();
			txtResourceName.Text = "";
			txtResourceFileName.Text = "";
			txtResourceDescription.Text = "";
		}

		private void btnResourceDelete_Click(object sender, System.EventArgs e)
		{
			if (fgResources.Rows.Selected.Count > 0)
			{
				foreach (Row row in fgResources.Rows.Selected)
				{
					fgResources.Rows.Remove(row.Index);
				}
			}
		}

		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			int currentIndex = wizard.SelectedPageIndex;

			if (currentIndex == 1)
			{
				wizard.BackEnabled = false;
			}
			
			wizard.SelectedPageIndex = wizard.SelectedPageIndex - 1;
			
		}

		private void cboCategory_ValueChanged(object sender, System.EventArgs e)
		{
			if (!cboCategory.IsNull)
			{
				Common.FillDropDownList("SELECT ID, Name FROM IncidentStatuses WHERE CategoryID = '" + cboCategory.Value.ToString() + "'", ref cboStatus, "ID", "Name");
				if (cboStatus.IsNull)
				{
					cboStatus.Value = SQLUtils.Value("SELECT ID FROM IncidentStatuses WHERE CategoryID = '" + cboCategory.Value.ToString() + "' AND isDefault = 1");
				}
			}
		}

		private void cboTemplate_CloseUp(object sender, System.EventArgs e)
		{
			if (!cboTemplate.IsNull)
			{
				using (DataTable dt = SQLUtils.DataTable("SELECT Subject, Email FROM EmailTemplates WHERE ID = '" + cboTemplate.Value + "'"))
				{
					if (dt.Rows.Count > 0)
					{
						txtSubject.Text = Caltanex.ConvertEx.ToString(dt.Rows[0]["Subject"]);
						html.Body = "<div>" + Caltanex.Text.HTML.Body(dt.Rows[0]["Email"]) + "</div>";
						btnTemplateResources.Enabled = true;
					}
				}
			}
		}

		private void cboTemplate_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cboTemplate_CloseUp(sender, System.EventArgs.Empty);
			}
		}

		private void btnTemplateResources_Click(object sender, EventArgs e)
		{
			GetResources(ref html, false, false);
		}
	}
}
