namespace Evolution
{
    partial class frmAddAPPayment
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddAPPayment));
            this.txtAmount = new Caltanex.NumberEditor();
            this.dtDateOfEntry = new Caltanex.DateCombo();
            this.txtNote = new Caltanex.TextBoxEx();
            this.txtCheckNo = new Caltanex.TextBoxEx();
            this.cboPaymentType = new Caltanex.ComboBoxEx();
            this.dtDateOfPayment = new Caltanex.DateCombo();
            this.lblEnteredBy = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnPaymentTypeNew = new Caltanex.HiButton();
            this.cboStatus = new Caltanex.ComboBoxEx();
            this.frmAddAPPaymentds = new Evolution.frmAddAPPaymentds();
            this.txtClearedOn = new Caltanex.DateCombo();
            this.txtBillsRemaining = new Caltanex.NumberEditor();
            this.txtBillsAllocated = new Caltanex.NumberEditor();
            this.fgBills = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnDeleteBillItem = new Caltanex.HiButton();
            this.btnNewBillItem = new Caltanex.HiButton();
            this.daPaymentDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand4 = new System.Data.SqlClient.SqlCommand();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblAllocation = new System.Windows.Forms.Label();
            this.cboMembers = new Caltanex.SearchCombo();
            this.tcWithdrawFrom = new Caltanex.TreeCombo();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddAPPaymentds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgBills)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 347);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.TabIndex = 11;
            this.btnHistory.Text = "12";
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
                    "his item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 344);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(650, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(422, 347);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 15;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(422, 347);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(502, 347);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 16;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(502, 347);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 14;
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(366, 354);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.TabIndex = 12;
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Payments";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // txtAmount
            // 
            this.txtAmount.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Caption = "Amount";
            this.txtAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.txtAmount, "Value");
            this.dataBinding.SetDataField(this.txtAmount, "Amount");
            this.txtAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.FormatString = "c";
            this.txtAmount.Location = new System.Drawing.Point(462, 77);
            this.txtAmount.Maximum = new decimal(new int[] {
                                                               -1,
                                                               -1,
                                                               -1,
                                                               0});
            this.txtAmount.Minimum = new decimal(new int[] {
                                                               -1,
                                                               -1,
                                                               -1,
                                                               -2147483648});
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(115, 24);
            this.txtAmount.TabIndex = 6;
            this.txtAmount.ValueChanged += new System.EventHandler(this.txtAmount_ValueChanged);
            this.txtAmount.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtDateOfEntry
            // 
            this.dtDateOfEntry.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.dtDateOfEntry.BackColor = System.Drawing.Color.Gray;
            this.dtDateOfEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDateOfEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfEntry.Caption = "Date of Entry";
            this.dtDateOfEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtDateOfEntry, "Value");
            this.dataBinding.SetDataField(this.dtDateOfEntry, "EntryDate");
            this.dtDateOfEntry.Date = new System.DateTime(((long)(0)));
            this.dtDateOfEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfEntry.ForeColor = System.Drawing.Color.White;
            this.dtDateOfEntry.FormatString = "MMM/d/yyyy";
            this.dtDateOfEntry.Location = new System.Drawing.Point(462, 129);
            this.dtDateOfEntry.Name = "dtDateOfEntry";
            this.dtDateOfEntry.ReadOnly = true;
            this.dtDateOfEntry.ShowButton = false;
            this.dtDateOfEntry.Size = new System.Drawing.Size(115, 24);
            this.dtDateOfEntry.TabIndex = 333;
            this.dtDateOfEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtNote
            // 
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNote.Caption = "Note";
            this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtNote, "Text");
            this.dataBinding.SetDataField(this.txtNote, "Note");
            this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNote.Location = new System.Drawing.Point(109, 77);
            this.txtNote.MaxLength = 255;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(249, 24);
            this.txtNote.TabIndex = 5;
            this.txtNote.Text = "";
            // 
            // txtCheckNo
            // 
            this.txtCheckNo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.txtCheckNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCheckNo.Caption = "Check #";
            this.txtCheckNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtCheckNo, "Text");
            this.dataBinding.SetDataField(this.txtCheckNo, "CheckNo");
            this.txtCheckNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCheckNo.Location = new System.Drawing.Point(462, 25);
            this.txtCheckNo.MaxLength = 25;
            this.txtCheckNo.Name = "txtCheckNo";
            this.txtCheckNo.Size = new System.Drawing.Size(115, 24);
            this.txtCheckNo.TabIndex = 2;
            this.txtCheckNo.Text = "";
            // 
            // cboPaymentType
            // 
            this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPaymentType.Caption = "Type";
            this.cboPaymentType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboPaymentType, "Value");
            this.dataBinding.SetDataField(this.cboPaymentType, "PaymentTypeID");
            this.cboPaymentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPaymentType.Location = new System.Drawing.Point(109, 25);
            this.cboPaymentType.Name = "cboPaymentType";
            this.cboPaymentType.NullValue = ((object)(resources.GetObject("cboPaymentType.NullValue")));
            this.cboPaymentType.SelectedItem = null;
            this.cboPaymentType.Size = new System.Drawing.Size(224, 24);
            this.cboPaymentType.TabIndex = 0;
            this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.Guid;
            this.cboPaymentType.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtDateOfPayment
            // 
            this.dtDateOfPayment.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.dtDateOfPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDateOfPayment.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfPayment.Caption = "Date of Payment";
            this.dtDateOfPayment.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.dtDateOfPayment, "Value");
            this.dataBinding.SetDataField(this.dtDateOfPayment, "DateOfPayment");
            this.dtDateOfPayment.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtDateOfPayment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfPayment.FormatString = "MMM/d/yyyy";
            this.dtDateOfPayment.Location = new System.Drawing.Point(462, 51);
            this.dtDateOfPayment.Name = "dtDateOfPayment";
            this.dtDateOfPayment.Size = new System.Drawing.Size(115, 24);
            this.dtDateOfPayment.TabIndex = 4;
            this.dtDateOfPayment.Text = "Mar/19/2003";
            this.dtDateOfPayment.ValueChanged += new System.EventHandler(this.dtDateOfPayment_ValueChanged);
            this.dtDateOfPayment.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // lblEnteredBy
            // 
            this.lblEnteredBy.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
            this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
            this.lblEnteredBy.Location = new System.Drawing.Point(462, 104);
            this.lblEnteredBy.Name = "lblEnteredBy";
            this.lblEnteredBy.Size = new System.Drawing.Size(115, 23);
            this.lblEnteredBy.TabIndex = 75;
            this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label11.AutoSize = true;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(389, 107);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 17);
            this.label11.TabIndex = 72;
            this.label11.Text = "Entered By";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPaymentTypeNew
            // 
            this.btnPaymentTypeNew.Location = new System.Drawing.Point(335, 25);
            this.btnPaymentTypeNew.Name = "btnPaymentTypeNew";
            this.btnPaymentTypeNew.Size = new System.Drawing.Size(24, 24);
            this.btnPaymentTypeNew.TabIndex = 1;
            this.btnPaymentTypeNew.Tag = "Plus16";
            this.btnPaymentTypeNew.Click += new System.EventHandler(this.btnPaymentTypeNew_Click);
            // 
            // cboStatus
            // 
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.dataBinding.SetControlProperty(this.cboStatus, "Value");
            this.dataBinding.SetDataField(this.cboStatus, "Status");
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] {
                                                                     ((Caltanex.ComboItem)(resources.GetObject("resource"))),
                                                                     ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
                                                                     ((Caltanex.ComboItem)(resources.GetObject("resource2")))});
            this.cboStatus.Location = new System.Drawing.Point(109, 129);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = ((object)(resources.GetObject("cboStatus.NullValue")));
            this.cboStatus.SelectedIndex = 0;
            this.cboStatus.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboStatus.SelectedItem")));
            this.cboStatus.Size = new System.Drawing.Size(120, 24);
            this.cboStatus.TabIndex = 8;
            this.cboStatus.Text = "Unreconciled";
            this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Int32;
            this.cboStatus.SelectedItemChanged += new System.EventHandler(this.cboStatus_SelectionChanged);
            this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // frmAddAPPaymentds
            // 
            this.frmAddAPPaymentds.DataSetName = "frmAddAPPaymentds";
            this.frmAddAPPaymentds.EnforceConstraints = false;
            this.frmAddAPPaymentds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // txtClearedOn
            // 
            this.txtClearedOn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.txtClearedOn.BackColor = System.Drawing.Color.Gray;
            this.txtClearedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClearedOn.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClearedOn.Caption = "Cleared On";
            this.txtClearedOn.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtClearedOn, "Value");
            this.dataBinding.SetDataField(this.txtClearedOn, "ClearedOn");
            this.txtClearedOn.Date = new System.DateTime(((long)(0)));
            this.txtClearedOn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClearedOn.ForeColor = System.Drawing.Color.White;
            this.txtClearedOn.FormatString = "MMM/d/yyyy";
            this.txtClearedOn.Location = new System.Drawing.Point(268, 354);
            this.txtClearedOn.Name = "txtClearedOn";
            this.txtClearedOn.ReadOnly = true;
            this.txtClearedOn.ShowButton = false;
            this.txtClearedOn.Size = new System.Drawing.Size(90, 24);
            this.txtClearedOn.TabIndex = 334;
            this.txtClearedOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtClearedOn.Visible = false;
            // 
            // txtBillsRemaining
            // 
            this.txtBillsRemaining.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtBillsRemaining.BackColor = System.Drawing.Color.Gray;
            this.txtBillsRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillsRemaining.Caption = "Total Remaining";
            this.txtBillsRemaining.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtBillsRemaining, "Value");
            this.txtBillsRemaining.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillsRemaining.ForeColor = System.Drawing.Color.White;
            this.txtBillsRemaining.FormatString = "c";
            this.txtBillsRemaining.Location = new System.Drawing.Point(337, 307);
            this.txtBillsRemaining.Maximum = new decimal(new int[] {
                                                                       -1,
                                                                       -1,
                                                                       -1,
                                                                       0});
            this.txtBillsRemaining.Minimum = new decimal(new int[] {
                                                                       -1,
                                                                       -1,
                                                                       -1,
                                                                       -2147483648});
            this.txtBillsRemaining.Name = "txtBillsRemaining";
            this.txtBillsRemaining.ReadOnly = true;
            this.txtBillsRemaining.ShowButton = false;
            this.txtBillsRemaining.Size = new System.Drawing.Size(115, 24);
            this.txtBillsRemaining.TabIndex = 338;
            this.txtBillsRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBillsAllocated
            // 
            this.txtBillsAllocated.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.txtBillsAllocated.BackColor = System.Drawing.Color.Gray;
            this.txtBillsAllocated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillsAllocated.Caption = "Total Allocated";
            this.txtBillsAllocated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtBillsAllocated, "Value");
            this.dataBinding.SetDataField(this.txtBillsAllocated, "TotalAllocated");
            this.txtBillsAllocated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillsAllocated.ForeColor = System.Drawing.Color.White;
            this.txtBillsAllocated.FormatString = "c";
            this.txtBillsAllocated.Location = new System.Drawing.Point(110, 307);
            this.txtBillsAllocated.Maximum = new decimal(new int[] {
                                                                       -1,
                                                                       -1,
                                                                       -1,
                                                                       0});
            this.txtBillsAllocated.Minimum = new decimal(new int[] {
                                                                       -1,
                                                                       -1,
                                                                       -1,
                                                                       -2147483648});
            this.txtBillsAllocated.Name = "txtBillsAllocated";
            this.txtBillsAllocated.ReadOnly = true;
            this.txtBillsAllocated.ShowButton = false;
            this.txtBillsAllocated.Size = new System.Drawing.Size(115, 24);
            this.txtBillsAllocated.TabIndex = 337;
            this.txtBillsAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fgBills
            // 
            this.fgBills.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgBills.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgBills.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgBills.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.fgBills.AutoResize = false;
            this.fgBills.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgBills.ColumnInfo = "8,1,0,0,0,85,Columns:0{Width:22;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType" +
                ":System.Guid;}\t2{Name:\"PaymentID\";Caption:\"PaymentID\";Visible:False;DataType:" +
                "System.Guid;}\t3{Width:336;Name:\"ItemID\";Caption:\"Allocation Item\";DataType:Syst" +
                "em.Guid;}\t4{Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/y" +
                "y\";TextAlign:LeftCenter;}\t5{Name:\"Amount\";Caption:\"Amount\";DataType:System.Decim" +
                "al;Format:\"c\";}\t6{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;Data" +
                "Type:System.Guid;}\t7{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
                "ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t";
            this.fgBills.DataSource = this.frmAddAPPaymentds.PaymentDetails;
            this.fgBills.ExtendLastCol = true;
            this.fgBills.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgBills.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgBills.Location = new System.Drawing.Point(3, 184);
            this.fgBills.Name = "fgBills";
            this.fgBills.Rows.Count = 1;
            this.fgBills.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgBills.ScrollTips = true;
            this.fgBills.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgBills.ShowCursor = true;
            this.fgBills.ShowErrors = true;
            this.fgBills.Size = new System.Drawing.Size(574, 119);
            this.fgBills.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Alternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Bo" +
                "rder:Flat,1,ControlDark,Both;}\tHighlight{Format:\"MMM/d/yy\";BackColor:Highlight;" +
                "ForeColor:HighlightText;TextAlign:LeftCenter;}\tSearch{BackColor:Highlight;ForeCo" +
                "lor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Bo" +
                "rder:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\t" +
                "Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:Control" +
                "DarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}" +
                "\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;" +
                "}\t");
            this.fgBills.TabIndex = 9;
            this.fgBills.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgBills_AfterEdit);
            this.fgBills.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.fgBills_ValidateEdit);
            this.fgBills.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgBills_BeforeEdit);
            // 
            // btnDeleteBillItem
            // 
            this.btnDeleteBillItem.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnDeleteBillItem.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnDeleteBillItem.Location = new System.Drawing.Point(549, 305);
            this.btnDeleteBillItem.Name = "btnDeleteBillItem";
            this.btnDeleteBillItem.Size = new System.Drawing.Size(28, 28);
            this.btnDeleteBillItem.TabIndex = 11;
            this.btnDeleteBillItem.Tag = "Delete24";
            this.btnDeleteBillItem.Click += new System.EventHandler(this.btnDeleteBillItem_Click);
            // 
            // btnNewBillItem
            // 
            this.btnNewBillItem.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnNewBillItem.AutoSize = Caltanex.AutoSizeTypes.Image;
            this.btnNewBillItem.Location = new System.Drawing.Point(518, 305);
            this.btnNewBillItem.Name = "btnNewBillItem";
            this.btnNewBillItem.Size = new System.Drawing.Size(28, 28);
            this.btnNewBillItem.TabIndex = 10;
            this.btnNewBillItem.Tag = "New24";
            this.btnNewBillItem.Click += new System.EventHandler(this.btnNewBillItem_Click);
            // 
            // daPaymentDetails
            // 
            this.daPaymentDetails.DeleteCommand = this.sqlCommand1;
            this.daPaymentDetails.InsertCommand = this.sqlCommand2;
            this.daPaymentDetails.SelectCommand = this.sqlCommand3;
            this.daPaymentDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                        new System.Data.Common.DataTableMapping("Table", "PaymentDetails", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("PaymentID", "PaymentID"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ItemID", "ItemID"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("Date", "Date"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("Amount", "Amount"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                                                                                                                                                                                                           new System.Data.Common.DataColumnMapping("Modified", "Modified")})});
            this.daPaymentDetails.UpdateCommand = this.sqlCommand4;
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "DELETE FROM PaymentDetails WHERE (ID = @Original_ID)";
            this.sqlCommand1.Connection = this.con;
            this.sqlCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = @"INSERT INTO PaymentDetails (ID, PaymentID, ItemID, Date, Amount, ModifiedByID) VALUES (@ID, @PaymentID, @ItemID, @Date, @Amount, @ModifiedByID)";
            this.sqlCommand2.Connection = this.con;
            this.sqlCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
            this.sqlCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
            this.sqlCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
            this.sqlCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 4, "Amount"));
            this.sqlCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = "SELECT ID, PaymentID, ItemID, Date, Amount, ModifiedByID, Modified FROM PaymentDe" +
                "tails WHERE (PaymentID = @PaymentID) ORDER BY Date DESC";
            this.sqlCommand3.Connection = this.con;
            this.sqlCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
            // 
            // sqlCommand4
            // 
            this.sqlCommand4.CommandText = @"UPDATE PaymentDetails SET ID = @ID, PaymentID = @PaymentID, ItemID = @ItemID, Date = @Date, Amount = @Amount, ModifiedByID = @ModifiedByID, Modified = GETUTCDATE() WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
            this.sqlCommand4.Connection = this.con;
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 4, "Amount"));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.Location = new System.Drawing.Point(4, 5);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(153, 20);
            this.lblInformation.TabIndex = 344;
            this.lblInformation.Text = "Payment Information";
            // 
            // lblAllocation
            // 
            this.lblAllocation.AutoSize = true;
            this.lblAllocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllocation.Location = new System.Drawing.Point(7, 165);
            this.lblAllocation.Name = "lblAllocation";
            this.lblAllocation.Size = new System.Drawing.Size(139, 20);
            this.lblAllocation.TabIndex = 344;
            this.lblAllocation.Text = "Payment Allocation";
            // 
            // cboMembers
            // 
            this.cboMembers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboMembers.Caption = "Pay to the Order Of";
            this.cboMembers.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
            this.cboMembers.DropDownControl = null;
            this.cboMembers.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMembers.Location = new System.Drawing.Point(109, 52);
            this.cboMembers.Name = "cboMembers";
            this.cboMembers.Size = new System.Drawing.Size(249, 24);
            this.cboMembers.TabIndex = 3;
            this.cboMembers.ValueChanged += new System.EventHandler(this.cboMembers_ValueChanged);
            this.cboMembers.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // tcWithdrawFrom
            // 
            this.tcWithdrawFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tcWithdrawFrom.Caption = "Withdraw From";
            this.tcWithdrawFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.tcWithdrawFrom, "Value");
            this.dataBinding.SetDataField(this.tcWithdrawFrom, "DepositAccountID");
            this.tcWithdrawFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.tcWithdrawFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.tcWithdrawFrom.Location = new System.Drawing.Point(109, 103);
            this.tcWithdrawFrom.Name = "tcWithdrawFrom";
            this.tcWithdrawFrom.NullValue = null;
            this.tcWithdrawFrom.Size = new System.Drawing.Size(249, 24);
            this.tcWithdrawFrom.TabIndex = 7;
            this.tcWithdrawFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // frmAddAPPayment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(580, 389);
            this.ControlBox = false;
            this.Controls.Add(this.tcWithdrawFrom);
            this.Controls.Add(this.cboMembers);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.txtClearedOn);
            this.Controls.Add(this.fgBills);
            this.Controls.Add(this.txtBillsRemaining);
            this.Controls.Add(this.btnDeleteBillItem);
            this.Controls.Add(this.txtBillsAllocated);
            this.Controls.Add(this.btnNewBillItem);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.cboPaymentType);
            this.Controls.Add(this.txtCheckNo);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dtDateOfPayment);
            this.Controls.Add(this.btnPaymentTypeNew);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblEnteredBy);
            this.Controls.Add(this.dtDateOfEntry);
            this.Controls.Add(this.lblAllocation);
            this.MinimizeBox = false;
            this.Name = "frmAddAPPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/Edit Payment";
            this.Controls.SetChildIndex(this.lblAllocation, 0);
            this.Controls.SetChildIndex(this.dtDateOfEntry, 0);
            this.Controls.SetChildIndex(this.lblEnteredBy, 0);
            this.Controls.SetChildIndex(this.cboStatus, 0);
            this.Controls.SetChildIndex(this.txtAmount, 0);
            this.Controls.SetChildIndex(this.btnPaymentTypeNew, 0);
            this.Controls.SetChildIndex(this.dtDateOfPayment, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.txtCheckNo, 0);
            this.Controls.SetChildIndex(this.cboPaymentType, 0);
            this.Controls.SetChildIndex(this.txtNote, 0);
            this.Controls.SetChildIndex(this.btnNewBillItem, 0);
            this.Controls.SetChildIndex(this.txtBillsAllocated, 0);
            this.Controls.SetChildIndex(this.btnDeleteBillItem, 0);
            this.Controls.SetChildIndex(this.txtBillsRemaining, 0);
            this.Controls.SetChildIndex(this.fgBills, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.txtClearedOn, 0);
            this.Controls.SetChildIndex(this.lblInformation, 0);
            this.Controls.SetChildIndex(this.cboMembers, 0);
            this.Controls.SetChildIndex(this.tcWithdrawFrom, 0);
            ((System.ComponentModel.ISupportInitialize)(this.frmAddAPPaymentds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgBills)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
