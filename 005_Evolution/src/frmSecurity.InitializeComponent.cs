/*
 * Builds the Security Policies editor: a list of policies on the left, and a tabbed area of
 * per-area setting grids, a notes editor and an assigned-employees list on the right. Every SQL
 * command shares the form's connection con and fills or saves the typed dataset frmSecurityds.
 * daResults loads the policy list ordered by name, and daAssignedEmployees loads the users whose
 * UserTypeID matches a policy. daDetail reads and writes UserTypeDetails rows under optimistic
 * concurrency: an update matches only while Modified is unchanged, the server stamps a new
 * Modified, and the row is then selected again to refresh it. SetupPolicyPanel and SetupPolicyGrid
 * give every tab and grid the same layout.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

using DevExpress.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace Evolution {
	/// <summary>
	/// Summary description for frmSecurity.
	/// </summary>
	public partial class frmSecurity : Evolution.Windows.frmDefaultForm {
		#region Designer generated code
		/// <summary>
		/// Every control is created first, then its BeginInit or SuspendLayout runs before any
		/// property is set, and the matching EndInit or ResumeLayout runs at the end. The pages
		/// array feeds both tabs.Controls and TabPages, and SelectedIndex 13 is pnlConfiguration's
		/// position in that array, so reordering the array means changing both settings. Each
		/// SetChildIndex call puts its control at index 0, so the last call (btnPrint) ends
		/// frontmost. vgMain has its own CellValueChanged handler, while the other grids share
		/// vg_CellValueChanged.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSecurity));
            this.html = new Caltanex.HTMLEditor();
            this.chkAdministrator = new Caltanex.CheckBoxXP();
            this.txtName = new Caltanex.TextBoxEx();
            this.daResults = new SqlDataAdapter();
            this.sqlSelectCommand1 = new SqlCommand();
            this.contextMenu = new ContextMenu();
            this.mnuNewFromCurrent = new MenuItem();
            this.mnuNewBlankPolicy = new MenuItem();
            this.pnlMain = new Caltanex.Panel();
            this.vgMain = new VGridControl();
            this.pnlSuppliers = new Caltanex.Panel();
            this.vgSuppliers = new VGridControl();
            this.pnlEmployees = new Caltanex.Panel();
            this.vgEmployees = new VGridControl();
            this.pnlProject = new Caltanex.Panel();
            this.vgProjects = new VGridControl();
            this.pnlProduct = new Caltanex.Panel();
            this.vgProducts = new VGridControl();
            this.pnlConfiguration = new Caltanex.Panel();
            this.vgOptions = new VGridControl();
            this.pnlOther = new Caltanex.Panel();
            this.vgOther = new VGridControl();
            this.pnlNotes = new Caltanex.Panel();
            this.xpTabPage1 = new Caltanex.Panel();
            this.xpTabPage2 = new Caltanex.Panel();
            this.xpTabPage3 = new Caltanex.Panel();
            this.xpTabPage4 = new Caltanex.Panel();
            this.frmSecurityds = new frmSecurityds();
            this.pnlEmployeeList = new Caltanex.Panel();
            this.fgPackaging = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.daAssignedEmployees = new SqlDataAdapter();
            this.sqlSelectCommand2 = new SqlCommand();
            this.pnlManufacturers = new Caltanex.Panel();
            this.vgManufacturers = new VGridControl();
            this.pnlDealers = new Caltanex.Panel();
            this.vgDealers = new VGridControl();
            this.pnlCustomers = new Caltanex.Panel();
            this.vgCustomers = new VGridControl();
            this.pnlLeads = new Caltanex.Panel();
            this.vgLeads = new VGridControl();
            this.pnlGlobalContacts = new Caltanex.Panel();
            this.vgContacts = new VGridControl();
            this.pnlEnquiries = new Caltanex.Panel();
            this.vgEnquiries = new VGridControl();
            this.pnlGL = new Caltanex.Panel();
            this.vgGL = new VGridControl();
            this.pnlSources = new Caltanex.Panel();
            this.vgSources = new VGridControl();
            this.prItems = new PersistentRepository();
            this.chkBool = new RepositoryItemCheckEdit();
            this.cboEmail = new RepositoryItemImageComboBox();
            this.cboContactFilter = new RepositoryItemImageComboBox();
            this.cboEmployeeView = new RepositoryItemImageComboBox();
            this.cboPersonnelView = new RepositoryItemImageComboBox();
            this.cboProjectView = new RepositoryItemImageComboBox();
            this.daDetail = new SqlDataAdapter();
            this.sqlDeleteCommand1 = new SqlCommand();
            this.sqlInsertCommand1 = new SqlCommand();
            this.sqlSelectCommand3 = new SqlCommand();
            this.sqlUpdateCommand1 = new SqlCommand();
            this.pnlCompanySetup = new Caltanex.Panel();
            this.vgCompanySetup = new VGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            this.tabs.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgMain)).BeginInit();
            this.pnlSuppliers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgSuppliers)).BeginInit();
            this.pnlEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgEmployees)).BeginInit();
            this.pnlProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgProjects)).BeginInit();
            this.pnlProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgProducts)).BeginInit();
            this.pnlConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgOptions)).BeginInit();
            this.pnlOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgOther)).BeginInit();
            this.pnlNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frmSecurityds)).BeginInit();
            this.pnlEmployeeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgPackaging)).BeginInit();
            this.pnlManufacturers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgManufacturers)).BeginInit();
            this.pnlDealers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgDealers)).BeginInit();
            this.pnlCustomers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgCustomers)).BeginInit();
            this.pnlLeads.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgLeads)).BeginInit();
            this.pnlGlobalContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgContacts)).BeginInit();
            this.pnlEnquiries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgEnquiries)).BeginInit();
            this.pnlGL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgGL)).BeginInit();
            this.pnlSources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgSources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContactFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmployeeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPersonnelView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProjectView)).BeginInit();
            this.pnlCompanySetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vgCompanySetup)).BeginInit();
            this.SuspendLayout();
            //
            // fgList
            //
            this.fgList.ColumnInfo = "2,0,0,0,0,85,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Name:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgList.DataSource = this.frmSecurityds.Results;
            this.fgList.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.Size = new Size(189, 387);
            this.fgList.TabIndex = 0;
            //
            // btnDelete
            //
            this.btnDelete.Location = new Point(41, 392);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 2;
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            //
            // btnNew
            //
            this.btnNew.Location = new Point(2, 392);
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 1;
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
            this.btnNew.MouseUp += new MouseEventHandler(this.btnNew_MouseUp);
            //
            // btnPrint
            //
            this.btnPrint.Location = new Point(80, 392);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 3;
            this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would like to print based on the current list or item.");
            this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
            //
            // tabs
            //
            Caltanex.Panel[] pages = new Caltanex.Panel[] {
                this.pnlMain,
                this.pnlSuppliers,
                this.pnlManufacturers,
                this.pnlDealers,
                this.pnlCustomers,
                this.pnlLeads,
                this.pnlEnquiries,
                this.pnlSources,
                this.pnlGlobalContacts,
                this.pnlEmployees,
                this.pnlProject,
                this.pnlProduct,
                this.pnlCompanySetup,
                this.pnlConfiguration,
                this.pnlGL,
                this.pnlOther,
                this.pnlEmployeeList,
                this.pnlNotes};
            foreach (Caltanex.Panel page in pages)
                this.tabs.Controls.Add(page);
            this.tabs.Location = new Point(196, 52);
            this.tabs.Multiline = true;
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 13;
            this.tabs.SelectedTab = this.pnlConfiguration;
            this.tabs.Size = new Size(583, 376);
            this.tabs.SizeMode = TabSizeMode.FillToRight;
            this.tabs.TabIndex = 6;
            this.tabs.TabPages.AddRange(pages);
            //
            // dataBinding
            //
            this.dataBinding.Table = "UserTypes";
            this.dataBinding.TimeStampField = "Modified";
            //
            // html
            //
            this.dataBinding.SetControlProperty(this.html, "HTML");
            this.dataBinding.SetDataField(this.html, "Notes");
            this.html.Dock = DockStyle.Fill;
            this.html.EditMode = true;
            this.html.Location = new Point(0, 0);
            this.html.Name = "html";
            this.html.OpenLinksInNewWindow = true;
            this.html.ShowToolbarInEditMode = true;
            this.html.Size = new Size(579, 340);
            this.html.TabIndex = 0;
            this.html.UserChanged += new Caltanex.UserChangedEventHandler(base.ChangeEvent);
            //
            // chkAdministrator
            //
            this.dataBinding.SetControlProperty(this.chkAdministrator, "Checked");
            this.dataBinding.SetDataField(this.chkAdministrator, "isAdmin");
            this.chkAdministrator.Location = new Point(275, 27);
            this.chkAdministrator.Name = "chkAdministrator";
            this.chkAdministrator.Size = new Size(401, 21);
            this.chkAdministrator.TabIndex = 5;
            this.chkAdministrator.Text = "System Administrator (All other options will be ignored)";
            this.chkAdministrator.Click += new EventHandler(base.ChangeEvent);
            this.chkAdministrator.CheckedChanged += new EventHandler(this.chkAdministrator_CheckedChanged);
            //
            // txtName
            //
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Caption = "Policy Name";
            this.txtName.CaptionFont = new Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtName, "Text");
            this.dataBinding.SetDataField(this.txtName, "Name");
            this.txtName.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtName.HideSelection = false;
            this.txtName.Location = new Point(275, 4);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(502, 24);
            this.txtName.TabIndex = 4;
            this.txtName.Text = "";
            this.txtName.WordWrap = false;
            this.txtName.Validated += new EventHandler(this.txtName_Validated);
            //
            // daResults
            //
            this.daResults.SelectCommand = this.sqlSelectCommand1;
            this.daResults.TableMappings.AddRange(new DataTableMapping[] {
                new DataTableMapping("Table", "UserTypes", new DataColumnMapping[] {
                    new DataColumnMapping("ID", "ID"),
                    new DataColumnMapping("Name", "Name")})});
            //
            // sqlSelectCommand1
            //
            this.sqlSelectCommand1.CommandText = "SELECT ID, Name FROM UserTypes ORDER BY Name";
            this.sqlSelectCommand1.Connection = this.con;
            //
            // contextMenu
            //
            this.contextMenu.MenuItems.AddRange(new MenuItem[] {
                this.mnuNewFromCurrent,
                this.mnuNewBlankPolicy});
            //
            // mnuNewFromCurrent
            //
            this.mnuNewFromCurrent.DefaultItem = true;
            this.mnuNewFromCurrent.Index = 0;
            this.mnuNewFromCurrent.Text = "New Policy From Currently Selected Policy";
            this.mnuNewFromCurrent.Click += new EventHandler(this.mnuNewFromCurrent_Click);
            //
            // mnuNewBlankPolicy
            //
            this.mnuNewBlankPolicy.Index = 1;
            this.mnuNewBlankPolicy.Text = "New Blank Policy";
            this.mnuNewBlankPolicy.Click += new EventHandler(this.mnuNewBlankPolicy_Click);
            //
            // pnlMain
            //
            this.SetupPolicyPanel(this.pnlMain, this.vgMain, "pnlMain", "Main", 0);
            this.pnlMain.Click += new EventHandler(base.ChangeEvent);
            //
            // vgMain
            //
            SetupPolicyGrid(this.vgMain, "vgMain", 115, 194, 385);
            this.vgMain.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vgMain_CellValueChanged);
            //
            // pnlSuppliers
            //
            this.SetupPolicyPanel(this.pnlSuppliers, this.vgSuppliers, "pnlSuppliers", "Suppliers", 1);
            this.pnlSuppliers.Click += new EventHandler(base.ChangeEvent);
            //
            // vgSuppliers
            //
            SetupPolicyGrid(this.vgSuppliers, "vgSuppliers", 112, 194, 385);
            this.vgSuppliers.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlEmployees
            //
            this.pnlEmployees.AutoScroll = true;
            this.pnlEmployees.BackColor = SystemColors.Control;
            this.SetupPolicyPanel(this.pnlEmployees, this.vgEmployees, "pnlEmployees", "Employees", 2);
            this.pnlEmployees.Click += new EventHandler(base.ChangeEvent);
            //
            // vgEmployees
            //
            SetupPolicyGrid(this.vgEmployees, "vgEmployees", 116, 190, 395);
            this.vgEmployees.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlProject
            //
            this.SetupPolicyPanel(this.pnlProject, this.vgProjects, "pnlProject", "Project", 3);
            this.pnlProject.Click += new EventHandler(base.ChangeEvent);
            //
            // vgProjects
            //
            SetupPolicyGrid(this.vgProjects, "vgProjects", 116, 194, 385);
            this.vgProjects.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlProduct
            //
            this.pnlProduct.AutoScroll = true;
            this.pnlProduct.AutoScrollMargin = new Size(0, 5);
            this.SetupPolicyPanel(this.pnlProduct, this.vgProducts, "pnlProduct", "Product", 4);
            this.pnlProduct.Click += new EventHandler(base.ChangeEvent);
            //
            // vgProducts
            //
            SetupPolicyGrid(this.vgProducts, "vgProducts", 116, 194, 385);
            this.vgProducts.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlConfiguration
            //
            this.pnlConfiguration.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlConfiguration, this.vgOptions, "pnlConfiguration", "Configuration", 5);
            this.pnlConfiguration.Click += new EventHandler(base.ChangeEvent);
            //
            // vgOptions
            //
            SetupPolicyGrid(this.vgOptions, "vgOptions", 116, 194, 385);
            this.vgOptions.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlOther
            //
            this.SetupPolicyPanel(this.pnlOther, this.vgOther, "pnlOther", "Other", 6);
            this.pnlOther.Click += new EventHandler(base.ChangeEvent);
            //
            // vgOther
            //
            SetupPolicyGrid(this.vgOther, "vgOther", 116, 194, 385);
            this.vgOther.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlNotes
            //
            this.SetupPolicyPanel(this.pnlNotes, this.html, "pnlNotes", "Notes", 7);
            this.pnlNotes.Click += new EventHandler(base.ChangeEvent);
            //
            // xpTabPage1
            //
            this.xpTabPage1.Location = new Point(4, 22);
            this.xpTabPage1.Name = "xpTabPage1";
            this.xpTabPage1.Size = new Size(542, 350);
            this.xpTabPage1.TabIndex = 4;
            this.xpTabPage1.Text = "xpTabPage1";
            this.xpTabPage1.ThemeAware = true;
            //
            // xpTabPage2
            //
            this.xpTabPage2.Location = new Point(4, 22);
            this.xpTabPage2.Name = "xpTabPage2";
            this.xpTabPage2.Size = new Size(542, 350);
            this.xpTabPage2.TabIndex = 5;
            this.xpTabPage2.Text = "xpTabPage2";
            this.xpTabPage2.ThemeAware = true;
            //
            // xpTabPage3
            //
            this.xpTabPage3.Location = new Point(4, 22);
            this.xpTabPage3.Name = "xpTabPage3";
            this.xpTabPage3.Size = new Size(542, 350);
            this.xpTabPage3.TabIndex = 6;
            this.xpTabPage3.Text = "xpTabPage3";
            this.xpTabPage3.ThemeAware = true;
            //
            // xpTabPage4
            //
            this.xpTabPage4.Location = new Point(4, 22);
            this.xpTabPage4.Name = "xpTabPage4";
            this.xpTabPage4.Size = new Size(542, 350);
            this.xpTabPage4.TabIndex = 7;
            this.xpTabPage4.Text = "xpTabPage4";
            this.xpTabPage4.ThemeAware = true;
            //
            // frmSecurityds
            //
            this.frmSecurityds.DataSetName = "frmSecurityds";
            this.frmSecurityds.EnforceConstraints = false;
            this.frmSecurityds.Locale = new CultureInfo("en-CA");
            //
            // pnlEmployeeList
            //
            this.SetupPolicyPanel(this.pnlEmployeeList, this.fgPackaging, "pnlEmployeeList", "Assigned Employees", 8);
            this.pnlEmployeeList.Click += new EventHandler(base.ChangeEvent);
            //
            // fgPackaging
            //
            this.fgPackaging.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgPackaging.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgPackaging.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
            this.fgPackaging.AutoResize = false;
            this.fgPackaging.ColumnInfo = "4,1,0,0,0,90,Columns:0{Width:16;Visible:False;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Width:338;Name:\"FullName\";Caption:\"Full Name\";DataType:System.String;TextAlign:LeftCenter;}\t3{Name:\"UserName\";Caption:\"User Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgPackaging.Cursor = Cursors.Hand;
            this.fgPackaging.DataSource = this.frmSecurityds.Users;
            this.fgPackaging.Dock = DockStyle.Fill;
            this.fgPackaging.ExtendLastCol = true;
            this.fgPackaging.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgPackaging.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.fgPackaging.Location = new Point(0, 0);
            this.fgPackaging.Name = "fgPackaging";
            this.fgPackaging.Rows.Count = 1;
            this.fgPackaging.ScrollBars = ScrollBars.Vertical;
            this.fgPackaging.ScrollTips = true;
            this.fgPackaging.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgPackaging.ShowCursor = true;
            this.fgPackaging.ShowErrors = true;
            this.fgPackaging.Size = new Size(579, 340);
            this.fgPackaging.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgPackaging.TabIndex = 358;
            //
            // daAssignedEmployees
            //
            this.daAssignedEmployees.SelectCommand = this.sqlSelectCommand2;
            this.daAssignedEmployees.TableMappings.AddRange(new DataTableMapping[] {
                new DataTableMapping("Table", "Users", new DataColumnMapping[] {
                    new DataColumnMapping("ID", "ID"),
                    new DataColumnMapping("FullName", "FullName"),
                    new DataColumnMapping("UserName", "UserName")})});
            //
            // sqlSelectCommand2
            //
            this.sqlSelectCommand2.CommandText = "SELECT ID, FullName, UserName FROM Users WHERE (UserTypeID = @UserTypeID) ORDER BY FullName";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new SqlParameter("@UserTypeID", SqlDbType.UniqueIdentifier, 16, "UserTypeID"));
            //
            // pnlManufacturers
            //
            this.pnlManufacturers.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlManufacturers, this.vgManufacturers, "pnlManufacturers", "Manufacturers", 9);
            this.pnlManufacturers.Click += new EventHandler(base.ChangeEvent);
            //
            // vgManufacturers
            //
            SetupPolicyGrid(this.vgManufacturers, "vgManufacturers", 113, 194, 385);
            this.vgManufacturers.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlDealers
            //
            this.pnlDealers.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlDealers, this.vgDealers, "pnlDealers", "Dealers", 0);
            this.pnlDealers.Click += new EventHandler(base.ChangeEvent);
            //
            // vgDealers
            //
            SetupPolicyGrid(this.vgDealers, "vgDealers", 114, 194, 385);
            this.vgDealers.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlCustomers
            //
            this.pnlCustomers.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlCustomers, this.vgCustomers, "pnlCustomers", "Customers", 11);
            this.pnlCustomers.Click += new EventHandler(base.ChangeEvent);
            //
            // vgCustomers
            //
            SetupPolicyGrid(this.vgCustomers, "vgCustomers", 114, 194, 385);
            this.vgCustomers.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlLeads
            //
            this.pnlLeads.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlLeads, this.vgLeads, "pnlLeads", "Leads", 12);
            this.pnlLeads.Click += new EventHandler(base.ChangeEvent);
            //
            // vgLeads
            //
            SetupPolicyGrid(this.vgLeads, "vgLeads", 114, 194, 385);
            this.vgLeads.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlGlobalContacts
            //
            this.pnlGlobalContacts.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlGlobalContacts, this.vgContacts, "pnlGlobalContacts", "Global Contacts", 14);
            this.pnlGlobalContacts.Click += new EventHandler(base.ChangeEvent);
            //
            // vgContacts
            //
            SetupPolicyGrid(this.vgContacts, "vgContacts", 114, 194, 385);
            this.vgContacts.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlEnquiries
            //
            this.SetupPolicyPanel(this.pnlEnquiries, this.vgEnquiries, "pnlEnquiries", "Enquiries", 15);
            this.pnlEnquiries.Click += new EventHandler(base.ChangeEvent);
            //
            // vgEnquiries
            //
            SetupPolicyGrid(this.vgEnquiries, "vgEnquiries", 114, 194, 385);
            this.vgEnquiries.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlGL
            //
            this.SetupPolicyPanel(this.pnlGL, this.vgGL, "pnlGL", "G/L", 16);
            this.pnlGL.Click += new EventHandler(base.ChangeEvent);
            //
            // vgGL
            //
            SetupPolicyGrid(this.vgGL, "vgGL", 116, 194, 385);
            this.vgGL.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // pnlSources
            //
            this.pnlSources.AutoScroll = true;
            this.SetupPolicyPanel(this.pnlSources, this.vgSources, "pnlSources", "Source Lists", 17);
            //
            // vgSources
            //
            SetupPolicyGrid(this.vgSources, "vgSources", 114, 194, 385);
            this.vgSources.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // prItems
            //
            this.prItems.Items.AddRange(new RepositoryItem[] {
                this.chkBool,
                this.cboEmail,
                this.cboContactFilter,
                this.cboEmployeeView,
                this.cboPersonnelView,
                this.cboProjectView});
            //
            // chkBool
            //
            this.chkBool.CheckStyle = CheckStyles.Standard;
            this.chkBool.Name = "chkBool";
            //
            // cboEmail
            //
            this.cboEmail.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboEmail.Items.AddRange(new object[] {
                new ImageComboBoxItem("Only Own Email", 0, -1),
                new ImageComboBoxItem("Own and Subordinates", 1, -1),
                new ImageComboBoxItem("All Email", 2, -1)});
            this.cboEmail.Name = "cboEmail";
            //
            // cboContactFilter
            //
            this.cboContactFilter.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboContactFilter.Items.AddRange(new object[] {
                new ImageComboBoxItem("View All", 0, -1),
                new ImageComboBoxItem("Only Where Sales/BDC Rep", 1, -1),
                new ImageComboBoxItem("In Their Territory", 2, -1),
                new ImageComboBoxItem("Owned By Division of Employee", 3, -1),
                new ImageComboBoxItem("Thier Territory or Owned By Division", 4, -1),
                new ImageComboBoxItem("Owned By Current Division", 5, -1),
                new ImageComboBoxItem("Their Territory or Current Division", 6, -1)});
            this.cboContactFilter.Name = "cboContactFilter";
            //
            // cboEmployeeView
            //
            this.cboEmployeeView.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboEmployeeView.Items.AddRange(new object[] {
                new ImageComboBoxItem("All Employees", 0, -1),
                new ImageComboBoxItem("Only Themselves", 1, -1),
                new ImageComboBoxItem("Themselves and Subordinates", 2, -1)});
            this.cboEmployeeView.Name = "cboEmployeeView";
            //
            // cboPersonnelView
            //
            this.cboPersonnelView.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboPersonnelView.Items.AddRange(new object[] {
                new ImageComboBoxItem("View Only Own Items", 0, -1),
                new ImageComboBoxItem("View Own and Subordinates", 1, -1),
                new ImageComboBoxItem("View All But Self", 2, -1),
                new ImageComboBoxItem("View All", 3, -1),
                new ImageComboBoxItem("Subordinates Only", 4, -1)});
            this.cboPersonnelView.Name = "cboPersonnelView";
            //
            // cboProjectView
            //
            this.cboProjectView.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cboProjectView.Items.AddRange(new object[] {
                new ImageComboBoxItem("View Only Thier Own Projects", 0, -1),
                new ImageComboBoxItem("View All Projects", 1, -1)});
            this.cboProjectView.Name = "cboProjectView";
            //
            // daDetail
            //
            this.daDetail.DeleteCommand = this.sqlDeleteCommand1;
            this.daDetail.InsertCommand = this.sqlInsertCommand1;
            this.daDetail.SelectCommand = this.sqlSelectCommand3;
            this.daDetail.TableMappings.AddRange(new DataTableMapping[] {
                new DataTableMapping("Table", "UserTypeDetails", new DataColumnMapping[] {
                    new DataColumnMapping("ID", "ID"),
                    new DataColumnMapping("Modified", "Modified"),
                    new DataColumnMapping("ModifiedByID", "ModifiedByID"),
                    new DataColumnMapping("Value", "Value"),
                    new DataColumnMapping("Name", "Name"),
                    new DataColumnMapping("UserTypeID", "UserTypeID")})});
            this.daDetail.UpdateCommand = this.sqlUpdateCommand1;
            //
            // sqlDeleteCommand1
            //
            this.sqlDeleteCommand1.CommandText = "DELETE FROM UserTypeDetails WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
            //
            // sqlInsertCommand1
            //
            this.sqlInsertCommand1.CommandText = "INSERT INTO UserTypeDetails (ID, ModifiedByID, Value, Name, UserTypeID) VALUES (@ID, @ModifiedByID, @Value, @Name, @UserTypeID); SELECT ID, Modified, ModifiedByID, Value, Name, UserTypeID FROM UserTypeDetails WHERE (ID = @ID)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@Value", SqlDbType.TinyInt, 1, "Value"));
            this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 75, "Name"));
            this.sqlInsertCommand1.Parameters.Add(new SqlParameter("@UserTypeID", SqlDbType.UniqueIdentifier, 16, "UserTypeID"));
            //
            // sqlSelectCommand3
            //
            this.sqlSelectCommand3.CommandText = "SELECT ID, Modified, ModifiedByID, Value, Name, UserTypeID FROM UserTypeDetails WHERE (UserTypeID = @UserTypeID)";
            this.sqlSelectCommand3.Connection = this.con;
            this.sqlSelectCommand3.Parameters.Add(new SqlParameter("@UserTypeID", SqlDbType.UniqueIdentifier, 16, "UserTypeID"));
            //
            // sqlUpdateCommand1
            //
            this.sqlUpdateCommand1.CommandText = "UPDATE UserTypeDetails SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID, Value = @Value, Name = @Name, UserTypeID = @UserTypeID WHERE (ID = @Original_ID AND Modified = @Original_Modified); SELECT ID, Modified, ModifiedByID, Value, Name, UserTypeID FROM UserTypeDetails WHERE (ID = @ID)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Value", SqlDbType.TinyInt, 1, "Value"));
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 75, "Name"));
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@UserTypeID", SqlDbType.UniqueIdentifier, 16, "UserTypeID"));
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new SqlParameter("@Original_Modified", SqlDbType.DateTime, 8, ParameterDirection.Input, false, 0, 0, "Modified", DataRowVersion.Original, null));
            //
            // pnlCompanySetup
            //
            this.SetupPolicyPanel(this.pnlCompanySetup, this.vgCompanySetup, "pnlCompanySetup", "Company Setup", 18);
            //
            // vgCompanySetup
            //
            SetupPolicyGrid(this.vgCompanySetup, "vgCompanySetup", 117, 194, 385);
            this.vgCompanySetup.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.vg_CellValueChanged);
            //
            // frmSecurity
            //
            this.AutoScaleBaseSize = new Size(5, 14);
            this.ClientSize = new Size(781, 430);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkAdministrator);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "frmSecurity";
            this.Text = "Security Policies";
            this.Load += new EventHandler(this.frmSecurity_Load);
            this.Controls.SetChildIndex(this.chkAdministrator, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.Controls.SetChildIndex(this.fgList, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).EndInit();
            this.tabs.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgMain)).EndInit();
            this.pnlSuppliers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgSuppliers)).EndInit();
            this.pnlEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgEmployees)).EndInit();
            this.pnlProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgProjects)).EndInit();
            this.pnlProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgProducts)).EndInit();
            this.pnlConfiguration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgOptions)).EndInit();
            this.pnlOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgOther)).EndInit();
            this.pnlNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frmSecurityds)).EndInit();
            this.pnlEmployeeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgPackaging)).EndInit();
            this.pnlManufacturers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgManufacturers)).EndInit();
            this.pnlDealers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgDealers)).EndInit();
            this.pnlCustomers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgCustomers)).EndInit();
            this.pnlLeads.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgLeads)).EndInit();
            this.pnlGlobalContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgContacts)).EndInit();
            this.pnlEnquiries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgEnquiries)).EndInit();
            this.pnlGL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgGL)).EndInit();
            this.pnlSources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgSources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboContactFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEmployeeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboPersonnelView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboProjectView)).EndInit();
            this.pnlCompanySetup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vgCompanySetup)).EndInit();
            this.ResumeLayout(false);
		}

        /// <summary>
        /// Applies the common layout of a settings tab page
        /// </summary>
        private void SetupPolicyPanel(Caltanex.Panel panel, Control content, string name, string text, int tabIndex) {
            // The tab page owns the grid or editor passed in, which is added before the page is
            // sized.
            panel.Controls.Add(content);
            // Every page gets the same position and a 579x340 size, which matches the size
            // SetupPolicyGrid gives its grids.
            panel.Location = new Point(2, 34);
            panel.Name = name;
            panel.Size = new Size(579, 340);
            // The caller chooses this value, and it need not equal the page's position in the tabs
            // array (pnlDealers passes 0 but sits at position 3).
            panel.TabIndex = tabIndex;
            panel.Text = text;
            panel.ThemeAware = true;
        }

        /// <summary>
        /// Applies the common layout of a settings grid
        /// </summary>
        private static void SetupPolicyGrid(VGridControl grid, string name, int tabIndex, int recordWidth, int rowHeaderWidth) {
            // Editable allows changing values in place; UseTabKey lets Tab move between rows
            // instead of leaving the grid.
            grid.BehaviorOptions = BehaviorOptionsFlags.Editable | BehaviorOptionsFlags.DragRowHeaders | BehaviorOptionsFlags.ResizeRowHeaders | BehaviorOptionsFlags.ResizeRowValues | BehaviorOptionsFlags.UseTabKey;
            // Fill docking stretches the grid over the page's client area, so the Size set below
            // only applies until docking lays it out.
            grid.Dock = DockStyle.Fill;
            // SingleRecordView shows one record, with its fields running down the grid as rows.
            grid.LayoutStyle = LayoutViewStyle.SingleRecordView;
            grid.Location = new Point(0, 0);
            grid.Name = name;
            // Most callers pass 194 and 385 for these two widths; vgEmployees passes 190 and 395.
            grid.RecordWidth = recordWidth;
            grid.RowHeaderWidth = rowHeaderWidth;
            grid.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            grid.Size = new Size(579, 340);
            // Styles are replaced by name, so calling this again on the same grid overwrites
            // rather than duplicates them.
            SetupPolicyGridStyles(grid);
            grid.TabIndex = tabIndex;
            grid.Text = "vGridControl1";
            grid.ViewOptions = ViewOptionsFlags.ShowButtons | ViewOptionsFlags.ShowFocusedFrame | ViewOptionsFlags.ShowHorzLines | ViewOptionsFlags.ShowRootCategories | ViewOptionsFlags.ShowVertLines;
        }

        /// <summary>
        /// Applies the shared look to a settings grid
        /// </summary>
        private static void SetupPolicyGridStyles(VGridControl grid) {
            // Each flag set builds on the one before it: focused and wrapped both add to basic,
            // and pressed adds the font option to wrapped.
            const StyleOptions basic = StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseForeColor;
            const StyleOptions focused = basic | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseImage;
            const StyleOptions wrapped = basic | StyleOptions.UseWordWrap;
            const StyleOptions pressed = wrapped | StyleOptions.UseFont;
            // Keeping null in an Image-typed variable gives the image argument of the calls below
            // a definite type.
            Image noImage = null;

            // Style1 is the only style here that uses customStyleCreator; it draws a bold 11pt
            // Tahoma look.
            grid.Styles.AddReplace("Style1", new ViewStyleEx("Style1", "customStyleCreator", new Font("Tahoma", 11F, FontStyle.Bold), Color.FromArgb(167, 160, 148), Color.Black, Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("HideSelectionRow", new ViewStyleEx("HideSelectionRow", "DotNetStyleCreator", new Font("Tahoma", 8F), "", focused, true, true, false, HorzAlignment.Default, VertAlignment.Center, noImage, Color.FromArgb(128, 128, 128), Color.FromArgb(212, 208, 200), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("PressedRow", new ViewStyleEx("PressedRow", "DotNetStyleCreator", new Font("Tahoma", 8F), "RowHeaderPanel", pressed, true, true, false, HorzAlignment.Center, VertAlignment.Center, noImage, Color.FromArgb(10, 36, 106), Color.FromArgb(255, 255, 255), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("RecordValue", new ViewStyleEx("RecordValue", "DotNetStyleCreator", new Font("Tahoma", 8F), Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("HorzLine", new ViewStyleEx("HorzLine", "DotNetStyleCreator", new Font("Tahoma", 8F), basic, Color.FromArgb(212, 208, 200), Color.FromArgb(128, 128, 128), SystemColors.ControlDark, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("Empty", new ViewStyleEx("Empty", "DotNetStyleCreator", new Font("Microsoft Sans Serif", 8F), basic, Color.FromArgb(232, 228, 220), Color.FromArgb(255, 255, 255), Color.Empty, LinearGradientMode.Horizontal));
            // Color.FromArgb(0, 0, 0, 0) has zero alpha, so this second colour is fully
            // transparent.
            grid.Styles.AddReplace("BandBorder", new ViewStyleEx("BandBorder", "DotNetStyleCreator", new Font("Microsoft Sans Serif", 8F), "", basic, false, false, false, HorzAlignment.Center, VertAlignment.Center, noImage, Color.FromArgb(169, 169, 169), Color.FromArgb(0, 0, 0, 0), Color.DarkGray, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("VertLine", new ViewStyleEx("VertLine", "DotNetStyleCreator", new Font("Tahoma", 8F), "", basic, true, false, false, HorzAlignment.Near, VertAlignment.Center, noImage, Color.FromArgb(212, 208, 200), Color.FromArgb(128, 128, 128), SystemColors.ControlDark, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("Category", new ViewStyleEx("Category", "DotNetStyleCreator", new Font("Tahoma", 9F, FontStyle.Bold), "", wrapped, true, true, false, HorzAlignment.Near, VertAlignment.Center, noImage, Color.FromArgb(202, 198, 190), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("FocusedCell", new ViewStyleEx("FocusedCell", "DotNetStyleCreator", new Font("Tahoma", 8F), focused, Color.FromArgb(255, 255, 225), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("CategoryExpandButton", new ViewStyleEx("CategoryExpandButton", "DotNetStyleCreator", new Font("Tahoma", 8F), basic, Color.FromArgb(252, 248, 240), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("FocusedRow", new ViewStyleEx("FocusedRow", "DotNetStyleCreator", new Font("Tahoma", 8F), "", focused, true, true, false, HorzAlignment.Default, VertAlignment.Center, noImage, Color.FromArgb(10, 36, 106), Color.FromArgb(255, 255, 255), Color.Empty, LinearGradientMode.Horizontal));
            // Unlike the other styles, RowHeaderPanel is given no StyleOptions set.
            grid.Styles.AddReplace("RowHeaderPanel", new ViewStyleEx("RowHeaderPanel", "DotNetStyleCreator", new Font("Tahoma", 8F), "", true, false, false, HorzAlignment.Center, VertAlignment.Center, noImage, Color.FromArgb(212, 208, 200), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("FocusedRecord", new ViewStyleEx("FocusedRecord", "DotNetStyleCreator", new Font("Tahoma", 8F), "RecordValue", focused, true, false, false, HorzAlignment.Default, VertAlignment.Center, noImage, Color.FromArgb(250, 250, 250), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
            grid.Styles.AddReplace("ExpandButton", new ViewStyleEx("ExpandButton", "DotNetStyleCreator", new Font("Microsoft Sans Serif", 8F), basic, Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 0), Color.Empty, LinearGradientMode.Horizontal));
        }
		#endregion
	}

	#region Datasets
    /// <summary>
    /// Typed dataset for frmSecurity
    /// </summary>
    public class frmSecurityds : DataSet {
        /// <summary>
        /// The table and column names must match the adapters' TableMappings and SQL column lists,
        /// or Fill adds new columns instead of filling these.
        /// </summary>
        private DataTable results;
        /// <summary>
        /// Filled by daAssignedEmployees and shown in fgPackaging on the Assigned Employees tab.
        /// </summary>
        private DataTable users;
        /// <summary>
        /// Matches daDetail's UserTypeDetails mapping; its rows are the ones the insert, update and
        /// delete commands write back.
        /// </summary>
        private DataTable userTypeDetails;

        /// <summary>
        /// The three tables are built with no primary keys or constraints, and the form also turns
        /// EnforceConstraints off.
        /// </summary>
        public frmSecurityds() {
            results = this.Tables.Add("Results");
            results.Columns.Add("ID", typeof(Guid));
            results.Columns.Add("Name", typeof(string));

            users = this.Tables.Add("Users");
            users.Columns.Add("ID", typeof(Guid));
            users.Columns.Add("FullName", typeof(string));
            users.Columns.Add("UserName", typeof(string));

            userTypeDetails = this.Tables.Add("UserTypeDetails");
            userTypeDetails.Columns.Add("ID", typeof(Guid));
            // Holds the server's timestamp. The update command compares the original value as
            // @Original_Modified, and a stale value matches no row, which makes DataAdapter.Update
            // raise a concurrency exception.
            userTypeDetails.Columns.Add("Modified", typeof(DateTime));
            userTypeDetails.Columns.Add("ModifiedByID", typeof(Guid));
            // Stored as byte to match the TinyInt @Value parameters, which limits a setting value
            // to 0 to 255.
            userTypeDetails.Columns.Add("Value", typeof(byte));
            userTypeDetails.Columns.Add("Name", typeof(string));
            userTypeDetails.Columns.Add("UserTypeID", typeof(Guid));
        }

        /// <summary>
        /// fgList binds to this table to show the policy list.
        /// </summary>
        public DataTable Results {
            get { return results; }
        }

        /// <summary>
        /// fgPackaging binds to this table to show the assigned employees.
        /// </summary>
        public DataTable Users {
            get { return users; }
        }

        public DataTable UserTypeDetails {
            get { return userTypeDetails; }
        }
    }
	#endregion
}
