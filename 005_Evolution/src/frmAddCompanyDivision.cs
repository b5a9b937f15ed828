/*
 * Edits an existing company division or creates a new one, through the base dialog's dataBinding
 * record and a typed dataset that SQL data adapters fill with the division's employees, accounts,
 * departments and sales taxes. Each constructor creates the controls first, sets the division ID,
 * and then calls FillLists, because every adapter query and the documents panel are keyed on that
 * ID. The edit constructor also reads the CompanyID and Logo fields from the bound record. The
 * template constructor seeds a chart of accounts from a profile in Defaults.xml and then redraws
 * the accounts grid. LoadPlugin then lets any setup plugins remove tabs.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using C1.Win.C1FlexGrid;
using DevComponents.DotNetBar;
using Evolution;
using Evolution.Windows;
using Evolution.User_Controls;
using Evolution.PluginManager;

namespace Evolution
{
	public partial class frmAddCompanyDivision : frmDefaultDialog
	{
		Guid NewAccountID;
		/// <summary>
		/// Read from the bound record's CompanyID field when editing; taken from the constructor
		/// argument when adding.
		/// </summary>
		Guid CompanyID;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Data.SqlClient.SqlDataAdapter daCompanyDivisionUsers;
		private Caltanex.HiButton btnUserDelete;
		private Caltanex.HiButton btnUserNew;
		private Caltanex.HiButton btnAddress;
		private System.Windows.Forms.Label label6;
		private Caltanex.HiButton btnSecondaryAddress;
		private Caltanex.HiButton btnAccountsDelete;
		private Caltanex.HiButton btnAccountsNew;
		private System.Data.SqlClient.SqlDataAdapter daAccounts;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlGeneral;
		private Caltanex.Panel pnlEmployees;
		private Caltanex.Panel pnlNotes;
		private Caltanex.Panel pnlSalesTaxes;
		private dsAddCompanyDivision dsAddCompanyDivision;
		private System.Data.SqlClient.SqlDataAdapter daTaxes;
		private Caltanex.HiButton btnTaxNew;
		private Caltanex.HiButton btnTaxDelete;
		private Caltanex.TextBoxEx txtName;
		private Caltanex.TextBoxEx txtAddress;
		private Caltanex.TextBoxEx txtSecondaryAddress;
		private Caltanex.TextBoxEx txtEmail;
		private Caltanex.TextBoxEx txtWWW;
		private Caltanex.TextBoxEx txtPhone;
		private Caltanex.TextBoxEx txtPhone2Ext;
		private Caltanex.TextBoxEx SecondaryPhone2Ext;
		private Caltanex.TextBoxEx txtSecondaryPhone1Ext;
		private C1.Win.C1FlexGrid.C1FlexGrid fgEmployees;
		private C1.Win.C1FlexGrid.C1FlexGrid fgTaxes;
		private Caltanex.Panel pnlAccounts;
		private C1.Win.C1FlexGrid.C1FlexGrid fgAccounts;
		private Caltanex.HiButton btnAccountsNewRoot;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private Caltanex.Panel pnlAccountingPreferences;
		private Caltanex.TextBoxEx textBoxEx8;
		private Caltanex.TextBoxEx textBoxEx9;
		private Caltanex.TextBoxEx textBoxEx10;
		private Caltanex.TextBoxEx textBoxEx13;
		private Caltanex.TextBoxEx textBoxEx14;
		private Caltanex.TextBoxEx textBoxEx7;
		private Caltanex.TextBoxEx textBoxEx6;
		private Caltanex.TextBoxEx textBoxEx5;
		private Caltanex.TextBoxEx textBoxEx2;
		private Caltanex.TextBoxEx txtPhone1;
		private Caltanex.HiButton btnOpenPhoto;
		private Caltanex.HiButton btnPhotoDelete;
		private Caltanex.HiButton btnPhotoNew;
		private System.Windows.Forms.PictureBox picPhoto;
		private Caltanex.NumberEditor txtMinPerShipment;
		private Caltanex.CheckBoxXP chkInvoiceOnOrderComplete;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private Caltanex.CheckBoxXP checkBox1;
		private System.Windows.Forms.Label label10;
		private Caltanex.CheckBoxXP chkReconciliation;
		private System.Windows.Forms.Label label7;
		private Caltanex.CheckBoxXP chkAllowDirectInvoicing;
		/// <summary>
		/// Stays empty except in the template constructor, which assigns it after the accounts have
		/// been seeded.
		/// </summary>
		private string TemplateName = string.Empty;
		private Caltanex.ComboBoxEx cboAvailabilityType;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private Caltanex.DateCombo dtFiscalStart;
		private Caltanex.CheckBoxXP chkNonEvolutionSalesData;
		private Caltanex.CheckBoxXP chkUseInventory;
		private Caltanex.Panel pnlDepartments;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDepartments;
		private Caltanex.HiButton btnDepartmentNew;
		private Caltanex.HiButton btnDepartmentDelete;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand4;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand4;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand4;
		private System.Data.SqlClient.SqlDataAdapter daDepartments;
		private Caltanex.Panel pnlReports;
		private Caltanex.HTMLEditor htmlNotes;
		private System.Windows.Forms.Label label18;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand3;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand3;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand3;
		private Caltanex.ComboBoxEx cboClearingMethod;
		private System.Windows.Forms.Label label17;
		private Caltanex.CheckBoxXP chkAutoAccountNo;
		private Caltanex.CheckBoxXP chkInventoryOnOrder;
		private Caltanex.Panel pnlDocuments;
		private Documents docs;
		private System.Windows.Forms.Label label19;
		private C1.Win.C1FlexGrid.C1FlexGrid fgCustomReports;
		private Caltanex.HiButton btnCustomReportsDelete;
		private System.Data.SqlClient.SqlDataAdapter daCustomReports;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand5;
		private Caltanex.HiButton btnCustomReportsClearOverride;
		private System.Windows.Forms.Label label20;
		private Caltanex.TreeCombo tDefaultBankAccount;
		private Caltanex.TreeCombo tTrustAccount;
		private Caltanex.TreeCombo tARAccount;
		private Caltanex.TreeCombo tDiscountAccount;
		private Caltanex.TreeCombo tRebateAccount;
		private Caltanex.TreeCombo tDamagedGoods;
		private Caltanex.TreeCombo tIncomeAccount;
		private Caltanex.TreeCombo tInventoryAccount;
		private Caltanex.TreeCombo tCOGSAccount;
		private Caltanex.TreeCombo tAPAccount;
		private Caltanex.TreeCombo tInventoryLiabilityAccount;
		private Caltanex.ComboBoxEx cboFiscalYearLabel;
		private Caltanex.HiButton btnApplyProductAccountingDefaults;
		private System.Windows.Forms.Label label21;
		private System.ComponentModel.Container components = null;

		#region GUI


		#endregion

		#region Logic Code
		
		/// <summary>
		///        Constructor 
		/// </summary>
		/// <param name="ID">     Used to populate the controls with specified data from the database</param>
		public frmAddCompanyDivision(Guid ID) : base (InitialStates.Edit, false, false)
		{
			
			// Creates the grids, adapters and tab panels that FillLists and LoadPlugin use, so it
			// has to run before them.
			InitializeComponent();
			// Set before FillLists because each adapter's @CompanyDivisionID parameter and
			// docs.ItemID are read from ID.
			this.ID = ID;
			FillLists();
			// Points the binding at the existing record, so the field reads that follow come from
			// it; the Guid cast on the next line throws if CompanyID is null.
			dataBinding.ID = ID;
			CompanyID = (Guid)dataBinding["CompanyID"];
			object o = dataBinding.GetField("Logo");
			// The logo is stored as a byte array; when the field is null or DBNull the picture box
			// is left empty.
			if((o != null) && (o != System.DBNull.Value))
			{
				byte[] b = (byte[])o;
				MemoryStream ms = new MemoryStream(b);
				// The decoded image is copied into a bitmap that does not depend on the stream, so
				// the stream can be closed right after.
				using(Image img = Image.FromStream(ms)) picPhoto.Image = new Bitmap(img);
				ms.Close();
			}
			this.Text = "Edit Company Division";
			LoadPlugin();			
		}

		/// <summary>
		///        Constructor 
		/// </summary>
		/// <param name="CompanyID">     The ID of the Company this Division belongs to</param>
		public frmAddCompanyDivision(Guid CompanyID, bool isNew): base (InitialStates.AddNew, false, false)
		{
			InitializeComponent();
			// Creates the record with Name "New", the owning CompanyID and empty Fax2 and
			// SecondaryFax2. The key generated for it is then read back as the dialog's ID.
			dataBinding.AddNew(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("Name", "New"), new Caltanex.FieldValuePair("CompanyID", CompanyID), new Caltanex.FieldValuePair("Fax2", ""), new Caltanex.FieldValuePair("SecondaryFax2", "") });
			this.ID = (Guid)dataBinding.ID;
			this.isNew = true;
			this.CompanyID = CompanyID;
			// Runs only after ID holds the new record's key, so the adapter queries use that key.
			FillLists();
			this.Text = "Add Company Division";
			LoadPlugin();			
		}

		/// <summary>
		/// Works like the add-new constructor, then builds the account tree from the named company
		/// profile in Defaults.xml, which sits in the folder that Common.Path gives for the
		/// executable. Load throws if the file cannot be read.
		/// </summary>
		public frmAddCompanyDivision(Guid CompanyID, String TemplateName): base (InitialStates.AddNew, false, false)
		{
			
			InitializeComponent();
			dataBinding.AddNew(new Caltanex.FieldValuePair[] { new Caltanex.FieldValuePair("Name", "New"), new Caltanex.FieldValuePair("CompanyID", CompanyID), new Caltanex.FieldValuePair("Fax2", ""), new Caltanex.FieldValuePair("SecondaryFax2", "") });
			this.ID = (Guid)dataBinding.ID;
			this.isNew = true;
			this.CompanyID = CompanyID;
			FillLists();
			this.Text = "Add Company Division";
			LoadPlugin();			

			XmlDocument xml = new XmlDocument();
			xml.Load(System.IO.Path.Combine(Evolution.Common.Path(Application.ExecutablePath), "Defaults.xml"));
			// Wraps the name as an XPath string literal. It uses single quotes unless the name
			// contains an apostrophe, in which case it uses double quotes. For example, Retail
			// becomes 'Retail' and Joe's becomes "Joe's". A null name becomes '', because
			// concatenating null adds nothing.
			string profile = (TemplateName ?? string.Empty).IndexOf('\'') < 0 ? "'" + TemplateName + "'" : "\"" + TemplateName + "\"";
			// Selects the Accounts element of the first Profile whose value attribute equals the
			// name. When no profile matches, node is null and no accounts are seeded.
			XmlNode node = xml.SelectSingleNode("/Defaults/CompanyProfiles/Profile[@value=" + profile + "]/Accounts");
			if(node != null)
			{
				foreach(XmlNode n in node.ChildNodes)
				{
					// The element name is compared case-insensitively. Child nodes with other
					// names, including text and comment nodes, are skipped.
					if(n.Name.ToUpper() == "ACCOUNT")
					{
						// Guid.Empty marks each of these as a top-level account.
						AddAccount(System.Guid.Empty, n);
					}
				}
			}
			// FillLists already drew the grid before seeding, so it is redrawn here from the root,
			// at level 0, to show the new rows.
			DisplayAccounts(System.Guid.Empty, 0);
			this.TemplateName = TemplateName;
		}
		
		/// <summary>
		/// Adds one account row and then, depth first, one row for each nested Account element,
		/// passing the new row's ID as their parent. The parent row is added to the table before
		/// its children. The Name, Type and AccountNo attributes must exist, because a missing one
		/// makes the Attributes lookup return null and the InnerText read throw.
		/// </summary>
		private void AddAccount(Guid ParentAccountID, System.Xml.XmlNode Account)
		{
			dsAddCompanyDivision.CompanyDivisionAccountsRow row = dsAddCompanyDivision.CompanyDivisionAccounts.NewCompanyDivisionAccountsRow();
			row.ID = Guid.NewGuid();
			// For a top-level account ParentAccountID is left unassigned.
			if(ParentAccountID != System.Guid.Empty) row.ParentAccountID = ParentAccountID;
			row.Name = Account.Attributes["Name"].InnerText;
			row.CompanyDivisionID = this.ID;
			// Every seeded account gets today's date as its opening date.
			row.OpeningDate = System.DateTime.Today;
			// Type text is matched case-insensitively: ASSET gives 0, LIABILITY 1, CAPITAL 2,
			// INCOME 3 and EXPENSE 4, and anything else gives 5. For example, Type="Expense"
			// stores 4, which the COGS, discount and damaged-goods drop-downs filter on.
			switch(Account.Attributes["Type"].InnerText.ToUpper())
			{
				case "ASSET":
					row.Type = 0;
					break;
				case "LIABILITY":
					row.Type = 1;
					break;
				case "CAPITAL":
					row.Type = 2;
					break;
				case "INCOME":
					row.Type = 3;
					break;
				case "EXPENSE":
					row.Type = 4;
					break;
				default:
					row.Type = 5;
					break;
			}
			row.AccountNo = Account.Attributes["AccountNo"].InnerText;
			dsAddCompanyDivision.CompanyDivisionAccounts.AddCompanyDivisionAccountsRow(row);
			//for each account, add the subaccounts
			foreach(XmlNode n in Account.ChildNodes)
			{
				if(n.Name.ToUpper() == "ACCOUNT")
				{
					AddAccount(row.ID, n);
				}
			}
		}

		/// <summary>
		/// Creates an instance of each plugin type registered for ICompanyDivisionSetupProvider and
		/// reads its RemoveTabs flags. Every flag that is set removes the matching panel, so
		/// removals from all plugins add up. For example, Employees | Notes removes those two tabs.
		/// A null plugin list leaves every tab in place.
		/// </summary>
		private void LoadPlugin()
		{
			Type[] pluginList = PluginManager.PluginManager.GetPlugins(typeof(ICompanyDivisionSetupProvider));
			ICompanyDivisionSetupProvider plugin = null;
			if(pluginList != null)
			{
				foreach(Type type in pluginList)
				{
					plugin = (ICompanyDivisionSetupProvider)PluginManager.PluginManager.CreateInstance(type);
					Evolution.Windows.CompanyDivisionSetupTabs RemoveTabs = plugin.RemoveTabs();
					// Each check masks out one flag and compares it with itself, so the flags can
					// be combined freely.
					if((RemoveTabs & CompanyDivisionSetupTabs.General) == CompanyDivisionSetupTabs.General)
					{
						this.tabs.TabPages.Remove(this.pnlGeneral);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.Employees) == CompanyDivisionSetupTabs.Employees)
					{
						this.tabs.TabPages.Remove(this.pnlEmployees);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.Accounts) == CompanyDivisionSetupTabs.Accounts)
					{
						this.tabs.TabPages.Remove(this.pnlAccounts);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.SalesTaxes) == CompanyDivisionSetupTabs.SalesTaxes)
					{
						this.tabs.TabPages.Remove(this.pnlSalesTaxes);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.AccountingPreferences) == CompanyDivisionSetupTabs.AccountingPreferences)
					{
						this.tabs.TabPages.Remove(this.pnlAccountingPreferences);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.Departments) == CompanyDivisionSetupTabs.Departments)
					{
						this.tabs.TabPages.Remove(this.pnlDepartments);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.Reports) == CompanyDivisionSetupTabs.Reports)
					{
						this.tabs.TabPages.Remove(this.pnlReports);
					}
					if((RemoveTabs & CompanyDivisionSetupTabs.Notes) == CompanyDivisionSetupTabs.Notes)
					{
						this.tabs.TabPages.Remove(this.pnlNotes);
					}
				}
			}
		}

		//Fill all comboboxes and create col datamaps
		private void FillLists()
		{
			//Sales Taxes
			fgTaxes.Cols["ExpenseAccountID"].Editor = new fgTreeCombo();
			// Both tax account columns are edited with a tree combo rather than plain text.
			fgTaxes.Cols["AccountID"].Editor = new fgTreeCombo();
			//Accounts
			fgAccounts.Cols["OpeningDate"].Editor = new fgDateCombo();
			//Employees
			daCompanyDivisionUsers.SelectCommand.Parameters["@CompanyDivisionID"].Value = ID;
			daCompanyDivisionUsers.Fill(dsAddCompanyDivision.CompanyDivisionUsers);
			//Accounts
			daAccounts.SelectCommand.Parameters["@CompanyDivisionID"].Value = ID;
			daAccounts.Fill(dsAddCompanyDivision.CompanyDivisionAccounts);
			// Draws the accounts grid from the root right after the accounts table is filled.
			DisplayAccounts(Guid.Empty, 0);
			//Departments
			daDepartments.SelectCommand.Parameters["@CompanyDivisionID"].Value = ID;
			daDepartments.Fill(dsAddCompanyDivision.CompanyDivisionDepartments);

			daTaxes.SelectCommand.Parameters["@CompanyDivisionID"].Value = ID;
			daTaxes.Fill(dsAddCompanyDivision.CompanyDivisionTaxes);
			// Built after the taxes are loaded, so the DoNotChargeTaxID column shows this
			// division's own tax names, keyed by their ID.
			fgTaxes.Cols["DoNotChargeTaxID"].DataMap = new Caltanex.SQL.DataTableDictionary(dsAddCompanyDivision.CompanyDivisionTaxes, "ID", "Name");

			// Keys are the byte values of Account.AccountTypes, so the Type column shows a name in
			// place of the stored number.
			ListDictionary list = new ListDictionary();
			list.Add((byte)Account.AccountTypes.Asset, "Asset");
			list.Add((byte)Account.AccountTypes.Liability, "Liability");
			list.Add((byte)Account.AccountTypes.Capital, "Capital");
			list.Add((byte)Account.AccountTypes.Income, "Income");
			list.Add((byte)Account.AccountTypes.Expense, "Expense");
			list.Add((byte)Account.AccountTypes.Other, "Other");
			fgAccounts.Cols["Type"].DataMap = list;
			//Employees
			fgEmployees.Cols["UserID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT ID, FullName FROM Users ORDER BY FullName", "ID", "FullName", con);
			// Ties the documents panel to this division.
			docs.ItemID = ID;
			// Runs last, after the accounts table has been filled.
			UpdateAccountDropDowns();
		}

		/// <summary>
		/// Fills the eleven account drop-downs. Each is suspended with BeginUpdate and cleared,
		/// then filled through FillTreeHelper with a filter on the account Type, then redrawn with
		/// EndUpdate. Clearing first means a repeat call does not add duplicate nodes.
		/// </summary>
		private void UpdateAccountDropDowns()
		{
			#region Prepare Drop Downs

			tDefaultBankAccount.BeginUpdate();
			tDefaultBankAccount.Nodes.Clear();

			tTrustAccount.BeginUpdate();
			tTrustAccount.Nodes.Clear();

			tARAccount.BeginUpdate();
			tARAccount.Nodes.Clear();

			tAPAccount.BeginUpdate();
			tAPAccount.Nodes.Clear();

			tDamagedGoods.BeginUpdate();
			tDamagedGoods.Nodes.Clear();

			tDiscountAccount.BeginUpdate();
			tDiscountAccount.Nodes.Clear();
			
			tCOGSAccount.BeginUpdate();
			tCOGSAccount.Nodes.Clear();

			tInventoryAccount.BeginUpdate();
			tInventoryAccount.Nodes.Clear();

			tRebateAccount.BeginUpdate();
			tRebateAccount.Nodes.Clear();

			tIncomeAccount.BeginUpdate();
			tIncomeAccount.Nodes.Clear();

			tInventoryLiabilityAccount.BeginUpdate();
			tInventoryLiabilityAccount.Nodes.Clear();

			// Type 0 (asset) accounts go to bank, inventory and receivables, and the trust account
			// also accepts type 5. Type 1 goes to payables and inventory liability, type 3 to
			// rebate and income, and type 4 to damaged goods, discount and COGS. No drop-down
			// lists type 2.
			FillTreeHelper(tDefaultBankAccount, null, "Type = 0", null);
			FillTreeHelper(tInventoryAccount, null, "Type = 0", null);
			FillTreeHelper(tARAccount, null, "Type = 0", null);
			FillTreeHelper(tTrustAccount, null, "(Type = 0 OR Type = 5)", null);
			FillTreeHelper(tAPAccount, null, "Type = 1", null);
			FillTreeHelper(tInventoryLiabilityAccount, null, "Type = 1", null);
			FillTreeHelper(tRebateAccount, null, "Type = 3", null);
			FillTreeHelper(tIncomeAccount, null, "Type = 3", null);
			FillTreeHelper(tDamagedGoods, null, "Type = 4", null);
			FillTreeHelper(tDiscountAccount, null, "Type = 4", null);
			FillTreeHelper(tCOGSAccount, null, "Type = 4", null);

			// Every drop-down given BeginUpdate above gets a matching EndUpdate here, so all of
			// them repaint.
			tDefaultBankAccount.EndUpdate();
			tInventoryAccount.EndUpdate();
			tARAccount.EndUpdate();
			tTrustAccount.EndUpdate();
			tAPAccount.EndUpdate();
			tRebateAccount.EndUpdate();
			tIncomeAccount.EndUpdate();
			tDamagedGoods.EndUpdate();
			tDiscountAccount.EndUpdate();
			tCOGSAccount.EndUpdate();
			tInventoryLiabilityAccount.EndUpdate();
			#endregion
		}

		/// <summary>
		/// When called with disposing true, releases the designer components container before the
		/// base dialog disposes.
		/// </summary>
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
		#endregion
	}
}
