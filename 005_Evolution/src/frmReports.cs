/*
 * Lets the user pick a report from a tree and set what it shows, then builds the filter, a
 * readable description of that filter and a sort clause, and opens the chosen report class in
 * frmPrintPreview. The constructor opens con, fills the pick lists and calls LoadLayout, which
 * reads the report tree from the ReportLayouts.xml resource in Reports.dll and adds saved custom
 * reports beneath their templates. Selecting a node (tv_AfterSelect) sets CurrentReport,
 * CustomReportID and ReportFile and then refreshes the active tab. The Filter tab calls
 * LayoutOptions to show and place the option group boxes; the Custom tab reflects on the report
 * type's static Query method to get its column list. btnGo_Click checks the required groups,
 * builds Filter, Friendly and OrderBy from the return* helpers or the custom grids, and chooses
 * the report class by name in a switch.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;
using Evolution.Windows;
using DevExpress.XtraReports.UI;

namespace Evolution {
	public partial class frmReports : System.Windows.Forms.Form {
		private Caltanex.HiButton btnGo;
		/// <summary>
		/// Opened in the constructor and passed to the SQL helpers for the custom report list, the
		/// account tree, deletion and the filter and order saves.
		/// </summary>
		private System.Data.SqlClient.SqlConnection con;
		private System.Windows.Forms.Label lblMessage;
		/// <summary>
		/// The GroupBoxXP option boxes on the Filter tab use their Tag as a "required" flag, which
		/// LayoutOptions sets and btnGo_Click reads. Visible decides whether a box's clause is
		/// added to the filter at all.
		/// </summary>
		private Caltanex.GroupBoxXP gbEmployees;
		private Caltanex.HiButton btnEmployeeSelectAll;
		private Caltanex.HiButton btnEmployeeClear;
		private System.Windows.Forms.CheckedListBox cbEmployees;
		private Caltanex.GroupBoxXP gbCategories;
		private Caltanex.HiButton btnCategorySelectAll;
		private Caltanex.HiButton btnCategoryClear;
		private System.Windows.Forms.CheckedListBox cbCategories;
		private System.Data.DataSet dsDates;
		private System.Data.DataTable dtDays;
		private System.Data.DataColumn dataColumn1;
		private Caltanex.GroupBoxXP gbDivisions;
		private Caltanex.HiButton btnDivisionsSelectAll;
		private Caltanex.HiButton btnDivisionsClearAll;
		private System.Windows.Forms.CheckedListBox cbDivisions;
		private Caltanex.GroupBoxXP gbPayees;
		private Caltanex.HiButton btnPayeesSelectAll;
		private Caltanex.HiButton btnPayeesClearAll;
		private System.Windows.Forms.CheckedListBox clbPayees;
		private System.Windows.Forms.TreeView tv;
		private System.Windows.Forms.ImageList iltv;
		private Caltanex.XPTabControl tabs;
		private Caltanex.Panel pnlFilter;
		private Caltanex.Panel pnlCustom;
		private Caltanex.GroupBoxXP gbTimeSpan;
		private Caltanex.DateCombo dtTo;
		private Caltanex.DateCombo dtFrom;
		private Caltanex.GroupBoxXP gbGLAccounts;
		private Caltanex.HiButton btnAccountsSelectAll;
		private Caltanex.HiButton btnAccountsClearAll;
		/// <summary>
		/// Tree grid of general-ledger accounts. Row 0 is the fixed header; the columns are a
		/// hidden ID, a Checked box, AccountNo and Name, and DisplayAccounts fills them.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgAccounts;
		private Caltanex.GroupBoxXP gbContacts;
		private Caltanex.CheckBoxXP chkContactEnquiry;
		private Caltanex.CheckBoxXP chkContactContacts;
		private Caltanex.CheckBoxXP chkContactLeads;
		private Caltanex.CheckBoxXP chkContactCustomers;
		private Caltanex.CheckBoxXP chkContactDealers;
		private Caltanex.CheckBoxXP chkContactManufacturers;
		private Caltanex.CheckBoxXP chkContactSupplier;
		private Caltanex.GroupBoxXP gbTerritories;
		private Caltanex.HiButton btnTerritorySelectAll;
		private Caltanex.HiButton btnTerritoryClear;
		private System.Windows.Forms.CheckedListBox cbTerritories;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Custom criteria grid. ColumnName picks a field through its DataMap, and each later
		/// column (Criteria, then Or1 to Or8) holds one alternative. In btnGo_Click, the cells of
		/// one column are ANDed together and the columns are then ORed.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgFilter;
		private Caltanex.HiButton btnSortDown;
		private Caltanex.HiButton btnSortUp;
		/// <summary>
		/// Sort grid. Each row is a ColumnName and a Direction, and the order of the rows is the
		/// order of the ORDER BY terms.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgSort;
		private Caltanex.HiButton btnDeleteReport;
		/// <summary>
		/// Shows a blinking icon at the top left of each option group that btnGo_Click finds
		/// missing a required choice.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.CheckedListBox cbContactStatus;
		private Caltanex.HiButton btnContactStatusSelectAll;
		private Caltanex.HiButton btnContactStatusClearAll;
		private Caltanex.GroupBoxXP gbContactStatus;
		private Caltanex.GroupBoxXP gbBankAccounts;
		private Caltanex.ComboBoxEx cboBankAccount;
		private Caltanex.GroupBoxXP gbWarehouses;
		private Caltanex.HiButton btnWarehousesSelectAll;
		private Caltanex.HiButton btnWarehousesClearAll;
		private System.Windows.Forms.CheckedListBox clbWarehouses;
		private System.Windows.Forms.Label lblOrderBy;
		private Caltanex.HiButton btnSaveFilter;
		private Caltanex.HiButton btnSaveOrder;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		#region Fields and Properties

		/// <summary>
		/// LoadLayout turns the member name, not its number, into the element looked up under
		/// /Layouts/AvailableLists. Renaming a member therefore changes which list of reports the
		/// tree shows.
		/// </summary>
		public enum Locations {
			SummaryReports = 0,
			ContactContact,
			ContactCompany,
			ContactLead,
			ContactAccount,
			ContactAP,
			ContactAR,
			ContactDocuments,
			ContactOrders,
			ContactSales,
			ContactTasks,
			ContactAppointments,
			ContactCustom,
			ContactEmail,
			ContactNotes,
			ContactPersonnel,
			ContactProductLines,
			ContactProductsOwned,
			ContactProjects,
			ContactQuotes,
			ContactRFQs,
			ContactShipments,
			ContactSupport,
			ContactWorkOrders,
			Warehouses,
			SearchResults,
			Projects,
			Products,
			TaskPanel,
			AppointmentPanel,
			EmailPanel,
			ProjectsPanel,
			IncidentsPanel,
			OrdersPanel,
			ExpenseReportsPanel,
			WorkOrderPanel,
			ProductsLocalized,
			ProductsOnLoan,
			EmployeesContact,
			EmployeeProductsOnLoan
		}

		/// <summary>
		/// Kept so that btnDeleteReport_Click can rebuild the same tree once a custom report has
		/// been deleted.
		/// </summary>
		private Locations	ReportLocation		= Locations.SummaryReports;
		/// <summary>
		/// Extra SQL condition supplied by the caller. When it is not empty it starts the filter in
		/// parentheses, and the required-option checks on the Filter tab are skipped.
		/// </summary>
		private string		Query				= string.Empty;
		/// <summary>
		/// Template name taken from the first part of the selected node's Tag. Its upper-case form
		/// chooses the case in btnGo_Click, and LayoutOptions uses it to find the XML Options.
		/// </summary>
		private string		CurrentReport		= string.Empty;
		/// <summary>
		/// Guid.Empty marks a built-in report. Any other value is the ID of a saved row in
		/// CustomReports, and it switches btnGo_Click to the custom constructors.
		/// </summary>
		private Guid		CustomReportID		= Guid.Empty;
		/// <summary>
		/// Class name that GetReportFile resolves for CurrentReport. tabs_SelectedIndexChanged
		/// matches it against the type names in the reports assembly.
		/// </summary>
		private string		ReportFile			= string.Empty;
		#endregion

		/// <summary>
		/// Location chooses which list of reports the tree shows. Query is stored last and only
		/// affects btnGo_Click.
		/// </summary>
		public frmReports(Locations Location, string Query) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With no connection string the constructor stops here, so con stays closed and the
			// pick lists and the tree stay as InitializeComponent left them.
			if(Program.ConnectionString == string.Empty) {
				return;
			}
			
			// con is opened once here and used by the later queries that take it as an argument,
			// including those in LoadLayout and DisplayAccounts.
			con.ConnectionString = Program.ConnectionString;
			con.Open();

			// Stored before LoadLayout so that the deletion handler can later reload this same
			// location.
			ReportLocation = Location;

			//Fill Territories
			if(User.Admin == true) {
				// Administrators see every territory.
				Common.FillCheckedListBox(ref this.cbTerritories, "SELECT ID, Name FROM Territories ORDER BY Name", "ID", "Name");
			} else {
				// A non-administrator who owns at least one territory sees only their own; one who
				// owns none sees them all. For example, a user owning two territories gets two
				// items, and a user owning zero gets the full list.
				if(SQLUtils.IntValue("SELECT COUNT(*) FROM Territories Where UserID = '" + User.UserID + "'") > 0) {
					Common.FillCheckedListBox(ref this.cbTerritories, "SELECT ID, Name FROM Territories Where UserID = '" + User.UserID + "' ORDER BY Name", "ID", "Name");
				} else {
					Common.FillCheckedListBox(ref this.cbTerritories, "SELECT ID, Name FROM Territories ORDER BY Name", "ID", "Name");
				}
			}

			//News Default Dates
			dtFrom.Value = DateTime.Today;
			// The default time span runs from today to fifteen days ahead, 16 calendar days
			// counting both ends, since the SQL filter uses >= and <=.
			dtTo.Value = DateTime.Today.AddDays(15);
			
			//Fill Employees
			if(User.Admin == true || Common.ReturnSecurityPermission("EmployeeViewThemselves") == false) {
				// Reached when the user is an administrator or lacks the EmployeeViewThemselves
				// permission. Otherwise only the user's own row is listed.
				Common.FillCheckedListBox(ref this.cbEmployees, "SELECT ID, FullName FROM Users ORDER BY FullName", "ID", "FullName");
			} else {
				// Lists only the current user, so any employee filter can only select that user.
				Common.FillCheckedListBox(ref this.cbEmployees, "SELECT ID, FullName FROM Users WHERE ID = '" + User.UserID + "' ORDER BY FullName", "ID", "FullName");
			}
		
			// Guid.Empty starts at the root accounts at level 0. DisplayAccounts then recurses to
			// fill the whole account tree.
			DisplayAccounts(Guid.Empty, 0);
			// Bank account choices are the accounts of the user's company division whose Type is
			// 0, ordered by account number.
			Common.FillDropDownList("SELECT ID, Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND [Type] = 0 ORDER BY AccountNo, Name", ref cboBankAccount, "ID", "Name");

			// Lists only the divisions that the user is linked to through CompanyDivisionUsers.
			Common.FillCheckedListBox(ref this.cbDivisions, @"
				SELECT CompanyDivisions.ID, CompanyDivisions.NAME FROM CompanyDivisions 
					INNER JOIN CompanyDivisionUsers ON CompanyDivisions.ID = CompanyDivisionUsers.CompanyDivisionID 
					WHERE (CompanyDivisionUsers.UserID = '" + User.UserID + @"') 
					ORDER BY Name", "ID", "Name");
			// Payees are the distinct NameOnPayment values of payments whose payment type ItemType
			// is at least 100 and below 200. The name is both Key and Value, so returnPayeeQuery
			// filters on the name text itself.
			Common.FillCheckedListBox(ref this.clbPayees, "SELECT DISTINCT Payments.NameOnPayment FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE (PaymentTypes.ItemType >= 100) AND (PaymentTypes.ItemType < 200) ORDER BY Payments.NameOnPayment", "NameOnPayment", "NameOnPayment");
			// Each status label is prefixed with its member type name. Codes 6 and 7 both read
			// "Contact", which matches returnContactQuery treating 6 and 7 together as other
			// contacts. The list is ordered by status name only.
			Common.FillCheckedListBox(ref this.cbContactStatus, "SELECT ID, CASE MemberType WHEN 1 THEN 'Supplier' WHEN 2 THEN 'Manufacturer' WHEN 3 THEN 'Dealer' WHEN 4 THEN 'Customer' WHEN 5 THEN 'Lead' WHEN 6 THEN 'Contact' WHEN 7 THEN 'Contact' WHEN 8 THEN 'Enquiry' ELSE 'Source' END + ': ' + ContactStatuses.Name AS NAME FROM ContactStatuses ORDER BY ContactStatuses.Name", "ID", "Name");
			// Warehouses with no owner, or owned by the user's company division.
			Common.FillCheckedListBox(ref this.clbWarehouses, "SELECT ID, Name FROM Warehouses WHERE OwnerID IS NULL OR OwnerID = '" + User.CompanyDivisionID + "' ORDER BY Name", "ID", "Name");

			// Builds the tree for this location. The window title also comes from the XML list
			// found for it.
			LoadLayout(Location);

			// Stored only for btnGo_Click, where a non-empty value starts the filter.
			this.Query = Query;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the component container only when called from Dispose(), not from a
			// finalizer; the base class then releases the controls.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Loads the layout from the XML file.
		/// </summary>
		private void LoadLayout(Locations Location) {
			// Rebuilds the report tree. It reads the layout XML, finds the list for Location, sets
			// the window title and adds the custom reports that this user may see.
			XmlDocument		dom				= null;
			XmlNode			tn				= null;
			DataTable		dtCustomReports	= null;
			
			// Removes every existing node, including the fixed sample nodes set up in
			// InitializeComponent, so that only XML-driven nodes remain.
			tv.Nodes.Clear();
			// Paired with ResumeLayout in the outer finally, so layout resumes even when the
			// method returns early.
			tv.SuspendLayout();
			try {
				dom = new XmlDocument();
				try {
					// If Reports.dll or the resource cannot be loaded, the message is shown and
					// dom stays empty. SelectSingleNode then finds nothing and the tree is left
					// empty.
					dom.Load(Assembly.LoadFrom(Common.Path(Application.ExecutablePath) + "Reports.dll").GetManifestResourceStream("Evolution.Reports.XML.ReportLayouts.xml"));
				} catch(Exception ex) {
					MessageBox.Show(this, ex.Message);
				}
				
				// The element name is the enum member's name, for example
				// /Layouts/AvailableLists/Projects for Locations.Projects.
				tn = dom.SelectSingleNode("/Layouts/AvailableLists/" + Location.ToString());
				if(tn == null) {
					// A location with no XML list leaves the tree empty and the title unchanged.
					return;
				}
				
				try {
					// A missing Title attribute makes the indexer return null. The dereference
					// then throws, and the catch falls back to "Reports".
					this.Text = tn.Attributes["Title"].InnerText.Trim();
				} catch {
					// Fallback title used when the list element has no Title attribute.
					this.Text = "Reports";
				}
				
				// Custom reports are limited to the user's division and to rows with Override = 0.
				// Each one must either belong to the user or be shared with the user's employee
				// type through CustomReportUserTypes.
				dtCustomReports = Caltanex.SQL.Utils.DataTable("SELECT ID, Name, SelectedTemplate FROM CustomReports WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND Override = 0 AND (CustomReports.UserID = '" + User.UserID + "' OR (SELECT COUNT(*) FROM CustomReportUserTypes WHERE UserTypeID = '" + User.EmployeeType + "' AND CustomReportUserTypes.CustomReportID = CustomReports.ID) > 0)", con);
				try {
					// A null parent node makes the XML list's children top-level tree nodes.
					BuildNode(tn, null, dtCustomReports);
				} finally {
					if(dtCustomReports != null) {
						// The table is only needed while BuildNode runs, so it is released here
						// even if BuildNode throws.
						dtCustomReports.Dispose();
					}
				}
			} finally {
				// Runs on every path, including the early return at 281.
				tv.ResumeLayout();
			}
		}

		/// <summary>
		/// Builds the Node of the treeview.
		/// </summary>
		/// <param name="BaseNode">The base node to use.</param>
		/// <param name="tn">The tn object.</param>
		/// <param name="dtCustomReports">The DataTable containing the information for customr reports.</param>
		private void BuildNode(XmlNode BaseNode, TreeNode tn, DataTable dtCustomReports) {
			// Recursively copies one XML level into the tree. "Header" elements become folders,
			// and every other element becomes a report node whose Tag is its ReportName, with one
			// child per matching custom report. tv.Sorted is true, so the nodes appear in
			// alphabetical order whatever their order in the XML.
			TreeNode		tnNew			= null;
			DataRow[]		drs				= null;
			TreeNode		tnCustomNew		= null;

			foreach(XmlNode xn in BaseNode) {
				if(xn.NodeType == XmlNodeType.Element) {
					// Case-sensitive match, so only elements named exactly "Header" become
					// folders.
					if (string.Compare(xn.Name, "Header", false) == 0) {
						tnNew = Common.AddNode(ref tv, xn.Attributes["Name"].InnerText, null, tn);
						// The folder's children are built first, then the folder's own Icon
						// attribute sets its image index.
						BuildNode(xn, tnNew, dtCustomReports);
						
						tnNew.ImageIndex = ConvertEx.ToInt(xn.Attributes["Icon"].InnerText);
						tnNew.SelectedImageIndex = ConvertEx.ToInt(xn.Attributes["Icon"].InnerText);
					} else {
						// The ReportName attribute goes into the Tag, and tv_AfterSelect reads it
						// back as CurrentReport.
						tnNew = Common.AddNode(ref tv, xn.Attributes["Name"].InnerText, xn.Attributes["ReportName"].InnerText, tn);
						// Image 15 marks a built-in report; image 27 marks a custom report.
						tnNew.ImageIndex = 15;
						tnNew.SelectedImageIndex = 15;
						
						// Finds the custom reports whose SelectedTemplate equals this report's
						// name, sorted by Name, so each one is listed under its template.
						drs = dtCustomReports.Select("SelectedTemplate = '" + xn.Attributes["ReportName"].InnerText + "'", "Name");
						foreach(DataRow dr in drs) {
							// The Tag becomes "template|ID", and tv_AfterSelect splits it on '|'
							// to get CurrentReport and CustomReportID.
							tnCustomNew = Common.AddNode(ref tv, ConvertEx.ToString(dr["Name"]), dr["SelectedTemplate"] + "|" + dr["ID"], tnNew);
							tnCustomNew.ImageIndex = 27;
							tnCustomNew.SelectedImageIndex = 27;
						}
					}
				}
			}
		}

		#region Microsoft Generated Code
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( frmReports ) );
			this.btnGo = new Caltanex.HiButton();
			this.gbDivisions = new Caltanex.GroupBoxXP();
			this.btnDivisionsSelectAll = new Caltanex.HiButton();
			this.btnDivisionsClearAll = new Caltanex.HiButton();
			this.cbDivisions = new System.Windows.Forms.CheckedListBox();
			this.gbEmployees = new Caltanex.GroupBoxXP();
			this.btnEmployeeSelectAll = new Caltanex.HiButton();
			this.btnEmployeeClear = new Caltanex.HiButton();
			this.cbEmployees = new System.Windows.Forms.CheckedListBox();
			this.gbCategories = new Caltanex.GroupBoxXP();
			this.btnCategorySelectAll = new Caltanex.HiButton();
			this.btnCategoryClear = new Caltanex.HiButton();
			this.cbCategories = new System.Windows.Forms.CheckedListBox();
			this.gbPayees = new Caltanex.GroupBoxXP();
			this.btnPayeesSelectAll = new Caltanex.HiButton();
			this.btnPayeesClearAll = new Caltanex.HiButton();
			this.clbPayees = new System.Windows.Forms.CheckedListBox();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.lblMessage = new System.Windows.Forms.Label();
			this.dsDates = new System.Data.DataSet();
			this.dtDays = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.tv = new System.Windows.Forms.TreeView();
			this.iltv = new System.Windows.Forms.ImageList( this.components );
			this.tabs = new Caltanex.XPTabControl();
			this.pnlFilter = new Caltanex.Panel();
			this.gbWarehouses = new Caltanex.GroupBoxXP();
			this.btnWarehousesSelectAll = new Caltanex.HiButton();
			this.btnWarehousesClearAll = new Caltanex.HiButton();
			this.clbWarehouses = new System.Windows.Forms.CheckedListBox();
			this.gbBankAccounts = new Caltanex.GroupBoxXP();
			this.cboBankAccount = new Caltanex.ComboBoxEx();
			this.gbTimeSpan = new Caltanex.GroupBoxXP();
			this.dtTo = new Caltanex.DateCombo();
			this.dtFrom = new Caltanex.DateCombo();
			this.gbGLAccounts = new Caltanex.GroupBoxXP();
			this.btnAccountsSelectAll = new Caltanex.HiButton();
			this.btnAccountsClearAll = new Caltanex.HiButton();
			this.fgAccounts = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.gbContacts = new Caltanex.GroupBoxXP();
			this.chkContactEnquiry = new Caltanex.CheckBoxXP();
			this.chkContactContacts = new Caltanex.CheckBoxXP();
			this.chkContactLeads = new Caltanex.CheckBoxXP();
			this.chkContactCustomers = new Caltanex.CheckBoxXP();
			this.chkContactDealers = new Caltanex.CheckBoxXP();
			this.chkContactManufacturers = new Caltanex.CheckBoxXP();
			this.chkContactSupplier = new Caltanex.CheckBoxXP();
			this.gbTerritories = new Caltanex.GroupBoxXP();
			this.btnTerritorySelectAll = new Caltanex.HiButton();
			this.btnTerritoryClear = new Caltanex.HiButton();
			this.cbTerritories = new System.Windows.Forms.CheckedListBox();
			this.gbContactStatus = new Caltanex.GroupBoxXP();
			this.btnContactStatusSelectAll = new Caltanex.HiButton();
			this.btnContactStatusClearAll = new Caltanex.HiButton();
			this.cbContactStatus = new System.Windows.Forms.CheckedListBox();
			this.pnlCustom = new Caltanex.Panel();
			this.btnSaveOrder = new Caltanex.HiButton();
			this.btnSaveFilter = new Caltanex.HiButton();
			this.btnSortDown = new Caltanex.HiButton();
			this.btnSortUp = new Caltanex.HiButton();
			this.fgSort = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.fgFilter = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.label1 = new System.Windows.Forms.Label();
			this.lblOrderBy = new System.Windows.Forms.Label();
			this.btnDeleteReport = new Caltanex.HiButton();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.gbDivisions.SuspendLayout();
			this.gbEmployees.SuspendLayout();
			this.gbCategories.SuspendLayout();
			this.gbPayees.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsDates)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDays)).BeginInit();
			this.tabs.SuspendLayout();
			this.pnlFilter.SuspendLayout();
			this.gbWarehouses.SuspendLayout();
			this.gbBankAccounts.SuspendLayout();
			this.gbTimeSpan.SuspendLayout();
			this.gbGLAccounts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgAccounts)).BeginInit();
			this.gbContacts.SuspendLayout();
			this.gbTerritories.SuspendLayout();
			this.gbContactStatus.SuspendLayout();
			this.pnlCustom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgSort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// btnGo
			// 
			this.btnGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGo.Location = new System.Drawing.Point(619, 419);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(91, 38);
			this.btnGo.TabIndex = 1;
			this.btnGo.Tag = "Reports32";
			this.btnGo.Text = "Generate Report";
			this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// gbDivisions
			// 
			this.gbDivisions.BackColor = System.Drawing.Color.Transparent;
			this.gbDivisions.Controls.Add(this.btnDivisionsSelectAll);
			this.gbDivisions.Controls.Add(this.btnDivisionsClearAll);
			this.gbDivisions.Controls.Add(this.cbDivisions);
			this.gbDivisions.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.gbDivisions, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbDivisions.Location = new System.Drawing.Point(8, 554);
			this.gbDivisions.Name = "gbDivisions";
			this.gbDivisions.Size = new System.Drawing.Size(212, 158);
			this.gbDivisions.TabIndex = 9;
			this.gbDivisions.TabStop = false;
			this.gbDivisions.Text = "Company Divisions";
			this.gbDivisions.Visible = false;
			// 
			// btnDivisionsSelectAll
			// 
			this.btnDivisionsSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDivisionsSelectAll.Location = new System.Drawing.Point(123, 132);
			this.btnDivisionsSelectAll.Name = "btnDivisionsSelectAll";
			this.btnDivisionsSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnDivisionsSelectAll.TabIndex = 5;
			this.btnDivisionsSelectAll.Text = "Select All";
			this.btnDivisionsSelectAll.Click += new System.EventHandler(this.btnDivisionsSelectAll_Click);
			// 
			// btnDivisionsClearAll
			// 
			this.btnDivisionsClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDivisionsClearAll.Location = new System.Drawing.Point(7, 132);
			this.btnDivisionsClearAll.Name = "btnDivisionsClearAll";
			this.btnDivisionsClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnDivisionsClearAll.TabIndex = 4;
			this.btnDivisionsClearAll.Text = "Clear All";
			this.btnDivisionsClearAll.Click += new System.EventHandler(this.btnDivisionsClearAll_Click);
			// 
			// cbDivisions
			// 
			this.cbDivisions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbDivisions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbDivisions.CheckOnClick = true;
			this.cbDivisions.IntegralHeight = false;
			this.cbDivisions.Location = new System.Drawing.Point(7, 17);
			this.cbDivisions.Name = "cbDivisions";
			this.cbDivisions.ScrollAlwaysVisible = true;
			this.cbDivisions.Size = new System.Drawing.Size(198, 113);
			this.cbDivisions.TabIndex = 3;
			// 
			// gbEmployees
			// 
			this.gbEmployees.BackColor = System.Drawing.Color.Transparent;
			this.gbEmployees.Controls.Add(this.btnEmployeeSelectAll);
			this.gbEmployees.Controls.Add(this.btnEmployeeClear);
			this.gbEmployees.Controls.Add(this.cbEmployees);
			this.gbEmployees.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.gbEmployees, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbEmployees.Location = new System.Drawing.Point(6, 390);
			this.gbEmployees.Name = "gbEmployees";
			this.gbEmployees.Size = new System.Drawing.Size(212, 158);
			this.gbEmployees.TabIndex = 1;
			this.gbEmployees.TabStop = false;
			this.gbEmployees.Text = "Employees";
			this.gbEmployees.Visible = false;
			// 
			// btnEmployeeSelectAll
			// 
			this.btnEmployeeSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEmployeeSelectAll.Location = new System.Drawing.Point(121, 132);
			this.btnEmployeeSelectAll.Name = "btnEmployeeSelectAll";
			this.btnEmployeeSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnEmployeeSelectAll.TabIndex = 2;
			this.btnEmployeeSelectAll.Text = "Select All";
			this.btnEmployeeSelectAll.Click += new System.EventHandler(this.btnEmployeeSelectAll_Click);
			// 
			// btnEmployeeClear
			// 
			this.btnEmployeeClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnEmployeeClear.Location = new System.Drawing.Point(6, 132);
			this.btnEmployeeClear.Name = "btnEmployeeClear";
			this.btnEmployeeClear.Size = new System.Drawing.Size(82, 20);
			this.btnEmployeeClear.TabIndex = 1;
			this.btnEmployeeClear.Text = "Clear All";
			this.btnEmployeeClear.Click += new System.EventHandler(this.btnEmployeeClear_Click);
			// 
			// cbEmployees
			// 
			this.cbEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbEmployees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbEmployees.CheckOnClick = true;
			this.cbEmployees.IntegralHeight = false;
			this.cbEmployees.Location = new System.Drawing.Point(6, 17);
			this.cbEmployees.Name = "cbEmployees";
			this.cbEmployees.ScrollAlwaysVisible = true;
			this.cbEmployees.Size = new System.Drawing.Size(197, 113);
			this.cbEmployees.TabIndex = 0;
			// 
			// gbCategories
			// 
			this.gbCategories.BackColor = System.Drawing.Color.Transparent;
			this.gbCategories.Controls.Add(this.btnCategorySelectAll);
			this.gbCategories.Controls.Add(this.btnCategoryClear);
			this.gbCategories.Controls.Add(this.cbCategories);
			this.gbCategories.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.gbCategories, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbCategories.Location = new System.Drawing.Point(224, 450);
			this.gbCategories.Name = "gbCategories";
			this.gbCategories.Size = new System.Drawing.Size(212, 158);
			this.gbCategories.TabIndex = 1;
			this.gbCategories.TabStop = false;
			this.gbCategories.Text = "Categories";
			this.gbCategories.Visible = false;
			// 
			// btnCategorySelectAll
			// 
			this.btnCategorySelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCategorySelectAll.Location = new System.Drawing.Point(123, 132);
			this.btnCategorySelectAll.Name = "btnCategorySelectAll";
			this.btnCategorySelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnCategorySelectAll.TabIndex = 2;
			this.btnCategorySelectAll.Text = "Select All";
			this.btnCategorySelectAll.Click += new System.EventHandler(this.btnCategorySelectAll_Click);
			// 
			// btnCategoryClear
			// 
			this.btnCategoryClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCategoryClear.Location = new System.Drawing.Point(6, 132);
			this.btnCategoryClear.Name = "btnCategoryClear";
			this.btnCategoryClear.Size = new System.Drawing.Size(82, 20);
			this.btnCategoryClear.TabIndex = 1;
			this.btnCategoryClear.Text = "Clear All";
			this.btnCategoryClear.Click += new System.EventHandler(this.btnCategoryClear_Click);
			// 
			// cbCategories
			// 
			this.cbCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbCategories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbCategories.CheckOnClick = true;
			this.cbCategories.IntegralHeight = false;
			this.cbCategories.Location = new System.Drawing.Point(6, 17);
			this.cbCategories.Name = "cbCategories";
			this.cbCategories.ScrollAlwaysVisible = true;
			this.cbCategories.Size = new System.Drawing.Size(199, 113);
			this.cbCategories.TabIndex = 0;
			// 
			// gbPayees
			// 
			this.gbPayees.BackColor = System.Drawing.Color.Transparent;
			this.gbPayees.Controls.Add(this.btnPayeesSelectAll);
			this.gbPayees.Controls.Add(this.btnPayeesClearAll);
			this.gbPayees.Controls.Add(this.clbPayees);
			this.gbPayees.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.gbPayees, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbPayees.Location = new System.Drawing.Point(225, 614);
			this.gbPayees.Name = "gbPayees";
			this.gbPayees.Size = new System.Drawing.Size(212, 158);
			this.gbPayees.TabIndex = 10;
			this.gbPayees.TabStop = false;
			this.gbPayees.Text = "Payees";
			this.gbPayees.Visible = false;
			// 
			// btnPayeesSelectAll
			// 
			this.btnPayeesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPayeesSelectAll.Location = new System.Drawing.Point(122, 132);
			this.btnPayeesSelectAll.Name = "btnPayeesSelectAll";
			this.btnPayeesSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnPayeesSelectAll.TabIndex = 2;
			this.btnPayeesSelectAll.Text = "Select All";
			this.btnPayeesSelectAll.Click += new System.EventHandler(this.btnPayeesSelectAll_Click);
			// 
			// btnPayeesClearAll
			// 
			this.btnPayeesClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPayeesClearAll.Location = new System.Drawing.Point(6, 132);
			this.btnPayeesClearAll.Name = "btnPayeesClearAll";
			this.btnPayeesClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnPayeesClearAll.TabIndex = 1;
			this.btnPayeesClearAll.Text = "Clear All";
			this.btnPayeesClearAll.Click += new System.EventHandler(this.btnPayeesClearAll_Click);
			// 
			// clbPayees
			// 
			this.clbPayees.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbPayees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbPayees.CheckOnClick = true;
			this.clbPayees.IntegralHeight = false;
			this.clbPayees.Location = new System.Drawing.Point(6, 17);
			this.clbPayees.Name = "clbPayees";
			this.clbPayees.ScrollAlwaysVisible = true;
			this.clbPayees.Size = new System.Drawing.Size(198, 113);
			this.clbPayees.TabIndex = 0;
			// 
			// con
			// 
			this.con.ConnectionString = "data source=sqlserver.example;initial catalog=Evolution;integrated security=SSPI;persi" +
				"st security info=False;workstation id=workstation.example;packet size=4096";
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(264, 176);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(384, 55);
			this.lblMessage.TabIndex = 4;
			this.lblMessage.Text = "Please select a report from the list on the left.  After selecting the report, op" +
				"tions that you set for what information the report will display will be presente" +
				"d.";
			// 
			// dsDates
			// 
			this.dsDates.DataSetName = "dsDates";
			this.dsDates.Locale = new System.Globalization.CultureInfo("en-CA");
			this.dsDates.Tables.AddRange(new System.Data.DataTable[] {
																		 this.dtDays});
			// 
			// dtDays
			// 
			this.dtDays.Columns.AddRange(new System.Data.DataColumn[] {
																		  this.dataColumn1});
			this.dtDays.TableName = "Days";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Date";
			this.dataColumn1.DataType = typeof(System.DateTime);
			// 
			// tv
			// 
			this.tv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.tv.FullRowSelect = true;
			this.tv.HideSelection = false;
			this.tv.ImageIndex = 15;
			this.tv.ImageList = this.iltv;
			this.tv.Location = new System.Drawing.Point(0, 0);
			this.tv.Name = "tv";
			this.tv.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																		   new System.Windows.Forms.TreeNode("Accounting", 25, 25, new System.Windows.Forms.TreeNode[] {
																																										new System.Windows.Forms.TreeNode("Accounts Payable", 25, 25, new System.Windows.Forms.TreeNode[] {
																																																																			  new System.Windows.Forms.TreeNode("A/P Aging Detailed", 15, 15),
																																																																			  new System.Windows.Forms.TreeNode("A/P Aging Summary", 15, 15),
																																																																			  new System.Windows.Forms.TreeNode("Outstanding Bills", 15, 15),
																																																																			  new System.Windows.Forms.TreeNode("Payments by Payee Detailed", 15, 15),
																																																																			  new System.Windows.Forms.TreeNode("Payments by Payee Summary", 15, 15)}),
																																										new System.Windows.Forms.TreeNode("Accounts Receivable", 25, 25, new System.Windows.Forms.TreeNode[] {
																																																																				 new System.Windows.Forms.TreeNode("A/R Aging Detailed", 15, 15),
																																																																				 new System.Windows.Forms.TreeNode("A/R Aging Summary", 15, 15),
																																																																				 new System.Windows.Forms.TreeNode("Applied Payments Detailed", 15, 15),
																																																																				 new System.Windows.Forms.TreeNode("Customers Account Status", 15, 15),
																																																																				 new System.Windows.Forms.TreeNode("Customers with a Balance", 15, 15),
																																																																				 new System.Windows.Forms.TreeNode("Customers with a Credit", 15, 15),
																																																																				 new System.Windows.Forms.TreeNode("Outstanding Invoices", 15, 15)}),
																																										new System.Windows.Forms.TreeNode("Banking", 25, 25, new System.Windows.Forms.TreeNode[] {
																																																																	  new System.Windows.Forms.TreeNode("Cheque Details"),
																																																																	  new System.Windows.Forms.TreeNode("Credit and Debit Card Payments"),
																																																																	  new System.Windows.Forms.TreeNode("Deposit Details"),
																																																																	  new System.Windows.Forms.TreeNode("Transfer Details")}),
																																										new System.Windows.Forms.TreeNode("Company and Financial", 25, 25, new System.Windows.Forms.TreeNode[] {
																																																																				   new System.Windows.Forms.TreeNode("Account Ledger"),
																																																																				   new System.Windows.Forms.TreeNode("Balance Sheet"),
																																																																				   new System.Windows.Forms.TreeNode("Cash Flow"),
																																																																				   new System.Windows.Forms.TreeNode("Departmental Expenses"),
																																																																				   new System.Windows.Forms.TreeNode("Profit & Loss"),
																																																																				   new System.Windows.Forms.TreeNode("Trial Balance")}),
																																										new System.Windows.Forms.TreeNode("Inventory", 25, 25, new System.Windows.Forms.TreeNode[] {
																																																																		new System.Windows.Forms.TreeNode("Inventory Valuation Detailed"),
																																																																		new System.Windows.Forms.TreeNode("Inventory Valuation Summary")}),
																																										new System.Windows.Forms.TreeNode("Sales", 25, 25)}),
																																									new System.Windows.Forms.TreeNode("Appointments", 16, 16, new System.Windows.Forms.TreeNode[] {
																																																																	  new System.Windows.Forms.TreeNode("Activity Report"),
																																																																	  new System.Windows.Forms.TreeNode("Appointment Aftermath Report"),
																																																																	  new System.Windows.Forms.TreeNode("Appointment Itinerary Detailed"),
																																																																	  new System.Windows.Forms.TreeNode("Appointment Itinerary Summary"),
																																																																	  new System.Windows.Forms.TreeNode("Daily Work Plan")}),
																																									new System.Windows.Forms.TreeNode("Contacts", 17, 17, new System.Windows.Forms.TreeNode[] {
																																																																   new System.Windows.Forms.TreeNode("Active Contacts by Employee"),
																																																																   new System.Windows.Forms.TreeNode("Contacts by Category"),
																																																																   new System.Windows.Forms.TreeNode("Contacts by Territory"),
																																																																   new System.Windows.Forms.TreeNode("Inactive Contacts by Employee"),
																																																																   new System.Windows.Forms.TreeNode("New Contacts", 17, 17, new System.Windows.Forms.TreeNode[] {
																																																																																									 new System.Windows.Forms.TreeNode("New Contacts Detailed by Employee"),
																																																																																									 new System.Windows.Forms.TreeNode("New Contacts Summary"),
																																																																																									 new System.Windows.Forms.TreeNode("New Contacts Summary by Category"),
																																																																																									 new System.Windows.Forms.TreeNode("New Contacts Summary by Status")})}),
																																									new System.Windows.Forms.TreeNode("Orders", 10, 10, new System.Windows.Forms.TreeNode[] {
																																																																  new System.Windows.Forms.TreeNode("Back Orders"),
																																																																  new System.Windows.Forms.TreeNode("Outstanding Orders by Due Date"),
																																																																  new System.Windows.Forms.TreeNode("Outstanding Orders by Territory")}),
																																									new System.Windows.Forms.TreeNode("Products", 10, 10, new System.Windows.Forms.TreeNode[] {
																																																																   new System.Windows.Forms.TreeNode("Inventory", 9, 9),
																																																																   new System.Windows.Forms.TreeNode("Orders and Shipments", 26, 26, new System.Windows.Forms.TreeNode[] {
																																																																																											new System.Windows.Forms.TreeNode("Order History by Supplier"),
																																																																																											new System.Windows.Forms.TreeNode("Outstanding Orders by Due Date"),
																																																																																											new System.Windows.Forms.TreeNode("Outstanding Orders by Supplier")})}),
																																									new System.Windows.Forms.TreeNode("Projects", 11, 11, new System.Windows.Forms.TreeNode[] {
																																																																  new System.Windows.Forms.TreeNode("Outstanding Projects"),
																																																																  new System.Windows.Forms.TreeNode("Outstanding Projects by Category"),
																																																																  new System.Windows.Forms.TreeNode("Projects by Category"),
																																																																  new System.Windows.Forms.TreeNode("Projects by Date")}),
																																									new System.Windows.Forms.TreeNode("Quotes", 8, 8, new System.Windows.Forms.TreeNode[] {
																																																																 new System.Windows.Forms.TreeNode("Open Quotes by Date"),
																																																																 new System.Windows.Forms.TreeNode("Open Quotes by Territory"),
																																																																 new System.Windows.Forms.TreeNode("Open Quotes by User")}),
																																									new System.Windows.Forms.TreeNode("Summary and Analysis Reports", 22, 22, new System.Windows.Forms.TreeNode[] {
																																																																					 new System.Windows.Forms.TreeNode("Sales Process Summary")}),
																																									new System.Windows.Forms.TreeNode("Support/Communication", 23, 23, new System.Windows.Forms.TreeNode[] {
																																																																			 new System.Windows.Forms.TreeNode("Activity Report"),
																																																																			 new System.Windows.Forms.TreeNode("Daily Work Plan"),
																																																																			 new System.Windows.Forms.TreeNode("Incident History"),
																																																																			 new System.Windows.Forms.TreeNode("Open Incidents by Category"),
																																																																			 new System.Windows.Forms.TreeNode("Open Incidents by User")}),
																																									new System.Windows.Forms.TreeNode("Tasks", 7, 7, new System.Windows.Forms.TreeNode[] {
																																																															   new System.Windows.Forms.TreeNode("Activity Report"),
																																																															   new System.Windows.Forms.TreeNode("Daily Work Plan"),
																																																															   new System.Windows.Forms.TreeNode("Outstanding Tasks"),
																																																															   new System.Windows.Forms.TreeNode("Outstanding Tasks by Category"),
																																																															   new System.Windows.Forms.TreeNode("Tasks by Category"),
																																																															   new System.Windows.Forms.TreeNode("Tasks by Due Date")}),
																																									new System.Windows.Forms.TreeNode("Website Access and Stats", 22, 22, new System.Windows.Forms.TreeNode[] {
																																																																				 new System.Windows.Forms.TreeNode("File Downloads by Contact"),
																																																																				 new System.Windows.Forms.TreeNode("File Downloads by Filename"),
																																																																				 new System.Windows.Forms.TreeNode("Website Access History"),
																																																																				 new System.Windows.Forms.TreeNode("Website Logins")}),
																																									new System.Windows.Forms.TreeNode("Work Orders", 10, 10, new System.Windows.Forms.TreeNode[] {
																																																																   new System.Windows.Forms.TreeNode("Open Work Orders by Category"),
																																																																   new System.Windows.Forms.TreeNode("Open Work Orders by Territory"),
																																																																   new System.Windows.Forms.TreeNode("Open Work Orders by User")})});
			this.tv.SelectedImageIndex = 15;
			this.tv.Size = new System.Drawing.Size(237, 417);
			this.tv.Sorted = true;
			this.tv.TabIndex = 6;
			this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
			// 
			// iltv
			// 
			this.iltv.ImageSize = new System.Drawing.Size(16, 16);
			this.iltv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iltv.ImageStream")));
			this.iltv.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.pnlFilter);
			this.tabs.Controls.Add(this.pnlCustom);
			this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
			this.tabs.Location = new System.Drawing.Point(242, 0);
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 1;
			this.tabs.SelectedTab = this.pnlCustom;
			this.tabs.Size = new System.Drawing.Size(468, 417);
			this.tabs.TabIndex = 8;
			this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
															   this.pnlFilter,
															   this.pnlCustom});
			this.tabs.Visible = false;
			this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
			// 
			// pnlFilter
			// 
			this.pnlFilter.AutoScroll = true;
			this.pnlFilter.AutoScrollMargin = new System.Drawing.Size(3, 3);
			this.pnlFilter.Controls.Add(this.gbWarehouses);
			this.pnlFilter.Controls.Add(this.gbBankAccounts);
			this.pnlFilter.Controls.Add(this.gbPayees);
			this.pnlFilter.Controls.Add(this.gbTimeSpan);
			this.pnlFilter.Controls.Add(this.gbGLAccounts);
			this.pnlFilter.Controls.Add(this.gbContacts);
			this.pnlFilter.Controls.Add(this.gbTerritories);
			this.pnlFilter.Controls.Add(this.gbEmployees);
			this.pnlFilter.Controls.Add(this.gbCategories);
			this.pnlFilter.Controls.Add(this.gbDivisions);
			this.pnlFilter.Controls.Add(this.gbContactStatus);
			this.pnlFilter.Location = new System.Drawing.Point(2, 20);
			this.pnlFilter.Name = "pnlFilter";
			this.pnlFilter.Size = new System.Drawing.Size(464, 395);
			this.pnlFilter.TabIndex = 0;
			this.pnlFilter.Text = "Filter";
			this.pnlFilter.ThemeAware = true;
			// 
			// gbWarehouses
			// 
			this.gbWarehouses.BackColor = System.Drawing.Color.Transparent;
			this.gbWarehouses.Controls.Add(this.btnWarehousesSelectAll);
			this.gbWarehouses.Controls.Add(this.btnWarehousesClearAll);
			this.gbWarehouses.Controls.Add(this.clbWarehouses);
			this.gbWarehouses.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.gbWarehouses, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbWarehouses.Location = new System.Drawing.Point(225, 828);
			this.gbWarehouses.Name = "gbWarehouses";
			this.gbWarehouses.Size = new System.Drawing.Size(212, 158);
			this.gbWarehouses.TabIndex = 14;
			this.gbWarehouses.TabStop = false;
			this.gbWarehouses.Text = "Warehouses";
			this.gbWarehouses.Visible = false;
			// 
			// btnWarehousesSelectAll
			// 
			this.btnWarehousesSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWarehousesSelectAll.Location = new System.Drawing.Point(122, 132);
			this.btnWarehousesSelectAll.Name = "btnWarehousesSelectAll";
			this.btnWarehousesSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnWarehousesSelectAll.TabIndex = 2;
			this.btnWarehousesSelectAll.Text = "Select All";
			this.btnWarehousesSelectAll.Click += new System.EventHandler(this.btnWarehousesSelectAll_Click);
			// 
			// btnWarehousesClearAll
			// 
			this.btnWarehousesClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnWarehousesClearAll.Location = new System.Drawing.Point(6, 132);
			this.btnWarehousesClearAll.Name = "btnWarehousesClearAll";
			this.btnWarehousesClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnWarehousesClearAll.TabIndex = 1;
			this.btnWarehousesClearAll.Text = "Clear All";
			this.btnWarehousesClearAll.Click += new System.EventHandler(this.btnWarehousesClearAll_Click);
			// 
			// clbWarehouses
			// 
			this.clbWarehouses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.clbWarehouses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.clbWarehouses.CheckOnClick = true;
			this.clbWarehouses.IntegralHeight = false;
			this.clbWarehouses.Location = new System.Drawing.Point(6, 17);
			this.clbWarehouses.Name = "clbWarehouses";
			this.clbWarehouses.ScrollAlwaysVisible = true;
			this.clbWarehouses.Size = new System.Drawing.Size(198, 113);
			this.clbWarehouses.TabIndex = 0;
			// 
			// gbBankAccounts
			// 
			this.gbBankAccounts.BackColor = System.Drawing.Color.Transparent;
			this.gbBankAccounts.Controls.Add(this.cboBankAccount);
			this.errorProvider.SetIconAlignment(this.gbBankAccounts, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbBankAccounts.Location = new System.Drawing.Point(225, 774);
			this.gbBankAccounts.Name = "gbBankAccounts";
			this.gbBankAccounts.Size = new System.Drawing.Size(212, 49);
			this.gbBankAccounts.TabIndex = 13;
			this.gbBankAccounts.TabStop = false;
			this.gbBankAccounts.Text = "Bank Accounts";
			this.gbBankAccounts.Visible = false;
			// 
			// cboBankAccount
			// 
			this.cboBankAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboBankAccount.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboBankAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboBankAccount.Location = new System.Drawing.Point(8, 17);
			this.cboBankAccount.Name = "cboBankAccount";
			this.cboBankAccount.NullValue = ((object)(resources.GetObject("cboBankAccount.NullValue")));
			this.cboBankAccount.SelectedItem = null;
			this.cboBankAccount.Size = new System.Drawing.Size(195, 24);
			this.cboBankAccount.TabIndex = 0;
			// 
			// gbTimeSpan
			// 
			this.gbTimeSpan.BackColor = System.Drawing.Color.Transparent;
			this.gbTimeSpan.Controls.Add(this.dtTo);
			this.gbTimeSpan.Controls.Add(this.dtFrom);
			this.gbTimeSpan.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.gbTimeSpan, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbTimeSpan.Location = new System.Drawing.Point(5, 10);
			this.gbTimeSpan.Name = "gbTimeSpan";
			this.gbTimeSpan.Size = new System.Drawing.Size(428, 42);
			this.gbTimeSpan.TabIndex = 11;
			this.gbTimeSpan.TabStop = false;
			this.gbTimeSpan.Text = "Time Span";
			this.gbTimeSpan.Visible = false;
			// 
			// dtTo
			// 
			this.dtTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtTo.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtTo.Caption = "To";
			this.dtTo.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtTo.Date = new System.DateTime(((long)(0)));
			this.dtTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtTo.FormatString = "MMM/d/yyyy";
			this.dtTo.Location = new System.Drawing.Point(288, 12);
			this.dtTo.Name = "dtTo";
			this.dtTo.Size = new System.Drawing.Size(116, 24);
			this.dtTo.TabIndex = 5;
			// 
			// dtFrom
			// 
			this.dtFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtFrom.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtFrom.Caption = "From";
			this.dtFrom.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtFrom.Date = new System.DateTime(((long)(0)));
			this.dtFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtFrom.FormatString = "MMM/d/yyyy";
			this.dtFrom.Location = new System.Drawing.Point(82, 13);
			this.dtFrom.Name = "dtFrom";
			this.dtFrom.Size = new System.Drawing.Size(116, 24);
			this.dtFrom.TabIndex = 4;
			// 
			// gbGLAccounts
			// 
			this.gbGLAccounts.BackColor = System.Drawing.Color.Transparent;
			this.gbGLAccounts.Controls.Add(this.btnAccountsSelectAll);
			this.gbGLAccounts.Controls.Add(this.btnAccountsClearAll);
			this.gbGLAccounts.Controls.Add(this.fgAccounts);
			this.gbGLAccounts.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.gbGLAccounts, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbGLAccounts.Location = new System.Drawing.Point(5, 56);
			this.gbGLAccounts.Name = "gbGLAccounts";
			this.gbGLAccounts.Size = new System.Drawing.Size(428, 216);
			this.gbGLAccounts.TabIndex = 12;
			this.gbGLAccounts.TabStop = false;
			this.gbGLAccounts.Text = "G/L Accounts";
			this.gbGLAccounts.Visible = false;
			// 
			// btnAccountsSelectAll
			// 
			this.btnAccountsSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccountsSelectAll.Location = new System.Drawing.Point(338, 189);
			this.btnAccountsSelectAll.Name = "btnAccountsSelectAll";
			this.btnAccountsSelectAll.Size = new System.Drawing.Size(82, 21);
			this.btnAccountsSelectAll.TabIndex = 13;
			this.btnAccountsSelectAll.Text = "Select All";
			this.btnAccountsSelectAll.Click += new System.EventHandler(this.btnAccountsSelectAll_Click);
			// 
			// btnAccountsClearAll
			// 
			this.btnAccountsClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAccountsClearAll.Location = new System.Drawing.Point(10, 188);
			this.btnAccountsClearAll.Name = "btnAccountsClearAll";
			this.btnAccountsClearAll.Size = new System.Drawing.Size(82, 21);
			this.btnAccountsClearAll.TabIndex = 12;
			this.btnAccountsClearAll.Text = "Clear All";
			this.btnAccountsClearAll.Click += new System.EventHandler(this.btnAccountsClearAll_Click);
			// 
			// fgAccounts
			// 
			this.fgAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgAccounts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAccounts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAccounts.BackColor = System.Drawing.SystemColors.Window;
			this.fgAccounts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAccounts.ColumnInfo = @"4,0,0,0,0,105,Columns:0{Width:23;Name:""ID"";Caption:""ID"";Visible:False;}	1{Width:21;Name:""Checked"";DataType:System.Boolean;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;ImageAlign:CenterCenter;ImageAlignFixed:CenterCenter;}	2{Width:65;Name:""AccountNo"";Caption:""Account#"";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}	3{Width:128;Name:""Name"";Caption:""Name"";AllowEditing:False;DataType:System.String;TextAlign:LeftCenter;}	";
			this.fgAccounts.ExtendLastCol = true;
			this.fgAccounts.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgAccounts.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgAccounts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgAccounts.Location = new System.Drawing.Point(9, 20);
			this.fgAccounts.Name = "fgAccounts";
			this.fgAccounts.Rows.Count = 2;
			this.fgAccounts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAccounts.ScrollTips = true;
			this.fgAccounts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgAccounts.ShowErrors = true;
			this.fgAccounts.ShowSort = false;
			this.fgAccounts.Size = new System.Drawing.Size(411, 164);
			this.fgAccounts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 10pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;Fo" +
				"reColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highli" +
				"ght;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightTex" +
				"t;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,Con" +
				"trolDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{Back" +
				"Color:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;For" +
				"eColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3" +
				"{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDar" +
				"k;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgAccounts.TabIndex = 11;
			this.fgAccounts.Tree.Column = 2;
			this.fgAccounts.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
			// 
			// gbContacts
			// 
			this.gbContacts.BackColor = System.Drawing.Color.Transparent;
			this.gbContacts.Controls.Add(this.chkContactEnquiry);
			this.gbContacts.Controls.Add(this.chkContactContacts);
			this.gbContacts.Controls.Add(this.chkContactLeads);
			this.gbContacts.Controls.Add(this.chkContactCustomers);
			this.gbContacts.Controls.Add(this.chkContactDealers);
			this.gbContacts.Controls.Add(this.chkContactManufacturers);
			this.gbContacts.Controls.Add(this.chkContactSupplier);
			this.gbContacts.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.gbContacts, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbContacts.Location = new System.Drawing.Point(8, 279);
			this.gbContacts.Name = "gbContacts";
			this.gbContacts.Size = new System.Drawing.Size(212, 92);
			this.gbContacts.TabIndex = 9;
			this.gbContacts.TabStop = false;
			this.gbContacts.Text = "Contacts";
			this.gbContacts.Visible = false;
			// 
			// chkContactEnquiry
			// 
			this.chkContactEnquiry.Checked = true;
			this.chkContactEnquiry.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactEnquiry.Location = new System.Drawing.Point(124, 35);
			this.chkContactEnquiry.Name = "chkContactEnquiry";
			this.chkContactEnquiry.Size = new System.Drawing.Size(81, 16);
			this.chkContactEnquiry.TabIndex = 6;
			this.chkContactEnquiry.Text = "Enquiries";
			// 
			// chkContactContacts
			// 
			this.chkContactContacts.Checked = true;
			this.chkContactContacts.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactContacts.Location = new System.Drawing.Point(124, 51);
			this.chkContactContacts.Name = "chkContactContacts";
			this.chkContactContacts.Size = new System.Drawing.Size(81, 16);
			this.chkContactContacts.TabIndex = 5;
			this.chkContactContacts.Text = "Contacts";
			// 
			// chkContactLeads
			// 
			this.chkContactLeads.Checked = true;
			this.chkContactLeads.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactLeads.Location = new System.Drawing.Point(124, 19);
			this.chkContactLeads.Name = "chkContactLeads";
			this.chkContactLeads.Size = new System.Drawing.Size(81, 16);
			this.chkContactLeads.TabIndex = 4;
			this.chkContactLeads.Text = "Leads";
			// 
			// chkContactCustomers
			// 
			this.chkContactCustomers.Checked = true;
			this.chkContactCustomers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactCustomers.Location = new System.Drawing.Point(6, 67);
			this.chkContactCustomers.Name = "chkContactCustomers";
			this.chkContactCustomers.Size = new System.Drawing.Size(87, 16);
			this.chkContactCustomers.TabIndex = 3;
			this.chkContactCustomers.Text = "Customers";
			// 
			// chkContactDealers
			// 
			this.chkContactDealers.Checked = true;
			this.chkContactDealers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactDealers.Location = new System.Drawing.Point(6, 51);
			this.chkContactDealers.Name = "chkContactDealers";
			this.chkContactDealers.Size = new System.Drawing.Size(81, 16);
			this.chkContactDealers.TabIndex = 2;
			this.chkContactDealers.Text = "Dealers";
			// 
			// chkContactManufacturers
			// 
			this.chkContactManufacturers.Checked = true;
			this.chkContactManufacturers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactManufacturers.Location = new System.Drawing.Point(6, 35);
			this.chkContactManufacturers.Name = "chkContactManufacturers";
			this.chkContactManufacturers.Size = new System.Drawing.Size(107, 16);
			this.chkContactManufacturers.TabIndex = 1;
			this.chkContactManufacturers.Text = "Manufacturers";
			// 
			// chkContactSupplier
			// 
			this.chkContactSupplier.Checked = true;
			this.chkContactSupplier.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkContactSupplier.Location = new System.Drawing.Point(6, 19);
			this.chkContactSupplier.Name = "chkContactSupplier";
			this.chkContactSupplier.Size = new System.Drawing.Size(81, 16);
			this.chkContactSupplier.TabIndex = 0;
			this.chkContactSupplier.Text = "Suppliers";
			// 
			// gbTerritories
			// 
			this.gbTerritories.BackColor = System.Drawing.Color.Transparent;
			this.gbTerritories.Controls.Add(this.btnTerritorySelectAll);
			this.gbTerritories.Controls.Add(this.btnTerritoryClear);
			this.gbTerritories.Controls.Add(this.cbTerritories);
			this.gbTerritories.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.gbTerritories, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbTerritories.Location = new System.Drawing.Point(227, 283);
			this.gbTerritories.Name = "gbTerritories";
			this.gbTerritories.Size = new System.Drawing.Size(212, 158);
			this.gbTerritories.TabIndex = 10;
			this.gbTerritories.TabStop = false;
			this.gbTerritories.Text = "Territories";
			this.gbTerritories.Visible = false;
			// 
			// btnTerritorySelectAll
			// 
			this.btnTerritorySelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTerritorySelectAll.Location = new System.Drawing.Point(121, 132);
			this.btnTerritorySelectAll.Name = "btnTerritorySelectAll";
			this.btnTerritorySelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnTerritorySelectAll.TabIndex = 2;
			this.btnTerritorySelectAll.Text = "Select All";
			this.btnTerritorySelectAll.Click += new System.EventHandler(this.btnTerritorySelectAll_Click);
			// 
			// btnTerritoryClear
			// 
			this.btnTerritoryClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnTerritoryClear.Location = new System.Drawing.Point(6, 132);
			this.btnTerritoryClear.Name = "btnTerritoryClear";
			this.btnTerritoryClear.Size = new System.Drawing.Size(82, 20);
			this.btnTerritoryClear.TabIndex = 1;
			this.btnTerritoryClear.Text = "Clear All";
			this.btnTerritoryClear.Click += new System.EventHandler(this.btnTerritoryClear_Click);
			// 
			// cbTerritories
			// 
			this.cbTerritories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbTerritories.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbTerritories.CheckOnClick = true;
			this.cbTerritories.IntegralHeight = false;
			this.cbTerritories.Location = new System.Drawing.Point(6, 18);
			this.cbTerritories.Name = "cbTerritories";
			this.cbTerritories.ScrollAlwaysVisible = true;
			this.cbTerritories.Size = new System.Drawing.Size(197, 112);
			this.cbTerritories.TabIndex = 0;
			// 
			// gbContactStatus
			// 
			this.gbContactStatus.BackColor = System.Drawing.Color.Transparent;
			this.gbContactStatus.Controls.Add(this.btnContactStatusSelectAll);
			this.gbContactStatus.Controls.Add(this.btnContactStatusClearAll);
			this.gbContactStatus.Controls.Add(this.cbContactStatus);
			this.gbContactStatus.Font = new System.Drawing.Font("Tahoma", 10F);
			this.errorProvider.SetIconAlignment(this.gbContactStatus, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.gbContactStatus.Location = new System.Drawing.Point(6, 716);
			this.gbContactStatus.Name = "gbContactStatus";
			this.gbContactStatus.Size = new System.Drawing.Size(212, 158);
			this.gbContactStatus.TabIndex = 9;
			this.gbContactStatus.TabStop = false;
			this.gbContactStatus.Text = "Contact Statuses";
			this.gbContactStatus.Visible = false;
			// 
			// btnContactStatusSelectAll
			// 
			this.btnContactStatusSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnContactStatusSelectAll.Location = new System.Drawing.Point(123, 132);
			this.btnContactStatusSelectAll.Name = "btnContactStatusSelectAll";
			this.btnContactStatusSelectAll.Size = new System.Drawing.Size(82, 20);
			this.btnContactStatusSelectAll.TabIndex = 5;
			this.btnContactStatusSelectAll.Text = "Select All";
			this.btnContactStatusSelectAll.Click += new System.EventHandler(this.btnContactStatusSelectAll_Click);
			// 
			// btnContactStatusClearAll
			// 
			this.btnContactStatusClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnContactStatusClearAll.Location = new System.Drawing.Point(7, 132);
			this.btnContactStatusClearAll.Name = "btnContactStatusClearAll";
			this.btnContactStatusClearAll.Size = new System.Drawing.Size(82, 20);
			this.btnContactStatusClearAll.TabIndex = 4;
			this.btnContactStatusClearAll.Text = "Clear All";
			this.btnContactStatusClearAll.Click += new System.EventHandler(this.btnContactStatusClearAll_Click);
			// 
			// cbContactStatus
			// 
			this.cbContactStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cbContactStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbContactStatus.CheckOnClick = true;
			this.cbContactStatus.IntegralHeight = false;
			this.cbContactStatus.Location = new System.Drawing.Point(7, 17);
			this.cbContactStatus.Name = "cbContactStatus";
			this.cbContactStatus.ScrollAlwaysVisible = true;
			this.cbContactStatus.Size = new System.Drawing.Size(198, 113);
			this.cbContactStatus.TabIndex = 3;
			// 
			// pnlCustom
			// 
			this.pnlCustom.Controls.Add(this.btnSaveOrder);
			this.pnlCustom.Controls.Add(this.btnSaveFilter);
			this.pnlCustom.Controls.Add(this.btnSortDown);
			this.pnlCustom.Controls.Add(this.btnSortUp);
			this.pnlCustom.Controls.Add(this.fgSort);
			this.pnlCustom.Controls.Add(this.fgFilter);
			this.pnlCustom.Controls.Add(this.label1);
			this.pnlCustom.Controls.Add(this.lblOrderBy);
			this.pnlCustom.Location = new System.Drawing.Point(2, 20);
			this.pnlCustom.Name = "pnlCustom";
			this.pnlCustom.Size = new System.Drawing.Size(464, 395);
			this.pnlCustom.TabIndex = 1;
			this.pnlCustom.Text = "Custom";
			this.pnlCustom.ThemeAware = true;
			// 
			// btnSaveOrder
			// 
			this.btnSaveOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveOrder.Enabled = false;
			this.btnSaveOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveOrder.Location = new System.Drawing.Point(313, 357);
			this.btnSaveOrder.Name = "btnSaveOrder";
			this.btnSaveOrder.Size = new System.Drawing.Size(38, 38);
			this.btnSaveOrder.TabIndex = 291;
			this.btnSaveOrder.Tag = "Save32";
			this.btnSaveOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveOrder.Click += new System.EventHandler(this.btnSaveOrder_Click);
			// 
			// btnSaveFilter
			// 
			this.btnSaveFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSaveFilter.Enabled = false;
			this.btnSaveFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveFilter.Location = new System.Drawing.Point(424, 212);
			this.btnSaveFilter.Name = "btnSaveFilter";
			this.btnSaveFilter.Size = new System.Drawing.Size(38, 38);
			this.btnSaveFilter.TabIndex = 290;
			this.btnSaveFilter.Tag = "Save32";
			this.btnSaveFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSaveFilter.Click += new System.EventHandler(this.btnSaveFilter_Click);
			// 
			// btnSortDown
			// 
			this.btnSortDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSortDown.Image = ((System.Drawing.Image)(resources.GetObject("btnSortDown.Image")));
			this.btnSortDown.Location = new System.Drawing.Point(352, 313);
			this.btnSortDown.Name = "btnSortDown";
			this.btnSortDown.Size = new System.Drawing.Size(24, 24);
			this.btnSortDown.TabIndex = 289;
			this.btnSortDown.Click += new System.EventHandler(this.btnSortDown_Click);
			// 
			// btnSortUp
			// 
			this.btnSortUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSortUp.Enabled = false;
			this.btnSortUp.Image = ((System.Drawing.Image)(resources.GetObject("btnSortUp.Image")));
			this.btnSortUp.Location = new System.Drawing.Point(352, 279);
			this.btnSortUp.Name = "btnSortUp";
			this.btnSortUp.Size = new System.Drawing.Size(24, 24);
			this.btnSortUp.TabIndex = 288;
			this.btnSortUp.Click += new System.EventHandler(this.btnSortUp_Click);
			// 
			// fgSort
			// 
			this.fgSort.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fgSort.BackColor = System.Drawing.SystemColors.Window;
			this.fgSort.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgSort.ColumnInfo = @"2,0,0,0,0,90,Columns:0{Width:152;Name:""ColumnName"";Caption:""Column"";DataType:System.String;TextAlign:LeftCenter;}	1{Name:""Direction"";Caption:""Direction"";DataType:System.String;TextAlign:LeftCenter;ComboList:""|Ascending|Descending"";}	";
			this.fgSort.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgSort.Location = new System.Drawing.Point(87, 266);
			this.fgSort.Name = "fgSort";
			this.fgSort.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgSort.Size = new System.Drawing.Size(264, 90);
			this.fgSort.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Fla" +
				"t,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tS" +
				"earch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmp" +
				"tyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{Ba" +
				"ckColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:W" +
				"hite;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColo" +
				"r:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\t");
			this.fgSort.TabIndex = 287;
			this.fgSort.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgSort_AfterSelChange);
			// 
			// fgFilter
			// 
			this.fgFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom)));
			this.fgFilter.BackColor = System.Drawing.SystemColors.Window;
			this.fgFilter.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.fgFilter.ColumnInfo = @"10,0,0,0,0,90,Columns:0{Width:123;Name:""ColumnName"";Caption:""Column"";DataType:System.String;TextAlign:LeftCenter;}	1{Width:131;Name:""Criteria"";Caption:""Criteria"";DataType:System.String;TextAlign:LeftCenter;}	2{Width:123;Name:""Or1"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	3{Width:123;Name:""Or2"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	4{Width:123;Name:""Or3"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	5{Width:123;Name:""Or4"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	6{Width:123;Name:""Or5"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	7{Width:123;Name:""Or6"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	8{Width:123;Name:""Or7"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	9{Width:123;Name:""Or8"";Caption:""Or..."";DataType:System.String;TextAlign:LeftCenter;}	";
			this.fgFilter.Cursor = System.Windows.Forms.Cursors.Default;
			this.fgFilter.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgFilter.Location = new System.Drawing.Point(3, 17);
			this.fgFilter.Name = "fgFilter";
			this.fgFilter.Size = new System.Drawing.Size(459, 194);
			this.fgFilter.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Fla" +
				"t,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tS" +
				"earch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmp" +
				"tyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{Ba" +
				"ckColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:W" +
				"hite;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColo" +
				"r:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColo" +
				"r:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackCo" +
				"lor:ControlDarkDark;ForeColor:White;}\t");
			this.fgFilter.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(4, 1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 18);
			this.label1.TabIndex = 8;
			this.label1.Text = "Filter";
			// 
			// lblOrderBy
			// 
			this.lblOrderBy.AutoSize = true;
			this.lblOrderBy.BackColor = System.Drawing.Color.Transparent;
			this.lblOrderBy.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrderBy.Location = new System.Drawing.Point(85, 247);
			this.lblOrderBy.Name = "lblOrderBy";
			this.lblOrderBy.Size = new System.Drawing.Size(59, 18);
			this.lblOrderBy.TabIndex = 8;
			this.lblOrderBy.Text = "Order By";
			// 
			// btnDeleteReport
			// 
			this.btnDeleteReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeleteReport.Enabled = false;
			this.btnDeleteReport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteReport.Location = new System.Drawing.Point(199, 420);
			this.btnDeleteReport.Name = "btnDeleteReport";
			this.btnDeleteReport.Size = new System.Drawing.Size(38, 38);
			this.btnDeleteReport.TabIndex = 1;
			this.btnDeleteReport.Tag = "Delete32";
			this.btnDeleteReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteReport.Click += new System.EventHandler(this.btnDeleteReport_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// frmReports
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(712, 459);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.tv);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.btnDeleteReport);
			this.Controls.Add(this.lblMessage);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmReports";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Summary Reports";
			this.Load += new System.EventHandler(this.frmSummaryReports_Load);
			this.Closed += new System.EventHandler(this.frmSummaryReports_Closed);
			this.gbDivisions.ResumeLayout(false);
			this.gbEmployees.ResumeLayout(false);
			this.gbCategories.ResumeLayout(false);
			this.gbPayees.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsDates)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDays)).EndInit();
			this.tabs.ResumeLayout(false);
			this.pnlFilter.ResumeLayout(false);
			this.gbWarehouses.ResumeLayout(false);
			this.gbBankAccounts.ResumeLayout(false);
			this.gbTimeSpan.ResumeLayout(false);
			this.gbGLAccounts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgAccounts)).EndInit();
			this.gbContacts.ResumeLayout(false);
			this.gbTerritories.ResumeLayout(false);
			this.gbContactStatus.ResumeLayout(false);
			this.pnlCustom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fgSort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgFilter)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills fgAccounts depth first. Each account's row is followed straight away by the rows
		/// of its sub-accounts, one tree level deeper. For example, root account 1000 with child
		/// 1010 gives row 1 at level 0 and row 2 at level 1. Only the top call (ParentID empty)
		/// clears the grid, turns off redraw and shows the wait cursor, and only it restores them.
		/// </summary>
		private void DisplayAccounts(Guid ParentID, int Position) {
			C1.Win.C1FlexGrid.Row	rw			=	null;
			DataTable				dtAccounts	=	null;
			
			if(ParentID == Guid.Empty) {
				this.Cursor		= Cursors.WaitCursor;
				fgAccounts.Redraw 		= false;
				// Keeps only the fixed header row, so the accounts start at row 1.
				fgAccounts.Rows.Count	= 1;
				
				// The top call loads only the accounts that have no parent.
				dtAccounts = Caltanex.SQL.Utils.DataTable("SELECT * FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND ParentAccountID IS NULL ORDER BY AccountNo", con);
			} else {
				// Recursive calls load the direct children of ParentID, ordered by account number.
				dtAccounts = Caltanex.SQL.Utils.DataTable("SELECT * FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND ParentAccountID ='" + ParentID + "' ORDER BY AccountNo", con);
			}
			try {
				foreach(DataRow dr in dtAccounts.Rows) {
					rw				= fgAccounts.Rows.Add();
					rw["ID"] 		= dr["ID"];
					rw["AccountNo"]	= dr["AccountNo"];
					rw["Name"] 		= dr["Name"];
					rw["Checked"]	= false;
			
					// The row just added is the last one, so it is made a tree node at the
					// caller's depth.
					fgAccounts.Rows[fgAccounts.Rows.Count -1].IsNode = true;
					fgAccounts.Rows[fgAccounts.Rows.Count -1].Node.Level = Position;
					
					// Recursing before the next sibling is what places the children directly under
					// their parent. The cast requires ID to be a uniqueidentifier column.
					DisplayAccounts((Guid)dr["ID"], (Position+1));
				}
			} finally {
				if(dtAccounts != null) {
					dtAccounts.Dispose();
				}
			}
			// Only the outermost call sizes the AccountNo column and turns redraw back on, once
			// the whole tree is in place.
			if(ParentID == Guid.Empty) {
				this.Cursor		= Cursors.Default;
				fgAccounts.AutoSizeCol(fgAccounts.Cols["AccountNo"].Index, 0);
				fgAccounts.Redraw = true;
			}
		}
		
		/// <summary>
		/// The XML Categories element's Filter attribute is inserted as written as the WHERE
		/// condition, so each report decides which categories it offers.
		/// </summary>
		private void fillCategoryList(string Filter) {
			Common.FillCheckedListBox(ref this.cbCategories, "SELECT ID, Name FROM Categories WHERE " + Filter + " ORDER BY Name", "ID", "Name");
		}

		/// <summary>
		/// Builds an OR clause of the checked territory keys. Each item adds "Territories.ID =
		/// 'key' OR "; the last four characters (" OR ") are then cut off and the whole is wrapped
		/// in parentheses. With keys A and B checked the result is "(Territories.ID = 'A' OR
		/// Territories.ID = 'B')". With nothing checked it returns "".
		/// </summary>
		private string returnTerritoryQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbTerritories.CheckedItems.Count; i++) {
				sb.Append("Territories.ID = '" + ((ComboItem)cbTerritories.CheckedItems[i]).Key + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				// Cuts the trailing " OR " left by the last item. This is safe because at least
				// one item was appended.
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Same pattern as returnTerritoryQuery, but joins the display Values, giving text for the
		/// report header such as "(North OR South)".
		/// </summary>
		private string returnFriendlyTerritoryQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbTerritories.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)cbTerritories.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Same OR pattern as returnTerritoryQuery, applied to Categories.ID. It returns "" when no
		/// category is checked.
		/// </summary>
		private string returnCategoryQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbCategories.CheckedItems.Count; i++) {
				sb.Append("Categories.ID = '" + ((ComboItem)cbCategories.CheckedItems[i]).Key + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Same OR pattern, applied to ContactStatuses.ID for the checked statuses.
		/// </summary>
		private string returnContactStatus() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbContactStatus.CheckedItems.Count; i++) {
				sb.Append("ContactStatuses.ID = '" + ((ComboItem)cbContactStatus.CheckedItems[i]).Key + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Readable form of returnContactStatus, made of the "Type: Status" labels built in the
		/// constructor.
		/// </summary>
		private string returnFriendlyContactStatus() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbContactStatus.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)cbContactStatus.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Readable form of returnCategoryQuery, made of the checked category names.
		/// </summary>
		private string returnFriendlyCategoryQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbCategories.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)cbCategories.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Same OR pattern, applied to Users.ID for the checked employees.
		/// </summary>
		private string returnEmployeeQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbEmployees.CheckedItems.Count; i++) {
				sb.Append("Users.ID = '" + ((ComboItem)cbEmployees.CheckedItems[i]).Key + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Readable form of returnEmployeeQuery, made of the checked FullName values.
		/// </summary>
		private string returnFriendlyEmployeeQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbEmployees.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)cbEmployees.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Same OR pattern, applied to CompanyDivisions.ID. The accounting cases in btnGo_Click
		/// also pass this clause on its own to clsReportHelper.
		/// </summary>
		private string returnDivisionQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbDivisions.CheckedItems.Count; i++) {
				sb.Append("CompanyDivisions.ID = '" + ((ComboItem)cbDivisions.CheckedItems[i]).Key + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Readable form of returnDivisionQuery, made of the checked division names.
		/// </summary>
		private string returnFriendlyDivisionQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < cbDivisions.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)cbDivisions.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Turns the seven contact-type boxes into MemberType codes: 1 supplier, 2 manufacturer, 3
		/// dealer, 4 customer, 5 lead, 8 enquiry, and 6 or 7 for other contacts. With only
		/// Suppliers and Leads checked it returns "(Members.MemberType = 1 OR Members.MemberType =
		/// 5)". With none checked it returns "".
		/// </summary>
		private string returnContactQuery() {
			StringBuilder sb = new StringBuilder("");
			
			if(chkContactSupplier.Checked == true) {
				sb.Append("Members.MemberType = 1 OR ");
			}
			if(chkContactManufacturers.Checked == true) {
				sb.Append("Members.MemberType = 2 OR ");
			}
			if(chkContactDealers.Checked == true) {
				sb.Append("Members.MemberType = 3 OR ");
			}
			if(chkContactCustomers.Checked == true) {
				sb.Append("Members.MemberType = 4 OR ");
			}
			if(chkContactLeads.Checked == true) {
				sb.Append("Members.MemberType = 5 OR ");
			}
			if(chkContactEnquiry.Checked == true) {
				sb.Append("Members.MemberType = 8 OR ");
			}
			if(chkContactContacts.Checked == true) {
				// Type 6 always qualifies, but type 7 counts only when its OwnerID is the current
				// user.
				sb.Append("Members.MemberType = 6 OR (Members.MemberType = 7 AND Members.OwnerID = '" + User.UserID + "') OR ");
			}
			// The same trim and wrap as the list helpers, done only when at least one box added a
			// term.
			if(sb.Length > 0) {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Readable form of returnContactQuery, with the terms in the same order. Types 6 and 7
		/// appear together as "Other Contact".
		/// </summary>
		private string returnFriendlyContactQuery() {
			StringBuilder sb = new StringBuilder("");
			
			if(chkContactSupplier.Checked == true) {
				sb.Append("Supplier OR ");
			}
			if(chkContactManufacturers.Checked == true) {
				sb.Append("Manufacturer OR ");
			}
			if(chkContactDealers.Checked == true) {
				sb.Append("Dealer OR ");
			}
			if(chkContactCustomers.Checked == true) {
				sb.Append("Customer OR ");
			}
			if(chkContactLeads.Checked == true) {
				sb.Append("Lead OR ");
			}
			if(chkContactEnquiry.Checked == true) {
				sb.Append("Enquiry OR ");
			}
			if(chkContactContacts.Checked == true) {
				sb.Append("Other Contact OR ");
			}

			if(sb.Length > 0) {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Payee keys are free-text names, not IDs, so each one passes through SQLSafeString and
		/// goes in an N'' Unicode literal.
		/// </summary>
		private string returnPayeeQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < clbPayees.CheckedItems.Count; i++) {
				sb.Append("Payments.NameOnPayment = N'" + Caltanex.SQL.Utils.SQLSafeString(((ComboItem)clbPayees.CheckedItems[i]).Key) + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Readable form of returnPayeeQuery. Key and Value are the same name, so this lists the
		/// payee names.
		/// </summary>
		private string returnFriendlyPayeeQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < clbPayees.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)clbPayees.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Unlike the list helpers, it scans the grid rows and takes every row whose Checked cell
		/// converts to true, adding an ID comparison for each.
		/// </summary>
		private string returnGLAccounts() {
			StringBuilder sb = new StringBuilder("");

			for(int i=0; i < fgAccounts.Rows.Count; i++) {
				if(ConvertEx.ToBool(fgAccounts[i,"Checked"]) == true) {
					sb.Append("CompanyDivisionAccounts.ID = '" + fgAccounts[i,"ID"] + "' OR ");
				}
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Lists each checked account as "AccountNo: Name", with a double space before each OR.
		/// </summary>
		private string returnFriendlyGLAccounts() {
			StringBuilder sb = new StringBuilder("");

			for(int i=0; i < fgAccounts.Rows.Count; i++) {
				if(ConvertEx.ToBool(fgAccounts[i,"Checked"]) == true) {
					sb.Append(fgAccounts[i,"AccountNo"] + ": " + fgAccounts[i,"Name"] + "  OR ");
				}
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Same OR pattern, applied to Warehouses.ID for the checked warehouses.
		/// </summary>
		private string returnWarehouseQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < clbWarehouses.CheckedItems.Count; i++) {
				sb.Append("Warehouses.ID = '" + ((ComboItem)clbWarehouses.CheckedItems[i]).Key + "' OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}
		/// <summary>
		/// Readable form of returnWarehouseQuery, made of the checked warehouse names.
		/// </summary>
		private string returnFriendlyWarehouseQuery() {
			StringBuilder sb = new StringBuilder("");
			for(int i=0; i < clbWarehouses.CheckedItems.Count; i++) {
				sb.Append(((ComboItem)clbWarehouses.CheckedItems[i]).Value + " OR ");
			}
			if(sb.Length == 0) {
				return "";
			} else {
				sb.Length = sb.Length - 4;
				sb.Insert(0, "(");
				sb.Append(")");
				return sb.ToString();
			}
		}

		/// <summary>
		/// True when at least one of the seven contact-type boxes is checked, which is exactly when
		/// returnContactQuery returns a non-empty clause.
		/// </summary>
		private bool ValidateContactTypes() {
			if(chkContactSupplier.Checked == true) {
				return true;
			}
			if(chkContactManufacturers.Checked == true) {
				return true;
			}
			if(chkContactDealers.Checked == true) {
				return true;
			}
			if(chkContactCustomers.Checked == true) {
				return true;
			}
			if(chkContactLeads.Checked == true) {
				return true;
			}
			if(chkContactEnquiry.Checked == true) {
				return true;
			}
			if(chkContactContacts.Checked == true) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// True as soon as any grid row has Checked set, so the required-accounts check passes with
		/// a single account.
		/// </summary>
		private bool ValidateGLAccounts() {
			for(int i=0; i < fgAccounts.Rows.Count; i++) {
				if(ConvertEx.ToBool(fgAccounts[i,"Checked"]) == true) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The event handler called when the Generate report button is clicked.
		/// </summary>
		private void btnGo_Click(object sender, System.EventArgs e) {
			// Set by the switch below. It stays null for a name with no case, and for the
			// accounting summaries when a custom report is selected; either way the "Coming soon!"
			// message follows.
			DevExpress.XtraReports.UI.XtraReport	rpt			= null;
			frmPrintPreview							Print		= null;
			string									Filter		= string.Empty;
			string 									Friendly	= string.Empty;
			string									OrderBy		= string.Empty;
			bool									Errors		= false;
			// One SqlParameter per custom criterion value, named @Criteria0, @Criteria1 and so on
			// in the order they are met. They are attached to the report's select command after it
			// is built.
			System.Collections.Generic.List<SqlParameter>	Parameters	= new System.Collections.Generic.List<SqlParameter>();

			// The caller's condition is parenthesised so that clauses added later with AND cannot
			// change how it groups.
			if(Query != string.Empty) {
				Filter = "(" + Query + ")";
			}
			if(Query != string.Empty) {
				Friendly = "Additional Query Results";
			}
			// Required checks run only on the Filter tab when the caller gave no Query. Every
			// group is checked before returning, so all missing choices are flagged at once, and
			// passing groups get their earlier error cleared.
			if(tabs.SelectedTab == pnlFilter && Query == string.Empty) {
				// Tag holds the XML Required text (or "false") set by LayoutOptions, so
				// ConvertEx.ToBool decides whether a selection is needed.
				if(ConvertEx.ToBool(gbContacts.Tag) == true) {
					if(ValidateContactTypes() == false) {
						errorProvider.SetError(gbContacts, "You must select a Contact Type.");
						Errors = true;
					} else {
						errorProvider.SetError(gbContacts, "");
					}
				}
				if(ConvertEx.ToBool(gbContactStatus.Tag) == true) {
					if(cbContactStatus.CheckedItems.Count == 0) {
						errorProvider.SetError(gbContactStatus, "You must select a Contact Status.");
						Errors = true;
					} else {
						errorProvider.SetError(gbContactStatus, "");
					}
				}
				if(ConvertEx.ToBool(gbGLAccounts.Tag) == true) {
					if(ValidateGLAccounts() == false) {
						errorProvider.SetError(gbGLAccounts, "You must select an Account.");
						Errors = true;
					} else {
						errorProvider.SetError(gbGLAccounts, "");
					}
				}
				if(ConvertEx.ToBool(gbCategories.Tag) == true) {
					if(cbCategories.CheckedItems.Count == 0) {
						errorProvider.SetError(gbCategories, "You must select a Category.");
						Errors = true;
					} else {
						errorProvider.SetError(gbCategories, "");
					}
				}
				if(ConvertEx.ToBool(gbDivisions.Tag) == true) {
					if(cbDivisions.CheckedItems.Count == 0) {
						errorProvider.SetError(gbDivisions, "You must select a Company Division.");
						Errors = true;
					} else {
						errorProvider.SetError(gbDivisions, "");
					}
				}
				if(ConvertEx.ToBool(gbEmployees.Tag) == true) {
					if(cbEmployees.CheckedItems.Count == 0) {
						errorProvider.SetError(gbEmployees, "You must select an Employee.");
						Errors = true;
					} else {
						errorProvider.SetError(gbEmployees, "");
					}
				}
				if(ConvertEx.ToBool(gbTerritories.Tag) == true) {
					if(cbTerritories.CheckedItems.Count == 0) {
						errorProvider.SetError(gbTerritories, "You must select a Territory.");
						Errors = true;
					} else {
						errorProvider.SetError(gbTerritories, "");
					}
				}
				if(ConvertEx.ToBool(gbPayees.Tag) == true) {
					if(clbPayees.CheckedItems.Count == 0) {
						errorProvider.SetError(gbPayees, "You must select a Payee.");
						Errors = true;
					} else {
						errorProvider.SetError(gbPayees, "");
					}
				}
				if(ConvertEx.ToBool(gbBankAccounts.Tag) == true) {
					// The bank account is a single choice, so here the check is that the combo has
					// a value at all.
					if(cboBankAccount.IsNull) {
						errorProvider.SetError(gbBankAccounts, "You must select a bank account.");
						Errors = true;
					} else {
						errorProvider.SetError(gbBankAccounts, "");
					}
				}
				// LayoutOptions fills the date Tags from the TimeSpan element's attributes, not
				// from Required.
				if(ConvertEx.ToBool(dtFrom.Tag) == true) {
					if(dtFrom.IsNull) {
						errorProvider.SetError(dtFrom, "You must enter a valid Start Date.");
						Errors = true;
					} else {
						errorProvider.SetError(dtFrom, "");
					}
				}
				if(ConvertEx.ToBool(dtTo.Tag) == true) {
					if(dtTo.IsNull) {
						errorProvider.SetError(dtTo, "You must enter a valid Start Date.");
						Errors = true;
					} else {
						errorProvider.SetError(dtTo, "");
					}
				}
				if(ConvertEx.ToBool(gbWarehouses.Tag) == true) {
					if(clbWarehouses.CheckedItems.Count == 0) {
						errorProvider.SetError(gbWarehouses, "You must select a Warehouse.");
						Errors = true;
					} else {
						errorProvider.SetError(gbWarehouses, "");
					}
				}
			}
			// Returns before the wait cursor is set, so the cursor needs no reset.
			if(Errors == true) {
				return;
			}
			
			try {
				// Set inside the try whose finally puts back the default cursor on every exit,
				// including the early returns below.
				this.Cursor = Cursors.WaitCursor;

				// Setup the query and friendly name
				if(tabs.SelectedTab == pnlFilter) {
					if(gbContacts.Visible == true) {
						StringEx.Append(ref Filter, returnContactQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyContactQuery(), " AND ", false);
					}
					if(gbCategories.Visible == true) {
						StringEx.Append(ref Filter, returnCategoryQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyCategoryQuery(), " AND ", false);
					}
					if(gbDivisions.Visible == true) {
						StringEx.Append(ref Filter, returnDivisionQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyDivisionQuery(), " AND ", false);
					}
					if(gbEmployees.Visible == true) {
						StringEx.Append(ref Filter, returnEmployeeQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyEmployeeQuery(), " AND ", false);
					}
					if(gbTerritories.Visible == true) {
						StringEx.Append(ref Filter, returnTerritoryQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyTerritoryQuery(), " AND ", false);
					}
					if(gbPayees.Visible == true) {
						StringEx.Append(ref Filter, returnPayeeQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyPayeeQuery(), " AND ", false);
					}
					if(gbGLAccounts.Visible == true) {
						StringEx.Append(ref Filter, returnGLAccounts(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyGLAccounts(), " AND ", false);
					}
					if(gbContactStatus.Visible == true) {
						StringEx.Append(ref Filter, returnContactStatus(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyContactStatus(), " AND ", false);
					}
					// Both dates visible gives a range that includes both ends; From alone gives a
					// lower bound. Any other case, To alone or neither visible, adds only the
					// upper bound on dtTo.
					if(gbTimeSpan.Visible == true) {
						if(dtFrom.Visible == true && dtTo.Visible == true) {
							// The clause names the column [Date], so the report's query has to
							// expose a column by that name for this filter to resolve.
							StringEx.Append(ref Filter, "([Date] >= '" + Caltanex.SQL.Utils.ToSQLDate(dtFrom.Value) + "' AND [Date] <= '" + Caltanex.SQL.Utils.ToSQLDate(dtTo.Value) + "')", " AND ");
							StringEx.Append(ref Friendly, "(Date >= " + dtFrom.Date.ToString("MMM/d/yyyy") + " AND Date <= " + dtTo.Date.ToString("MMM/d/yyyy") + "')", " AND ");
						} else if(dtFrom.Visible == true) {
							StringEx.Append(ref Filter, "([Date] >= '" + Caltanex.SQL.Utils.ToSQLDate(dtFrom.Value) + "')", " AND ");
							StringEx.Append(ref Friendly, "Date >= " + dtFrom.Date.ToString("MMM/d/yyyy"), " AND ", false);														
						} else {
							StringEx.Append(ref Filter, "([Date] <= '" + Caltanex.SQL.Utils.ToSQLDate(dtTo.Value) + "')", " AND ");
							StringEx.Append(ref Friendly, "Date <= " + dtTo.Date.ToString("MMM/d/yyyy"), " AND ", false);							
						}
					}
					if(gbBankAccounts.Visible == true) {
						// The bank account adds a filter clause only; nothing is added to Friendly
						// for it.
						StringEx.Append(ref Filter, "BankAccountID = '" + cboBankAccount.Value + "'", " AND ", false);
					}
					if(gbWarehouses.Visible == true) {
						StringEx.Append(ref Filter, returnWarehouseQuery(), " AND ", false);
						StringEx.Append(ref Friendly, returnFriendlyWarehouseQuery(), " AND ", false);
					}
				} else {
					// Custom tab. The outer loop walks the criteria columns (Criteria, then Or1 to
					// Or8) and the inner loop walks the rows. Terms in one column are ANDed, and
					// each column's group is ORed with the rest. For example, Name "= 'abc'" and
					// City "LIKE 't%'" under Criteria, plus Name "= xyz" under Or1, give "(Name =
					// @Criteria0 AND City LIKE @Criteria1) OR (Name = @Criteria2)".
					C1.Win.C1FlexGrid.Row rw = null;

					for(int i=fgFilter.Cols["ColumnName"].Index+1; i < fgFilter.Cols.Count; i++) {
						string Criteria		= string.Empty;
						string Display		= string.Empty;
						for(int x = 1; x < fgFilter.Rows.Count; x++) {
							rw = fgFilter.Rows[x];
							// A cell counts only when its row has a field chosen and the cell
							// holds text. Rows without a ColumnName are skipped entirely.
							if(Caltanex.Validation.Null(rw["ColumnName"]) == false && Caltanex.Validation.Null(rw[i]) == false && Caltanex.Validation.Empty(rw[i]) == false) {
								// A criterion is an operator and a value (quoted or not), or IS [NOT] NULL; the value travels as a parameter.
								System.Text.RegularExpressions.Match Term = System.Text.RegularExpressions.Regex.Match(rw[i].ToString(), @"^\s*(?:(<>|!=|<=|>=|=|<|>|(?:NOT\s+)?LIKE)\s*(?:'(.*)'|(.*?))|(IS\s+(?:NOT\s+)?NULL))\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
								// One unparseable cell stops the whole report with the typed text
								// shown. The outer finally still restores the cursor.
								if(Term.Success == false) {
									MessageBox.Show(this, "The criteria you specified is incorrect and the report cannot be displayed. Please check that your filter is valid and try again.  For more information see the help file on custom reporting critiera.\r\nError: " + rw[i]);
									return;
								}
								// Group 4 (IS [NOT] NULL) takes no value. Otherwise the quoted
								// value (group 2, with doubled quotes undone, so 'a''b' becomes
								// a'b) or the bare value (group 3) becomes the next parameter.
								if(Term.Groups[4].Success == false) {
									Parameters.Add(new SqlParameter("@Criteria" + Parameters.Count, Term.Groups[2].Success ? Term.Groups[2].Value.Replace("''", "'") : Term.Groups[3].Value));
								}
								// After the Add, Parameters.Count - 1 is the index of the
								// parameter just added, so the operator from group 1 is followed
								// by that parameter's name. IS [NOT] NULL text is used as typed.
								StringEx.Append(ref Criteria, rw["ColumnName"] + " " + (Term.Groups[4].Success ? Term.Groups[4].Value : Term.Groups[1].Value + " @Criteria" + (Parameters.Count - 1)), " AND ", false);
								// For the readable text, the DataMap turns the field key into its
								// label, followed by the cell text exactly as entered.
								StringEx.Append(ref Display, fgFilter.Cols["ColumnName"].DataMap[rw["ColumnName"]] + " " + rw[i], " AND ", false);
							}
						}
						if(Criteria != string.Empty) {
							StringEx.Append(ref Filter, "(" + Criteria + ")", " OR ", false);
						}
						if(Display != string.Empty) {
							StringEx.Append(ref Friendly, "(" + Display + ")", " OR ", false);
						}
					}
					// Rows are read top to bottom, so the grid order is the ORDER BY order. Any
					// Direction other than "Ascending" (case-insensitive) becomes DESC. Only the
					// Custom tab fills OrderBy.
					for(int i=1; i < fgSort.Rows.Count; i++) {
						rw = fgSort.Rows[i];
						if(Caltanex.Validation.Null(rw["ColumnName"]) == false && Caltanex.Validation.Null(rw["Direction"]) == false) {
							if(rw["Direction"].ToString().ToUpper() == "ASCENDING") {
								StringEx.Append(ref OrderBy, rw["ColumnName"] + " ASC", ", ", false);
							} else {
								StringEx.Append(ref OrderBy, rw["ColumnName"] + " DESC", ", ", false);
							}
						}
					}
				}

				try {
					// Each case picks a report class by template name. With a custom ID it calls
					// the constructor that takes the ID, Filter and OrderBy (some also take
					// Friendly); otherwise it calls the plain one.
					switch(this.CurrentReport.ToUpper()) {
						// In the contact cases the trailing flags differ: plain reports pass
						// false, the "NEW" variants pass true, and the "INACTIVE" variants pass
						// false, false to the four-argument constructor.
						case "RPTCONTACTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByCategory(Filter, Friendly, false);
							}
							break;
						case "RPTCONTACTSBYTERRITORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByTerritory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByTerritory(Filter, Friendly, false);
							}
							break;
						case "RPTCONTACTSBYSALESPERSON":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsBySalesPerson(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsBySalesPerson(Filter, Friendly, false);
							}
							break;
						case "RPTCONTACTSBYBDCREP":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByBDCRep(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByBDCRep(Filter, Friendly, false);
							}
							break;
						case "RPTCONTACTSBYSTATUS":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByStatus(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByStatus(Filter, Friendly,false);
							}
							break;
						case "RPTNEWCONTACTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByCategory(Filter, Friendly, true);
							}
							break;
						case "RPTNEWCONTACTSBYTERRITORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByTerritory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByTerritory(Filter, Friendly, true);
							}
							break;
						case "RPTNEWCONTACTSBYSALESPERSON":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsBySalesPerson(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsBySalesPerson(Filter, Friendly, true);
							}
							break;
						case "RPTNEWCONTACTSBYBDCREP":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByBDCRep(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByBDCRep(Filter, Friendly, true);
							}
							break;
						case "RPTNEWCONTACTSBYSTATUS":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByStatus(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByStatus(Filter, Friendly, true);
							}
							break;
						case "RPTINACTIVECONTACTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByCategory(Filter, Friendly, false, false);
							}
							break;
						case "RPTINACTIVECONTACTSBYTERRITORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByTerritory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByTerritory(Filter, Friendly, false, false);
							}
							break;
						case "RPTINACTIVECONTACTSBYSALESPERSON":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsBySalesPerson(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsBySalesPerson(Filter, Friendly, false, false);
							}
							break;
						case "RPTINACTIVECONTACTSBYBDCREP":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByBDCRep(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByBDCRep(Filter, Friendly, false, false);
							}
							break;
						case "RPTINACTIVECONTACTSBYSTATUS":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactsByStatus(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactsByStatus(Filter, Friendly, false, false);
							}
							break;
						// The label and envelope reports take their data from
						// clsReportHelper.FormatAddresses(Filter, …) instead of the raw filter.
						// The WITHSTAFF variants set the first flag, and the envelope reports set
						// the second.
						case "RPTCONTACTAVERY5162":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactAvery5162(this.CustomReportID, Evolution.Reports.clsReportHelper.FormatAddresses(Filter, false, false));
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactAvery5162(Evolution.Reports.clsReportHelper.FormatAddresses(Filter, false, false));
							}
							break;
						case "RPTCONTACTAVERY5162WITHSTAFF":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactAvery5162(this.CustomReportID, Evolution.Reports.clsReportHelper.FormatAddresses(Filter, true, false));
							} else {											
								rpt = new Evolution.Reports.Contacts.rptContactAvery5162(Evolution.Reports.clsReportHelper.FormatAddresses(Filter, true, false));
							}
							break;
						case "RPTCONTACTPERSONNELLIST":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactPersonnelList(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactPersonnelList(Filter, Friendly);
							}
							break;
						case "RPTCONTACTPERSONNELLISTDETAILED":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactPersonnelListDetailed(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactPersonnelListDetailed(Filter, Friendly);
							}
							break;
						case "RPTCONTACTENVELOPESIZE10":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactEnvelopeSize10(this.CustomReportID, Evolution.Reports.clsReportHelper.FormatAddresses(Filter, false, true));
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactEnvelopeSize10(Evolution.Reports.clsReportHelper.FormatAddresses(Filter, false, true));
							}
							break;
						case "RPTCONTACTENVELOPESIZE10WITHSTAFF":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Contacts.rptContactEnvelopeSize10(this.CustomReportID, Evolution.Reports.clsReportHelper.FormatAddresses(Filter, true, true));
							} else {
								rpt = new Evolution.Reports.Contacts.rptContactEnvelopeSize10(Evolution.Reports.clsReportHelper.FormatAddresses(Filter, true, true));
							}
							break;
						// The standard constructor takes the two dates straight from dtFrom and
						// dtTo, as well as the filter.
						case "RPTARAGINGDETAILED":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptAPAgingDetailed(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Accounting.rptAPAgingDetailed(Filter, Friendly, dtFrom.Date, dtTo.Date);
							}
							break;
						// The accounting summaries from here through RPTPROFITLOSS have no custom
						// variant, so a selected custom report leaves rpt null. Their data comes
						// from clsReportHelper with the division clause alone, not with the whole
						// Filter.
						case "RPTARAGINGSUMMARY":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptAPAgingSummary(Friendly, Evolution.Reports.clsReportHelper.ARAging(returnDivisionQuery(), dtFrom.Date, dtTo.Date), dtFrom.Date, dtTo.Date);
							}
							break;
						case "RPTBALANCESHEET":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptBalanceSheet(Friendly, Evolution.Reports.clsReportHelper.BalanceSheet(returnDivisionQuery(), dtFrom.Date), dtFrom.Date);
							}
							break;
						case "RPTCHARTOFACCOUNTS":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptChartOfAccounts(Friendly, Evolution.Reports.clsReportHelper.ChartOfAccounts(returnDivisionQuery(), dtFrom.Date), dtFrom.Date);
							}
							break;
						case "RPTCHARTOFACCOUNTSDETAILED":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptChartOfAccountsDetailed(Friendly, Evolution.Reports.clsReportHelper.ChartOfAccountsDetailed(returnDivisionQuery(), dtFrom.Date, dtTo.Date), dtFrom.Date, dtTo.Date);
							}
							break;
						case "RPTCHARTOFACCOUNTSSUMMARY":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptChartOfAccountsSummary(Friendly, Evolution.Reports.clsReportHelper.ChartOfAccountsSummary(returnDivisionQuery(), dtFrom.Date, dtTo.Date), dtFrom.Date, dtTo.Date);
							}
							break;
						case "RPTPROFITLOSS":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptProfitLoss(Friendly, Evolution.Reports.clsReportHelper.ProfitLoss(returnDivisionQuery(), dtFrom.Date, dtTo.Date));
							}
							break;
						// Custom trial balances take no Friendly text; the standard one is built
						// with only the From date.
						case "RPTTRIALBALANCE":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptTrialBalance(this.CustomReportID, Filter, OrderBy);
							} else {
								rpt = new Evolution.Reports.Accounting.rptTrialBalance(Filter, dtFrom.Date);
							}
							break;
						case "RPTBANKDEPOSITSLIP":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptBankDepositSlip(this.CustomReportID, Filter, OrderBy);
							} else {
								rpt = new Evolution.Reports.Accounting.rptBankDepositSlip(Filter, Friendly);
							}
							break;
						// Exists only as a standard report. It is built from
						// clsReportHelper.SalesYTD, which takes both the full Filter and the
						// division clause.
						case "RPTSALESYTD":
							if(this.CustomReportID == Guid.Empty) {
								rpt = new Evolution.Reports.Accounting.rptSalesYTD(Friendly, Evolution.Reports.clsReportHelper.SalesYTD(Filter, returnDivisionQuery()));
							}
							break;
						case "RPTACTIVITYREPORT":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Appointments.rptActivityReport(this.CustomReportID, Filter, OrderBy);
							} else {
								rpt = new Evolution.Reports.Appointments.rptActivityReport(Filter, Friendly);
							}
							break;
						case "RPTAPPOINTMENTITINERARYSUMMARY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Appointments.rptAppointmentItinerarySummary(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Appointments.rptAppointmentItinerarySummary(Filter, Friendly);
							}
							break;
						case "RPTAPPOINTMENTAFTERMATH":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Appointments.rptAppointmentAftermath(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Appointments.rptAppointmentAftermath(Filter, Friendly);
							}
							break;
						case "RPTAPPOINTMENTITINERARYDETAILED":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Appointments.rptAppointmentItineraryDetailed(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Appointments.rptAppointmentItineraryDetailed(Filter, Friendly);
							}
							break;
						case "RPTORDERSBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Orders.rptOrdersByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								// The order, project, quote, incident, task and work-order cases
								// follow one pattern: plain reports pass false and the
								// "OUTSTANDING" variants pass true.
								rpt = new Evolution.Reports.Orders.rptOrdersByCustomer(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGORDERSBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Orders.rptOrdersByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Orders.rptOrdersByCustomer(Filter, Friendly, true);
							}
							break;
						case "RPTINVENTORYALLOCATEDBYPRODUCT":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.rptInventoryAllocatedByProduct(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Products.rptInventoryAllocatedByProduct(Filter, Friendly);
							}
							break;
						case "RPTINVENTORYALLOCATEDBYCONTACT":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.rptInventoryAllocatedByContact(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Products.rptInventoryAllocatedByContact(Filter, Friendly);
							}
							break;
						case "RPTPRODUCTINVENTORYLIST":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.rptProductInventorySummary(this.CustomReportID, Filter, OrderBy);
							} else {
								rpt = new Evolution.Reports.Products.rptProductInventorySummary(Filter, Friendly);
							}
							break;
						case "RPTPRODUCTINVENTORYVALUATION":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.rptProductInventoryValuation(this.CustomReportID, Filter, OrderBy);
							} else {
								rpt = new Evolution.Reports.Products.rptProductInventoryValuation(Filter, Friendly);
							}
							break;
						case "RPTPRODUCTSONLOAN":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.OnLoan.rptProductsOnLoan(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Products.OnLoan.rptProductsOnLoan(Filter, Friendly);
							}
							break;
						case "RPTPRODUCTSONLOANHISTORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.OnLoan.rptProductsOnLoanHistory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Products.OnLoan.rptProductsOnLoanHistory(Filter, Friendly);
							}
							break;
						case "RPTPRODUCTSONLOANVALUE":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Products.OnLoan.rptProductsOnLoanValue(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Products.OnLoan.rptProductsOnLoanValue(Filter, Friendly);
							}
							break;
						case "RPTPROJECTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Projects.rptProjectsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Projects.rptProjectsByCategory(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGPROJECTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Projects.rptProjectsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Projects.rptProjectsByCategory(Filter, Friendly, true);
							}
							break;
						case "RPTQUOTESBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Quotes.rptQuotesByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Quotes.rptQuotesByCustomer(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGQUOTESBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Quotes.rptQuotesByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Quotes.rptQuotesByCustomer(Filter, Friendly, true);
							}
							break;
						case "RPTINCIDENTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCategory(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGINCIDENTSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCategory(Filter, Friendly, true);
							}
							break;
						case "RPTINCIDENTSBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCustomer(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGINCIDENTSBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByCustomer(Filter, Friendly, true);
							}
							break;
						case "RPTINCIDENTSBYUSER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByUser(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByUser(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGINCIDENTSBYUSER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByUser(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Incidents.rptIncidentsByUser(Filter, Friendly, true);
							}
							break;
						case "RPTTASKSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Tasks.rptTasksByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Tasks.rptTasksByCategory(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGTASKSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Tasks.rptTasksByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Tasks.rptTasksByCategory(Filter, Friendly, true);
							}
							break;
						case "RPTTASKSBYUSER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Tasks.rptTasksByUser(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Tasks.rptTasksByUser(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGTASKSBYUSER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Tasks.rptTasksByUser(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Tasks.rptTasksByUser(Filter, Friendly, true);
							}
							break;
						case "RPTWORKORDERSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCategory(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGWORKORDERSBYCATEGORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCategory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCategory(Filter, Friendly, true);
							}
							break;
						case "RPTWORKORDERSBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCustomer(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGWORKORDERSBYCUSTOMER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCustomer(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByCustomer(Filter, Friendly, true);
							}
							break;
						case "RPTWORKORDERSBYUSER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByUser(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByUser(Filter, Friendly, false);
							}
							break;
						case "RPTOUTSTANDINGWORKORDERSBYUSER":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByUser(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.WorkOrders.rptWorkOrdersByUser(Filter, Friendly, true);
							}
							break;
						// The custom daily work plan takes no Friendly text; the standard one
						// takes Filter and Friendly.
						case "RPTDAILYWORKPLAN":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Employees.rptDailyWorkPlan(this.CustomReportID, Filter, OrderBy);
							} else {
								rpt = new Evolution.Reports.Employees.rptDailyWorkPlan(Filter, Friendly);
							}
							break;
						case "RPTWEBSITELOGINS":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Website.rptWebsiteLogins(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Website.rptWebsiteLogins(Filter, Friendly);
							}
							break;
						case "RPTWEBSITEDOWNLOADSBYCUSTOMERS":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Website.rptWebsiteDownloadsByCustomers(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Website.rptWebsiteDownloadsByCustomers(Filter, Friendly);
							}
							break;
						case "RPTWEBSITEACCESSHISTORY":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Website.rptWebsiteAccessHistory(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Website.rptWebsiteAccessHistory(Filter, Friendly);
							}
							break;
						case "RPTWEBSITEDOWNLOADS":
							if(this.CustomReportID != Guid.Empty) {
								rpt = new Evolution.Reports.Website.rptWebsiteDownloads(this.CustomReportID, Filter, OrderBy, Friendly);
							} else {
								rpt = new Evolution.Reports.Website.rptWebsiteDownloads(Filter, Friendly);
							}
							break;
					}
					// Reached with a template that has no case here, or with an accounting summary
					// while a custom report is selected.
					if(rpt == null) {
						MessageBox.Show(this, "Coming soon!", "Missing Report");
						return;
					} else {
						// Custom criteria refer to @CriteriaN names, so their values are added to
						// the report's select command whenever the report uses a SqlDataAdapter.
						if(rpt.DataAdapter is SqlDataAdapter) {
							((SqlDataAdapter)rpt.DataAdapter).SelectCommand.Parameters.AddRange(Parameters.ToArray());
						}
						// Inside an MDI parent the preview opens as a non-modal child. Otherwise
						// it opens modally, and this form is selected again once the preview
						// closes.
						Print = new frmPrintPreview(rpt);
						if(this.MdiParent != null) {
							Print.MdiParent = this.MdiParent;
							Print.Show();
						} else {
							Print.ShowDialog(this);
							//Ensure that the window is brought to the front when the preview window is closed
							this.Select();
						}
						// A failure recorded by the preview while loading is rethrown so the catch
						// below deals with it.
						if(Print.LoadException != null) {
							throw Print.LoadException;
						}
					}
				} catch(Exception ex) {
					// On the Custom tab any failure is put down to the user's criteria: the
					// message is shown and any preview is closed. On the Filter tab the exception
					// is passed to the caller.
					if(this.tabs.SelectedTab == this.pnlCustom) {
						MessageBox.Show(this, "The criteria you specified is incorrect and the report cannot be displayed. Please check that your filter is valid and try again.  For more information see the help file on custom reporting critiera.\r\nError: " + ex.Message);
						if(Print != null) {
							Print.Close();
							this.Focus();
						}
						return;
					} else {
						throw ex;
					}
				}
			} finally {
				// Always restores the cursor that was set at the start of the try.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Applies the icons and restores the saved window position when the form loads.
		/// </summary>
		private void frmSummaryReports_Load(object sender, System.EventArgs e) {
			WindowLayout.SetIcons(this);
			WindowLayout.SetWindowLocation(this);
		}

		/// <summary>
		/// Saves the window position so that the next Load can restore it.
		/// </summary>
		private void frmSummaryReports_Closed(object sender, System.EventArgs e) {
			WindowLayout.SaveWindowLocation(this);
		}

		/// <summary>
		/// Unchecks every item. clearCombo and SelectCombo are shared by all the Clear All and
		/// Select All buttons except the account grid's.
		/// </summary>
		private void clearCombo(CheckedListBox cb) {
			for(int i=0; i < cb.Items.Count; i++) {
				cb.SetItemChecked(i, false);
			}
		}

		/// <summary>
		/// Checks every item in the list.
		/// </summary>
		private void SelectCombo(CheckedListBox cb) {
			for(int i=0; i < cb.Items.Count; i++) {
				cb.SetItemChecked(i, true);
			}
		}

		private void btnTerritoryClear_Click(object sender, System.EventArgs e) {
			clearCombo(this.cbTerritories);
		}

		private void btnTerritorySelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.cbTerritories);
		}

		private void btnEmployeeClear_Click(object sender, System.EventArgs e) {
			clearCombo(this.cbEmployees);
		}

		private void btnEmployeeSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.cbEmployees);
		}

		private void btnCategoryClear_Click(object sender, System.EventArgs e) {
			clearCombo(this.cbCategories);
		}

		private void btnCategorySelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.cbCategories);
		}

		private void btnDivisionsClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(this.cbDivisions);
		}

		private void btnDivisionsSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.cbDivisions);
		}

		private void btnPayeesClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(this.clbPayees);
		}

		private void btnPayeesSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.clbPayees);
		}

		private void btnAccountsClearAll_Click(object sender, System.EventArgs e) {
			// Starts at 1 to leave the fixed header row alone.
			for(int i=1; i < fgAccounts.Rows.Count; i++) {
				fgAccounts[i,"Checked"] = false;
			}
		}

		private void btnAccountsSelectAll_Click(object sender, System.EventArgs e) {
			// Starts at 1, like the clear loop, to skip the header row.
			for(int i=1; i < fgAccounts.Rows.Count; i++) {
				fgAccounts[i,"Checked"] = true;
			}
		}

		private void btnContactStatusClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(this.cbContactStatus);
		}

		private void btnContactStatusSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.cbContactStatus);
		}

		private void btnWarehousesClearAll_Click(object sender, System.EventArgs e) {
			clearCombo(this.clbWarehouses);
		}

		private void btnWarehousesSelectAll_Click(object sender, System.EventArgs e) {
			SelectCombo(this.clbWarehouses);
		}

		/// <summary>
		/// Returns the report class name for a template. It reads the value attribute of
		/// /Layouts/Reports/{name}/ReportName, and uses the template name itself when that node is
		/// missing or its value is empty. For example, a template with no ReportName node maps to
		/// itself.
		/// </summary>
		private string GetReportFile(string ReportName) {
			XmlNode			tn			= null;
			XmlDocument		dom			= null;
				
			dom = new XmlDocument();
			try {
				// As in LoadLayout, a failed load only shows a message; the empty document then
				// leads to the fallback name.
				dom.Load(Assembly.LoadFrom(Common.Path(Application.ExecutablePath) + "Reports.dll").GetManifestResourceStream("Evolution.Reports.XML.ReportLayouts.xml"));
			} catch(Exception ex) {
				MessageBox.Show(this, ex.Message);
			}
				
			tn = dom.SelectSingleNode("/Layouts/Reports/" + ReportName + "/ReportName");
			if(tn == null) {
				return ReportName;
			}
			string x = tn.Attributes["value"].InnerText;
			if(x == string.Empty) {
				return ReportName;
			}
			return x;
		}

		/// <summary>
		/// Rebuilds the Filter tab for one report. It hides every option group, resets their
		/// required flags and error icons, then shows the groups listed under
		/// /Layouts/Reports/{name}/Options in XML order, laid out in two columns. A report with no
		/// Options node leaves every group hidden.
		/// </summary>
		private void LayoutOptions(string ReportName) {
			XmlNode			tn			= null;
			XmlDocument		dom			= null;

			base.SuspendLayout();
			#region Clear All Options
			gbContacts.Visible						= false;
			gbContacts.Tag							= "false";
			gbTerritories.Visible					= false;
			gbTerritories.Tag						= false;
			gbEmployees.Visible						= false;
			gbEmployees.Tag							= false;
			gbCategories.Visible					= false;
			gbCategories.Tag						= false;
			gbGLAccounts.Visible					= false;
			gbGLAccounts.Tag						= false;
			gbDivisions.Visible						= false;
			gbDivisions.Tag							= false;
			gbPayees.Visible						= false;
			gbPayees.Tag							= false;
			gbTimeSpan.Visible						= false;
			gbTimeSpan.Tag							= false;
			gbContactStatus.Tag						= false;
			gbContactStatus.Visible					= false;
			gbBankAccounts.Tag						= false;
			gbBankAccounts.Visible					= false;
			gbWarehouses.Tag						= false;
			gbWarehouses.Visible					= false;

			errorProvider.SetError(gbContacts, string.Empty);
			errorProvider.SetError(gbTerritories, string.Empty);
			errorProvider.SetError(gbEmployees, string.Empty);
			errorProvider.SetError(gbCategories, string.Empty);
			errorProvider.SetError(gbGLAccounts, string.Empty);
			errorProvider.SetError(gbDivisions, string.Empty);
			errorProvider.SetError(gbPayees, string.Empty);
			errorProvider.SetError(gbWarehouses, string.Empty);

			errorProvider.SetError(dtTo, string.Empty);
			errorProvider.SetError(dtFrom, string.Empty);
			#endregion
			
			// Layout state: x is the left edge of the next half-width slot (10 means a new row), y
			// is the top of the current row, and h is the bottom of the left box in that row.
			int		x		= 10;
			int		y		= 10;
			int		h		= 0;
			
			dom = new XmlDocument();
			try {
				dom.Load(Assembly.LoadFrom(Common.Path(Application.ExecutablePath) + "Reports.dll").GetManifestResourceStream("Evolution.Reports.XML.ReportLayouts.xml"));
			} catch(Exception ex) {
				MessageBox.Show(this, ex.Message);
			}
				
			// The lookup uses CurrentReport, the template name, and not the class name that
			// GetReportFile returns.
			tn = dom.SelectSingleNode("/Layouts/Reports/" + ReportName + "/Options");
			if(tn == null) {
				return;
			}
			
			bool		dynamic		= false;
			GroupBoxXP	gb			= null;
			
			foreach(XmlNode xn in tn.ChildNodes) {
				if(xn.NodeType == XmlNodeType.Element) {
					// Every group starts full width (dynamic). The cases below turn the half-width
					// groups back to false.
					dynamic = true;
					gb = null;
					switch(xn.Name.ToUpper()) {
						case "CONTACTS":
							dynamic = false;
							gb = this.gbContacts;
							break;
						case "CATEGORIES":
							dynamic = false;
							gb = this.gbCategories;
							// The category list is refilled for each report from its own Filter
							// attribute.
							this.fillCategoryList(xn.Attributes["Filter"].InnerText.Trim());
							break;
						case "EMPLOYEES":
							dynamic = false;
							gb = this.gbEmployees;
							break;
						case "DIVISIONS":
							dynamic = false;
							gb = this.gbDivisions;
							break;
						case "GLACCOUNTS":
							dynamic = true;
							gb = this.gbGLAccounts;
							break;
						case "TIMESPAN":
							dynamic = true;
							gb = this.gbTimeSpan;
							// A TimeSpan element sets which dates are visible, their captions and
							// the date Tags that btnGo_Click checks.
							this.dtFrom.Visible = ConvertEx.ToBool(xn.Attributes["StartDateVisible"].InnerText);
							this.dtTo.Visible = ConvertEx.ToBool(xn.Attributes["EndDateVisible"].InnerText);
							this.dtFrom.Caption = xn.Attributes["StartDateName"].InnerText;
							this.dtTo.Caption = xn.Attributes["EndDateName"].InnerText;
							this.dtFrom.Tag = xn.Attributes["StartRequired"].InnerText;
							this.dtTo.Tag = xn.Attributes["StartRequired"].InnerText;
							break;
						case "TERRITORIES":
							dynamic = false;
							gb = this.gbTerritories;
							break;
						case "PAYEES":
							dynamic = false;
							gb = this.gbPayees;
							break;
						case "CONTACTSTATUS":
							dynamic = false;
							gb = this.gbContactStatus;
							break;
						case "BANKACCOUNT":
							dynamic = false;
							gb = this.gbBankAccounts;
							break;
						case "WAREHOUSES":
							dynamic = false;
							gb = this.gbWarehouses;
							break;
					}
					// A full-width group goes at the left. If a half-width box is waiting alone in
					// the row (x > 10) it goes below it at y + h. For example, Contacts at (10,10)
					// ending at 102 puts a following TimeSpan at top 10 + 102 = 112, and y becomes
					// 112 + 42 + 10 = 164.
					if(dynamic == true) {
						gb.Left = 10;
						if(x > 10) {
							gb.Top = y + h;
						} else {
							gb.Top = y;
						}
						y = gb.Bottom + 10;
						x = 10;
					} else {
						// Half-width groups fill left then right. The left box sets x = Right + 10
						// and h = its bottom. The right box ends the row at the lower of the two
						// bottoms plus 10. For example, Contacts (bottom 102) then Territories
						// (bottom 168) gives y = 178.
						gb.Left = x;
						gb.Top = y;
						if(x == 10) {
							x = gb.Right + 10;
							h = gb.Bottom;
						} else {
							x = 10;
							y = Convert.ToInt32(Math.Max(h, gb.Bottom)) + 10;
						}
					}
					gb.Visible = true;
					try {
						// A missing Required attribute throws on the null indexer result, and the
						// catch treats the group as optional.
						gb.Tag = xn.Attributes["Required"].InnerText;
					} catch {
						gb.Tag = "false";
					}
				}
			}
			// Enables Generate Report, which the Custom tab may have disabled for a report with no
			// column list.
			btnGo.Enabled = true;
			base.ResumeLayout();
		}

		/// <summary>
		/// Asks for confirmation only when the user's ConfirmDeletions setting is on. It then
		/// deletes the CustomReports row and rebuilds the tree so the node disappears.
		/// </summary>
		private void btnDeleteReport_Click(object sender, System.EventArgs e) {
			if((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this custom report?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || User.ConfirmDeletions == false) {
				Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM CustomReports WHERE ID = '" + CustomReportID + "'", con);
				LoadLayout(ReportLocation);
			}
		}

		/// <summary>
		/// Walks from the given type through BaseType and returns the first type on which GetMethod
		/// finds a public method named Query. It returns null once it passes the top of the
		/// hierarchy without a match.
		/// </summary>
		private Type GetBaseClass(Type type) {
			if (type == null) {
				return null;
			}
			
			if(type.GetMethod("Query") == null) {
				return GetBaseClass(type.BaseType);
			} else {
				return type;
			}
		}
		
		/// <summary>
		/// A report node's Tag is its template, or "template|ID" for a saved custom report; a header has none.
		/// </summary>
		private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// ConvertEx.ToString turns a header's empty Tag into text that Split can handle, and a
			// header leaves the tabs hidden.
			string[] Parts = ConvertEx.ToString(e.Node.Tag).Split('|');

			this.CurrentReport = Parts[0];
			// Only a "template|ID" Tag has a second part, so built-in reports get Guid.Empty.
			this.CustomReportID = Parts.Length > 1 ? new Guid(Parts[1]) : Guid.Empty;
			btnDeleteReport.Enabled = this.CustomReportID != Guid.Empty;
			// The tabs show only for a report node; for a header the instruction label shows
			// instead.
			tabs.Visible = this.CurrentReport != string.Empty;
			lblMessage.Visible = this.CurrentReport == string.Empty;
			btnGo.Enabled = tabs.Visible;
			if(tabs.Visible) {
				// Selecting another node does not change the tab index, so the handler is called
				// directly to rebuild whichever tab is showing.
				this.ReportFile = GetReportFile(this.CurrentReport);
				tabs_SelectedIndexChanged(tabs, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Each tab is prepared for the selected report. The Custom tab reflects on the report
		/// class for its column list and loads any saved criteria; the Filter tab calls
		/// LayoutOptions.
		/// </summary>
		private void tabs_SelectedIndexChanged(object sender, System.EventArgs e) {
			switch(tabs.SelectedTab.Name) {
				case "pnlCustom":
					#region Dynamically Load the Custom Fields
					{
						ListDictionary		ld				= null;
						// Searches the assembly that holds rptBaseReport for a type in an
						// Evolution.Reports namespace whose name equals ReportFile, ignoring case.
						Assembly			myAssembly		= Assembly.GetAssembly(typeof(Evolution.Reports.BaseReports.rptBaseReport));
						Type[]				myTypes			= myAssembly.GetTypes();
						foreach(Type tp in myTypes) {
							if(tp.Namespace != null && tp.Namespace.StartsWith("Evolution.Reports") && tp.Name.ToUpper() == this.ReportFile.ToUpper()) {
								Type baseClass = GetBaseClass(tp);
								if(baseClass == null || baseClass.GetMethod("Query") == null) {
									break;
								}
								MethodInfo methodInfo = baseClass.GetMethod("Query");
								object[] parameterArray = new object[] {};
								// Invoking with a null target means Query has to be static and
								// take no arguments. Its result is cast to a ListDictionary of
								// field keys and labels, which becomes the grids' DataMap.
								object customFiles = methodInfo.Invoke(null, parameterArray);
								if(customFiles == null) {
									break;
								}
								ld = (ListDictionary)customFiles;
								break;
							}
						}		
						// Without a column list the grids, Generate Report and the save buttons
						// are all disabled, so no custom criteria can be entered.
						if(ld != null) {
							fgFilter.Cols["ColumnName"].DataMap = ld;
							fgSort.Cols["ColumnName"].DataMap = ld;
							fgFilter.Enabled = true;
							fgSort.Enabled = true;
							btnGo.Enabled = true;
							btnSaveOrder.Enabled = true;
							btnSaveFilter.Enabled = true;
						} else {
							fgFilter.Cols["ColumnName"].DataMap = null;
							fgSort.Cols["ColumnName"].DataMap = null;
							fgFilter.Enabled = false;
							fgSort.Enabled = false;
							btnGo.Enabled = false;
							btnSaveOrder.Enabled = false;
							btnSaveFilter.Enabled = false;
						}
						
						// Configure the screen based on whether we are editing a custom report
						if(this.CustomReportID == Guid.Empty) {
							fgSort.Visible = false;
							lblOrderBy.Visible = false;
							btnSortUp.Visible = false;
							btnSortDown.Visible = false;
							btnSaveOrder.Visible = false;
							btnSaveFilter.Visible = false;
						} else {
							string Temp;

							fgSort.Visible = true;
							lblOrderBy.Visible = true;
							btnSortUp.Visible = true;
							btnSortDown.Visible = true;
							btnSaveOrder.Visible = true;
							btnSaveFilter.Visible = true;
							
							// Load the current filter into the screen
							Temp = Caltanex.SQL.Utils.StringValue("SELECT Filter FROM CustomReports WHERE ID = '" + this.CustomReportID + "'", con);
							if(Temp != string.Empty) {
								Evolution.Common.SetGridMatrix(ref this.fgFilter, Temp, 1, this.fgFilter.Cols["ColumnName"].Index);
							}

							// Load the sort order into the screen
							Temp = Caltanex.SQL.Utils.StringValue("SELECT OrderBy FROM CustomReports WHERE ID = '" + this.CustomReportID + "'", con);
							if(Temp != string.Empty) {
								Evolution.Common.SetGridMatrix(ref this.fgSort, Temp, 1, this.fgSort.Cols["ColumnName"].Index);
							}
						}
					}
					#endregion
					break;
				case "pnlFilter":
					// The Filter tab is laid out from the template name for each selection.
					LayoutOptions(this.CurrentReport);
					break;
			}
		}
		
		/// <summary>
		/// Serialises fgFilter from row 1 and the ColumnName column to the last row and column with
		/// ReturnGridMatrix. It stores the result in the custom report's Filter, with the current
		/// user as modifier and the UTC time, in the form SetGridMatrix reads back.
		/// </summary>
		private void btnSaveFilter_Click(object sender, System.EventArgs e) {
			string Filter = Evolution.Common.ReturnGridMatrix(ref this.fgFilter, 1, this.fgFilter.Cols["ColumnName"].Index, this.fgFilter.Rows.Count-1, this.fgFilter.Cols.Count - 1);
			Caltanex.SQL.Utils.ExecuteCmd("UPDATE CustomReports SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), Filter = '" + Caltanex.SQL.Utils.SQLSafeString(Filter) + "' WHERE ID = '" + this.CustomReportID + "'", this.con);
			MessageBox.Show(this, "Filter Saved Successfully!");
		}
		
		/// <summary>
		/// Stores the sort grid in the OrderBy column, in the same way as the filter is saved.
		/// </summary>
		private void btnSaveOrder_Click(object sender, System.EventArgs e) {
			string OrderBy = Evolution.Common.ReturnGridMatrix(ref this.fgSort, 1, this.fgSort.Cols["ColumnName"].Index, this.fgSort.Rows.Count-1, this.fgSort.Cols.Count - 1);
			Caltanex.SQL.Utils.ExecuteCmd("UPDATE CustomReports SET ModifiedByID = '" + User.UserID + "', Modified = GETUTCDATE(), OrderBy = '" + Caltanex.SQL.Utils.SQLSafeString(OrderBy) + "' WHERE ID = '" + this.CustomReportID + "'", this.con);
			MessageBox.Show(this, "Order Saved Successfully!");
		}

		/// <summary>
		/// Row 1 is the first data row, so Up is enabled below it, and Down is enabled on any data
		/// row except the last.
		/// </summary>
		private void fgSort_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
			btnSortUp.Enabled = fgSort.Row > 1;
			btnSortDown.Enabled = fgSort.Row > 0 && fgSort.Row < fgSort.Rows.Count - 1;
		}
		
		/// <summary>
		/// Enabled is worked out for the row's position after the move. For example, from row 3 the
		/// row moves to 2 and Up stays on; from row 2 it moves to 1 and Up turns off.
		/// </summary>
		private void btnSortUp_Click(object sender, System.EventArgs e) {
			btnSortUp.Enabled = fgSort.Row - 1 > 1;
			fgSort.Rows[fgSort.Row].Move(fgSort.Row-1);
			fgSort.Row--;
			fgSort.Refresh();
		}
		
		private void btnSortDown_Click(object sender, System.EventArgs e) {
			// With a header and three data rows (Count 4), moving from row 2 to row 3 gives 3 < 3,
			// which is false, so Down turns off at the bottom.
			btnSortDown.Enabled = fgSort.Row + 1 < fgSort.Rows.Count - 1;
			fgSort.Rows[fgSort.Row].Move(fgSort.Row + 1);
			fgSort.Row++;
			fgSort.Refresh();
		}

	} // End class
}// End namespace
