namespace Evolution
{
    public partial class frmAddInvoice : Evolution.Windows.frmDefaultDialog
    {


        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddInvoice));
            this.gbAllocation = new Caltanex.GroupBoxXP();
            this.cboSalesRep = new Caltanex.ComboBoxEx();
            this.txtNote = new Caltanex.TextBoxEx();
            this.cboTo = new Caltanex.SearchCombo();
            this.cboFrom = new Caltanex.ComboBoxEx();
            this.dtInvoice = new Caltanex.DateCombo();
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cboBDCRep = new Caltanex.ComboBoxEx();
            this.txtPO = new Caltanex.TextBoxEx();
            this.cboWarehouse = new Caltanex.ComboBoxEx();
            this.lblEnteredBy = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dtEntry = new Caltanex.DateCombo();
            this.cboTerms = new Caltanex.ComboBoxEx();
            this.frmAddInvoiceds = new frmAddInvoiceds();
            this.gbItems = new Caltanex.GroupBoxXP();
            this.btnDiscount = new Caltanex.HiButton();
            this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnDelete = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.chkComplete = new Caltanex.CheckBoxXP();
            this.daInvoiceDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.txtMessage = new Caltanex.TextBoxEx();
            this.txtSubTotal = new Caltanex.NumberEditor();
            this.txtTax1 = new Caltanex.NumberEditor();
            this.txtGrandTotal = new Caltanex.NumberEditor();
            this.txtTax2 = new Caltanex.NumberEditor();
            this.chkTax1 = new Caltanex.CheckBoxXP();
            this.chkTax2 = new Caltanex.CheckBoxXP();
            this.txtShippingCost = new Caltanex.NumberEditor();
            this.txtDeductionsPost = new Caltanex.NumberEditor();
            this.txtDeductionsPre = new Caltanex.NumberEditor();
            this.tabs = new Caltanex.XPTabControl();
            this.pnlInstructions = new Caltanex.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPreTax = new Caltanex.Panel();
            this.btnPreDelete = new Caltanex.HiButton();
            this.btnPreNew = new Caltanex.HiButton();
            this.fgPreTax = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlPostTax = new Caltanex.Panel();
            this.btnPostDelete = new Caltanex.HiButton();
            this.btnPostNew = new Caltanex.HiButton();
            this.fgPostTax = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlTradeins = new Caltanex.Panel();
            this.btnTradeInDelete = new Caltanex.HiButton();
            this.btnTradeInNew = new Caltanex.HiButton();
            this.fgTradeIns = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtTradeIns = new Caltanex.NumberEditor();
            this.daTradeIns = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.daPreDeductions = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
            this.daPostDeductions = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand4 = new System.Data.SqlClient.SqlCommand();
            this.daSerialNos = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand5 = new System.Data.SqlClient.SqlCommand();
            this.gbAllocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddInvoiceds)).BeginInit();
            this.gbItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
            this.tabs.SuspendLayout();
            this.pnlInstructions.SuspendLayout();
            this.pnlPreTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgPreTax)).BeginInit();
            this.pnlPostTax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgPostTax)).BeginInit();
            this.pnlTradeins.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgTradeIns)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 536);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.TabIndex = 10;
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
                    "his item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 533);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(847, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(657, 536);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 15;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.Location = new System.Drawing.Point(657, 536);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(735, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 16;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(735, 536);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 13;
            // 
            // chkPrint
            // 
            this.chkPrint.Enabled = false;
            this.chkPrint.Location = new System.Drawing.Point(599, 544);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.TabIndex = 12;
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Invoices";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // gbAllocation
            // 
            this.gbAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAllocation.Controls.Add(this.cboSalesRep);
            this.gbAllocation.Controls.Add(this.txtNote);
            this.gbAllocation.Controls.Add(this.cboTo);
            this.gbAllocation.Controls.Add(this.cboFrom);
            this.gbAllocation.Controls.Add(this.dtInvoice);
            this.gbAllocation.Controls.Add(this.lblInvoiceNo);
            this.gbAllocation.Controls.Add(this.label8);
            this.gbAllocation.Controls.Add(this.cboBDCRep);
            this.gbAllocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbAllocation.Location = new System.Drawing.Point(3, 0);
            this.gbAllocation.Name = "gbAllocation";
            this.gbAllocation.Size = new System.Drawing.Size(809, 106);
            this.gbAllocation.TabIndex = 0;
            this.gbAllocation.TabStop = false;
            this.gbAllocation.Text = "Invoice Information";
            // 
            // cboSalesRep
            // 
            this.cboSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboSalesRep.Caption = "Sales Rep";
            this.cboSalesRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboSalesRep, "Value");
            this.dataBinding.SetDataField(this.cboSalesRep, "SalesRepID");
            this.cboSalesRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboSalesRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboSalesRep.Location = new System.Drawing.Point(648, 46);
            this.cboSalesRep.Name = "cboSalesRep";
            this.cboSalesRep.NullValue = ((object)(resources.GetObject("cboSalesRep.NullValue")));
            this.cboSalesRep.SelectedItem = null;
            this.cboSalesRep.Size = new System.Drawing.Size(154, 24);
            this.cboSalesRep.TabIndex = 4;
            this.cboSalesRep.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboSalesRep.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNote.Caption = "Note";
            this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtNote, "Text");
            this.dataBinding.SetDataField(this.txtNote, "Note");
            this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtNote.Location = new System.Drawing.Point(76, 72);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(726, 24);
            this.txtNote.TabIndex = 5;
            this.txtNote.Text = "";
            // 
            // cboTo
            // 
            this.cboTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTo.Caption = "To";
            this.cboTo.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboTo, "Value");
            this.dataBinding.SetDataField(this.cboTo, "BillToMemberID");
            this.cboTo.DropDownControl = null;
            this.cboTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTo.Location = new System.Drawing.Point(356, 20);
            this.cboTo.Name = "cboTo";
            this.cboTo.Size = new System.Drawing.Size(233, 24);
            this.cboTo.TabIndex = 1;
            this.cboTo.ValueChanged += new System.EventHandler(this.cboTo_ValueChanged);
            this.cboTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboFrom
            // 
            this.cboFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboFrom.Caption = "From";
            this.cboFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboFrom, "Value");
            this.dataBinding.SetDataField(this.cboFrom, "CompanyDivisionID");
            this.cboFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboFrom.Location = new System.Drawing.Point(76, 20);
            this.cboFrom.Name = "cboFrom";
            this.cboFrom.NullValue = ((object)(resources.GetObject("cboFrom.NullValue")));
            this.cboFrom.SelectedItem = null;
            this.cboFrom.Size = new System.Drawing.Size(230, 24);
            this.cboFrom.TabIndex = 0;
            this.cboFrom.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboFrom.ValueChanged += new System.EventHandler(this.cboFrom_ValueChanged);
            this.cboFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtInvoice
            // 
            this.dtInvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtInvoice.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInvoice.Caption = "Invoice Date";
            this.dtInvoice.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtInvoice, "Value");
            this.dataBinding.SetDataField(this.dtInvoice, "InvoiceDate");
            this.dtInvoice.Date = new System.DateTime(((long)(0)));
            this.dtInvoice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInvoice.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtInvoice, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtInvoice.Location = new System.Drawing.Point(76, 46);
            this.dtInvoice.Name = "dtInvoice";
            this.dtInvoice.Size = new System.Drawing.Size(116, 24);
            this.dtInvoice.TabIndex = 2;
            this.dtInvoice.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceNo.BackColor = System.Drawing.Color.Gray;
            this.lblInvoiceNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataBinding.SetControlProperty(this.lblInvoiceNo, "Text");
            this.dataBinding.SetDataField(this.lblInvoiceNo, "Invoice#");
            this.lblInvoiceNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceNo.ForeColor = System.Drawing.Color.White;
            this.lblInvoiceNo.Location = new System.Drawing.Point(694, 20);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Size = new System.Drawing.Size(108, 24);
            this.lblInvoiceNo.TabIndex = 69;
            this.lblInvoiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(638, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 17);
            this.label8.TabIndex = 58;
            this.label8.Text = "Invoice #";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBDCRep
            // 
            this.cboBDCRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboBDCRep.Caption = "BDC Rep";
            this.cboBDCRep.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboBDCRep, "Value");
            this.dataBinding.SetDataField(this.cboBDCRep, "BDCRepID");
            this.cboBDCRep.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboBDCRep, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboBDCRep.Location = new System.Drawing.Point(435, 46);
            this.cboBDCRep.Name = "cboBDCRep";
            this.cboBDCRep.NullValue = ((object)(resources.GetObject("cboBDCRep.NullValue")));
            this.cboBDCRep.SelectedItem = null;
            this.cboBDCRep.Size = new System.Drawing.Size(154, 24);
            this.cboBDCRep.TabIndex = 3;
            this.cboBDCRep.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboBDCRep.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtPO
            // 
            this.txtPO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPO.Caption = "P.O. #";
            this.txtPO.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtPO, "Text");
            this.dataBinding.SetDataField(this.txtPO, "PO");
            this.txtPO.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtPO, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtPO.Location = new System.Drawing.Point(371, 3);
            this.txtPO.Name = "txtPO";
            this.txtPO.Size = new System.Drawing.Size(191, 24);
            this.txtPO.TabIndex = 1;
            this.txtPO.Text = "";
            // 
            // cboWarehouse
            // 
            this.cboWarehouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboWarehouse.Caption = "Warehouse";
            this.cboWarehouse.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboWarehouse, "Value");
            this.dataBinding.SetDataField(this.cboWarehouse, "WarehouseID");
            this.cboWarehouse.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboWarehouse, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboWarehouse.Location = new System.Drawing.Point(329, 55);
            this.cboWarehouse.Name = "cboWarehouse";
            this.cboWarehouse.NullValue = ((object)(resources.GetObject("cboWarehouse.NullValue")));
            this.cboWarehouse.SelectedItem = null;
            this.cboWarehouse.Size = new System.Drawing.Size(233, 24);
            this.cboWarehouse.TabIndex = 3;
            this.cboWarehouse.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboWarehouse.ValueChanged += new System.EventHandler(this.cboWarehouse_ValueChanged);
            this.cboWarehouse.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // lblEnteredBy
            // 
            this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
            this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
            this.lblEnteredBy.Location = new System.Drawing.Point(158, 543);
            this.lblEnteredBy.Name = "lblEnteredBy";
            this.lblEnteredBy.Size = new System.Drawing.Size(108, 24);
            this.lblEnteredBy.TabIndex = 67;
            this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(92, 547);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 17);
            this.label11.TabIndex = 64;
            this.label11.Text = "Entered By";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtEntry
            // 
            this.dtEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dtEntry.BackColor = System.Drawing.Color.Gray;
            this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEntry.Caption = "Date of Entry";
            this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtEntry, "Value");
            this.dataBinding.SetDataField(this.dtEntry, "EntryDate");
            this.dtEntry.Date = new System.DateTime(((long)(0)));
            this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtEntry.ForeColor = System.Drawing.Color.White;
            this.dtEntry.FormatString = "MMM/d/yyyy";
            this.dtEntry.Location = new System.Drawing.Point(344, 543);
            this.dtEntry.Name = "dtEntry";
            this.dtEntry.ReadOnly = true;
            this.dtEntry.ShowButton = false;
            this.dtEntry.Size = new System.Drawing.Size(108, 24);
            this.dtEntry.TabIndex = 328;
            this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboTerms
            // 
            this.cboTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTerms.Caption = "Terms";
            this.cboTerms.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboTerms, "Value");
            this.dataBinding.SetDataField(this.cboTerms, "PaymentTermID");
            this.cboTerms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTerms, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTerms.Location = new System.Drawing.Point(308, 29);
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.NullValue = ((object)(resources.GetObject("cboTerms.NullValue")));
            this.cboTerms.SelectedItem = null;
            this.cboTerms.Size = new System.Drawing.Size(254, 24);
            this.cboTerms.TabIndex = 2;
            this.cboTerms.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboTerms.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // frmAddInvoiceds
            // 
            this.frmAddInvoiceds.DataSetName = "frmAddInvoiceds";
            this.frmAddInvoiceds.EnforceConstraints = false;
            this.frmAddInvoiceds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // gbItems
            // 
            this.gbItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbItems.Controls.Add(this.btnDiscount);
            this.gbItems.Controls.Add(this.fgDetails);
            this.gbItems.Controls.Add(this.btnDelete);
            this.gbItems.Controls.Add(this.btnNew);
            this.gbItems.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbItems.Location = new System.Drawing.Point(4, 108);
            this.gbItems.Name = "gbItems";
            this.gbItems.Size = new System.Drawing.Size(809, 211);
            this.gbItems.TabIndex = 1;
            this.gbItems.TabStop = false;
            this.gbItems.Text = "Invoice Items";
            // 
            // btnDiscount
            // 
            this.btnDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDiscount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.btnDiscount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.btnDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDiscount.Location = new System.Drawing.Point(365, 178);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(80, 28);
            this.btnDiscount.TabIndex = 1;
            this.btnDiscount.Tag = "Edit24";
            this.btnDiscount.Text = "Discount";
            this.balloonTooltip.SetToolTipText(this.btnDiscount, "Displays the discount pricing options for the selected products.");
            this.balloonTooltip.SetToolTipTitle(this.btnDiscount, "Apply Discount Pricing");
            this.btnDiscount.Visible = false;
            this.btnDiscount.Click += new System.EventHandler(this.btnDiscount_Click);
            // 
            // fgDetails
            // 
            this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgDetails.AutoClipboard = true;
            this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgDetails.ColumnInfo = "14,1,0,0,0,85,Columns:0{Width:15;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:Fal" +
                "se;DataType:System.Guid;ComboList:\"...\";}\t2{Width:52;Name:\"Modified\";Caption:\"M" +
                "odified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter" +
                ";}\t3{Width:156;Name:\"ProductID\";Caption:\"Product\";DataType:System.Guid;}\t4{Wi" +
                "dth:58;Name:\"InvoiceID\";Caption:\"InvoiceID\";Visible:False;DataType:System.Guid;" +
                "}\t5{Width:79;Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/" +
                "d/yy\";TextAlign:LeftCenter;}\t6{Width:35;Name:\"Units\";Caption:\"Units\";DataType" +
                ":System.Single;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Width:76;N" +
                "ame:\"Discount\";Caption:\"Discount\";DataType:System.Decimal;Format:\"c\";TextAlig" +
                "n:RightCenter;TextAlignFixed:RightCenter;ComboList:\"...\";}\t8{Width:106;Name:\"Cos" +
                "t\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;Text" +
                "AlignFixed:RightCenter;}\t9{Width:99;Name:\"CustomerModelNo\";Caption:\"Customer Mod" +
                "el #\";DataType:System.String;TextAlign:LeftCenter;}\t10{Width:34;Name:\"Note\";Cap" +
                "tion:\"Note\";DataType:System.String;TextAlign:LeftCenter;}\t11{Width:50;Name:\"Ord" +
                "erID\";Caption:\"OrderID\";Visible:False;DataType:System.Guid;}\t12{Width:75;Name:" +
                "\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t13{" +
                "Width:84;Name:\"AppointmentID\";Caption:\"AppointmentID\";Visible:False;DataType:S" +
                "ystem.Guid;}\t";
            this.fgDetails.DataSource = this.frmAddInvoiceds.InvoiceDetails;
            this.fgDetails.ExtendLastCol = true;
            this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgDetails.Location = new System.Drawing.Point(9, 19);
            this.fgDetails.Name = "fgDetails";
            this.fgDetails.Rows.Count = 1;
            this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgDetails.ShowCursor = true;
            this.fgDetails.ShowErrors = true;
            this.fgDetails.Size = new System.Drawing.Size(793, 157);
            this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Display:TextOnly;Font:Tahoma, 8pt;WordWrap:True;}\tAlternate{BackColor:Gai" +
                    "nsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark" +
                    ",Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor" +
                    ":Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColo" +
                    "r:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;F" +
                    "oreColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1" +
                    "{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark" +
                    ";ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                    "al4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkD" +
                    "ark;ForeColor:White;}\t");
            this.fgDetails.TabIndex = 0;
            this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
            this.fgDetails.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_CellButtonClick);
            this.fgDetails.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgDetails_AfterSelChange);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnDelete.Location = new System.Drawing.Point(775, 178);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Tag = "Delete24";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnNew.Location = new System.Drawing.Point(743, 178);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 28);
            this.btnNew.TabIndex = 2;
            this.btnNew.Tag = "New24";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkComplete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dataBinding.SetControlProperty(this.chkComplete, "Checked");
            this.dataBinding.SetDataField(this.chkComplete, "Complete");
            this.chkComplete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkComplete.Location = new System.Drawing.Point(460, 546);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(89, 18);
            this.chkComplete.TabIndex = 8;
            this.chkComplete.Text = "Complete";
            this.chkComplete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkComplete.Click += new System.EventHandler(this.ChangeEvent);
            this.chkComplete.CheckedChanged += new System.EventHandler(this.chkComplete_CheckedChanged);
            // 
            // daInvoiceDetails
            // 
            this.daInvoiceDetails.AcceptChangesDuringFill = false;
            this.daInvoiceDetails.DeleteCommand = this.sqlDeleteCommand1;
            this.daInvoiceDetails.InsertCommand = this.sqlInsertCommand1;
            this.daInvoiceDetails.MissingMappingAction = System.Data.MissingMappingAction.Ignore;
            this.daInvoiceDetails.MissingSchemaAction = System.Data.MissingSchemaAction.Ignore;
            this.daInvoiceDetails.SelectCommand = this.sqlSelectCommand1;
            this.daInvoiceDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "InvoiceDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("InvoiceID", "InvoiceID"),
                        new System.Data.Common.DataColumnMapping("Date", "Date"),
                        new System.Data.Common.DataColumnMapping("Cost", "Cost"),
                        new System.Data.Common.DataColumnMapping("Units", "Units"),
                        new System.Data.Common.DataColumnMapping("Discount", "Discount"),
                        new System.Data.Common.DataColumnMapping("Note", "Note"),
                        new System.Data.Common.DataColumnMapping("OrderID", "OrderID"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("CustomerModelNo", "CustomerModelNo")})});
            this.daInvoiceDetails.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM InvoiceDetails WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO InvoiceDetails (ID, ProductID, InvoiceID, Date, Cost, Units, Discount" +
                ", Note, OrderID, ModifiedByID, CustomerModelNo) VALUES (@ID, @ProductID, @Invoic" +
                "eID, @Date, @Cost, @Units, @Discount, @Note, @OrderID, @ModifiedByID, @CustomerM" +
                "odelNo)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 4, "Cost"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Discount", System.Data.SqlDbType.Money, 4, "Discount"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "OrderID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomerModelNo", System.Data.SqlDbType.NVarChar, 50, "CustomerModelNo"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, ProductID, InvoiceID, Date, Cost, Units, Discount, Note, Or" +
                "derID, ModifiedByID, CustomerModelNo FROM InvoiceDetails WHERE (InvoiceID = @Inv" +
                "oiceID)";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE InvoiceDetails SET ID = @ID, Modified = GETUTCDATE(), ProductID = @ProductID, InvoiceID = @InvoiceID, Date = @Date, Cost = @Cost, Units = @Units, Discount = @Discount, Note = @Note, OrderID = @OrderID, ModifiedByID = @ModifiedByID, CustomerModelNo = @CustomerModelNo WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 4, "Cost"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Discount", System.Data.SqlDbType.Money, 4, "Discount"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Note", System.Data.SqlDbType.NVarChar, 255, "Note"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@OrderID", System.Data.SqlDbType.UniqueIdentifier, 16, "OrderID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CustomerModelNo", System.Data.SqlDbType.NVarChar, 50, "CustomerModelNo"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // txtMessage
            // 
            this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMessage.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtMessage, "Text");
            this.dataBinding.SetDataField(this.txtMessage, "Message");
            this.txtMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(61, 10);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(198, 117);
            this.txtMessage.TabIndex = 0;
            this.txtMessage.Text = "";
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubTotal.BackColor = System.Drawing.Color.Gray;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubTotal.Caption = "Sub Total";
            this.txtSubTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtSubTotal, "Value");
            this.dataBinding.SetDataField(this.txtSubTotal, "SubTotal");
            this.txtSubTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubTotal.ForeColor = System.Drawing.Color.White;
            this.txtSubTotal.FormatString = "c";
            this.txtSubTotal.Location = new System.Drawing.Point(684, 322);
            this.txtSubTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtSubTotal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.ShowButton = false;
            this.txtSubTotal.Size = new System.Drawing.Size(126, 24);
            this.txtSubTotal.TabIndex = 335;
            // 
            // txtTax1
            // 
            this.txtTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTax1.BackColor = System.Drawing.Color.Gray;
            this.txtTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax1.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTax1, "Value");
            this.dataBinding.SetDataField(this.txtTax1, "Tax1");
            this.txtTax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax1.ForeColor = System.Drawing.Color.White;
            this.txtTax1.FormatString = "c";
            this.txtTax1.Location = new System.Drawing.Point(684, 400);
            this.txtTax1.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTax1.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTax1.Name = "txtTax1";
            this.txtTax1.ReadOnly = true;
            this.txtTax1.ShowButton = false;
            this.txtTax1.Size = new System.Drawing.Size(126, 24);
            this.txtTax1.TabIndex = 336;
            this.balloonTooltip.SetToolTipText(this.txtTax1, "Taxes are based on the address of the individual. If you do not see taxes being c" +
                    "harged, ensure that the account has a complete address with at least Prov/State" +
                    " and Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtTax1, "Tax Information");
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
            this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrandTotal.Caption = "Grand Total";
            this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
            this.dataBinding.SetDataField(this.txtGrandTotal, "GrandTotal");
            this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
            this.txtGrandTotal.FormatString = "c";
            this.txtGrandTotal.Location = new System.Drawing.Point(684, 504);
            this.txtGrandTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtGrandTotal.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.ShowButton = false;
            this.txtGrandTotal.Size = new System.Drawing.Size(126, 24);
            this.txtGrandTotal.TabIndex = 338;
            // 
            // txtTax2
            // 
            this.txtTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTax2.BackColor = System.Drawing.Color.Gray;
            this.txtTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax2.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTax2, "Value");
            this.dataBinding.SetDataField(this.txtTax2, "Tax2");
            this.txtTax2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax2.ForeColor = System.Drawing.Color.White;
            this.txtTax2.FormatString = "c";
            this.txtTax2.Location = new System.Drawing.Point(684, 426);
            this.txtTax2.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTax2.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTax2.Name = "txtTax2";
            this.txtTax2.ReadOnly = true;
            this.txtTax2.ShowButton = false;
            this.txtTax2.Size = new System.Drawing.Size(126, 24);
            this.txtTax2.TabIndex = 339;
            this.balloonTooltip.SetToolTipText(this.txtTax2, "Taxes are based on the address of the individual. If you do not see taxes being c" +
                    "harged, ensure that the account has a complete address with at least Prov/State" +
                    " and Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtTax2, "Tax Information");
            // 
            // chkTax1
            // 
            this.chkTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTax1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax1.Checked = true;
            this.chkTax1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTax1.Location = new System.Drawing.Point(616, 401);
            this.chkTax1.Name = "chkTax1";
            this.chkTax1.Size = new System.Drawing.Size(63, 22);
            this.chkTax1.TabIndex = 4;
            this.chkTax1.Text = "Tax 1";
            this.chkTax1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax1.Click += new System.EventHandler(this.chkTax1_Click);
            // 
            // chkTax2
            // 
            this.chkTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTax2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax2.Checked = true;
            this.chkTax2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTax2.Location = new System.Drawing.Point(618, 427);
            this.chkTax2.Name = "chkTax2";
            this.chkTax2.Size = new System.Drawing.Size(63, 22);
            this.chkTax2.TabIndex = 5;
            this.chkTax2.Text = "Tax 2";
            this.chkTax2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax2.Click += new System.EventHandler(this.chkTax2_Click);
            // 
            // txtShippingCost
            // 
            this.txtShippingCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShippingCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShippingCost.Caption = "Shipping Cost";
            this.txtShippingCost.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtShippingCost, "Value");
            this.dataBinding.SetDataField(this.txtShippingCost, "ShippingCost");
            this.txtShippingCost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShippingCost.FormatString = "c";
            this.txtShippingCost.Location = new System.Drawing.Point(684, 374);
            this.txtShippingCost.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtShippingCost.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtShippingCost.Name = "txtShippingCost";
            this.txtShippingCost.Size = new System.Drawing.Size(126, 24);
            this.txtShippingCost.TabIndex = 7;
            this.txtShippingCost.Validating += new System.ComponentModel.CancelEventHandler(this.txtShippingCost_Validating);
            this.txtShippingCost.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtDeductionsPost
            // 
            this.txtDeductionsPost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeductionsPost.BackColor = System.Drawing.Color.Gray;
            this.txtDeductionsPost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeductionsPost.Caption = "Post-Tax Deductions";
            this.txtDeductionsPost.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtDeductionsPost, "Value");
            this.dataBinding.SetDataField(this.txtDeductionsPost, "DeductionsPost");
            this.txtDeductionsPost.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeductionsPost.ForeColor = System.Drawing.Color.White;
            this.txtDeductionsPost.FormatString = "c";
            this.txtDeductionsPost.Location = new System.Drawing.Point(684, 452);
            this.txtDeductionsPost.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtDeductionsPost.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtDeductionsPost.Name = "txtDeductionsPost";
            this.txtDeductionsPost.ReadOnly = true;
            this.txtDeductionsPost.ShowButton = false;
            this.txtDeductionsPost.Size = new System.Drawing.Size(126, 24);
            this.txtDeductionsPost.TabIndex = 343;
            this.balloonTooltip.SetToolTipText(this.txtDeductionsPost, "Taxes are based on the address of the individual. If you do not see taxes being c" +
                    "harged, ensure that the account has a complete address with at least Prov/State" +
                    " and Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtDeductionsPost, "Tax Information");
            // 
            // txtDeductionsPre
            // 
            this.txtDeductionsPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeductionsPre.BackColor = System.Drawing.Color.Gray;
            this.txtDeductionsPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeductionsPre.Caption = "Pre-Tax Deductions";
            this.txtDeductionsPre.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtDeductionsPre, "Value");
            this.dataBinding.SetDataField(this.txtDeductionsPre, "DeductionsPre");
            this.txtDeductionsPre.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeductionsPre.ForeColor = System.Drawing.Color.White;
            this.txtDeductionsPre.FormatString = "c";
            this.txtDeductionsPre.Location = new System.Drawing.Point(684, 348);
            this.txtDeductionsPre.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtDeductionsPre.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtDeductionsPre.Name = "txtDeductionsPre";
            this.txtDeductionsPre.ReadOnly = true;
            this.txtDeductionsPre.ShowButton = false;
            this.txtDeductionsPre.Size = new System.Drawing.Size(126, 24);
            this.txtDeductionsPre.TabIndex = 345;
            this.balloonTooltip.SetToolTipText(this.txtDeductionsPre, "Taxes are based on the address of the individual. If you do not see taxes being c" +
                    "harged, ensure that the account has a complete address with at least Prov/State" +
                    " and Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtDeductionsPre, "Tax Information");
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.pnlInstructions);
            this.tabs.Controls.Add(this.pnlPreTax);
            this.tabs.Controls.Add(this.pnlPostTax);
            this.tabs.Controls.Add(this.pnlTradeins);
            this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
            this.tabs.Location = new System.Drawing.Point(4, 322);
            this.tabs.Name = "tabs";
            this.tabs.SelectedTab = this.pnlInstructions;
            this.tabs.Size = new System.Drawing.Size(568, 203);
            this.tabs.TabIndex = 346;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlInstructions,
            this.pnlPreTax,
            this.pnlPostTax,
            this.pnlTradeins});
            // 
            // pnlInstructions
            // 
            this.pnlInstructions.Controls.Add(this.label1);
            this.pnlInstructions.Controls.Add(this.txtMessage);
            this.pnlInstructions.Controls.Add(this.cboWarehouse);
            this.pnlInstructions.Controls.Add(this.txtPO);
            this.pnlInstructions.Controls.Add(this.cboTerms);
            this.pnlInstructions.Location = new System.Drawing.Point(2, 20);
            this.pnlInstructions.Name = "pnlInstructions";
            this.pnlInstructions.Size = new System.Drawing.Size(564, 181);
            this.pnlInstructions.TabIndex = 0;
            this.pnlInstructions.Text = "Instructions/Inventory";
            this.pnlInstructions.ThemeAware = true;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(4, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 43);
            this.label1.TabIndex = 24;
            this.label1.Text = "Message To Customer";
            // 
            // pnlPreTax
            // 
            this.pnlPreTax.Controls.Add(this.btnPreDelete);
            this.pnlPreTax.Controls.Add(this.btnPreNew);
            this.pnlPreTax.Controls.Add(this.fgPreTax);
            this.pnlPreTax.Location = new System.Drawing.Point(2, 20);
            this.pnlPreTax.Name = "pnlPreTax";
            this.pnlPreTax.Size = new System.Drawing.Size(564, 181);
            this.pnlPreTax.TabIndex = 1;
            this.pnlPreTax.Text = "Pre-Tax Deductions";
            this.pnlPreTax.ThemeAware = true;
            // 
            // btnPreDelete
            // 
            this.btnPreDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreDelete.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnPreDelete.Location = new System.Drawing.Point(536, 152);
            this.btnPreDelete.Name = "btnPreDelete";
            this.btnPreDelete.Size = new System.Drawing.Size(28, 28);
            this.btnPreDelete.TabIndex = 113;
            this.btnPreDelete.Tag = "Delete24";
            this.btnPreDelete.Click += new System.EventHandler(this.btnPreDelete_Click);
            // 
            // btnPreNew
            // 
            this.btnPreNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreNew.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnPreNew.Location = new System.Drawing.Point(504, 152);
            this.btnPreNew.Name = "btnPreNew";
            this.btnPreNew.Size = new System.Drawing.Size(28, 28);
            this.btnPreNew.TabIndex = 112;
            this.btnPreNew.Tag = "New24";
            this.btnPreNew.Click += new System.EventHandler(this.btnPreNew_Click);
            // 
            // fgPreTax
            // 
            this.fgPreTax.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgPreTax.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Rows;
            this.fgPreTax.AutoClipboard = true;
            this.fgPreTax.AutoResize = false;
            this.fgPreTax.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
                "pe:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
                "ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:" +
                "\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"InvoiceID\";Caption" +
                ":\"InvoiceID\";Visible:False;DataType:System.Guid;}\t5{Width:266;Name:\"Description" +
                "\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t6{Width:1" +
                "74;Name:\"GLAccountID\";Caption:\"G/L Account\";DataType:System.Guid;}\t7{Width:63;" +
                "Name:\"Amount\";Caption:\"Amount\";DataType:System.Decimal;Format:\"c\";TextAlign:Ri" +
                "ghtCenter;TextAlignFixed:RightCenter;}\t8{Name:\"Type\";Caption:\"Type\";Visible:F" +
                "alse;DataType:System.Byte;}\t";
            this.fgPreTax.DataSource = this.frmAddInvoiceds.InvoicePreDeductions;
            this.fgPreTax.ExtendLastCol = true;
            this.fgPreTax.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgPreTax.Location = new System.Drawing.Point(0, 0);
            this.fgPreTax.Name = "fgPreTax";
            this.fgPreTax.Rows.Count = 1;
            this.fgPreTax.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgPreTax.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgPreTax.ShowCursor = true;
            this.fgPreTax.ShowErrors = true;
            this.fgPreTax.Size = new System.Drawing.Size(564, 151);
            this.fgPreTax.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor" +
                    ":Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Back" +
                    "Color:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor" +
                    ":HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Borde" +
                    "r:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSub" +
                    "total0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlD" +
                    "arkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
                    "\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Contro" +
                    "lDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White" +
                    ";}\t");
            this.fgPreTax.TabIndex = 107;
            this.fgPreTax.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgPreTax_AfterEdit);
            this.fgPreTax.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPreTax_AfterSelChange);
            // 
            // pnlPostTax
            // 
            this.pnlPostTax.Controls.Add(this.btnPostDelete);
            this.pnlPostTax.Controls.Add(this.btnPostNew);
            this.pnlPostTax.Controls.Add(this.fgPostTax);
            this.pnlPostTax.Location = new System.Drawing.Point(2, 20);
            this.pnlPostTax.Name = "pnlPostTax";
            this.pnlPostTax.Size = new System.Drawing.Size(564, 181);
            this.pnlPostTax.TabIndex = 2;
            this.pnlPostTax.Text = "Post-Tax Deductions";
            this.pnlPostTax.ThemeAware = true;
            // 
            // btnPostDelete
            // 
            this.btnPostDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPostDelete.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnPostDelete.Location = new System.Drawing.Point(536, 152);
            this.btnPostDelete.Name = "btnPostDelete";
            this.btnPostDelete.Size = new System.Drawing.Size(28, 28);
            this.btnPostDelete.TabIndex = 116;
            this.btnPostDelete.Tag = "Delete24";
            this.btnPostDelete.Click += new System.EventHandler(this.btnPostDelete_Click);
            // 
            // btnPostNew
            // 
            this.btnPostNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPostNew.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnPostNew.Location = new System.Drawing.Point(504, 152);
            this.btnPostNew.Name = "btnPostNew";
            this.btnPostNew.Size = new System.Drawing.Size(28, 28);
            this.btnPostNew.TabIndex = 115;
            this.btnPostNew.Tag = "New24";
            this.btnPostNew.Click += new System.EventHandler(this.btnPostNew_Click);
            // 
            // fgPostTax
            // 
            this.fgPostTax.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgPostTax.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Rows;
            this.fgPostTax.AutoClipboard = true;
            this.fgPostTax.AutoResize = false;
            this.fgPostTax.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
                "pe:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
                "ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:" +
                "\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"InvoiceID\";Caption" +
                ":\"InvoiceID\";Visible:False;DataType:System.Guid;}\t5{Width:266;Name:\"Description" +
                "\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t6{Width:1" +
                "74;Name:\"GLAccountID\";Caption:\"G/L Account\";DataType:System.Guid;}\t7{Width:68;" +
                "Name:\"Amount\";Caption:\"Amount\";DataType:System.Decimal;Format:\"c\";TextAlign:Ri" +
                "ghtCenter;TextAlignFixed:RightCenter;}\t8{Name:\"Type\";Caption:\"Type\";Visible:F" +
                "alse;DataType:System.Byte;}\t";
            this.fgPostTax.DataSource = this.frmAddInvoiceds.InvoicePostDeductions;
            this.fgPostTax.ExtendLastCol = true;
            this.fgPostTax.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgPostTax.Location = new System.Drawing.Point(0, 0);
            this.fgPostTax.Name = "fgPostTax";
            this.fgPostTax.Rows.Count = 1;
            this.fgPostTax.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgPostTax.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgPostTax.ShowCursor = true;
            this.fgPostTax.ShowErrors = true;
            this.fgPostTax.Size = new System.Drawing.Size(564, 151);
            this.fgPostTax.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor" +
                    ":Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Back" +
                    "Color:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor" +
                    ":HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Borde" +
                    "r:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSub" +
                    "total0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlD" +
                    "arkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
                    "\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Contro" +
                    "lDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White" +
                    ";}\t");
            this.fgPostTax.TabIndex = 114;
            this.fgPostTax.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgPostTax_AfterEdit);
            this.fgPostTax.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgPostTax_AfterSelChange);
            // 
            // pnlTradeins
            // 
            this.pnlTradeins.Controls.Add(this.btnTradeInDelete);
            this.pnlTradeins.Controls.Add(this.btnTradeInNew);
            this.pnlTradeins.Controls.Add(this.fgTradeIns);
            this.pnlTradeins.Location = new System.Drawing.Point(2, 20);
            this.pnlTradeins.Name = "pnlTradeins";
            this.pnlTradeins.Size = new System.Drawing.Size(564, 181);
            this.pnlTradeins.TabIndex = 3;
            this.pnlTradeins.Text = "Trade-ins";
            this.pnlTradeins.ThemeAware = true;
            // 
            // btnTradeInDelete
            // 
            this.btnTradeInDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTradeInDelete.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnTradeInDelete.Location = new System.Drawing.Point(536, 152);
            this.btnTradeInDelete.Name = "btnTradeInDelete";
            this.btnTradeInDelete.Size = new System.Drawing.Size(28, 28);
            this.btnTradeInDelete.TabIndex = 116;
            this.btnTradeInDelete.Tag = "Delete24";
            this.btnTradeInDelete.Click += new System.EventHandler(this.btnTradeInDelete_Click);
            // 
            // btnTradeInNew
            // 
            this.btnTradeInNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTradeInNew.AutoSize = Caltanex.AutoSizeTypes.Horizontal;
            this.btnTradeInNew.Location = new System.Drawing.Point(504, 152);
            this.btnTradeInNew.Name = "btnTradeInNew";
            this.btnTradeInNew.Size = new System.Drawing.Size(28, 28);
            this.btnTradeInNew.TabIndex = 115;
            this.btnTradeInNew.Tag = "New24";
            this.btnTradeInNew.Click += new System.EventHandler(this.btnTradeInNew_Click);
            // 
            // fgTradeIns
            // 
            this.fgTradeIns.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgTradeIns.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Rows;
            this.fgTradeIns.AutoClipboard = true;
            this.fgTradeIns.AutoResize = false;
            this.fgTradeIns.ColumnInfo = "9,1,0,0,0,90,Columns:0{Width:17;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
                "pe:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
                "ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:" +
                "\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"InvoiceID\";Caption" +
                ":\"InvoiceID\";Visible:False;DataType:System.Guid;}\t5{Width:160;Name:\"ProductID\"" +
                ";Caption:\"Product\";DataType:System.Guid;}\t6{Width:150;Name:\"WarehouseID\";Caption" +
                ":\"Warehouse\";DataType:System.Guid;}\t7{Width:149;Name:\"SerialNo\";Caption:\"Serial" +
                " #\";DataType:System.String;TextAlign:LeftCenter;}\t8{Width:78;Name:\"Price\";Capt" +
                "ion:\"Price\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignF" +
                "ixed:RightCenter;}\t";
            this.fgTradeIns.DataSource = this.frmAddInvoiceds.InvoiceTradeIns;
            this.fgTradeIns.ExtendLastCol = true;
            this.fgTradeIns.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgTradeIns.Location = new System.Drawing.Point(0, 0);
            this.fgTradeIns.Name = "fgTradeIns";
            this.fgTradeIns.Rows.Count = 1;
            this.fgTradeIns.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgTradeIns.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgTradeIns.ShowCursor = true;
            this.fgTradeIns.ShowErrors = true;
            this.fgTradeIns.Size = new System.Drawing.Size(564, 151);
            this.fgTradeIns.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor" +
                    ":Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{Back" +
                    "Color:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor" +
                    ":HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Borde" +
                    "r:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSub" +
                    "total0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlD" +
                    "arkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
                    "\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Contro" +
                    "lDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White" +
                    ";}\t");
            this.fgTradeIns.TabIndex = 114;
            this.fgTradeIns.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgTradeIns_AfterEdit);
            this.fgTradeIns.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgTradeIns_AfterSelChange);
            // 
            // txtTradeIns
            // 
            this.txtTradeIns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTradeIns.BackColor = System.Drawing.Color.Gray;
            this.txtTradeIns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTradeIns.Caption = "Trade Ins";
            this.txtTradeIns.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTradeIns, "Value");
            this.dataBinding.SetDataField(this.txtTradeIns, "TradeIns");
            this.txtTradeIns.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTradeIns.ForeColor = System.Drawing.Color.White;
            this.txtTradeIns.FormatString = "c";
            this.txtTradeIns.Location = new System.Drawing.Point(684, 478);
            this.txtTradeIns.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTradeIns.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTradeIns.Name = "txtTradeIns";
            this.txtTradeIns.ReadOnly = true;
            this.txtTradeIns.ShowButton = false;
            this.txtTradeIns.Size = new System.Drawing.Size(126, 24);
            this.txtTradeIns.TabIndex = 343;
            this.balloonTooltip.SetToolTipText(this.txtTradeIns, "Taxes are based on the address of the individual. If you do not see taxes being c" +
                    "harged, ensure that the account has a complete address with at least Prov/State" +
                    " and Country entered.");
            this.balloonTooltip.SetToolTipTitle(this.txtTradeIns, "Tax Information");
            // 
            // daTradeIns
            // 
            this.daTradeIns.DeleteCommand = this.sqlDeleteCommand2;
            this.daTradeIns.InsertCommand = this.sqlInsertCommand2;
            this.daTradeIns.SelectCommand = this.sqlSelectCommand2;
            this.daTradeIns.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "InvoiceTradeIns", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("InvoiceID", "InvoiceID"),
                        new System.Data.Common.DataColumnMapping("ProductID", "ProductID"),
                        new System.Data.Common.DataColumnMapping("Price", "Price"),
                        new System.Data.Common.DataColumnMapping("WarehouseID", "WarehouseID"),
                        new System.Data.Common.DataColumnMapping("SerialNo", "SerialNo")})});
            this.daTradeIns.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // sqlDeleteCommand2
            // 
            this.sqlDeleteCommand2.CommandText = "DELETE FROM InvoiceTradeIns WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand2.Connection = this.con;
            this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand2
            // 
            this.sqlInsertCommand2.CommandText = "INSERT INTO InvoiceTradeIns (ID, ModifiedByID, InvoiceID, ProductID, Price, Ware" +
                "houseID, SerialNo) VALUES (@ID, @ModifiedByID, @InvoiceID, @ProductID, @Price, @" +
                "WarehouseID, @SerialNo)";
            this.sqlInsertCommand2.Connection = this.con;
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
            this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SerialNo", System.Data.SqlDbType.NVarChar, 50, "SerialNo"));
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT InvoiceTradeIns.ID, InvoiceTradeIns.Modified, InvoiceTradeIns.ModifiedByI" +
                "D, InvoiceTradeIns.InvoiceID, InvoiceTradeIns.ProductID, InvoiceTradeIns.Price," +
                " InvoiceTradeIns.WarehouseID, InvoiceTradeIns.SerialNo FROM InvoiceTradeIns INNE" +
                "R JOIN Products ON InvoiceTradeIns.ProductID = Products.ID WHERE (InvoiceTradeIn" +
                "s.InvoiceID = @InvoiceID) ORDER BY Products.Name";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            // 
            // sqlUpdateCommand2
            // 
            this.sqlUpdateCommand2.CommandText = "UPDATE InvoiceTradeIns SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @Mo" +
                "difiedByID, InvoiceID = @InvoiceID, ProductID = @ProductID, Price = @Price, Ware" +
                "houseID = @WarehouseID, SerialNo = @SerialNo WHERE (ID = @Original_ID) AND (Modif" +
                "ied = @Original_Modified)";
            this.sqlUpdateCommand2.Connection = this.con;
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ProductID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProductID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Price", System.Data.SqlDbType.Money, 8, "Price"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WarehouseID", System.Data.SqlDbType.UniqueIdentifier, 16, "WarehouseID"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SerialNo", System.Data.SqlDbType.NVarChar, 50, "SerialNo"));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // daPreDeductions
            // 
            this.daPreDeductions.DeleteCommand = this.sqlDeleteCommand3;
            this.daPreDeductions.InsertCommand = this.sqlInsertCommand3;
            this.daPreDeductions.SelectCommand = this.sqlSelectCommand3;
            this.daPreDeductions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "InvoiceDeductions", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("Amount", "Amount"),
                        new System.Data.Common.DataColumnMapping("Type", "Type"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("InvoiceID", "InvoiceID"),
                        new System.Data.Common.DataColumnMapping("GLAccountID", "GLAccountID")})});
            this.daPreDeductions.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // sqlDeleteCommand3
            // 
            this.sqlDeleteCommand3.CommandText = "DELETE FROM InvoiceDeductions WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand3.Connection = this.con;
            this.sqlDeleteCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand3
            // 
            this.sqlInsertCommand3.CommandText = "INSERT INTO InvoiceDeductions (ID, ModifiedByID, Amount, Type, Description, Invoi" +
                "ceID, GLAccountID) VALUES (@ID, @ModifiedByID, @Amount, @Type, @Description, @In" +
                "voiceID, @GLAccountID)";
            this.sqlInsertCommand3.Connection = this.con;
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 150, "Description"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlInsertCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GLAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "GLAccountID"));
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT ID, Modified, ModifiedByID, Amount, Type, Description, InvoiceID, GLAccou" +
                "ntID FROM InvoiceDeductions WHERE (InvoiceID = @InvoiceID) AND (Type = 0) ORDER " +
                "BY Description";
            this.sqlSelectCommand3.Connection = this.con;
            this.sqlSelectCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            // 
            // sqlUpdateCommand3
            // 
            this.sqlUpdateCommand3.CommandText = "UPDATE InvoiceDeductions SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @" +
                "ModifiedByID, Amount = @Amount, Type = @Type, Description = @Description, Invoic" +
                "eID = @InvoiceID, GLAccountID = @GLAccountID WHERE (ID = @Original_ID) AND (Modif" +
                "ied = @Original_Modified)";
            this.sqlUpdateCommand3.Connection = this.con;
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 150, "Description"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GLAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "GLAccountID"));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // daPostDeductions
            // 
            this.daPostDeductions.DeleteCommand = this.sqlDeleteCommand4;
            this.daPostDeductions.InsertCommand = this.sqlInsertCommand4;
            this.daPostDeductions.SelectCommand = this.sqlSelectCommand4;
            this.daPostDeductions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "InvoiceDeductions", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("Amount", "Amount"),
                        new System.Data.Common.DataColumnMapping("Type", "Type"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("InvoiceID", "InvoiceID"),
                        new System.Data.Common.DataColumnMapping("GLAccountID", "GLAccountID")})});
            this.daPostDeductions.UpdateCommand = this.sqlUpdateCommand4;
            // 
            // sqlDeleteCommand4
            // 
            this.sqlDeleteCommand4.CommandText = "DELETE FROM InvoiceDeductions WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand4.Connection = this.con;
            this.sqlDeleteCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand4
            // 
            this.sqlInsertCommand4.CommandText = "INSERT INTO InvoiceDeductions (ID, ModifiedByID, Amount, Type, Description, Invoi" +
                "ceID, GLAccountID) VALUES (@ID, @ModifiedByID, @Amount, @Type, @Description, @In" +
                "voiceID, @GLAccountID)";
            this.sqlInsertCommand4.Connection = this.con;
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 150, "Description"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlInsertCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GLAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "GLAccountID"));
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT ID, Modified, ModifiedByID, Amount, Type, Description, InvoiceID, GLAccou" +
                "ntID FROM InvoiceDeductions WHERE (InvoiceID = @InvoiceID) AND (Type = 1) ORDER " +
                "BY Description";
            this.sqlSelectCommand4.Connection = this.con;
            this.sqlSelectCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            // 
            // sqlUpdateCommand4
            // 
            this.sqlUpdateCommand4.CommandText = "UPDATE InvoiceDeductions SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @" +
                "ModifiedByID, Amount = @Amount, Type = @Type, Description = @Description, Invoic" +
                "eID = @InvoiceID, GLAccountID = @GLAccountID WHERE (ID = @Original_ID) AND (Modif" +
                "ied = @Original_Modified)";
            this.sqlUpdateCommand4.Connection = this.con;
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Type", System.Data.SqlDbType.TinyInt, 1, "Type"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 150, "Description"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GLAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "GLAccountID"));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // daSerialNos
            // 
            this.daSerialNos.DeleteCommand = this.sqlDeleteCommand5;
            this.daSerialNos.InsertCommand = this.sqlInsertCommand5;
            this.daSerialNos.SelectCommand = this.sqlSelectCommand5;
            this.daSerialNos.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "InvoiceDetailSerialNos", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("InvoiceDetailID", "InvoiceDetailID"),
                        new System.Data.Common.DataColumnMapping("SerialNo", "SerialNo")})});
            this.daSerialNos.UpdateCommand = this.sqlUpdateCommand5;
            // 
            // sqlDeleteCommand5
            // 
            this.sqlDeleteCommand5.CommandText = "DELETE FROM InvoiceDetailSerialNos WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand5.Connection = this.con;
            this.sqlDeleteCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand5
            // 
            this.sqlInsertCommand5.CommandText = "INSERT INTO InvoiceDetailSerialNos (ID, ModifiedByID, InvoiceDetailID, SerialNo)" +
                " VALUES (@ID, @ModifiedByID, @InvoiceDetailID, @SerialNo)";
            this.sqlInsertCommand5.Connection = this.con;
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceDetailID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceDetailID"));
            this.sqlInsertCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SerialNo", System.Data.SqlDbType.NVarChar, 50, "SerialNo"));
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = "SELECT InvoiceDetailSerialNos.ID, InvoiceDetailSerialNos.Modified, InvoiceDetail" +
                "SerialNos.ModifiedByID, InvoiceDetailSerialNos.InvoiceDetailID, InvoiceDetailSer" +
                "ialNos.SerialNo FROM InvoiceDetailSerialNos INNER JOIN InvoiceDetails ON Invoice" +
                "DetailSerialNos.InvoiceDetailID = InvoiceDetails.ID WHERE (InvoiceDetails.Invoic" +
                "eID = @InvoiceID) ORDER BY InvoiceDetailSerialNos.SerialNo";
            this.sqlSelectCommand5.Connection = this.con;
            this.sqlSelectCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceID"));
            // 
            // sqlUpdateCommand5
            // 
            this.sqlUpdateCommand5.CommandText = "UPDATE InvoiceDetailSerialNos SET ID = @ID, Modified = GETUTCDATE(), ModifiedByI" +
                "D = @ModifiedByID, InvoiceDetailID = @InvoiceDetailID, SerialNo = @SerialNo WHER" +
                "E (ID = @Original_ID) AND (Modified = @Original_Modified)";
            this.sqlUpdateCommand5.Connection = this.con;
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@InvoiceDetailID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvoiceDetailID"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@SerialNo", System.Data.SqlDbType.NVarChar, 50, "SerialNo"));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // frmAddInvoice
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(815, 578);
            this.ControlBox = false;
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.txtDeductionsPre);
            this.Controls.Add(this.txtDeductionsPost);
            this.Controls.Add(this.chkTax2);
            this.Controls.Add(this.chkTax1);
            this.Controls.Add(this.txtTax2);
            this.Controls.Add(this.txtGrandTotal);
            this.Controls.Add(this.txtTax1);
            this.Controls.Add(this.txtSubTotal);
            this.Controls.Add(this.chkComplete);
            this.Controls.Add(this.gbItems);
            this.Controls.Add(this.gbAllocation);
            this.Controls.Add(this.txtShippingCost);
            this.Controls.Add(this.lblEnteredBy);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dtEntry);
            this.Controls.Add(this.txtTradeIns);
            this.Name = "frmAddInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/Edit Invoice";
            this.Controls.SetChildIndex(this.txtTradeIns, 0);
            this.Controls.SetChildIndex(this.dtEntry, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.lblEnteredBy, 0);
            this.Controls.SetChildIndex(this.txtShippingCost, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.gbAllocation, 0);
            this.Controls.SetChildIndex(this.gbItems, 0);
            this.Controls.SetChildIndex(this.chkComplete, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.txtSubTotal, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.txtTax1, 0);
            this.Controls.SetChildIndex(this.txtGrandTotal, 0);
            this.Controls.SetChildIndex(this.txtTax2, 0);
            this.Controls.SetChildIndex(this.chkTax1, 0);
            this.Controls.SetChildIndex(this.chkTax2, 0);
            this.Controls.SetChildIndex(this.txtDeductionsPost, 0);
            this.Controls.SetChildIndex(this.txtDeductionsPre, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            this.gbAllocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frmAddInvoiceds)).EndInit();
            this.gbItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
            this.tabs.ResumeLayout(false);
            this.pnlInstructions.ResumeLayout(false);
            this.pnlPreTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgPreTax)).EndInit();
            this.pnlPostTax.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgPostTax)).EndInit();
            this.pnlTradeins.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgTradeIns)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
