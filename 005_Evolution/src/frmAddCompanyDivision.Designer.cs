using System;

namespace Evolution
{
	public partial class frmAddCompanyDivision
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label6 = new System.Windows.Forms.Label();
			this.txtName = new Caltanex.TextBoxEx();
			this.btnOpenPhoto = new Caltanex.HiButton();
			this.btnPhotoNew = new Caltanex.HiButton();
			this.btnPhotoDelete = new Caltanex.HiButton();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.btnAddress = new Caltanex.HiButton();
			this.txtAddress = new Caltanex.TextBoxEx();
			this.btnSecondaryAddress = new Caltanex.HiButton();
			this.txtSecondaryAddress = new Caltanex.TextBoxEx();
			this.label3 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.txtPhone1 = new Caltanex.TextBoxEx();
			this.txtPhone = new Caltanex.TextBoxEx();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxEx2 = new Caltanex.TextBoxEx();
			this.txtPhone2Ext = new Caltanex.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxEx5 = new Caltanex.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxEx6 = new Caltanex.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxEx7 = new Caltanex.TextBoxEx();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.textBoxEx14 = new Caltanex.TextBoxEx();
			this.txtSecondaryPhone1Ext = new Caltanex.TextBoxEx();
			this.label27 = new System.Windows.Forms.Label();
			this.textBoxEx13 = new Caltanex.TextBoxEx();
			this.SecondaryPhone2Ext = new Caltanex.TextBoxEx();
			this.label24 = new System.Windows.Forms.Label();
			this.textBoxEx10 = new Caltanex.TextBoxEx();
			this.label23 = new System.Windows.Forms.Label();
			this.textBoxEx9 = new Caltanex.TextBoxEx();
			this.label22 = new System.Windows.Forms.Label();
			this.textBoxEx8 = new Caltanex.TextBoxEx();
			this.label8 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtEmail = new Caltanex.TextBoxEx();
			this.label9 = new System.Windows.Forms.Label();
			this.txtWWW = new Caltanex.TextBoxEx();
			this.fgEmployees = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnUserNew = new Caltanex.HiButton();
			this.btnUserDelete = new Caltanex.HiButton();
			this.fgAccounts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnAccountsNewRoot = new Caltanex.HiButton();
			this.btnAccountsNew = new Caltanex.HiButton();
			this.btnAccountsDelete = new Caltanex.HiButton();
			this.fgTaxes = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnTaxNew = new Caltanex.HiButton();
			this.btnTaxDelete = new Caltanex.HiButton();
			this.tDefaultBankAccount = new Caltanex.TreeCombo();
			this.tTrustAccount = new Caltanex.TreeCombo();
			this.tARAccount = new Caltanex.TreeCombo();
			this.tAPAccount = new Caltanex.TreeCombo();
			this.tInventoryLiabilityAccount = new Caltanex.TreeCombo();
			this.tDamagedGoods = new Caltanex.TreeCombo();
			this.tDiscountAccount = new Caltanex.TreeCombo();
			this.tRebateAccount = new Caltanex.TreeCombo();
			this.label21 = new System.Windows.Forms.Label();
			this.tIncomeAccount = new Caltanex.TreeCombo();
			this.tCOGSAccount = new Caltanex.TreeCombo();
			this.tInventoryAccount = new Caltanex.TreeCombo();
			this.btnApplyProductAccountingDefaults = new Caltanex.HiButton();
			this.cboClearingMethod = new Caltanex.ComboBoxEx();
			this.cboFiscalYearLabel = new Caltanex.ComboBoxEx();
			this.dtFiscalStart = new Caltanex.DateCombo();
			this.chkAllowDirectInvoicing = new Caltanex.CheckBoxXP();
			this.chkInvoiceOnOrderComplete = new Caltanex.CheckBoxXP();
			this.chkReconciliation = new Caltanex.CheckBoxXP();
			this.chkAutoAccountNo = new Caltanex.CheckBoxXP();
			this.chkUseInventory = new Caltanex.CheckBoxXP();
			this.chkNonEvolutionSalesData = new Caltanex.CheckBoxXP();
			this.checkBox1 = new Caltanex.CheckBoxXP();
			this.chkInventoryOnOrder = new Caltanex.CheckBoxXP();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.cboAvailabilityType = new Caltanex.ComboBoxEx();
			this.txtMinPerShipment = new Caltanex.NumberEditor();
			this.fgDepartments = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDepartmentNew = new Caltanex.HiButton();
			this.btnDepartmentDelete = new Caltanex.HiButton();
			this.fgCustomReports = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnCustomReportsDelete = new Caltanex.HiButton();
			this.btnCustomReportsClearOverride = new Caltanex.HiButton();
			this.docs = new Evolution.Documents();
			this.htmlNotes = new Caltanex.HTMLEditor();
			this.daAccounts = new System.Data.SqlClient.SqlDataAdapter();
			this.daTaxes = new System.Data.SqlClient.SqlDataAdapter();
			this.daCompanyDivisionUsers = new System.Data.SqlClient.SqlDataAdapter();
			this.daDepartments = new System.Data.SqlClient.SqlDataAdapter();
			this.daCustomReports = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
			this.pnlGeneral = new Caltanex.Panel();
			this.pnlEmployees = new Caltanex.Panel();
			this.pnlAccounts = new Caltanex.Panel();
			this.pnlSalesTaxes = new Caltanex.Panel();
			this.pnlAccountingPreferences = new Caltanex.Panel();
			this.pnlDepartments = new Caltanex.Panel();
			this.pnlReports = new Caltanex.Panel();
			this.pnlDocuments = new Caltanex.Panel();
			this.pnlNotes = new Caltanex.Panel();
			this.tabs = new Caltanex.XPTabControl();
			this.dsAddCompanyDivision = new Evolution.dsAddCompanyDivision();
			this.components = new System.ComponentModel.Container();
			this.pnlGeneral.SuspendLayout();
			this.pnlEmployees.SuspendLayout();
			this.pnlAccounts.SuspendLayout();
			this.pnlSalesTaxes.SuspendLayout();
			this.pnlAccountingPreferences.SuspendLayout();
			this.pnlDepartments.SuspendLayout();
			this.pnlReports.SuspendLayout();
			this.pnlDocuments.SuspendLayout();
			this.pnlNotes.SuspendLayout();
			this.tabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "CompanyDivisions";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// dsAddCompanyDivision
			// 
			this.dsAddCompanyDivision.DataSetName = "dsAddCompanyDivision";
			// 
			// daAccounts
			// 
			this.daAccounts.DeleteCommand = this.sqlDeleteCommand1;
			this.daAccounts.InsertCommand = this.sqlInsertCommand1;
			this.daAccounts.SelectCommand = this.sqlSelectCommand1;
			this.daAccounts.UpdateCommand = this.sqlUpdateCommand1;
			this.daAccounts.TableMappings.Add("Table", "CompanyDivisionAccounts");
			this.sqlSelectCommand1.CommandText = "SELECT ID, CompanyDivisionID, ParentAccountID, Name, Description, AccountNo, OpeningBalance, OpeningDate, Type FROM CompanyDivisionAccounts WHERE (CompanyDivisionID = @CompanyDivisionID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlInsertCommand1.CommandText = "INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, ParentAccountID, Name, Description, AccountNo, OpeningBalance, OpeningDate, Type) VALUES (@ID, @CompanyDivisionID, @ParentAccountID, @Name, @Description, @AccountNo, @OpeningBalance, @OpeningDate, @Type)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlUpdateCommand1.CommandText = "UPDATE CompanyDivisionAccounts SET CompanyDivisionID = @CompanyDivisionID, ParentAccountID = @ParentAccountID, Name = @Name, Description = @Description, AccountNo = @AccountNo, OpeningBalance = @OpeningBalance, OpeningDate = @OpeningDate, Type = @Type, Modified = GETUTCDATE() WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlDeleteCommand1.CommandText = "DELETE FROM CompanyDivisionAccounts WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentAccountID", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentAccountID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 0, "Name"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 0, "Description"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AccountNo", System.Data.SqlDbType.NVarChar, 0, "AccountNo"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OpeningBalance", System.Data.SqlDbType.Money, 0, "OpeningBalance"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OpeningDate", System.Data.SqlDbType.DateTime, 0, "OpeningDate"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 0, "Type"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ParentAccountID", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentAccountID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 0, "Name"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 0, "Description"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AccountNo", System.Data.SqlDbType.NVarChar, 0, "AccountNo"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OpeningBalance", System.Data.SqlDbType.Money, 0, "OpeningBalance"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OpeningDate", System.Data.SqlDbType.DateTime, 0, "OpeningDate"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 0, "Type"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daTaxes
			// 
			this.daTaxes.DeleteCommand = this.sqlDeleteCommand2;
			this.daTaxes.InsertCommand = this.sqlInsertCommand2;
			this.daTaxes.SelectCommand = this.sqlSelectCommand3;
			this.daTaxes.UpdateCommand = this.sqlUpdateCommand2;
			this.daTaxes.TableMappings.Add("Table", "CompanyDivisionTaxes");
			this.sqlSelectCommand3.CommandText = "SELECT ID, CompanyDivisionID, Name, Amount, AccountID, ExpenseAccountID, Expense, StateSpecific, State, CountrySpecific, DoNotChargeTaxID FROM CompanyDivisionTaxes WHERE (CompanyDivisionID = @CompanyDivisionID)";
			this.sqlSelectCommand3.Connection = this.con;
			this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlInsertCommand2.CommandText = "INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, Amount, AccountID, ExpenseAccountID, Expense, StateSpecific, State, CountrySpecific, DoNotChargeTaxID) VALUES (@ID, @CompanyDivisionID, @Name, @Amount, @AccountID, @ExpenseAccountID, @Expense, @StateSpecific, @State, @CountrySpecific, @DoNotChargeTaxID)";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlUpdateCommand2.CommandText = "UPDATE CompanyDivisionTaxes SET CompanyDivisionID = @CompanyDivisionID, Name = @Name, Amount = @Amount, AccountID = @AccountID, ExpenseAccountID = @ExpenseAccountID, Expense = @Expense, StateSpecific = @StateSpecific, State = @State, CountrySpecific = @CountrySpecific, DoNotChargeTaxID = @DoNotChargeTaxID, Modified = GETUTCDATE() WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlDeleteCommand2.CommandText = "DELETE FROM CompanyDivisionTaxes WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 0, "Name"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 0, "Amount"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AccountID", System.Data.SqlDbType.UniqueIdentifier, 0, "AccountID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExpenseAccountID", System.Data.SqlDbType.UniqueIdentifier, 0, "ExpenseAccountID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Expense", System.Data.SqlDbType.Bit, 0, "Expense"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StateSpecific", System.Data.SqlDbType.Bit, 0, "StateSpecific"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 0, "State"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CountrySpecific", System.Data.SqlDbType.Bit, 0, "CountrySpecific"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DoNotChargeTaxID", System.Data.SqlDbType.UniqueIdentifier, 0, "DoNotChargeTaxID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 0, "Name"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 0, "Amount"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@AccountID", System.Data.SqlDbType.UniqueIdentifier, 0, "AccountID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ExpenseAccountID", System.Data.SqlDbType.UniqueIdentifier, 0, "ExpenseAccountID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Expense", System.Data.SqlDbType.Bit, 0, "Expense"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StateSpecific", System.Data.SqlDbType.Bit, 0, "StateSpecific"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@State", System.Data.SqlDbType.NVarChar, 0, "State"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CountrySpecific", System.Data.SqlDbType.Bit, 0, "CountrySpecific"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DoNotChargeTaxID", System.Data.SqlDbType.UniqueIdentifier, 0, "DoNotChargeTaxID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daCompanyDivisionUsers
			// 
			this.daCompanyDivisionUsers.DeleteCommand = this.sqlDeleteCommand3;
			this.daCompanyDivisionUsers.InsertCommand = this.sqlInsertCommand3;
			this.daCompanyDivisionUsers.SelectCommand = this.sqlSelectCommand4;
			this.daCompanyDivisionUsers.UpdateCommand = this.sqlUpdateCommand3;
			this.daCompanyDivisionUsers.TableMappings.Add("Table", "CompanyDivisionUsers");
			this.sqlSelectCommand4.CommandText = "SELECT ID, CompanyDivisionID, UserID, Extension FROM CompanyDivisionUsers WHERE (CompanyDivisionID = @CompanyDivisionID)";
			this.sqlSelectCommand4.Connection = this.con;
			this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlInsertCommand3.CommandText = "INSERT INTO CompanyDivisionUsers (ID, CompanyDivisionID, UserID, Extension) VALUES (@ID, @CompanyDivisionID, @UserID, @Extension)";
			this.sqlInsertCommand3.Connection = this.con;
			this.sqlUpdateCommand3.CommandText = "UPDATE CompanyDivisionUsers SET CompanyDivisionID = @CompanyDivisionID, UserID = @UserID, Extension = @Extension, Modified = GETUTCDATE() WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand3.Connection = this.con;
			this.sqlDeleteCommand3.CommandText = "DELETE FROM CompanyDivisionUsers WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand3.Connection = this.con;
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 0, "UserID"));
			this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Extension", System.Data.SqlDbType.NVarChar, 0, "Extension"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", System.Data.SqlDbType.UniqueIdentifier, 0, "UserID"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Extension", System.Data.SqlDbType.NVarChar, 0, "Extension"));
			this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daDepartments
			// 
			this.daDepartments.DeleteCommand = this.sqlDeleteCommand4;
			this.daDepartments.InsertCommand = this.sqlInsertCommand4;
			this.daDepartments.SelectCommand = this.sqlSelectCommand2;
			this.daDepartments.UpdateCommand = this.sqlUpdateCommand4;
			this.daDepartments.TableMappings.Add("Table", "CompanyDivisionDepartments");
			this.sqlSelectCommand2.CommandText = "SELECT ID, CompanyDivisionID, Name FROM CompanyDivisionDepartments WHERE (CompanyDivisionID = @CompanyDivisionID)";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			this.sqlInsertCommand4.CommandText = "INSERT INTO CompanyDivisionDepartments (ID, CompanyDivisionID, Name) VALUES (@ID, @CompanyDivisionID, @Name)";
			this.sqlInsertCommand4.Connection = this.con;
			this.sqlUpdateCommand4.CommandText = "UPDATE CompanyDivisionDepartments SET CompanyDivisionID = @CompanyDivisionID, Name = @Name, Modified = GETUTCDATE() WHERE (ID = @Original_ID)";
			this.sqlUpdateCommand4.Connection = this.con;
			this.sqlDeleteCommand4.CommandText = "DELETE FROM CompanyDivisionDepartments WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand4.Connection = this.con;
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 0, "Name"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 0, "ID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CompanyDivisionID"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 0, "Name"));
			this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// daCustomReports
			// 
			this.daCustomReports.SelectCommand = this.sqlSelectCommand5;
			this.daCustomReports.TableMappings.Add("Table", "CustomReports");
			this.sqlSelectCommand5.CommandText = "SELECT ID, Name FROM CustomReports WHERE (CompanyDivisionID = @DivisionID) ORDER BY Name";
			this.sqlSelectCommand5.Connection = this.con;
			this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@DivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 402);
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 397);
			this.lblSeparator.Size = new System.Drawing.Size(720, 1);
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlGeneral);
			this.tabs.Controls.Add(this.pnlEmployees);
			this.tabs.Controls.Add(this.pnlAccounts);
			this.tabs.Controls.Add(this.pnlSalesTaxes);
			this.tabs.Controls.Add(this.pnlAccountingPreferences);
			this.tabs.Controls.Add(this.pnlDepartments);
			this.tabs.Controls.Add(this.pnlReports);
			this.tabs.Controls.Add(this.pnlDocuments);
			this.tabs.Controls.Add(this.pnlNotes);
			this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabs.Location = new System.Drawing.Point(2, 146);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tabs.SelectedTab = this.pnlGeneral;
			this.tabs.Size = new System.Drawing.Size(694, 252);
			this.tabs.TabIndex = 10;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {this.pnlGeneral, this.pnlEmployees, this.pnlAccounts, this.pnlSalesTaxes, this.pnlAccountingPreferences, this.pnlDepartments, this.pnlReports, this.pnlDocuments, this.pnlNotes});
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			// 
			// pnlGeneral
			// 
			this.pnlGeneral.Controls.Add(this.label3);
			this.pnlGeneral.Controls.Add(this.label11);
			this.pnlGeneral.Controls.Add(this.txtPhone1);
			this.pnlGeneral.Controls.Add(this.txtPhone);
			this.pnlGeneral.Controls.Add(this.label5);
			this.pnlGeneral.Controls.Add(this.textBoxEx2);
			this.pnlGeneral.Controls.Add(this.txtPhone2Ext);
			this.pnlGeneral.Controls.Add(this.label2);
			this.pnlGeneral.Controls.Add(this.textBoxEx5);
			this.pnlGeneral.Controls.Add(this.label1);
			this.pnlGeneral.Controls.Add(this.textBoxEx6);
			this.pnlGeneral.Controls.Add(this.label4);
			this.pnlGeneral.Controls.Add(this.textBoxEx7);
			this.pnlGeneral.Controls.Add(this.label28);
			this.pnlGeneral.Controls.Add(this.label29);
			this.pnlGeneral.Controls.Add(this.textBoxEx14);
			this.pnlGeneral.Controls.Add(this.txtSecondaryPhone1Ext);
			this.pnlGeneral.Controls.Add(this.label27);
			this.pnlGeneral.Controls.Add(this.textBoxEx13);
			this.pnlGeneral.Controls.Add(this.SecondaryPhone2Ext);
			this.pnlGeneral.Controls.Add(this.label24);
			this.pnlGeneral.Controls.Add(this.textBoxEx10);
			this.pnlGeneral.Controls.Add(this.label23);
			this.pnlGeneral.Controls.Add(this.textBoxEx9);
			this.pnlGeneral.Controls.Add(this.label22);
			this.pnlGeneral.Controls.Add(this.textBoxEx8);
			this.pnlGeneral.Controls.Add(this.label8);
			this.pnlGeneral.Controls.Add(this.label13);
			this.pnlGeneral.Controls.Add(this.txtEmail);
			this.pnlGeneral.Controls.Add(this.label9);
			this.pnlGeneral.Controls.Add(this.txtWWW);
			this.pnlGeneral.Location = new System.Drawing.Point(2, 20);
			this.pnlGeneral.Name = "pnlGeneral";
			this.pnlGeneral.Size = new System.Drawing.Size(690, 230);
			this.pnlGeneral.TabIndex = 0;
			this.pnlGeneral.Text = "General";
			this.pnlGeneral.ThemeAware = true;
			// 
			// pnlEmployees
			// 
			this.pnlEmployees.Controls.Add(this.fgEmployees);
			this.pnlEmployees.Controls.Add(this.btnUserNew);
			this.pnlEmployees.Controls.Add(this.btnUserDelete);
			this.pnlEmployees.Location = new System.Drawing.Point(2, 20);
			this.pnlEmployees.Name = "pnlEmployees";
			this.pnlEmployees.Size = new System.Drawing.Size(690, 230);
			this.pnlEmployees.TabIndex = 1;
			this.pnlEmployees.Text = "Employees";
			this.pnlEmployees.ThemeAware = true;
			// 
			// pnlAccounts
			// 
			this.pnlAccounts.Controls.Add(this.fgAccounts);
			this.pnlAccounts.Controls.Add(this.btnAccountsNewRoot);
			this.pnlAccounts.Controls.Add(this.btnAccountsNew);
			this.pnlAccounts.Controls.Add(this.btnAccountsDelete);
			this.pnlAccounts.Location = new System.Drawing.Point(2, 20);
			this.pnlAccounts.Name = "pnlAccounts";
			this.pnlAccounts.Size = new System.Drawing.Size(690, 230);
			this.pnlAccounts.TabIndex = 2;
			this.pnlAccounts.Text = "Accounts";
			this.pnlAccounts.ThemeAware = true;
			// 
			// pnlSalesTaxes
			// 
			this.pnlSalesTaxes.Controls.Add(this.fgTaxes);
			this.pnlSalesTaxes.Controls.Add(this.btnTaxNew);
			this.pnlSalesTaxes.Controls.Add(this.btnTaxDelete);
			this.pnlSalesTaxes.Location = new System.Drawing.Point(2, 20);
			this.pnlSalesTaxes.Name = "pnlSalesTaxes";
			this.pnlSalesTaxes.Size = new System.Drawing.Size(690, 230);
			this.pnlSalesTaxes.TabIndex = 3;
			this.pnlSalesTaxes.Text = "Sales Taxes";
			this.pnlSalesTaxes.ThemeAware = true;
			// 
			// pnlAccountingPreferences
			// 
			this.pnlAccountingPreferences.AutoScroll = true;
			this.pnlAccountingPreferences.Controls.Add(this.tDefaultBankAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tTrustAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tARAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tAPAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tInventoryLiabilityAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tDamagedGoods);
			this.pnlAccountingPreferences.Controls.Add(this.tDiscountAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tRebateAccount);
			this.pnlAccountingPreferences.Controls.Add(this.label21);
			this.pnlAccountingPreferences.Controls.Add(this.tIncomeAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tCOGSAccount);
			this.pnlAccountingPreferences.Controls.Add(this.tInventoryAccount);
			this.pnlAccountingPreferences.Controls.Add(this.btnApplyProductAccountingDefaults);
			this.pnlAccountingPreferences.Controls.Add(this.cboClearingMethod);
			this.pnlAccountingPreferences.Controls.Add(this.cboFiscalYearLabel);
			this.pnlAccountingPreferences.Controls.Add(this.dtFiscalStart);
			this.pnlAccountingPreferences.Controls.Add(this.chkAllowDirectInvoicing);
			this.pnlAccountingPreferences.Controls.Add(this.chkInvoiceOnOrderComplete);
			this.pnlAccountingPreferences.Controls.Add(this.chkReconciliation);
			this.pnlAccountingPreferences.Controls.Add(this.chkAutoAccountNo);
			this.pnlAccountingPreferences.Controls.Add(this.chkUseInventory);
			this.pnlAccountingPreferences.Controls.Add(this.chkNonEvolutionSalesData);
			this.pnlAccountingPreferences.Controls.Add(this.checkBox1);
			this.pnlAccountingPreferences.Controls.Add(this.cboAvailabilityType);
			this.pnlAccountingPreferences.Controls.Add(this.txtMinPerShipment);
			this.pnlAccountingPreferences.Location = new System.Drawing.Point(2, 20);
			this.pnlAccountingPreferences.Name = "pnlAccountingPreferences";
			this.pnlAccountingPreferences.Size = new System.Drawing.Size(690, 230);
			this.pnlAccountingPreferences.TabIndex = 4;
			this.pnlAccountingPreferences.Text = "Accounting Preferences";
			this.pnlAccountingPreferences.ThemeAware = true;
			// 
			// pnlDepartments
			// 
			this.pnlDepartments.Controls.Add(this.fgDepartments);
			this.pnlDepartments.Controls.Add(this.btnDepartmentNew);
			this.pnlDepartments.Controls.Add(this.btnDepartmentDelete);
			this.pnlDepartments.Location = new System.Drawing.Point(2, 20);
			this.pnlDepartments.Name = "pnlDepartments";
			this.pnlDepartments.Size = new System.Drawing.Size(690, 230);
			this.pnlDepartments.TabIndex = 5;
			this.pnlDepartments.Text = "Departments";
			this.pnlDepartments.ThemeAware = true;
			// 
			// pnlReports
			// 
			this.pnlReports.Controls.Add(this.fgCustomReports);
			this.pnlReports.Controls.Add(this.btnCustomReportsDelete);
			this.pnlReports.Controls.Add(this.btnCustomReportsClearOverride);
			this.pnlReports.Location = new System.Drawing.Point(2, 20);
			this.pnlReports.Name = "pnlReports";
			this.pnlReports.Size = new System.Drawing.Size(690, 230);
			this.pnlReports.TabIndex = 6;
			this.pnlReports.Text = "Reports";
			this.pnlReports.ThemeAware = true;
			// 
			// pnlDocuments
			// 
			this.pnlDocuments.Controls.Add(this.docs);
			this.pnlDocuments.Location = new System.Drawing.Point(2, 20);
			this.pnlDocuments.Name = "pnlDocuments";
			this.pnlDocuments.Size = new System.Drawing.Size(690, 230);
			this.pnlDocuments.TabIndex = 7;
			this.pnlDocuments.Text = "Documents";
			this.pnlDocuments.ThemeAware = true;
			// 
			// pnlNotes
			// 
			this.pnlNotes.Controls.Add(this.htmlNotes);
			this.pnlNotes.Location = new System.Drawing.Point(2, 20);
			this.pnlNotes.Name = "pnlNotes";
			this.pnlNotes.Size = new System.Drawing.Size(690, 230);
			this.pnlNotes.TabIndex = 8;
			this.pnlNotes.Text = "Notes";
			this.pnlNotes.ThemeAware = true;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(6, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 16);
			this.label6.Text = "Name";
			// 
			// txtName
			// 
			this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtName, "Text");
			this.dataBinding.SetDataField(this.txtName, "Name");
			this.txtName.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtName.Location = new System.Drawing.Point(70, 6);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(400, 24);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// btnOpenPhoto
			// 
			this.btnOpenPhoto.Location = new System.Drawing.Point(632, 114);
			this.btnOpenPhoto.Name = "btnOpenPhoto";
			this.btnOpenPhoto.Size = new System.Drawing.Size(28, 28);
			this.btnOpenPhoto.Tag = "Open24";
			this.btnOpenPhoto.Click += new System.EventHandler(this.btnOpenPhoto_Click);
			// 
			// btnPhotoNew
			// 
			this.btnPhotoNew.Location = new System.Drawing.Point(600, 114);
			this.btnPhotoNew.Name = "btnPhotoNew";
			this.btnPhotoNew.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoNew.Tag = "ScanCapture24";
			this.btnPhotoNew.Click += new System.EventHandler(this.btnPhotoNew_Click);
			// 
			// btnPhotoDelete
			// 
			this.btnPhotoDelete.Location = new System.Drawing.Point(664, 114);
			this.btnPhotoDelete.Name = "btnPhotoDelete";
			this.btnPhotoDelete.Size = new System.Drawing.Size(28, 28);
			this.btnPhotoDelete.Tag = "Delete24";
			this.btnPhotoDelete.Click += new System.EventHandler(this.btnPhotoDelete_Click);
			// 
			// picPhoto
			// 
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPhoto.Location = new System.Drawing.Point(582, 4);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(110, 108);
			this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			// 
			// btnAddress
			// 
			this.btnAddress.Location = new System.Drawing.Point(6, 34);
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.Size = new System.Drawing.Size(60, 22);
			this.btnAddress.Text = "Address";
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// txtAddress
			// 
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtAddress, "Text");
			this.dataBinding.SetDataField(this.txtAddress, "Address");
			this.txtAddress.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtAddress.Multiline = true;
			this.txtAddress.Location = new System.Drawing.Point(70, 34);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(240, 80);
			this.txtAddress.TabIndex = 2;
			this.txtAddress.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// btnSecondaryAddress
			// 
			this.btnSecondaryAddress.Location = new System.Drawing.Point(316, 34);
			this.btnSecondaryAddress.Name = "btnSecondaryAddress";
			this.btnSecondaryAddress.Size = new System.Drawing.Size(100, 22);
			this.btnSecondaryAddress.Text = "Secondary Address";
			this.btnSecondaryAddress.Click += new System.EventHandler(this.btnSecondaryAddress_Click);
			// 
			// txtSecondaryAddress
			// 
			this.txtSecondaryAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtSecondaryAddress, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryAddress, "SecondaryAddress");
			this.txtSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtSecondaryAddress.Multiline = true;
			this.txtSecondaryAddress.Location = new System.Drawing.Point(420, 34);
			this.txtSecondaryAddress.Name = "txtSecondaryAddress";
			this.txtSecondaryAddress.Size = new System.Drawing.Size(156, 80);
			this.txtSecondaryAddress.TabIndex = 3;
			this.txtSecondaryAddress.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(200, 16);
			this.label3.Text = "Primary Phone Numbers";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(6, 26);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(60, 16);
			this.label11.Text = "Phone 1";
			// 
			// txtPhone1
			// 
			this.txtPhone1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtPhone1, "Text");
			this.dataBinding.SetDataField(this.txtPhone1, "Phone1");
			this.txtPhone1.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtPhone1.Location = new System.Drawing.Point(80, 22);
			this.txtPhone1.Name = "txtPhone1";
			this.txtPhone1.Size = new System.Drawing.Size(130, 24);
			this.txtPhone1.TabIndex = 1;
			this.txtPhone1.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// txtPhone
			// 
			this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtPhone, "Text");
			this.dataBinding.SetDataField(this.txtPhone, "Phone1Ext");
			this.txtPhone.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtPhone.Location = new System.Drawing.Point(214, 22);
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Size = new System.Drawing.Size(50, 24);
			this.txtPhone.TabIndex = 2;
			this.txtPhone.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(6, 52);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 16);
			this.label5.Text = "Phone 2";
			// 
			// textBoxEx2
			// 
			this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx2, "Text");
			this.dataBinding.SetDataField(this.textBoxEx2, "Phone2");
			this.textBoxEx2.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx2.Location = new System.Drawing.Point(80, 48);
			this.textBoxEx2.Name = "textBoxEx2";
			this.textBoxEx2.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx2.TabIndex = 3;
			this.textBoxEx2.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// txtPhone2Ext
			// 
			this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.txtPhone2Ext, "Phone2Ext");
			this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtPhone2Ext.Location = new System.Drawing.Point(214, 48);
			this.txtPhone2Ext.Name = "txtPhone2Ext";
			this.txtPhone2Ext.Size = new System.Drawing.Size(50, 24);
			this.txtPhone2Ext.TabIndex = 4;
			this.txtPhone2Ext.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 78);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 16);
			this.label2.Text = "Fax 1";
			// 
			// textBoxEx5
			// 
			this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx5, "Text");
			this.dataBinding.SetDataField(this.textBoxEx5, "Fax1");
			this.textBoxEx5.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx5.Location = new System.Drawing.Point(80, 74);
			this.textBoxEx5.Name = "textBoxEx5";
			this.textBoxEx5.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx5.TabIndex = 5;
			this.textBoxEx5.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.Text = "Fax 2";
			// 
			// textBoxEx6
			// 
			this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx6, "Text");
			this.dataBinding.SetDataField(this.textBoxEx6, "Fax2");
			this.textBoxEx6.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx6.Location = new System.Drawing.Point(80, 100);
			this.textBoxEx6.Name = "textBoxEx6";
			this.textBoxEx6.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx6.TabIndex = 6;
			this.textBoxEx6.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 130);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 16);
			this.label4.Text = "Toll Free";
			// 
			// textBoxEx7
			// 
			this.textBoxEx7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx7, "Text");
			this.dataBinding.SetDataField(this.textBoxEx7, "TollFree");
			this.textBoxEx7.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx7.Location = new System.Drawing.Point(80, 126);
			this.textBoxEx7.Name = "textBoxEx7";
			this.textBoxEx7.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx7.TabIndex = 7;
			this.textBoxEx7.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(290, 4);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(200, 16);
			this.label28.Text = "Secondary Phone Numbers";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(290, 26);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(60, 16);
			this.label29.Text = "Phone 1";
			// 
			// textBoxEx14
			// 
			this.textBoxEx14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx14, "Text");
			this.dataBinding.SetDataField(this.textBoxEx14, "SecondaryPhone1");
			this.textBoxEx14.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx14.Location = new System.Drawing.Point(364, 22);
			this.textBoxEx14.Name = "textBoxEx14";
			this.textBoxEx14.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx14.TabIndex = 8;
			this.textBoxEx14.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// txtSecondaryPhone1Ext
			// 
			this.txtSecondaryPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtSecondaryPhone1Ext, "Text");
			this.dataBinding.SetDataField(this.txtSecondaryPhone1Ext, "SecondaryPhone1Ext");
			this.txtSecondaryPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtSecondaryPhone1Ext.Location = new System.Drawing.Point(498, 22);
			this.txtSecondaryPhone1Ext.Name = "txtSecondaryPhone1Ext";
			this.txtSecondaryPhone1Ext.Size = new System.Drawing.Size(50, 24);
			this.txtSecondaryPhone1Ext.TabIndex = 9;
			this.txtSecondaryPhone1Ext.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(290, 52);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(60, 16);
			this.label27.Text = "Phone 2";
			// 
			// textBoxEx13
			// 
			this.textBoxEx13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx13, "Text");
			this.dataBinding.SetDataField(this.textBoxEx13, "SecondaryPhone2");
			this.textBoxEx13.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx13.Location = new System.Drawing.Point(364, 48);
			this.textBoxEx13.Name = "textBoxEx13";
			this.textBoxEx13.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx13.TabIndex = 10;
			this.textBoxEx13.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// SecondaryPhone2Ext
			// 
			this.SecondaryPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.SecondaryPhone2Ext, "Text");
			this.dataBinding.SetDataField(this.SecondaryPhone2Ext, "SecondaryPhone2Ext");
			this.SecondaryPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F);
			this.SecondaryPhone2Ext.Location = new System.Drawing.Point(498, 48);
			this.SecondaryPhone2Ext.Name = "SecondaryPhone2Ext";
			this.SecondaryPhone2Ext.Size = new System.Drawing.Size(50, 24);
			this.SecondaryPhone2Ext.TabIndex = 11;
			this.SecondaryPhone2Ext.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(290, 78);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(60, 16);
			this.label24.Text = "Fax 1";
			// 
			// textBoxEx10
			// 
			this.textBoxEx10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx10, "Text");
			this.dataBinding.SetDataField(this.textBoxEx10, "SecondaryFax1");
			this.textBoxEx10.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx10.Location = new System.Drawing.Point(364, 74);
			this.textBoxEx10.Name = "textBoxEx10";
			this.textBoxEx10.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx10.TabIndex = 12;
			this.textBoxEx10.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(290, 104);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(60, 16);
			this.label23.Text = "Fax 2";
			// 
			// textBoxEx9
			// 
			this.textBoxEx9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx9, "Text");
			this.dataBinding.SetDataField(this.textBoxEx9, "SecondaryFax2");
			this.textBoxEx9.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx9.Location = new System.Drawing.Point(364, 100);
			this.textBoxEx9.Name = "textBoxEx9";
			this.textBoxEx9.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx9.TabIndex = 13;
			this.textBoxEx9.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(290, 130);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(60, 16);
			this.label22.Text = "Toll Free";
			// 
			// textBoxEx8
			// 
			this.textBoxEx8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.textBoxEx8, "Text");
			this.dataBinding.SetDataField(this.textBoxEx8, "SecondaryTollFree");
			this.textBoxEx8.Font = new System.Drawing.Font("Tahoma", 10F);
			this.textBoxEx8.Location = new System.Drawing.Point(364, 126);
			this.textBoxEx8.Name = "textBoxEx8";
			this.textBoxEx8.Size = new System.Drawing.Size(130, 24);
			this.textBoxEx8.TabIndex = 14;
			this.textBoxEx8.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 160);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(200, 16);
			this.label8.Text = "Internet";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(6, 182);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 16);
			this.label13.Text = "Email";
			// 
			// txtEmail
			// 
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtEmail, "Text");
			this.dataBinding.SetDataField(this.txtEmail, "Email");
			this.txtEmail.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtEmail.Location = new System.Drawing.Point(80, 178);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(468, 24);
			this.txtEmail.TabIndex = 15;
			this.txtEmail.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(6, 208);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(60, 16);
			this.label9.Text = "WWW";
			// 
			// txtWWW
			// 
			this.txtWWW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dataBinding.SetControlProperty(this.txtWWW, "Text");
			this.dataBinding.SetDataField(this.txtWWW, "WebSite");
			this.txtWWW.Font = new System.Drawing.Font("Tahoma", 10F);
			this.txtWWW.Location = new System.Drawing.Point(80, 204);
			this.txtWWW.Name = "txtWWW";
			this.txtWWW.Size = new System.Drawing.Size(468, 24);
			this.txtWWW.TabIndex = 16;
			this.txtWWW.TextChanged += new System.EventHandler(this.ChangeEvent);
			// 
			// fgEmployees
			// 
			this.fgEmployees.AllowEditing = true;
			this.fgEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fgEmployees.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:20;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:300;Name:\"UserID\";Caption:\"Employee\";DataType:System.Guid;}\t2{Width:100;Name:\"Extension\";Caption:\"Extension\";DataType:System.String;}\t";
			this.fgEmployees.DataSource = this.dsAddCompanyDivision.CompanyDivisionUsers;
			this.fgEmployees.ExtendLastCol = true;
			this.fgEmployees.Location = new System.Drawing.Point(0, 0);
			this.fgEmployees.Name = "fgEmployees";
			this.fgEmployees.Rows.Count = 1;
			this.fgEmployees.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgEmployees.Size = new System.Drawing.Size(690, 180);
			this.fgEmployees.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgEmployees_AfterSelChange);
			this.fgEmployees.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			// 
			// btnUserNew
			// 
			this.btnUserNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUserNew.Location = new System.Drawing.Point(2, 184);
			this.btnUserNew.Name = "btnUserNew";
			this.btnUserNew.Size = new System.Drawing.Size(74, 39);
			this.btnUserNew.Tag = "New32";
			this.btnUserNew.Text = "New";
			this.btnUserNew.Click += new System.EventHandler(this.btnUserNew_Click);
			// 
			// btnUserDelete
			// 
			this.btnUserDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUserDelete.Location = new System.Drawing.Point(80, 184);
			this.btnUserDelete.Name = "btnUserDelete";
			this.btnUserDelete.Size = new System.Drawing.Size(74, 39);
			this.btnUserDelete.Tag = "Delete32";
			this.btnUserDelete.Text = "Delete";
			this.btnUserDelete.Enabled = false;
			this.btnUserDelete.Click += new System.EventHandler(this.btnUserDelete_Click);
			// 
			// fgAccounts
			// 
			this.fgAccounts.AllowEditing = true;
			this.fgAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fgAccounts.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:20;}\t1{Width:20;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:20;Name:\"CompanyDivisionID\";Caption:\"CompanyDivisionID\";Visible:False;DataType:System.Guid;}\t3{Width:200;Name:\"Name\";Caption:\"Name\";DataType:System.String;}\t4{Width:150;Name:\"Description\";Caption:\"Description\";DataType:System.String;}\t5{Width:80;Name:\"AccountNo\";Caption:\"Account #\";DataType:System.String;}\t6{Width:100;Name:\"OpeningBalance\";Caption:\"Opening Balance\";DataType:System.Decimal;Format:\"c\";}\t7{Width:90;Name:\"OpeningDate\";Caption:\"Opening Date\";DataType:System.DateTime;Format:\"MMM/d/yy\";}\t8{Width:80;Name:\"Type\";Caption:\"Type\";DataType:System.Byte;}\t";
			this.fgAccounts.ExtendLastCol = true;
			this.fgAccounts.Location = new System.Drawing.Point(0, 0);
			this.fgAccounts.Name = "fgAccounts";
			this.fgAccounts.Rows.Count = 1;
			this.fgAccounts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAccounts.Size = new System.Drawing.Size(690, 180);
			this.fgAccounts.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAccounts_AfterSelChange);
			this.fgAccounts.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgAccounts_AfterEdit);
			// 
			// btnAccountsNewRoot
			// 
			this.btnAccountsNewRoot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAccountsNewRoot.Location = new System.Drawing.Point(2, 184);
			this.btnAccountsNewRoot.Name = "btnAccountsNewRoot";
			this.btnAccountsNewRoot.Size = new System.Drawing.Size(90, 39);
			this.btnAccountsNewRoot.Tag = "New32";
			this.btnAccountsNewRoot.Text = "New Root";
			this.btnAccountsNewRoot.Click += new System.EventHandler(this.btnAccountsNewRoot_Click);
			// 
			// btnAccountsNew
			// 
			this.btnAccountsNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAccountsNew.Location = new System.Drawing.Point(96, 184);
			this.btnAccountsNew.Name = "btnAccountsNew";
			this.btnAccountsNew.Size = new System.Drawing.Size(74, 39);
			this.btnAccountsNew.Tag = "New32";
			this.btnAccountsNew.Text = "New";
			this.btnAccountsNew.Click += new System.EventHandler(this.btnAccountsNew_Click);
			// 
			// btnAccountsDelete
			// 
			this.btnAccountsDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAccountsDelete.Location = new System.Drawing.Point(174, 184);
			this.btnAccountsDelete.Name = "btnAccountsDelete";
			this.btnAccountsDelete.Size = new System.Drawing.Size(74, 39);
			this.btnAccountsDelete.Tag = "Delete32";
			this.btnAccountsDelete.Text = "Delete";
			this.btnAccountsDelete.Enabled = false;
			this.btnAccountsDelete.Click += new System.EventHandler(this.btnAccountsDelete_Click);
			// 
			// fgTaxes
			// 
			this.fgTaxes.AllowEditing = true;
			this.fgTaxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fgTaxes.ColumnInfo = "10,1,0,0,0,90,Columns:0{Width:20;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:20;Name:\"CompanyDivisionID\";Caption:\"CompanyDivisionID\";Visible:False;DataType:System.Guid;}\t2{Width:120;Name:\"Name\";Caption:\"Name\";DataType:System.String;}\t3{Width:60;Name:\"Amount\";Caption:\"Rate\";DataType:System.Decimal;}\t4{Width:120;Name:\"AccountID\";Caption:\"Account\";DataType:System.Guid;}\t5{Width:120;Name:\"ExpenseAccountID\";Caption:\"Expense Account\";DataType:System.Guid;}\t6{Width:55;Name:\"Expense\";Caption:\"Expense\";DataType:System.Boolean;}\t7{Width:75;Name:\"StateSpecific\";Caption:\"State Specific\";DataType:System.Boolean;}\t8{Width:45;Name:\"State\";Caption:\"State\";DataType:System.String;}\t9{Width:120;Name:\"DoNotChargeTaxID\";Caption:\"Do Not Charge With\";DataType:System.Guid;}\t";
			this.fgTaxes.DataSource = this.dsAddCompanyDivision.CompanyDivisionTaxes;
			this.fgTaxes.ExtendLastCol = true;
			this.fgTaxes.Location = new System.Drawing.Point(0, 0);
			this.fgTaxes.Name = "fgTaxes";
			this.fgTaxes.Rows.Count = 1;
			this.fgTaxes.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTaxes.Size = new System.Drawing.Size(690, 180);
			this.fgTaxes.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTaxes_AfterSelChange);
			this.fgTaxes.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			this.fgTaxes.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgTaxes_BeforeEdit);
			// 
			// btnTaxNew
			// 
			this.btnTaxNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTaxNew.Location = new System.Drawing.Point(2, 184);
			this.btnTaxNew.Name = "btnTaxNew";
			this.btnTaxNew.Size = new System.Drawing.Size(74, 39);
			this.btnTaxNew.Tag = "New32";
			this.btnTaxNew.Text = "New";
			this.btnTaxNew.Click += new System.EventHandler(this.btnTaxNew_Click);
			// 
			// btnTaxDelete
			// 
			this.btnTaxDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnTaxDelete.Location = new System.Drawing.Point(80, 184);
			this.btnTaxDelete.Name = "btnTaxDelete";
			this.btnTaxDelete.Size = new System.Drawing.Size(74, 39);
			this.btnTaxDelete.Tag = "Delete32";
			this.btnTaxDelete.Text = "Delete";
			this.btnTaxDelete.Enabled = false;
			this.btnTaxDelete.Click += new System.EventHandler(this.btnTaxDelete_Click);
			// 
			// tDefaultBankAccount
			// 
			this.tDefaultBankAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tDefaultBankAccount.Caption = "Default Bank Account";
			this.dataBinding.SetControlProperty(this.tDefaultBankAccount, "Value");
			this.dataBinding.SetDataField(this.tDefaultBankAccount, "DefaultAccountID");
			this.tDefaultBankAccount.Location = new System.Drawing.Point(160, 4);
			this.tDefaultBankAccount.Name = "tDefaultBankAccount";
			this.tDefaultBankAccount.Size = new System.Drawing.Size(170, 24);
			this.tDefaultBankAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tTrustAccount
			// 
			this.tTrustAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tTrustAccount.Caption = "Trust Account";
			this.dataBinding.SetControlProperty(this.tTrustAccount, "Value");
			this.dataBinding.SetDataField(this.tTrustAccount, "TrustAccountID");
			this.tTrustAccount.Location = new System.Drawing.Point(160, 30);
			this.tTrustAccount.Name = "tTrustAccount";
			this.tTrustAccount.Size = new System.Drawing.Size(170, 24);
			this.tTrustAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tARAccount
			// 
			this.tARAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tARAccount.Caption = "A/R Account";
			this.dataBinding.SetControlProperty(this.tARAccount, "Value");
			this.dataBinding.SetDataField(this.tARAccount, "ARAccountID");
			this.tARAccount.Location = new System.Drawing.Point(160, 56);
			this.tARAccount.Name = "tARAccount";
			this.tARAccount.Size = new System.Drawing.Size(170, 24);
			this.tARAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tAPAccount
			// 
			this.tAPAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tAPAccount.Caption = "A/P Account";
			this.dataBinding.SetControlProperty(this.tAPAccount, "Value");
			this.dataBinding.SetDataField(this.tAPAccount, "APAccountID");
			this.tAPAccount.Location = new System.Drawing.Point(160, 82);
			this.tAPAccount.Name = "tAPAccount";
			this.tAPAccount.Size = new System.Drawing.Size(170, 24);
			this.tAPAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tInventoryLiabilityAccount
			// 
			this.tInventoryLiabilityAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tInventoryLiabilityAccount.Caption = "Inventory Liability Account";
			this.dataBinding.SetControlProperty(this.tInventoryLiabilityAccount, "Value");
			this.dataBinding.SetDataField(this.tInventoryLiabilityAccount, "InventoryLiabilityAccountID");
			this.tInventoryLiabilityAccount.Location = new System.Drawing.Point(160, 108);
			this.tInventoryLiabilityAccount.Name = "tInventoryLiabilityAccount";
			this.tInventoryLiabilityAccount.Size = new System.Drawing.Size(170, 24);
			this.tInventoryLiabilityAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tDamagedGoods
			// 
			this.tDamagedGoods.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tDamagedGoods.Caption = "Damaged Goods Account";
			this.dataBinding.SetControlProperty(this.tDamagedGoods, "Value");
			this.dataBinding.SetDataField(this.tDamagedGoods, "DamagedGoodsAccountID");
			this.tDamagedGoods.Location = new System.Drawing.Point(160, 134);
			this.tDamagedGoods.Name = "tDamagedGoods";
			this.tDamagedGoods.Size = new System.Drawing.Size(170, 24);
			this.tDamagedGoods.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tDiscountAccount
			// 
			this.tDiscountAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tDiscountAccount.Caption = "Discount Account";
			this.tDiscountAccount.Location = new System.Drawing.Point(160, 160);
			this.tDiscountAccount.Name = "tDiscountAccount";
			this.tDiscountAccount.Size = new System.Drawing.Size(170, 24);
			this.tDiscountAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tRebateAccount
			// 
			this.tRebateAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tRebateAccount.Caption = "Rebate Account";
			this.tRebateAccount.Location = new System.Drawing.Point(160, 186);
			this.tRebateAccount.Name = "tRebateAccount";
			this.tRebateAccount.Size = new System.Drawing.Size(170, 24);
			this.tRebateAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(340, 4);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(200, 16);
			this.label21.Text = "Product defaults";
			// 
			// tIncomeAccount
			// 
			this.tIncomeAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tIncomeAccount.Caption = "Income Account";
			this.tIncomeAccount.Location = new System.Drawing.Point(505, 22);
			this.tIncomeAccount.Name = "tIncomeAccount";
			this.tIncomeAccount.Size = new System.Drawing.Size(155, 24);
			this.tIncomeAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tCOGSAccount
			// 
			this.tCOGSAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tCOGSAccount.Caption = "COGS Account";
			this.dataBinding.SetControlProperty(this.tCOGSAccount, "Value");
			this.dataBinding.SetDataField(this.tCOGSAccount, "COGSAccountID");
			this.tCOGSAccount.Location = new System.Drawing.Point(505, 48);
			this.tCOGSAccount.Name = "tCOGSAccount";
			this.tCOGSAccount.Size = new System.Drawing.Size(155, 24);
			this.tCOGSAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// tInventoryAccount
			// 
			this.tInventoryAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tInventoryAccount.Caption = "Inventory Account";
			this.dataBinding.SetControlProperty(this.tInventoryAccount, "Value");
			this.dataBinding.SetDataField(this.tInventoryAccount, "InventoryAccountID");
			this.tInventoryAccount.Location = new System.Drawing.Point(505, 74);
			this.tInventoryAccount.Name = "tInventoryAccount";
			this.tInventoryAccount.Size = new System.Drawing.Size(155, 24);
			this.tInventoryAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// btnApplyProductAccountingDefaults
			// 
			this.btnApplyProductAccountingDefaults.Location = new System.Drawing.Point(340, 100);
			this.btnApplyProductAccountingDefaults.Name = "btnApplyProductAccountingDefaults";
			this.btnApplyProductAccountingDefaults.Size = new System.Drawing.Size(320, 24);
			this.btnApplyProductAccountingDefaults.Text = "Apply to products with no accounts";
			this.btnApplyProductAccountingDefaults.Click += new System.EventHandler(this.btnApplyProductAccountingDefaults_Click);
			// 
			// cboClearingMethod
			// 
			this.cboClearingMethod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboClearingMethod.Caption = "Inventory Clearing";
			this.dataBinding.SetControlProperty(this.cboClearingMethod, "Value");
			this.dataBinding.SetDataField(this.cboClearingMethod, "InventoryClearing");
			this.cboClearingMethod.Items.AddRange(new Caltanex.ComboItem[] {new Caltanex.ComboItem(0, "First In, First Out"), new Caltanex.ComboItem(1, "Last In, First Out")});
			this.cboClearingMethod.Location = new System.Drawing.Point(505, 130);
			this.cboClearingMethod.Name = "cboClearingMethod";
			this.cboClearingMethod.Size = new System.Drawing.Size(155, 24);
			this.cboClearingMethod.ValueDataType = Caltanex.ValueDataTypes.Int;
			this.cboClearingMethod.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// cboFiscalYearLabel
			// 
			this.cboFiscalYearLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboFiscalYearLabel.Caption = "Fiscal Year Label";
			this.dataBinding.SetControlProperty(this.cboFiscalYearLabel, "Value");
			this.dataBinding.SetDataField(this.cboFiscalYearLabel, "FiscalYearLabel");
			this.cboFiscalYearLabel.Items.AddRange(new Caltanex.ComboItem[] {new Caltanex.ComboItem(0, "Year Fiscal Year Starts"), new Caltanex.ComboItem(1, "Year Fiscal Year Ends")});
			this.cboFiscalYearLabel.Location = new System.Drawing.Point(505, 156);
			this.cboFiscalYearLabel.Name = "cboFiscalYearLabel";
			this.cboFiscalYearLabel.Size = new System.Drawing.Size(155, 24);
			this.cboFiscalYearLabel.ValueDataType = Caltanex.ValueDataTypes.Int;
			this.cboFiscalYearLabel.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// dtFiscalStart
			// 
			this.dtFiscalStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtFiscalStart.Caption = "Fiscal Year Start";
			this.dataBinding.SetControlProperty(this.dtFiscalStart, "Value");
			this.dataBinding.SetDataField(this.dtFiscalStart, "FiscalYearStart");
			this.dtFiscalStart.Location = new System.Drawing.Point(505, 182);
			this.dtFiscalStart.Name = "dtFiscalStart";
			this.dtFiscalStart.Size = new System.Drawing.Size(155, 24);
			this.dtFiscalStart.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// chkAllowDirectInvoicing
			// 
			this.dataBinding.SetControlProperty(this.chkAllowDirectInvoicing, "Checked");
			this.dataBinding.SetDataField(this.chkAllowDirectInvoicing, "AllowDirectInvoicing");
			this.chkAllowDirectInvoicing.Location = new System.Drawing.Point(4, 214);
			this.chkAllowDirectInvoicing.Name = "chkAllowDirectInvoicing";
			this.chkAllowDirectInvoicing.Size = new System.Drawing.Size(300, 20);
			this.chkAllowDirectInvoicing.Text = "Allow direct invoicing";
			this.chkAllowDirectInvoicing.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkInvoiceOnOrderComplete
			// 
			this.dataBinding.SetControlProperty(this.chkInvoiceOnOrderComplete, "Checked");
			this.dataBinding.SetDataField(this.chkInvoiceOnOrderComplete, "InvoiceOnOrderComplete");
			this.chkInvoiceOnOrderComplete.Location = new System.Drawing.Point(4, 236);
			this.chkInvoiceOnOrderComplete.Name = "chkInvoiceOnOrderComplete";
			this.chkInvoiceOnOrderComplete.Size = new System.Drawing.Size(300, 20);
			this.chkInvoiceOnOrderComplete.Text = "Invoice orders when they are complete";
			this.chkInvoiceOnOrderComplete.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkReconciliation
			// 
			this.dataBinding.SetControlProperty(this.chkReconciliation, "Checked");
			this.dataBinding.SetDataField(this.chkReconciliation, "AutoClear");
			this.chkReconciliation.Location = new System.Drawing.Point(4, 258);
			this.chkReconciliation.Name = "chkReconciliation";
			this.chkReconciliation.Size = new System.Drawing.Size(300, 20);
			this.chkReconciliation.Text = "Clear payments automatically";
			this.chkReconciliation.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkAutoAccountNo
			// 
			this.dataBinding.SetControlProperty(this.chkAutoAccountNo, "Checked");
			this.dataBinding.SetDataField(this.chkAutoAccountNo, "AutoAccountNo");
			this.chkAutoAccountNo.Location = new System.Drawing.Point(4, 280);
			this.chkAutoAccountNo.Name = "chkAutoAccountNo";
			this.chkAutoAccountNo.Size = new System.Drawing.Size(300, 20);
			this.chkAutoAccountNo.Text = "Number new contacts' accounts automatically";
			this.chkAutoAccountNo.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkUseInventory
			// 
			this.dataBinding.SetControlProperty(this.chkUseInventory, "Checked");
			this.dataBinding.SetDataField(this.chkUseInventory, "UseInventoryOnInvoices");
			this.chkUseInventory.Location = new System.Drawing.Point(340, 214);
			this.chkUseInventory.Name = "chkUseInventory";
			this.chkUseInventory.Size = new System.Drawing.Size(300, 20);
			this.chkUseInventory.Text = "Use inventory on invoices";
			this.chkUseInventory.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// chkNonEvolutionSalesData
			// 
			this.dataBinding.SetControlProperty(this.chkNonEvolutionSalesData, "Checked");
			this.dataBinding.SetDataField(this.chkNonEvolutionSalesData, "UseOutsideSalesData");
			this.chkNonEvolutionSalesData.Location = new System.Drawing.Point(340, 236);
			this.chkNonEvolutionSalesData.Name = "chkNonEvolutionSalesData";
			this.chkNonEvolutionSalesData.Size = new System.Drawing.Size(300, 20);
			this.chkNonEvolutionSalesData.Text = "Use sales figures entered from outside";
			this.chkNonEvolutionSalesData.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// checkBox1
			// 
			this.dataBinding.SetControlProperty(this.checkBox1, "Checked");
			this.dataBinding.SetDataField(this.checkBox1, "RequireSerialNosIncoming");
			this.checkBox1.Location = new System.Drawing.Point(340, 258);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(300, 20);
			this.checkBox1.Text = "Require serial numbers on incoming inventory";
			this.checkBox1.Click += new System.EventHandler(this.ChangeEvent);
			// 
			// cboAvailabilityType
			// 
			this.cboAvailabilityType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboAvailabilityType.Caption = "Order Assignment";
			this.dataBinding.SetControlProperty(this.cboAvailabilityType, "Value");
			this.dataBinding.SetDataField(this.cboAvailabilityType, "OrderAssignment");
			this.cboAvailabilityType.Items.AddRange(new Caltanex.ComboItem[] {new Caltanex.ComboItem(0, "One Warehouse Only"), new Caltanex.ComboItem(1, "Multiple Warehouses"), new Caltanex.ComboItem(2, "Multiple With Group Availability")});
			this.cboAvailabilityType.Location = new System.Drawing.Point(505, 280);
			this.cboAvailabilityType.Name = "cboAvailabilityType";
			this.cboAvailabilityType.Size = new System.Drawing.Size(155, 24);
			this.cboAvailabilityType.ValueDataType = Caltanex.ValueDataTypes.Int;
			this.cboAvailabilityType.CloseUp += new System.EventHandler(this.ChangeEvent);
			// 
			// txtMinPerShipment
			// 
			this.txtMinPerShipment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMinPerShipment.Caption = "Minimum Lines Per Shipment";
			this.dataBinding.SetControlProperty(this.txtMinPerShipment, "Value");
			this.dataBinding.SetDataField(this.txtMinPerShipment, "MinPerShipment");
			this.txtMinPerShipment.Location = new System.Drawing.Point(505, 306);
			this.txtMinPerShipment.Name = "txtMinPerShipment";
			this.txtMinPerShipment.Size = new System.Drawing.Size(155, 24);
			this.txtMinPerShipment.Validated += new System.EventHandler(this.ChangeEvent);
			// 
			// fgDepartments
			// 
			this.fgDepartments.AllowEditing = true;
			this.fgDepartments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fgDepartments.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:20;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:20;Name:\"CompanyDivisionID\";Caption:\"CompanyDivisionID\";Visible:False;DataType:System.Guid;}\t2{Width:300;Name:\"Name\";Caption:\"Name\";DataType:System.String;}\t";
			this.fgDepartments.DataSource = this.dsAddCompanyDivision.CompanyDivisionDepartments;
			this.fgDepartments.ExtendLastCol = true;
			this.fgDepartments.Location = new System.Drawing.Point(0, 0);
			this.fgDepartments.Name = "fgDepartments";
			this.fgDepartments.Rows.Count = 1;
			this.fgDepartments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDepartments.Size = new System.Drawing.Size(690, 180);
			this.fgDepartments.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDepartments_AfterSelChange);
			this.fgDepartments.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fg_AfterEdit);
			// 
			// btnDepartmentNew
			// 
			this.btnDepartmentNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDepartmentNew.Location = new System.Drawing.Point(2, 184);
			this.btnDepartmentNew.Name = "btnDepartmentNew";
			this.btnDepartmentNew.Size = new System.Drawing.Size(74, 39);
			this.btnDepartmentNew.Tag = "New32";
			this.btnDepartmentNew.Text = "New";
			this.btnDepartmentNew.Click += new System.EventHandler(this.btnDepartmentNew_Click);
			// 
			// btnDepartmentDelete
			// 
			this.btnDepartmentDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDepartmentDelete.Location = new System.Drawing.Point(80, 184);
			this.btnDepartmentDelete.Name = "btnDepartmentDelete";
			this.btnDepartmentDelete.Size = new System.Drawing.Size(74, 39);
			this.btnDepartmentDelete.Tag = "Delete32";
			this.btnDepartmentDelete.Text = "Delete";
			this.btnDepartmentDelete.Enabled = false;
			this.btnDepartmentDelete.Click += new System.EventHandler(this.btnDepartmentDelete_Click);
			// 
			// fgCustomReports
			// 
			this.fgCustomReports.AllowEditing = false;
			this.fgCustomReports.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fgCustomReports.ColumnInfo = "2,1,0,0,0,90,Columns:0{Width:20;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:300;Name:\"Name\";Caption:\"Name\";DataType:System.String;}\t";
			this.fgCustomReports.DataSource = this.dsAddCompanyDivision.CustomReports;
			this.fgCustomReports.ExtendLastCol = true;
			this.fgCustomReports.Location = new System.Drawing.Point(0, 0);
			this.fgCustomReports.Name = "fgCustomReports";
			this.fgCustomReports.Rows.Count = 1;
			this.fgCustomReports.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgCustomReports.Size = new System.Drawing.Size(690, 180);
			this.fgCustomReports.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgCustomReports_AfterSelChange);
			// 
			// btnCustomReportsDelete
			// 
			this.btnCustomReportsDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCustomReportsDelete.Location = new System.Drawing.Point(2, 184);
			this.btnCustomReportsDelete.Name = "btnCustomReportsDelete";
			this.btnCustomReportsDelete.Size = new System.Drawing.Size(74, 39);
			this.btnCustomReportsDelete.Tag = "Delete32";
			this.btnCustomReportsDelete.Text = "Delete";
			this.btnCustomReportsDelete.Enabled = false;
			this.btnCustomReportsDelete.Click += new System.EventHandler(this.btnCustomReportsDelete_Click);
			// 
			// btnCustomReportsClearOverride
			// 
			this.btnCustomReportsClearOverride.Location = new System.Drawing.Point(80, 184);
			this.btnCustomReportsClearOverride.Name = "btnCustomReportsClearOverride";
			this.btnCustomReportsClearOverride.Size = new System.Drawing.Size(100, 39);
			this.btnCustomReportsClearOverride.Text = "Clear Override";
			this.btnCustomReportsClearOverride.Enabled = false;
			this.btnCustomReportsClearOverride.Click += new System.EventHandler(this.btnCustomReportsClearOverride_Click);
			// 
			// docs
			// 
			this.docs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.docs.Location = new System.Drawing.Point(0, 0);
			this.docs.Name = "docs";
			this.docs.Size = new System.Drawing.Size(690, 230);
			// 
			// htmlNotes
			// 
			this.dataBinding.SetControlProperty(this.htmlNotes, "HTML");
			this.dataBinding.SetDataField(this.htmlNotes, "Notes");
			this.htmlNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlNotes.Location = new System.Drawing.Point(0, 0);
			this.htmlNotes.Name = "htmlNotes";
			this.htmlNotes.Size = new System.Drawing.Size(690, 230);
			this.htmlNotes.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
			// 
			// frmAddCompanyDivision
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(698, 444);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOpenPhoto);
			this.Controls.Add(this.btnPhotoNew);
			this.Controls.Add(this.btnPhotoDelete);
			this.Controls.Add(this.picPhoto);
			this.Controls.Add(this.btnAddress);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.btnSecondaryAddress);
			this.Controls.Add(this.txtSecondaryAddress);
			this.Name = "frmAddCompanyDivision";
			this.Text = "Company Division";
			this.pnlGeneral.ResumeLayout(false);
			this.pnlEmployees.ResumeLayout(false);
			this.pnlAccounts.ResumeLayout(false);
			this.pnlSalesTaxes.ResumeLayout(false);
			this.pnlAccountingPreferences.ResumeLayout(false);
			this.pnlDepartments.ResumeLayout(false);
			this.pnlReports.ResumeLayout(false);
			this.pnlDocuments.ResumeLayout(false);
			this.pnlNotes.ResumeLayout(false);
			this.tabs.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
