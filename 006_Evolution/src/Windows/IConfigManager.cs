/*
 * Defines the points where a host configures the Windows client. Provider interfaces return
 * images, names, forms and wizard pages, and several return bit masks naming tabs, menu items,
 * toolbar icons or task-bar items to remove or hide. Each tab and item enum gives None the value 0
 * and its items rising powers of two starting at 2, so values combine with | and are tested with
 * &. An alias reuses an existing bit, so a mask can't tell it apart from its target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Evolution.Windows
{
    /// <summary>
    /// RemoveTabs returns a combination of these; for example Employees | Notes is 4 + 256 = 260.
    /// </summary>
    [Flags]
    public enum CompanyDivisionSetupTabs
    {
        None = 0,
        General = 2,
        Employees = 4,
        ChartOfAccounts = 8,
        SalesTaxes = 16,
        Departments = 32,
        AccountingPreferences = 64,
        ReportSettings = 128,
        Notes = 256,
        Accounts = ChartOfAccounts,
        Reports = ReportSettings
    }

    /// <summary>
    /// It has no Flags attribute, so a combined value prints as a number in ToString; RenameTab
    /// takes one tab at a time.
    /// </summary>
    public enum CompanySetupTabs
    {
        None = 0,
        ContactInfo = 2,
        Divisions = 4,
        Notes = 8,
        AddressTab = ContactInfo,
        DivisionsTab = Divisions,
        NotesTab = Notes
    }

    [Flags]
    public enum ContactWindowTabs
    {
        None = 0,
        Contact = 2,
        Company = 4,
        Lead = 8,
        Sales = 16,
        Custom = 32,
        Personnel = 64,
        ProductLines = 128,
        Projects = 256,
        Tasks = 512,
        Communication = 1024,
        /// <summary>
        /// Support has the same value as Communication. The Obsolete attribute makes the compiler
        /// warn wherever Support is named.
        /// </summary>
        [Obsolete("Use Communication (1024) flag instead")]
        Support = 1024,
        Email = 2048,
        Appointments = 4096,
        RFQs = 8192,
        Quotes = 16384,
        Documents = 32768,
        Notes = 65536,
        Account = 131072,
        WorkOrders = 262144,
        Orders = 524288,
        AR = 1048576,
        AP = 2097152,
        Shipments = 4194304
    }

    [Flags]
    public enum FileMenuItems
    {
        None = 0,
        Synchronize = 2,
        ImportData = 4,
        ExportData = 8,
        BackupRestore = 16,
        CompanySetup = 32,
        SecurityPolicies = 64,
        Exit = 128,
        /// <summary>
        /// Each alias here is the same bit as its target, so hiding Export also hides ExportData.
        /// </summary>
        BackupResore = BackupRestore,
        Export = ExportData,
        Import = ImportData,
        Policies = SecurityPolicies
    }

    public interface IAboutScreenProvider
    {
        Image AboutGraphic { get; }
    }

    public interface ICompanyDivisionSetupProvider
    {
        CompanyDivisionSetupTabs RemoveTabs();
    }

    public interface ICompanySetupProvider
    {
        string RenameTab(CompanySetupTabs RenameTab);
    }

    public interface IContactWindowConfig
    {
        ContactWindowTabs RemoveTabs();
        Form QuoteEdit(Guid QuoteID);
        Form QuoteNew(Guid ContactID);
    }

    public interface IExportProvider
    {
        RadioButton[] ExportOptions();
        void NextClick();
        void BackClick();
        /// <summary>
        /// Both wizard providers have one shape: radio buttons for the options, pages, Next and
        /// Back handlers, and LoadWizard, which receives the chosen button.
        /// </summary>
        Caltanex.Panel[] WizardPages();
        /// <summary>
        /// The wizard is passed by ref, so an implementation may replace the caller's variable and
        /// not only change the object it refers to.
        /// </summary>
        void SetWizard(ref Caltanex.Wizard Wizard);
        void LoadWizard(RadioButton SelectedExport);
    }

    public interface IImportProvider
    {
        RadioButton[] ImportOptions();
        void NextClick();
        void BackClick();
        Caltanex.Panel[] WizardPages();
        void SetWizard(ref Caltanex.Wizard Wizard);
        void LoadWizard(RadioButton SelectedImport);
    }

    public interface ILoginScreenProvider
    {
        Image Background { get; }
        Image LoginButton { get; }
        Image LoginButtonPushed { get; }
        Image CancelButton { get; }
        Image CanelButtonPushed { get; }
        Point LoginButtonLocation { get; }
        Point CancelButtonLocation { get; }
        Point LoginEntryLocation { get; }
        Point PasswordEntryLocation { get; }
        Point DivisionEntryLocation { get; }
        Size ButtonSize { get; }
    }

    public interface IMainWindowConfigurationProvider
    {
        Icon ApplicationIcon { get; }
        string DefaultApplicationName { get; }
        /// <summary>
        /// Each Hide method returns a mask of its own enum; None, which is zero, hides nothing.
        /// </summary>
        ToolbarIcons HideToolbarIcons();
        FileMenuItems HideFileMenuItems();
        ViewMenuItems HideViewMenuItems();
        ToolMenuItems HideToolMenuItems();
        TaskBarItems HideTaskBarItems();
    }

    public interface IMenuProvider
    {
        MainMenuItem[] MenuItems();
        /// <summary>
        /// The clicked item is identified by its name string, and the provider returns a Form for
        /// it.
        /// </summary>
        Form MenuItemClicked(string Name);
    }

    public interface ISplashScreenProvider
    {
        Image SplashGraphic { get; }
        string InitialApplicationName { get; }
    }

    /// <summary>
    /// This is not a flags enum: its members take the default sequence, so File is 0 and Root is 6.
    /// </summary>
    public enum Menus
    {
        File, View, Tools, Help, Custom, None, Root
    }

    /// <summary>
    /// Customers, 1024, is the only item below with no alias; Contacts and TasksDue are one value
    /// in any mask.
    /// </summary>
    [Flags]
    public enum TaskBarItems
    {
        None = 0,
        TasksDue = 2,
        Projects = 4,
        Appointments = 8,
        Support = 16,
        FlaggedEmail = 32,
        OutstandingOrders = 64,
        ExpenseReports = 128,
        OutstandingWorkOrders = 256,
        AdvancedSearch = 512,
        Customers = 1024,
        // The names the main window tests, each for the task item that it removes.
        Contacts = TasksDue,
        Email = Appointments,
        Expenses = ExpenseReports,
        Flagged = FlaggedEmail,
        Orders = OutstandingOrders,
        WorkOrders = OutstandingWorkOrders
    }

    [Flags]
    public enum ToolMenuItems
    {
        None = 0,
        ChangePassword = 2,
        Teams = 4,
        CreateOrder = 8,
        CreateExpenseReport = 16,
        WebSiteManagement = 32,
        PressRelations = 64,
        PriceLists = 128,
        PunchInOut = 256,
        SummaryReports = 512,
        CustomReportWizard = 1024,
        Options = 2048,
        TerminalSettings = 4096,
        IncomingShipments = 8192,
        DistributionLists = 16384,
        Expenses = CreateExpenseReport,
        PunchClock = PunchInOut,
        ReportingWizard = CustomReportWizard,
        Sales = SummaryReports,
        SystemSettings = Options
    }

    /// <summary>
    /// ToolbarIcons and ViewMenuItems give the same names the same bits from Enquiries (2) to
    /// KnowledgeBase (262144), so a cast between them keeps those items. ViewMenuItems adds
    /// SourceLists at 524288.
    /// </summary>
    [Flags]
    public enum ToolbarIcons
    {
        None = 0,
        Enquiries = 2,
        Leads = 4,
        Customers = 8,
        GlobalContacts = 16,
        PersonalContacts = 32,
        Email = 64,
        AppointmentBook = 128,
        Projects = 256,
        GlobalDocuments = 512,
        Suppliers = 1024,
        Manufacturers = 2048,
        Warehouses = 4096,
        Products = 8192,
        Dealers = 16384,
        GL = 32768,
        Employees = 65536,
        PunchClock = 131072,
        KnowledgeBase = 262144,
        Accounting = GL,
        Appointments = AppointmentBook,
        Contacts = GlobalContacts,
        Warehouse = Warehouses
    }

    [Flags]
    public enum ViewMenuItems
    {
        None = 0,
        Enquiries = 2,
        Leads = 4,
        Customers = 8,
        GlobalContacts = 16,
        PersonalContacts = 32,
        Email = 64,
        AppointmentBook = 128,
        Projects = 256,
        GlobalDocuments = 512,
        Suppliers = 1024,
        Manufacturers = 2048,
        Warehouses = 4096,
        Products = 8192,
        Dealers = 16384,
        GL = 32768,
        Employees = 65536,
        PunchClock = 131072,
        KnowledgeBase = 262144,
        SourceLists = 524288,
        /// <summary>
        /// Expenses uses GL's bit, 32768, so it can't be hidden apart from GL.
        /// </summary>
        Appointments = AppointmentBook,
        Expenses = GL,
        Warehouse = Warehouses
    }
}
