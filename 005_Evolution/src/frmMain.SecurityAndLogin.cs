/*
 * Builds the main window's per-user state: it shows, hides, enables or disables menu items,
 * task-pane tabs and contact detail tabs from security permissions and per-user database rows, and
 * it logs users in and out. Login suspends layout, loads the toolbars, applies SetSecurity,
 * restores saved settings, then starts the reminder and auto-logout timers. Logout stops those
 * timers and saves the selected task tab, the task filter and the last-checked times that the next
 * Login reads back. The click handlers open edit forms or delete rows for the grid that is on
 * screen, then redisplay it.
 */
namespace Evolution {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Security;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using Caltanex.SQL;
	using Caltanex.Text;
	using System.Windows.Forms.VisualStyles;
	using Microsoft.Win32;
	using Evolution.Windows;
	using DevComponents.DotNetBar;
	using Caltanex;
	
	public partial class frmMain : Form {

		/// <summary>
		/// Applies permissions to the toolbar while layout is suspended. Most items are only
		/// enabled or disabled, so they stay on the menu, but a few are hidden outright. Each
		/// lookup is null-checked because an item may not exist on the loaded toolbar.
		/// </summary>
		private void SetSecurity(){
			this.SuspendLayout();
			this.Toolbar.GetItem("mnuSynchronize").Visible = Program.Remote;
			// The empty user ID is handled apart from real users: it always sees the technical
			// support tools and security policies, while a real user sees policies only with the
			// isAdmin permission.
			if(User.UserID == Guid.Empty){
				Toolbar.GetItem("mnuHelpTechnicalSupportTools").Visible = true;
				if(Toolbar.GetItem("mnuSecurityPolicies") != null)
					Toolbar.GetItem("mnuSecurityPolicies").Visible = true;
			}else{
				Toolbar.GetItem("mnuHelpTechnicalSupportTools").Visible = false;
				if(Toolbar.GetItem("mnuSecurityPolicies") != null)
					Toolbar.GetItem("mnuSecurityPolicies").Visible = Common.ReturnSecurityPermission("isAdmin");
			}
			if(Toolbar.GetItem("mnuEmail")!=null){
				if(Common.ReturnSecurityPermission("Email")){
					Toolbar.GetItem("mnuEmail").Visible = true;
					// With the Email permission the menu item stays visible but is enabled only
					// when the user has at least one UserEmailSettings row; User.canEmail is set
					// true here and never cleared.
					if(Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM UserEmailSettings WHERE UserID = '" + User.UserID + "'",con) == 0){
						Toolbar.GetItem("mnuEmail").Enabled = false;
					}else{
						Toolbar.GetItem("mnuEmail").Enabled = true;
						User.canEmail = true;
					}
				}else{
					Toolbar.GetItem("mnuEmail").Visible = false;
				}
			}
			if(Toolbar.GetItem("mnuAppointmentBook") != null){
				if(Common.ReturnSecurityPermission("Appointments")){
					Toolbar.GetItem("mnuAppointmentBook").Visible = true;
					Toolbar.GetItem("mnuAppointmentBook").Enabled = Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM  UserViews WHERE UserID = '" + User.UserID + "'",con) > 0;
				}else{
					Toolbar.GetItem("mnuAppointmentBook").Visible = false;
				}
			}
			if(Toolbar.GetItem("mnuSynctoOutlook")!=null){
				// The && short-circuits, so the user's UseOutlookSync flag is only queried when
				// the permission is granted; both must be true for the item to show.
				Toolbar.GetItem("mnuSynctoOutlook").Visible = Common.ReturnSecurityPermission("OutlookSync") && Caltanex.SQL.Utils.BoolValue("SELECT UseOutlookSync FROM Users WHERE ID = '" + User.UserID + "'",con);
			}
			if(Toolbar.GetItem("mnuProductsOnLoan") != null){
				Toolbar.GetItem("mnuProductsOnLoan").Enabled = Common.ReturnSecurityPermission("ProductsOnLoan");
			}
			if(Toolbar.GetItem("mnuEmailTemplates") != null){
				Toolbar.GetItem("mnuEmailTemplates").Enabled = Common.ReturnSecurityPermission("EmailTemplates");
			}
			if(Toolbar.GetItem("mnuDocumentTemplates") != null){
				Toolbar.GetItem("mnuDocumentTemplates").Enabled = Common.ReturnSecurityPermission("DocumentTemplates");
			}
			if(Toolbar.GetItem("mnuEnquiries") != null){
				Toolbar.GetItem("mnuEnquiries").Enabled = Common.ReturnSecurityPermission("Enquiries");
			}
			if(Toolbar.GetItem("mnuLeads") != null){
				Toolbar.GetItem("mnuLeads").Enabled = Common.ReturnSecurityPermission("Leads");
			}
			if(Toolbar.GetItem("mnuSuppliers") != null){
				Toolbar.GetItem("mnuSuppliers").Enabled = Common.ReturnSecurityPermission("Suppliers");
			}
			if(Toolbar.GetItem("mnuManufacturers") != null){
				Toolbar.GetItem("mnuManufacturers").Enabled = Common.ReturnSecurityPermission("Manufacturers");
			}
			if(Toolbar.GetItem("mnuDealers") != null){
				Toolbar.GetItem("mnuDealers").Enabled = Common.ReturnSecurityPermission("Dealers");
			}
			if(Toolbar.GetItem("mnuCustomers") != null){
				Toolbar.GetItem("mnuCustomers").Enabled = Common.ReturnSecurityPermission("Customers");
			}
			if(Toolbar.GetItem("mnuGlobalContacts") != null){
				Toolbar.GetItem("mnuGlobalContacts").Enabled = Common.ReturnSecurityPermission("GlobalContacts");
			}
			if(Toolbar.GetItem("mnuPersonalContacts") != null){
				Toolbar.GetItem("mnuPersonalContacts").Enabled = Common.ReturnSecurityPermission("PersonalContacts");
			}
			if(Toolbar.GetItem("mnuProjects") != null){
				Toolbar.GetItem("mnuProjects").Enabled = Common.ReturnSecurityPermission("Projects");
			}
			if(Toolbar.GetItem("mnuGlobalDocuments") != null){
				Toolbar.GetItem("mnuGlobalDocuments").Enabled = Common.ReturnSecurityPermission("GlobalDocuments");
			}
			if(Toolbar.GetItem("mnuProducts") != null){
				Toolbar.GetItem("mnuProducts").Enabled = Common.ReturnSecurityPermission("Products");
			}
			if(Toolbar.GetItem("mnuSupplies") != null){
				// Supplies is governed by the Products permission, not by a permission of its own.
				Toolbar.GetItem("mnuSupplies").Enabled = Common.ReturnSecurityPermission("Products");
			}
			if(Toolbar.GetItem("mnuWarehouses") != null){
				Toolbar.GetItem("mnuWarehouses").Enabled = Common.ReturnSecurityPermission("Warehousing");
			}
			if(Toolbar.GetItem("mnuAccountsPayable") != null){
				Toolbar.GetItem("mnuAccountsPayable").Enabled = Common.ReturnSecurityPermission("AP");
			}
			if(Toolbar.GetItem("mnuEmployees") != null){
				Toolbar.GetItem("mnuEmployees").Enabled = Common.ReturnSecurityPermission("Employees");
			}
			if(Toolbar.GetItem("mnuKnowledgeBase") != null){
				Toolbar.GetItem("mnuKnowledgeBase").Enabled = Common.ReturnSecurityPermission("KnowledgeBase");
			}
			if(Toolbar.GetItem("mnuPunchClock") != null){
				Toolbar.GetItem("mnuPunchClock").Enabled = Common.ReturnSecurityPermission("PunchClock");
			}
			if(Toolbar.GetItem("mnuImportData") != null){
				Toolbar.GetItem("mnuImportData").Enabled = Common.ReturnSecurityPermission("Import");
			}
			if(Toolbar.GetItem("mnuExportData") != null){
				Toolbar.GetItem("mnuExportData").Enabled = Common.ReturnSecurityPermission("Export");
			}
			if(Toolbar.GetItem("mnuBackupRestore") != null){
				Toolbar.GetItem("mnuBackupRestore").Enabled = Common.ReturnSecurityPermission("BackupRestore");
			}
			if(Toolbar.GetItem("mnuCompanySetup") != null){
				Toolbar.GetItem("mnuCompanySetup").Enabled = Common.ReturnSecurityPermission("CompanySetup");
			}
			if(Toolbar.GetItem("mnuDistributionLists") != null){
				Toolbar.GetItem("mnuDistributionLists").Enabled = Common.ReturnSecurityPermission("DistributionLists");
			}
			if(Toolbar.GetItem("mnuSummaryReports") != null){
				Toolbar.GetItem("mnuSummaryReports").Enabled = Common.ReturnSecurityPermission("SummaryReports");
			}
			if(Toolbar.GetItem("mnuOptions") != null){
				Toolbar.GetItem("mnuOptions").Enabled = Common.ReturnSecurityPermission("Options");
			}
			if(Toolbar.GetItem("mnuPressRelations") != null){
				Toolbar.GetItem("mnuPressRelations").Enabled = Common.ReturnSecurityPermission("PressRelations");
			}
			if(Toolbar.GetItem("mnuWebSiteManagement") != null){
				Toolbar.GetItem("mnuWebSiteManagement").Enabled = Common.ReturnSecurityPermission("WebManagement");
			}
			if(Toolbar.GetItem("mnuCustomReportWizard") != null){
				Toolbar.GetItem("mnuCustomReportWizard").Enabled = Common.ReturnSecurityPermission("CustomReportWizard");
			}
			if(Toolbar.GetItem("mnuAddExpense") != null){
				Toolbar.GetItem("mnuAddExpense").Enabled = Common.ReturnSecurityPermission("AddExpense");
			}
			if(Toolbar.GetItem("mnuExpenseReport") != null){
				Toolbar.GetItem("mnuExpenseReport").Enabled = Common.ReturnSecurityPermission("CreateExpenseReport");
			}
			if(Toolbar.GetItem("mnuIncomingShipments") != null){
				Toolbar.GetItem("mnuIncomingShipments").Enabled = Common.ReturnSecurityPermission("IncomingShipments");
			}
			if(Toolbar.GetItem("mnuPriceLists") != null){
				Toolbar.GetItem("mnuPriceLists").Enabled = Common.ReturnSecurityPermission("PriceLists");
			}
			if(Toolbar.GetItem("mnuTerminalSettings") != null){
				Toolbar.GetItem("mnuTerminalSettings").Enabled = Common.ReturnSecurityPermission("TerminalSettings");
			}
			if(Toolbar.GetItem("mnuEvolutionToday") != null){
				Toolbar.GetItem("mnuEvolutionToday").Visible = Common.ReturnSecurityPermission("WorkCenter");
			}
			if(Toolbar.GetItem("mnuProfiles") != null){
				Toolbar.GetItem("mnuProfiles").Visible = Common.ReturnSecurityPermission("Profiles");
			}
			if(Toolbar.GetItem("mnuSourceLists") != null){
				Toolbar.GetItem("mnuSourceLists").Enabled = Common.ReturnSecurityPermission("SourceLists");
			}
			// Reads the task tab saved by Logout, falling back to dcTasks, so the same tab can be
			// reselected below.
			string TaskSelection = Config.ReturnSetting(ConfigLocation.Database,"CurrentTaskItem","dcTasks");
			// Calls run in ascending Position order. Each insert clamps to the current count, so
			// the survivors keep their relative order. For example, with dcTasks and dcProjects
			// denied, dcAppointments asks for slot 2 but lands at slot 0 of an empty bar.
			if(Toolbar.GetItem("dcTasks") != null){ResetTaskList("DockTasks","dcTasks",0,TaskSelection);}
			if(Toolbar.GetItem("dcProjects") != null){ResetTaskList("DockProjects","dcProjects",1,TaskSelection);}
			if(Toolbar.GetItem("dcAppointments") != null){ResetTaskList("DockAppointments","dcAppointments",2,TaskSelection);}
			if(Toolbar.GetItem("dcSupport") != null){ResetTaskList("DockIncidents","dcSupport",3,TaskSelection);}
			if(Toolbar.GetItem("dcFlaggedEmail") != null){ResetTaskList("DockFlaggedEmail","dcFlaggedEmail",4,TaskSelection);}
			if(Toolbar.GetItem("dcExpenseReports") != null){ResetTaskList("DockExpenseReports","dcExpenseReports",5,TaskSelection);}
			if(Toolbar.GetItem("dcOutstandingOrders") != null){ResetTaskList("DockOutstandingOrders","dcOutstandingOrders",6,TaskSelection);}
			if(Toolbar.GetItem("dcWorkOrders") != null){ResetTaskList("DockWorkOrders","dcWorkOrders",7,TaskSelection);}
			if(Toolbar.GetItem("dcAdvancedSearch") != null){ResetTaskList("DockAdvancedSearch","dcAdvancedSearch",8,TaskSelection);
				// Tab visibility is only reconciled when the advanced search pane is permitted;
				// otherwise the contact tabs are left as they were.
				if(Common.ReturnSecurityPermission("DockAdvancedSearch")){
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewDetail")) {
						// Each tab is removed when denied and re-added only if absent. A re-added
						// tab is appended, so after a permission change it can sit at the end
						// rather than in its designed spot.
						this.tabContacts.TabPages.Remove(this.pnlDetails);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlDetails) < 0) {
							this.tabContacts.TabPages.Add(this.pnlDetails);
						}
					}
                    if (!Common.ReturnSecurityPermission("AdvancedSearchAllowViewLead")) {
						this.tabContacts.TabPages.Remove(this.pnlLead);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlLead) < 0) {
							this.tabContacts.TabPages.Add(this.pnlLead);
						}
					}
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewData")) {
						this.tabContacts.TabPages.Remove(this.pnlData);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlData) < 0) {
							this.tabContacts.TabPages.Add(this.pnlData);
						}
					}
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewPersonnel")) {
						this.tabContacts.TabPages.Remove(this.pnlPersonnel);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlPersonnel) < 0) {
							this.tabContacts.TabPages.Add(this.pnlPersonnel);
						}
					}
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewAttributes")) {
						this.tabContacts.TabPages.Remove(this.pnlAttributes);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlAttributes) < 0) {
							this.tabContacts.TabPages.Add(this.pnlAttributes);
						}
					}
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewAppointments")) {
						this.tabContacts.TabPages.Remove(this.pnlContactAppointments);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlContactAppointments) < 0) {
							this.tabContacts.TabPages.Add(this.pnlContactAppointments);
						}
					}
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewTasks")) {
						this.tabContacts.TabPages.Remove(this.pnlContactTasks);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlContactTasks) < 0) {
							this.tabContacts.TabPages.Add(this.pnlContactTasks);
						}
					}
					if(!Common.ReturnSecurityPermission("AdvancedSearchAllowViewCommunications")) {
						this.tabContacts.TabPages.Remove(this.pnlContactCommunications);
					}else{
						if(this.tabContacts.TabPages.IndexOf(this.pnlContactCommunications) < 0) {
							this.tabContacts.TabPages.Add(this.pnlContactCommunications);
						}
					}
				}
			}
			// The task pane menu item shows only if at least one of the nine dock containers
			// survived ResetTaskList, and Refresh follows it.
			Toolbar.GetItem("mnuShowTaskPane").Visible = Toolbar.Bars["dwTasks"].Items.Contains("dcTasks") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcProjects") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcAppointments") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcSupport") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcFlaggedEmail") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcExpenseReports") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcOutstandingOrders") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcWorkOrders") ||
				Toolbar.Bars["dwTasks"].Items.Contains("dcAdvancedSearch"); 
			Toolbar.GetItem("mnuRefresh").Visible = Toolbar.GetItem("mnuShowTaskPane").Visible;
			this.ResumeLayout();
		}
		/// <summary>
		/// Adds or removes one dock container on the dwTasks bar. When the permission is missing,
		/// the container is removed if present. When it is granted, the container is inserted at
		/// Position, capped to the current item count. It is then made the selected tab if it
		/// matches the saved selection. A saved tab whose permission was revoked is simply not
		/// selected, and Login falls back to the first tab.
		/// </summary>
		void ResetTaskList(string SecuritySetting,string ContainerControl,int Position,string SelectedItem){
			if(!Common.ReturnSecurityPermission(SecuritySetting)){
				if(Toolbar.Bars["dwTasks"].Items.Contains(ContainerControl)){
					Toolbar.Bars["dwTasks"].Items.Remove(ContainerControl);
				}
			}else{
				if(!Toolbar.Bars["dwTasks"].Items.Contains(ContainerControl)){
					int Pos = Math.Min(Toolbar.Bars["dwTasks"].Items.Count,Position);
					Toolbar.Bars["dwTasks"].Items.Add(Toolbar.GetItem(ContainerControl),Pos);
				}
				if(ContainerControl == SelectedItem){
					Toolbar.Bars["dwTasks"].Text = Toolbar.Bars["dwTasks"].Items[ContainerControl].Text;
					Toolbar.Bars["dwTasks"].SelectedDockTab = Toolbar.Bars["dwTasks"].Items.IndexOf(ContainerControl);
				}
			}
		}
		/// <summary>
		/// Sets every entry of the list to the indeterminate check state rather than unchecked.
		/// </summary>
		private void clearCombo(System.Windows.Forms.CheckedListBox cb) {
			for (int i = 0; i < cb.Items.Count; i++) {
				cb.SetItemCheckState(i, System.Windows.Forms.CheckState.Indeterminate);
			}
		}
		private void SelectCombo(System.Windows.Forms.CheckedListBox cb) {
			for (int i = 0; i < cb.Items.Count; i++) {
				cb.SetItemChecked(i, true);
			}
		}
		/// <summary>
		/// The auto-logout timer is only enabled when its interval exceeds 1, so an interval of 0
		/// or 1 keeps auto logout off.
		/// </summary>
		public void StartTimers(){
			tReminders.Enabled = true;
			if(tAutoLogout.Interval > 1){
				tAutoLogout.Enabled = true;
			}
			tSyncronize.Enabled = true;
		}
		/// <summary>
		/// Disables all three timers, including the sync timer that Logout leaves running.
		/// </summary>
		public void StopTimers(){
			tReminders.Enabled = false;
			tAutoLogout.Enabled = false;
			tSyncronize.Enabled = false;
		}
		/// <summary>
		/// Layout of the form and the three bars is suspended for the whole rebuild and resumed in
		/// matching calls near the end. SetSecurity runs after LoadToolbars, so its states are
		/// applied to the toolbar as loaded.
		/// </summary>
		public void Login() {
			this.SuspendLayout();
			this.Toolbar.SuspendLayout = true;
			this.Toolbar.Bars["mainmenu"].SuspendLayout();
			this.Toolbar.Bars["Toolbar"].SuspendLayout();
			this.Toolbar.Bars["dwTasks"].SuspendLayout();
			LoadToolbars();
			SetSecurity();
			// The window title starts from the ProgramTitle setting (default Evolution). The
			// division name and the user's full name are then appended, each with its own
			// separator, only when the ShowDivision and ShowUser database settings are true.
			string username = Config.ReturnSetting(ConfigLocation.Application, "ProgramTitle", "Evolution");
			if(ConvertEx.ToBool(Config.ReturnSetting(ConfigLocation.Database,"ShowDivision",false,"false"))){
				Caltanex.Text.StringEx.Append(ref username, SQLUtils.StringValue("CompanyDivisions", "Name",User.CompanyDivisionID), ": ");
			}
			if(ConvertEx.ToBool(Config.ReturnSetting(ConfigLocation.Database,"ShowUser",false,"false"))){
				Caltanex.Text.StringEx.Append(ref username, User.FullName, " - ");
			}
			this.Text = username;
			// Loading is raised while the saved filter is assigned and lowered right after, so
			// code that checks the flag can tell this assignment apart from a user change.
			Loading = true;
			this.cboTaskFilter.Value = Caltanex.ConvertEx.ToInt(
				Evolution.Windows.Config.ReturnSetting(ConfigLocation.Database, "TaskFilter", false, "0")
			);
			Loading = false;
			// If SetSecurity selected no tab, the first remaining tab is selected; with no tabs
			// left at all, the pane is hidden.
			if(Toolbar.Bars["dwTasks"].SelectedDockTab == -1){
				if(Toolbar.Bars["dwTasks"].Items.Count > 0){
					Toolbar.Bars["dwTasks"].SelectedDockTab = 0;
				}else{
					Toolbar.Bars["dwTasks"].Visible = false;
				}
			}
			// pnlCurrent is only taken from the selected tab when empty; Logout clears it so every
			// login picks it up afresh and refreshes it.
			if(pnlCurrent == null && Toolbar.Bars["dwTasks"].SelectedDockTab > -1){
				pnlCurrent = ((Caltanex.Panel)((DockContainerItem) Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab]).Control);
				RefreshTaskBar(pnlCurrent);
			}
			((ButtonItem)Toolbar.GetItem("mnuShowTaskPane")).Checked = Toolbar.Bars["dwTasks"].AutoHide || Toolbar.Bars["dwTasks"].Visible;
			if(frmEmailError != null){frmEmailError.Visible = false;}
			if(frmSyncError != null){frmSyncError.Visible = false;}
			Toolbar.Bars["dwReminders"].Hide();
			Toolbar.Bars["dwReminders"].Hide();
			Toolbar.Bars["mainmenu"].RecalcLayout();
			Toolbar.Bars["Toolbar"].RecalcLayout();
			Toolbar.Bars["dwTasks"].RecalcLayout();
			
			this.Toolbar.Bars["mainmenu"].ResumeLayout();
			this.Toolbar.Bars["Toolbar"].ResumeLayout();
			this.Toolbar.Bars["dwTasks"].ResumeLayout();
			this.Toolbar.SuspendLayout = false;
			this.ResumeLayout();
			// A missing setting defaults to the current UTC time for tasks and incidents, so only
			// later items count as new. Orders default to five years back, so older outstanding
			// orders are still picked up.
			LastChecked = Caltanex.ConvertEx.ToDate(Evolution.Windows.Config.ReturnSetting(ConfigLocation.Database,"TasksLastChecked",DateTime.UtcNow.ToString()));
			LastCheckedIncidents = Caltanex.ConvertEx.ToDate(Evolution.Windows.Config.ReturnSetting(ConfigLocation.Database,"IncidentsLastChecked",DateTime.UtcNow.ToString()));
			LastCheckedOrders = Caltanex.ConvertEx.ToDate(Evolution.Windows.Config.ReturnSetting(ConfigLocation.Database,"OrdersLastChecked",DateTime.UtcNow.AddYears(-5).ToString())); //This is an initial setting in case it is not set in the config table.
			

			//STARTING TIMERS
			clsMain.tAutoLogout = tAutoLogout;
			// Same interval rule as StartTimers. The sync timer is not started here; frmMain_Load
			// starts it through UpdateSync or EnableSyncTimer.
			if(tAutoLogout.Interval > 1){
				tAutoLogout.Enabled = true;
			}
			tReminders.Enabled = true;
			// The tick handler is invoked directly so reminders are checked at once instead of
			// after the first interval.
			tReminders_Tick(tReminders,EventArgs.Empty);
			if(!Program.Remote){
				CheckConflicts();
			}
			// The Today form opens only for a user who has a profile and has ShowToday set; the &&
			// skips the second query when the profile is null.
			if(!Caltanex.Validation.Null(SQLUtils.Value("Users","ProfileID",User.UserID)) && SQLUtils.BoolValue("Users","ShowToday",User.UserID)){
				frmToday fToday = new frmToday(User.UserID);
				fToday.MdiParent = this;
				fToday.Show();
			}
		}
		/// <summary>
		/// Stops the reminder and auto-logout timers before saving, so neither fires during logout.
		/// The sync timer keeps running.
		/// </summary>
		internal void Logout() {
			tReminders.Enabled = false;
			tAutoLogout.Enabled = false;
			SaveToolbars();
			// Any exception while saving is swallowed, so pnlCurrent is still cleared and logout
			// finishes.
			try{
				Toolbar.Bars["dwTasks"].Visible = false;
				this.niIncidents.Visible = false;
				this.niOrders.Visible = false;
				this.niAlerts.Visible = false;
				Evolution.Windows.Config.SaveSetting(ConfigLocation.Database,"TasksLastChecked",LastChecked);
				Evolution.Windows.Config.SaveSetting(ConfigLocation.Database,"IncidentsLastChecked",LastCheckedIncidents);
				Evolution.Windows.Config.SaveSetting(ConfigLocation.Database,"OrdersLastChecked",LastCheckedOrders);
				Evolution.Windows.Config.SaveSetting(ConfigLocation.Database,"TaskFilter",this.cboTaskFilter.Value);
				if(Toolbar.Bars["dwTasks"].SelectedDockTab > -1){
					// Stores the selected dock tab's name under CurrentTaskItem, which SetSecurity
					// reads at the next login to reselect it.
					Evolution.Windows.Config.SaveSetting(ConfigLocation.Database,"CurrentTaskItem",Toolbar.Bars["dwTasks"].Items[Toolbar.Bars["dwTasks"].SelectedDockTab].Name);
				}

                Common.ClearFGs(this, true);

			}catch{}
			pnlCurrent = null;
		}

		private void btnTasksNew_Click(object sender, System.EventArgs e) {
			frmAddTask frmTaskEmail = new Evolution.frmAddTask();
			frmTaskEmail.MdiParent = this;
			frmTaskEmail.Show();	
		}

		private void btnTasksEdit_Click(object sender, System.EventArgs e) {
			// Does nothing when the first selected row is at grid index 1.
			if(fgTasks.Rows.Selected.Count > 0 && fgTasks.Rows.Selected[0].Index == 1) {return;}
			this.Cursor = Cursors.WaitCursor;
			// Before opening the task, clears the isNew flag on the current user's TaskUsers row
			// for it and stamps the modification time and user.
			SQLUtils.ExecuteCmd("UPDATE TaskUsers SET isNew = 0, Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID.ToString() + "' WHERE TaskID = '" + Common.FGID(ref fgTasks).ToString() + "' AND UserID = '" + User.UserID.ToString() + "'");
			
			
			this.niAlerts.Visible = false;

			Evolution.Windows.frmBaseForm ReminderForm = Evolution.Windows.frmBaseForm.CreateInstance(typeof(Evolution.frmAddTask),Common.FGID(ref fgTasks));
			ReminderForm.MdiParent = this;
			ReminderForm.Show();

			this.Cursor = Cursors.Default;
		}

		private void btnTasksDelete_Click(object sender, System.EventArgs e) {
			// && binds tighter than ||, so rows are deleted when confirmations are off, or when
			// they are on and the user answers Yes; the grid is then redisplayed.
			if( User.ConfirmDeletions && MessageBox.Show(this,"Are you sure you wish to delete these task(s)?","Delete Confirmation",MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions){
				Common.DeleteRows(ref fgTasks,"Tasks");
				DisplayTasks();
			}
		}

		private void frmMain_Load(object sender, System.EventArgs e) {
			LoadPlugins();
			
			Evolution.User_Controls.fgSearchCombo s;
			s = new Evolution.User_Controls.fgSearchCombo();
			// The product column gets a search combo editor backed by a product search form;
			// cboPOLProduct gets its own search form built with true instead of false.
			s.DropDownControl = new frmSearchProducts(false);
			fgProductsOwned.Cols["Product"].Editor = s;
			fgProductsOwned.Cols["Product"].DataMap = new DataTableDictionary();
			cboPOLProduct.DropDownControl = new frmSearchProducts(true);
			// On first run the window is maximized and DoEvents lets that take effect before the
			// location is saved. Later runs restore the saved location.
			if(Program.FirstRun){
				this.WindowState = FormWindowState.Maximized;
				Application.DoEvents();
				WindowLayout.SaveWindowLocation(this,ConfigLocation.Application);
			}else{
				WindowLayout.SetWindowLocation(this,ConfigLocation.Application);
			}

			WindowLayout.SetIcons(this);


			
			Application.DoEvents();
			Toolbar.Bars["dwReminders"].DockSide = eDockSide.None;
			Toolbar.Bars["dwReminders"].Visible = false;
			// The reminders bar is floated, hidden and centred in the client area. A 1000x700
			// client with a 400x300 bar puts it at (300,200).
			Toolbar.Bars["dwReminders"].Location = new Point((this.ClientSize.Width-Toolbar.Bars["dwReminders"].Width)/2,(this.ClientSize.Height-Toolbar.Bars["dwReminders"].Height)/2);

			this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems["mnuSynchronize"].Visible = Program.Remote;

			this.Toolbar.Bars["mainmenu"].RecalcLayout();
			this.Toolbar.Bars["Toolbar"].RecalcLayout();
			this.ResumeLayout(true);
			Loading = false;
			// On later runs UpdateOnStartup defaults to true and runs UpdateSync; when it is false
			// only the sync timer is enabled. The first run does neither.
			if(!Program.FirstRun){
				if(ConvertEx.ToBool(Evolution.Windows.Config.ReturnSetting(ConfigLocation.Application,"UpdateOnStartup","true"))){
					UpdateSync();
				}else{
					EnableSyncTimer();
				}
			}
		}

		private void btnProjectsEdit_Click(object sender, System.EventArgs e) {
			// Opens projects filtered to the selected project ID and to rows where the current
			// user is a project member.
			frmProjects fProjects = new frmProjects("Projects.ID = '" + Common.FGID(ref fgProjects).ToString() + "' AND ProjectUsers.UserID = '" + User.UserID + "'");
			fProjects.MdiParent = this;
			fProjects.Show();
		}

		private void btnAppointmentsEdit_Click(object sender, System.EventArgs e) {
			Evolution.Windows.frmBaseForm ReminderForm = Evolution.Windows.frmBaseForm.CreateInstance(typeof(Evolution.frmAddAppointment),Common.FGID(ref fgAppointments));
			ReminderForm.MdiParent = this;
			ReminderForm.Show();
		}

		private void btnIncidentEdit_Click(object sender, System.EventArgs e) {
			this.niIncidents.Visible = false;
			Evolution.Windows.frmBaseForm ReminderForm = Evolution.Windows.frmBaseForm.CreateInstance(typeof(Evolution.frmAddIncident),Common.FGID(ref fgIncidents));
			ReminderForm.MdiParent = this;
			ReminderForm.Show();
		}

		private void btnEmailEdit_Click(object sender, System.EventArgs e) {
			frmEmailView f = new Evolution.frmEmailView(Common.FGID(ref fgEmail),null);
			f.MdiParent = this;
			f.Show();
		}

		private void btnEmailDelete_Click(object sender, System.EventArgs e) {
			if( User.ConfirmDeletions && MessageBox.Show(this,"Are you sure you wish to delete these email(s)?","Delete Confirmation",MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions){
				Common.DeleteRows(ref fgEmail,"Email");
				DisplayEmails();
			}
		}

		private void btnAppointmentsDelete_Click(object sender, System.EventArgs e) {
			// Deletes the whole appointment for all attendees, as the prompt warns, then
			// redisplays the grid; the confirmation rule is the same as for task deletion.
			if( User.ConfirmDeletions && MessageBox.Show(this,"Are you sure you wish to delete these Appointment(s)?\nNote: This will delete the entire appointment, not just your attendance.","Delete Confirmation",MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions){
				Evolution.clsEvolution.DeleteAppointment(ref fgAppointments);
				DisplayAppointments();
			}
		}
	}
}
