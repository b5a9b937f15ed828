/*
 * A support form that runs typed SQL and shows or saves the results. Text starting with UPDATE,
 * INSERT or DELETE goes to SQLUtils.ExecuteCmd and reports a row count. Any other text becomes
 * daCommand's select text and fills dtResults, which fgResults displays. Saving regenerates
 * daCommand's write commands from that select with a SqlCommandBuilder and pushes the grid's edits
 * back through daCommand.Update. The constructor opens con, and the Closed handler closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Evolution.Windows;

namespace Evolution
{
	public partial class frmTechnicalSupport : System.Windows.Forms.Form
	{
		private Caltanex.HiButton btnClose;	
		private System.Data.SqlClient.SqlConnection con;
		private System.Data.SqlClient.SqlDataAdapter daCommand;
		/// <summary>
		/// Shared by execute and save: the last query's rows, which the save writes back.
		/// </summary>
		private DataTable dtResults = new DataTable();
		private Caltanex.HiButton btnCommandExecute;
		private Caltanex.TextBoxEx txtCommand;
		private Caltanex.HiButton btnCommandSave;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlQueries;
		private C1.Win.C1FlexGrid.C1FlexGrid fgResults;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTechnicalSupport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With no program connection string, con keeps its designer string and is left closed.
			if(Program.ConnectionString == string.Empty)
			{
				return;
			}

			con.ConnectionString = Program.ConnectionString;
			con.Open();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTechnicalSupport));
			this.btnCommandSave = new Caltanex.HiButton();
			this.btnCommandExecute = new Caltanex.HiButton();
			this.txtCommand = new Caltanex.TextBoxEx();
			this.btnClose = new Caltanex.HiButton();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.daCommand = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.tabs = new Caltanex.XPTabControl();
			this.pnlQueries = new Caltanex.Panel();
			this.fgResults = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.tabs.SuspendLayout();
			this.pnlQueries.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgResults)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCommandSave
			// 
			this.btnCommandSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCommandSave.AutoSize = Caltanex.AutoSizeTypes.Auto;
			this.btnCommandSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCommandSave.Location = new System.Drawing.Point(576, 326);
			this.btnCommandSave.Name = "btnCommandSave";
			this.btnCommandSave.Size = new System.Drawing.Size(36, 36);
			this.btnCommandSave.TabIndex = 14;
			this.btnCommandSave.Tag = "Save32";
			this.btnCommandSave.Click += new System.EventHandler(this.btnCommandSave_Click);
			// 
			// btnCommandExecute
			// 
			this.btnCommandExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCommandExecute.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCommandExecute.Location = new System.Drawing.Point(590, 2);
			this.btnCommandExecute.Name = "btnCommandExecute";
			this.btnCommandExecute.Size = new System.Drawing.Size(21, 21);
			this.btnCommandExecute.TabIndex = 13;
			this.btnCommandExecute.Tag = "Search16";
			this.btnCommandExecute.Click += new System.EventHandler(this.btnCommandExecute_Click);
			// 
			// txtCommand
			// 
			this.txtCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtCommand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCommand.Caption = "Command";
			this.txtCommand.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.txtCommand.Location = new System.Drawing.Point(68, 2);
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.Size = new System.Drawing.Size(519, 21);
			this.txtCommand.TabIndex = 1;
			this.txtCommand.Text = "";
			this.txtCommand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommand_KeyPress);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(544, 392);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 38);
			this.btnClose.TabIndex = 10;
			this.btnClose.Tag = "Close32";
			this.btnClose.Text = "Close";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// con
			// 
			this.con.ConnectionString = "data source=dbserver.example;initial catalog=Evolution;integrated security=SSPI;persi" +
				"st security info=False;workstation id=WORKSTATION01;packet size=4096";
			// 
			// daCommand
			// 
			this.daCommand.DeleteCommand = this.sqlDeleteCommand1;
			this.daCommand.InsertCommand = this.sqlInsertCommand1;
			this.daCommand.SelectCommand = this.sqlSelectCommand1;
			this.daCommand.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								 new System.Data.Common.DataTableMapping("Table", "Users", new System.Data.Common.DataColumnMapping[] {
																																																		   new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																		   new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																		   new System.Data.Common.DataColumnMapping("OwnerID", "OwnerID"),
																																																		   new System.Data.Common.DataColumnMapping("UserName", "UserName"),
																																																		   new System.Data.Common.DataColumnMapping("Password", "Password"),
																																																		   new System.Data.Common.DataColumnMapping("FullName", "FullName"),
																																																		   new System.Data.Common.DataColumnMapping("UserTypeID", "UserTypeID"),
																																																		   new System.Data.Common.DataColumnMapping("Sex", "Sex"),
																																																		   new System.Data.Common.DataColumnMapping("Address", "Address"),
																																																		   new System.Data.Common.DataColumnMapping("Note", "Note"),
																																																		   new System.Data.Common.DataColumnMapping("ProductWebsite", "ProductWebsite"),
																																																		   new System.Data.Common.DataColumnMapping("pop3Server", "pop3Server"),
																																																		   new System.Data.Common.DataColumnMapping("smtpServer", "smtpServer"),
																																																		   new System.Data.Common.DataColumnMapping("MailLogin", "MailLogin"),
																																																		   new System.Data.Common.DataColumnMapping("MailPassword", "MailPassword"),
																																																		   new System.Data.Common.DataColumnMapping("RequiresSMTPLogin", "RequiresSMTPLogin"),
																																																		   new System.Data.Common.DataColumnMapping("checkEmailInterval", "checkEmailInterval"),
																																																		   new System.Data.Common.DataColumnMapping("LeaveOnServer", "LeaveOnServer"),
																																																		   new System.Data.Common.DataColumnMapping("Email", "Email"),
																																																		   new System.Data.Common.DataColumnMapping("TerritoryID", "TerritoryID"),
																																																		   new System.Data.Common.DataColumnMapping("Signature", "Signature"),
																																																		   new System.Data.Common.DataColumnMapping("SignatureAlways", "SignatureAlways"),
																																																		   new System.Data.Common.DataColumnMapping("isManager", "isManager"),
																																																		   new System.Data.Common.DataColumnMapping("ActivationDate", "ActivationDate"),
																																																		   new System.Data.Common.DataColumnMapping("DeactivationDate", "DeactivationDate"),
																																																		   new System.Data.Common.DataColumnMapping("HomePhone", "HomePhone"),
																																																		   new System.Data.Common.DataColumnMapping("BusinessPhone", "BusinessPhone"),
																																																		   new System.Data.Common.DataColumnMapping("BusinessExt", "BusinessExt"),
																																																		   new System.Data.Common.DataColumnMapping("Fax", "Fax"),
																																																		   new System.Data.Common.DataColumnMapping("Pager", "Pager"),
																																																		   new System.Data.Common.DataColumnMapping("PagerExt", "PagerExt"),
																																																		   new System.Data.Common.DataColumnMapping("Cell", "Cell"),
																																																		   new System.Data.Common.DataColumnMapping("ConfirmDeletions", "ConfirmDeletions"),
																																																		   new System.Data.Common.DataColumnMapping("MillageReembursement", "MillageReembursement"),
																																																		   new System.Data.Common.DataColumnMapping("checkEmailOnStart", "checkEmailOnStart")})});
			this.daCommand.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM Users WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = @"INSERT INTO Users(ID, Modified, OwnerID, UserName, Password, FullName, UserTypeID, Sex, Address, Note, ProductWebsite, pop3Server, smtpServer, MailLogin, MailPassword, RequiresSMTPLogin, checkEmailInterval, LeaveOnServer, Email, TerritoryID, Signature, SignatureAlways, isManager, ActivationDate, DeactivationDate, HomePhone, BusinessPhone, BusinessExt, Fax, Pager, PagerExt, Cell, ConfirmDeletions, MillageReembursement, checkEmailOnStart) VALUES (@ID, @Modified, @OwnerID, @UserName, @Password, @FullName, @UserTypeID, @Sex, @Address, @Note, @ProductWebsite, @pop3Server, @smtpServer, @MailLogin, @MailPassword, @RequiresSMTPLogin, @checkEmailInterval, @LeaveOnServer, @Email, @TerritoryID, @Signature, @SignatureAlways, @isManager, @ActivationDate, @DeactivationDate, @HomePhone, @BusinessPhone, @BusinessExt, @Fax, @Pager, @PagerExt, @Cell, @ConfirmDeletions, @MillageReembursement, @checkEmailOnStart); SELECT ID, Modified, OwnerID, UserName, Password, FullName, UserTypeID, Sex, Address, Note, ProductWebsite, pop3Server, smtpServer, MailLogin, MailPassword, RequiresSMTPLogin, checkEmailInterval, LeaveOnServer, Email, TerritoryID, Signature, SignatureAlways, isManager, ActivationDate, DeactivationDate, HomePhone, BusinessPhone, BusinessExt, Fax, Pager, PagerExt, Cell, ConfirmDeletions, MillageReembursement, checkEmailOnStart FROM Users WHERE (ID = @ID)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Modified", System.Data.SqlDbType.DateTime, 8, "Modified"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerID", System.Data.SqlDbType.UniqueIdentifier, 16, "OwnerID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 15, "UserName"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.NVarChar, 15, "Password"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FullName", System.Data.SqlDbType.NVarChar, 150, "FullName"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserTypeID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserTypeID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Sex", System.Data.SqlDbType.NVarChar, 1, "Sex"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.NVarChar, 255, "Address"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 1073741823, "Note"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductWebsite", System.Data.SqlDbType.Bit, 1, "ProductWebsite"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@pop3Server", System.Data.SqlDbType.NVarChar, 255, "pop3Server"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@smtpServer", System.Data.SqlDbType.NVarChar, 255, "smtpServer"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MailLogin", System.Data.SqlDbType.NVarChar, 25, "MailLogin"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MailPassword", System.Data.SqlDbType.NVarChar, 25, "MailPassword"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RequiresSMTPLogin", System.Data.SqlDbType.Bit, 1, "RequiresSMTPLogin"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@checkEmailInterval", System.Data.SqlDbType.TinyInt, 1, "checkEmailInterval"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaveOnServer", System.Data.SqlDbType.Bit, 1, "LeaveOnServer"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.NVarChar, 255, "Email"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TerritoryID", System.Data.SqlDbType.NVarChar, 50, "TerritoryID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Signature", System.Data.SqlDbType.NVarChar, 1073741823, "Signature"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SignatureAlways", System.Data.SqlDbType.Bit, 1, "SignatureAlways"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@isManager", System.Data.SqlDbType.Bit, 1, "isManager"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ActivationDate", System.Data.SqlDbType.DateTime, 8, "ActivationDate"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DeactivationDate", System.Data.SqlDbType.DateTime, 8, "DeactivationDate"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HomePhone", System.Data.SqlDbType.VarChar, 25, "HomePhone"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BusinessPhone", System.Data.SqlDbType.VarChar, 25, "BusinessPhone"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BusinessExt", System.Data.SqlDbType.VarChar, 6, "BusinessExt"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Fax", System.Data.SqlDbType.VarChar, 25, "Fax"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pager", System.Data.SqlDbType.VarChar, 25, "Pager"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PagerExt", System.Data.SqlDbType.VarChar, 6, "PagerExt"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cell", System.Data.SqlDbType.VarChar, 25, "Cell"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ConfirmDeletions", System.Data.SqlDbType.Bit, 1, "ConfirmDeletions"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MillageReembursement", System.Data.SqlDbType.Money, 4, "MillageReembursement"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@checkEmailOnStart", System.Data.SqlDbType.Bit, 1, "checkEmailOnStart"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, OwnerID, UserName, Password, FullName, UserTypeID, Sex, Addr" +
				"ess, Note, ProductWebsite, pop3Server, smtpServer, MailLogin, MailPassword, Requ" +
				"iresSMTPLogin, checkEmailInterval, LeaveOnServer, Email, TerritoryID, Signature" +
				", SignatureAlways, isManager, ActivationDate, DeactivationDate, HomePhone, Busin" +
				"essPhone, BusinessExt, Fax, Pager, PagerExt, Cell, ConfirmDeletions, MillageReem" +
				"bursement, checkEmailOnStart FROM Users";
			this.sqlSelectCommand1.Connection = this.con;
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE Users SET ID = @ID, Modified = @Modified, OwnerID = @OwnerID, UserName = @UserName, Password = @Password, FullName = @FullName, UserTypeID = @UserTypeID, Sex = @Sex, Address = @Address, Note = @Note, ProductWebsite = @ProductWebsite, pop3Server = @pop3Server, smtpServer = @smtpServer, MailLogin = @MailLogin, MailPassword = @MailPassword, RequiresSMTPLogin = @RequiresSMTPLogin, checkEmailInterval = @checkEmailInterval, LeaveOnServer = @LeaveOnServer, Email = @Email, TerritoryID = @TerritoryID, Signature = @Signature, SignatureAlways = @SignatureAlways, isManager = @isManager, ActivationDate = @ActivationDate, DeactivationDate = @DeactivationDate, HomePhone = @HomePhone, BusinessPhone = @BusinessPhone, BusinessExt = @BusinessExt, Fax = @Fax, Pager = @Pager, PagerExt = @PagerExt, Cell = @Cell, ConfirmDeletions = @ConfirmDeletions, MillageReembursement = @MillageReembursement, checkEmailOnStart = @checkEmailOnStart WHERE (ID = @Original_ID); SELECT ID, Modified, OwnerID, UserName, Password, FullName, UserTypeID, Sex, Address, Note, ProductWebsite, pop3Server, smtpServer, MailLogin, MailPassword, RequiresSMTPLogin, checkEmailInterval, LeaveOnServer, Email, TerritoryID, Signature, SignatureAlways, isManager, ActivationDate, DeactivationDate, HomePhone, BusinessPhone, BusinessExt, Fax, Pager, PagerExt, Cell, ConfirmDeletions, MillageReembursement, checkEmailOnStart FROM Users WHERE (ID = @ID)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Modified", System.Data.SqlDbType.DateTime, 8, "Modified"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OwnerID", System.Data.SqlDbType.UniqueIdentifier, 16, "OwnerID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserName", System.Data.SqlDbType.NVarChar, 15, "UserName"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Password", System.Data.SqlDbType.NVarChar, 15, "Password"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FullName", System.Data.SqlDbType.NVarChar, 150, "FullName"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserTypeID", System.Data.SqlDbType.UniqueIdentifier, 16, "UserTypeID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Sex", System.Data.SqlDbType.NVarChar, 1, "Sex"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Address", System.Data.SqlDbType.NVarChar, 255, "Address"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 1073741823, "Note"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductWebsite", System.Data.SqlDbType.Bit, 1, "ProductWebsite"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@pop3Server", System.Data.SqlDbType.NVarChar, 255, "pop3Server"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@smtpServer", System.Data.SqlDbType.NVarChar, 255, "smtpServer"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MailLogin", System.Data.SqlDbType.NVarChar, 25, "MailLogin"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MailPassword", System.Data.SqlDbType.NVarChar, 25, "MailPassword"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RequiresSMTPLogin", System.Data.SqlDbType.Bit, 1, "RequiresSMTPLogin"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@checkEmailInterval", System.Data.SqlDbType.TinyInt, 1, "checkEmailInterval"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaveOnServer", System.Data.SqlDbType.Bit, 1, "LeaveOnServer"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Email", System.Data.SqlDbType.NVarChar, 255, "Email"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TerritoryID", System.Data.SqlDbType.NVarChar, 50, "TerritoryID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Signature", System.Data.SqlDbType.NVarChar, 1073741823, "Signature"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SignatureAlways", System.Data.SqlDbType.Bit, 1, "SignatureAlways"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@isManager", System.Data.SqlDbType.Bit, 1, "isManager"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ActivationDate", System.Data.SqlDbType.DateTime, 8, "ActivationDate"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DeactivationDate", System.Data.SqlDbType.DateTime, 8, "DeactivationDate"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@HomePhone", System.Data.SqlDbType.VarChar, 25, "HomePhone"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BusinessPhone", System.Data.SqlDbType.VarChar, 25, "BusinessPhone"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BusinessExt", System.Data.SqlDbType.VarChar, 6, "BusinessExt"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Fax", System.Data.SqlDbType.VarChar, 25, "Fax"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Pager", System.Data.SqlDbType.VarChar, 25, "Pager"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PagerExt", System.Data.SqlDbType.VarChar, 6, "PagerExt"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cell", System.Data.SqlDbType.VarChar, 25, "Cell"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ConfirmDeletions", System.Data.SqlDbType.Bit, 1, "ConfirmDeletions"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MillageReembursement", System.Data.SqlDbType.Money, 4, "MillageReembursement"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@checkEmailOnStart", System.Data.SqlDbType.Bit, 1, "checkEmailOnStart"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// tabs
			// 
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabs.Controls.Add(this.pnlQueries);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.HotTrack = true;
			this.tabs.Location = new System.Drawing.Point(2, 3);
			this.tabs.Name = "tabs";
			this.tabs.SelectedTab = this.pnlQueries;
			this.tabs.Size = new System.Drawing.Size(619, 386);
			this.tabs.TabIndex = 11;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
															   this.pnlQueries});
			// 
			// pnlQueries
			// 
			this.pnlQueries.Controls.Add(this.fgResults);
			this.pnlQueries.Controls.Add(this.txtCommand);
			this.pnlQueries.Controls.Add(this.btnCommandExecute);
			this.pnlQueries.Controls.Add(this.btnCommandSave);
			this.pnlQueries.Location = new System.Drawing.Point(2, 18);
			this.pnlQueries.Name = "pnlQueries";
			this.pnlQueries.Size = new System.Drawing.Size(615, 366);
			this.pnlQueries.TabIndex = 0;
			this.pnlQueries.Text = "Queries";
			this.pnlQueries.ThemeAware = true;
			// 
			// fgResults
			// 
			this.fgResults.BackColor = System.Drawing.SystemColors.Window;
			this.fgResults.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgResults.ColumnInfo = "1,1,0,0,0,90,Columns:0{Width:17;}\t";
			this.fgResults.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgResults.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgResults.Location = new System.Drawing.Point(2, 27);
			this.fgResults.Name = "fgResults";
			this.fgResults.Rows.Count = 2;
			this.fgResults.ShowCursor = true;
			this.fgResults.ShowErrors = true;
			this.fgResults.Size = new System.Drawing.Size(606, 291);
			this.fgResults.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;Fo" +
				"reColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highli" +
				"ght;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,Con" +
				"trolDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark" +
				";ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgResults.TabIndex = 15;
			// 
			// frmTechnicalSupport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(623, 432);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmTechnicalSupport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Technical Support Tools";
			this.Load += new System.EventHandler(this.frmTechnicalSupport_Load);
			this.Closed += new System.EventHandler(this.frmTechnicalSupport_Closed);
			this.tabs.ResumeLayout(false);
			this.pnlQueries.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgResults)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmTechnicalSupport_Load(object sender, System.EventArgs e)
		{
			WindowLayout.SetIcons(this);
			WindowLayout.SetWindowLocation(this);
		}

		private void frmTechnicalSupport_Closed(object sender, System.EventArgs e)
		{
			WindowLayout.SaveWindowLocation(this);
			// Only an open connection is closed here.
			if(con.State == ConnectionState.Open)
			{
				con.Close();
			}
		}

		private void btnCommandExecute_Click(object sender, System.EventArgs e)
		{
			//Determine if query is a select statement or an update/insert/delete
			//statement
			try
			{
				// A case-insensitive prefix test: "delete from X" matches DELETE, but leading
				// spaces send the text down the query path.
				if(txtCommand.Text.ToUpper().StartsWith("UPDATE") || 
					txtCommand.Text.ToUpper().StartsWith("INSERT") || 
					txtCommand.Text.ToUpper().StartsWith("DELETE"))
				{
					// The grid is not refreshed on this path, so saving is turned off.
					btnCommandSave.Enabled = false;
					int intRowsAffected = SQLUtils.ExecuteCmd(txtCommand.Text);
					MessageBox.Show(this, intRowsAffected.ToString() + " Rows Affected");
				}
				else
				{
					daCommand.SelectCommand.CommandText = txtCommand.Text;
					daCommand.SelectCommand.Connection = con;
					daCommand.UpdateCommand.Connection = con;
					daCommand.InsertCommand.Connection = con;
					daCommand.DeleteCommand.Connection = con;

					// Reset drops the columns as well as the rows, so a query with different
					// columns starts from a fresh schema.
					dtResults.Reset();
					SqlCommandBuilder bld = new SqlCommandBuilder(daCommand);
					// Makes the builder discard commands built from the previous select text.
					bld.RefreshSchema();
					daCommand.Fill(dtResults);

					// Clearing the source first makes the grid rebind even though it is the same
					// table object.
					fgResults.DataSource = null;
					fgResults.DataSource = dtResults;
					//set button enable properites
					btnCommandSave.Enabled = (fgResults.Rows.Count > 0);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "There was an error executing your command. Please try again.\r\nError: " + ex.Message);
			}
		}

		/// <summary>
		/// Writes the grid's edits back to the table of the last SELECT, through the commands that a command builder
		/// makes from it.
		/// </summary>
		private void btnCommandSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The builder derives write commands from the current select. That select needs a
				// key or unique column, or building them throws and the catch below reports it.
				SqlCommandBuilder bld = new SqlCommandBuilder(daCommand);
				daCommand.UpdateCommand = bld.GetUpdateCommand();
				daCommand.InsertCommand = bld.GetInsertCommand();
				daCommand.DeleteCommand = bld.GetDeleteCommand();
				MessageBox.Show(this, daCommand.Update(dtResults).ToString() + " Rows Affected");
			}
			catch(Exception ex)
			{
				MessageBox.Show(this, "There was an error saving your changes. Please try again.\r\nError: " + ex.Message);
			}
		}

		private void txtCommand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter runs the command, and Handled stops the key from reaching the text box.
			if(e.KeyChar == '\r')
			{
				btnCommandExecute_Click(sender, EventArgs.Empty);
				e.Handled = true;
			}
		}
	}
}
