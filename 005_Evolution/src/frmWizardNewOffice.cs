/*
 * Runs a fixed-size setup dialog that either restores a database backup or registers a new
 * installation and seeds its database. The wizard control's events drive it: wizard_NextClick
 * validates the current page and usually advances by page index, wizard_BackClick usually steps
 * back by index, and wizard_SelectedIndexChanged sets the enabled buttons for whichever page
 * becomes current. Reaching the progress page calls SaveInfo on the UI thread, which registers
 * with a remote SOAP service, stores the encrypted license values as extended properties, and
 * inserts the administrator, company and primary division rows before moving to the completion or
 * error page. The restore path ends other sessions on the database, builds a RESTORE statement and
 * runs it on a background thread, while the UI thread pumps messages until the shared
 * OperationComplete flag is set.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Evolution.Windows;
using Caltanex.SQL;

namespace Evolution
{
	/// <summary>
	/// Setup wizard for a new office.
	/// </summary>
	public class frmWizardNewOffice : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Caltanex.TextBoxEx txtPassword;
		private Caltanex.TextBoxEx txtConfirmPassword;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label13;

        private RadioButton optNoDivision;
        private RadioButton optDivision;
		private Caltanex.Wizard wizard;
		private Caltanex.Panel pnlSetupUser;
		private Caltanex.Panel pnlSetupCompany;
		private Caltanex.Panel pnlSetupDivisions;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtPhone1Ext;
		private Caltanex.TextBoxEx txtDivisionPhoneExt;
		private Caltanex.TextBoxEx txtDivisionName;
		private Caltanex.TextBoxEx txtPhone1;
		private Caltanex.TextBoxEx txtDivisionPhone;

		/// <summary>
		/// Written by ExecuteOperation on the worker thread; an empty value once the operation has
		/// finished is how btnRestore_Click tells success from failure.
		/// </summary>
		private string OperationError = string.Empty;
		/// <summary>
		/// Cleared by btnRestore_Click before the worker starts and set in ExecuteOperation's
		/// finally block, so the wait loop ends whether the restore succeeds or throws.
		/// </summary>
		private bool OperationComplete = false;
		/// <summary>
		/// RESTORE statement built by btnRestore_Click and read by ExecuteOperation, so it must be
		/// assigned before the worker thread starts.
		/// </summary>
		private string Command = string.Empty;
		/// <summary>
		/// Connection string to the master database, assigned in btnRestore_Click and reused by
		/// ExecuteOperation for its own connection.
		/// </summary>
		private string ConnectionString = string.Empty;

		private Caltanex.Panel pnlAuthorizeOffice;
		private System.Windows.Forms.Label label19;
		private Caltanex.TextBoxEx txtRegistrationKey;
		private System.Windows.Forms.Label label20;
		private Caltanex.Panel pnlComplete;
		private Caltanex.TextBoxEx txtStreet1;
		private Caltanex.TextBoxEx txtStreet2;
		private Caltanex.TextBoxEx txtProv;
		private Caltanex.TextBoxEx txtCity;
		private Caltanex.TextBoxEx txtPostal;
		private Caltanex.TextBoxEx txtDivisionStreet1;
		private Caltanex.TextBoxEx txtDivisionStreet2;
		private Caltanex.TextBoxEx txtDivisionProv;
		private Caltanex.TextBoxEx txtDivisionCity;
		private Caltanex.TextBoxEx txtDivisionPostal;
		private Caltanex.TextBoxEx txtDivisionCountry;
		private System.Windows.Forms.Label label21;
		private Caltanex.Panel pnlProgress;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblStatus;
		private Caltanex.Panel pnlError;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblErrors;
		private Caltanex.TextBoxEx txtCountry;
		private Caltanex.Panel pnlWelcome;
		private Caltanex.Panel pnlNewExisting;
		private Caltanex.Panel pnlRestore;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.RadioButton rNewCustomer;
		private System.Windows.Forms.RadioButton rExisting;
		private System.Windows.Forms.Label label22;
		private Caltanex.HiButton btnRestore;
		private System.Windows.Forms.Label lblRestorePath;
		private Caltanex.HiButton btnRestoreFindFile;
		private Caltanex.Panel pnlDivisionType;
		private System.Windows.Forms.Label label23;
		private Caltanex.ComboBoxEx cboCompanyType;
		private Caltanex.CheckBoxXP chkCreateChartOfAccounts;
		private Caltanex.CheckBoxXP chkCreateSecurityPolicies;
		private Caltanex.CheckBoxXP chkCreateCategories;
		private Caltanex.BalloonTooltip Tooltip;
		private Caltanex.CheckBoxXP chkCreateProfiles;

        private System.ComponentModel.Container components = null;
		
		public frmWizardNewOffice()
		{
			InitializeComponent();

            // The combo box lists a fixed blank entry first, followed by every profile name
            // returned here.
            StringCollection Profiles = clsEvolution.ReturnDivisionProfiles();
            // cboCompanyType_ValueChanged compares the selection against this exact text to keep
            // the default-data check boxes disabled, so the two strings must stay identical.
            this.cboCompanyType.Items.Add("Blank Company/Division");

            foreach (string tString in Profiles)
            {
                this.cboCompanyType.Items.Add(tString);
            }

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Builds all page panels and adds them to the wizard's Pages list in this order: Welcome,
		/// NewExisting, Restore, AuthorizeOffice, SetupUser, SetupCompany, SetupDivisions,
		/// DivisionType, Progress, Complete, Error. The navigation handlers move by
		/// SelectedPageIndex, so reordering this list changes where Next and Back lead. The
		/// registration key box is limited to 21 upper-case characters of hex digits and dashes,
		/// the division fields start disabled, and the four default-data check boxes start checked
		/// but disabled.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizardNewOffice));
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new Caltanex.TextBoxEx();
            this.txtPassword = new Caltanex.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.optDivision = new System.Windows.Forms.RadioButton();
            this.optNoDivision = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.wizard = new Caltanex.Wizard();
            this.pnlWelcome = new Caltanex.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlNewExisting = new Caltanex.Panel();
            this.rNewCustomer = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.rExisting = new System.Windows.Forms.RadioButton();
            this.pnlRestore = new Caltanex.Panel();
            this.btnRestore = new Caltanex.HiButton();
            this.lblRestorePath = new System.Windows.Forms.Label();
            this.btnRestoreFindFile = new Caltanex.HiButton();
            this.label22 = new System.Windows.Forms.Label();
            this.pnlAuthorizeOffice = new Caltanex.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRegistrationKey = new Caltanex.TextBoxEx();
            this.label19 = new System.Windows.Forms.Label();
            this.pnlSetupUser = new Caltanex.Panel();
            this.pnlSetupCompany = new Caltanex.Panel();
            this.txtPhone1 = new Caltanex.TextBoxEx();
            this.txtPhone1Ext = new Caltanex.TextBoxEx();
            this.txtName = new Caltanex.TextBoxEx();
            this.txtStreet1 = new Caltanex.TextBoxEx();
            this.txtStreet2 = new Caltanex.TextBoxEx();
            this.txtProv = new Caltanex.TextBoxEx();
            this.txtCity = new Caltanex.TextBoxEx();
            this.txtPostal = new Caltanex.TextBoxEx();
            this.txtCountry = new Caltanex.TextBoxEx();
            this.pnlSetupDivisions = new Caltanex.Panel();
            this.txtDivisionStreet1 = new Caltanex.TextBoxEx();
            this.txtDivisionStreet2 = new Caltanex.TextBoxEx();
            this.txtDivisionProv = new Caltanex.TextBoxEx();
            this.txtDivisionCity = new Caltanex.TextBoxEx();
            this.txtDivisionPostal = new Caltanex.TextBoxEx();
            this.txtDivisionPhone = new Caltanex.TextBoxEx();
            this.txtDivisionName = new Caltanex.TextBoxEx();
            this.txtDivisionPhoneExt = new Caltanex.TextBoxEx();
            this.txtDivisionCountry = new Caltanex.TextBoxEx();
            this.pnlDivisionType = new Caltanex.Panel();
            this.chkCreateChartOfAccounts = new Caltanex.CheckBoxXP();
            this.cboCompanyType = new Caltanex.ComboBoxEx();
            this.label23 = new System.Windows.Forms.Label();
            this.chkCreateSecurityPolicies = new Caltanex.CheckBoxXP();
            this.chkCreateCategories = new Caltanex.CheckBoxXP();
            this.chkCreateProfiles = new Caltanex.CheckBoxXP();
            this.pnlProgress = new Caltanex.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlComplete = new Caltanex.Panel();
            this.pnlError = new Caltanex.Panel();
            this.lblErrors = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.Tooltip = new Caltanex.BalloonTooltip();
            this.wizard.SuspendLayout();
            this.pnlWelcome.SuspendLayout();
            this.pnlNewExisting.SuspendLayout();
            this.pnlRestore.SuspendLayout();
            this.pnlAuthorizeOffice.SuspendLayout();
            this.pnlSetupUser.SuspendLayout();
            this.pnlSetupCompany.SuspendLayout();
            this.pnlSetupDivisions.SuspendLayout();
            this.pnlDivisionType.SuspendLayout();
            this.pnlProgress.SuspendLayout();
            this.pnlComplete.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(0, 248);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(605, 37);
            this.label7.TabIndex = 10;
            this.label7.Text = "TIP #3:  To login using the administrator account use Login: Administrator Passwo" +
                "rd: <what you entered> and choose any Division.";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(0, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(611, 35);
            this.label6.TabIndex = 9;
            this.label6.Text = "TIP #2:  Please ensure that this Administrator password is kept secret. Evolution" +
                " will allow a user to do ANYTHING in the system if logged in as Administrator.";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(1, 176);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(605, 33);
            this.label5.TabIndex = 8;
            this.label5.Text = "TIP:  You can create more users by going to the Employees window once you login a" +
                "s administrator.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(110, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "Confirm Password";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(160, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConfirmPassword.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConfirmPassword.Location = new System.Drawing.Point(226, 130);
            this.txtConfirmPassword.MaxLength = 15;
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(224, 24);
            this.txtConfirmPassword.TabIndex = 1;
            this.txtConfirmPassword.Text = "";
            this.txtConfirmPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(226, 102);
            this.txtPassword.MaxLength = 15;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(224, 24);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.Text = "";
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(3, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(605, 39);
            this.label2.TabIndex = 3;
            this.label2.Text = "Evolution needs some information before it can be used.  Please enter and confir" +
                "m the password you would like to use for the Administrator login.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.label1.Location = new System.Drawing.Point(2, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Welcome to Evolution!";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(52, 278);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(559, 20);
            this.label13.TabIndex = 331;
            this.label13.Text = "TIP: You can fill in complete company information by going to the Company Setup w" +
                "indow.";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(605, 49);
            this.label8.TabIndex = 4;
            this.label8.Text = "Please enter the information for the parent company. If you have divisions pleas" +
                "e enter the company that is owner of those divisions. If you have multiple compa" +
                "nies, please enter the primary company now. You will be able to add others later" +
                " using the Company Setup Window.";
            // 
            // optDivision
            // 
            this.optDivision.BackColor = System.Drawing.Color.Transparent;
            this.optDivision.Location = new System.Drawing.Point(38, 72);
            this.optDivision.Name = "optDivision";
            this.optDivision.Size = new System.Drawing.Size(460, 21);
            this.optDivision.TabIndex = 1;
            this.optDivision.Text = "My Company Uses Divisions. The primary division information is:";
            // 
            // optNoDivision
            // 
            this.optNoDivision.BackColor = System.Drawing.Color.Transparent;
            this.optNoDivision.Checked = true;
            this.optNoDivision.Location = new System.Drawing.Point(38, 48);
            this.optNoDivision.Name = "optNoDivision";
            this.optNoDivision.Size = new System.Drawing.Size(460, 21);
            this.optNoDivision.TabIndex = 0;
            this.optNoDivision.TabStop = true;
            this.optNoDivision.Text = "My Company Does Not Use Divisions";
            this.optNoDivision.CheckedChanged += new System.EventHandler(this.optNoDivision_CheckedChanged);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(2, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(605, 37);
            this.label9.TabIndex = 5;
            this.label9.Text = "Please create the primary division for this company. If you do not have a divisi" +
                "on please choose the option for \"Do not have divisions\" and click next.";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(4, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(605, 49);
            this.label10.TabIndex = 5;
            this.label10.Text = "Congratulations! Evolution is now ready for you to use it!  After clicking Finish" +
                ", you will be prompted to login using the Administrator account that you just cr" +
                "eated.  The first step in using Evolution is to setup any Employees (including y" +
                "ourself) using the Employees window.";
            // 
            // wizard
            // 
            this.wizard.BackEnabled = false;
            this.wizard.BackIcon = null;
            this.wizard.CancelIcon = null;
            this.wizard.Controls.Add(this.pnlWelcome);
            this.wizard.Controls.Add(this.pnlNewExisting);
            this.wizard.Controls.Add(this.pnlRestore);
            this.wizard.Controls.Add(this.pnlAuthorizeOffice);
            this.wizard.Controls.Add(this.pnlSetupUser);
            this.wizard.Controls.Add(this.pnlSetupCompany);
            this.wizard.Controls.Add(this.pnlSetupDivisions);
            this.wizard.Controls.Add(this.pnlDivisionType);
            this.wizard.Controls.Add(this.pnlProgress);
            this.wizard.Controls.Add(this.pnlComplete);
            this.wizard.Controls.Add(this.pnlError);
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.FinishEnabled = false;
            this.wizard.FinishIcon = null;
            this.wizard.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.NextIcon = null;
            this.wizard.Pages.AddRange(new Caltanex.Panel[] {
                                                               this.pnlWelcome,
                                                               this.pnlNewExisting,
                                                               this.pnlRestore,
                                                               this.pnlAuthorizeOffice,
                                                               this.pnlSetupUser,
                                                               this.pnlSetupCompany,
                                                               this.pnlSetupDivisions,
                                                               this.pnlDivisionType,
                                                               this.pnlProgress,
                                                               this.pnlComplete,
                                                               this.pnlError});
            this.wizard.Size = new System.Drawing.Size(615, 345);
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
            this.pnlWelcome.Controls.Add(this.label16);
            this.pnlWelcome.Controls.Add(this.pictureBox1);
            this.pnlWelcome.Controls.Add(this.label18);
            this.pnlWelcome.Location = new System.Drawing.Point(0, 0);
            this.pnlWelcome.Name = "pnlWelcome";
            this.pnlWelcome.Size = new System.Drawing.Size(615, 303);
            this.pnlWelcome.TabIndex = 11;
            this.pnlWelcome.Text = "pnlWelcome";
            this.pnlWelcome.ThemeAware = true;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(132, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(476, 63);
            this.label16.TabIndex = 6;
            this.label16.Text = "Thank you for purchasing Evolution.  This wizard will assist you in restoring a p" +
                "reviously configured company setup, or configuring a new installation of Evoluti" +
                "on complete with all divisions, chart of accounts and security preferences pre-c" +
                "onfigured.  Please click next to continue.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 78);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 128);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.label18.Location = new System.Drawing.Point(128, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(192, 23);
            this.label18.TabIndex = 4;
            this.label18.Text = "Welcome to Evolution!";
            // 
            // pnlNewExisting
            // 
            this.pnlNewExisting.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlNewExisting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNewExisting.Controls.Add(this.rNewCustomer);
            this.pnlNewExisting.Controls.Add(this.label17);
            this.pnlNewExisting.Controls.Add(this.rExisting);
            this.pnlNewExisting.Location = new System.Drawing.Point(0, 0);
            this.pnlNewExisting.Name = "pnlNewExisting";
            this.pnlNewExisting.Size = new System.Drawing.Size(615, 303);
            this.pnlNewExisting.TabIndex = 12;
            this.pnlNewExisting.Text = "pnlNewExisting";
            this.pnlNewExisting.ThemeAware = true;
            // 
            // rNewCustomer
            // 
            this.rNewCustomer.BackColor = System.Drawing.Color.Transparent;
            this.rNewCustomer.Checked = true;
            this.rNewCustomer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rNewCustomer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rNewCustomer.Location = new System.Drawing.Point(149, 126);
            this.rNewCustomer.Name = "rNewCustomer";
            this.rNewCustomer.Size = new System.Drawing.Size(305, 30);
            this.rNewCustomer.TabIndex = 0;
            this.rNewCustomer.TabStop = true;
            this.rNewCustomer.Text = "I am a new customer that would like to configure my company for the first time.";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(2, 2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(607, 33);
            this.label17.TabIndex = 7;
            this.label17.Text = "Please indicate below if you are an already existing customer that would like to r" +
                "estore a database backup, or a new customer that would like to configure thier c" +
                "ompany for the first time.";
            // 
            // rExisting
            // 
            this.rExisting.BackColor = System.Drawing.Color.Transparent;
            this.rExisting.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rExisting.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rExisting.Location = new System.Drawing.Point(149, 176);
            this.rExisting.Name = "rExisting";
            this.rExisting.Size = new System.Drawing.Size(305, 30);
            this.rExisting.TabIndex = 1;
            this.rExisting.Text = "I am an existing customer that would like to restore a database backup";
            // 
            // pnlRestore
            // 
            this.pnlRestore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlRestore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRestore.Controls.Add(this.btnRestore);
            this.pnlRestore.Controls.Add(this.lblRestorePath);
            this.pnlRestore.Controls.Add(this.btnRestoreFindFile);
            this.pnlRestore.Controls.Add(this.label22);
            this.pnlRestore.Location = new System.Drawing.Point(0, 0);
            this.pnlRestore.Name = "pnlRestore";
            this.pnlRestore.Size = new System.Drawing.Size(615, 303);
            this.pnlRestore.TabIndex = 13;
            this.pnlRestore.Text = "pnlRestore";
            this.pnlRestore.ThemeAware = true;
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestore.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRestore.Enabled = false;
            this.btnRestore.Icon = ((System.Drawing.Icon)(resources.GetObject("btnRestore.Icon")));
            this.btnRestore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Location = new System.Drawing.Point(490, 126);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(99, 50);
            this.btnRestore.TabIndex = 2;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // lblRestorePath
            // 
            this.lblRestorePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRestorePath.BackColor = System.Drawing.Color.Gray;
            this.lblRestorePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRestorePath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestorePath.ForeColor = System.Drawing.Color.White;
            this.lblRestorePath.Location = new System.Drawing.Point(23, 137);
            this.lblRestorePath.Name = "lblRestorePath";
            this.lblRestorePath.Size = new System.Drawing.Size(403, 28);
            this.lblRestorePath.TabIndex = 0;
            // 
            // btnRestoreFindFile
            // 
            this.btnRestoreFindFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestoreFindFile.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnRestoreFindFile.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreFindFile.Image")));
            this.btnRestoreFindFile.Location = new System.Drawing.Point(428, 137);
            this.btnRestoreFindFile.Name = "btnRestoreFindFile";
            this.btnRestoreFindFile.Size = new System.Drawing.Size(28, 28);
            this.btnRestoreFindFile.TabIndex = 1;
            this.btnRestoreFindFile.Click += new System.EventHandler(this.btnRestoreFindFile_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(3, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(607, 48);
            this.label22.TabIndex = 8;
            this.label22.Text = "Please find your database using the search box below. Please note that the file m" +
                "ust be on the same computer as that which holds your database. If this is a stan" +
                "dalone installation then your database will be located on this computer.";
            // 
            // pnlAuthorizeOffice
            // 
            this.pnlAuthorizeOffice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlAuthorizeOffice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAuthorizeOffice.Controls.Add(this.label21);
            this.pnlAuthorizeOffice.Controls.Add(this.label20);
            this.pnlAuthorizeOffice.Controls.Add(this.txtRegistrationKey);
            this.pnlAuthorizeOffice.Controls.Add(this.label19);
            this.pnlAuthorizeOffice.Location = new System.Drawing.Point(0, 0);
            this.pnlAuthorizeOffice.Name = "pnlAuthorizeOffice";
            this.pnlAuthorizeOffice.Size = new System.Drawing.Size(615, 303);
            this.pnlAuthorizeOffice.TabIndex = 0;
            this.pnlAuthorizeOffice.Text = "pnlAuthorizeOffice";
            this.pnlAuthorizeOffice.ThemeAware = true;
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(220, 171);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(216, 20);
            this.label21.TabIndex = 7;
            this.label21.Text = "Format: XXXXXX-XXXX-XXXX-XXXX";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(236, 275);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(387, 20);
            this.label20.TabIndex = 6;
            this.label20.Text = "Once you have entered your key, please click next to continue.";
            // 
            // txtRegistrationKey
            // 
            this.txtRegistrationKey.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtRegistrationKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegistrationKey.Caption = "Registration Key";
            this.txtRegistrationKey.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtRegistrationKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRegistrationKey.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRegistrationKey.Location = new System.Drawing.Point(197, 143);
            this.txtRegistrationKey.MaxLength = 21;
            this.txtRegistrationKey.Name = "txtRegistrationKey";
            this.txtRegistrationKey.Size = new System.Drawing.Size(266, 24);
            this.txtRegistrationKey.TabIndex = 0;
            this.txtRegistrationKey.Text = "";
            this.txtRegistrationKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtRegistrationKey.ValidationString = "0123456789ABCDEF-";
            this.txtRegistrationKey.ValidationType = Caltanex.ValidationTypes.Custom;
            this.txtRegistrationKey.WordWrap = false;
            this.txtRegistrationKey.TextChanged += new System.EventHandler(this.txtRegistrationKey_TextChanged);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(3, 2);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(605, 39);
            this.label19.TabIndex = 4;
            this.label19.Text = "The first phase of setting up Evolution is to provide your Licience key so that " +
                "the software can be registered.  This is a one time process and requires that th" +
                "is computer have internet access.";
            // 
            // pnlSetupUser
            // 
            this.pnlSetupUser.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSetupUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetupUser.Controls.Add(this.label7);
            this.pnlSetupUser.Controls.Add(this.label6);
            this.pnlSetupUser.Controls.Add(this.label5);
            this.pnlSetupUser.Controls.Add(this.label4);
            this.pnlSetupUser.Controls.Add(this.label3);
            this.pnlSetupUser.Controls.Add(this.txtConfirmPassword);
            this.pnlSetupUser.Controls.Add(this.txtPassword);
            this.pnlSetupUser.Controls.Add(this.label2);
            this.pnlSetupUser.Controls.Add(this.label1);
            this.pnlSetupUser.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSetupUser.Location = new System.Drawing.Point(0, 0);
            this.pnlSetupUser.Name = "pnlSetupUser";
            this.pnlSetupUser.Size = new System.Drawing.Size(615, 303);
            this.pnlSetupUser.TabIndex = 4;
            this.pnlSetupUser.ThemeAware = true;
            // 
            // pnlSetupCompany
            // 
            this.pnlSetupCompany.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSetupCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetupCompany.Controls.Add(this.txtPhone1);
            this.pnlSetupCompany.Controls.Add(this.txtPhone1Ext);
            this.pnlSetupCompany.Controls.Add(this.txtName);
            this.pnlSetupCompany.Controls.Add(this.label13);
            this.pnlSetupCompany.Controls.Add(this.label8);
            this.pnlSetupCompany.Controls.Add(this.txtStreet1);
            this.pnlSetupCompany.Controls.Add(this.txtStreet2);
            this.pnlSetupCompany.Controls.Add(this.txtProv);
            this.pnlSetupCompany.Controls.Add(this.txtCity);
            this.pnlSetupCompany.Controls.Add(this.txtPostal);
            this.pnlSetupCompany.Controls.Add(this.txtCountry);
            this.pnlSetupCompany.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSetupCompany.Location = new System.Drawing.Point(0, 0);
            this.pnlSetupCompany.Name = "pnlSetupCompany";
            this.pnlSetupCompany.Size = new System.Drawing.Size(615, 303);
            this.pnlSetupCompany.TabIndex = 5;
            this.pnlSetupCompany.ThemeAware = true;
            // 
            // txtPhone1
            // 
            this.txtPhone1.AcceptsTab = true;
            this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone1.Caption = "Phone 1";
            this.txtPhone1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone1.Location = new System.Drawing.Point(104, 218);
            this.txtPhone1.Name = "txtPhone1";
            this.txtPhone1.Size = new System.Drawing.Size(150, 24);
            this.txtPhone1.TabIndex = 7;
            this.txtPhone1.Text = "";
            this.txtPhone1.ValidationType = Caltanex.ValidationTypes.Phone;
            this.txtPhone1.WordWrap = false;
            // 
            // txtPhone1Ext
            // 
            this.txtPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone1Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone1Ext.Location = new System.Drawing.Point(257, 218);
            this.txtPhone1Ext.MaxLength = 6;
            this.txtPhone1Ext.Name = "txtPhone1Ext";
            this.txtPhone1Ext.Size = new System.Drawing.Size(49, 24);
            this.txtPhone1Ext.TabIndex = 8;
            this.txtPhone1Ext.Text = "";
            this.txtPhone1Ext.WordWrap = false;
            // 
            // txtName
            // 
            this.txtName.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Caption = "Name";
            this.txtName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(104, 61);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(472, 24);
            this.txtName.TabIndex = 0;
            this.txtName.Text = "";
            // 
            // txtStreet1
            // 
            this.txtStreet1.AcceptsTab = true;
            this.txtStreet1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStreet1.Caption = "Street";
            this.txtStreet1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtStreet1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStreet1.Location = new System.Drawing.Point(104, 88);
            this.txtStreet1.MaxLength = 50;
            this.txtStreet1.Name = "txtStreet1";
            this.txtStreet1.Size = new System.Drawing.Size(253, 24);
            this.txtStreet1.TabIndex = 1;
            this.txtStreet1.Text = "";
            this.txtStreet1.WordWrap = false;
            // 
            // txtStreet2
            // 
            this.txtStreet2.AcceptsTab = true;
            this.txtStreet2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStreet2.Caption = "Street 2";
            this.txtStreet2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtStreet2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStreet2.Location = new System.Drawing.Point(104, 116);
            this.txtStreet2.MaxLength = 50;
            this.txtStreet2.Name = "txtStreet2";
            this.txtStreet2.Size = new System.Drawing.Size(253, 24);
            this.txtStreet2.TabIndex = 2;
            this.txtStreet2.Text = "";
            this.txtStreet2.WordWrap = false;
            // 
            // txtProv
            // 
            this.txtProv.AcceptsTab = true;
            this.txtProv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProv.Caption = "Prov/State";
            this.txtProv.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtProv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtProv.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProv.Location = new System.Drawing.Point(321, 144);
            this.txtProv.MaxLength = 2;
            this.txtProv.Name = "txtProv";
            this.txtProv.Size = new System.Drawing.Size(36, 24);
            this.txtProv.TabIndex = 4;
            this.txtProv.Text = "";
            this.txtProv.WordWrap = false;
            // 
            // txtCity
            // 
            this.txtCity.AcceptsTab = true;
            this.txtCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCity.Caption = "City";
            this.txtCity.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtCity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCity.Location = new System.Drawing.Point(104, 144);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(150, 24);
            this.txtCity.TabIndex = 3;
            this.txtCity.Text = "";
            this.txtCity.WordWrap = false;
            // 
            // txtPostal
            // 
            this.txtPostal.AcceptsTab = true;
            this.txtPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPostal.Caption = "Postal/ZIP";
            this.txtPostal.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtPostal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPostal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPostal.Location = new System.Drawing.Point(104, 172);
            this.txtPostal.MaxLength = 20;
            this.txtPostal.Name = "txtPostal";
            this.txtPostal.Size = new System.Drawing.Size(113, 24);
            this.txtPostal.TabIndex = 5;
            this.txtPostal.Text = "";
            this.txtPostal.WordWrap = false;
            // 
            // txtCountry
            // 
            this.txtCountry.AcceptsTab = true;
            this.txtCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCountry.Caption = "Country";
            this.txtCountry.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCountry.Location = new System.Drawing.Point(321, 172);
            this.txtCountry.MaxLength = 2;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(36, 24);
            this.txtCountry.TabIndex = 6;
            this.txtCountry.Text = "";
            this.txtCountry.WordWrap = false;
            // 
            // pnlSetupDivisions
            // 
            this.pnlSetupDivisions.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlSetupDivisions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionStreet1);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionStreet2);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionProv);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionCity);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionPostal);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionPhone);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionName);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionPhoneExt);
            this.pnlSetupDivisions.Controls.Add(this.optNoDivision);
            this.pnlSetupDivisions.Controls.Add(this.label9);
            this.pnlSetupDivisions.Controls.Add(this.optDivision);
            this.pnlSetupDivisions.Controls.Add(this.txtDivisionCountry);
            this.pnlSetupDivisions.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSetupDivisions.Location = new System.Drawing.Point(0, 0);
            this.pnlSetupDivisions.Name = "pnlSetupDivisions";
            this.pnlSetupDivisions.Size = new System.Drawing.Size(615, 303);
            this.pnlSetupDivisions.TabIndex = 6;
            this.pnlSetupDivisions.ThemeAware = true;
            // 
            // txtDivisionStreet1
            // 
            this.txtDivisionStreet1.AcceptsTab = true;
            this.txtDivisionStreet1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionStreet1.Caption = "Street";
            this.txtDivisionStreet1.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionStreet1.Enabled = false;
            this.txtDivisionStreet1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionStreet1.Location = new System.Drawing.Point(119, 125);
            this.txtDivisionStreet1.MaxLength = 50;
            this.txtDivisionStreet1.Name = "txtDivisionStreet1";
            this.txtDivisionStreet1.Size = new System.Drawing.Size(253, 24);
            this.txtDivisionStreet1.TabIndex = 3;
            this.txtDivisionStreet1.Text = "";
            this.txtDivisionStreet1.WordWrap = false;
            // 
            // txtDivisionStreet2
            // 
            this.txtDivisionStreet2.AcceptsTab = true;
            this.txtDivisionStreet2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionStreet2.Caption = "Street 2";
            this.txtDivisionStreet2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtDivisionStreet2.Enabled = false;
            this.txtDivisionStreet2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionStreet2.Location = new System.Drawing.Point(119, 153);
            this.txtDivisionStreet2.MaxLength = 50;
            this.txtDivisionStreet2.Name = "txtDivisionStreet2";
            this.txtDivisionStreet2.Size = new System.Drawing.Size(253, 24);
            this.txtDivisionStreet2.TabIndex = 4;
            this.txtDivisionStreet2.Text = "";
            this.txtDivisionStreet2.WordWrap = false;
            // 
            // txtDivisionProv
            // 
            this.txtDivisionProv.AcceptsTab = true;
            this.txtDivisionProv.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionProv.Caption = "Prov/State";
            this.txtDivisionProv.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionProv.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDivisionProv.Enabled = false;
            this.txtDivisionProv.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionProv.Location = new System.Drawing.Point(336, 181);
            this.txtDivisionProv.MaxLength = 2;
            this.txtDivisionProv.Name = "txtDivisionProv";
            this.txtDivisionProv.Size = new System.Drawing.Size(36, 24);
            this.txtDivisionProv.TabIndex = 6;
            this.txtDivisionProv.Text = "";
            this.txtDivisionProv.WordWrap = false;
            // 
            // txtDivisionCity
            // 
            this.txtDivisionCity.AcceptsTab = true;
            this.txtDivisionCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionCity.Caption = "City";
            this.txtDivisionCity.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionCity.Enabled = false;
            this.txtDivisionCity.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionCity.Location = new System.Drawing.Point(119, 181);
            this.txtDivisionCity.MaxLength = 50;
            this.txtDivisionCity.Name = "txtDivisionCity";
            this.txtDivisionCity.Size = new System.Drawing.Size(150, 24);
            this.txtDivisionCity.TabIndex = 5;
            this.txtDivisionCity.Text = "";
            this.txtDivisionCity.WordWrap = false;
            // 
            // txtDivisionPostal
            // 
            this.txtDivisionPostal.AcceptsTab = true;
            this.txtDivisionPostal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionPostal.Caption = "Postal/ZIP";
            this.txtDivisionPostal.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionPostal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDivisionPostal.Enabled = false;
            this.txtDivisionPostal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionPostal.Location = new System.Drawing.Point(119, 209);
            this.txtDivisionPostal.MaxLength = 20;
            this.txtDivisionPostal.Name = "txtDivisionPostal";
            this.txtDivisionPostal.Size = new System.Drawing.Size(113, 24);
            this.txtDivisionPostal.TabIndex = 7;
            this.txtDivisionPostal.Text = "";
            this.txtDivisionPostal.WordWrap = false;
            // 
            // txtDivisionPhone
            // 
            this.txtDivisionPhone.AcceptsTab = true;
            this.txtDivisionPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionPhone.Caption = "Phone 1";
            this.txtDivisionPhone.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionPhone.Enabled = false;
            this.txtDivisionPhone.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionPhone.Location = new System.Drawing.Point(115, 262);
            this.txtDivisionPhone.Name = "txtDivisionPhone";
            this.txtDivisionPhone.Size = new System.Drawing.Size(150, 24);
            this.txtDivisionPhone.TabIndex = 9;
            this.txtDivisionPhone.Text = "";
            this.txtDivisionPhone.ValidationType = Caltanex.ValidationTypes.Phone;
            this.txtDivisionPhone.WordWrap = false;
            // 
            // txtDivisionName
            // 
            this.txtDivisionName.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.txtDivisionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionName.Caption = "Name";
            this.txtDivisionName.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionName.Enabled = false;
            this.txtDivisionName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionName.Location = new System.Drawing.Point(119, 98);
            this.txtDivisionName.Name = "txtDivisionName";
            this.txtDivisionName.Size = new System.Drawing.Size(429, 24);
            this.txtDivisionName.TabIndex = 2;
            this.txtDivisionName.Text = "";
            // 
            // txtDivisionPhoneExt
            // 
            this.txtDivisionPhoneExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionPhoneExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionPhoneExt.Enabled = false;
            this.txtDivisionPhoneExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionPhoneExt.Location = new System.Drawing.Point(270, 262);
            this.txtDivisionPhoneExt.MaxLength = 6;
            this.txtDivisionPhoneExt.Name = "txtDivisionPhoneExt";
            this.txtDivisionPhoneExt.Size = new System.Drawing.Size(49, 24);
            this.txtDivisionPhoneExt.TabIndex = 10;
            this.txtDivisionPhoneExt.Text = "";
            this.txtDivisionPhoneExt.WordWrap = false;
            // 
            // txtDivisionCountry
            // 
            this.txtDivisionCountry.AcceptsTab = true;
            this.txtDivisionCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDivisionCountry.Caption = "Country";
            this.txtDivisionCountry.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.txtDivisionCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDivisionCountry.Enabled = false;
            this.txtDivisionCountry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDivisionCountry.Location = new System.Drawing.Point(336, 209);
            this.txtDivisionCountry.MaxLength = 2;
            this.txtDivisionCountry.Name = "txtDivisionCountry";
            this.txtDivisionCountry.Size = new System.Drawing.Size(36, 24);
            this.txtDivisionCountry.TabIndex = 8;
            this.txtDivisionCountry.Text = "";
            this.txtDivisionCountry.WordWrap = false;
            // 
            // pnlDivisionType
            // 
            this.pnlDivisionType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDivisionType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDivisionType.Controls.Add(this.chkCreateChartOfAccounts);
            this.pnlDivisionType.Controls.Add(this.cboCompanyType);
            this.pnlDivisionType.Controls.Add(this.label23);
            this.pnlDivisionType.Controls.Add(this.chkCreateSecurityPolicies);
            this.pnlDivisionType.Controls.Add(this.chkCreateCategories);
            this.pnlDivisionType.Controls.Add(this.chkCreateProfiles);
            this.pnlDivisionType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDivisionType.Location = new System.Drawing.Point(0, 0);
            this.pnlDivisionType.Name = "pnlDivisionType";
            this.pnlDivisionType.Size = new System.Drawing.Size(615, 303);
            this.pnlDivisionType.TabIndex = 14;
            this.pnlDivisionType.Text = "pnlDivisionType";
            this.pnlDivisionType.ThemeAware = true;
            // 
            // chkCreateChartOfAccounts
            // 
            this.chkCreateChartOfAccounts.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateChartOfAccounts.Checked = true;
            this.chkCreateChartOfAccounts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateChartOfAccounts.Enabled = false;
            this.chkCreateChartOfAccounts.Location = new System.Drawing.Point(246, 134);
            this.chkCreateChartOfAccounts.Name = "chkCreateChartOfAccounts";
            this.chkCreateChartOfAccounts.Size = new System.Drawing.Size(251, 19);
            this.chkCreateChartOfAccounts.TabIndex = 1;
            this.chkCreateChartOfAccounts.Text = "Create a default Chart of Accounts";
            this.Tooltip.SetToolTipText(this.chkCreateChartOfAccounts, "If this is checked off, Evolution will create a default chart of accounts for thi" +
                "s business based on the type of company/division that you chose from the list ab" +
                "ove.\\r\\n\\r\\nYou can of course change and update change and add to the chart of accou" +
                "nts at any time in the future, this functionality simply gives you a head start " +
                "if you do not have a chart of accounts already defined.");
            this.Tooltip.SetToolTipTitle(this.chkCreateChartOfAccounts, "Default Chart of Accounts");
            // 
            // cboCompanyType
            // 
            this.cboCompanyType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboCompanyType.Caption = "Company/Division Type";
            this.cboCompanyType.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboCompanyType.Location = new System.Drawing.Point(246, 84);
            this.cboCompanyType.Name = "cboCompanyType";
            this.cboCompanyType.NullValue = resources.GetObject("cboCompanyType.NullValue");
            this.cboCompanyType.SelectedItem = null;
            this.cboCompanyType.Size = new System.Drawing.Size(220, 22);
            this.cboCompanyType.TabIndex = 0;
            this.cboCompanyType.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboCompanyType.ValueChanged += new System.EventHandler(this.cboCompanyType_ValueChanged);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(3, 3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(605, 52);
            this.label23.TabIndex = 6;
            this.label23.Text = "Please indicate the type of business/division that you are creating. For instance" +
                ", is it a manufacturing company, dealership, retail store?  If you wish to manua" +
                "lly create your own chart of accounts and security permissions please indicate a" +
                "s such below.";
            // 
            // chkCreateSecurityPolicies
            // 
            this.chkCreateSecurityPolicies.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateSecurityPolicies.Checked = true;
            this.chkCreateSecurityPolicies.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateSecurityPolicies.Enabled = false;
            this.chkCreateSecurityPolicies.Location = new System.Drawing.Point(246, 162);
            this.chkCreateSecurityPolicies.Name = "chkCreateSecurityPolicies";
            this.chkCreateSecurityPolicies.Size = new System.Drawing.Size(251, 19);
            this.chkCreateSecurityPolicies.TabIndex = 2;
            this.chkCreateSecurityPolicies.Text = "Create a default Set of Security Policies";
            this.Tooltip.SetToolTipText(this.chkCreateSecurityPolicies, "If this is checked off, Evolution will create a default set of security policies" +
                " that you will be able to assign to Employees in your company.\\r\\n\\r\\nYou can of c" +
                "ourse change and update this list at any time in the future.");
            this.Tooltip.SetToolTipTitle(this.chkCreateSecurityPolicies, "Default Security Policies");
            // 
            // chkCreateCategories
            // 
            this.chkCreateCategories.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateCategories.Checked = true;
            this.chkCreateCategories.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateCategories.Enabled = false;
            this.chkCreateCategories.Location = new System.Drawing.Point(246, 190);
            this.chkCreateCategories.Name = "chkCreateCategories";
            this.chkCreateCategories.Size = new System.Drawing.Size(282, 19);
            this.chkCreateCategories.TabIndex = 3;
            this.chkCreateCategories.Text = "Create a default set of categories and statuses";
            this.Tooltip.SetToolTipText(this.chkCreateCategories, @"If this is checked off, Evolution will create a default set of Categories and statuses for a wide range of information including contacts, appointments, and tasks for you.\r\n\r\nYou can of course change and update this list at any time in the future.");
            this.Tooltip.SetToolTipTitle(this.chkCreateCategories, "Default Categories and Statuses");
            // 
            // chkCreateProfiles
            // 
            this.chkCreateProfiles.BackColor = System.Drawing.Color.Transparent;
            this.chkCreateProfiles.Checked = true;
            this.chkCreateProfiles.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCreateProfiles.Enabled = false;
            this.chkCreateProfiles.Location = new System.Drawing.Point(246, 218);
            this.chkCreateProfiles.Name = "chkCreateProfiles";
            this.chkCreateProfiles.Size = new System.Drawing.Size(282, 19);
            this.chkCreateProfiles.TabIndex = 4;
            this.chkCreateProfiles.Text = "Create a default set of Employee Profiles";
            this.Tooltip.SetToolTipText(this.chkCreateProfiles, "If this is checked off, Evolution will create a default set of Employee Profiles " +
                "for you.\\r\\n\\r\\nYou can of course change and update this list at any time in the fu" +
                "ture.");
            this.Tooltip.SetToolTipTitle(this.chkCreateProfiles, "Default Employee Profiles");
            // 
            // pnlProgress
            // 
            this.pnlProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProgress.Controls.Add(this.lblStatus);
            this.pnlProgress.Controls.Add(this.progressBar);
            this.pnlProgress.Controls.Add(this.label12);
            this.pnlProgress.Location = new System.Drawing.Point(0, 0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(615, 303);
            this.pnlProgress.TabIndex = 9;
            this.pnlProgress.Text = "pnlProgress";
            this.pnlProgress.ThemeAware = true;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Location = new System.Drawing.Point(6, 118);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(38, 16);
            this.lblStatus.TabIndex = 8;
            this.lblStatus.Text = "Status:";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(5, 136);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(604, 23);
            this.progressBar.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(4, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(605, 27);
            this.label12.TabIndex = 6;
            this.label12.Text = "Please wait while Evolution registers your software and creates your Business fo" +
                "r you.";
            // 
            // pnlComplete
            // 
            this.pnlComplete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComplete.Controls.Add(this.label10);
            this.pnlComplete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlComplete.Location = new System.Drawing.Point(0, 0);
            this.pnlComplete.Name = "pnlComplete";
            this.pnlComplete.Size = new System.Drawing.Size(615, 303);
            this.pnlComplete.TabIndex = 7;
            this.pnlComplete.ThemeAware = true;
            // 
            // pnlError
            // 
            this.pnlError.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlError.Controls.Add(this.lblErrors);
            this.pnlError.Controls.Add(this.label14);
            this.pnlError.Location = new System.Drawing.Point(0, 0);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(615, 303);
            this.pnlError.TabIndex = 10;
            this.pnlError.Text = "panel1";
            this.pnlError.ThemeAware = true;
            // 
            // lblErrors
            // 
            this.lblErrors.BackColor = System.Drawing.Color.Transparent;
            this.lblErrors.Location = new System.Drawing.Point(148, 87);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(322, 185);
            this.lblErrors.TabIndex = 8;
            this.lblErrors.Text = "Errors:";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(3, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(605, 54);
            this.label14.TabIndex = 7;
            this.label14.Text = "There was a problem detected during the registration and configuration phase of s" +
                "etting up your business. Please check the errors returned below and rectify them" +
                " if possible by using the back button to review your information.";
            // 
            // frmWizardNewOffice
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(615, 345);
            this.ControlBox = false;
            this.Controls.Add(this.wizard);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWizardNewOffice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Office Setup Wizard";
            this.Load += new System.EventHandler(this.frmWizardNewOffice_Load);
            this.wizard.ResumeLayout(false);
            this.pnlWelcome.ResumeLayout(false);
            this.pnlNewExisting.ResumeLayout(false);
            this.pnlRestore.ResumeLayout(false);
            this.pnlAuthorizeOffice.ResumeLayout(false);
            this.pnlSetupUser.ResumeLayout(false);
            this.pnlSetupCompany.ResumeLayout(false);
            this.pnlSetupDivisions.ResumeLayout(false);
            this.pnlDivisionType.ResumeLayout(false);
            this.pnlProgress.ResumeLayout(false);
            this.pnlComplete.ResumeLayout(false);
            this.pnlError.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		private void frmWizardNewOffice_Load(object sender, System.EventArgs e)
		{

		}


		#region Login management


		/// <summary>
		/// Shared by both password boxes so that editing either one re-evaluates the Next button.
		/// </summary>
		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			// Only checks that both boxes hold something beyond whitespace; whether the two match
			// is checked later in wizard_NextClick.
			wizard.NextEnabled = txtConfirmPassword.Text.Trim() != string.Empty && txtPassword.Text.Trim() != string.Empty;
		}

		#endregion


		#region Wizard Navigation Management
		private void wizard_CancelClick(object sender, System.EventArgs e)
		{
			// The caller can distinguish cancelling from finishing by DialogResult, which is
			// Cancel here and OK in wizard_FinishClick.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void wizard_FinishClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Each page-specific case either returns early, which leaves the current page showing, or
		/// breaks to the shared increment at the end. A page with no case here simply advances one
		/// index.
		/// </summary>
		private void wizard_NextClick(object sender, System.EventArgs e)
		{
			bool HasErrors = false;

			switch(wizard.SelectedPage.Name)
			{
                // This case sets the page directly and returns so the increment is skipped. New
                // customers jump past pnlRestore (index 2) to pnlAuthorizeOffice (index 3);
                // existing customers go to pnlRestore.
                case "pnlNewExisting":
                    if (this.rNewCustomer.Checked)
                    {
                        wizard.SelectedPage = this.pnlAuthorizeOffice;
                    }
                    else
                    {
                        wizard.SelectedPage = this.pnlRestore;
                    }
                    return;
				// On success this case falls through to the increment, moving from
				// pnlAuthorizeOffice (index 3) to pnlSetupUser (index 4).
				case "pnlAuthorizeOffice":
					// Check if serial entered is valid
                    using (Evolution.wsRegistration.RegistrationWse o = new Evolution.wsRegistration.RegistrationWse())
                    {
                        o.Url = "http://services.fabrikamlabs.example/Registration/Registration.asmx";

                        Microsoft.Web.Services2.Security.Tokens.UsernameToken token;
                        // The typed registration key becomes the token's user name, and the same
                        // token is used below both to sign and to encrypt the request.
                        token = new Microsoft.Web.Services2.Security.Tokens.UsernameToken(txtRegistrationKey.Text, "YOUR_REGISTRATION_PASSWORD", Microsoft.Web.Services2.Security.Tokens.PasswordOption.SendPlainText);

                        Microsoft.Web.Services2.SoapContext sc = o.RequestSoapContext;

                        sc.Security.Timestamp.TtlInSeconds = -1;
                        sc.Security.Tokens.Add(token);

                        Microsoft.Web.Services2.Security.MessageSignature sig = new Microsoft.Web.Services2.Security.MessageSignature(token);
                        sc.Security.Elements.Add(sig);
                        sc.Security.Elements.Add(new Microsoft.Web.Services2.Security.EncryptedData(token));

                        try
                        {
                            // Only an exception counts as a rejected key; the call's return value,
                            // if any, is not examined.
                            o.CheckCDKey();
                        }
                        catch (Exception e2)
                        {
                            // Shows the full exception text, including the stack trace, whereas
                            // SaveInfo shows only the message.
                            MessageBox.Show(this, e2.ToString());
                            HasErrors = true;
                        }
                    }

                    if (HasErrors)
                    {
                        return;
                    }

					break;

				case "pnlSetupUser":
                    // The mismatch test comes first, so two different entries always get the
                    // mismatch message even if one of them is blank.
                    if (txtPassword.Text != txtConfirmPassword.Text)
                    {
                        txtPassword.ShowError("The passwords do not match.");
                        txtConfirmPassword.ShowError("The passwords do not match.");
                        HasErrors = true;
                    }
                    else if (txtPassword.Text.Trim() == string.Empty || txtConfirmPassword.Text == string.Empty)
                    {
                        txtPassword.ShowError("The password must not be empty.");
                        txtConfirmPassword.ShowError("The password must not be empty.");
                        HasErrors = true;
                    }
                    else
                    {
                        // Passing an empty string clears any error marker left by an earlier
                        // failed attempt.
                        txtPassword.ShowError(string.Empty);
                        txtConfirmPassword.ShowError(string.Empty);
                    }

                    if (HasErrors)
                    {
                        return;
                    }

					break;

				case "pnlSetupCompany":
					// Each required field is checked independently, so every empty field is marked
					// in one pass instead of only the first; Street 2 and the phone extension are
					// optional and not checked.
					if(txtName.Text.Trim() == string.Empty)
					{
						txtName.ShowError("You must enter a valid company name.");
						HasErrors = true;
					}
					else
					{
						txtName.ShowError("");
					}

					if(txtStreet1.Text.Trim() == string.Empty)
					{
						txtStreet1.ShowError("You must enter a valid street address.");
						HasErrors = true;
					}
					else
					{
						txtStreet1.ShowError("");
					}

					if(txtCity.Text.Trim() == string.Empty)
					{
						txtCity.ShowError("You must enter a valid city.");
						HasErrors = true;
					}
					else
					{
						txtCity.ShowError("");
					}

					if(txtProv.Text.Trim() == string.Empty)
					{
						txtProv.ShowError("You must enter a valid Province/State.");
						HasErrors = true;
					}
					else
					{
						txtProv.ShowError("");
					}

					if(txtPostal.Text.Trim() == string.Empty)
					{
						txtPostal.ShowError("You must enter a valid Postal/ZIP Code.");
						HasErrors = true;
					}
					else
					{
						txtPostal.ShowError("");
					}

					if(txtCountry.Text.Trim() == string.Empty)
					{
						txtCountry.ShowError("You must enter a valid Country.");
						HasErrors = true;
					}
					else
					{
						txtCountry.ShowError("");
					}

					if(txtPhone1.Text.Trim() == string.Empty)
					{
						txtPhone1.ShowError("You must enter a valid company phone #.");
						HasErrors = true;
					}
					else
					{
						txtPhone1.ShowError("");
					}

					if(HasErrors)
					{
						return;
					}

					break;

				case "pnlSetupDivisions":
					// Division fields are validated only when the user has chosen to enter a
					// division; with the no-division option the company details are reused in
					// SaveInfo.
					if(!optNoDivision.Checked)
					{
						if(txtDivisionName.Text.Trim() == string.Empty)
						{
							txtDivisionName.ShowError("You must enter a valid division name.");
							HasErrors = true;
						}
						else
						{
							txtDivisionName.ShowError("");
						}
	
						if(txtDivisionStreet1.Text.Trim() == string.Empty)
						{
							txtDivisionStreet1.ShowError("You must enter a valid street address.");
							HasErrors = true;
						}
						else
						{
							txtDivisionStreet1.ShowError("");
						}
	
						if(txtDivisionCity.Text.Trim() == string.Empty)
						{
							txtDivisionCity.ShowError("You must enter a valid city.");
							HasErrors = true;
						}
						else
						{
							txtDivisionCity.ShowError("");
						}
	
						if(txtDivisionProv.Text.Trim() == string.Empty)
						{
							txtDivisionProv.ShowError("You must enter a valid Province/State.");
							HasErrors = true;
						}
						else
						{
							txtDivisionProv.ShowError("");
						}
	
						if(txtDivisionPostal.Text.Trim() == string.Empty)
						{
							txtDivisionPostal.ShowError("You must enter a valid Postal/ZIP Code.");
							HasErrors = true;
						}
						else
						{
							txtDivisionPostal.ShowError("");
						}
	
						if(txtDivisionCountry.Text.Trim() == string.Empty)
						{
							txtDivisionCountry.ShowError("You must enter a valid Country.");
							HasErrors = true;
						}
						else
						{
							txtDivisionCountry.ShowError("");
						}
	
						if(txtDivisionPhone.Text.Trim() == string.Empty)
						{
							txtDivisionPhone.ShowError("You must enter a valid division phone #.");
							HasErrors = true;
						}
						else
						{
							txtDivisionPhone.ShowError("");
						}
	
						if(HasErrors)
						{
							return;
						}
					}
					// The pnlDivisionType branch of wizard_SelectedIndexChanged also assigns
					// FinishEnabled, so whichever of the two runs last decides the button's state.
					wizard.FinishEnabled = true;
					break;

				case "pnlDivisionType":
					// A selection is required because SaveInfo passes cboCompanyType.Value to the
					// default-data creators; once it passes, the increment moves to pnlProgress,
					// which starts SaveInfo.
					if(this.cboCompanyType.IsNull)
					{
						MessageBox.Show(this, "You must enter a valid company type from the list below.");
						return;
					}
					break;
			}

			// For example, from pnlSetupCompany (index 5) this lands on pnlSetupDivisions (index
			// 6).
			wizard.SelectedPageIndex ++;
		}

		private void wizard_BackClick(object sender, System.EventArgs e)
		{
			switch(wizard.SelectedPage.Name)
			{
                // A plain decrement from index 3 would land on pnlRestore, which new customers
                // never visited, so this jumps straight back to the choice page.
                case "pnlAuthorizeOffice":
                    wizard.SelectedPage = this.pnlNewExisting;
                    break;

                // pnlError is last in the Pages list; decrementing from index 10 would show
                // pnlComplete (index 9), so this returns the user to the division page to review
                // what they entered.
                case "pnlError":
                    wizard.SelectedPage = this.pnlSetupDivisions;
                    break;

				default:
					// For example, going back from pnlRestore (index 2) reaches pnlNewExisting
					// (index 1).
					wizard.SelectedPageIndex --;
					break;
			}
		}

		/// <summary>
		/// Update the navigation buttons for the selected page
		/// </summary>
		private void wizard_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(wizard.SelectedPage.Name)
			{
                case "pnlWelcome":
                    wizard.BackEnabled = false;
                    wizard.NextEnabled = true;
                    wizard.FinishEnabled = false;
                    wizard.CancelEnabled = true;
                    break;

                case "pnlAuthorizeOffice":
                    wizard.BackEnabled = false;
                    // Same rule as txtRegistrationKey_TextChanged, applied again on arrival
                    // because that handler only runs when the text changes.
                    wizard.NextEnabled = this.txtRegistrationKey.Text.Length == this.txtRegistrationKey.MaxLength;
                    wizard.FinishEnabled = false;
                    wizard.CancelEnabled = true;
                    break;

                case "pnlNewExisting":
                    wizard.BackEnabled = true;
                    wizard.NextEnabled = true;
                    wizard.FinishEnabled = false;
                    wizard.CancelEnabled = true;
                    break;

                case "pnlRestore":
                    wizard.BackEnabled = true;
                    // The restore page has no forward step; it ends through btnRestore_Click,
                    // which restarts the application on success.
                    wizard.NextEnabled = false;
                    wizard.FinishEnabled = false;
                    wizard.CancelEnabled = true;
                    break;

				case "pnlSetupUser":
					// Back is disabled here so the user cannot return to the already checked key
					// page.
					wizard.BackEnabled = false;
					// Mirrors txtPassword_TextChanged for the case where the boxes already hold
					// text on arrival.
					wizard.NextEnabled = (txtPassword.Text.Trim() != string.Empty && this.txtConfirmPassword.Text.Trim() != string.Empty);
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;

				case "pnlSetupCompany":
					wizard.BackEnabled = true; 
					wizard.NextEnabled = true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;

				case "pnlSetupDivisions":
					wizard.BackEnabled = true;
					wizard.NextEnabled = true;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;

				case "pnlProgress":
					// Wait here. We are performing the various queries and adding the 
					// information to the Databse.  By the time we reach the next page
					// we should be finished all operations.
					wizard.BackEnabled = false;
					wizard.NextEnabled = false;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = false;

					// SaveInfo runs synchronously inside this handler and sets SelectedPage itself
					// to pnlComplete or pnlError, which re-enters this handler for the new page.
					SaveInfo();

					break;

				case "pnlError":
					// Back stays enabled so wizard_BackClick can return to pnlSetupDivisions for
					// corrections.
					wizard.BackEnabled = true;
					wizard.NextEnabled = false;
					wizard.FinishEnabled = false;
					wizard.CancelEnabled = true;
					break;

				case "pnlComplete":
					wizard.BackEnabled = false;
					wizard.NextEnabled = false;
					// Finish is the only way out of the completed page; Cancel is off because the
					// database has already been written.
					wizard.FinishEnabled = true;
					wizard.CancelEnabled = false;
					break;

				case "pnlDivisionType":
					this.wizard.BackEnabled = true;
					// Tracks the combo box the same way cboCompanyType_ValueChanged does, for
					// arrival with a selection already made.
					this.wizard.NextEnabled = (!this.cboCompanyType.IsNull);
					this.wizard.FinishEnabled = false;
					this.wizard.CancelEnabled = false;
					break;
			}
		}
		#endregion

		/// <summary>
		/// Save all information to the database.
		/// 1. Update the Userpassword
		/// 2. Save the company information.
		/// 3. Save the Division Information.
		/// </summary>
		private void SaveInfo()
		{
            // Registration is done before any database write, so a remote error or an expired
            // registration switches to pnlError with nothing saved locally. The progress bar then
            // steps through 50, 60, 65, 75, up to 95 and finally 100, with the optional
            // default-data steps at 80 to 92.
            Evolution.wsRegistration.Result res = null;

            this.Cursor = Cursors.WaitCursor;

            lblStatus.Text = "Registering you company with Fabrikam Labs...";
            progressBar.Value = 0;
            // The method runs on the UI thread, so DoEvents is needed after each status change for
            // the label and progress bar to repaint.
            System.Windows.Forms.Application.DoEvents();

            // Registration uses the company page's fields only, never the division's.
            Evolution.wsRegistration.RegistrationInfo registrationInfo = new Evolution.wsRegistration.RegistrationInfo();

            registrationInfo.CompanyName = txtName.Text;
            registrationInfo.Street1 = txtStreet1.Text;
            registrationInfo.Street2 = txtStreet2.Text;
            registrationInfo.City = txtCity.Text;
            registrationInfo.Prov = txtProv.Text;
            registrationInfo.Postal = txtPostal.Text;
            registrationInfo.Country = txtCountry.Text;
            registrationInfo.Telephone = txtPhone1.Text;
            registrationInfo.TelephoneExtension = txtPhone1Ext.Text;
            registrationInfo.Licience = this.txtRegistrationKey.Text;

            using (Evolution.wsRegistration.RegistrationWse o = new Evolution.wsRegistration.RegistrationWse())
            {
                o.Url = "http://services.fabrikamlabs.example/Registration/Registration.asmx";

                Microsoft.Web.Services2.Security.Tokens.UsernameToken token;
                token = new Microsoft.Web.Services2.Security.Tokens.UsernameToken(txtRegistrationKey.Text, "YOUR_REGISTRATION_PASSWORD", Microsoft.Web.Services2.Security.Tokens.PasswordOption.SendPlainText);

                Microsoft.Web.Services2.SoapContext sc = o.RequestSoapContext;

                sc.Security.Timestamp.TtlInSeconds = -1;
                sc.Security.Tokens.Add(token);

                Microsoft.Web.Services2.Security.MessageSignature sig = new Microsoft.Web.Services2.Security.MessageSignature(token);
                sc.Security.Elements.Add(sig);
                sc.Security.Elements.Add(new Microsoft.Web.Services2.Security.EncryptedData(token));

                try
                {
                    // The key is checked again here, in the same way as on pnlAuthorizeOffice,
                    // before the office is registered.
                    o.CheckCDKey();
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, e.Message);
                    return;
                }

                // Only reached when CheckCDKey did not throw; the returned result supplies the
                // error text, the key and the expiry date used below.
                res = o.RegisterOffice(registrationInfo);
            }

            // Either a null or an empty Error string means the registration succeeded.
            if ((res.Error != null) && (res.Error != string.Empty))
            {
                lblErrors.Text = res.Error;
                wizard.SelectedPage = pnlError;
                return;
            }

            // Only the date parts are compared, so a registration whose expiry date is today still
            // passes; only a strictly earlier date is rejected.
            if (res.ExpirationDate.Date < SQLUtils.LocalDate.Date)
            {
                lblErrors.Text = "Your registration information has expired.  Please contact Evolution technical support or go to the web site to update your registration information.";
                wizard.SelectedPage = pnlError;
                return;
            }

            lblStatus.Text = "Updating Your Registration Information...";
            progressBar.Value = 50;
            System.Windows.Forms.Application.DoEvents();  // So status messages appear

            try
            {
                // Any exception from these drops is discarded, so a database that lacks these
                // properties still proceeds to the adds below.
                SQLUtils.ExecuteCmd("EXEC sp_dropextendedproperty 'Licience', 'user', 'dbo', 'TABLE', 'Settings'");
                SQLUtils.ExecuteCmd("EXEC sp_dropextendedproperty 'Key', 'user', 'dbo', 'TABLE', 'Settings'");
                SQLUtils.ExecuteCmd("EXEC sp_dropextendedproperty 'ExpiryDate', 'user', 'dbo', 'TABLE', 'Settings'");
            }
            catch
            {
            }

            // Each value is encrypted with Common.EncryptString and then quote-escaped with
            // SQLSafeString before being concatenated into the statement; the expiry date is
            // formatted with the pattern MMM/dd/yyyy before encryption.
            SQLUtils.ExecuteCmd("EXEC sp_addextendedproperty 'Licience', '" + Caltanex.SQL.Utils.SQLSafeString(Common.EncryptString(this.txtRegistrationKey.Text)) + "', 'user', 'dbo', 'TABLE', 'Settings', NULL, NULL");
            SQLUtils.ExecuteCmd("EXEC sp_addextendedproperty 'Key', '" + Caltanex.SQL.Utils.SQLSafeString(Common.EncryptString(res.Key)) + "', 'user', 'dbo', 'TABLE', 'Settings', NULL, NULL");
            SQLUtils.ExecuteCmd("EXEC sp_addextendedproperty 'ExpiryDate', '" + Caltanex.SQL.Utils.SQLSafeString(Common.EncryptString(res.ExpirationDate.ToString("MMM/dd/yyyy"))) + "', 'user', 'dbo', 'TABLE', 'Settings', NULL, NULL");

			lblStatus.Text = "Configuring the Administrator account...";
			progressBar.Value = 60;
			System.Windows.Forms.Application.DoEvents();  // So status messages appear

			// Removes any earlier Administrator user so a repeated run leaves one such user; the
			// user type below gets a fresh ID on every run.
			SQLUtils.ExecuteCmd("DELETE FROM USERS WHERE UserName = 'Administrator'");

			Guid UserTypeID = Guid.NewGuid();
            // ModifiedByID is Guid.Empty on every row this method inserts.
            SQLUtils.ExecuteCmd("INSERT INTO USERTYPES (ID, Name, isAdmin, ModifiedByID) VALUES ('" + UserTypeID + "', 'Administrator', 1, '" + System.Guid.Empty + "')");

			Guid AdminUserID = Guid.NewGuid();
            // The new user row is tied to the type just created through UserTypeID.
            SQLUtils.ExecuteCmd("INSERT INTO USERS (ID, UserName, FullName, Password, UserTypeID, ModifiedByID) VALUES ('" + AdminUserID + "', 'Administrator', 'Administrator', '" + Caltanex.SQL.Utils.SQLSafeString(txtPassword.Text) + "', '" + UserTypeID + "', '" + System.Guid.Empty + "')");

			lblStatus.Text = "Configuring Your Company...";
			progressBar.Value = 65;
			System.Windows.Forms.Application.DoEvents();  // So status messages appear

			// Worked example: Street "Street A", empty Street 2, City "City B", Prov "XX" and
			// Country "YY" give "Street A\r\nCity B, XX\r\nYY"; the postal code is left out of
			// this string and only registrationInfo carries it.
			string Address = txtStreet1.Text;

			if(txtStreet2.Text.Trim() != string.Empty)
			{
				Address += "\r\n" + txtStreet2.Text;
			}

			Address += "\r\n" + txtCity.Text + ", " + this.txtProv.Text + "\r\n" + this.txtCountry.Text;
			Guid CompanyID = Guid.NewGuid();
			SQLUtils.ExecuteCmd("INSERT INTO COMPANIES (ID, Name, Address, Phone1, Phone1Ext, ModifiedByID) VALUES ('" + CompanyID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtName.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtPhone1.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtPhone1Ext.Text) + "', '" + System.Guid.Empty + "')");

			lblStatus.Text = "Adding Your Primary Division...";
			progressBar.Value = 75;
			System.Windows.Forms.Application.DoEvents();  // So status messages appear

			Guid DivisionID = Guid.NewGuid();

			if(this.optNoDivision.Checked)
			{
                // Without divisions, the single division repeats the company's name, address and
                // phone; the two fax columns get empty strings.
                SQLUtils.ExecuteCmd("INSERT INTO CompanyDivisions (ID, CompanyID, Name, Address, Phone1, Phone1Ext, Fax2, SecondaryFax2, ModifiedByID) VALUES ('" + DivisionID + "', '" + CompanyID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtName.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtPhone1.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtPhone1Ext.Text) + "', '', '', '" + System.Guid.Empty + "')");
			}
			else
			{
				// The Address variable is rebuilt from the division fields using the same layout
				// as the company address.
				Address = txtDivisionStreet1.Text;
	
				if(txtDivisionStreet2.Text.Trim() != string.Empty)
				{
					Address += "\r\n" + txtDivisionStreet2.Text;
				}
	
				Address += "\r\n" + txtDivisionCity.Text + ", " + this.txtDivisionProv.Text + "\r\n" + this.txtDivisionCountry.Text;
			

                SQLUtils.ExecuteCmd("INSERT INTO CompanyDivisions (ID, CompanyID, Name, Address, Phone1, Phone1Ext, Fax2, SecondaryFax2, ModifiedByID) VALUES ('" + DivisionID + "', '" + CompanyID + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDivisionName.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(Address) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDivisionPhone.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtDivisionPhoneExt.Text)  + "', '', '', '" + System.Guid.Empty + "')");
			}

            // Called with the company's ID after both the company and its division rows exist.
            clsEvolution.AddWebTags(CompanyID);

			if(chkCreateChartOfAccounts.Checked)
			{
				lblStatus.Text = "Adding the default chart of accounts to the Primary Division...";
				progressBar.Value = 80;
				System.Windows.Forms.Application.DoEvents();  // So status messages appear
				// Each default-data creator receives the chosen list entry's text and the new
				// DivisionID, so the defaults are attached to the primary division only.
				clsEvolution.CreateDefaultChartOfAccounts(this.cboCompanyType.Value.ToString(), DivisionID);
			}

			if(chkCreateSecurityPolicies.Checked)
			{
				lblStatus.Text = "Adding the default security policies to the Primary Division...";
				progressBar.Value = 85;
				System.Windows.Forms.Application.DoEvents();  // So status messages appear
				clsEvolution.CreateDefaultSecurityPolicies(this.cboCompanyType.Value.ToString(), DivisionID);
			}

			if(chkCreateCategories.Checked)
			{
				lblStatus.Text = "Adding the default categories and statuses to the Primary Division...";
				progressBar.Value = 88;
				System.Windows.Forms.Application.DoEvents();  // So status messages appear
				clsEvolution.CreateDefaultCategories(this.cboCompanyType.Value.ToString(), DivisionID);
            }

            if (chkCreateProfiles.Checked)
            {
                lblStatus.Text = "Adding the default Employee Policies to the Primary Division...";
                progressBar.Value = 92;
                System.Windows.Forms.Application.DoEvents();  // So status messages appear
                clsEvolution.CreateDefaultProfiles(this.cboCompanyType.Value.ToString(), DivisionID);
            }

			lblStatus.Text = "Adding the Administrator to the Primary Division...";
			progressBar.Value = 95;
			System.Windows.Forms.Application.DoEvents();  // So status messages appear

			// Links the administrator created above to the primary division.
			SQLUtils.ExecuteCmd("INSERT INTO CompanyDivisionUsers (CompanyDivisionID, UserID, ModifiedByID) VALUES ('" + DivisionID + "', '" + AdminUserID + "', '" + System.Guid.Empty + "')"); 

			lblStatus.Text = "Complete!";
			progressBar.Value = 100;
			System.Windows.Forms.Application.DoEvents();  // So status messages appear
			this.Cursor = Cursors.Default;
			// Changing the page re-enters wizard_SelectedIndexChanged, which leaves Finish as the
			// only enabled button.
			wizard.SelectedPage = pnlComplete;
		}

        private void btnRestoreFindFile_Click(object sender, System.EventArgs e)
        {
            // Opens the search dialog modally in backup mode; its FileLocation is read only after
            // the dialog closes.
            frmSearchDatabaseServer frmSDS = new frmSearchDatabaseServer(frmSearchDatabaseServer.StateTypes.Backup);
            frmSDS.ShowDialog(this);

            this.lblRestorePath.Text = frmSDS.FileLocation;
            // The Restore button is enabled once a search has been made, and the label text
            // becomes the source path for btnRestore_Click.
            this.btnRestore.Enabled = true;
        }

        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            string strTemp = string.Empty;
            // Builds the confirmation text from a common warning plus a device-specific note
            // chosen by the same backslash test used later to build the RESTORE statement.
            string Message = "WARNING: Restoring a database backup file will overwrite any data in the current database. Please be VERY sure you want to do this before completing this operation.\r\n";

            OperationComplete = false;

            // The verbatim string is two backslashes; any source path containing them is treated
            // as a tape device.
            if (this.lblRestorePath.Text.IndexOf(@"\\") > -1)
            {
                Message += "You have selected a tape device to restore from.  This process is dependant on the speed of your tape device and may take a VERY LONG time.";
            }
            else
            {
                Message += "You have selected a file to restore from. This process is normally fairly quick, but depends on the speed of the drive that you are restoring from. Removable media such as ZIP and JAZZ drives are signifcantly slower than hard drives.";
            }

            Message += "\r\n\r\nAre you sure you wish to continue?";

            if (System.Windows.Forms.MessageBox.Show(this, Message, "Restore Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }


            this.Cursor = Cursors.WaitCursor;

            // The connection targets master, so this session is not itself using the database it
            // is about to end sessions on and restore.
            this.ConnectionString = "data source=" + Program.ServerName + ";initial catalog=master;password=YOUR_SA_PASSWORD;persist security info=True;user id=sa;packet size=4096";

            //  Kill all connections to the database
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();

                // This connection's own session ID is read first so the filter below excludes it.
                int ID = Convert.ToInt32(Caltanex.SQL.Utils.Value("Select @@SPID as 'ID'", conn));

                using (DataTable dt = Caltanex.SQL.Utils.DataTable("EXEC sp_who", conn))
                {
                    // Filters the sp_who result in memory by database name, keeping every other
                    // session on the target database.
                    DataRow[] rows = dt.Select("dbname = '" + Program.DatabaseName + "' AND SPID <> " + ID);

                    for (int file = 0; file < rows.Length; file++)
                    {
                        // Each matching session is ended before the restore, since RESTORE with
                        // REPLACE needs the database free of other users.
                        Caltanex.SQL.Utils.ExecuteCmd("KILL " + rows[file]["spid"].ToString(), conn);
                    }
                }
            }

            // Performs the Restore.
            if (this.lblRestorePath.Text.IndexOf(@"\\") > -1)
            {
                // Keeps the text before the backslashes minus one more character; for example, if
                // they start at index 6 the first five characters remain. Math.Max turns a length
                // of -1, when they start at index 0, into 0.
                strTemp = this.lblRestorePath.Text.Substring(0, Math.Max(0, this.lblRestorePath.Text.IndexOf(@"\\") - 1));

                // Single quotes in the path are doubled so it stays inside the T-SQL string
                // literal; REPLACE lets the restore overwrite the existing database.
                this.Command = "RESTORE DATABASE " + Program.DatabaseName + " FROM TAPE = '" + strTemp.Replace("'", "''") + "' WITH PASSWORD = 'PLACEHOLDER_PASSWORD', REPLACE";
            }
            else
            {
                strTemp = this.lblRestorePath.Text;

                this.Command = "RESTORE DATABASE " + Program.DatabaseName + " FROM DISK = '" + strTemp.Replace("'", "''") + "' WITH PASSWORD = 'PLACEHOLDER_PASSWORD', REPLACE";
            }

            // This task needs to be run in a separate thread
            System.Threading.Thread o_Thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ExecuteOperation));
            // A background thread does not keep the process alive if the application exits; the
            // STA apartment state must be set before Start.
            o_Thread.Name = "Remote User Setup";
            o_Thread.IsBackground = true;
            o_Thread.Priority = System.Threading.ThreadPriority.BelowNormal;
            o_Thread.ApartmentState = System.Threading.ApartmentState.STA;
            o_Thread.Start();

            //  Display a wait cursor while the operation is running
            while (this.OperationComplete == false)
            {
                Application.DoEvents();
            }

            // An empty OperationError after completion means the restore succeeded.
            if (OperationError == "")
            {
                this.Cursor = Cursors.Default;
                // The local setting is saved before the restart so it is in place when the new
                // process starts.
                Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "RestoreDB", "True");
                MessageBox.Show(this, "The restore was successfull!  Evolution must restart in order to use the new database. Please click OK to continue.");

                // Launches start.exe from the executable's folder and then exits this process so
                // the restored database is used from a fresh start.
                System.Diagnostics.Process.Start(Common.Path(Application.ExecutablePath) + @"\start.exe");

                Application.Exit();
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "There was an error restoring up your database. Please check that the path that you specified is valid.\r\nIf you are using a tape drive, ensure that the tape is in the drive and properly recognized.\r\nIf you are using removable media (ZIP, JAZZ etc.) please ensure that the disk is in the drive.\r\nTechnical Error: " + OperationError);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by btnRestore_Click and communicates only through the
        /// shared fields.
        /// </summary>
        private void ExecuteOperation()
        {
            // This does the actual execution of the operations.

            this.OperationError = string.Empty;

            using (SqlConnection o_Conn = new SqlConnection(ConnectionString))
            {
                using (SqlCommand o_Command = o_Conn.CreateCommand())
                {
                    // A timeout of 0 lets the command run without a time limit, which a long tape
                    // restore may need.
                    o_Command.CommandTimeout = 0;
                    o_Command.CommandText = this.Command;

                    try
                    {
                        o_Conn.Open();
                        o_Command.ExecuteNonQuery();
                    }
                    catch (Exception eA)
                    {
                        // Only the message text is kept, and it is shown to the user inside
                        // btnRestore_Click's error dialog.
                        this.OperationError = eA.Message;
                    }
                    finally
                    {
                        this.OperationComplete = true;
                    }
                }
            }
        }

        /// <summary>
        /// Next follows whether a type is selected, and the default-data check boxes are usable
        /// only for a real profile, not for the blank entry.
        /// </summary>
        private void cboCompanyType_ValueChanged(object sender, System.EventArgs e)
        {
            this.wizard.NextEnabled = (!this.cboCompanyType.IsNull);

            if (cboCompanyType.IsNull || cboCompanyType.Value.ToString() == "Blank Company/Division")
            {
                this.chkCreateChartOfAccounts.Enabled = false;
                this.chkCreateSecurityPolicies.Enabled = false;
                this.chkCreateCategories.Enabled = false;
                this.chkCreateProfiles.Enabled = false;
            }
            else
            {
                this.chkCreateChartOfAccounts.Enabled = true;
                this.chkCreateSecurityPolicies.Enabled = true;
                this.chkCreateCategories.Enabled = true;
                this.chkCreateProfiles.Enabled = true;
            }
        }

        /// <summary>
        /// Wired only to optNoDivision, but because both radio buttons share one panel, choosing
        /// optDivision clears optNoDivision and also triggers this handler.
        /// </summary>
        private void optNoDivision_CheckedChanged(object sender, System.EventArgs e)
        {
            txtDivisionName.Enabled = !optNoDivision.Checked;
            txtDivisionStreet1.Enabled = !optNoDivision.Checked;
            txtDivisionStreet2.Enabled = !optNoDivision.Checked;
            txtDivisionCity.Enabled = !optNoDivision.Checked;
            txtDivisionProv.Enabled = !optNoDivision.Checked;
            txtDivisionPostal.Enabled = !optNoDivision.Checked;
            txtDivisionCountry.Enabled = !optNoDivision.Checked;
            txtDivisionPhone.Enabled = !optNoDivision.Checked;
            txtDivisionPhoneExt.Enabled = !optNoDivision.Checked;
        }

        private void txtRegistrationKey_TextChanged(object sender, System.EventArgs e)
        {
            // Next is enabled only at exactly MaxLength (21) characters, the length of the
            // XXXXXX-XXXX-XXXX-XXXX pattern shown on the page; 20 or fewer keeps it disabled.
            this.wizard.NextEnabled = this.txtRegistrationKey.Text.Length == this.txtRegistrationKey.MaxLength;
        }
	}
}
