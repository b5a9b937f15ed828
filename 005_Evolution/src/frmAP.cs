/*
 * Shows a tree of the division's ledger accounts on the left and, for the selected account, a
 * searchable list of the transactions posted to it on the right, with totals and a running
 * balance. The constructor opens the shared connection, loads the account rows into the typed
 * dataset and builds the tree through the recursive DisplayAccounts. Picking an account runs
 * fgAccounts_AfterSelChange, which relabels the search fields by the account's Type code, clears
 * the results and refreshes the balance box through UpdateBalance. btnSearch_Click then fills fgAP
 * in one of three modes chosen by that Type: estimates (100), undeposited funds (500), or journal
 * lines gathered from many source tables. Each result row carries a hidden LineType code that the
 * edit, delete and selection handlers use to pick a form, a table and a permission, while
 * currentID passes the right-clicked payment to the two status menu items.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
using System.Resources;
using System.ComponentModel;

namespace Evolution {
	public class frmAP : System.Windows.Forms.Form {
		private Caltanex.GroupBoxXP groupBox1;
		private Caltanex.HiButton btnSearch;
		private Caltanex.HiButton btnPrint;
		private System.Data.SqlClient.SqlDataAdapter daAccounts;
		private System.Data.SqlClient.SqlConnection con;
		/// <summary>
		/// Typed dataset whose CompanyDivisionAccounts table is the in-memory source that
		/// DisplayAccounts filters by ParentAccountID to build the tree, so the tree reflects the
		/// data as of the constructor's Fill.
		/// </summary>
		private dsAP dsAP;
		/// <summary>
		/// Account tree; its hidden Type column selects the search, balance and labelling mode, and
		/// its hidden ID column is the account used in journal filters. The Estimates and
		/// Undeposited Funds rows added by DisplayAccounts have a Type but no ID.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgAccounts;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private Caltanex.DateCombo dtEntryFrom;
		private Caltanex.DateCombo dtEntryTo;
		private Caltanex.DateCombo dtPaymentFrom;
		private Caltanex.DateCombo dtPaymentTo;
		private Caltanex.ComboBoxEx cboPaymentType;
		private Caltanex.ComboBoxEx cboEnteredBy;
		private Caltanex.TextBoxEx txtCheckNo;
		private Caltanex.TextBoxEx txtNameOnPayment;
		private Caltanex.NumberEditor txtAmount;
		private Caltanex.NumberEditor txtBalance;
		/// <summary>
		/// Result grid; ListBox selection lets several rows be picked for a deposit. Code addresses
		/// cells by column Name, not caption: the column named Credit is captioned "Debit" and the
		/// column named Debit is captioned "Credit", and the hidden LineType and
		/// CompanyDivisionAccountJournalID columns drive the edit and delete handlers.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgAP;
		private Caltanex.HiButton btnAPDelete;
		private Caltanex.HiButton btnAPEdit;
		private Caltanex.HiButton btnTransfer;
		private Caltanex.BalloonTooltip balloonTooltip;
		private System.Windows.Forms.Label label6;
		private Caltanex.HiButton btnDeposit;
        /// <summary>
        /// Context menu for a single payment row, shown by fgAP_MouseUp only for listed payment
        /// item types and statuses.
        /// </summary>
        private ContextMenu mnuPopup;
        private MenuItem mnuReconcile;
        private MenuItem mnuClear;
		private Caltanex.NumberEditor txtAmountTotal;
		private Caltanex.NumberEditor txtCreditTotal;
		private Caltanex.NumberEditor txtDebitTotal;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
        private Label label1;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// ID of the row last right-clicked in fgAP; fgAP_MouseUp writes it and mnuReconcile_Click
        /// and mnuClear_Click read it, so the menu always acts on the row under the last
        /// right-click, not on the current selection.
        /// </summary>
        private Guid currentID;

		/// <summary>
		/// The order matters: InitializeComponent creates the connection, adapter and combo boxes,
		/// the dataset must be filled before DisplayAccounts reads it, and the connection opened
		/// here is the one every later query in the form passes as con.
		/// </summary>
		public frmAP() {
			InitializeComponent();
			// Replaces the connection string set during component initialisation, so the value
			// from Program is the one used when the connection opens.
			con.ConnectionString = Program.ConnectionString;
			con.Open();
			daAccounts.SelectCommand.Parameters["@CompanyDivisionID"].Value = User.CompanyDivisionID;
			daAccounts.Fill(this.dsAP.CompanyDivisionAccounts);
			// Labels each payment type with a prefix chosen by its ItemType so the single dropdown
			// can tell apart payments, adjustments, refunds, transfers and deposits that share a
			// name; the list is sorted by the combined label.
			Common.FillDropDownList("SELECT ID,  CASE WHEN ItemType = 1 THEN 'A/R Payment - ' + Name WHEN ItemType = 2 THEN 'Inv. Adj. - ' + Name WHEN ItemType = 3 THEN 'A/R Pay. Adj. - ' + Name WHEN ItemType = 4 THEN 'Refund - ' + Name WHEN ItemType = 5 THEN 'A/R Pay. Adj. Adj. - ' + Name WHEN ItemType = 6 THEN 'Inv. Adj. Adj. - ' + Name WHEN ItemType = 100 THEN 'A/P Payment - ' + Name WHEN ItemType = 101 THEN 'A/P Pay. Adj - ' + Name WHEN ItemType = 102 THEN 'A/P Pay. Adj. Adj. - ' + Name WHEN ItemType = 200 THEN 'Transfer - ' + Name WHEN ItemType = 201 THEN 'Transfer Adj. - ' + Name WHEN ItemType = 50 THEN 'Deposit - ' + Name WHEN ItemType = 51 THEN 'Deposit Adj. - ' + Name END AS Name FROM PaymentTypes ORDER BY Name", ref cboPaymentType, "ID", "Name");
			Common.FillDropDownList(ref cboEnteredBy, "Users", "ID", "FullName");
            // Guid.Empty selects the root pass, which clears the grid and adds the two pseudo
            // accounts before the top-level accounts at level 0.
            DisplayAccounts(Guid.Empty, 0);
		}

		/// <summary>
		/// Disposes the components container when called from Dispose(), then lets the base form
		/// release its controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and wires the handlers this form relies on: the Search button, the
		/// account tree's selection change, the result grid's double-click, selection change and
		/// mouse-up, the edit, delete, transfer and deposit buttons, both menu items, and the
		/// form's Resize, Load and Closed events.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAP));
            this.groupBox1 = new Caltanex.GroupBoxXP();
            this.txtAmount = new Caltanex.NumberEditor();
            this.txtNameOnPayment = new Caltanex.TextBoxEx();
            this.txtCheckNo = new Caltanex.TextBoxEx();
            this.cboEnteredBy = new Caltanex.ComboBoxEx();
            this.cboPaymentType = new Caltanex.ComboBoxEx();
            this.dtPaymentTo = new Caltanex.DateCombo();
            this.dtPaymentFrom = new Caltanex.DateCombo();
            this.dtEntryTo = new Caltanex.DateCombo();
            this.dtEntryFrom = new Caltanex.DateCombo();
            this.btnSearch = new Caltanex.HiButton();
            this.dsAP = new dsAP();
            this.btnPrint = new Caltanex.HiButton();
            this.daAccounts = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.con = new System.Data.SqlClient.SqlConnection();
            this.fgAccounts = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtBalance = new Caltanex.NumberEditor();
            this.fgAP = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnAPDelete = new Caltanex.HiButton();
            this.btnAPEdit = new Caltanex.HiButton();
            this.btnTransfer = new Caltanex.HiButton();
            this.balloonTooltip = new Caltanex.BalloonTooltip();
            this.btnDeposit = new Caltanex.HiButton();
            this.txtAmountTotal = new Caltanex.NumberEditor();
            this.txtCreditTotal = new Caltanex.NumberEditor();
            this.txtDebitTotal = new Caltanex.NumberEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.mnuPopup = new System.Windows.Forms.ContextMenu();
            this.mnuReconcile = new System.Windows.Forms.MenuItem();
            this.mnuClear = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgAP)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtAmount);
            this.groupBox1.Controls.Add(this.txtNameOnPayment);
            this.groupBox1.Controls.Add(this.txtCheckNo);
            this.groupBox1.Controls.Add(this.cboEnteredBy);
            this.groupBox1.Controls.Add(this.cboPaymentType);
            this.groupBox1.Controls.Add(this.dtPaymentTo);
            this.groupBox1.Controls.Add(this.dtPaymentFrom);
            this.groupBox1.Controls.Add(this.dtEntryTo);
            this.groupBox1.Controls.Add(this.dtEntryFrom);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(5, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(617, 138);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Criteria";
            // 
            // txtAmount
            // 
            this.txtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Caption = "Amount";
            this.txtAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(494, 42);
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
            this.txtAmount.TabIndex = 5;
            // 
            // txtNameOnPayment
            // 
            this.txtNameOnPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameOnPayment.Caption = "Name on Payment";
            this.txtNameOnPayment.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtNameOnPayment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtNameOnPayment.Location = new System.Drawing.Point(102, 42);
            this.txtNameOnPayment.MaxLength = 25;
            this.txtNameOnPayment.Name = "txtNameOnPayment";
            this.txtNameOnPayment.Size = new System.Drawing.Size(254, 24);
            this.txtNameOnPayment.TabIndex = 4;
            this.txtNameOnPayment.Text = "";
            // 
            // txtCheckNo
            // 
            this.txtCheckNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCheckNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCheckNo.Caption = "Check #";
            this.txtCheckNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtCheckNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtCheckNo.Location = new System.Drawing.Point(494, 16);
            this.txtCheckNo.MaxLength = 25;
            this.txtCheckNo.Name = "txtCheckNo";
            this.txtCheckNo.Size = new System.Drawing.Size(115, 24);
            this.txtCheckNo.TabIndex = 3;
            this.txtCheckNo.Text = "";
            // 
            // cboEnteredBy
            // 
            this.cboEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboEnteredBy.Caption = "Entered By";
            this.cboEnteredBy.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboEnteredBy.Location = new System.Drawing.Point(473, 68);
            this.cboEnteredBy.Name = "cboEnteredBy";
            this.cboEnteredBy.NullValue = ((object)(resources.GetObject("cboEnteredBy.NullValue")));
            this.cboEnteredBy.SelectedItem = null;
            this.cboEnteredBy.Size = new System.Drawing.Size(136, 24);
            this.cboEnteredBy.TabIndex = 8;
            this.cboEnteredBy.ValueDataType = Caltanex.ValueDataTypes.Guid;
            // 
            // cboPaymentType
            // 
            this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPaymentType.Caption = "Payment Type";
            this.cboPaymentType.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.cboPaymentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cboPaymentType.Location = new System.Drawing.Point(102, 16);
            this.cboPaymentType.Name = "cboPaymentType";
            this.cboPaymentType.NullValue = ((object)(resources.GetObject("cboPaymentType.NullValue")));
            this.cboPaymentType.SelectedItem = null;
            this.cboPaymentType.Size = new System.Drawing.Size(254, 24);
            this.cboPaymentType.TabIndex = 2;
            this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.Guid;
            // 
            // dtPaymentTo
            // 
            this.dtPaymentTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtPaymentTo.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtPaymentTo.Caption = "To";
            this.dtPaymentTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtPaymentTo.Date = new System.DateTime(((long)(0)));
            this.dtPaymentTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtPaymentTo.FormatString = "MMM/d/yyyy";
            this.dtPaymentTo.Location = new System.Drawing.Point(244, 94);
            this.dtPaymentTo.Name = "dtPaymentTo";
            this.dtPaymentTo.Size = new System.Drawing.Size(113, 24);
            this.dtPaymentTo.TabIndex = 10;
            // 
            // dtPaymentFrom
            // 
            this.dtPaymentFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtPaymentFrom.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtPaymentFrom.Caption = "Date of Payment";
            this.dtPaymentFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtPaymentFrom.Date = new System.DateTime(((long)(0)));
            this.dtPaymentFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtPaymentFrom.FormatString = "MMM/d/yyyy";
            this.dtPaymentFrom.Location = new System.Drawing.Point(102, 94);
            this.dtPaymentFrom.Name = "dtPaymentFrom";
            this.dtPaymentFrom.Size = new System.Drawing.Size(113, 24);
            this.dtPaymentFrom.TabIndex = 9;
            // 
            // dtEntryTo
            // 
            this.dtEntryTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntryTo.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntryTo.Caption = "To";
            this.dtEntryTo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtEntryTo.Date = new System.DateTime(((long)(0)));
            this.dtEntryTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntryTo.FormatString = "MMM/d/yyyy";
            this.dtEntryTo.Location = new System.Drawing.Point(244, 68);
            this.dtEntryTo.Name = "dtEntryTo";
            this.dtEntryTo.Size = new System.Drawing.Size(113, 24);
            this.dtEntryTo.TabIndex = 7;
            // 
            // dtEntryFrom
            // 
            this.dtEntryFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntryFrom.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntryFrom.Caption = "Date of Entry";
            this.dtEntryFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dtEntryFrom.Date = new System.DateTime(((long)(0)));
            this.dtEntryFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntryFrom.FormatString = "MMM/d/yyyy";
            this.dtEntryFrom.Location = new System.Drawing.Point(102, 68);
            this.dtEntryFrom.Name = "dtEntryFrom";
            this.dtEntryFrom.Size = new System.Drawing.Size(113, 24);
            this.dtEntryFrom.TabIndex = 6;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(534, 97);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(77, 36);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Tag = "Search32";
            this.btnSearch.Text = "Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dsAP
            // 
            this.dsAP.DataSetName = "dsAP";
            this.dsAP.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnPrint.Location = new System.Drawing.Point(2, 468);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(36, 36);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Tag = "Print32";
            // 
            // daAccounts
            // 
            this.daAccounts.SelectCommand = this.sqlSelectCommand1;
            this.daAccounts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                                                                                                 new System.Data.Common.DataTableMapping("Table", "CompanyDivisionAccounts", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("ID", "ID"),
                                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("AccountNo", "AccountNo"),
                                                                                                                                                                                                                          new System.Data.Common.DataColumnMapping("ParentAccountID", "ParentAccountID")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, Name, AccountNo, ParentAccountID, Type FROM CompanyDivisionAccounts WH" +
                "ERE (CompanyDivisionID = @CompanyDivisionID) ORDER BY Name";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionID"));
            // 
            // con
            // 
            this.con.ConnectionString = "workstation id=WORKSTATION01;packet size=4096;integrated security=SSPI;data source=" +
                "dbserver.example;persist security info=False;initial catalog=LedgerDb";
            // 
            // fgAccounts
            // 
            this.fgAccounts.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgAccounts.AllowEditing = false;
            this.fgAccounts.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgAccounts.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.fgAccounts.ColumnInfo = @"5,0,0,0,0,90,Columns:0{Width:23;Name:""ID"";Caption:""ID"";Visible:False;}	1{Width:65;Name:""AccountNo"";Caption:""Account #"";DataType:System.String;TextAlign:LeftCenter;}	2{Width:46;Name:""Name"";Caption:""Name"";DataType:System.String;TextAlign:LeftCenter;}	3{Width:95;Name:""ParentAccountID"";Caption:""ParentAccountID"";Visible:False;DataType:System.Guid;}	4{Name:""Type"";Caption:""Type"";Visible:False;DataType:System.Int32;TextAlign:RightCenter;}	";
            this.fgAccounts.ExtendLastCol = true;
            this.fgAccounts.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgAccounts.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.fgAccounts.Location = new System.Drawing.Point(2, 2);
            this.fgAccounts.Name = "fgAccounts";
            this.fgAccounts.Rows.Count = 1;
            this.fgAccounts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgAccounts.ScrollTips = true;
            this.fgAccounts.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fgAccounts.ShowErrors = true;
            this.fgAccounts.ShowSort = false;
            this.fgAccounts.Size = new System.Drawing.Size(281, 465);
            this.fgAccounts.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;Trimming:EllipsisCharacter;}\tAlternate{BackColor:Gainsb" +
                "oro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bo" +
                "th;}\tHighlight{Format:\"c\";BackColor:Highlight;ForeColor:HighlightText;}\tSearch" +
                "{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyAre" +
                "a{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackCol" +
                "or:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}" +
                "\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}" +
                "\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:Contro" +
                "lDarkDark;ForeColor:White;}\t");
            this.fgAccounts.TabIndex = 0;
            this.fgAccounts.Tree.Column = 1;
            this.fgAccounts.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf;
            this.fgAccounts.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAccounts_AfterSelChange);
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBalance.BackColor = System.Drawing.Color.Gray;
            this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBalance.Caption = "Balance";
            this.txtBalance.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtBalance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtBalance.ForeColor = System.Drawing.Color.White;
            this.txtBalance.FormatString = "c";
            this.txtBalance.Location = new System.Drawing.Point(164, 476);
            this.txtBalance.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtBalance.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.NullText = "$0.00";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.ShowButton = false;
            this.txtBalance.Size = new System.Drawing.Size(119, 24);
            this.txtBalance.TabIndex = 336;
            this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fgAP
            // 
            this.fgAP.AllowEditing = false;
            this.fgAP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgAP.ColumnInfo = @"11,1,0,0,0,90,Columns:0{Width:23;Name:""ID"";Caption:""ID"";Visible:False;DataType:System.Guid;}	1{Width:68;Name:""Date"";Caption:""Date"";DataType:System.DateTime;Format:""MMM/d/yy"";TextAlign:LeftCenter;}	2{Width:73;Name:""CheckNo"";Caption:""Check #"";DataType:System.String;TextAlign:LeftCenter;}	3{Width:142;Name:""Name"";Caption:""Name on Payment"";DataType:System.String;TextAlign:LeftCenter;}	4{Width:93;Name:""Type"";Caption:""Type"";DataType:System.String;TextAlign:LeftCenter;}	5{Width:62;Name:""EnteredBy"";Caption:""Entered By"";Visible:False;DataType:System.String;TextAlign:LeftCenter;}	6{Width:49;Name:""Credit"";Caption:""Debit"";DataType:System.Decimal;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	7{Width:92;Name:""Debit"";Caption:""Credit"";DataType:System.Decimal;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	8{Name:""Balance"";Caption:""Balance"";DataType:System.Decimal;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	9{Name:""CompanyDivisionAccountJournalID"";Caption:""CompanyDivisionAccountJournalID"";Visible:False;TextAlign:LeftCenter;}	10{Name:""LineType"";Caption:""LineType"";Visible:False;DataType:System.Int32;TextAlign:RightCenter;}	";
            this.fgAP.ExtendLastCol = true;
            this.fgAP.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgAP.Location = new System.Drawing.Point(5, 147);
            this.fgAP.Name = "fgAP";
            this.fgAP.Rows.Count = 1;
            this.fgAP.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgAP.Size = new System.Drawing.Size(617, 284);
            this.fgAP.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Normal{Font:Tahoma, 8.25pt;}\tAlternate{BackColor:Gainsboro;}\tFixed{BackColor" +
                ":Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackCo" +
                "lor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Highlight;ForeColor:Hig" +
                "hlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Fla" +
                "t,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal" +
                "0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDar" +
                "k;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtot" +
                "al3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkD" +
                "ark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
            this.fgAP.TabIndex = 337;
            this.fgAP.DoubleClick += new System.EventHandler(this.fgAP_DoubleClick);
            this.fgAP.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgAP_AfterSelChange);
            this.fgAP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fgAP_MouseUp);
            // 
            // btnAPDelete
            // 
            this.btnAPDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAPDelete.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnAPDelete.Enabled = false;
            this.btnAPDelete.Location = new System.Drawing.Point(583, 468);
            this.btnAPDelete.Name = "btnAPDelete";
            this.btnAPDelete.Size = new System.Drawing.Size(36, 36);
            this.btnAPDelete.TabIndex = 341;
            this.btnAPDelete.Tag = "Delete32";
            this.balloonTooltip.SetToolTipText(this.btnAPDelete, "Delete the selected payment.");
            this.balloonTooltip.SetToolTipTitle(this.btnAPDelete, "Delete Payment");
            this.btnAPDelete.Click += new System.EventHandler(this.btnAPDelete_Click);
            // 
            // btnAPEdit
            // 
            this.btnAPEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAPEdit.AutoSize = Caltanex.AutoSizeTypes.Width;
            this.btnAPEdit.Enabled = false;
            this.btnAPEdit.Location = new System.Drawing.Point(543, 468);
            this.btnAPEdit.Name = "btnAPEdit";
            this.btnAPEdit.Size = new System.Drawing.Size(36, 36);
            this.btnAPEdit.TabIndex = 338;
            this.btnAPEdit.Tag = "Edit32";
            this.balloonTooltip.SetToolTipText(this.btnAPEdit, "Edit/View the selected item.");
            this.balloonTooltip.SetToolTipTitle(this.btnAPEdit, "Edit/View");
            this.btnAPEdit.Click += new System.EventHandler(this.btnAPEdit_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTransfer.Enabled = false;
            this.btnTransfer.Image = ((System.Drawing.Image)(resources.GetObject("btnTransfer.Image")));
            this.btnTransfer.Location = new System.Drawing.Point(501, 468);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(36, 36);
            this.btnTransfer.TabIndex = 342;
            this.btnTransfer.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnTransfer, "Create a new money transfer between two accounts.");
            this.balloonTooltip.SetToolTipTitle(this.btnTransfer, "New Transfer");
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnDeposit
            // 
            this.btnDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeposit.Image = ((System.Drawing.Image)(resources.GetObject("btnDeposit.Image")));
            this.btnDeposit.Location = new System.Drawing.Point(5, 430);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new System.Drawing.Size(30, 30);
            this.btnDeposit.TabIndex = 342;
            this.btnDeposit.Tag = "";
            this.balloonTooltip.SetToolTipText(this.btnDeposit, "Deposits the selected items into the account that you specify.");
            this.balloonTooltip.SetToolTipTitle(this.btnDeposit, "Deposit");
            this.btnDeposit.Click += new System.EventHandler(this.btnDeposit_Click);
            // 
            // txtAmountTotal
            // 
            this.txtAmountTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmountTotal.BackColor = System.Drawing.Color.Gray;
            this.txtAmountTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmountTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtAmountTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtAmountTotal.ForeColor = System.Drawing.Color.White;
            this.txtAmountTotal.FormatString = "c";
            this.txtAmountTotal.Location = new System.Drawing.Point(526, 433);
            this.txtAmountTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtAmountTotal.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtAmountTotal.Name = "txtAmountTotal";
            this.txtAmountTotal.ReadOnly = true;
            this.txtAmountTotal.ShowButton = false;
            this.txtAmountTotal.Size = new System.Drawing.Size(94, 24);
            this.txtAmountTotal.TabIndex = 336;
            this.txtAmountTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.balloonTooltip.SetToolTipText(this.txtAmountTotal, "Grand Total of Debits - Credits");
            this.balloonTooltip.SetToolTipTitle(this.txtAmountTotal, "Balance");
            // 
            // txtCreditTotal
            // 
            this.txtCreditTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreditTotal.BackColor = System.Drawing.Color.Gray;
            this.txtCreditTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtCreditTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtCreditTotal.ForeColor = System.Drawing.Color.White;
            this.txtCreditTotal.FormatString = "c";
            this.txtCreditTotal.Location = new System.Drawing.Point(425, 433);
            this.txtCreditTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtCreditTotal.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtCreditTotal.Name = "txtCreditTotal";
            this.txtCreditTotal.ReadOnly = true;
            this.txtCreditTotal.ShowButton = false;
            this.txtCreditTotal.Size = new System.Drawing.Size(94, 24);
            this.txtCreditTotal.TabIndex = 336;
            this.txtCreditTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.balloonTooltip.SetToolTipTitle(this.txtCreditTotal, "Credit Total");
            // 
            // txtDebitTotal
            // 
            this.txtDebitTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDebitTotal.BackColor = System.Drawing.Color.Gray;
            this.txtDebitTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebitTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.txtDebitTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtDebitTotal.ForeColor = System.Drawing.Color.White;
            this.txtDebitTotal.FormatString = "c";
            this.txtDebitTotal.Location = new System.Drawing.Point(325, 433);
            this.txtDebitTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtDebitTotal.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtDebitTotal.Name = "txtDebitTotal";
            this.txtDebitTotal.ReadOnly = true;
            this.txtDebitTotal.ShowButton = false;
            this.txtDebitTotal.Size = new System.Drawing.Size(94, 24);
            this.txtDebitTotal.TabIndex = 336;
            this.txtDebitTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.balloonTooltip.SetToolTipTitle(this.txtDebitTotal, "Debit Total");
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(5, 462);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(615, 1);
            this.label6.TabIndex = 344;
            // 
            // mnuPopup
            // 
            this.mnuPopup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                     this.mnuReconcile,
                                                                                     this.mnuClear});
            // 
            // mnuReconcile
            // 
            this.mnuReconcile.Index = 0;
            this.mnuReconcile.Text = "Set Status: Reconciled";
            this.mnuReconcile.Click += new System.EventHandler(this.mnuReconcile_Click);
            // 
            // mnuClear
            // 
            this.mnuClear.Index = 1;
            this.mnuClear.Text = "Set Status: Cleared";
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.fgAccounts);
            this.panel1.Controls.Add(this.txtBalance);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(286, 508);
            this.panel1.TabIndex = 345;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Location = new System.Drawing.Point(286, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 508);
            this.splitter1.TabIndex = 346;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.fgAP);
            this.panel2.Controls.Add(this.txtAmountTotal);
            this.panel2.Controls.Add(this.txtDebitTotal);
            this.panel2.Controls.Add(this.btnDeposit);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.txtCreditTotal);
            this.panel2.Controls.Add(this.btnTransfer);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.btnAPDelete);
            this.panel2.Controls.Add(this.btnAPEdit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(289, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(625, 508);
            this.panel2.TabIndex = 347;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(240, 436);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.TabIndex = 345;
            this.label1.Text = "Total Change";
            // 
            // frmAP
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(914, 508);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "General Ledger";
            this.Resize += new System.EventHandler(this.frmAP_Resize);
            this.Load += new System.EventHandler(this.frmAP_Load);
            this.Closed += new System.EventHandler(this.frmAP_Closed);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgAP)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		/// <summary>
		/// Fills fgAccounts depth-first: each account row is added as a tree node at level Position
		/// and its children are added right after it by a recursive call at Position + 1, so the
		/// grid order is a pre-order walk. Example: top-level 1000 with child 1010 gives rows
		/// Estimates, Undeposited Funds, 1000 (level 0), 1010 (level 1), then the next top-level
		/// account.
		/// </summary>
		private void DisplayAccounts(Guid ParentID, int Position) {
            C1.Win.C1FlexGrid.Row nodRow = null;
            Evolution.dsAP.CompanyDivisionAccountsRow[] arrAccounts = null;

            // Only the outermost call resets the grid and turns redrawing off; nested calls append
            // to the same grid.
            if (ParentID == Guid.Empty) {
                Cursor = Cursors.WaitCursor;
                fgAccounts.Redraw = false;
                // Keeps the fixed header row and drops every data row, so a rebuild never
                // duplicates accounts.
                fgAccounts.Rows.Count = 1;
                nodRow = fgAccounts.Rows.Add();
                // Pseudo rows with Type 100 and 500 have no ID and are not tree nodes;
                // btnSearch_Click, UpdateBalance and fgAccounts_AfterSelChange treat these Type
                // values specially.
                nodRow["Type"] = 100;
                nodRow["AccountNo"] = "E";
                nodRow["Name"] = "Estimates";
                nodRow = fgAccounts.Rows.Add();
                nodRow["Type"] = 500;
                nodRow["AccountNo"] = "U/F";
                nodRow["Name"] = "Undeposited Funds";
                // Top-level accounts are those with a null ParentAccountID, sorted by AccountNo.
                arrAccounts = (Evolution.dsAP.CompanyDivisionAccountsRow[])dsAP.CompanyDivisionAccounts.Select("ParentAccountID IS NULL", "AccountNo");
            }
            else {
                // Children are matched by the parent's GUID text, and also sorted by AccountNo, so
                // siblings appear in account-number order.
                arrAccounts = (Evolution.dsAP.CompanyDivisionAccountsRow[])dsAP.CompanyDivisionAccounts.Select("ParentAccountID ='" + ParentID + "'", "AccountNo");
            }

            foreach (Evolution.dsAP.CompanyDivisionAccountsRow Account in arrAccounts) {
                nodRow = fgAccounts.Rows.Add();
                nodRow["ID"] = Account.ID;
                nodRow["AccountNo"] = Account.AccountNo;
                nodRow["Name"] = Account.Name;
                nodRow["Type"] = Account.Type;
                // Rows.Count - 1 is the row just added, the same row as nodRow.
                fgAccounts.Rows[fgAccounts.Rows.Count - 1].IsNode = true;
                fgAccounts.Rows[fgAccounts.Rows.Count - 1].Node.Level = Position;
                fgAccounts.Rows[fgAccounts.Rows.Count - 1].Node.Key = Account.ID;
                // Recursion depth equals the account nesting depth, and the call returns once an
                // account has no children because Select then yields an empty array.
                DisplayAccounts(Account.ID, Position + 1);
            }

            // Redraw and the default cursor are restored only after the whole tree is built;
            // fgAccounts_AfterSelChange and btnTransfer_Click ignore the grid while Redraw is
            // false.
            if (ParentID == Guid.Empty) {
                Cursor = Cursors.Default;
                fgAccounts.Redraw = true;
                // Sizes the account-number column to its content, then narrows it by 20 pixels.
                fgAccounts.AutoSizeCol(fgAccounts.Cols["AccountNo"].Index, 0);
                fgAccounts.Cols["AccountNo"].WidthDisplay = fgAccounts.Cols["AccountNo"].WidthDisplay - 20;
            }
        }

		/// <summary>
		/// Calls the selection handler by hand so the labels, balance and title match the account
		/// row that is current once the form loads; the handler returns at once if no data row is
		/// current.
		/// </summary>
		private void frmAP_Load(object sender, System.EventArgs e) {
			Evolution.Windows.WindowLayout.SetIcons(this);
            Evolution.Windows.WindowLayout.SetWindowLocation(this);
            fgAccounts_AfterSelChange(fgAccounts, new C1.Win.C1FlexGrid.RangeEventArgs(fgAccounts.Selection, fgAccounts.Selection));
		}

		/// <summary>
		/// Stores the window's position so SetWindowLocation can restore it on the next Load.
		/// </summary>
		private void frmAP_Closed(object sender, System.EventArgs e) {
            Evolution.Windows.WindowLayout.SaveWindowLocation(this);
		}

        /// <summary>
        /// Fills fgAP for the selected account using the search boxes as optional filters. Each
        /// filter is appended to the WHERE text with " AND " only when its box has a value, so
        /// empty boxes add no condition. The Type of the current tree row picks the mode, and the
        /// Credit, Debit and Change boxes are set from the rows shown.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e) {
            DataSet dsItems = new DataSet();
            DataTable dtData = null;
            C1.Win.C1FlexGrid.Row newRow = null;
            DataRow[] arrRows = null;
            decimal decCredit = 0, decDebit = 0, decBalance = 0;
            string strWhere = string.Empty;

            // Disabling Search and pumping messages lets the wait cursor and the disabled button
            // paint before the queries run; the button is enabled again after the switch.
            Cursor.Current = Cursors.WaitCursor;
            btnSearch.Enabled = false;
            Application.DoEvents();

            switch (Caltanex.ConvertEx.ToInt(fgAccounts[fgAccounts.Row, "Type"])) {
                // Estimates mode lists quotes for this division; cboPaymentType and txtCheckNo are
                // hidden in this mode by fgAccounts_AfterSelChange and add no filter here.
                case 100: // Estimates
                    strWhere = "MemberQuotes.DivisionID = '" + User.CompanyDivisionID + "'";
                    // Single quotes in the typed name are doubled before it is placed inside the
                    // LIKE pattern, and % on both sides makes it a contains match.
                    if (txtNameOnPayment.Text != "")
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "Members.Name LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                    // Date pairs follow one rule throughout this method: both ends give a
                    // bracketed range, one end gives a single bound, and neither adds nothing. In
                    // this mode the payment date boxes filter the quote's expiry date.
                    if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "(MemberQuotes.ExpiryDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND MemberQuotes.ExpiryDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                    else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberQuotes.ExpiryDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberQuotes.ExpiryDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    // A null SelectedItem means no user was chosen, so no EnteredBy condition is
                    // added.
                    if (cboEnteredBy.SelectedItem != null)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberQuotes.EnteredBy = '" + cboEnteredBy.Value + "'", " AND ");
                    if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "(MemberQuotes.DateOfEntry >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND MemberQuotes.DateOfEntry <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                    else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberQuotes.DateOfEntry >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberQuotes.DateOfEntry <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    // The amount filter is an exact match, added only when the box holds a value
                    // rather than null or DBNull.
                    if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberQuotes.SubTotal = " + txtAmount.Value.ToString(), " AND ");

                    // The using block disposes the result table once the grid has been filled from
                    // it.
                    using (dtData = Caltanex.SQL.Utils.DataTable("SELECT MemberQuotes.ID, Members.Name, MemberQuotes.EnteredBy, MemberQuotes.QuoteNo, MemberQuotes.ExpiryDate, MemberQuotes.DateOfEntry, MemberQuotes.SubTotal FROM MemberQuotes INNER JOIN Members ON MemberQuotes.MemberID = Members.ID WHERE " + strWhere + " ORDER BY MemberQuotes.DateOfEntry, MemberQuotes.ExpiryDate", con)) {
                        fgAP.Redraw = false;
                        // Keeps only the header row before the new rows are added.
                        fgAP.Rows.Count = 1;

                        // Quote fields are mapped onto the shared grid columns: quote number into
                        // CheckNo, subtotal into Credit, expiry date into Date. LineType 2 makes
                        // edit open the quote form and delete remove the quote.
                        foreach (DataRow cday in dtData.Rows) {
                            newRow = fgAP.Rows.Add();
                            newRow["ID"] = cday["ID"];
                            newRow["Name"] = cday["Name"];
                            newRow["CheckNo"] = cday["QuoteNo"];
                            newRow["Credit"] = cday["SubTotal"];
                            newRow["Debit"] = 0d;
                            newRow["Date"] = cday["ExpiryDate"];
                            newRow["Type"] = "Estimate";
                            newRow["LineType"] = 2;

                            // Example: quotes of 100 and 250 give a Credit total of 350; Debit
                            // stays 0, so the Change box also shows 350.
                            decCredit += Caltanex.ConvertEx.ToDecimal(cday["SubTotal"]);
                        }

                        fgAP.AutoSizeCols();
                        fgAP.Redraw = true;
                        txtCreditTotal.Value = decCredit;
                        txtDebitTotal.Value = 0;
                        txtAmountTotal.Value = decCredit;
                    }
                    break;
                // Undeposited-funds mode lists this division's payments whose item type is 1, 3, 4
                // or 5 and that have no deposit account or a status of 0, the same conditions
                // btnDeposit_Click uses when it re-reads the selected payments.
                case 500: // Undeposited Funds
                    strWhere = "(Payments.DepositAccountID IS NULL OR Payments.Status = 0) AND (PaymentTypes.ItemType = 1 OR (PaymentTypes.ItemType >= 3 AND  PaymentTypes.ItemType <=5)) AND Payments.CompanyDivisionID = '" + User.CompanyDivisionID + "'";
                    if (txtNameOnPayment.Text != "")
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "NameOnPayment LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                    if (cboPaymentType.SelectedItem != null)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "PaymentTypeID = '" + cboPaymentType.Value + "'", " AND ");
                    if (txtCheckNo.Text != "")
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "CheckNo = '" + txtCheckNo.Text.Replace("'", "''") + "'", " AND ");
                    if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "(DateOfPayment >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND DateOfPayment <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                    else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "DateOfPayment >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "DateOfPayment <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    if (cboEnteredBy.SelectedItem != null)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "UserID = '" + cboEnteredBy.Value + "'", " AND ");
                    if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "(Payments.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND Payments.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                    else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "Payments.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "Payments.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                    if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                        strWhere = Caltanex.Text.StringEx.Append(strWhere, "Payments.Amount = " + txtAmount.Value, " AND ");

                    // The SELECT aliases its columns to the grid's column names because the copy
                    // loop below reads each value by grid column name; 4 AS LineType makes edit
                    // open the payment form.
                    using (dtData = Caltanex.SQL.Utils.DataTable("SELECT Payments.ID, Payments.DateOfPayment AS Date, Payments.CheckNo, CASE WHEN Payments.MemberID IS NULL THEN Payments.NameOnPayment ELSE Members.Name END AS Name, PaymentTypes.Name AS Type, Users.UserName AS EnteredBy, Payments.EntryDate, PaymentTypes.ItemType, Payments.Amount AS Credit, 'Payment' AS Type, 4 AS LineType FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN Users ON Payments.UserID = Users.ID LEFT OUTER JOIN Members ON Payments.MemberID = Members.ID WHERE (" + strWhere + ") ORDER BY Payments.DateOfPayment, Payments.Modified", con)) {
                        fgAP.Redraw = false;
                        fgAP.Rows.Count = 1;

                        foreach (DataRow cday in dtData.Rows) {
                            newRow = fgAP.Rows.Add();

                            // Every grid column except Debit, CompanyDivisionAccountJournalID and
                            // Balance is copied by name, so a grid column added later must also be
                            // returned by this query or the lookup fails.
                            foreach (C1.Win.C1FlexGrid.Column col in fgAP.Cols)
                                if (string.Compare(col.Name, "DEBIT", true) != 0 && string.Compare(col.Name, "CompanyDivisionAccountJournalID", true) != 0 && string.Compare(col.Name, "Balance", true) != 0)
                                    newRow[col.Name] = cday[col.Name];

                            decCredit += Caltanex.ConvertEx.ToDecimal(cday["Credit"]);
                        }

                        fgAP.AutoSizeCols();
                        fgAP.Redraw = true;
                        txtCreditTotal.Value = decCredit;
                        txtAmountTotal.Value = decCredit;
                    }
                    break;
                // Journal mode: each source that can post to an account is queried with its own
                // filters, joined to CompanyDivisionAccountJournal for the selected account, named
                // "Items" and merged into dsItems. Merge adds any columns a source lacks, so
                // sources with different column sets share one table and the missing values are
                // null.
                default:
                    // The using block disposes dsItems, which is held in a local created for this
                    // call.
                    using (dsItems) {
                        // Orders 
                        strWhere = "MemberOrders.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        // Orders are filtered on customer name, order date, entered-by, subtotal
                        // and order number; the entry date boxes add no condition for orders.
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Members.Name LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(MemberOrders.OrderDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND MemberOrders.OrderDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberOrders.OrderDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberOrders.OrderDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (cboEnteredBy.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberOrders.EnteredBy = '" + cboEnteredBy.Value + "'", " AND ");
                        if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberOrders.SubTotal = " + txtAmount.Value.ToString(), " AND ");
                        // The check-number box is passed through ConvertEx.ToNumbersOnly before it
                        // is compared with OrderNo.
                        if (txtCheckNo.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberOrders.[OrderNo] = '" + Caltanex.ConvertEx.ToNumbersOnly(txtCheckNo.Text, false) + "'", " AND ");

                        // Orders get LineType 9; CheckNo carries the order number as text so it
                        // fits the grid's string column.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT MemberOrders.ID, CAST(MemberOrders.[OrderNo] as NVARCHAR) AS CheckNo, Members.Name AS Name, MemberOrders.OrderDate AS Date, CompanyDivisionAccountJournal.Credit, CompanyDivisionAccountJournal.Debit, 'Order' AS Type, 9 AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID FROM MemberOrders INNER JOIN Members ON MemberOrders.MemberID = Members.ID INNER JOIN CompanyDivisionAccountJournal ON MemberOrders.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        // The first source is added as the table itself; every later source is
                        // merged into that table under the same "Items" name.
                        dsItems.Tables.Add(dtData);

                        // Invoices
                        strWhere = "Invoices.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Members.Name LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(Invoices.InvoiceDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND Invoices.InvoiceDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.InvoiceDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.InvoiceDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (cboEnteredBy.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "EnteredBy = '" + cboEnteredBy.Value + "'", " AND ");
                        if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(Invoices.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND Invoices.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.SubTotal = " + txtAmount.Value.ToString(), " AND ");
                        if (txtCheckNo.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.[Invoice#] = '" + Caltanex.ConvertEx.ToNumbersOnly(txtCheckNo.Text, false) + "'", " AND ");

                        // Invoices get LineType 0 and are joined to their bill-to member.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Invoices.ID, CAST(Invoices.[Invoice#] as NVARCHAR) AS CheckNo, Members.Name AS Name, Invoices.InvoiceDate AS Date, CompanyDivisionAccountJournal.Credit, CompanyDivisionAccountJournal.Debit, 'Invoice' AS Type, 0 AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID FROM Invoices INNER JOIN Members ON Invoices.BillToMemberID = Members.ID INNER JOIN CompanyDivisionAccountJournal ON Invoices.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Payments
                        strWhere = "CompanyDivisionAccounts.ID = '" + fgAccounts[fgAccounts.Row, "ID"].ToString() + "'";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "NameOnPayment LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (cboPaymentType.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "PaymentTypeID = '" + cboPaymentType.Value + "'", " AND ");
                        if (txtCheckNo.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CheckNo = '" + txtCheckNo.Text.Replace("'", "''") + "'", " AND ");
                        if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(DateOfPayment >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND DateOfPayment <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "DateOfPayment >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "DateOfPayment <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (cboEnteredBy.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "UserID = '" + cboEnteredBy.Value + "'", " AND ");
                        if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(Payments.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND Payments.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Payments.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Payments.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Payments.Amount = " + txtAmount.Value, " AND ");

                        // LineType depends on the payment type's ItemType: below 50 gives 4
                        // (edited with the payment form), 50 to 199 gives 3 (edited with the A/P
                        // payment form), and 200 or more matches no WHEN and yields NULL. Example:
                        // ItemType 100 gives 3, ItemType 1 gives 4.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Payments.ID, Payments.DateOfPayment AS Date, Payments.CheckNo, CASE WHEN Payments.MemberID IS NULL THEN Payments.NameonPayment ELSE Members.Name END AS Name, PaymentTypes.Name AS PaymentType, Users.UserName AS EnteredBy, Payments.EntryDate, PaymentTypes.ItemType, CompanyDivisionAccountJournal.Credit, CompanyDivisionAccountJournal.Debit, 'Payment' AS Type, CASE WHEN PaymentTypes.ItemType < 50 THEN 4 WHEN PaymentTypes.ItemType >= 50 AND PaymentTypes.ItemType < 200 THEN 3 END AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN CompanyDivisionAccountJournal ON Payments.ID = CompanyDivisionAccountJournal.ItemID INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID LEFT OUTER JOIN Members ON Payments.MemberID = Members.ID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Bills
                        strWhere = "MemberBills.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Members.Name LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(MemberBills.BillDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND MemberBills.BillDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberBills.BillDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberBills.BillDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (cboEnteredBy.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "UserID = '" + cboEnteredBy.Value + "'", " AND ");
                        if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(MemberBills.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND MemberBills.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberBills.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberBills.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        // For bills the amount may match either side of the journal line, because
                        // a bill line can post as a debit or a credit.
                        if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(CompanyDivisionAccountJournal.Debit = " + this.txtAmount.Value + " OR CompanyDivisionAccountJournal.Credit = " + this.txtAmount.Value + ")", " AND ");
                        if (txtCheckNo.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "MemberBills.[Bill#] = '" + txtCheckNo.Text.Replace("'", "''") + "'", " AND ");

                        // Bills get LineType 1, and the bill number is cast to text for the
                        // CheckNo column.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT MemberBills.ID, CAST(MemberBills.Bill# AS NvarChar) AS CheckNo, MemberBills.BillDate AS Date, Members.Name AS Name, CompanyDivisionAccountJournal.Credit, CompanyDivisionAccountJournal.Debit, 'Bill' AS Type, 1 AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID FROM MemberBills INNER JOIN Members ON MemberBills.MemberID = Members.ID  INNER JOIN CompanyDivisionAccountJournal ON MemberBills.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Products
                        strWhere = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        // Inventory lines use only the name and payment date boxes; here the dates
                        // are written as yyyy-MM-dd and each bound is added on its own.
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Products.Name LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] >= '" + dtPaymentFrom.Date.ToString("yyyy-MM-dd") + "'", " AND ");
                        if (!dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] <= '" + dtPaymentTo.Date.ToString("yyyy-MM-dd") + "'", " AND ");

                        // The row ID is the shipment's ID, which lets edit open the shipment,
                        // while delete goes through CompanyDivisionAccountJournalID to find the
                        // manifest line; LineType 8.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShipmentManifest.ShipmentID AS ID, Products.Name, CAST(ShipmentManifest.Units AS NvarChar) AS CheckNo, CompanyDivisionAccountJournal.Date, CompanyDivisionAccountJournal.Debit, CompanyDivisionAccountJournal.Credit, 'Inventory' AS Type, 8 AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID FROM Products INNER JOIN ShipmentManifest ON Products.ID = ShipmentManifest.ProductID INNER JOIN CompanyDivisionAccountJournal ON ShipmentManifest.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Shipments
                        strWhere = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Shipments.Description LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] >= '" + dtPaymentFrom.Date.ToString("yyyy-MM-dd") + "'", " AND ");
                        if (!dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] <= '" + dtPaymentTo.Date.ToString("yyyy-MM-dd") + "'", " AND ");

                        // Shipments take their reference number and name from the purchase order
                        // when there is one, otherwise from the member order, through ISNULL;
                        // LineType 5.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Shipments.ID, CompanyDivisionAccountJournal.[Date], CompanyDivisionAccountJournal.Debit, CompanyDivisionAccountJournal.Credit, 'Inventory' AS Type, 5 AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID, CAST(ISNULL(MemberPurchaseOrders.PONo, MemberOrders.OrderNo) AS NvarChar) AS CheckNo, ISNULL(Members_1.Name, Members.Name) AS Name FROM MemberPurchaseOrders INNER JOIN Members Members_1 ON MemberPurchaseOrders.MemberID = Members_1.ID RIGHT OUTER JOIN CompanyDivisionAccountJournal INNER JOIN Shipments ON CompanyDivisionAccountJournal.ItemID = Shipments.ID ON MemberPurchaseOrders.ID = Shipments.MemberPurchaseOrderID LEFT OUTER JOIN Members INNER JOIN MemberOrders ON Members.ID = MemberOrders.MemberID ON Shipments.MemberOrderID = MemberOrders.ID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Manual Entries
                        strWhere = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "' AND (CompanyDivisionAccountJournal.ItemType >= 4 AND CompanyDivisionAccountJournal.ItemType <=5)";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.Note LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] >= '" + dtPaymentFrom.Date.ToString("yyyy-MM-dd") + "'", " AND ");
                        if (!dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] <= '" + dtPaymentTo.Date.ToString("yyyy-MM-dd") + "'", " AND ");

                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID, CompanyDivisionAccountJournal.Debit, CompanyDivisionAccountJournal.[Date], CompanyDivisionAccountJournal.Credit, JournalEntries.ID, JournalEntries.Note AS Name, 6 AS LineType, CASE CompanyDivisionAccountJournal.ItemType WHEN 4 THEN 'Manual Entry' ELSE 'Transfer' END AS Type FROM JournalEntries INNER JOIN CompanyDivisionAccountJournal ON JournalEntries.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Invoice Trade Ins
                        strWhere = "Invoices.CompanyDivisionID = '" + User.CompanyDivisionID + "' AND CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Members.Name LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(Invoices.InvoiceDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND Invoices.InvoiceDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.InvoiceDate >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.InvoiceDate <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (cboEnteredBy.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "EnteredBy = '" + cboEnteredBy.Value + "'", " AND ");
                        if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(Invoices.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND Invoices.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.EntryDate >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.EntryDate <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.SubTotal = " + txtAmount.Value.ToString(), " AND ");
                        if (txtCheckNo.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "Invoices.[Invoice#] = '" + Caltanex.ConvertEx.ToNumbersOnly(txtCheckNo.Text, false) + "'", " AND ");

                        // Trade-ins reach the journal through InvoiceTradeIns but show the parent
                        // invoice's ID, so LineType 10 is edited and deleted as an invoice.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT Invoices.ID, CAST(Invoices.[Invoice#] as NVARCHAR) AS CheckNo, Members.Name AS Name, Invoices.InvoiceDate AS Date, CompanyDivisionAccountJournal.Credit, CompanyDivisionAccountJournal.Debit, 'Trade-In' AS Type, 10 AS LineType, CompanyDivisionAccountJournal.ID AS CompanyDivisionAccountJournalID FROM Invoices INNER JOIN Members ON Invoices.BillToMemberID = Members.ID INNER JOIN InvoiceTradeIns ON Invoices.ID = InvoiceTradeIns.InvoiceID INNER JOIN CompanyDivisionAccountJournal ON InvoiceTradeIns.ID = CompanyDivisionAccountJournal.ItemID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // Inventory Adjustments
                        strWhere = "CompanyDivisionAccountJournal.CompanyDivisionAccountID = '" + Common.FGID(ref fgAccounts) + "'";
                        if (txtNameOnPayment.Text != "")
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "InventoryAdjustments.Reason LIKE '%" + txtNameOnPayment.Text.Replace("'", "''") + "%'", " AND ");
                        if (!dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(CompanyDivisionAccountJournal.[Date] >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "' AND CompanyDivisionAccountJournal.[Date] <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtPaymentFrom.IsNull && dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] >= '" + dtPaymentFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtPaymentFrom.IsNull && !dtPaymentTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] <= '" + dtPaymentTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        if (cboEnteredBy.SelectedItem != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "InventoryAdjustments.UserID = '" + cboEnteredBy.Value + "'", " AND ");
                        // For inventory adjustments both date pairs filter the journal line's own
                        // Date.
                        if (!dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "(CompanyDivisionAccountJournal.[Date] >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "' AND CompanyDivisionAccountJournal.[Date] <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "')", " AND ");
                        else if (!dtEntryFrom.IsNull && dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] >= '" + dtEntryFrom.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        else if (dtEntryFrom.IsNull && !dtEntryTo.IsNull)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "CompanyDivisionAccountJournal.[Date] <= '" + dtEntryTo.Date.ToString("yyyy/MM/dd") + "'", " AND ");
                        // The amount matches only a one-sided line: a credit equal to the amount
                        // with no debit, or a debit equal to it with no credit.
                        if (txtAmount.Value != System.DBNull.Value && txtAmount.Value != null)
                            strWhere = Caltanex.Text.StringEx.Append(strWhere, "((CompanyDivisionAccountJournal.Debit = 0 AND CompanyDivisionAccountJournal.Credit = " + txtAmount.Value + ") OR (CompanyDivisionAccountJournal.Credit = 0 AND CompanyDivisionAccountJournal.Debit = " + txtAmount.Value + "))", " AND ");

                        // Adjustments get LineType 11, which has no case in the edit, delete or
                        // selection handlers.
                        dtData = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT InventoryAdjustments.ID, InventoryAdjustments.Reason AS Name, InventoryAdjustments.[Date] AS [Date], CompanyDivisionAccountJournal.Credit, CompanyDivisionAccountJournal.Debit, 'Inventory Adj.' AS Type, 11 AS LineType FROM CompanyDivisionAccountJournal INNER JOIN InventoryAdjustments ON CompanyDivisionAccountJournal.ItemID = InventoryAdjustments.ID INNER JOIN Users ON InventoryAdjustments.UserID = Users.ID WHERE (" + strWhere + ")", con);
                        dtData.TableName = "Items";
                        dsItems.Merge(dtData);

                        // An empty filter returns every merged row, sorted by Date, so the running
                        // balance below accumulates in date order across all sources.
                        arrRows = dsItems.Tables["Items"].Select(string.Empty, "Date");
                        fgAP.Redraw = false;
                        fgAP.Rows.Count = 1;
                        decBalance = 0;

                        // When rows exist, an opening "Balance Forward" row is added, holding the
                        // account balance as of the day before the earliest row. Example: if the
                        // earliest row falls on day D, AccountBalance is asked for the balance
                        // through D minus one.
                        if (arrRows.Length > 0) {
                            newRow = fgAP.Rows.Add();
                            decBalance = Division.AccountBalance(Common.FGID(ref fgAccounts), Caltanex.ConvertEx.ToDate(arrRows[0]["Date"]).AddDays(-1), true);
                            newRow["Balance"] = decBalance;
                            newRow["Date"] = Caltanex.ConvertEx.ToDate(arrRows[0]["Date"]).AddDays(-1);
                            newRow["Name"] = "Balance Forward";
                        }

                        // Every grid column except Balance is read by name from the merged row, so
                        // each grid column name must exist in at least one source query.
                        foreach (DataRow rowData in arrRows) {
                            newRow = fgAP.Rows.Add();

                            foreach (C1.Win.C1FlexGrid.Column col in fgAP.Cols)
                                if (!Caltanex.Text.StringEx.Equals(col.Name, "Balance"))
                                    newRow[col.Name] = rowData[col.Name];

                            decCredit += Caltanex.ConvertEx.ToDecimal(rowData["Credit"]);
                            decDebit += Caltanex.ConvertEx.ToDecimal(rowData["Debit"]);
                            // The running balance adds credit and subtracts debit, starting from
                            // the forward balance. Example: forward 500, then a credit of 200
                            // gives 700, then a debit of 50 gives 650.
                            decBalance += Caltanex.ConvertEx.ToDecimal(rowData["Credit"]) - Caltanex.ConvertEx.ToDecimal(rowData["Debit"]);
                            newRow["Balance"] = decBalance;
                        }

                        fgAP.Redraw = true;
                        fgAP.AutoSizeCols();
                        txtCreditTotal.Value = decCredit;
                        txtDebitTotal.Value = decDebit;
                        // The Change box is credits minus debits of the listed rows only; it
                        // excludes the forward balance.
                        txtAmountTotal.Value = decCredit - decDebit;
                    }
                    break;
            }

            btnSearch.Enabled = true;
            // Clears the current row after the refresh.
            fgAP.Row = -1;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the editor that matches the first selected row's LineType, passing the row's ID
        /// from Common.FGID. After a modal editor returns OK, the balance box and the search are
        /// refreshed; LineTypes with no case leave newForm null and do nothing.
        /// </summary>
        private void btnAPEdit_Click(object sender, System.EventArgs e) {
            Form newForm = null;

            switch (Caltanex.ConvertEx.ToInt(fgAP.Rows.Selected[0]["LineType"])) {
                case 0: // Invoices
                case 10:
                    newForm = new frmAddInvoice(Common.FGID(ref fgAP));
                    break;
                case 1: // Member Bills
                    newForm = new frmAddMemberBill(Common.FGID(ref fgAP));
                    break;
                case 2: // Estimate
                    newForm = new frmAddQuote(Common.FGID(ref fgAP));
                    break;
                case 3:
                    newForm = new frmAddAPPayment(Common.FGID(ref fgAP));
                    break;
                case 4:
                    newForm = new frmAddPayment(Common.FGID(ref fgAP));
                    break;
                // Shipment rows (5 and 8) open as a modeless MDI child and return at once, so no
                // refresh follows their edits.
                case 5:
                case 8:
                    newForm = new frmAddShipment(Common.FGID(ref fgAP));
                    newForm.MdiParent = this.MdiParent;
                    newForm.Show();
                    return;
                case 6:
                    newForm = new frmAddJournalEntry(Common.FGID(ref fgAP));
                    break;
                case 9:
                    newForm = new frmAddOrder(Common.FGID(ref fgAP));
                    break;
            }

            if (newForm != null && newForm.ShowDialog(this) == DialogResult.OK) {
                UpdateBalance();
                btnSearch.RaiseClick();
            }
        }

		/// <summary>
		/// Keeps the form at least 795 by 421 by resetting any smaller size during resize.
		/// </summary>
		private void frmAP_Resize(object sender, System.EventArgs e) {
			if (this.Width < 795) 
				this.Width = 795;

			if (this.Height < 421)
				this.Height = 421;
		}

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the prompt appears only when ConfirmDeletions is
        /// set and must be answered Yes; without that setting the delete runs directly. The row's
        /// LineType picks the source table, removing the item that produced the journal line, and
        /// the search is re-run afterwards.
        /// </summary>
        private void btnAPDelete_Click(object sender, System.EventArgs e) {
            if (User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete this transaction?\r\n\r\nNote: !!!!The items that created the transaction will be deleted!!!!", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes || !User.ConfirmDeletions) {
                switch (Caltanex.ConvertEx.ToInt(fgAP.Rows.Selected[0]["LineType"])) {
                    case 0:
                    case 10:
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM Invoices WHERE ID = '" + fgAP.Rows.Selected[0]["ID"] + "'", con);
                        break;
                    case 9:
                        Common.Execute("DELETE FROM MemberOrders WHERE ID = @p0", fgAP.Rows.Selected[0]["ID"]);
                        break;
                    case 1:
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM MemberBills WHERE ID = '" + fgAP.Rows.Selected[0]["ID"] + "'", con);
                        break;
                    case 2:
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM MemberQuotes WHERE ID = '" + fgAP.Rows.Selected[0]["ID"] + "'", con);
                        break;
                    case 3:
                    case 4:
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM Payments WHERE ID = '" + fgAP.Rows.Selected[0]["ID"] + "'", con);
                        break;
                    case 5:
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM Shipments WHERE ID = '" + fgAP.Rows.Selected[0]["ID"] + "'", con);
                        break;
                    case 8:
                        // Inventory rows carry the shipment's ID, so the manifest line is found
                        // through the journal row's ItemID instead.
                        Common.Execute("DELETE FROM ShipmentManifest WHERE ID = (SELECT ItemID FROM CompanyDivisionAccountJournal WHERE ID = @p0)", fgAP.Rows.Selected[0]["CompanyDivisionAccountJournalID"]);
                        break;
                    case 6:
                    case 7:
                        Caltanex.SQL.Utils.ExecuteCmd("DELETE FROM JournalEntries WHERE ID = '" + fgAP.Rows.Selected[0]["ID"] + "'", con);
                        break;

                }
                btnSearch.RaiseClick();
            }
        }

		/// <summary>
		/// Deposit needs at least one selected row and the deposit permission; edit and delete need
		/// exactly one row plus the permission for that LineType. LineTypes with no case leave both
		/// buttons as they were.
		/// </summary>
		private void fgAP_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
            btnDeposit.Enabled = fgAP.Rows.Selected.Count > 0 && Common.ReturnSecurityPermission("GLAllowDepositPayments");
            if (fgAP.Rows.Selected.Count == 0) {
				btnAPDelete.Enabled = false;
				btnAPEdit.Enabled = false;
			} else
			switch (Caltanex.ConvertEx.ToInt(fgAP.Rows.Selected[0]["LineType"])) {
				case 0:
                case 9:
                case 10:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteInvoices");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditInvoices");
					break;
                case 1:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteBills");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditBills");
					break;
                case 2:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteEstimates");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditEstimates");
					break;
                case 3:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteBillPayments");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditBillPayments");
					break;
                case 4:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteInvoicePayments");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditInvoicePayments");
					break;
                case 5:
                case 8:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteShipments");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditShipments");
					break;
                case 6:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteManualEntries");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditManualEntries");
					break;
                case 7:
					btnAPDelete.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLDeleteTransfers");
					btnAPEdit.Enabled = fgAP.Rows.Selected.Count == 1 && Common.ReturnSecurityPermission("GLEditTransfers");
					break;
			}
		}

		/// <summary>
		/// Goes through the Edit button so double-click obeys the same selection and permission
		/// rules.
		/// </summary>
		private void fgAP_DoubleClick(object sender, System.EventArgs e) {
			if (btnAPEdit.Enabled)
				btnAPEdit.RaiseClick();
		}

        /// <summary>
        /// Requires a real tree row and a finished tree build, since DisplayAccounts keeps Redraw
        /// false while it runs; after a saved entry the balance and search are refreshed.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e) {
            if (fgAccounts.Row < 1 || !fgAccounts.Redraw)
                return;
            else {
                frmAddJournalEntry frmJournalEntry = new frmAddJournalEntry();
                if (frmJournalEntry.ShowDialog(this) == DialogResult.OK) {
                    UpdateBalance();
                    btnSearch.RaiseClick();
                }
            }
        }

        /// <summary>
        /// Sets the balance box for the current tree row: for Estimates, the subtotal sum of
        /// status-0 quotes dated up to today, with CONVERT style 111 giving today's date as
        /// yyyy/mm/dd text; for Undeposited Funds, the value from ReturnUndepositedFunds; otherwise
        /// the account balance from Division.AccountBalance.
        /// </summary>
        private void UpdateBalance() {
            switch (Caltanex.ConvertEx.ToInt(fgAccounts[fgAccounts.Row, "Type"])) {
                case 100: // Estimates
                    txtBalance.Value = Caltanex.SQL.Utils.Value("SELECT SUM(SubTotal) AS SubTotal FROM MemberQuotes WHERE [Date] <= CONVERT(varchar, GETDATE(), 111) AND (Status = 0) AND DivisionID = '" + User.CompanyDivisionID + "'", con);
                    break;
                case 500: // Undeposited Funds
                    txtBalance.Value = clsEvolution.ReturnUndepositedFunds(User.CompanyDivisionID);
                    break;
                default:
                    txtBalance.Value = Division.AccountBalance(Common.FGID(ref fgAccounts));
                    break;
            }
        }

        /// <summary>
        /// Ignores the header row and any selection change raised while DisplayAccounts is
        /// rebuilding the tree with Redraw off.
        /// </summary>
        private void fgAccounts_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
            int intType = 0;

            if (this.fgAccounts.Row < 1 || !fgAccounts.Redraw)
                return;

            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            fgAP.Redraw = false;
            // Old results are cleared on every account change, so the user must search again; the
            // totals are zeroed further down.
            fgAP.Rows.Count = 1;
            this.SuspendLayout();
            // Captions and visibility are reset to the payment defaults first, so each case below
            // only overrides what differs for its Type.
            txtCheckNo.Caption = "Check #";
            txtNameOnPayment.Caption = "Name on Payment";
            dtPaymentFrom.Caption = "Date of Payment";
            cboPaymentType.Visible = true;
            txtCheckNo.Visible = true;
            fgAP.Cols["CheckNo"].Caption = "Check #";
            intType = Caltanex.ConvertEx.ToInt(fgAccounts[fgAccounts.Row, "Type"]);

            switch (intType) {
                case 100: // Estimates
                    txtNameOnPayment.Caption = "Name on Quote";
                    cboPaymentType.Visible = false;
                    dtPaymentFrom.Caption = "Expiry Date";
                    txtCheckNo.Visible = false;
                    fgAP.Cols["Name"].Caption = "Name on Quote";
                    btnTransfer.Enabled = false;
                    btnDeposit.Visible = false;
                    break;
                // Types 200 and 300 come from the account rows' Type column; they relabel the
                // filters for invoices and bills and turn off transfers and deposits.
                case 200: // A/R
                    txtNameOnPayment.Caption = "Name on Invoice";
                    dtPaymentFrom.Caption = "Date Invoice/Payment";
                    txtCheckNo.Caption = "Inv/Check #";
                    fgAP.Cols["Name"].Caption = "Name on Invoice";
                    fgAP.Cols["CheckNo"].Caption = "Inv/Check #";
                    btnTransfer.Enabled = false;
                    btnDeposit.Visible = false;
                    break;
                case 300: // A/P
                    txtNameOnPayment.Caption = "Name on Bill";
                    cboPaymentType.Visible = false;
                    dtPaymentFrom.Caption = "Date of Payment";
                    fgAP.Cols["Name"].Caption = "Name on Bill/Payment";
                    btnTransfer.Enabled = false;
                    btnDeposit.Visible = false;
                    break;
                // Deposit is shown only in undeposited-funds mode and starts disabled until
                // fgAP_AfterSelChange sees a selection.
                case 500: // Undeposited Funds
                    fgAP.Cols["Name"].Caption = "Name on Payment";
                    txtCheckNo.Visible = true;
                    btnTransfer.Enabled = false;
                    btnDeposit.Visible = true;
                    btnDeposit.Enabled = false;
                    break;
                // Ordinary accounts allow new transfers when the user has permission, and the Name
                // column shows journal notes or reasons.
                default:
                    btnTransfer.Enabled = Common.ReturnSecurityPermission("GLAllowAddTransfers");
                    btnDeposit.Visible = false;
                    fgAP.Cols["Name"].Caption = "Note/Reason";
                    break;
            }

            UpdateBalance();
            txtCreditTotal.Value = 0m;
            txtDebitTotal.Value = 0m;
            txtAmountTotal.Value = 0m;
            fgAP.Redraw = true;
            fgAP.AutoSizeCols();
            this.ResumeLayout();
            Cursor.Current = Cursors.Default;
            this.Text = "General Ledger - " + fgAccounts[fgAccounts.Row, "AccountNo"] + " " + fgAccounts[fgAccounts.Row, "Name"];
        }

        /// <summary>
        /// Posts the selected payments to the account picked in the dialog. The selected IDs are
        /// joined into one OR clause, and payments still matching the undeposited test are re-read
        /// so that each one gets a journal debit dated with its payment date and ItemType 1. The
        /// selected payments are then set to status 1 with the new deposit account, and the balance
        /// and search are refreshed.
        /// </summary>
        private void btnDeposit_Click(object sender, System.EventArgs e) {
            frmAPSelectAccount frmAccount = new frmAPSelectAccount();
            string strID = string.Empty;
            DataTable dtAmounts = null;

            if (frmAccount.ShowDialog(this.MdiParent) == DialogResult.OK) {
                // Example: two selected rows build the text ID = '…' OR ID = '…', used both in the
                // re-read and in the final UPDATE.
                foreach (C1.Win.C1FlexGrid.Row rowData in fgAP.Rows.Selected)
                    Caltanex.Text.StringEx.Append(ref strID, "ID = '" + rowData["ID"] + "'", " OR ", false);
                using (dtAmounts = Caltanex.SQL.Utils.DataTable("SELECT ID, Amount, DateOfPayment FROM Payments WHERE (DepositAccountID IS NULL OR Status = 0) AND (" + strID + ")", con))
                    foreach (DataRow rowPayment in dtAmounts.Rows)
                        Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], Debit, ItemID, ItemType) VALUES ('" + User.UserID + "', '" + frmAccount.AccountID + "', '" + Caltanex.SQL.Utils.ToSQLDate(rowPayment["DateOfPayment"]) + "', " + rowPayment["Amount"] + ", '" + rowPayment["ID"] + "', 1)", con);
                Caltanex.SQL.Utils.ExecuteCmd("UPDATE Payments SET STATUS = 1, DepositAccountID = '" + frmAccount.AccountID + "' WHERE " + strID, con);
                UpdateBalance();
                btnSearch.RaiseClick();
            }
        }

        /// <summary>
        /// Handles right-click on a row with a non-empty ID: the selection is narrowed to that row,
        /// its ID goes into currentID, and the payment's type decides whether the status menu
        /// appears.
        /// </summary>
        private void fgAP_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            int intRow = this.fgAP.HitTest(e.X, e.Y).Row;
            byte tiePayment, tiePaymentAllowed;

            if (e.Button == System.Windows.Forms.MouseButtons.Right && intRow > -1 && Caltanex.ConvertEx.ToString(fgAP[intRow, "ID"]) != String.Empty) {
                Common.ClearFGSelection(ref fgAP);
                fgAP.Rows[intRow].Selected = true;
                currentID = Common.FGID(ref fgAP);
                // A result of 0 means no payment type was returned for the ID, so no menu is
                // shown.
                tiePayment = Caltanex.SQL.Utils.ByteValue("SELECT PaymentTypes.ItemType FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE Payments.ID = '" + currentID + "'", con);
                if (tiePayment != 0)
                    switch (tiePayment) {
                        // Only these payment item types get the menu; transfer types 200 and 201
                        // are not listed.
                        case 1: case 2: case 3: case 4:
                        case 5: case 6: case 50: case 51:
                        case 100: case 101: case 102:
                            tiePaymentAllowed = SQLUtils.ByteValue("Payments", "Status", currentID);
                            // Status 1, the value mnuReconcile_Click writes, hides the Reconcile
                            // item; status 2, the value mnuClear_Click writes, suppresses the menu
                            // entirely.
                            this.mnuReconcile.Visible = tiePaymentAllowed != 1;
                            if (tiePaymentAllowed != 2)
                                this.mnuPopup.Show(fgAP, new System.Drawing.Point(e.X, e.Y));
                            break;    
                    }
            }
        }

        /// <summary>
        /// Marks the payment in currentID as status 1 and stamps the UTC modified time and user;
        /// the grid is not refreshed.
        /// </summary>
        private void mnuReconcile_Click(object sender, System.EventArgs e) {
            Caltanex.SQL.Utils.ExecuteCmd("UPDATE Payments SET Modified = GetUTCDate(), ModifiedByID = '" + User.UserID + "', Status = 1 WHERE ID = '" + currentID + "'", con);
        }

        private void mnuClear_Click(object sender, System.EventArgs e) {
            // The cleared date is the later of today's local date and the payment date. Example: a
            // payment dated after today clears on its payment date; an earlier one clears today.
            DateTime dtDate = (SQLUtils.LocalDate.Date >= Caltanex.ConvertEx.ToDate(SQLUtils.Value("Payments", "DateOfPayment", currentID)) ? SQLUtils.LocalDate.Date : Caltanex.ConvertEx.ToDate(SQLUtils.Value("Payments", "DateOfPayment", currentID)).Date);
            
            // Sets status 2 with ClearedOn written as yyyy-MM-dd, which makes fgAP_MouseUp show no
            // menu for this payment afterwards.
            Caltanex.SQL.Utils.ExecuteCmd("UPDATE Payments SET Modified = GetUTCDate(), ModifiedByID = '" + User.UserID + "', Status = 2, ClearedOn = '" + dtDate.ToString("yyyy-MM-dd") + "' WHERE ID = '" + currentID + "'", con);
        }
	}
}
