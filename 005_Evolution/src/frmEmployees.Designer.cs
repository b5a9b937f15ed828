namespace Evolution
{
    partial class frmEmployees
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployees));
            this.btnSearch = new Caltanex.HiButton();
            this.ilAddRemove = new System.Windows.Forms.ImageList(this.components);
            this.dsUsers = new dsUsers();
            this.daEmployeeResults = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.btnName = new Caltanex.HiButton();
            this.chkEmailSignatureAlways = new Caltanex.CheckBoxXP();
            this.txtNotes = new Caltanex.HTMLEditor();
            this.chkOnLoad = new Caltanex.CheckBoxXP();
            this.upColabrativeDays = new System.Windows.Forms.NumericUpDown();
            this.udPlanningDays = new System.Windows.Forms.NumericUpDown();
            this.txtPhone2Ext = new Caltanex.TextBoxEx();
            this.txtPagerExt = new Caltanex.TextBoxEx();
            this.txtEmailAddress = new Caltanex.TextBoxEx();
            this.dtActivation = new Caltanex.DateCombo();
            this.dtDeActivation = new Caltanex.DateCombo();
            this.dtBirthDate = new Caltanex.DateCombo();
            this.dtAnniversary = new Caltanex.DateCombo();
            this.txtJobTitle = new Caltanex.TextBoxEx();
            this.txtDepartment = new Caltanex.TextBoxEx();
            this.txtAssistant = new Caltanex.TextBoxEx();
            this.txtManager = new Caltanex.TextBoxEx();
            this.txtSIN = new Caltanex.TextBoxEx();
            this.txtSpouse = new Caltanex.TextBoxEx();
            this.txtHomeEmail = new Caltanex.TextBoxEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUserViewsDelete = new Caltanex.HiButton();
            this.btnUserViewsNew = new Caltanex.HiButton();
            this.label33 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnRoleNew = new Caltanex.HiButton();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEmail = new Caltanex.HiButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.btnDivisionDelete = new Caltanex.HiButton();
            this.btnDivisionNew = new Caltanex.HiButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnEditEmailAccount = new Caltanex.HiButton();
            this.btnDeleteEmailAccount = new Caltanex.HiButton();
            this.btnNewEmailAccount = new Caltanex.HiButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnMassHoliday = new Caltanex.HiButton();
            this.btnStreamAvailability = new Caltanex.HiButton();
            this.btnStreamSpecialAvailability = new Caltanex.HiButton();
            this.btnStreamHolidays = new Caltanex.HiButton();
            this.btnStreamDelete = new Caltanex.HiButton();
            this.btnStreamNew = new Caltanex.HiButton();
            this.btnUserDown = new Caltanex.HiButton();
            this.btnUserUp = new Caltanex.HiButton();
            this.btnPlannedNew = new Caltanex.HiButton();
            this.btnAppointmentsDelete = new Caltanex.HiButton();
            this.btnAppointmentsNew = new Caltanex.HiButton();
            this.btnAppointmentsEdit = new Caltanex.HiButton();
            this.btnAppointmentFromPlanned = new Caltanex.HiButton();
            this.btnPlannedFromAppointment = new Caltanex.HiButton();
            this.fgAppointments = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnPersonnelFileEdit = new Caltanex.HiButton();
            this.btnPersonnelFileNew = new Caltanex.HiButton();
            this.btnAddress = new Caltanex.HiButton();
            this.picPhoto = new System.Windows.Forms.PictureBox();
            this.btnPhotoDelete = new Caltanex.HiButton();
            this.btnPhotoNew = new Caltanex.HiButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.daUserViews = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.daUserReports = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand5 = new System.Data.SqlClient.SqlCommand();
            this.txtAddress = new Caltanex.TextBoxEx();
            this.daUserDivisions = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand10 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
            this.daUserEmail = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand11 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand6 = new System.Data.SqlClient.SqlCommand();
            this.daUserStreams = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.txtFind = new Caltanex.TextBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.btnOpenPhoto = new Caltanex.HiButton();
            this.daProductsOnLoan = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.pnlContact = new Caltanex.Panel();
            this.txtFax1 = new Caltanex.TextBoxEx();
            this.txtPager = new Caltanex.TextBoxEx();
            this.txtMobile = new Caltanex.TextBoxEx();
            this.txtPhone2 = new Caltanex.TextBoxEx();
            this.txtPhone1 = new Caltanex.TextBoxEx();
            this.cboOwner = new Caltanex.ComboBoxEx();
            this.cboRole = new Caltanex.ComboBoxEx();
            this.pnlDetails = new Caltanex.Panel();
            this.cboFamilyStatus = new Caltanex.ComboBoxEx();
            this.pnlPreferences = new Caltanex.Panel();
            this.gpOutlookAppointments = new Caltanex.GroupBoxXP();
            this.chkOutlookImportAppointments = new Caltanex.CheckBoxXP();
            this.chkOutlookPushAppointments = new Caltanex.CheckBoxXP();
            this.gpOutlookTasks = new Caltanex.GroupBoxXP();
            this.chkOutlookImportTasks = new Caltanex.CheckBoxXP();
            this.chkOutlookPushTasks = new Caltanex.CheckBoxXP();
            this.gpOutlookContacts = new Caltanex.GroupBoxXP();
            this.chkOutlookEmployeePush = new Caltanex.CheckBoxXP();
            this.chkOutlookAddNew = new Caltanex.CheckBoxXP();
            this.chkOutlookContactGetChanges = new Caltanex.CheckBoxXP();
            this.pnlOutlookPushContacts = new Caltanex.Panel();
            this.rOutlookPushAllContacts = new System.Windows.Forms.RadioButton();
            this.rOutlookPushOwnedContacts = new System.Windows.Forms.RadioButton();
            this.rPushPersonalContacts = new System.Windows.Forms.RadioButton();
            this.rOutlookContactNoPush = new System.Windows.Forms.RadioButton();
            this.chkUseOutlook = new Caltanex.CheckBoxXP();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.cboProfile = new Caltanex.ComboBoxEx();
            this.cboBillingRateProduct = new Caltanex.SearchCombo();
            this.checkBoxXP1 = new Caltanex.CheckBoxXP();
            this.checkBoxXP2 = new Caltanex.CheckBoxXP();
            this.label23 = new System.Windows.Forms.Label();
            this.btnTaskCategoryNew = new Caltanex.HiButton();
            this.btnTerritoryNew = new Caltanex.HiButton();
            this.btnAppointmentCategoryNew = new Caltanex.HiButton();
            this.cboDefaultTerritory = new Caltanex.ComboBoxEx();
            this.label39 = new System.Windows.Forms.Label();
            this.cboAppointmentView = new Caltanex.ComboBoxEx();
            this.chkPromptUpdate = new Caltanex.CheckBoxXP();
            this.chkPromptDelete = new Caltanex.CheckBoxXP();
            this.chkPromptAddNew = new Caltanex.CheckBoxXP();
            this.label38 = new System.Windows.Forms.Label();
            this.cboAppointmentDefaultCategory = new Caltanex.ComboBoxEx();
            this.cboTaskDefaultCategory = new Caltanex.ComboBoxEx();
            this.label35 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chkShowToday = new Caltanex.CheckBoxXP();
            this.checkBoxXP3 = new Caltanex.CheckBoxXP();
            this.checkBoxXP4 = new Caltanex.CheckBoxXP();
            this.pnlSecurity = new Caltanex.Panel();
            this.clbLocations = new System.Windows.Forms.CheckedListBox();
            this.cboUserType = new Caltanex.ComboBoxEx();
            this.fgDivisions = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtPassword = new Caltanex.TextBoxEx();
            this.txtLogin = new Caltanex.TextBoxEx();
            this.label21 = new System.Windows.Forms.Label();
            this.pnlEmailSettings = new Caltanex.Panel();
            this.txtEmailCheck = new Caltanex.NumberEditor();
            this.label20 = new System.Windows.Forms.Label();
            this.fgEmail = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.chkSendPlainText = new Caltanex.CheckBoxXP();
            this.btnEmailRules = new Caltanex.HiButton();
            this.chkEmailSpelling = new Caltanex.CheckBoxXP();
            this.pnlAvailabilityStreams = new Caltanex.Panel();
            this.fgStreams = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlAppointmentBookLayout = new Caltanex.Panel();
            this.fgUserViews = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlAppointments = new Caltanex.Panel();
            this.pnlProductsOnLoan = new Caltanex.Panel();
            this.fgProducts = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnProductEdit = new Caltanex.HiButton();
            this.pnlPersonnelFile = new Caltanex.Panel();
            this.fgPersonnelFile = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlNotes = new Caltanex.Panel();
            this.txtName = new Caltanex.TextBoxEx();
            this.cboSex = new Caltanex.ComboBoxEx();
            this.pnlAttributes = new Caltanex.Panel();
            this.pbAttributes = new Caltanex.PropertyBrowser();
            this.daAttributeList = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.daAttributeListValues = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.daUserAttributes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand7 = new System.Data.SqlClient.SqlCommand();
            this.pnlExpenseReports = new Caltanex.Panel();
            this.btnExpenseReportEdit = new Caltanex.HiButton();
            this.fgExpenseReports = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlOutstandingExpenses = new Caltanex.Panel();
            this.fgExpenses = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnExpensesDelete = new Caltanex.HiButton();
            this.btnExpensesNew = new Caltanex.HiButton();
            this.btnExpensesEdit = new Caltanex.HiButton();
            this.daExpenseReports = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
            this.btnAddressMapPoint = new Caltanex.HiButton();
            this.pnlTasks = new Caltanex.Panel();
            this.fgTasks = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnTasksEdit = new Caltanex.HiButton();
            this.btnTasksNew = new Caltanex.HiButton();
            this.btnTasksDelete = new Caltanex.HiButton();
            this.daTasks = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand12 = new System.Data.SqlClient.SqlCommand();
            this.pnlDocuments = new Caltanex.Panel();
            this.Documents = new Documents();
            ((System.ComponentModel.ISupportInitialize)(this.fgList)).BeginInit();
            this.tabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upColabrativeDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPlanningDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgAppointments)).BeginInit();
            this.pnlContact.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlPreferences.SuspendLayout();
            this.gpOutlookAppointments.SuspendLayout();
            this.gpOutlookTasks.SuspendLayout();
            this.gpOutlookContacts.SuspendLayout();
            this.pnlOutlookPushContacts.SuspendLayout();
            this.pnlSecurity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgDivisions)).BeginInit();
            this.pnlEmailSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgEmail)).BeginInit();
            this.pnlAvailabilityStreams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgStreams)).BeginInit();
            this.pnlAppointmentBookLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgUserViews)).BeginInit();
            this.pnlAppointments.SuspendLayout();
            this.pnlProductsOnLoan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgProducts)).BeginInit();
            this.pnlPersonnelFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgPersonnelFile)).BeginInit();
            this.pnlNotes.SuspendLayout();
            this.pnlAttributes.SuspendLayout();
            this.pnlExpenseReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgExpenseReports)).BeginInit();
            this.pnlOutstandingExpenses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgExpenses)).BeginInit();
            this.pnlTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgTasks)).BeginInit();
            this.pnlDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgList
            // 
            this.fgList.ColumnInfo = "2,0,0,0,0,90,Columns:0{Width:23;Name:\"ID\";" +
    "Caption:\"ID\";Visible:False;DataType:System.Guid;}\t1{Width:58;Name:\"FullName\";" +
    "Caption:\"Full Name\";DataType:System.String;TextAlign:LeftCenter;}\t";
            this.fgList.DataSource = this.dsUsers.EmployeeResults;
            this.fgList.Location = new System.Drawing.Point(3, 32);
            this.fgList.Name = "fgList";
            this.fgList.Rows.Count = 1;
            this.fgList.Size = new System.Drawing.Size(189, 373);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(42, 408);
            this.btnDelete.Name = "btnDelete";
            this.balloonTooltip.SetToolTipText(this.btnDelete, "Deletes the selected item from the list above.");
            this.balloonTooltip.SetToolTipTitle(this.btnDelete, "Delete");
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(3, 408);
            this.btnNew.Name = "btnNew";
            this.balloonTooltip.SetToolTipText(this.btnNew, "Creates a new item.");
            this.balloonTooltip.SetToolTipTitle(this.btnNew, "Add");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(81, 408);
            this.btnPrint.Name = "btnPrint";
            this.balloonTooltip.SetToolTipText(this.btnPrint, "Displays the print dialog that allows you to select the report that you would li" +
        "ke to print based on the current list or item.");
            this.balloonTooltip.SetToolTipTitle(this.btnPrint, "Print");
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.pnlContact);
            this.tabs.Controls.Add(this.pnlDetails);
            this.tabs.Controls.Add(this.pnlPreferences);
            this.tabs.Controls.Add(this.pnlSecurity);
            this.tabs.Controls.Add(this.pnlEmailSettings);
            this.tabs.Controls.Add(this.pnlAvailabilityStreams);
            this.tabs.Controls.Add(this.pnlAppointmentBookLayout);
            this.tabs.Controls.Add(this.pnlAppointments);
            this.tabs.Controls.Add(this.pnlTasks);
            this.tabs.Controls.Add(this.pnlProductsOnLoan);
            this.tabs.Controls.Add(this.pnlPersonnelFile);
            this.tabs.Controls.Add(this.pnlAttributes);
            this.tabs.Controls.Add(this.pnlExpenseReports);
            this.tabs.Controls.Add(this.pnlOutstandingExpenses);
            this.tabs.Controls.Add(this.pnlDocuments);
            this.tabs.Controls.Add(this.pnlNotes);
            this.tabs.Location = new System.Drawing.Point(194, 124);
            this.tabs.Multiline = true;
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 9;
            this.tabs.SelectedTab = this.pnlProductsOnLoan;
            this.tabs.Size = new System.Drawing.Size(616, 320);
            this.tabs.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabs.TabIndex = 15;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlContact,
            this.pnlDetails,
            this.pnlPreferences,
            this.pnlSecurity,
            this.pnlEmailSettings,
            this.pnlAvailabilityStreams,
            this.pnlAppointmentBookLayout,
            this.pnlAppointments,
            this.pnlTasks,
            this.pnlProductsOnLoan,
            this.pnlPersonnelFile,
            this.pnlAttributes,
            this.pnlExpenseReports,
            this.pnlOutstandingExpenses,
            this.pnlDocuments,
            this.pnlNotes});
            this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Users";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(169, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Tag = "Search16";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // ilAddRemove
            // 
            this.ilAddRemove.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilAddRemove.ImageSize = new System.Drawing.Size(32, 32);
            this.ilAddRemove.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAddRemove.ImageStream")));
            this.ilAddRemove.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dsUsers
            // 
            this.dsUsers.DataSetName = "dsUsers";
            this.dsUsers.EnforceConstraints = false;
            this.dsUsers.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // daEmployeeResults
            // 
            this.daEmployeeResults.SelectCommand = this.sqlSelectCommand1;
            this.daEmployeeResults.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Users", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("FullName", "FullName")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, FullName FROM Users WHERE (ID <> \'{00000000-0000-0000-0000-000000000000}\') " +
    "ORDER BY FullName";
            this.sqlSelectCommand1.Connection = this.con;
            // 
            // btnName
            // 
            this.btnName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnName.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnName.Location = new System.Drawing.Point(202, 6);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(60, 22);
            this.btnName.TabIndex = 5;
            this.btnName.Text = "Name";
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // chkEmailSignatureAlways
            // 
            this.chkEmailSignatureAlways.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkEmailSignatureAlways.BackColor = System.Drawing.Color.Transparent;
            this.dataBinding.SetControlProperty(this.chkEmailSignatureAlways, "Checked");
            this.dataBinding.SetDataField(this.chkEmailSignatureAlways, "SignatureAlways");
            this.chkEmailSignatureAlways.Location = new System.Drawing.Point(413, 71);
            this.chkEmailSignatureAlways.Name = "chkEmailSignatureAlways";
            this.chkEmailSignatureAlways.Size = new System.Drawing.Size(135, 20);
            this.chkEmailSignatureAlways.TabIndex = 301;
            this.chkEmailSignatureAlways.Text = "Always sign emails";
            this.chkEmailSignatureAlways.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // txtNotes
            // 
            this.dataBinding.SetControlProperty(this.txtNotes, "HTML");
            this.dataBinding.SetDataField(this.txtNotes, "Note");
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.EditMode = true;
            this.txtNotes.Location = new System.Drawing.Point(0, 0);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.OpenLinksInNewWindow = true;
            this.txtNotes.ShowToolbarInEditMode = true;
            this.txtNotes.Size = new System.Drawing.Size(612, 284);
            this.txtNotes.TabIndex = 0;
            this.txtNotes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNotes_KeyPress);
            this.txtNotes.UserChanged += new Caltanex.UserChangedEventHandler(this.ChangeEvent);
            // 
            // chkOnLoad
            // 
            this.chkOnLoad.BackColor = System.Drawing.Color.Transparent;
            this.chkOnLoad.Checked = true;
            this.chkOnLoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dataBinding.SetControlProperty(this.chkOnLoad, "Checked");
            this.dataBinding.SetDataField(this.chkOnLoad, "checkEmailOnStart");
            this.chkOnLoad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOnLoad.Location = new System.Drawing.Point(413, 53);
            this.chkOnLoad.Name = "chkOnLoad";
            this.chkOnLoad.Size = new System.Drawing.Size(186, 17);
            this.chkOnLoad.TabIndex = 312;
            this.chkOnLoad.Text = "Check email on email start";
            this.chkOnLoad.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // upColabrativeDays
            // 
            this.upColabrativeDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBinding.SetControlProperty(this.upColabrativeDays, "Value");
            this.dataBinding.SetDataField(this.upColabrativeDays, "CollabrativeDays");
            this.upColabrativeDays.Font = new System.Drawing.Font("Tahoma", 10F);
            this.upColabrativeDays.Location = new System.Drawing.Point(229, 50);
            this.upColabrativeDays.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.upColabrativeDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upColabrativeDays.Name = "upColabrativeDays";
            this.upColabrativeDays.Size = new System.Drawing.Size(49, 24);
            this.upColabrativeDays.TabIndex = 1;
            this.upColabrativeDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.upColabrativeDays.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.upColabrativeDays.Validating += new System.ComponentModel.CancelEventHandler(this.ud_Validating);
            // 
            // udPlanningDays
            // 
            this.udPlanningDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBinding.SetControlProperty(this.udPlanningDays, "Value");
            this.dataBinding.SetDataField(this.udPlanningDays, "PlanningDays");
            this.udPlanningDays.Font = new System.Drawing.Font("Tahoma", 10F);
            this.udPlanningDays.Location = new System.Drawing.Point(229, 77);
            this.udPlanningDays.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udPlanningDays.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udPlanningDays.Name = "udPlanningDays";
            this.udPlanningDays.Size = new System.Drawing.Size(49, 24);
            this.udPlanningDays.TabIndex = 2;
            this.udPlanningDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.udPlanningDays.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.udPlanningDays.Validating += new System.ComponentModel.CancelEventHandler(this.ud_Validating);
            // 
            // txtPhone2Ext
            // 
            this.txtPhone2Ext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPhone2Ext.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtPhone2Ext, "Text");
            this.dataBinding.SetDataField(this.txtPhone2Ext, "BusinessExt");
            this.txtPhone2Ext.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPhone2Ext.Location = new System.Drawing.Point(214, 51);
            this.txtPhone2Ext.MaxLength = 6;
            this.txtPhone2Ext.Name = "txtPhone2Ext";
            this.txtPhone2Ext.Size = new System.Drawing.Size(49, 24);
            this.txtPhone2Ext.TabIndex = 18;
            this.txtPhone2Ext.Text = "";
            this.txtPhone2Ext.WordWrap = false;
            // 
            // txtPagerExt
            // 
            this.txtPagerExt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPagerExt.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtPagerExt, "Text");
            this.dataBinding.SetDataField(this.txtPagerExt, "PagerExt");
            this.txtPagerExt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPagerExt.Location = new System.Drawing.Point(214, 101);
            this.txtPagerExt.MaxLength = 6;
            this.txtPagerExt.Name = "txtPagerExt";
            this.txtPagerExt.Size = new System.Drawing.Size(49, 24);
            this.txtPagerExt.TabIndex = 21;
            this.txtPagerExt.Text = "";
            this.txtPagerExt.WordWrap = false;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmailAddress.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtEmailAddress, "Text");
            this.dataBinding.SetDataField(this.txtEmailAddress, "Email");
            this.txtEmailAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailAddress.Location = new System.Drawing.Point(51, 219);
            this.txtEmailAddress.MaxLength = 255;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(559, 24);
            this.txtEmailAddress.TabIndex = 32;
            this.txtEmailAddress.Text = "";
            // 
            // dtActivation
            // 
            this.dtActivation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtActivation.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtActivation.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtActivation, "Value");
            this.dataBinding.SetDataField(this.dtActivation, "ActivationDate");
            this.dtActivation.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtActivation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtActivation.FormatString = "MMM/d/yy";
            this.errorProvider.SetIconAlignment(this.dtActivation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtActivation.Location = new System.Drawing.Point(528, 32);
            this.dtActivation.Name = "dtActivation";
            this.dtActivation.Size = new System.Drawing.Size(107, 24);
            this.dtActivation.TabIndex = 9;
            this.dtActivation.Text = "Mar/19/03";
            this.dtActivation.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtDeActivation
            // 
            this.dtDeActivation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDeActivation.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDeActivation.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtDeActivation, "Value");
            this.dataBinding.SetDataField(this.dtDeActivation, "DeactivationDate");
            this.dtDeActivation.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtDeActivation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDeActivation.FormatString = "MMM/d/yy";
            this.errorProvider.SetIconAlignment(this.dtDeActivation, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtDeActivation.Location = new System.Drawing.Point(528, 58);
            this.dtDeActivation.Name = "dtDeActivation";
            this.dtDeActivation.Size = new System.Drawing.Size(107, 24);
            this.dtDeActivation.TabIndex = 10;
            this.dtDeActivation.Text = "Mar/19/03";
            this.dtDeActivation.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtBirthDate
            // 
            this.dtBirthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtBirthDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtBirthDate.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtBirthDate, "Value");
            this.dataBinding.SetDataField(this.dtBirthDate, "BirthDay");
            this.dtBirthDate.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtBirthDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtBirthDate.FormatString = "MMM/d/yy";
            this.dtBirthDate.Location = new System.Drawing.Point(79, 26);
            this.dtBirthDate.Name = "dtBirthDate";
            this.dtBirthDate.Size = new System.Drawing.Size(91, 24);
            this.dtBirthDate.TabIndex = 0;
            this.dtBirthDate.Text = "Mar/19/03";
            this.dtBirthDate.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtAnniversary
            // 
            this.dtAnniversary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtAnniversary.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtAnniversary.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtAnniversary, "Value");
            this.dataBinding.SetDataField(this.dtAnniversary, "Anniversary");
            this.dtAnniversary.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtAnniversary.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtAnniversary.FormatString = "MMM/d/yy";
            this.dtAnniversary.Location = new System.Drawing.Point(291, 26);
            this.dtAnniversary.Name = "dtAnniversary";
            this.dtAnniversary.Size = new System.Drawing.Size(91, 24);
            this.dtAnniversary.TabIndex = 1;
            this.dtAnniversary.Text = "Mar/19/03";
            this.dtAnniversary.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJobTitle.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtJobTitle, "Text");
            this.dataBinding.SetDataField(this.txtJobTitle, "JobTitle");
            this.txtJobTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtJobTitle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtJobTitle.Location = new System.Drawing.Point(334, 50);
            this.txtJobTitle.MaxLength = 50;
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Size = new System.Drawing.Size(276, 24);
            this.txtJobTitle.TabIndex = 25;
            this.txtJobTitle.Text = "";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepartment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepartment.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtDepartment, "Text");
            this.dataBinding.SetDataField(this.txtDepartment, "Department");
            this.txtDepartment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtDepartment, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtDepartment.Location = new System.Drawing.Point(334, 76);
            this.txtDepartment.MaxLength = 100;
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(276, 24);
            this.txtDepartment.TabIndex = 26;
            this.txtDepartment.Text = "";
            // 
            // txtAssistant
            // 
            this.txtAssistant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAssistant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAssistant.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtAssistant, "Text");
            this.dataBinding.SetDataField(this.txtAssistant, "Assistant");
            this.txtAssistant.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtAssistant, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtAssistant.Location = new System.Drawing.Point(334, 102);
            this.txtAssistant.MaxLength = 100;
            this.txtAssistant.Name = "txtAssistant";
            this.txtAssistant.Size = new System.Drawing.Size(276, 24);
            this.txtAssistant.TabIndex = 27;
            this.txtAssistant.Text = "";
            // 
            // txtManager
            // 
            this.txtManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtManager.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtManager.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtManager, "Text");
            this.dataBinding.SetDataField(this.txtManager, "Manager");
            this.txtManager.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtManager, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtManager.Location = new System.Drawing.Point(334, 128);
            this.txtManager.MaxLength = 100;
            this.txtManager.Name = "txtManager";
            this.txtManager.Size = new System.Drawing.Size(276, 24);
            this.txtManager.TabIndex = 28;
            this.txtManager.Text = "";
            // 
            // txtSIN
            // 
            this.txtSIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSIN.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSIN, "Text");
            this.dataBinding.SetDataField(this.txtSIN, "SIN");
            this.txtSIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtSIN, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtSIN.Location = new System.Drawing.Point(334, 154);
            this.txtSIN.MaxLength = 30;
            this.txtSIN.Name = "txtSIN";
            this.txtSIN.Size = new System.Drawing.Size(248, 24);
            this.txtSIN.TabIndex = 29;
            this.txtSIN.Text = "";
            // 
            // txtSpouse
            // 
            this.txtSpouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpouse.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtSpouse, "Text");
            this.dataBinding.SetDataField(this.txtSpouse, "Spouse");
            this.txtSpouse.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSpouse.Location = new System.Drawing.Point(79, 52);
            this.txtSpouse.MaxLength = 100;
            this.txtSpouse.Name = "txtSpouse";
            this.txtSpouse.Size = new System.Drawing.Size(419, 24);
            this.txtSpouse.TabIndex = 2;
            this.txtSpouse.Text = "";
            // 
            // txtHomeEmail
            // 
            this.txtHomeEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHomeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHomeEmail.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtHomeEmail, "Text");
            this.dataBinding.SetDataField(this.txtHomeEmail, "HomeEmail");
            this.txtHomeEmail.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHomeEmail.Location = new System.Drawing.Point(79, 104);
            this.txtHomeEmail.MaxLength = 255;
            this.txtHomeEmail.Name = "txtHomeEmail";
            this.txtHomeEmail.Size = new System.Drawing.Size(478, 24);
            this.txtHomeEmail.TabIndex = 4;
            this.txtHomeEmail.Text = "";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(5, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 20);
            this.label8.TabIndex = 217;
            this.label8.Text = "Internet";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(2, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(173, 20);
            this.label3.TabIndex = 202;
            this.label3.Text = "Primary Phone Numbers";
            // 
            // btnUserViewsDelete
            // 
            this.btnUserViewsDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserViewsDelete.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnUserViewsDelete.Enabled = false;
            this.btnUserViewsDelete.ImageIndex = 1;
            this.btnUserViewsDelete.Location = new System.Drawing.Point(545, 247);
            this.btnUserViewsDelete.Name = "btnUserViewsDelete";
            this.btnUserViewsDelete.Size = new System.Drawing.Size(36, 36);
            this.btnUserViewsDelete.TabIndex = 209;
            this.btnUserViewsDelete.Tag = "Delete32";
            this.btnUserViewsDelete.Click += new System.EventHandler(this.btnUserViewsDelete_Click);
            // 
            // btnUserViewsNew
            // 
            this.btnUserViewsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUserViewsNew.AutoSize = Caltanex.AutoSizeTypes.Height;
            this.btnUserViewsNew.Location = new System.Drawing.Point(505, 247);
            this.btnUserViewsNew.Name = "btnUserViewsNew";
            this.btnUserViewsNew.Size = new System.Drawing.Size(36, 36);
            this.btnUserViewsNew.TabIndex = 208;
            this.btnUserViewsNew.Tag = "New32";
            this.btnUserViewsNew.Click += new System.EventHandler(this.btnUserViewsNew_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label33.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(11, 108);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(62, 16);
            this.label33.TabIndex = 291;
            this.label33.Text = "Home Email";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(4, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 16);
            this.label15.TabIndex = 289;
            this.label15.Text = "Family Status";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(2, 2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(152, 20);
            this.label16.TabIndex = 285;
            this.label16.Text = "Personal Information";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(34, 58);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(39, 16);
            this.label29.TabIndex = 286;
            this.label29.Text = "Spouse";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label30.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(20, 31);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 16);
            this.label30.TabIndex = 287;
            this.label30.Text = "Birth Date";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label31.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new System.Drawing.Point(222, 31);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(61, 16);
            this.label31.TabIndex = 288;
            this.label31.Text = "Anniversary";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(286, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 16);
            this.label4.TabIndex = 377;
            this.label4.Text = "Superior";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label32.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new System.Drawing.Point(286, 53);
            this.label32.Name = "label32";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
