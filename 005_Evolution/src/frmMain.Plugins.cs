/*
 * Applies plugin-supplied settings to the main form and adds plugin menus. LoadPlugins first takes
 * the first IMainWindowConfigurationProvider type found. It sets the icon and title from it, and
 * removes toolbar buttons, File/View/Tools entries and task entries whose flags that provider
 * returns. It then creates an instance of each IMenuProvider, stores it in MenuProviders, and
 * inserts its menu items either at the top level or under an existing menu found by name.
 * SetSyncTime separately turns the tSyncronize timer off, or sets its period from a number of
 * minutes.
 */
using System;

namespace Evolution
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Removals look items up by fixed names in the "Toolbar" and "mainmenu" bars, so those
        /// bars and items must already exist when this runs. Configuration removals happen before
        /// plugin menu items are added, so a plugin item that reuses a removed name is not affected
        /// by the hide flags.
        /// </summary>
        public void LoadPlugins()
        {
            // If no configuration provider type is found, the loop body never runs and the form
            // keeps its designer icon, title and full set of menus.
            Type[] plugins = Evolution.PluginManager.PluginManager.GetPlugins(typeof(Evolution.Windows.IMainWindowConfigurationProvider));
            foreach (Type plugin in plugins)
            {
                // CreateInstance's result is cast directly to the provider interface, so the rest
                // of the loop relies on the created object implementing it.
                Evolution.Windows.IMainWindowConfigurationProvider p = (Evolution.Windows.IMainWindowConfigurationProvider)Evolution.PluginManager.PluginManager.CreateInstance(plugin);
                // A null icon leaves the form's existing icon in place rather than clearing it.
                if (p.ApplicationIcon != null)
                    this.Icon = p.ApplicationIcon;

                #region Hide Toolbar Icons

                // Each Hide... method returns a flags value, and each test below checks one flag
                // with (value & Flag) == Flag. For example, if HideToolbarIcons returns Warehouse
                // | Email, only the Warehouse and Email tests pass, so only mnuWarehouses and
                // mnuEmail are removed. A zero result removes nothing.
                Evolution.Windows.ToolbarIcons ti;
                ti = p.HideToolbarIcons();
                // Toolbar buttons are removed from the top-level Items of the bar named "Toolbar"
                // by item name. The View menu removals further down act on mnuView's sub-items, so
                // hiding a toolbar button does not hide the matching View entry.
                if ((ti & Evolution.Windows.ToolbarIcons.Warehouse) == Evolution.Windows.ToolbarIcons.Warehouse)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuWarehouses");
                }
                // The flag name and the item name do not always match. Accounting removes the
                // mnuAccountsPayable button.
                if ((ti & Evolution.Windows.ToolbarIcons.Accounting) == Evolution.Windows.ToolbarIcons.Accounting)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuAccountsPayable");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Appointments) == Evolution.Windows.ToolbarIcons.Appointments)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuAppointmentBook");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Customers) == Evolution.Windows.ToolbarIcons.Customers)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuCustomers");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Dealers) == Evolution.Windows.ToolbarIcons.Dealers)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuDealers");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Email) == Evolution.Windows.ToolbarIcons.Email)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuEmail");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Employees) == Evolution.Windows.ToolbarIcons.Employees)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuEmployees");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Enquiries) == Evolution.Windows.ToolbarIcons.Enquiries)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuEnquiries");
                }
                // Contacts removes mnuGlobalContacts; PersonalContacts below has its own flag and
                // item.
                if ((ti & Evolution.Windows.ToolbarIcons.Contacts) == Evolution.Windows.ToolbarIcons.Contacts)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuGlobalContacts");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.GlobalDocuments) == Evolution.Windows.ToolbarIcons.GlobalDocuments)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuGlobalDocuments");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.KnowledgeBase) == Evolution.Windows.ToolbarIcons.KnowledgeBase)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuKnowledgeBase");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Leads) == Evolution.Windows.ToolbarIcons.Leads)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuLeads");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Manufacturers) == Evolution.Windows.ToolbarIcons.Manufacturers)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuManufacturers");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.PersonalContacts) == Evolution.Windows.ToolbarIcons.PersonalContacts)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuPersonalContacts");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Products) == Evolution.Windows.ToolbarIcons.Products)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuProducts");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Projects) == Evolution.Windows.ToolbarIcons.Projects)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuProjects");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.PunchClock) == Evolution.Windows.ToolbarIcons.PunchClock)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuPunchClock");
                }
                if ((ti & Evolution.Windows.ToolbarIcons.Suppliers) == Evolution.Windows.ToolbarIcons.Suppliers)
                {
                    this.Toolbar.Bars["Toolbar"].Items.Remove("mnuSuppliers");
                }

                #endregion

                #region Hide File Menu Items
                // File menu entries are removed from the SubItems of mnuFile inside the "mainmenu"
                // bar, not from the toolbar.
                Evolution.Windows.FileMenuItems fmi;
                fmi = p.HideFileMenuItems();
                // BackupResore is the enum member's name as declared, and it maps to the
                // mnuBackupRestore entry.
                if ((fmi & Evolution.Windows.FileMenuItems.BackupResore) == Evolution.Windows.FileMenuItems.BackupResore)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuBackupRestore");
                }
                if ((fmi & Evolution.Windows.FileMenuItems.CompanySetup) == Evolution.Windows.FileMenuItems.CompanySetup)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuCompanySetup");
                }
                if ((fmi & Evolution.Windows.FileMenuItems.Exit) == Evolution.Windows.FileMenuItems.Exit)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuExit");
                }
                if ((fmi & Evolution.Windows.FileMenuItems.Export) == Evolution.Windows.FileMenuItems.Export)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuExportData");
                }
                if ((fmi & Evolution.Windows.FileMenuItems.Import) == Evolution.Windows.FileMenuItems.Import)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuImportData");
                }
                // Policies maps to mnuSecurityPolicies.
                if ((fmi & Evolution.Windows.FileMenuItems.Policies) == Evolution.Windows.FileMenuItems.Policies)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuSecurityPolicies");
                }
                if ((fmi & Evolution.Windows.FileMenuItems.Synchronize) == Evolution.Windows.FileMenuItems.Synchronize)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuFile"].SubItems.Remove("mnuSynchronize");
                }
                #endregion

                #region Hide View Menu Items
                // The View menu repeats many toolbar item names, such as mnuCustomers and
                // mnuLeads. These are looked up under mnuView, so a plugin must set the flag in
                // both HideToolbarIcons and HideViewMenuItems to hide both places.
                Evolution.Windows.ViewMenuItems vmi;
                vmi = p.HideViewMenuItems();
                if ((vmi & Evolution.Windows.ViewMenuItems.Appointments) == Evolution.Windows.ViewMenuItems.Appointments)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuAppointmentBook");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Customers) == Evolution.Windows.ViewMenuItems.Customers)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuCustomers");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Dealers) == Evolution.Windows.ViewMenuItems.Dealers)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuDealers");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Email) == Evolution.Windows.ViewMenuItems.Email)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuEmail");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Employees) == Evolution.Windows.ViewMenuItems.Employees)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuEmployees");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Enquiries) == Evolution.Windows.ViewMenuItems.Enquiries)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuEnquiries");
                }
                // Expenses in the View menu maps to mnuAccountsPayable, the same name the
                // toolbar's Accounting flag removes.
                if ((vmi & Evolution.Windows.ViewMenuItems.Expenses) == Evolution.Windows.ViewMenuItems.Expenses)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuAccountsPayable");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.GlobalContacts) == Evolution.Windows.ViewMenuItems.GlobalContacts)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuGlobalContacts");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.GlobalDocuments) == Evolution.Windows.ViewMenuItems.GlobalDocuments)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuGlobalDocuments");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.KnowledgeBase) == Evolution.Windows.ViewMenuItems.KnowledgeBase)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuKnowledgeBase");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Leads) == Evolution.Windows.ViewMenuItems.Leads)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuLeads");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Manufacturers) == Evolution.Windows.ViewMenuItems.Manufacturers)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuManufacturers");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.PersonalContacts) == Evolution.Windows.ViewMenuItems.PersonalContacts)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuPersonalContacts");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Products) == Evolution.Windows.ViewMenuItems.Products)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuProducts");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Projects) == Evolution.Windows.ViewMenuItems.Projects)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuProjects");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.SourceLists) == Evolution.Windows.ViewMenuItems.SourceLists)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuSourceLists");
                }
                if ((vmi & Evolution.Windows.ViewMenuItems.Suppliers) == Evolution.Windows.ViewMenuItems.Suppliers)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuSuppliers");
                }
                // Warehouse maps to mnuWarehouses, matching the toolbar flag of the same name.
                if ((vmi & Evolution.Windows.ViewMenuItems.Warehouse) == Evolution.Windows.ViewMenuItems.Warehouse)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuView"].SubItems.Remove("mnuWarehouses");
                }
                #endregion

                #region Hide Tool Menu Items
                // Tools menu entries are removed from mnuTools under the "mainmenu" bar.
                Evolution.Windows.ToolMenuItems tmi;
                tmi = p.HideToolMenuItems();
                if ((tmi & Evolution.Windows.ToolMenuItems.ChangePassword) == Evolution.Windows.ToolMenuItems.ChangePassword)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuChangePassword");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.Expenses) == Evolution.Windows.ToolMenuItems.Expenses)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuExpenseReport");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.IncomingShipments) == Evolution.Windows.ToolMenuItems.IncomingShipments)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuIncomingShipments");
                }
                // ReportingWizard maps to mnuCustomReportWizard.
                if ((tmi & Evolution.Windows.ToolMenuItems.ReportingWizard) == Evolution.Windows.ToolMenuItems.ReportingWizard)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuCustomReportWizard");
                }
                // SystemSettings maps to mnuOptions.
                if ((tmi & Evolution.Windows.ToolMenuItems.SystemSettings) == Evolution.Windows.ToolMenuItems.SystemSettings)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuOptions");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.PressRelations) == Evolution.Windows.ToolMenuItems.PressRelations)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuPressRelations");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.PriceLists) == Evolution.Windows.ToolMenuItems.PriceLists)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuPriceLists");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.PunchClock) == Evolution.Windows.ToolMenuItems.PunchClock)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuPunchClock");
                }
                // Sales maps to mnuSummaryReports.
                if ((tmi & Evolution.Windows.ToolMenuItems.Sales) == Evolution.Windows.ToolMenuItems.Sales)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuSummaryReports");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.DistributionLists) == Evolution.Windows.ToolMenuItems.DistributionLists)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuDistributionLists");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.TerminalSettings) == Evolution.Windows.ToolMenuItems.TerminalSettings)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuTerminalSettings");
                }
                if ((tmi & Evolution.Windows.ToolMenuItems.WebSiteManagement) == Evolution.Windows.ToolMenuItems.WebSiteManagement)
                {
                    this.Toolbar.Bars["mainmenu"].Items["mnuTools"].SubItems.Remove("mnuWebSiteManagement");
                }
                #endregion

                #region Hide TaskBar Items
                // Task entries live under the mnuTasks item of the "Toolbar" bar, not the main
                // menu.
                Evolution.Windows.TaskBarItems tbi;
                tbi = p.HideTaskBarItems();
                // Contacts and Customers both name mnuTaskTasksDue, so setting either flag hides
                // that entry. Setting both performs a second Remove on the same name.
                if ((tbi & Evolution.Windows.TaskBarItems.Contacts) == Evolution.Windows.TaskBarItems.Contacts)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskTasksDue");
                }
                if ((tbi & Evolution.Windows.TaskBarItems.Customers) == Evolution.Windows.TaskBarItems.Customers)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskTasksDue");
                }
                // Email maps to mnuTaskAppointments.
                if ((tbi & Evolution.Windows.TaskBarItems.Email) == Evolution.Windows.TaskBarItems.Email)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskAppointments");
                }
                if ((tbi & Evolution.Windows.TaskBarItems.Expenses) == Evolution.Windows.TaskBarItems.Expenses)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskExpenseReports");
                }
                // Flagged maps to mnuTaskFlaggedEmail.
                if ((tbi & Evolution.Windows.TaskBarItems.Flagged) == Evolution.Windows.TaskBarItems.Flagged)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskFlaggedEmail");
                }
                if ((tbi & Evolution.Windows.TaskBarItems.Orders) == Evolution.Windows.TaskBarItems.Orders)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskOutstandingOrders");
                }
                if ((tbi & Evolution.Windows.TaskBarItems.WorkOrders) == Evolution.Windows.TaskBarItems.WorkOrders)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskWorkOrders");
                }
                if ((tbi & Evolution.Windows.TaskBarItems.Projects) == Evolution.Windows.TaskBarItems.Projects)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskProjects");
                }
                if ((tbi & Evolution.Windows.TaskBarItems.Support) == Evolution.Windows.TaskBarItems.Support)
                {
                    this.Toolbar.Bars["Toolbar"].Items["mnuTasks"].SubItems.Remove("mnuTaskSupportIncidents");
                }
                
                #endregion

                // The title is overwritten from the provider on every run of this block, with no
                // check on the returned value.
                this.Text = p.DefaultApplicationName;

                // The break ends the loop after the first provider type, so any further
                // configuration providers returned by GetPlugins are ignored.
                break;
                
            }

            //Load Menu Providers
            plugins = Evolution.PluginManager.PluginManager.GetPlugins(typeof(Evolution.Windows.IMenuProvider));
            // Unlike the configuration loop, this loop has no break, so every menu provider type
            // found is instantiated and its items are added in the order GetPlugins returns them.
            foreach (Type plugin in plugins)
            {
                Evolution.Windows.IMenuProvider p = (Evolution.Windows.IMenuProvider)Evolution.PluginManager.PluginManager.CreateInstance(plugin);
                // The instance is added to MenuProviders before its items are read, so it stays in
                // the list even if adding its items fails later.
                MenuProviders.Add(p);
                Evolution.Windows.MainMenuItem[] mi = p.MenuItems();
                foreach (Evolution.Windows.MainMenuItem m in mi)
                {
                    // Root items become new top-level entries of "mainmenu", inserted at index
                    // m.Position. A plugin therefore controls where its item sits among the
                    // built-in menus.
                    if (m.ParentMenu == Evolution.Windows.Menus.Root)
                    {
                        // Each new ButtonItem gets the plugin's Name and Text. Sub-items have no
                        // position and are appended to the end of their parent's SubItems.
                        this.Toolbar.Bars["mainmenu"].Items.Add(new DevComponents.DotNetBar.ButtonItem(m.Name, m.Text), m.Position);

                    }
                    else
                    {
                        // bi stays null if ParentMenu matches no case in the switch, or if the
                        // lookup below fails.
                        DevComponents.DotNetBar.ButtonItem bi = null;
                        // GetItem's result is cast to ButtonItem. If that cast or the lookup
                        // throws, the empty catch swallows it and bi remains null.
                        try
                        {
                            switch (m.ParentMenu)
                            {
                                case Evolution.Windows.Menus.File:
                                    bi = (DevComponents.DotNetBar.ButtonItem)this.Toolbar.GetItem("mnuFile");
                                    break;
                                case Evolution.Windows.Menus.View:
                                    bi = (DevComponents.DotNetBar.ButtonItem)this.Toolbar.GetItem("mnuView");
                                    break;
                                case Evolution.Windows.Menus.Tools:
                                    bi = (DevComponents.DotNetBar.ButtonItem)this.Toolbar.GetItem("mnuTools");
                                    break;
                                case Evolution.Windows.Menus.Help:
                                    bi = (DevComponents.DotNetBar.ButtonItem)this.Toolbar.GetItem("mnuHelp");
                                    break;
                                case Evolution.Windows.Menus.Custom:
                                    // Custom parents are found by the plugin-supplied
                                    // CustomParentMenu name. This lets a plugin nest items under
                                    // any existing ButtonItem, including one added earlier in this
                                    // loop by a Root item.
                                    bi = (DevComponents.DotNetBar.ButtonItem)this.Toolbar.GetItem(m.CustomParentMenu);
                                    break;
                            }
                        }
                        catch { }
                        // When no parent was found, the item is silently skipped. No error reaches
                        // the plugin or the user.
                        if (bi != null)
                            bi.SubItems.Add(new DevComponents.DotNetBar.ButtonItem(m.Name, m.Text));
                    }
                }

            }
        }
		/// <summary>
		/// Time is a number of minutes, and zero turns synchronisation off. For example, Time = 15
		/// gives 15 * 1000 * 60 = 900000 milliseconds. The product exceeds the int range for any
		/// Time above 35791.
		/// </summary>
		public void SetSyncTime(int Time)
		{
			if(Time == 0)
			{
				// Disabling returns early and leaves the previous Interval untouched, so a later
				// non-zero call fully replaces it.
				this.tSyncronize.Enabled = false;
				return;
			}
			else
			{
				// The timer is stopped before Interval changes and started again afterward, so it
				// runs with the new period rather than continuing the old one.
				this.tSyncronize.Enabled = false;
				this.tSyncronize.Interval = Time*1000*60;
				this.tSyncronize.Enabled = true;
			}
		}

	}
}
