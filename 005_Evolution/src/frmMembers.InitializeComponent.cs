/*
 * Builds the members form: creates its controls and SQL data adapters, binds inputs to Members
 * table columns, and suspends layout while setting properties.
 */
namespace Evolution
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using Microsoft.Win32;
    using System.Web;
    using System.Drawing.Drawing2D;
    using System.Linq;

	public partial class frmMembers : Evolution.Windows.frmDefaultForm
	{
        /// <summary>
        /// Creates the controls before any property is set, then hands the rest of the setup to
        /// Part2 through Part10, called in sequence.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dsMembers = new Evolution.dsMembers();
            this.daMemberResults = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.chkIndividual = new Caltanex.CheckBoxXP();
            this.txtSecondaryPagerExt = new Caltanex.TextBoxEx();
            this.txtSecondaryPhone2Ext = new Caltanex.TextBoxEx();
            this.txtSecondaryPhone1Ext = new Caltanex.TextBoxEx();
            this.txtPagerExt = new Caltanex.TextBoxEx();
            this.txtPhone2Ext = new Caltanex.TextBoxEx();
            this.txtPhone = new Caltanex.TextBoxEx();
            this.txtEmailAddress = new Caltanex.TextBoxEx();
            this.chkUseSecondary = new Caltanex.CheckBoxXP();
            this.txtSecondaryAddress = new Caltanex.TextBoxEx();
            this.chkAcceptsLeads = new Caltanex.CheckBoxXP();
            this.chkProcessed = new Caltanex.CheckBoxXP();
            this.dtEntry = new Caltanex.DateCombo();
            this.dtInactivationDate = new Caltanex.DateCombo();
            this.dtOpen = new Caltanex.DateCombo();
            this.dtClose = new Caltanex.DateCombo();
            this.txtYearFounded = new Caltanex.TextBoxEx();
            this.txtAlias = new Caltanex.TextBoxEx();
            this.txtTickerSymbol = new Caltanex.TextBoxEx();
            this.txtOwners = new Caltanex.TextBoxEx();
            this.txtSiblings = new Caltanex.TextBoxEx();
            this.txtSourceDetails = new Caltanex.TextBoxEx();
            this.txtLeadDetails = new Caltanex.TextBoxEx();
            this.txtShippingAccountNo = new Caltanex.TextBoxEx();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.mnuSortByName = new System.Windows.Forms.MenuItem();
            this.mnuSortByAccountNo = new System.Windows.Forms.MenuItem();
            this.mnuSortByStatus = new System.Windows.Forms.MenuItem();
            this.mnuSortByCategory = new System.Windows.Forms.MenuItem();
            this.mnuSortByTerritory = new System.Windows.Forms.MenuItem();
            this.mnuSortByContactManager = new System.Windows.Forms.MenuItem();
            this.mnuSortByContactOwner = new System.Windows.Forms.MenuItem();
            this.mnuSortByContactMethod = new System.Windows.Forms.MenuItem();
            this.mnuByContactType = new System.Windows.Forms.MenuItem();
            this.daStaff = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand11 = new System.Data.SqlClient.SqlCommand();
            this.daAssignedStaff = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand13 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand5 = new System.Data.SqlClient.SqlCommand();
            this.daCustomData = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand17 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
            this.daCustomDataItems = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.daCompetitors = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand19 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand6 = new System.Data.SqlClient.SqlCommand();
            this.daMemberTasks = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand29 = new System.Data.SqlClient.SqlCommand();
            this.daMemberProjects = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand28 = new System.Data.SqlClient.SqlCommand();
            this.txtAddress = new Caltanex.TextBoxEx();
            this.txtShippingAddress = new Caltanex.TextBoxEx();
            this.daMemberPaymentsList = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand38 = new System.Data.SqlClient.SqlCommand();
            this.daQuotes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand25 = new System.Data.SqlClient.SqlCommand();
            this.daBillingCycles = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand26 = new System.Data.SqlClient.SqlCommand();
            this.mnuTools = new System.Windows.Forms.ContextMenu();
            this.mnuToolsMailMergeWizard = new System.Windows.Forms.MenuItem();
            this.mnuToolsMassEmailWizard = new System.Windows.Forms.MenuItem();
            this.txtFind = new Caltanex.TextBoxEx();
            this.lblMemberType = new System.Windows.Forms.Label();
            this.btnAddress = new Caltanex.HiButton();
            this.btnName = new Caltanex.HiButton();
            this.btnCopyContact = new Caltanex.HiButton();
            this.btnCategoryNew = new Caltanex.HiButton();
            this.btnTerritoryNew = new Caltanex.HiButton();
            this.btnSearch = new Caltanex.HiButton();
            this.btnSort = new Caltanex.HiButton();
            this.btnMoveCopyWizard = new Caltanex.HiButton();
            this.btnMailMerge = new Caltanex.HiButton();
            this.txtName = new Caltanex.TextBoxEx();
            this.pnlContact = new Caltanex.Panel();
            this.chkPlainText = new Caltanex.CheckBoxXP();
            this.textBoxEx8 = new Caltanex.TextBoxEx();
            this.textBoxEx9 = new Caltanex.TextBoxEx();
            this.textBoxEx10 = new Caltanex.TextBoxEx();
            this.textBoxEx11 = new Caltanex.TextBoxEx();
            this.textBoxEx12 = new Caltanex.TextBoxEx();
            this.textBoxEx13 = new Caltanex.TextBoxEx();
            this.textBoxEx14 = new Caltanex.TextBoxEx();
            this.txtTollFree = new Caltanex.TextBoxEx();
            this.textBoxEx6 = new Caltanex.TextBoxEx();
            this.txtFax1 = new Caltanex.TextBoxEx();
            this.textBoxEx4 = new Caltanex.TextBoxEx();
            this.txtMobileNo = new Caltanex.TextBoxEx();
            this.textBoxEx2 = new Caltanex.TextBoxEx();
            this.txtPhone1 = new Caltanex.TextBoxEx();
            this.btnSecondaryAddressMapPoint = new Caltanex.HiButton();
            this.txtWWW = new Caltanex.TextBoxEx();
            this.btnWWW = new Caltanex.HiButton();
            this.btnEmail = new Caltanex.HiButton();
            this.btnSecondaryAddress = new Caltanex.HiButton();
            this.btnAddressMapPoint = new Caltanex.HiButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cboContactMethod = new Caltanex.ComboBoxEx();
            this.cboDivision = new Caltanex.ComboBoxEx();
            this.cboOwner = new Caltanex.ComboBoxEx();
            this.pnlCompany = new Caltanex.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDescription = new Caltanex.TextBoxEx();
            this.txtSqFootage = new Caltanex.NumberEditor();
            this.txtCounty = new Caltanex.TextBoxEx();
            this.txtMetroData = new Caltanex.NumberEditor();
            this.txtFIPS = new Caltanex.NumberEditor();
            this.txtSalesRange = new Caltanex.TextBoxEx();
            this.txtNoEmployeesTotal = new Caltanex.NumberEditor();
            this.numberEditor1 = new Caltanex.NumberEditor();
            this.fgTaxNumbers = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnTaxNumbersNew = new Caltanex.HiButton();
            this.btnTaxNumbersDelete = new Caltanex.HiButton();
            this.txtCompanyCorrespondsAs = new Caltanex.TextBoxEx();
            this.cboOwnerShipType = new Caltanex.ComboBoxEx();
            this.cboIndustry = new Caltanex.ComboBoxEx();
            this.cboOfficeType = new Caltanex.ComboBoxEx();
            this.cboParentCompany = new Caltanex.SearchCombo();
            this.txtNoEmployees = new Caltanex.NumberEditor();
            this.txtAnualRevenue = new Caltanex.NumberEditor();
            this.btnOfficeTypeNew = new Caltanex.HiButton();
            this.btnIndustryNew = new Caltanex.HiButton();
            this.label34 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNoLocations = new Caltanex.NumberEditor();
            this.txtLocalRevenue = new Caltanex.NumberEditor();
            this.numberEditor3 = new Caltanex.NumberEditor();
            this.numberEditor4 = new Caltanex.NumberEditor();
            this.numberEditor5 = new Caltanex.NumberEditor();
            this.numberEditor6 = new Caltanex.NumberEditor();
            this.numberEditor7 = new Caltanex.NumberEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.numberEditor8 = new Caltanex.NumberEditor();
            this.numberEditor9 = new Caltanex.NumberEditor();
            this.pnlLead = new Caltanex.Panel();
            this.btnProductEdit = new Caltanex.HiButton();
            this.cboRating = new Caltanex.ComboBoxEx();
            this.btnSourceNew = new Caltanex.HiButton();
            this.cboLeadSource = new Caltanex.ComboBoxEx();
            this.cboEnquiryMethod = new Caltanex.ComboBoxEx();
            this.cboReferredTo = new Caltanex.SearchCombo();
            this.fgProducts = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnProductDelete = new Caltanex.HiButton();
            this.btnProductNew = new Caltanex.HiButton();
            this.btnEnquiryMethodNew = new Caltanex.HiButton();
            this.label68 = new System.Windows.Forms.Label();
            this.btnProbabilityNew = new Caltanex.HiButton();
            this.cboProbability = new Caltanex.ComboBoxEx();
            this.pnlAccount = new Caltanex.Panel();
            this.fgAssignedStaff = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnAssignedStaffNew = new Caltanex.HiButton();
            this.btnAssignedStaffDelete = new Caltanex.HiButton();
            this.fgTaxExemptions = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label5 = new System.Windows.Forms.Label();
            this.btnTaxExemptEdit = new Caltanex.HiButton();
            this.btnTaxExemptNew = new Caltanex.HiButton();
            this.btnTaxExemptDelete = new Caltanex.HiButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cboDiscountList = new Caltanex.ComboBoxEx();
            this.cboPriceList = new Caltanex.ComboBoxEx();
            this.cboFrieghtTerms = new Caltanex.ComboBoxEx();
            this.cboShippingMethod = new Caltanex.ComboBoxEx();
            this.cboPaymentTerms = new Caltanex.ComboBoxEx();
            this.fgBillingSchedules = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtCreditLimit = new Caltanex.NumberEditor();
            this.label69 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.btnBillingCycleEdit = new Caltanex.HiButton();
            this.btnBillingCycleNew = new Caltanex.HiButton();
            this.btnBillingCycleDelete = new Caltanex.HiButton();
            this.btnDiscountListNew = new Caltanex.HiButton();
            this.btnPriceListNew = new Caltanex.HiButton();
            this.btnPaymentTermsNew = new Caltanex.HiButton();
            this.btnFrieghtTermsNew = new Caltanex.HiButton();
            this.btnShippingMethodNew = new Caltanex.HiButton();
            this.btnShippingAddress = new Caltanex.HiButton();
            this.txtSAIdentifier = new Caltanex.TextBoxEx();
            this.btnShippingAddressDelete = new Caltanex.HiButton();
            this.txtShippingAddressEdit = new Caltanex.HiButton();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCreditCardNew = new Caltanex.HiButton();
            this.btnCreditCardDelete = new Caltanex.HiButton();
            this.fgCreditCards = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblCreditCards = new System.Windows.Forms.Label();
            this.pnlSales = new Caltanex.Panel();
            this.btnSalesFiguresEdit = new Caltanex.HiButton();
            this.fgSalesAnalysis = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.fgSalesHistory = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label42 = new System.Windows.Forms.Label();
            this.btnSalesForecastEdit = new Caltanex.HiButton();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlCustom = new Caltanex.Panel();
            this.pbCustom = new Caltanex.PropertyBrowser();
            this.pnlPersonnel = new Caltanex.Panel();
            this.pnlPersonal = new Caltanex.Panel();
            this.txtDriversLicence = new Caltanex.TextBoxEx();
            this.clbCommunications = new System.Windows.Forms.CheckedListBox();
            this.btnOpenPhoto = new Caltanex.HiButton();
            this.btnPhotoDelete = new Caltanex.HiButton();
            this.btnPhotoNew = new Caltanex.HiButton();
            this.picBusinessCard = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnHomeEmail = new Caltanex.HiButton();
            this.txtHomeEmail = new Caltanex.TextBoxEx();
            this.label29 = new System.Windows.Forms.Label();
            this.cboWebAccessTypes = new Caltanex.ComboBoxEx();
            this.txtWebPassword = new Caltanex.TextBoxEx();
            this.txtWebLogin = new Caltanex.TextBoxEx();
            this.btnCopyWeb = new Caltanex.HiButton();
            this.btnWebAccessTypeNew = new Caltanex.HiButton();
            this.lblWebSiteSettings = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboFamilyStatus = new Caltanex.ComboBoxEx();
            this.dtAnniversary = new Caltanex.DateCombo();
            this.dtBirth = new Caltanex.DateCombo();
            this.txtSpouse = new Caltanex.TextBoxEx();
            this.txtSIN = new Caltanex.TextBoxEx();
            this.cboSex = new Caltanex.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCorrespondsAs = new Caltanex.TextBoxEx();
            this.btnCopyPersonnel = new Caltanex.HiButton();
            this.fgPersonnel = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnStaffNew = new Caltanex.HiButton();
            this.btnStaffEdit = new Caltanex.HiButton();
            this.btnStaffDelete = new Caltanex.HiButton();
            this.btnPersonnelAddTask = new Caltanex.HiButton();
            this.btnPersonnelAddAppointment = new Caltanex.HiButton();
            this.btnPersonnelEmailNew = new Caltanex.HiButton();
            this.pnlProductLines = new Caltanex.Panel();
            this.fgCompetitors = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnCompetitorsNew = new Caltanex.HiButton();
            this.btnCompetitorsDelete = new Caltanex.HiButton();
            this.pnlProjects = new Caltanex.Panel();
            this.fgProjects = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnProjectsEdit = new Caltanex.HiButton();
            this.btnProjectsNew = new Caltanex.HiButton();
            this.btnProjectsDelete = new Caltanex.HiButton();
            this.pnlTasks = new Caltanex.Panel();
            this.fgTasks = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnTasksEdit = new Caltanex.HiButton();
            this.btnTasksNew = new Caltanex.HiButton();
            this.btnTasksDelete = new Caltanex.HiButton();
            this.pnlSupport = new Caltanex.Panel();
            this.cboSupportFilter = new Caltanex.ComboBoxEx();
            this.fgSupport = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnSupportEdit = new Caltanex.HiButton();
            this.btnSupportNew = new Caltanex.HiButton();
            this.btnSupportDelete = new Caltanex.HiButton();
            this.cboSupportStatus = new Caltanex.ComboBoxEx();
            this.btnSupportStatusNew = new Caltanex.HiButton();
            this.pnlEmail = new Caltanex.Panel();
            this.btnEmailMove = new Caltanex.HiButton();
            this.btnEmailReply = new Caltanex.HiButton();
            this.btnEmailEdit = new Caltanex.HiButton();
            this.btnEmailDelete = new Caltanex.HiButton();
            this.fgEmail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlAppointments = new Caltanex.Panel();
            this.fgAppointments = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnAppointmentFromPlanned = new Caltanex.HiButton();
            this.btnPlannedFromAppointment = new Caltanex.HiButton();
            this.btnPlannedNew = new Caltanex.HiButton();
            this.btnAppointmentsEdit = new Caltanex.HiButton();
            this.btnAppointmentsNew = new Caltanex.HiButton();
            this.btnAppointmentsDelete = new Caltanex.HiButton();
            this.pnlQuotes = new Caltanex.Panel();
            this.btnToOrder = new Caltanex.HiButton();
            this.fgQuotes = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnQuoteNew = new Caltanex.HiButton();
            this.btnQuoteEdit = new Caltanex.HiButton();
            this.btnQuoteDelete = new Caltanex.HiButton();
            this.pnlOrders = new Caltanex.Panel();
            this.btnOrderNewShipment = new Caltanex.HiButton();
            this.btnToInvoice = new Caltanex.HiButton();
            this.fgOrders = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnOrderNew = new Caltanex.HiButton();
            this.btnOrderEdit = new Caltanex.HiButton();
            this.btnOrderDelete = new Caltanex.HiButton();
            this.pnlAR = new Caltanex.Panel();
            this.btnRefundNew = new Caltanex.HiButton();
            this.txtPDBalance = new Caltanex.NumberEditor();
            this.txtBalance = new Caltanex.NumberEditor();
            this.cboLedgerFilter = new Caltanex.ComboBoxEx();
            this.btnLedgeDelete = new Caltanex.HiButton();
            this.fgLedger = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnAdjustmentNew = new Caltanex.HiButton();
            this.btnPaymentNew = new Caltanex.HiButton();
            this.btnLedgerEdit = new Caltanex.HiButton();
            this.btnInvoiceNew = new Caltanex.HiButton();
            this.pnlAP = new Caltanex.Panel();
            this.btnBillNew = new Caltanex.HiButton();
            this.cboAPLedgerFilter = new Caltanex.ComboBoxEx();
            this.txtAPBalance = new Caltanex.NumberEditor();
            this.btnAPNew = new Caltanex.HiButton();
            this.btnAPAdjustment = new Caltanex.HiButton();
            this.fgAP = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnAPDelete = new Caltanex.HiButton();
            this.btnAPEdit = new Caltanex.HiButton();
            this.pnlDocuments = new Caltanex.Panel();
            this.Documents = new Documents();
            this.pnlNotes = new Caltanex.Panel();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.txtNote = new Caltanex.TextBoxEx();
            this.btnNoteNew = new Caltanex.HiButton();
            this.fgNotes = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lblModified = new System.Windows.Forms.Label();
            this.btnHistory = new Caltanex.HiButton();
            this.label52 = new System.Windows.Forms.Label();
            this.lblModifiedBy = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtFileNumber = new Caltanex.TextBoxEx();
            this.daCustomDataEnums = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand31 = new System.Data.SqlClient.SqlCommand();
            this.cboStatus = new Caltanex.ComboBoxEx();
            this.cboCategory = new Caltanex.ComboBoxEx();
            this.cboTerritory = new Caltanex.ComboBoxEx();
            this.dbPersonal = new Caltanex.DataBinding(this.components);
            this.pnlRFQs = new Caltanex.Panel();
            this.btnNewQuote = new Caltanex.HiButton();
            this.fgRFQ = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnRFQNew = new Caltanex.HiButton();
            this.btnRFQEdit = new Caltanex.HiButton();
            this.btnRFQDelete = new Caltanex.HiButton();
            this.daRFQs = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.daTaxExemptions = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
            this.pnlWorkOrders = new Caltanex.Panel();
            this.btnWorkOrderToInvoice = new Caltanex.HiButton();
            this.fgWorkOrders = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnWorkOrderNew = new Caltanex.HiButton();
            this.btnWorkOrderEdit = new Caltanex.HiButton();
            this.btnWorkOrderDelete = new Caltanex.HiButton();
            this.daWorkOrders = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand10 = new System.Data.SqlClient.SqlCommand();
            this.daMemberNotes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.ilIcons = new System.Windows.Forms.ImageList(this.components);
            this.daTaxNumbers = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.btnStatusNew = new Caltanex.HiButton();
            this.mnuShippingAddresses = new System.Windows.Forms.ContextMenu();
            this.mnuShippingAddressAdd = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.pnlProductsOwned = new Caltanex.Panel();
            this.btnProductsOwnedWorkOrder = new Caltanex.HiButton();
            this.btnProductsOwnedIncident = new Caltanex.HiButton();
            this.btnProductsOwnedEdit = new Caltanex.HiButton();
            this.fgProductsOwned = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnProductsOwnedNew = new Caltanex.HiButton();
            this.btnProductsOwnedDelete = new Caltanex.HiButton();
            this.daProductsOwned = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.daProductsInterested = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.cboBDCRep = new Caltanex.ComboBoxEx();
            this.daCreditCards = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.pnlPO = new Caltanex.Panel();
            this.btnPONewShipment = new Caltanex.HiButton();
            this.fgPO = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnPONew = new Caltanex.HiButton();
            this.btnPOEdit = new Caltanex.HiButton();
            this.btnPODelete = new Caltanex.HiButton();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            this.tabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsMembers)).BeginInit();
            this.pnlContact.SuspendLayout();
            this.pnlCompany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgTaxNumbers)).BeginInit();
            this.pnlLead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProducts)).BeginInit();
            this.pnlAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgAssignedStaff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgTaxExemptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgBillingSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgCreditCards)).BeginInit();
            this.pnlSales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgSalesAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgSalesHistory)).BeginInit();
            this.pnlCustom.SuspendLayout();
            this.pnlPersonnel.SuspendLayout();
            this.pnlPersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgPersonnel)).BeginInit();
            this.pnlProductLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgCompetitors)).BeginInit();
            this.pnlProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProjects)).BeginInit();
            this.pnlTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgTasks)).BeginInit();
            this.pnlSupport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgSupport)).BeginInit();
            this.pnlEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgEmail)).BeginInit();
            this.pnlAppointments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).BeginInit();
            this.pnlQuotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgQuotes)).BeginInit();
            this.pnlOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgOrders)).BeginInit();
            this.pnlAR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgLedger)).BeginInit();
            this.pnlAP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgAP)).BeginInit();
            this.pnlDocuments.SuspendLayout();
            this.pnlNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgNotes)).BeginInit();
            this.pnlRFQs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgRFQ)).BeginInit();
            this.pnlWorkOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgWorkOrders)).BeginInit();
            this.pnlProductsOwned.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProductsOwned)).BeginInit();
            this.pnlPO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgPO)).BeginInit();
            this.SuspendLayout();
            // 
            // fgList
            // 
            this.fgList.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
            this.fgList.ColumnInfo = "3,0,0,0,0,105,Columns:0{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:Sy" +
                "stem.Guid;}\t1{Width:29;Name:\"Status\";Caption:\"Stat\";AllowEditing:False;DataType:S" +
                "ystem.String;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t2{Width:56;Na" +
                "me:\"Name\";Caption:\"Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgList.DataSource = this.dsMembers.MemberResults;
            this.fgList.Location = new System.Drawing.Point(4, 32);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.Size = new System.Drawing.Size(241, 468);
            this.fgList.TabIndex = 2;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(43, 502);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 4;
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(4, 502);
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 3;
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(82, 502);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 5;
            this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would lik" +
                    "e to print based on the current list or item.");
            this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.pnlContact);
            this.tabs.Controls.Add(this.pnlCompany);
            this.tabs.Controls.Add(this.pnlLead);
            this.tabs.Controls.Add(this.pnlAccount);
            this.tabs.Controls.Add(this.pnlSales);
            this.tabs.Controls.Add(this.pnlCustom);
            this.tabs.Controls.Add(this.pnlPersonnel);
            this.tabs.Controls.Add(this.pnlProductLines);
            this.tabs.Controls.Add(this.pnlProductsOwned);
            this.tabs.Controls.Add(this.pnlProjects);
            this.tabs.Controls.Add(this.pnlTasks);
            this.tabs.Controls.Add(this.pnlSupport);
            this.tabs.Controls.Add(this.pnlEmail);
            this.tabs.Controls.Add(this.pnlAppointments);
            this.tabs.Controls.Add(this.pnlWorkOrders);
            this.tabs.Controls.Add(this.pnlRFQs);
            this.tabs.Controls.Add(this.pnlQuotes);
            this.tabs.Controls.Add(this.pnlPO);
            this.tabs.Controls.Add(this.pnlOrders);
            this.tabs.Controls.Add(this.pnlAR);
            this.tabs.Controls.Add(this.pnlAP);
            this.tabs.Controls.Add(this.pnlDocuments);
            this.tabs.Controls.Add(this.pnlNotes);
            this.tabs.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabs.Location = new System.Drawing.Point(247, 140);
            this.tabs.Multiline = true;
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 15;
            this.tabs.SelectedTab = this.pnlRFQs;
            this.tabs.Size = new System.Drawing.Size(598, 396);
            this.tabs.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabs.TabIndex = 23;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlContact,
            this.pnlCompany,
            this.pnlLead,
            this.pnlAccount,
            this.pnlSales,
            this.pnlCustom,
            this.pnlPersonnel,
            this.pnlProductLines,
            this.pnlProductsOwned,
            this.pnlProjects,
            this.pnlTasks,
            this.pnlSupport,
            this.pnlEmail,
            this.pnlAppointments,
            this.pnlWorkOrders,
            this.pnlRFQs,
            this.pnlQuotes,
            this.pnlPO,
            this.pnlOrders,
            this.pnlAR,
            this.pnlAP,
            this.pnlDocuments,
            this.pnlNotes});
            // 
            // dsMembers
            // 
            this.dataBinding.Table = "Members";
            this.dataBinding.TimeStampField = "Modified";
            this.dsMembers.DataSetName = "dsMembers";
            this.dsMembers.EnforceConstraints = false;
            this.dsMembers.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // daMemberResults
            // 
            this.daMemberResults.SelectCommand = this.sqlSelectCommand4;
            this.daMemberResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Members", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("MemberType", "MemberType"),
                        new System.Data.Common.DataColumnMapping("Status", "Status")})});
            this.sqlSelectCommand4.CommandText = @"SELECT Members.ID, Members.Name, Members.MemberType, ISNULL(ContactStatuses.ShortName, 'NA') AS Status FROM Members LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID LEFT OUTER JOIN Users ON Members.OwnerID = Users.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID ORDER BY Members.Name";
            this.sqlSelectCommand4.Connection = this.con;
            // 
            // chkIndividual
            // 
            this.chkIndividual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dataBinding.SetControlProperty(this.chkIndividual, "Checked");
            this.dataBinding.SetDataField(this.chkIndividual, "Individual");
            this.chkIndividual.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkIndividual.Location = new System.Drawing.Point(772, 8);
            this.chkIndividual.Name = "chkIndividual";
            this.chkIndividual.Size = new System.Drawing.Size(75, 18);
            this.chkIndividual.TabIndex = 11;
            this.chkIndividual.Text = "Individual";
            this.balloonTooltip.SetToolTipText(this.chkIndividual, "Allows you to specify that the entry is an individual or not.");
            this.balloonTooltip.SetToolTipTitle(this.chkIndividual, "Individual Notification");
            this.chkIndividual.CheckStateChanged += new System.EventHandler(this.chkIndividual_CheckStateChanged);
            this.chkIndividual.Click += new System.EventHandler(this.chkIndividual_Click);
            // 
            // txtSecondaryPagerExt
            // 
            this.txtSecondaryPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryPagerExt.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSecondaryPagerExt, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryPagerExt, "SecondaryPagerExt");
            this.txtSecondaryPagerExt.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSecondaryPagerExt.Location = new System.Drawing.Point(543, 194);
            this.txtSecondaryPagerExt.MaxLength = 6;
            this.txtSecondaryPagerExt.Name = "txtSecondaryPagerExt";
            this.txtSecondaryPagerExt.Size = new System.Drawing.Size(49, 24);
            this.txtSecondaryPagerExt.TabIndex = 24;
            this.txtSecondaryPagerExt.Text = "";
            this.txtSecondaryPagerExt.WordWrap = false;
            // 
            // txtSecondaryPhone2Ext
            // 
            this.txtSecondaryPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryPhone2Ext.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSecondaryPhone2Ext, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryPhone2Ext, "SecondaryPhone2Ext");
            this.txtSecondaryPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSecondaryPhone2Ext.Location = new System.Drawing.Point(543, 142);
            this.txtSecondaryPhone2Ext.MaxLength = 6;
            this.txtSecondaryPhone2Ext.Name = "txtSecondaryPhone2Ext";
            this.txtSecondaryPhone2Ext.Size = new System.Drawing.Size(49, 24);
            this.txtSecondaryPhone2Ext.TabIndex = 21;
            this.txtSecondaryPhone2Ext.Text = "";
            this.txtSecondaryPhone2Ext.WordWrap = false;
            // 
            // txtSecondaryPhone1Ext
            // 
            this.txtSecondaryPhone1Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryPhone1Ext.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSecondaryPhone1Ext, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryPhone1Ext, "SecondaryPhone1Ext");
            this.txtSecondaryPhone1Ext.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSecondaryPhone1Ext.Location = new System.Drawing.Point(543, 116);
            this.txtSecondaryPhone1Ext.MaxLength = 6;
            this.txtSecondaryPhone1Ext.Name = "txtSecondaryPhone1Ext";
            this.txtSecondaryPhone1Ext.Size = new System.Drawing.Size(49, 24);
            this.txtSecondaryPhone1Ext.TabIndex = 19;
            this.txtSecondaryPhone1Ext.Text = "";
            this.txtSecondaryPhone1Ext.WordWrap = false;
            // 
            // txtPagerExt
            // 
            this.txtPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPagerExt.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtPagerExt, "Text");
            this.dataBinding.SetDataField(this.txtPagerExt, "PagerExt");
            this.txtPagerExt.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtPagerExt.Location = new System.Drawing.Point(211, 194);
            this.txtPagerExt.MaxLength = 6;
            this.txtPagerExt.Name = "txtPagerExt";
            this.txtPagerExt.Size = new System.Drawing.Size(49, 24);
            this.txtPagerExt.TabIndex = 10;
            this.txtPagerExt.Text = "";
            this.txtPagerExt.WordWrap = false;
            // 
            // txtPhone2Ext
            // 
            this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone2Ext.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
            this.dataBinding.SetDataField(this.txtPhone2Ext, "Phone2Ext");
            this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtPhone2Ext.Location = new System.Drawing.Point(211, 142);
            this.txtPhone2Ext.MaxLength = 6;
            this.txtPhone2Ext.Name = "txtPhone2Ext";
            this.txtPhone2Ext.Size = new System.Drawing.Size(49, 24);
            this.txtPhone2Ext.TabIndex = 7;
            this.txtPhone2Ext.Text = "";
            this.txtPhone2Ext.WordWrap = false;
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtPhone, "Text");
            this.dataBinding.SetDataField(this.txtPhone, "Phone1Ext");
            this.txtPhone.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtPhone.Location = new System.Drawing.Point(211, 116);
            this.txtPhone.MaxLength = 6;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(49, 24);
            this.txtPhone.TabIndex = 5;
            this.txtPhone.Text = "";
            this.txtPhone.WordWrap = false;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
            this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
            this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F);
            this.errorProvider.SetIconAlignment(this.txtEmailAddress, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtEmailAddress.Location = new System.Drawing.Point(58, 308);
            this.txtEmailAddress.MaxLength = 250;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(458, 24);
            this.txtEmailAddress.TabIndex = 28;
            this.txtEmailAddress.Text = "";
            this.txtEmailAddress.ValidationType = Caltanex.ValidationTypes.Email;
            // 
            // chkUseSecondary
            // 
            this.chkUseSecondary.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkUseSecondary, "Checked");
            this.dataBinding.SetDataField(this.chkUseSecondary, "UseSecondary");
            this.chkUseSecondary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chkUseSecondary.Location = new System.Drawing.Point(320, 2);
            this.chkUseSecondary.Name = "chkUseSecondary";
            this.chkUseSecondary.Size = new System.Drawing.Size(245, 18);
            this.chkUseSecondary.TabIndex = 14;
            this.chkUseSecondary.Text = "Secondary Contact Information";
            this.balloonTooltip.SetToolTipText(this.chkUseSecondary, "Allows you to specify that the secondary contact information should be used for c" +
                    "ommunications.");
            this.balloonTooltip.SetToolTipTitle(this.chkUseSecondary, "Use Secondary Contact Info");
            this.chkUseSecondary.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // txtSecondaryAddress
            // 
            this.txtSecondaryAddress.AcceptsReturn = true;
            this.txtSecondaryAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecondaryAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dataBinding.SetControlProperty(this.txtSecondaryAddress, "Text");
            this.dataBinding.SetDataField(this.txtSecondaryAddress, "SecondaryAddress");
            this.txtSecondaryAddress.Font = new System.Drawing.Font("Tahoma", 10F);
            this.errorProvider.SetIconAlignment(this.txtSecondaryAddress, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.txtSecondaryAddress.Location = new System.Drawing.Point(388, 21);
            this.txtSecondaryAddress.MaxLength = 200;
            this.txtSecondaryAddress.Multiline = true;
            this.txtSecondaryAddress.Name = "txtSecondaryAddress";
            this.txtSecondaryAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSecondaryAddress.Size = new System.Drawing.Size(204, 90);
            this.txtSecondaryAddress.TabIndex = 15;
            this.txtSecondaryAddress.Text = "";
            this.txtSecondaryAddress.WordWrap = false;
            // 
            // chkAcceptsLeads
            // 
            this.chkAcceptsLeads.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkAcceptsLeads, "Checked");
            this.dataBinding.SetDataField(this.chkAcceptsLeads, "AcceptLeads");
            this.chkAcceptsLeads.Location = new System.Drawing.Point(175, 177);
            this.chkAcceptsLeads.Name = "chkAcceptsLeads";
            this.chkAcceptsLeads.Size = new System.Drawing.Size(104, 18);
            this.chkAcceptsLeads.TabIndex = 11;
            this.chkAcceptsLeads.Text = "Accept Leads";
            this.chkAcceptsLeads.Click += new System.EventHandler(this.chkAcceptsLeads_Click);
            // 
            // chkProcessed
            // 
            this.chkProcessed.BackColor = System.Drawing.Color.Transparent;
            this.chkProcessed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dataBinding.SetControlProperty(this.chkProcessed, "Checked");
            this.dataBinding.SetDataField(this.chkProcessed, "Processed");
            this.chkProcessed.Location = new System.Drawing.Point(420, 111);
            this.chkProcessed.Name = "chkProcessed";
            this.chkProcessed.Size = new System.Drawing.Size(172, 18);
            this.chkProcessed.TabIndex = 11;
            this.chkProcessed.Text = "Ready/Has Been Processed";
            this.chkProcessed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkProcessed.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // dtEntry
            // 
            this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
            this.dtEntry.Caption = "Date of Entry";
            this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dataBinding.SetControlProperty(this.dtEntry, "Value");
            this.dataBinding.SetDataField(this.dtEntry, "DateOfEntry");
            this.dtEntry.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dtEntry.FormatString = "MMM/d/yy";
            this.dtEntry.Location = new System.Drawing.Point(99, 147);
            this.dtEntry.Name = "dtEntry";
            this.dtEntry.Size = new System.Drawing.Size(91, 24);
            this.dtEntry.TabIndex = 8;
            this.dtEntry.Text = "Mar/19/03";
            this.dtEntry.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtInactivationDate
            // 
            this.dtInactivationDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtInactivationDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
            this.dtInactivationDate.Caption = "Inactivation Date";
            this.dtInactivationDate.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dataBinding.SetControlProperty(this.dtInactivationDate, "Value");
            this.dataBinding.SetDataField(this.dtInactivationDate, "InactivationDate");
            this.dtInactivationDate.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtInactivationDate.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dtInactivationDate.FormatString = "MMM/d/yy";
            this.dtInactivationDate.Location = new System.Drawing.Point(349, 147);
            this.dtInactivationDate.Name = "dtInactivationDate";
            this.dtInactivationDate.Size = new System.Drawing.Size(91, 24);
            this.dtInactivationDate.TabIndex = 9;
            this.dtInactivationDate.Text = "Mar/19/03";
            this.dtInactivationDate.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtOpen
            // 
            this.dtOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtOpen.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
            this.dtOpen.Caption = "Open Date";
            this.dtOpen.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtOpen, "Value");
            this.dataBinding.SetDataField(this.dtOpen, "OpenDate");
            this.dtOpen.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtOpen.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dtOpen.FormatString = "MMM/d/yy";
            this.dtOpen.Location = new System.Drawing.Point(501, 4);
            this.dtOpen.Name = "dtOpen";
            this.dtOpen.Size = new System.Drawing.Size(91, 24);
            this.dtOpen.TabIndex = 2;
            this.dtOpen.Text = "Mar/19/03";
            this.dtOpen.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtClose
            // 
            this.dtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtClose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtClose.CalendarFont = new System.Drawing.Font("Tahoma", 10F);
            this.dtClose.Caption = "Close Date";
            this.dtClose.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtClose, "Value");
            this.dataBinding.SetDataField(this.dtClose, "CloseDate");
            this.dtClose.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtClose.Font = new System.Drawing.Font("Tahoma", 10F);
            this.dtClose.FormatString = "MMM/d/yy";
            this.dtClose.Location = new System.Drawing.Point(501, 30);
            this.dtClose.Name = "dtClose";
            this.dtClose.Size = new System.Drawing.Size(91, 24);
            this.dtClose.TabIndex = 5;
            this.dtClose.Text = "Mar/19/03";
            this.dtClose.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtYearFounded
            // 
            this.txtYearFounded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYearFounded.Caption = "Year Founded";
            this.txtYearFounded.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtYearFounded.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.dataBinding.SetControlProperty(this.txtYearFounded, "Text");
            this.dataBinding.SetDataField(this.txtYearFounded, "YearFounded");
            this.txtYearFounded.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtYearFounded.Location = new System.Drawing.Point(99, 173);
            this.txtYearFounded.MaxLength = 4;
            this.txtYearFounded.Name = "txtYearFounded";
            this.txtYearFounded.Size = new System.Drawing.Size(53, 24);
            this.txtYearFounded.TabIndex = 10;
            this.txtYearFounded.Text = "";
            // 
            // txtAlias
            // 
            this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAlias.Caption = "Alias/DBA";
            this.txtAlias.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dataBinding.SetControlProperty(this.txtAlias, "Text");
            this.dataBinding.SetDataField(this.txtAlias, "Alias");
            this.txtAlias.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtAlias.Location = new System.Drawing.Point(99, 46);
            this.txtAlias.MaxLength = 255;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(295, 24);
            this.txtAlias.TabIndex = 1;
            this.txtAlias.Text = "";
            // 
            // txtTickerSymbol
            // 
            this.txtTickerSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
            this.InitializeComponentPart9();
            this.InitializeComponentPart10();
        }
    }
}
