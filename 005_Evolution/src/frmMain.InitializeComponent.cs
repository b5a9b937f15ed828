/*
 * Creates the main form's panels, grids, buttons, data tables, SQL adapters and timers, suspends
 * their layout, wires the first panels' events, then continues setup in four later methods.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using Caltanex;
	using DevComponents.DotNetBar;
	using RalbeZo.Net.Mail;
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.pnlTasks = new Caltanex.Panel();
			this.btnTasksPrint = new Caltanex.HiButton();
			this.cboTaskFilter = new Caltanex.ComboBoxEx();
			this.fgTasks = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnTasksNew = new Caltanex.HiButton();
			this.btnTasksEdit = new Caltanex.HiButton();
			this.btnTasksDelete = new Caltanex.HiButton();
			this.pnlProjects = new Caltanex.Panel();
			this.btnProjectsPrint = new Caltanex.HiButton();
			this.btnProjectsEdit = new Caltanex.HiButton();
			this.btnProjectsNew = new Caltanex.HiButton();
			this.fgProjects = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlAppointments = new Caltanex.Panel();
			this.btnAppointmentsPrint = new Caltanex.HiButton();
			this.fgAppointments = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnAttendanceDelete = new Caltanex.HiButton();
			this.btnAppointmentsEdit = new Caltanex.HiButton();
			this.btnAppointmentsDelete = new Caltanex.HiButton();
			this.btnAppointmentsNew = new Caltanex.HiButton();
			this.pnlContactHistory = new Caltanex.Panel();
			this.btnIncidentsPrint = new Caltanex.HiButton();
			this.fgIncidents = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnIncidentEdit = new Caltanex.HiButton();
			this.pnlEmail = new Caltanex.Panel();
			this.btnEmailPrint = new Caltanex.HiButton();
			this.fgEmail = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnEmailEdit = new Caltanex.HiButton();
			this.btnEmailDelete = new Caltanex.HiButton();
			this.pnlAdvancedSearch = new Caltanex.Panel();
			this.cboSearch = new Caltanex.ComboBoxEx();
			this.tabContacts = new Caltanex.XPTabControl();
			this.pnlContact = new Caltanex.Panel();
			this.clbSupportStatus = new System.Windows.Forms.CheckedListBox();
			this.label23 = new System.Windows.Forms.Label();
			this.btnSupportStatusSelectAll = new Caltanex.HiButton();
			this.btnSupportStatusClear = new Caltanex.HiButton();
			this.clbContactType = new System.Windows.Forms.CheckedListBox();
			this.txtContactPhoneNumber = new Caltanex.TextBoxEx();
			this.txtContactEmail = new Caltanex.TextBoxEx();
			this.txtContactCountry = new Caltanex.TextBoxEx();
			this.txtContactProv = new Caltanex.TextBoxEx();
			this.txtContactPostal = new Caltanex.TextBoxEx();
			this.txtContactCity = new Caltanex.TextBoxEx();
			this.txtContactStreet = new Caltanex.TextBoxEx();
			this.txtContactName = new Caltanex.TextBoxEx();
			this.txtContactAccountNo = new Caltanex.TextBoxEx();
			this.dtModified = new Caltanex.DateCombo();
			this.label10 = new System.Windows.Forms.Label();
			this.clbContactCategories = new System.Windows.Forms.CheckedListBox();
			this.btnContactCategorySelectAll = new Caltanex.HiButton();
			this.btnContactCategoryClearAll = new Caltanex.HiButton();
			this.clbContactStatus = new System.Windows.Forms.CheckedListBox();
			this.label11 = new System.Windows.Forms.Label();
			this.chkContactIndividual = new Caltanex.CheckBoxXP();
			this.btnContactStatusSelectAll = new Caltanex.HiButton();
			this.btnContactStatusClearAll = new Caltanex.HiButton();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.btnContactTypeSelectAll = new Caltanex.HiButton();
			this.btnContactTypeClearAll = new Caltanex.HiButton();
			this.pnlDetails = new Caltanex.Panel();
			this.btnIndustryClear = new Caltanex.HiButton();
			this.label14 = new System.Windows.Forms.Label();
			this.btnIndustrySelectAll = new Caltanex.HiButton();
			this.clbIndustry = new System.Windows.Forms.CheckedListBox();
			this.dtActivated = new Caltanex.DateCombo();
			this.txtYTDValue = new Caltanex.TextBoxEx();
			this.cboYTDOperator = new Caltanex.ComboBoxEx();
			this.cboParentCompany = new Caltanex.SearchCombo();
			this.btnContactTerritorySelectAll = new Caltanex.HiButton();
			this.clbContactTerritory = new System.Windows.Forms.CheckedListBox();
			this.btnOfficeTypeClearAll = new Caltanex.HiButton();
			this.label42 = new System.Windows.Forms.Label();
			this.btnOfficeTypeSelectAll = new Caltanex.HiButton();
			this.clbOfficeType = new System.Windows.Forms.CheckedListBox();
			this.btnContactOwnerClearAll = new Caltanex.HiButton();
			this.clbContactOwners = new System.Windows.Forms.CheckedListBox();
			this.label17 = new System.Windows.Forms.Label();
			this.btnContactOwnerSelectAll = new Caltanex.HiButton();
			this.clbContactManagers = new System.Windows.Forms.CheckedListBox();
			this.chkAcceptsLeads = new Caltanex.CheckBoxXP();
			this.btnContactManagerClearAll = new Caltanex.HiButton();
			this.label13 = new System.Windows.Forms.Label();
			this.btnContactManagerSelectAll = new Caltanex.HiButton();
			this.btnContactTerritoryClearAll = new Caltanex.HiButton();
			this.label47 = new System.Windows.Forms.Label();
			this.btnBDCRepSelectAll = new Caltanex.HiButton();
			this.clbBDCRep = new System.Windows.Forms.CheckedListBox();
			this.btnBDCRepClear = new Caltanex.HiButton();
			this.label12 = new System.Windows.Forms.Label();
			this.cboActivated = new Caltanex.ComboBoxEx();
			this.cboInactivated = new Caltanex.ComboBoxEx();
			this.dtInactivated = new Caltanex.DateCombo();
			this.pnlLead = new Caltanex.Panel();
			this.btnProductsOwnedDelete = new Caltanex.HiButton();
			this.btnProductsOwnedNew = new Caltanex.HiButton();
			this.fgProductsOwned = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.cboReferredTo = new Caltanex.SearchCombo();
			this.cboRating = new Caltanex.ComboBoxEx();
			this.txtContactSourceDetails = new Caltanex.TextBoxEx();
			this.txtContactLeadDetails = new Caltanex.TextBoxEx();
			this.label18 = new System.Windows.Forms.Label();
			this.btnEnquiryMethodSelectAll = new Caltanex.HiButton();
			this.label16 = new System.Windows.Forms.Label();
			this.chkContactReadyToBeProcessed = new Caltanex.CheckBoxXP();
			this.label20 = new System.Windows.Forms.Label();
			this.btnSourcesClearAll = new Caltanex.HiButton();
			this.clbSources = new System.Windows.Forms.CheckedListBox();
			this.label19 = new System.Windows.Forms.Label();
			this.btnSourcesSelectAll = new Caltanex.HiButton();
			this.btnEnquiryMethodClearAll = new Caltanex.HiButton();
			this.clbEnquiryMethods = new System.Windows.Forms.CheckedListBox();
			this.btnProbabilityClear = new Caltanex.HiButton();
			this.clbProbability = new System.Windows.Forms.CheckedListBox();
			this.label24 = new System.Windows.Forms.Label();
			this.btnProbabilitySelectAll = new Caltanex.HiButton();
			this.label25 = new System.Windows.Forms.Label();
			this.pnlData = new Caltanex.Panel();
			this.pbContactCustom = new Caltanex.PropertyBrowser();
			// 
			// dsAdvancedSearch
			// 
			this.dsAdvancedSearch = new Evolution.dsAdvancedSearch();
			this.CustomDataSearch = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.pnlPersonnel = new Caltanex.Panel();
			this.cboPOLProduct = new Caltanex.SearchCombo();
			this.txtPOLSerial = new Caltanex.TextBoxEx();
			this.btnRolesClearAll = new Caltanex.HiButton();
			this.clbRoles = new System.Windows.Forms.CheckedListBox();
			this.btnRolesSelectAll = new Caltanex.HiButton();
			this.label3 = new System.Windows.Forms.Label();
			this.txtStaffPhone = new Caltanex.TextBoxEx();
			this.btnCommunicationTypesClearAll = new Caltanex.HiButton();
			this.clbCommunicationTypes = new System.Windows.Forms.CheckedListBox();
			this.btnCommunicationTypesSelectAll = new Caltanex.HiButton();
			this.label46 = new System.Windows.Forms.Label();
			this.optPersonnelCompany = new System.Windows.Forms.RadioButton();
			this.txtStaffEmail = new Caltanex.TextBoxEx();
			this.txtStaffCountry = new Caltanex.TextBoxEx();
			this.txtStaffState = new Caltanex.TextBoxEx();
			this.txtStaffZip = new Caltanex.TextBoxEx();
			this.txtStaffCity = new Caltanex.TextBoxEx();
			this.txtStaffStreet = new Caltanex.TextBoxEx();
			this.txtStaffName = new Caltanex.TextBoxEx();
			this.btnWebAccessTypesClearAll = new Caltanex.HiButton();
			this.clbWebAccessTypes = new System.Windows.Forms.CheckedListBox();
			this.btnWebAccessTypesSelectAll = new Caltanex.HiButton();
			this.label43 = new System.Windows.Forms.Label();
			this.chkHasWebLogin = new Caltanex.CheckBoxXP();
			this.label22 = new System.Windows.Forms.Label();
			this.chkPrimaryContact = new Caltanex.CheckBoxXP();
			this.optPersonnelOnly = new System.Windows.Forms.RadioButton();
			this.chkKeyPersonnel = new Caltanex.CheckBoxXP();
			this.label15 = new System.Windows.Forms.Label();
			this.pnlAttributes = new Caltanex.Panel();
			this.pbAttributes = new Caltanex.PropertyBrowser();
			this.AttributeSearch = new System.Data.DataTable();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.pnlContactAppointments = new Caltanex.Panel();
			this.optCompanyAppointments = new System.Windows.Forms.RadioButton();
			this.optAppointmentsOnly = new System.Windows.Forms.RadioButton();
			this.txtAppointmentKeyword = new Caltanex.TextBoxEx();
			this.dtAppointmentDate = new Caltanex.DateCombo();
			this.chkPlannedAppointments = new Caltanex.CheckBoxXP();
			this.label27 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.chkAppointmentConfirmed = new Caltanex.CheckBoxXP();
			this.btnAppointmentCategoriesClearAll = new Caltanex.HiButton();
			this.clbAppointmentCategories = new System.Windows.Forms.CheckedListBox();
			this.btnAppointmentCategoriesSelectAll = new Caltanex.HiButton();
			this.pnlContactTasks = new Caltanex.Panel();
			this.cboTaskRole = new Caltanex.ComboBoxEx();
			this.cboTaskPriority = new Caltanex.ComboBoxEx();
			this.cboTaskStatus = new Caltanex.ComboBoxEx();
			this.optTasksCompany = new System.Windows.Forms.RadioButton();
			this.optTasksOnly = new System.Windows.Forms.RadioButton();
			this.txtTaskKeyword = new Caltanex.TextBoxEx();
			this.dtTaskDate = new Caltanex.DateCombo();
			this.clbTaskAssignedTo = new System.Windows.Forms.CheckedListBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnTaskAssignedToSelectAll = new Caltanex.HiButton();
			this.btnTaskCategoriesClearAll = new Caltanex.HiButton();
			this.clbTaskCategories = new System.Windows.Forms.CheckedListBox();
			this.btnTaskCategoriesSelectAll = new Caltanex.HiButton();
			this.btnTaskAssignedToClearAll = new Caltanex.HiButton();
			this.label28 = new System.Windows.Forms.Label();
			this.chkTaskComplete = new Caltanex.CheckBoxXP();
			this.label21 = new System.Windows.Forms.Label();
			this.pnlContactCommunications = new Caltanex.Panel();
			this.cboIncidentType = new Caltanex.ComboBoxEx();
			this.cboIncidentPriority = new Caltanex.ComboBoxEx();
			this.txtIncidentKeyword = new Caltanex.TextBoxEx();
			this.dtIncidentDate = new Caltanex.DateCombo();
			this.btnIncidentCategoryClearAll = new Caltanex.HiButton();
			this.clbIncidentCategory = new System.Windows.Forms.CheckedListBox();
			this.btnIncidentCategorySelectAll = new Caltanex.HiButton();
			this.label6 = new System.Windows.Forms.Label();
			this.chkIncidentComplete = new Caltanex.CheckBoxXP();
			this.optIncidentsCompany = new System.Windows.Forms.RadioButton();
			this.optIncidentsOnly = new System.Windows.Forms.RadioButton();
			this.label5 = new System.Windows.Forms.Label();
			this.chkReuse = new Caltanex.CheckBoxXP();
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.btnSave = new Caltanex.HiButton();
			this.btnOpen = new Caltanex.HiButton();
			this.btnSearch = new Caltanex.HiButton();
			this.btnSearchDelete = new Caltanex.HiButton();
			this.dsDataSearch = new System.Data.DataSet();
			this.con = new System.Data.SqlClient.SqlConnection();
			this.tSyncronize = new System.Windows.Forms.Timer(this.components);
			this.daCustomDataList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
			this.tReminders = new System.Windows.Forms.Timer(this.components);
			this.dsReminders = new System.Data.DataSet();
			this.dtReminders = new System.Data.DataTable();
			this.dcID = new System.Data.DataColumn();
			this.dcTable = new System.Data.DataColumn();
			this.dcDueDate = new System.Data.DataColumn();
			this.tAutoLogout = new System.Windows.Forms.Timer(this.components);
			this.Toolbar = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.daCustomDataListEnums = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand18 = new System.Data.SqlClient.SqlCommand();
			this.daCommunications = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daAttributeList = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.dsAttributeSearch = new System.Data.DataSet();
			this.pnlExpenses = new Caltanex.Panel();
			this.btnExpenseReportPrint = new Caltanex.HiButton();
			this.btnExpenseReportEdit = new Caltanex.HiButton();
			this.fgExpenseReports = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pnlReminders = new Caltanex.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.ttReminderSnooze = new Caltanex.ComboBoxEx();
			this.btnReminderEdit = new Caltanex.HiButton();
			this.btnReminderSnooze = new Caltanex.HiButton();
			this.btnReminderDismiss = new Caltanex.HiButton();
			this.fgReminders = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlOutstandingOrders = new Caltanex.Panel();
			this.btnOrderPrint = new Caltanex.HiButton();
			this.btnOrderEdit = new Caltanex.HiButton();
			this.fgOrders = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnOrderFulfill = new Caltanex.HiButton();
			this.tooltip = new Caltanex.BalloonTooltip();
			this.niAlerts = new Caltanex.NotifyIconEx();
			this.pnlOpenWorkOrders = new Caltanex.Panel();
			this.btnWorkOrdersPrint = new Caltanex.HiButton();
			this.btnWorkOrderEdit = new Caltanex.HiButton();
			this.fgWorkOrders = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.niIncidents = new Caltanex.NotifyIconEx();
			this.niOrders = new Caltanex.NotifyIconEx();
			this.pnlHelp = new Caltanex.Panel();
			this.hHelp = new Caltanex.HTMLEditor();
			this.pnlTasks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgTasks)).BeginInit();
			this.pnlProjects.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgProjects)).BeginInit();
			this.pnlAppointments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).BeginInit();
			this.pnlContactHistory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgIncidents)).BeginInit();
			this.pnlEmail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgEmail)).BeginInit();
			this.pnlAdvancedSearch.SuspendLayout();
			this.tabContacts.SuspendLayout();
			this.pnlContact.SuspendLayout();
			this.pnlDetails.SuspendLayout();
			this.pnlLead.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgProductsOwned)).BeginInit();
			this.pnlData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsAdvancedSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CustomDataSearch)).BeginInit();
			this.pnlPersonnel.SuspendLayout();
			this.pnlAttributes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AttributeSearch)).BeginInit();
			this.pnlContactAppointments.SuspendLayout();
			this.pnlContactTasks.SuspendLayout();
			this.pnlContactCommunications.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsDataSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsReminders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtReminders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAttributeSearch)).BeginInit();
			this.pnlExpenses.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgExpenseReports)).BeginInit();
			this.pnlReminders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgReminders)).BeginInit();
			this.pnlOutstandingOrders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgOrders)).BeginInit();
			this.pnlOpenWorkOrders.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fgWorkOrders)).BeginInit();
			this.pnlHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTasks
			// 
			this.pnlTasks.Controls.Add(this.btnTasksPrint);
			this.pnlTasks.Controls.Add(this.cboTaskFilter);
			this.pnlTasks.Controls.Add(this.fgTasks);
			this.pnlTasks.Controls.Add(this.btnTasksNew);
			this.pnlTasks.Controls.Add(this.btnTasksEdit);
			this.pnlTasks.Controls.Add(this.btnTasksDelete);
			this.pnlTasks.Location = new System.Drawing.Point(14, 75);
			this.pnlTasks.Name = "pnlTasks";
			this.pnlTasks.Size = new System.Drawing.Size(250, 153);
			this.pnlTasks.TabIndex = 12;
			this.pnlTasks.ThemeAware = true;
			this.pnlTasks.Visible = false;
			// 
			// btnTasksPrint
			// 
			this.btnTasksPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnTasksPrint.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnTasksPrint.Location = new System.Drawing.Point(116, 115);
			this.btnTasksPrint.Name = "btnTasksPrint";
			this.btnTasksPrint.Size = new System.Drawing.Size(36, 36);
			this.btnTasksPrint.TabIndex = 5;
			this.btnTasksPrint.Tag = "Print32";
			this.btnTasksPrint.Click += new System.EventHandler(this.btnTasksPrint_Click);
			// 
			// cboTaskFilter
			// 
			this.cboTaskFilter.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.cboTaskFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboTaskFilter.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTaskFilter.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboTaskFilter.Items.AddRange(new Caltanex.ComboItem[] {
																		 ((Caltanex.ComboItem)(resources.GetObject("resource"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource3"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource4"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource5"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource6"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource7"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource8"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource9"))),
																		 ((Caltanex.ComboItem)(resources.GetObject("resource10")))});
			this.cboTaskFilter.Location = new System.Drawing.Point(22, 6);
			this.cboTaskFilter.Name = "cboTaskFilter";
			this.cboTaskFilter.NullValue = "0";
			this.cboTaskFilter.SelectedItem = null;
			this.cboTaskFilter.Size = new System.Drawing.Size(207, 24);
			this.cboTaskFilter.TabIndex = 0;
			this.cboTaskFilter.ValueChanged += new System.EventHandler(this.cboTaskFilter_ValueChanged);
			// 
			// fgTasks
			// 
			this.fgTasks.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgTasks.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgTasks.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgTasks.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
			this.fgTasks.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgTasks.ColumnInfo = "3,0,0,0,0,90,Columns:0{Name:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:64" +
				";Name:\"PercentComplete\";Caption:\"%\";DataType:System.String;TextAlign:LeftCente" +
				"r;TextAlignFixed:CenterCenter;}\t2{Width:51;Name:\"Subject\";Caption:\"Subject\";Dat" +
				"aType:System.String;TextAlign:LeftCenter;}\t";
			this.fgTasks.ExtendLastCol = true;
			this.fgTasks.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgTasks.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgTasks.Location = new System.Drawing.Point(0, 36);
			this.fgTasks.Name = "fgTasks";
			this.fgTasks.Rows.Count = 2;
			this.fgTasks.Rows.DefaultSize = 18;
			this.fgTasks.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgTasks.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgTasks.Size = new System.Drawing.Size(248, 79);
			this.fgTasks.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{" +
				"BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighl" +
				"ight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fo" +
				"reColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspa" +
				"ce;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Whi" +
				"te;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:" +
				"ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:" +
				"White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgTasks.TabIndex = 1;
			this.fgTasks.Tree.Column = 1;
			this.fgTasks.Tree.Indent = 9;
			this.fgTasks.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgTasks.Resize += new System.EventHandler(this.fg_Resize);
			this.fgTasks.DoubleClick += new System.EventHandler(this.fgTasks_DoubleClick);
			this.fgTasks.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgTasks_AfterEdit);
			this.fgTasks.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgTasks_BeforeEdit);
			this.fgTasks.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fgTasks_MouseUp);
			this.fgTasks.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTasks_AfterSelChange);
			this.fgTasks.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.fgTasks_KeyDownEdit);
			// 
			// btnTasksNew
			// 
			this.btnTasksNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnTasksNew.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnTasksNew.Location = new System.Drawing.Point(2, 115);
			this.btnTasksNew.Name = "btnTasksNew";
			this.btnTasksNew.Size = new System.Drawing.Size(36, 36);
			this.btnTasksNew.TabIndex = 2;
			this.btnTasksNew.Tag = "New32";
			this.btnTasksNew.Click += new System.EventHandler(this.btnTasksNew_Click);
			// 
			// btnTasksEdit
			// 
			this.btnTasksEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnTasksEdit.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnTasksEdit.Location = new System.Drawing.Point(40, 115);
			this.btnTasksEdit.Name = "btnTasksEdit";
			this.btnTasksEdit.Size = new System.Drawing.Size(36, 36);
			this.btnTasksEdit.TabIndex = 3;
			this.btnTasksEdit.Tag = "Edit32";
			this.btnTasksEdit.Click += new System.EventHandler(this.btnTasksEdit_Click);
			// 
			// btnTasksDelete
			// 
			this.btnTasksDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnTasksDelete.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnTasksDelete.Location = new System.Drawing.Point(78, 115);
			this.btnTasksDelete.Name = "btnTasksDelete";
			this.btnTasksDelete.Size = new System.Drawing.Size(36, 36);
			this.btnTasksDelete.TabIndex = 4;
			this.btnTasksDelete.Tag = "Delete32";
			this.btnTasksDelete.Click += new System.EventHandler(this.btnTasksDelete_Click);
			// 
			// pnlProjects
			// 
			this.pnlProjects.Controls.Add(this.btnProjectsPrint);
			this.pnlProjects.Controls.Add(this.btnProjectsEdit);
			this.pnlProjects.Controls.Add(this.btnProjectsNew);
			this.pnlProjects.Controls.Add(this.fgProjects);
			this.pnlProjects.Location = new System.Drawing.Point(14, 239);
			this.pnlProjects.Name = "pnlProjects";
			this.pnlProjects.Size = new System.Drawing.Size(250, 180);
			this.pnlProjects.TabIndex = 21;
			this.pnlProjects.ThemeAware = true;
			this.pnlProjects.Visible = false;
			// 
			// btnProjectsPrint
			// 
			this.btnProjectsPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnProjectsPrint.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnProjectsPrint.Location = new System.Drawing.Point(79, 142);
			this.btnProjectsPrint.Name = "btnProjectsPrint";
			this.btnProjectsPrint.Size = new System.Drawing.Size(36, 36);
			this.btnProjectsPrint.TabIndex = 236;
			this.btnProjectsPrint.Tag = "Print32";
			this.btnProjectsPrint.Click += new System.EventHandler(this.btnProjectsPrint_Click);
			// 
			// btnProjectsEdit
			// 
			this.btnProjectsEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnProjectsEdit.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnProjectsEdit.Enabled = false;
			this.btnProjectsEdit.Location = new System.Drawing.Point(40, 142);
			this.btnProjectsEdit.Name = "btnProjectsEdit";
			this.btnProjectsEdit.Size = new System.Drawing.Size(36, 36);
			this.btnProjectsEdit.TabIndex = 234;
			this.btnProjectsEdit.Tag = "Edit32";
			this.btnProjectsEdit.Click += new System.EventHandler(this.btnProjectsEdit_Click);
			// 
			// btnProjectsNew
			// 
			this.btnProjectsNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnProjectsNew.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnProjectsNew.Location = new System.Drawing.Point(2, 142);
			this.btnProjectsNew.Name = "btnProjectsNew";
			this.btnProjectsNew.Size = new System.Drawing.Size(36, 36);
			this.btnProjectsNew.TabIndex = 231;
			this.btnProjectsNew.Tag = "New32";
			this.btnProjectsNew.Click += new System.EventHandler(this.btnProjectsNew_Click);
			// 
			// fgProjects
			// 
			this.fgProjects.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgProjects.AllowEditing = false;
			this.fgProjects.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgProjects.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgProjects.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
			this.fgProjects.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgProjects.ColumnInfo = "3,0,0,0,0,90,Columns:0{Name:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:75" +
				";Name:\"StartsOn\";Caption:\"Starts On\";DataType:System.String;TextAlign:LeftCent" +
				"er;TextAlignFixed:CenterCenter;}\t2{Name:\"Subject\";Caption:\"Subject\";DataType:S" +
				"ystem.String;TextAlign:LeftCenter;}\t";
			this.fgProjects.ExtendLastCol = true;
			this.fgProjects.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgProjects.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgProjects.Location = new System.Drawing.Point(0, 0);
			this.fgProjects.Name = "fgProjects";
			this.fgProjects.Rows.Count = 2;
			this.fgProjects.Rows.DefaultSize = 18;
			this.fgProjects.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgProjects.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgProjects.Size = new System.Drawing.Size(248, 140);
			this.fgProjects.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{" +
				"BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighl" +
				"ight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fo" +
				"reColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspa" +
				"ce;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Whi" +
				"te;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:" +
				"ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:" +
				"White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgProjects.TabIndex = 235;
			this.fgProjects.Tree.Column = 1;
			this.fgProjects.Tree.Indent = 9;
			this.fgProjects.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgProjects.Resize += new System.EventHandler(this.fg_Resize);
			this.fgProjects.DoubleClick += new System.EventHandler(this.fgProjects_DoubleClick);
			this.fgProjects.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgProjects_AfterSelChange);
			// 
			// pnlAppointments
			// 
			this.pnlAppointments.Controls.Add(this.btnAppointmentsPrint);
			this.pnlAppointments.Controls.Add(this.fgAppointments);
			this.pnlAppointments.Controls.Add(this.btnAttendanceDelete);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsEdit);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsDelete);
			this.pnlAppointments.Controls.Add(this.btnAppointmentsNew);
			this.pnlAppointments.Location = new System.Drawing.Point(268, 77);
			this.pnlAppointments.Name = "pnlAppointments";
			this.pnlAppointments.Size = new System.Drawing.Size(250, 152);
			this.pnlAppointments.TabIndex = 23;
			this.pnlAppointments.ThemeAware = true;
			this.pnlAppointments.Visible = false;
			// 
			// btnAppointmentsPrint
			// 
			this.btnAppointmentsPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnAppointmentsPrint.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnAppointmentsPrint.Location = new System.Drawing.Point(156, 114);
			this.btnAppointmentsPrint.Name = "btnAppointmentsPrint";
			this.btnAppointmentsPrint.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsPrint.TabIndex = 238;
			this.btnAppointmentsPrint.Tag = "Print32";
			this.btnAppointmentsPrint.Click += new System.EventHandler(this.btnAppointmentsPrint_Click);
			// 
			// fgAppointments
			// 
			this.fgAppointments.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAppointments.AllowEditing = false;
			this.fgAppointments.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgAppointments.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgAppointments.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
			this.fgAppointments.AutoResize = false;
			this.fgAppointments.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAppointments.ColumnInfo = "4,0,0,0,0,90,Columns:0{Width:337;Name:\"ID\";Visible:False;TextAlign:RightCenter;}" +
				"\t1{Width:82;Name:\"From\";Caption:\"From\";DataType:System.String;TextAlign:CenterC" +
				"enter;TextAlignFixed:CenterCenter;}\t2{Width:60;Name:\"To\";Caption:\"To\";DataType:S" +
				"ystem.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t3{Width:56;Name" +
				":\"Subject\";Caption:\"Subject\";DataType:System.String;TextAlign:LeftCenter;}\t";
			this.fgAppointments.ExtendLastCol = true;
			this.fgAppointments.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgAppointments.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgAppointments.Location = new System.Drawing.Point(0, 0);
			this.fgAppointments.Name = "fgAppointments";
			this.fgAppointments.Rows.Count = 2;
			this.fgAppointments.Rows.DefaultSize = 18;
			this.fgAppointments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAppointments.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAppointments.Size = new System.Drawing.Size(248, 112);
			this.fgAppointments.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:G" +
				"ainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDar" +
				"k,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColo" +
				"r:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackCol" +
				"or:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;F" +
				"oreColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;F" +
				"oreColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal" +
				"4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark" +
				";ForeColor:White;}\t");
			this.fgAppointments.TabIndex = 237;
			this.fgAppointments.Tree.Column = 1;
			this.fgAppointments.Tree.Indent = 9;
			this.fgAppointments.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgAppointments.Resize += new System.EventHandler(this.fg_Resize);
			this.fgAppointments.DoubleClick += new System.EventHandler(this.fgAppointments_DoubleClick);
			this.fgAppointments.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAppointments_AfterSelChange);
			// 
			// btnAttendanceDelete
			// 
			this.btnAttendanceDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnAttendanceDelete.Enabled = false;
			this.btnAttendanceDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnAttendanceDelete.Image")));
			this.btnAttendanceDelete.Location = new System.Drawing.Point(117, 114);
			this.btnAttendanceDelete.Name = "btnAttendanceDelete";
			this.btnAttendanceDelete.Size = new System.Drawing.Size(36, 36);
			this.btnAttendanceDelete.TabIndex = 236;
			this.btnAttendanceDelete.Click += new System.EventHandler(this.btnAttendanceDelete_Click);
			// 
			// btnAppointmentsEdit
			// 
			this.btnAppointmentsEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnAppointmentsEdit.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnAppointmentsEdit.Enabled = false;
			this.btnAppointmentsEdit.ImageIndex = 1;
			this.btnAppointmentsEdit.Location = new System.Drawing.Point(41, 114);
			this.btnAppointmentsEdit.Name = "btnAppointmentsEdit";
			this.btnAppointmentsEdit.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsEdit.TabIndex = 234;
			this.btnAppointmentsEdit.Tag = "Edit32";
			this.btnAppointmentsEdit.Click += new System.EventHandler(this.btnAppointmentsEdit_Click);
			// 
			// btnAppointmentsDelete
			// 
			this.btnAppointmentsDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnAppointmentsDelete.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnAppointmentsDelete.Enabled = false;
			this.btnAppointmentsDelete.Location = new System.Drawing.Point(79, 114);
			this.btnAppointmentsDelete.Name = "btnAppointmentsDelete";
			this.btnAppointmentsDelete.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsDelete.TabIndex = 232;
			this.btnAppointmentsDelete.Tag = "Delete32";
			this.btnAppointmentsDelete.Click += new System.EventHandler(this.btnAppointmentsDelete_Click);
			// 
			// btnAppointmentsNew
			// 
			this.btnAppointmentsNew.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnAppointmentsNew.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnAppointmentsNew.Location = new System.Drawing.Point(3, 114);
			this.btnAppointmentsNew.Name = "btnAppointmentsNew";
			this.btnAppointmentsNew.Size = new System.Drawing.Size(36, 36);
			this.btnAppointmentsNew.TabIndex = 231;
			this.btnAppointmentsNew.Tag = "New32";
			this.btnAppointmentsNew.Click += new System.EventHandler(this.btnAppointmentsNew_Click);
			// 
			// pnlContactHistory
			// 
			this.pnlContactHistory.Controls.Add(this.btnIncidentsPrint);
			this.pnlContactHistory.Controls.Add(this.fgIncidents);
			this.pnlContactHistory.Controls.Add(this.btnIncidentEdit);
			this.pnlContactHistory.Location = new System.Drawing.Point(19, 435);
			this.pnlContactHistory.Name = "pnlContactHistory";
			this.pnlContactHistory.Size = new System.Drawing.Size(250, 187);
			this.pnlContactHistory.TabIndex = 30;
			this.pnlContactHistory.ThemeAware = true;
			this.pnlContactHistory.Visible = false;
			// 
			// btnIncidentsPrint
			// 
			this.btnIncidentsPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnIncidentsPrint.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnIncidentsPrint.Location = new System.Drawing.Point(41, 149);
			this.btnIncidentsPrint.Name = "btnIncidentsPrint";
			this.btnIncidentsPrint.Size = new System.Drawing.Size(36, 36);
			this.btnIncidentsPrint.TabIndex = 242;
			this.btnIncidentsPrint.Tag = "Print32";
			this.btnIncidentsPrint.Click += new System.EventHandler(this.btnIncidentsPrint_Click);
			// 
			// fgIncidents
			// 
			this.fgIncidents.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgIncidents.AllowEditing = false;
			this.fgIncidents.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgIncidents.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgIncidents.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
			this.fgIncidents.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgIncidents.ColumnInfo = "3,0,0,0,0,90,Columns:0{Name:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:96" +
				";Name:\"From\";Caption:\"From\";DataType:System.String;TextAlign:LeftCenter;TextAli" +
				"gnFixed:CenterCenter;}\t2{Name:\"Subject\";Caption:\"Subject\";DataType:System.Stri" +
				"ng;TextAlign:LeftCenter;}\t";
			this.fgIncidents.ExtendLastCol = true;
			this.fgIncidents.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgIncidents.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgIncidents.Location = new System.Drawing.Point(0, 0);
			this.fgIncidents.Name = "fgIncidents";
			this.fgIncidents.Rows.Count = 2;
			this.fgIncidents.Rows.DefaultSize = 18;
			this.fgIncidents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgIncidents.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgIncidents.Size = new System.Drawing.Size(248, 148);
			this.fgIncidents.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{" +
				"BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighl" +
				"ight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fo" +
				"reColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspa" +
				"ce;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Whi" +
				"te;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:" +
				"ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:" +
				"White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgIncidents.TabIndex = 241;
			this.fgIncidents.Tree.Column = 1;
			this.fgIncidents.Tree.Indent = 9;
			this.fgIncidents.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgIncidents.Resize += new System.EventHandler(this.fg_Resize);
			this.fgIncidents.DoubleClick += new System.EventHandler(this.fgIncidents_DoubleClick);
			this.fgIncidents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fgIncidents_MouseUp);
			this.fgIncidents.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgIncidents_AfterSelChange);
			// 
			// btnIncidentEdit
			// 
			this.btnIncidentEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnIncidentEdit.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnIncidentEdit.Enabled = false;
			this.btnIncidentEdit.ImageIndex = 1;
			this.btnIncidentEdit.Location = new System.Drawing.Point(2, 149);
			this.btnIncidentEdit.Name = "btnIncidentEdit";
			this.btnIncidentEdit.Size = new System.Drawing.Size(36, 36);
			this.btnIncidentEdit.TabIndex = 238;
			this.btnIncidentEdit.Tag = "Edit32";
			this.btnIncidentEdit.Click += new System.EventHandler(this.btnIncidentEdit_Click);
			// 
			// pnlEmail
			// 
			this.pnlEmail.Controls.Add(this.btnEmailPrint);
			this.pnlEmail.Controls.Add(this.fgEmail);
			this.pnlEmail.Controls.Add(this.btnEmailEdit);
			this.pnlEmail.Controls.Add(this.btnEmailDelete);
			this.pnlEmail.Location = new System.Drawing.Point(298, 236);
			this.pnlEmail.Name = "pnlEmail";
			this.pnlEmail.Size = new System.Drawing.Size(250, 184);
			this.pnlEmail.TabIndex = 37;
			this.pnlEmail.ThemeAware = true;
			this.pnlEmail.Visible = false;
			// 
			// btnEmailPrint
			// 
			this.btnEmailPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnEmailPrint.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnEmailPrint.Location = new System.Drawing.Point(78, 146);
			this.btnEmailPrint.Name = "btnEmailPrint";
			this.btnEmailPrint.Size = new System.Drawing.Size(36, 36);
			this.btnEmailPrint.TabIndex = 241;
			this.btnEmailPrint.Tag = "Print32";
			this.btnEmailPrint.Click += new System.EventHandler(this.btnEmailPrint_Click);
			// 
			// fgEmail
			// 
			this.fgEmail.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgEmail.AllowEditing = false;
			this.fgEmail.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
			this.fgEmail.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.MultiColumn;
			this.fgEmail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
			this.fgEmail.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgEmail.ColumnInfo = "3,0,0,0,0,90,Columns:0{Name:\"ID\";Visible:False;TextAlign:RightCenter;}\t1{Width:96" +
				";Name:\"From\";Caption:\"From\";DataType:System.String;TextAlign:LeftCenter;TextAli" +
				"gnFixed:CenterCenter;}\t2{Name:\"Subject\";Caption:\"Subject\";DataType:System.Stri" +
				"ng;TextAlign:LeftCenter;}\t";
			this.fgEmail.ExtendLastCol = true;
			this.fgEmail.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			this.fgEmail.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
			this.fgEmail.Location = new System.Drawing.Point(0, 0);
			this.fgEmail.Name = "fgEmail";
			this.fgEmail.Rows.Count = 2;
			this.fgEmail.Rows.DefaultSize = 18;
			this.fgEmail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgEmail.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgEmail.Size = new System.Drawing.Size(248, 144);
			this.fgEmail.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;WordWrap:True;}\tAlternate{BackColor:Gainsboro;}\tFixed{" +
				"BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighl" +
				"ight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;Fo" +
				"reColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspa" +
				"ce;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:Whi" +
				"te;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:" +
				"ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:" +
				"White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackCol" +
				"or:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeCol" +
				"or:White;}\t");
			this.fgEmail.TabIndex = 240;
			this.fgEmail.Tree.Column = 1;
			this.fgEmail.Tree.Indent = 9;
			this.fgEmail.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
			this.fgEmail.Resize += new System.EventHandler(this.fg_Resize);
			this.fgEmail.DoubleClick += new System.EventHandler(this.fgEmail_DoubleClick);
			this.fgEmail.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgEmail_AfterSelChange);
			// 
			// btnEmailEdit
			// 
			this.btnEmailEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnEmailEdit.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnEmailEdit.Enabled = false;
			this.btnEmailEdit.Location = new System.Drawing.Point(2, 146);
			this.btnEmailEdit.Name = "btnEmailEdit";
			this.btnEmailEdit.Size = new System.Drawing.Size(36, 36);
			this.btnEmailEdit.TabIndex = 239;
			this.btnEmailEdit.Tag = "Edit32";
			this.btnEmailEdit.Click += new System.EventHandler(this.btnEmailEdit_Click);
			// 
			// btnEmailDelete
			// 
			this.btnEmailDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left);
			this.btnEmailDelete.AutoSize = Caltanex.AutoSizeTypes.Icon;
			this.btnEmailDelete.Enabled = false;
			this.btnEmailDelete.Location = new System.Drawing.Point(40, 146);
			this.btnEmailDelete.Name = "btnEmailDelete";
			this.btnEmailDelete.Size = new System.Drawing.Size(36, 36);
			this.btnEmailDelete.TabIndex = 237;
			this.btnEmailDelete.Tag = "Delete32";
			this.btnEmailDelete.Click += new System.EventHandler(this.btnEmailDelete_Click);
			// 
			// pnlAdvancedSearch
			// 
			this.pnlAdvancedSearch.Controls.Add(this.cboSearch);
			this.pnlAdvancedSearch.Controls.Add(this.tabContacts);
			this.pnlAdvancedSearch.Controls.Add(this.chkReuse);
			this.pnlAdvancedSearch.Controls.Add(this.label1);
			this.pnlAdvancedSearch.Controls.Add(this.label7);
			this.pnlAdvancedSearch.Controls.Add(this.btnSave);
			this.pnlAdvancedSearch.Controls.Add(this.btnOpen);
			this.pnlAdvancedSearch.Controls.Add(this.btnSearch);
			this.pnlAdvancedSearch.Controls.Add(this.btnSearchDelete);
			this.pnlAdvancedSearch.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pnlAdvancedSearch.Location = new System.Drawing.Point(752, 73);
			this.pnlAdvancedSearch.Name = "pnlAdvancedSearch";
			this.pnlAdvancedSearch.Size = new System.Drawing.Size(250, 1000);
			this.pnlAdvancedSearch.TabIndex = 44;
			this.pnlAdvancedSearch.ThemeAware = true;
			this.pnlAdvancedSearch.Visible = false;
			this.pnlAdvancedSearch.Resize += new System.EventHandler(this.pnlAdvancedSearch_Resize);
			// 
			// cboSearch
			// 
			this.cboSearch.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
			this.cboSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboSearch.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
