/*
 * Main MDI window of the application. The constructor opens the shared SQL connection and sets the
 * sync and auto-logout timers from database settings. It also subscribes to update and sync
 * events, builds a time-of-day map for the appointment grid and sets the window title.
 * LoadToolbars builds the toolbar in a fixed order: the embedded XML definition, then plugins,
 * then the user's saved layout; SaveToolbars writes that layout back to the user's settings.
 * UpdateQuickList and RefreshSources push refreshes into the side panel and into any matching MDI
 * child that is open.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml;
using Caltanex;
using Evolution.Windows;

namespace Evolution
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Created in the constructor only when a connection string exists, with its Progress,
        /// SyncronizedSuccessfully and UpdatedSuccessfully events routed to this form's Progress,
        /// Syncronized and Updated handlers.
        /// </summary>
        private clsUpdateSync cUpdateSync;
        private Caltanex.Panel pnlTasks;
		/// <summary>
		/// Given Program.ConnectionString and opened in the constructor; if that string is empty,
		/// the connection is never opened.
		/// </summary>
		private SqlConnection con;
		private Caltanex.Panel pnlProjects;
		private Caltanex.Panel pnlAppointments;
		private Caltanex.HiButton btnProjectsEdit;
		private Caltanex.HiButton btnProjectsNew;
		private Caltanex.HiButton btnAppointmentsEdit;
		private Caltanex.HiButton btnAppointmentsDelete;
		private Caltanex.HiButton btnAppointmentsNew;
        private Caltanex.Panel pnlContactHistory;
		private Caltanex.Panel pnlEmail;
		private Caltanex.HiButton btnEmailEdit;
		private Caltanex.HiButton btnEmailDelete;
		private Caltanex.HiButton btnIncidentEdit;
		private Caltanex.HiButton btnAttendanceDelete;
        /// <summary>
        /// Interval comes from the SyncMinutes database setting, converted to milliseconds in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Timer tSyncronize;
        private Caltanex.Panel pnlAdvancedSearch;
        private Label label7;
        private HiButton btnSave;
        private HiButton btnOpen;
        private Label label1;
        private HiButton btnSearch;
        private CheckedListBox clbContactStatus;
        private Label label11;
        private HiButton btnContactCategoryClearAll;
        private CheckedListBox clbContactCategories;
        private HiButton btnContactCategorySelectAll;
        private Label label10;
        private CheckBoxXP chkReuse;
        private Label label13;
        private HiButton btnContactTerritoryClearAll;
        private HiButton btnContactTerritorySelectAll;
        private CheckedListBox clbContactTerritory;
        private System.Data.SqlClient.SqlDataAdapter daCustomDataList;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataTable CustomDataSearch;
        private CheckBoxXP chkContactReadyToBeProcessed;
        private Label label16;
        private CheckBoxXP chkContactIndividual;
        private CheckBoxXP chkAcceptsLeads;
        private System.Windows.Forms.Timer tReminders;
        private System.Data.DataSet dsReminders;
        private System.Data.DataTable dtReminders;
        private System.Data.DataColumn dcID;
        private System.Data.DataColumn dcTable;
        private System.Data.DataColumn dcDueDate;
        private System.Windows.Forms.CheckedListBox clbContactManagers;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckedListBox clbContactOwners;
        private Caltanex.HiButton btnContactManagerClearAll;
        private Caltanex.HiButton btnContactManagerSelectAll;
        private Caltanex.HiButton btnContactOwnerClearAll;
        private Caltanex.HiButton btnContactOwnerSelectAll;
        private Caltanex.HiButton btnEnquiryMethodClearAll;
        private System.Windows.Forms.CheckedListBox clbEnquiryMethods;
        private System.Windows.Forms.Label label18;
        private Caltanex.HiButton btnEnquiryMethodSelectAll;
        private Caltanex.HiButton btnSourcesClearAll;
        private System.Windows.Forms.CheckedListBox clbSources;
        private System.Windows.Forms.Label label19;
        private Caltanex.HiButton btnSourcesSelectAll;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private Caltanex.CheckBoxXP chkTaskComplete;
        private System.Windows.Forms.Label label31;
        private Caltanex.CheckBoxXP chkAppointmentConfirmed;
        private Caltanex.HiButton btnAppointmentCategoriesClearAll;
        private System.Windows.Forms.CheckedListBox clbAppointmentCategories;
        private Caltanex.HiButton btnAppointmentCategoriesSelectAll;
        private System.Windows.Forms.Label label27;
        private Caltanex.HiButton btnTaskCategoriesClearAll;
        private System.Windows.Forms.CheckedListBox clbTaskCategories;
        private Caltanex.HiButton btnTaskCategoriesSelectAll;
        private System.Windows.Forms.Label label28;
        private Caltanex.CheckBoxXP chkKeyPersonnel;
        private Caltanex.CheckBoxXP chkPrimaryContact;
        private Caltanex.HiButton btnOfficeTypeClearAll;
        private Caltanex.HiButton btnOfficeTypeSelectAll;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.CheckedListBox clbOfficeType;
        private Caltanex.CheckBoxXP chkHasWebLogin;
        private Caltanex.HiButton btnWebAccessTypesClearAll;
        private System.Windows.Forms.CheckedListBox clbWebAccessTypes;
        private Caltanex.HiButton btnWebAccessTypesSelectAll;
        private System.Windows.Forms.Label label43;
        /// <summary>
        /// Public so other code can reach it; its interval comes from the AutoLogoutMinutes setting
        /// and is forced to 1 ms when that setting yields zero or less.
        /// </summary>
        public System.Windows.Forms.Timer tAutoLogout;
        private Caltanex.CheckBoxXP chkPlannedAppointments;
        private Caltanex.HiButton btnTaskAssignedToClearAll;
        private System.Windows.Forms.CheckedListBox clbTaskAssignedTo;
        private System.Windows.Forms.Label label2;
        private Caltanex.HiButton btnTaskAssignedToSelectAll;
        /// <summary>
        /// Its definition and layout are loaded by LoadToolbars and saved by SaveToolbars.
        /// </summary>
        public DevComponents.DotNetBar.DotNetBarManager Toolbar;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private Caltanex.HiButton btnTasksDelete;
        private Caltanex.HiButton btnTasksEdit;
        private Caltanex.HiButton btnTasksNew;
        private Caltanex.XPTabControl tabContacts;
        private Caltanex.Panel pnlContact;
        private Caltanex.Panel pnlContactTasks;
        private Caltanex.Panel pnlDetails;
        private Caltanex.Panel pnlLead;
        private Caltanex.Panel pnlData;
        private Caltanex.Panel pnlPersonnel;
        private Caltanex.Panel pnlContactAppointments;
        private Caltanex.DateCombo dtModified;
        private Caltanex.DateCombo dtAppointmentDate;
        private Caltanex.DateCombo dtTaskDate;
        private System.Windows.Forms.Label label47;
        private dsAdvancedSearch dsAdvancedSearch;
        private Caltanex.SearchCombo cboParentCompany;
        private Caltanex.TextBoxEx txtContactAccountNo;
        private Caltanex.TextBoxEx txtContactName;
        private Caltanex.TextBoxEx txtContactStreet;
        private Caltanex.TextBoxEx txtContactCity;
        private Caltanex.TextBoxEx txtContactPostal;
        private Caltanex.TextBoxEx txtContactProv;
        private Caltanex.TextBoxEx txtContactCountry;
        private Caltanex.TextBoxEx txtContactEmail;
        private Caltanex.TextBoxEx txtContactLeadDetails;
        private Caltanex.TextBoxEx txtContactSourceDetails;
        private Caltanex.ComboBoxEx cboRating;
        private Caltanex.TextBoxEx txtStaffEmail;
        private Caltanex.TextBoxEx txtStaffCountry;
        private Caltanex.TextBoxEx txtStaffState;
        private Caltanex.TextBoxEx txtStaffZip;
        private Caltanex.TextBoxEx txtStaffCity;
        private Caltanex.TextBoxEx txtStaffStreet;
        private Caltanex.TextBoxEx txtStaffName;
        private Caltanex.PropertyBrowser pbContactCustom;
        private System.Windows.Forms.RadioButton optPersonnelCompany;
        private System.Windows.Forms.RadioButton optPersonnelOnly;
        private Caltanex.TextBoxEx txtAppointmentKeyword;
        private System.Windows.Forms.RadioButton optCompanyAppointments;
        private System.Windows.Forms.RadioButton optAppointmentsOnly;
        private System.Windows.Forms.RadioButton optTasksCompany;
        private System.Windows.Forms.RadioButton optTasksOnly;
        private Caltanex.TextBoxEx txtTaskKeyword;
        private Caltanex.ComboBoxEx cboTaskStatus;
        private Caltanex.ComboBoxEx cboTaskPriority;
        private Caltanex.ComboBoxEx cboTaskRole;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
        private System.Data.DataSet dsDataSearch;
        private System.Data.SqlClient.SqlDataAdapter daCustomDataListEnums;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand18;
        private Caltanex.SearchCombo cboReferredTo;
        private C1.Win.C1FlexGrid.C1FlexGrid fgTasks;
        private C1.Win.C1FlexGrid.C1FlexGrid fgAppointments;
        private C1.Win.C1FlexGrid.C1FlexGrid fgProjects;
        private C1.Win.C1FlexGrid.C1FlexGrid fgEmail;
        private C1.Win.C1FlexGrid.C1FlexGrid fgIncidents;
        private Caltanex.ComboBoxEx cboSearch;
        private System.Windows.Forms.Label label46;
        private Caltanex.HiButton btnCommunicationTypesClearAll;
        private System.Windows.Forms.CheckedListBox clbCommunicationTypes;
        private Caltanex.HiButton btnCommunicationTypesSelectAll;
        private System.Data.SqlClient.SqlDataAdapter daCommunications;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private Caltanex.ComboBoxEx cboYTDOperator;
        private Caltanex.TextBoxEx txtYTDValue;
        private Caltanex.Panel pnlAttributes;
        private Caltanex.PropertyBrowser pbAttributes;
        private System.Data.SqlClient.SqlDataAdapter daAttributeList;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.DataSet dsAttributeSearch;
        private System.Data.DataTable AttributeSearch;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private Caltanex.Panel pnlExpenses;
        private C1.Win.C1FlexGrid.C1FlexGrid fgExpenseReports;
        private Caltanex.HiButton btnExpenseReportEdit;
        private Caltanex.Panel pnlReminders;
        private C1.Win.C1FlexGrid.C1FlexGrid fgReminders;
        private Caltanex.HiButton btnReminderEdit;
        private Caltanex.ComboBoxEx ttReminderSnooze;
        private Caltanex.HiButton btnReminderSnooze;
        private Caltanex.HiButton btnReminderDismiss;
        private Caltanex.TextBoxEx txtContactPhoneNumber;
        private Caltanex.TextBoxEx txtStaffPhone;
        private Caltanex.Panel pnlOutstandingOrders;
        private HiButton btnOrderEdit;
        private C1.Win.C1FlexGrid.C1FlexGrid fgOrders;
        private Caltanex.BalloonTooltip tooltip;
        private Caltanex.HiButton btnRolesClearAll;
        private System.Windows.Forms.CheckedListBox clbRoles;
        private Caltanex.HiButton btnRolesSelectAll;
        private Label label3;
        private IContainer components;
        /// <summary>
        /// UpdateQuickList compares this panel with specific panels to decide whether the task bar
        /// needs a refresh.
        /// </summary>
        private Caltanex.Panel pnlCurrent = null;
        private Guid HelpID = Guid.Empty;
        private Hashtable htImageFiles = new Hashtable();
        private Guid ID = Guid.Empty;
        private StringBuilder sbQuery = new StringBuilder();
        private ArrayList alNewTasks = new ArrayList();
        private ArrayList alNewIncidents = new ArrayList();
        private ArrayList alNewOrders = new ArrayList();
        public bool Loading = true;
        public bool isUpdating = false;
        /// <summary>
        /// These check and refresh times start at the form's construction time in UTC.
        /// </summary>
        private DateTime LastChecked = DateTime.UtcNow;
        private DateTime LastCheckedIncidents = DateTime.UtcNow;
        private DateTime LastTaskRefresh = DateTime.UtcNow;
        private DateTime LastIncidentRefresh = DateTime.UtcNow;
        /// <summary>
        /// Unlike the other timestamps, this one starts five years before construction.
        /// </summary>
        private DateTime LastCheckedOrders = DateTime.UtcNow.AddYears(-5);
        private bool NoNewTask = false;
        private string Errors = String.Empty;
        private Caltanex.NotifyIconEx niAlerts;
        /// <summary>
        /// Starts with no error recorded.
        /// </summary>
        private ErrorTypes ErrorType = ErrorTypes.None;
        private Caltanex.Panel pnlOpenWorkOrders;
        private C1.Win.C1FlexGrid.C1FlexGrid fgWorkOrders;
        /// <summary>
        /// The three error windows are closed and disposed in Dispose if they still exist.
        /// </summary>
        private frmErrors frmSyncError = null;
        private frmErrors frmUpdateError = null;
        private frmErrors frmEmailError = null;
        private ArrayList MenuProviders = new ArrayList();
        private Caltanex.HiButton btnWorkOrderEdit;
        private Caltanex.NotifyIconEx niIncidents;
        private Caltanex.NotifyIconEx niOrders;
        private Caltanex.HiButton btnOrderFulfill;
        private Caltanex.ComboBoxEx cboTaskFilter;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private Caltanex.HiButton btnTasksPrint;
        private Caltanex.HiButton btnAppointmentsPrint;
        private Caltanex.HiButton btnEmailPrint;
        private Caltanex.HiButton btnIncidentsPrint;
        private Caltanex.HiButton btnProjectsPrint;
        private Caltanex.HiButton btnOrderPrint;
        private Caltanex.HiButton btnWorkOrdersPrint;
        private Caltanex.HiButton btnExpenseReportPrint;
        private Caltanex.HiButton btnContactStatusSelectAll;
        private Caltanex.HiButton btnContactStatusClearAll;
        private Caltanex.Panel pnlContactCommunications;
        private System.Windows.Forms.RadioButton optIncidentsCompany;
        private System.Windows.Forms.RadioButton optIncidentsOnly;
        private System.Windows.Forms.Label label5;
        private Caltanex.ComboBoxEx cboIncidentPriority;
        private Caltanex.TextBoxEx txtIncidentKeyword;
        private Caltanex.DateCombo dtIncidentDate;
        private System.Windows.Forms.Label label6;
        private Caltanex.HiButton btnIncidentCategoryClearAll;
        private System.Windows.Forms.CheckedListBox clbIncidentCategory;
        private Caltanex.HiButton btnIncidentCategorySelectAll;
        private Caltanex.CheckBoxXP chkIncidentComplete;
        private Caltanex.ComboBoxEx cboIncidentType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private HiButton btnContactTypeSelectAll;
        private HiButton btnContactTypeClearAll;
        private System.Windows.Forms.CheckedListBox clbContactType;
        private HiButton btnBDCRepSelectAll;
        private HiButton btnBDCRepClear;
        private Label label12;
        private System.Windows.Forms.CheckedListBox clbBDCRep;
        private HiButton btnSearchDelete;
        private Caltanex.ComboBoxEx cboActivated;
        private Caltanex.ComboBoxEx cboInactivated;
        private DateCombo dtActivated;
        private DateCombo dtInactivated;
        private HiButton btnIndustryClear;
        private Label label14;
        private HiButton btnIndustrySelectAll;
        private CheckedListBox clbIndustry;
        private Label label15;
        private Caltanex.TextBoxEx txtPOLSerial;
        private SearchCombo cboPOLProduct;
        private CheckedListBox clbSupportStatus;
        private Label label23;
        private HiButton btnSupportStatusSelectAll;
        private HiButton btnSupportStatusClear;
        private HiButton btnProbabilityClear;
        private CheckedListBox clbProbability;
        private Label label24;
        private HiButton btnProbabilitySelectAll;
        private C1.Win.C1FlexGrid.C1FlexGrid fgProductsOwned;
        private Label label25;
        private HiButton btnProductsOwnedNew;
        private HiButton btnProductsOwnedDelete;
        private Caltanex.Panel pnlHelp;
        private Caltanex.HTMLEditor hHelp;

        #endregion

        #region Constructors
        public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		
			// Layout is suspended before the settings-driven changes below are applied.
			SuspendLayout();

            // Returning early leaves the connection closed, cUpdateSync null, the grid time maps
            // unset and the title and tray icons as the designer left them.
            if (Program.ConnectionString == string.Empty)
                return;

            con.ConnectionString = Program.ConnectionString;
            con.Open();
            
			// The setting is read as minutes, with "60" as the default, and converted to
			// milliseconds; 60 minutes gives 60 * 60 * 1000 = 3,600,000 ms.
			tSyncronize.Interval = Caltanex.ConvertEx.ToInt(Config.ReturnSetting(ConfigLocation.Database,"SyncMinutes", "60")) * 60 * 1000;
            // The default of "0" means no auto-logout period; for example, 15 minutes gives
            // 900,000 ms.
            int am = Caltanex.ConvertEx.ToInt(Config.ReturnSetting(ConfigLocation.Database, "AutoLogoutMinutes", "0")) * 60 * 1000;
            // A Windows Forms Timer rejects intervals below 1, so a zero or negative product is
            // replaced by 1 rather than assigned directly.
            if (am > 0) { tAutoLogout.Interval = am; } else { tAutoLogout.Interval = 1; }

			// The event handlers must be attached before the object does any work, or progress and
			// completion would not reach this form.
			cUpdateSync = new clsUpdateSync();
			cUpdateSync.Progress +=new UpdateProgress(Progress);
			cUpdateSync.SyncronizedSuccessfully += new SyncedSuccessFully(Syncronized);
			cUpdateSync.UpdatedSuccessfully += new UpdateCompletedSuccessFully(Updated);
			
			// Maps a UTC minute-of-day key to a local display string, so the grid can store UTC
			// minutes but show local clock times.
			ListDictionary ld = new ListDictionary();
			
			// Steps through the day in User.UserMinutes increments; with 30 that is 0, 30 and so
			// on up to 1410, giving 48 entries. The step must be positive, or the loop cannot end.
			for (int i = 0; i < 1440; i += User.UserMinutes) //1440 minutes in a day
			{
                // The key is the local minute value converted to UTC, and the label is the local
                // time, so minute 90 shows as "1:30 AM". ListDictionary throws on a duplicate key,
                // so each converted minute must be distinct.
                ld.Add((Caltanex.DateTimeEx.IntTimes.Local.ToUTC(i)), DateTimeEx.IntTimes.ToTime(i).ToString("h:mm tt"));
			}
			// The -1 key lets a cell with no time show "N/A" instead of an unmapped number.
			ld.Add(-1, "N/A");
			
			// Both columns share one map, so start and end times use the same UTC-to-local
			// translation and the same time grid.
			fgAppointments.Cols["From"].DataMap = ld;
			fgAppointments.Cols["To"].DataMap   = ld;

            // Uses "Evolution" when the setting is absent; the two checks below both test for the
            // empty string, so only a non-empty title replaces the designer text.
            string s = Config.ReturnSetting(ConfigLocation.Database, "ProgramTitle", "Evolution");
            if (s != String.Empty && s != "")
                Text = s;

            // All three tray icons start hidden.
            niAlerts.Visible = false;
            niIncidents.Visible = false;
            niOrders.Visible = false;

        }
        #endregion

        #region Overrides

        protected override void Dispose( bool disposing )
		{
            // Owned objects are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                // Each error window is skipped if it was never created or is already disposing;
                // otherwise it is closed first and then disposed.
                if (this.frmEmailError != null && !this.frmEmailError.Disposing)
                {
                    this.frmEmailError.Close();
                    this.frmEmailError.Dispose();
                }
                if (this.frmUpdateError != null && !this.frmUpdateError.Disposing)
                {
                    this.frmUpdateError.Close();
                    this.frmUpdateError.Dispose();
                }
                if (this.frmSyncError != null && !frmSyncError.Disposing)
                {
                    this.frmSyncError.Close();
                    this.frmSyncError.Dispose();
                }

                // Releases designer-created components such as the timers registered in the
                // container.
                if (components != null)
                    components.Dispose();
            }
            // The base call runs whether or not disposing is true, so the form's own handle is
            // always cleaned up.
            base.Dispose(disposing);
        }
        #endregion

        #region Methods
        private void SaveToolbars()
        {
            try
            {
                // The reminders bar is hidden before the layout is captured, so the saved layout
                // always has it hidden.
                Toolbar.Bars["dwReminders"].Hide();
                // Stores the layout in user-level settings, and LoadToolbars reads it back from
                // the same key.
                Config.SaveSetting(ConfigLocation.User, "ToolbarLayout", Toolbar.LayoutDefinition);
            }
            catch { }
        }

        private void LoadToolbars()
        {
            // The toolbar definition is an embedded resource whose name is "Evolution." followed
            // by the manager's DefinitionName.
            Stream s = System.Reflection.Assembly.GetExecutingAssembly().
                GetManifestResourceStream("Evolution." + Toolbar.DefinitionName);
            XmlDocument doc = new XmlDocument();
            doc.Load(s);
            // The full definition must be set before plugins load and before the layout is
            // applied, because the layout refers to bars and items that the definition creates.
            Toolbar.Definition = doc.InnerXml;

            //Load plugins here!
            LoadPlugins();

            //Then layout definition
            string s2 = Config.ReturnSetting(ConfigLocation.User, "ToolbarLayout");
            // A null result means no layout has been saved yet, so the default arrangement from
            // the definition stays.
            if (s2 != null) Toolbar.LayoutDefinition = s2;
        }

        /// <summary>
        /// Updates the quick list bar with requests
        /// </summary>
        public void UpdateQuickList(ChangeLocation Location)
        {
            switch (Location)
            {
               // Support changes refresh the task bar only when the contact history panel is the
               // one on show; a change to a panel that is not current is ignored.
               case ChangeLocation.Support:
                    if (pnlCurrent == pnlContactHistory) RefreshTaskBar(pnlCurrent);
                    break;
               // Task changes refresh the task bar only when the tasks panel is current.
               case ChangeLocation.Tasks:
                    if (pnlCurrent == pnlTasks) RefreshTaskBar(pnlCurrent);
                    break;
                // Appointment changes refresh the task bar only when the appointments panel is
                // current; any other ChangeLocation value skips the switch entirely.
                case ChangeLocation.Appointment:
                    if (pnlCurrent == pnlAppointments) RefreshTaskBar(pnlCurrent);
                    break;
            }

            //if the Today view is open, refresh it.
            foreach (Form frm in this.MdiChildren)
            {
                // Only the first frmToday child found is refreshed; if none is open, nothing
                // happens.
                if (frm is frmToday)
                {
                    ((frmToday)frm).DisplayToday();
                    // Stops after the first match, so any further Today windows are not refreshed.
                    break;
                }
            }    
        }

        /// <summary>
        /// Refreshes the list in the first open frmSourceLists child; if no such window is open,
        /// the call does nothing.
        /// </summary>
        public void RefreshSources()
        {
            foreach (Form frm in this.MdiChildren)
            {
                // Only the first matching child is refreshed because the loop breaks on it.
                if (frm is frmSourceLists)
                {
                    ((frmSourceLists)frm).RefreshList();
                    break;
                }
            }    
        }
        #endregion
    }
}
