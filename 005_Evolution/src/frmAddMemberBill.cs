/*
 * Creates or edits a bill from a member to a company division, with its line items kept in a grid
 * bound to the MemberBillDetails table of a typed dataset. The three constructors start a blank
 * bill, load an existing bill with its lines, or start a bill prefilled from a shipment's
 * manifest. GiveTotal recomputes the subtotal, taxes and grand total whenever lines, the
 * additional amount or the tax choices change. Changing the To division rebuilds the grid's
 * account and department maps and the tax lists. ValidateRecord checks the fields, saves the
 * header through dataBinding and the lines through daBillDetails, and posts a completed bill to
 * the journal in one transaction.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;
using Evolution.User_Controls;

namespace Evolution
{
	public class frmAddMemberBill : Evolution.Windows.frmDefaultDialog
	{
		private Caltanex.TextBoxEx				txtNote;
		private System.Windows.Forms.Label			lblEnteredBy;
		private Caltanex.DateCombo				dtEntry;
		private Caltanex.TextBoxEx				txtBillNo;
		private Caltanex.SearchCombo	cboFrom;
		private Caltanex.ComboBoxEx			cboTo;
		private C1.Win.C1FlexGrid.C1FlexGrid	fgDetails;
		private Caltanex.HiButton				btnDelete;
		private Caltanex.HiButton				btnNew;
		private SqlDataAdapter				daBillDetails;
		/// <summary>
		/// Typed dataset whose MemberBillDetails table is both the grid's DataSource and the table
		/// daBillDetails fills and updates, so grid edits are what gets saved.
		/// </summary>
		private frmAddMemberBillds			frmAddMemberBillds;
		private Caltanex.DateCombo			dtBillDate;
		private Caltanex.NumberEditor			txtSubTotal;
		private Caltanex.NumberEditor			txtTax1;
		private Caltanex.NumberEditor			txtTax2;
		private Caltanex.NumberEditor			txtGrandTotal;
		private Caltanex.CheckBoxXP			chkComplete;
		private SqlCommand					sqlSelectCommand1;
		private SqlCommand					sqlInsertCommand1;
		private SqlCommand					sqlUpdateCommand1;
		private SqlCommand					sqlDeleteCommand1;
		private Caltanex.SearchCombo			cboShipment;
		private Caltanex.ComboBoxEx				cboTax1;
		private Caltanex.ComboBoxEx				cboTax2;
		private Caltanex.NumberEditor			txtAdditional;
		private Caltanex.GroupBoxXP groupBoxXP1;
		/// <summary>
		/// Tree editor for the grid's Bill To Account column; it stays empty until GetAccounts
		/// fills it with the accounts of the division chosen in cboTo.
		/// </summary>
		private Evolution.User_Controls.fgTreeCombo tAccounts = new Evolution.User_Controls.fgTreeCombo();
		private Caltanex.ComboBoxEx			cboPaymentTerms;
		private Caltanex.HiButton btnPaymentTermsNew;
		private Caltanex.CheckBoxXP			chkTax1Expense;
		private Caltanex.CheckBoxXP			chkTax2Expense;
		private Caltanex.XPTabControl			tabs;
		private Caltanex.Panel pnlBillItems;
		private Caltanex.Panel pnlDocuments;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private Documents Documents;
		private Caltanex.TreeCombo tcAdditionalAccount;

		/// <summary>
		/// New blank bill: dataBinding.AddNew seeds the member, the user's division, today's dates
		/// and the current user.
		/// </summary>
		public frmAddMemberBill(System.Guid MemberID, bool isNew) : base(InitialStates.Childless, true, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FillLists();

			dataBinding.AddNew(new FieldValuePair("MemberID",			MemberID),
								new FieldValuePair("CompanyDivisionID",	User.CompanyDivisionID),
								new FieldValuePair("BillDate",			System.DateTime.Today),
								new FieldValuePair("EntryDate",			System.DateTime.Today),
								new FieldValuePair("UserID",			User.UserID));
			// The new record's ID becomes the MemberBillID of every line added later and the owner
			// of attached documents.
			ID = (System.Guid) dataBinding.ID;

			GetAccounts();

			lblEnteredBy.Text = User.UserName;
			// Indeterminate is neither yes nor no, so ValidateRecord refuses to save until the
			// user decides whether the bill is complete.
			chkComplete.CheckState = CheckState.Indeterminate;

			this.Documents.ItemID = this.ID;

			this.Text = "Add Bill";


		}

	

		/// <summary>
		/// Existing bill: setting dataBinding.ID loads the header, then the lines are loaded by the
		/// same ID.
		/// </summary>
		public frmAddMemberBill(System.Guid ID) : base(InitialStates.Childfull, true, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ID = ID;
			FillLists();

			dataBinding.ID = ID;
			// Shows whoever entered the stored record, looked up from its UserID, rather than the
			// current user.
			lblEnteredBy.Text = ConvertEx.ToString(SQLUtils.Value("Users", "UserName", dataBinding.GetField("UserID")));
			this.Text = "Edit Bill";

			GetAccounts();

			daBillDetails.SelectCommand.Parameters["@MemberBillID"].Value = ID;
			daBillDetails.Fill(frmAddMemberBillds.MemberBillDetails);
			// The adapter has AcceptChangesDuringFill set to false, so filled rows arrive in the
			// Added state; AcceptChanges marks them Unchanged so saving does not insert them a
			// second time.
			frmAddMemberBillds.MemberBillDetails.AcceptChanges();

			this.Documents.ItemID = this.ID;

			// A completed bill is locked against editing; the Documents control ends enabled after
			// the lock.
			if (chkComplete.CheckState == CheckState.Checked)
			{
				LockDialog();
				Documents.Enabled = false;
				Documents.Enabled = true;
			}
		}

		/// <summary>
		/// New bill for a shipment: the header also stores the shipment and a note built from the
		/// shipment's PO#.
		/// </summary>
		public frmAddMemberBill(System.Guid MemberID, System.Guid ShipmentID, bool isNew) : base(InitialStates.Childless, true, false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FillLists();
			
			dataBinding.AddNew(new FieldValuePair("MemberID",			MemberID),
								new FieldValuePair("CompanyDivisionID",	User.CompanyDivisionID),
								new FieldValuePair("BillDate",			System.DateTime.Today),
								new FieldValuePair("EntryDate",			System.DateTime.Today),
								new FieldValuePair("UserID",			User.UserID),
								new FieldValuePair("ShipmentID",		ShipmentID),
								new FieldValuePair("Note",				"Bill for Purchase Order # " + SQLUtils.Value("Shipments", "PO#", ShipmentID).ToString()));
			ID = (System.Guid) dataBinding.ID;

			GetAccounts();
			
			lblEnteredBy.Text = User.UserName;
			chkComplete.CheckState = CheckState.Indeterminate;

			System.Data.DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ShipmentManifest.*, Products.Model, Products.Name FROM ShipmentManifest INNER JOIN Products ON ShipmentManifest.ProductID = Products.ID WHERE ShipmentID = '" + ShipmentID + "'", con);
			try
			{
				foreach (DataRow dr in dt.Rows)
				{
					// Each manifest row becomes a new Added line with a fresh ID, its actual units
					// and unit price, and a product label such as "X1 - Pump" from Model "X1" and
					// Name "Pump"; these lines are inserted when the bill is saved.
					frmAddMemberBillds.MemberBillDetailsRow bdr = frmAddMemberBillds.MemberBillDetails.NewMemberBillDetailsRow();
					bdr.ID				= System.Guid.NewGuid();
					bdr.Modified		= System.DateTime.UtcNow;
					bdr.MemberBillID	= ID;
					bdr.Units			= ConvertEx.ToInt(dr["ActualUnits"]);
					bdr.Cost			= ConvertEx.ToDecimal(dr["ActualUnitPrice"]);
					bdr.Product			= ConvertEx.ToString(dr["Model"]) + " - " + ConvertEx.ToString(dr["Name"]);
					frmAddMemberBillds.MemberBillDetails.AddMemberBillDetailsRow(bdr);
				}
			}
			finally
			{
				if (dt != null)
					dt.Dispose();
			}

			this.Text = "Add Bill";

			// Totals the imported lines so the subtotal and grand total match them before the form
			// is shown.
			GiveTotal();
			this.Documents.ItemID = this.ID;
		}

		private void FillLists()
		{
			// Fills the additional-account tree from the user's own division; GetAccounts later
			// refills it from whatever division cboTo holds.
			Common.FillTreeCombo(tcAdditionalAccount, "SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name, ParentAccountID FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND (CompanyDivisionAccounts.[Type] = 4 OR CompanyDivisionAccounts.[Type] = 1) ORDER BY AccountNo, Name", "ID", "Name", "ParentAccountID");

			this.fgDetails.Cols["CompanyDivisionAccountID"].Editor = tAccounts;
			Common.FillDropDownList(ref cboTo, "CompanyDivisions", "ID", "Name", "CompanyID = '" + User.CompanyID + "'");
			cboFrom.DropDownControl = new frmSearchMembers();
			// The shipment search lists only shipments that no MemberBills row refers to yet.
			cboShipment.DropDownControl = new frmSearchShipments("((SELECT COUNT(*) FROM MemberBills WHERE MemberBills.ShipmentID = Shipments.ID) = 0)");
			Common.FillDropDownList(ref cboPaymentTerms, "PaymentTerms", "ID", "Name");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddMemberBill));
            this.txtBillNo = new Caltanex.TextBoxEx();
            this.txtNote = new Caltanex.TextBoxEx();
            this.cboFrom = new Caltanex.SearchCombo();
            this.cboTo = new Caltanex.ComboBoxEx();
            this.dtBillDate = new Caltanex.DateCombo();
            this.lblEnteredBy = new System.Windows.Forms.Label();
            this.dtEntry = new Caltanex.DateCombo();
            this.cboShipment = new Caltanex.SearchCombo();
            this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.frmAddMemberBillds = new Evolution.frmAddMemberBillds();
            this.btnDelete = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.daBillDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.txtSubTotal = new Caltanex.NumberEditor();
            this.txtTax1 = new Caltanex.NumberEditor();
            this.txtTax2 = new Caltanex.NumberEditor();
            this.txtGrandTotal = new Caltanex.NumberEditor();
            this.chkComplete = new Caltanex.CheckBoxXP();
            this.cboTax1 = new Caltanex.ComboBoxEx();
            this.cboTax2 = new Caltanex.ComboBoxEx();
            this.txtAdditional = new Caltanex.NumberEditor();
            this.groupBoxXP1 = new Caltanex.GroupBoxXP();
            this.cboPaymentTerms = new Caltanex.ComboBoxEx();
            this.btnPaymentTermsNew = new Caltanex.HiButton();
            this.chkTax1Expense = new Caltanex.CheckBoxXP();
            this.chkTax2Expense = new Caltanex.CheckBoxXP();
            this.tabs = new Caltanex.XPTabControl();
            this.pnlBillItems = new Caltanex.Panel();
            this.tcAdditionalAccount = new Caltanex.TreeCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDocuments = new Caltanex.Panel();
            this.Documents = new Evolution.Documents();
            ((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddMemberBillds)).BeginInit();
            this.groupBoxXP1.SuspendLayout();
            this.tabs.SuspendLayout();
            this.pnlBillItems.SuspendLayout();
            this.pnlDocuments.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(3, 480);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.TabIndex = 13;
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to " +
                    "this item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(-2, 475);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(788, 1);
            this.lblSeparator.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(614, 481);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(614, 481);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(690, 481);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(690, 481);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Enabled = false;
            this.chkPrint.Location = new System.Drawing.Point(560, 488);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "MemberBills";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // txtBillNo
            // 
            this.txtBillNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillNo.Caption = "Bill #";
            this.txtBillNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            dataBinding.SetControlProperty(this.txtBillNo, "Text");
            dataBinding.SetDataField(this.txtBillNo, "Bill#");
            this.txtBillNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtBillNo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtBillNo.Location = new System.Drawing.Point(44, 29);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(161, 24);
            this.txtBillNo.TabIndex = 2;
            this.txtBillNo.Text = "";
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNote.Caption = "Note";
            this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            dataBinding.SetControlProperty(this.txtNote, "Text");
            dataBinding.SetDataField(this.txtNote, "Note");
            this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtNote.Location = new System.Drawing.Point(44, 55);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(524, 24);
            this.txtNote.TabIndex = 5;
            this.txtNote.Text = "";
            // 
            // cboFrom
            // 
            this.cboFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboFrom.Caption = "From";
            this.cboFrom.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.cboFrom, "Value");
            dataBinding.SetDataField(this.cboFrom, "MemberID");
            this.cboFrom.DropDownControl = null;
            this.cboFrom.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboFrom, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboFrom.Location = new System.Drawing.Point(338, 3);
            this.cboFrom.Name = "cboFrom";
            this.cboFrom.Size = new System.Drawing.Size(230, 24);
            this.cboFrom.TabIndex = 1;
            this.cboFrom.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboTo
            // 
            this.cboTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTo.Caption = "To";
            this.cboTo.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.cboTo, "Value");
            dataBinding.SetDataField(this.cboTo, "CompanyDivisionID");
            this.cboTo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTo.Location = new System.Drawing.Point(44, 3);
            this.cboTo.Name = "cboTo";
            this.cboTo.NullValue = ((object)(resources.GetObject("cboTo.NullValue")));
            this.cboTo.SelectedItem = null;
            this.cboTo.Size = new System.Drawing.Size(234, 24);
            this.cboTo.TabIndex = 0;
            this.cboTo.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboTo.ValueChanged += new System.EventHandler(this.cboTo_ValueChanged);
            this.cboTo.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtBillDate
            // 
            this.dtBillDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtBillDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtBillDate.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtBillDate.Caption = "Bill Date";
            this.dtBillDate.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.dtBillDate, "Value");
            dataBinding.SetDataField(this.dtBillDate, "BillDate");
            this.dtBillDate.Date = new System.DateTime(0);
            this.dtBillDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtBillDate.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtBillDate, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtBillDate.Location = new System.Drawing.Point(648, 29);
            this.dtBillDate.Name = "dtBillDate";
            this.dtBillDate.Size = new System.Drawing.Size(107, 24);
            this.dtBillDate.TabIndex = 4;
            this.dtBillDate.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // lblEnteredBy
            // 
            this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
            this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
            this.lblEnteredBy.Location = new System.Drawing.Point(648, 4);
            this.lblEnteredBy.Name = "lblEnteredBy";
            this.lblEnteredBy.Size = new System.Drawing.Size(107, 24);
            this.lblEnteredBy.TabIndex = 67;
            this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtEntry
            // 
            this.dtEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtEntry.BackColor = System.Drawing.Color.Gray;
            this.dtEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntry.Caption = "Date of Entry";
            this.dtEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            dataBinding.SetControlProperty(this.dtEntry, "Value");
            dataBinding.SetDataField(this.dtEntry, "EntryDate");
            this.dtEntry.Date = new System.DateTime(0);
            this.dtEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtEntry.ForeColor = System.Drawing.Color.White;
            this.dtEntry.FormatString = "MMM/d/yyyy";
            this.dtEntry.Location = new System.Drawing.Point(648, 55);
            this.dtEntry.Name = "dtEntry";
            this.dtEntry.ReadOnly = true;
            this.dtEntry.ShowButton = false;
            this.dtEntry.Size = new System.Drawing.Size(107, 24);
            this.dtEntry.TabIndex = 328;
            this.dtEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboShipment
            // 
            this.cboShipment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboShipment.Caption = "Shipment";
            this.cboShipment.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.cboShipment, "Value");
            dataBinding.SetDataField(this.cboShipment, "ShipmentID");
            this.cboShipment.DropDownControl = null;
            this.cboShipment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboShipment, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboShipment.Location = new System.Drawing.Point(338, 29);
            this.cboShipment.Name = "cboShipment";
            this.cboShipment.Size = new System.Drawing.Size(230, 24);
            this.cboShipment.TabIndex = 3;
            this.cboShipment.CloseUp += new System.EventHandler(this.ChangeEvent);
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
            this.fgDetails.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:15;}\t1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t" +
                "2{Width:52;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t" +
                "3{Width:75;Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t" +
                "4{Width:76;Name:\"MemberBillID\";Caption:\"MemberBillID\";Visible:False;DataType:System.Guid;}\t" +
                "5{Width:169;Name:\"Product\";Caption:\"Description\";DataType:System.String;TextAlign:LeftCenter;}\t" +
                "6{Width:49;Name:\"Units\";Caption:\"Units\";DataType:System.Double;TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t" +
                "7{Width:85;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t" +
                "8{Width:196;Name:\"CompanyDepartmentID\";Caption:\"Department\";TextAlign:LeftCenter;}\t" +
                "9{Width:164;Name:\"CompanyDivisionAccountID\";Caption:\"Bill To Account\";DataType:System.Guid;}\t";
            this.fgDetails.DataSource = this.frmAddMemberBillds.MemberBillDetails;
            this.fgDetails.ExtendLastCol = true;
            this.fgDetails.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgDetails.Location = new System.Drawing.Point(2, 85);
            this.fgDetails.Name = "fgDetails";
            this.fgDetails.Rows.Count = 1;
            this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgDetails.ShowCursor = true;
            this.fgDetails.ShowErrors = true;
            this.fgDetails.Size = new System.Drawing.Size(756, 176);
            this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(@"Normal{Display:TextOnly;Font:Tahoma, 8pt;WordWrap:True;}	Alternate{BackColor:Gainsboro;}	Fixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}	Highlight{BackColor:Highlight;ForeColor:HighlightText;}	Search{BackColor:Highlight;ForeColor:HighlightText;}	Frozen{BackColor:Beige;}	EmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}	GrandTotal{BackColor:Black;ForeColor:White;}	Subtotal0{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal1{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal2{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal3{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal4{BackColor:ControlDarkDark;ForeColor:White;}	Subtotal5{BackColor:ControlDarkDark;ForeColor:White;}	");
            this.fgDetails.TabIndex = 6;
            this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgDetails_AfterEdit);
            // 
            // frmAddMemberBillds
            // 
            this.frmAddMemberBillds.DataSetName = "frmAddMemberBillds";
            this.frmAddMemberBillds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.SmallestFixed;
            this.btnDelete.Location = new System.Drawing.Point(727, 264);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Tag = "Delete24";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.AutoSize = Caltanex.AutoSizeTypes.SmallestFixed;
            this.btnNew.Location = new System.Drawing.Point(695, 264);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 28);
            this.btnNew.TabIndex = 7;
            this.btnNew.Tag = "New24";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // daBillDetails
            // 
            this.daBillDetails.AcceptChangesDuringFill = false;
            this.daBillDetails.DeleteCommand = this.sqlDeleteCommand1;
            this.daBillDetails.InsertCommand = this.sqlInsertCommand1;
            this.daBillDetails.MissingMappingAction = System.Data.MissingMappingAction.Ignore;
            this.daBillDetails.MissingSchemaAction = System.Data.MissingSchemaAction.Ignore;
            this.daBillDetails.SelectCommand = this.sqlSelectCommand1;
            this.daBillDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberBillDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("MemberBillID", "MemberBillID"),
                        new System.Data.Common.DataColumnMapping("Product", "Product"),
                        new System.Data.Common.DataColumnMapping("Units", "Units"),
                        new System.Data.Common.DataColumnMapping("Cost", "Cost"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("CompanyDivisionAccountID", "CompanyDivisionAccountID"),
                        new System.Data.Common.DataColumnMapping("CompanyDepartmentID", "CompanyDepartmentID")})});
            this.daBillDetails.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM MemberBillDetails WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompanyDepartmentID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CompanyDepartmentID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompanyDivisionAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CompanyDivisionAccountID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Cost", System.Data.SqlDbType.Money, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Cost", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Description", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_MemberBillID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "MemberBillID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ModifiedByID", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Product", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Product", System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Units", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Units", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = @"INSERT INTO MemberBillDetails(ID, ModifiedByID, MemberBillID, Product, Units, Cost, Description, CompanyDivisionAccountID, CompanyDepartmentID) VALUES (@ID, @ModifiedByID, @MemberBillID, @Product, @Units, @Cost, @Description, @CompanyDivisionAccountID, @CompanyDepartmentID); SELECT ID, Modified, ModifiedByID, MemberBillID, Product, Units, Cost, Description, CompanyDivisionAccountID, CompanyDepartmentID FROM MemberBillDetails WHERE (ID = @ID)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberBillID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberBillID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Product", System.Data.SqlDbType.NVarChar, 255, "Product"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 4, "Cost"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionAccountID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDepartmentID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDepartmentID"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, ModifiedByID, MemberBillID, Product, Units, Cost, Descriptio" +
                "n, CompanyDivisionAccountID, CompanyDepartmentID FROM MemberBillDetails WHERE (" +
                "MemberBillID = @MemberBillID)";
            this.sqlSelectCommand1.Connection = this.con;
            this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberBillID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberBillID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE MemberBillDetails SET ID = @ID, Modified = GetUTCDate(), ModifiedByID = @ModifiedByID, MemberBillID = @MemberBillID, Product = @Product, Units = @Units, Cost = @Cost, Description = @Description, CompanyDivisionAccountID = @CompanyDivisionAccountID, CompanyDepartmentID = @CompanyDepartmentID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MemberBillID", System.Data.SqlDbType.UniqueIdentifier, 16, "MemberBillID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Product", System.Data.SqlDbType.NVarChar, 255, "Product"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Units", System.Data.SqlDbType.Float, 8, "Units"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Cost", System.Data.SqlDbType.Money, 4, "Cost"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 255, "Description"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionAccountID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDepartmentID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDepartmentID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubTotal.BackColor = System.Drawing.Color.Gray;
            this.txtSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubTotal.Caption = "Sub Total";
            this.txtSubTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.txtSubTotal, "Value");
            dataBinding.SetDataField(this.txtSubTotal, "SubTotal");
            this.txtSubTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtSubTotal.ForeColor = System.Drawing.Color.White;
            this.txtSubTotal.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtSubTotal, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtSubTotal.Location = new System.Drawing.Point(629, 302);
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
            this.txtSubTotal.TabIndex = 2;
            this.txtSubTotal.Validated += new System.EventHandler(this.txtGrandTotal_Validated);
            this.txtSubTotal.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtTax1
            // 
            this.txtTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax1.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.txtTax1, "Value");
            dataBinding.SetDataField(this.txtTax1, "Tax1");
            this.txtTax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTax1.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtTax1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtTax1.Location = new System.Drawing.Point(629, 377);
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
            this.txtTax1.Size = new System.Drawing.Size(126, 24);
            this.txtTax1.TabIndex = 15;
            this.txtTax1.Validated += new System.EventHandler(this.txtTax1_Validated);
            this.txtTax1.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtTax2
            // 
            this.txtTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTax2.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.txtTax2, "Value");
            dataBinding.SetDataField(this.txtTax2, "Tax2");
            this.txtTax2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTax2.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtTax2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtTax2.Location = new System.Drawing.Point(629, 402);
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
            this.txtTax2.Size = new System.Drawing.Size(126, 24);
            this.txtTax2.TabIndex = 18;
            this.txtTax2.Validated += new System.EventHandler(this.txtTax1_Validated);
            this.txtTax2.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGrandTotal.BackColor = System.Drawing.Color.Gray;
            this.txtGrandTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGrandTotal.Caption = "Grand Total";
            this.txtGrandTotal.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.txtGrandTotal, "Value");
            dataBinding.SetDataField(this.txtGrandTotal, "GrandTotal");
            this.txtGrandTotal.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtGrandTotal.ForeColor = System.Drawing.Color.White;
            this.txtGrandTotal.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtGrandTotal, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtGrandTotal.Location = new System.Drawing.Point(629, 427);
            this.txtGrandTotal.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtGrandTotal.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.ShowButton = false;
            this.txtGrandTotal.Size = new System.Drawing.Size(126, 24);
            this.txtGrandTotal.TabIndex = 9;
            this.txtGrandTotal.Validated += new System.EventHandler(this.txtGrandTotal_Validated);
            this.txtGrandTotal.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkComplete.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            dataBinding.SetControlProperty(this.chkComplete, "Checked");
            dataBinding.SetDataField(this.chkComplete, "Complete");
            this.chkComplete.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chkComplete.Location = new System.Drawing.Point(331, 491);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(89, 18);
            this.chkComplete.TabIndex = 98;
            this.chkComplete.Text = "Complete";
            this.chkComplete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkComplete.Click += new System.EventHandler(this.ChangeEvent);
            this.chkComplete.CheckStateChanged += new System.EventHandler(this.chkComplete_CheckStateChanged);
            // 
            // cboTax1
            // 
            this.cboTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTax1.Caption = "Tax 1";
            this.cboTax1.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.cboTax1, "Value");
            dataBinding.SetDataField(this.cboTax1, "Tax1ID");
            this.cboTax1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTax1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTax1.Location = new System.Drawing.Point(562, 377);
            this.cboTax1.Name = "cboTax1";
            this.cboTax1.NullValue = ((object)(resources.GetObject("cboTax1.NullValue")));
            this.cboTax1.SelectedItem = null;
            this.cboTax1.Size = new System.Drawing.Size(64, 24);
            this.cboTax1.TabIndex = 14;
            this.cboTax1.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboTax1.ValueChanged += new System.EventHandler(this.cboTax1_ValueChanged);
            this.cboTax1.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // cboTax2
            // 
            this.cboTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboTax2.Caption = "Tax 2";
            this.cboTax2.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.cboTax2, "Value");
            dataBinding.SetDataField(this.cboTax2, "Tax2ID");
            this.cboTax2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboTax2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboTax2.Location = new System.Drawing.Point(562, 402);
            this.cboTax2.Name = "cboTax2";
            this.cboTax2.NullValue = ((object)(resources.GetObject("cboTax2.NullValue")));
            this.cboTax2.SelectedItem = null;
            this.cboTax2.Size = new System.Drawing.Size(64, 24);
            this.cboTax2.TabIndex = 17;
            this.cboTax2.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboTax2.ValueChanged += new System.EventHandler(this.cboTax2_ValueChanged);
            this.cboTax2.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtAdditional
            // 
            this.txtAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdditional.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAdditional.Caption = "Additional (Non-Item) Total";
            this.txtAdditional.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            dataBinding.SetControlProperty(this.txtAdditional, "Value");
            dataBinding.SetDataField(this.txtAdditional, "AdditionalAmount");
            this.txtAdditional.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtAdditional.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtAdditional, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtAdditional.Location = new System.Drawing.Point(629, 327);
            this.txtAdditional.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtAdditional.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAdditional.Name = "txtAdditional";
            this.txtAdditional.Size = new System.Drawing.Size(126, 24);
            this.txtAdditional.TabIndex = 11;
            this.txtAdditional.Validated += new System.EventHandler(this.txtGrandTotal_Validated);
            this.txtAdditional.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // groupBoxXP1
            // 
            this.groupBoxXP1.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxXP1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cboPaymentTerms,
            this.btnPaymentTermsNew});
            this.groupBoxXP1.Location = new System.Drawing.Point(3, 266);
            this.groupBoxXP1.Name = "groupBoxXP1";
            this.groupBoxXP1.Size = new System.Drawing.Size(456, 69);
            this.groupBoxXP1.TabIndex = 106;
            this.groupBoxXP1.TabStop = false;
            this.groupBoxXP1.Text = "Payment Information";
            // 
            // cboPaymentTerms
            // 
            this.cboPaymentTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPaymentTerms.Caption = "Payment Terms";
            this.cboPaymentTerms.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            dataBinding.SetControlProperty(this.cboPaymentTerms, "Value");
            dataBinding.SetDataField(this.cboPaymentTerms, "PaymentTermsID");
            this.cboPaymentTerms.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboPaymentTerms, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboPaymentTerms.Location = new System.Drawing.Point(92, 27);
            this.cboPaymentTerms.Name = "cboPaymentTerms";
            this.cboPaymentTerms.NullValue = ((object)(resources.GetObject("cboPaymentTerms.NullValue")));
            this.cboPaymentTerms.SelectedItem = null;
            this.cboPaymentTerms.Size = new System.Drawing.Size(330, 24);
            this.cboPaymentTerms.TabIndex = 9;
            this.cboPaymentTerms.ValueDataType = Caltanex.ValueDataTypes.String;
            this.cboPaymentTerms.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // btnPaymentTermsNew
            // 
            this.btnPaymentTermsNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPaymentTermsNew.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnPaymentTermsNew.Location = new System.Drawing.Point(425, 29);
            this.btnPaymentTermsNew.Name = "btnPaymentTermsNew";
            this.btnPaymentTermsNew.Size = new System.Drawing.Size(23, 24);
            this.btnPaymentTermsNew.TabIndex = 10;
            this.btnPaymentTermsNew.Tag = "Plus16";
            this.balloonTooltip.SetToolTipText(this.btnPaymentTermsNew, "Brings up the options window so that you may create new categories as necessary." +
                    "");
            this.balloonTooltip.SetToolTipTitle(this.btnPaymentTermsNew, "New Category");
            this.btnPaymentTermsNew.Click += new System.EventHandler(this.btnPaymentTermsNew_Click);
            // 
            // chkTax1Expense
            // 
            this.chkTax1Expense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTax1Expense.BackColor = System.Drawing.Color.Transparent;
            this.chkTax1Expense.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            dataBinding.SetControlProperty(this.chkTax1Expense, "Checked");
            dataBinding.SetDataField(this.chkTax1Expense, "Tax1Expense");
            this.chkTax1Expense.Location = new System.Drawing.Point(453, 378);
            this.chkTax1Expense.Name = "chkTax1Expense";
            this.chkTax1Expense.Size = new System.Drawing.Size(70, 20);
            this.chkTax1Expense.TabIndex = 13;
            this.chkTax1Expense.Text = "Expense";
            this.chkTax1Expense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax1Expense.Visible = false;
            this.chkTax1Expense.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // chkTax2Expense
            // 
            this.chkTax2Expense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTax2Expense.BackColor = System.Drawing.Color.Transparent;
            this.chkTax2Expense.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            dataBinding.SetControlProperty(this.chkTax2Expense, "Checked");
            dataBinding.SetDataField(this.chkTax2Expense, "Tax2Expense");
            this.chkTax2Expense.Location = new System.Drawing.Point(453, 403);
            this.chkTax2Expense.Name = "chkTax2Expense";
            this.chkTax2Expense.Size = new System.Drawing.Size(70, 20);
            this.chkTax2Expense.TabIndex = 16;
            this.chkTax2Expense.Text = "Expense";
            this.chkTax2Expense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTax2Expense.Visible = false;
            this.chkTax2Expense.Click += new System.EventHandler(this.ChangeEvent);
            // 
            // tabs
            // 
            this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabs.Controls.Add(this.pnlBillItems);
            this.tabs.Controls.Add(this.pnlDocuments);
            this.tabs.FixedTabSize = new System.Drawing.Size(48, 16);
            this.tabs.Location = new System.Drawing.Point(2, 3);
            this.tabs.Name = "tabs";
            this.tabs.SelectedTab = this.pnlBillItems;
            this.tabs.Size = new System.Drawing.Size(762, 475);
            this.tabs.TabIndex = 0;
            this.tabs.TabPages.AddRange(new Caltanex.Panel[] {
            this.pnlBillItems,
            this.pnlDocuments});
            // 
            // pnlBillItems
            // 
            this.pnlBillItems.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tcAdditionalAccount,
            this.label1,
            this.btnNew,
            this.fgDetails,
            this.btnDelete,
            this.dtEntry,
            this.dtBillDate,
            this.cboTo,
            this.txtBillNo,
            this.cboShipment,
            this.txtNote,
            this.lblEnteredBy,
            this.cboFrom,
            this.groupBoxXP1,
            this.txtSubTotal,
            this.cboTax1,
            this.txtAdditional,
            this.txtTax1,
            this.cboTax2,
            this.chkTax1Expense,
            this.chkTax2Expense,
            this.txtGrandTotal,
            this.txtTax2});
            this.pnlBillItems.Location = new System.Drawing.Point(2, 20);
            this.pnlBillItems.Name = "pnlBillItems";
            this.pnlBillItems.Size = new System.Drawing.Size(758, 453);
            this.pnlBillItems.TabIndex = 0;
            this.pnlBillItems.Text = "Bill Information";
            this.pnlBillItems.ThemeAware = true;
            // 
            // tcAdditionalAccount
            // 
            this.tcAdditionalAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tcAdditionalAccount.Caption = "Additional Account";
            this.tcAdditionalAccount.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            dataBinding.SetControlProperty(this.tcAdditionalAccount, "Value");
            dataBinding.SetDataField(this.tcAdditionalAccount, "AdditionalAmountAccountID");
            this.tcAdditionalAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.errorProvider.SetIconAlignment(this.tcAdditionalAccount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.tcAdditionalAccount.Location = new System.Drawing.Point(562, 352);
            this.tcAdditionalAccount.Name = "tcAdditionalAccount";
            this.tcAdditionalAccount.NullValue = null;
            this.tcAdditionalAccount.Size = new System.Drawing.Size(193, 24);
            this.tcAdditionalAccount.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(580, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 17);
            this.label1.TabIndex = 329;
            this.label1.Text = "Entered By";
            // 
            // pnlDocuments
            // 
            this.pnlDocuments.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.Documents});
            this.pnlDocuments.Location = new System.Drawing.Point(2, 20);
            this.pnlDocuments.Name = "pnlDocuments";
            this.pnlDocuments.Size = new System.Drawing.Size(758, 453);
            this.pnlDocuments.TabIndex = 1;
            this.pnlDocuments.Text = "Documents";
            this.pnlDocuments.ThemeAware = true;
            // 
            // Documents
            // 
            this.Documents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Documents.ItemID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.Documents.Location = new System.Drawing.Point(0, 0);
            this.Documents.Name = "Documents";
            this.Documents.Size = new System.Drawing.Size(758, 453);
            this.Documents.TabIndex = 0;
            // 
            // frmAddMemberBill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(766, 522);
            this.ControlBox = false;
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.chkComplete);
            this.Name = "frmAddMemberBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add/Edit Bill";
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.chkComplete, 0);
            this.Controls.SetChildIndex(this.tabs, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddMemberBillds)).EndInit();
            this.groupBoxXP1.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.pnlBillItems.ResumeLayout(false);
            this.pnlDocuments.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		/// <summary>
		/// Gets the subtotal of the member bill details and puts it in the
		/// appropriate field.
		/// </summary>
		private void GiveTotal()
		{
			// Recomputes the totals and the taxes.
			GiveTotal(true);
		}

		/// <summary>
		/// Gets the subtotal of the member bill details and puts it in the
		/// appropriate field.
		/// </summary>
		/// <param name="CalculateTaxes">Signifies whether or not the taxes should be
		/// recalculated when get totaling the values.</param>
		private void GiveTotal(bool CalculateTaxes)
		{
			// Sums Cost × Units over the lines, skipping Deleted rows because their current values
			// cannot be read; for example 3 units at 2.50 plus 1 unit at 10.00 gives 17.50.
			decimal total = 0;
			foreach(frmAddMemberBillds.MemberBillDetailsRow w in frmAddMemberBillds.MemberBillDetails.Rows)
			{
				if (w.RowState != DataRowState.Deleted)
				{
					total += w.Cost * Convert.ToDecimal(w.Units);
				}
			}

			txtSubTotal.Value	= total;
			if (CalculateTaxes)
			{
				// Each tax is its stored rate times subtotal plus additional amount, rounded to
				// cents; a rate of 0.05 on 17.50 + 2.50 gives 1.00. A hidden or empty tax combo
				// leaves that tax amount as it was.
				if (cboTax1.Visible && !cboTax1.IsNull)
					txtTax1.Value		= Math.Round(SQLUtils.DecimalValue("CompanyDivisionTaxes", "Amount", cboTax1.Value) * (ConvertEx.ToDecimal(txtSubTotal.Value) + ConvertEx.ToDecimal(txtAdditional.Value)), 2);
				if (cboTax2.Visible && !cboTax2.IsNull)
					txtTax2.Value		= Math.Round(SQLUtils.DecimalValue("CompanyDivisionTaxes", "Amount", cboTax2.Value) * (ConvertEx.ToDecimal(txtSubTotal.Value) + ConvertEx.ToDecimal(txtAdditional.Value)), 2);
			}
			// With CalculateTaxes false the tax boxes keep whatever the user typed, and the grand
			// total simply adds them: 17.50 + 2.50 + 1.00 + 0 = 21.00.
			txtGrandTotal.Value	= total + ConvertEx.ToDecimal(txtAdditional.Value) + ConvertEx.ToDecimal(txtTax1.Value) + ConvertEx.ToDecimal(txtTax2.Value);
		}

		private void GetAccounts()
		{
			// Without a division both account trees keep their previous contents.
			if (this.cboTo.IsNull)
				return;

			Common.FillTreeCombo(tAccounts, "SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name, ParentAccountID FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + cboTo.Value + "' AND (CompanyDivisionAccounts.[Type] = 4 OR CompanyDivisionAccounts.[Type] = 1) ORDER BY AccountNo, Name", "ID", "Name", "ParentAccountID");
			Common.FillTreeCombo(tcAdditionalAccount, "SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name, ParentAccountID FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + cboTo.Value + "' AND (CompanyDivisionAccounts.[Type] = 4 OR CompanyDivisionAccounts.[Type] = 1) ORDER BY AccountNo, Name", "ID", "Name", "ParentAccountID");
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Adds a grid line that already carries this bill's ID as its MemberBillID.
			Common.AddDataTableRow(ref fgDetails, frmAddMemberBillds.MemberBillDetails, "MemberBillID", ID, "Product");
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Deletes when confirmations are off or the user answers Yes, and only then, if
			// DeleteRows reports success, marks the form changed and retotals.
			if (((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these bill item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions) && Common.DeleteRows(ref fgDetails))
			{
				Change();
				GiveTotal();
			}
		}

		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Units and Cost edits retotal the bill; a department cell left with empty text is set
			// to null, while a chosen department refreshes the account trees. Every edit marks the
			// form changed.
			switch (fgDetails.Cols[e.Col].Name)
			{
				case "Units":
				case "Cost":
					GiveTotal();
					break;
				case "CompanyDepartmentID":
					if (ConvertEx.ToString(fgDetails[e.Row, e.Col]) == string.Empty)
						fgDetails[e.Row, e.Col] = null;
					else
						GetAccounts();
					break;
			}

			Change();
		}

		/// <summary>
		/// Shared Validated handler of the subtotal, grand total and additional amount boxes, so
		/// each of them triggers a full recalculation including taxes.
		/// </summary>
		private void txtGrandTotal_Validated(object sender, System.EventArgs e)
		{
			GiveTotal();
			Change();
		}

		private void cboTo_ValueChanged(object sender, System.EventArgs e)
		{
			if (!cboTo.IsNull)
			{
				// The grid's account and department columns show names through maps built from the
				// selected division's accounts and departments.
				fgDetails.Cols["CompanyDivisionAccountID"].DataMap	= new DataTableDictionary("SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + cboTo.Value + "' ORDER BY AccountNo, Name", "ID", "Name", con);
				fgDetails.Cols["CompanyDepartmentID"].DataMap		= new DataTableDictionary("SELECT ID, Name FROM CompanyDivisionDepartments WHERE CompanyDivisionID = '" + cboTo.Value + "' ORDER BY Name", "ID", "Name", con);

				Common.FillDropDownList(ref cboTax1, "CompanyDivisionTaxes", "ID", "Name", "CompanyDivisionID = '" + cboTo.Value + "'");
				Common.FillDropDownList(ref cboTax2, "CompanyDivisionTaxes", "ID", "Name", "CompanyDivisionID = '" + cboTo.Value + "'");
				
				// The tax selections are cleared only once the form is visible, so loading an
				// existing bill during construction keeps its stored taxes.
				if (this.Visible == true)
				{
					cboTax1.Value = DBNull.Value;
					cboTax2.Value = DBNull.Value;
				}

				// The expense checkboxes are reset and hidden until a tax is chosen again.
				chkTax1Expense.Checked	= false;
				chkTax2Expense.Checked	= false;
				chkTax1Expense.Visible	= false;
				chkTax2Expense.Visible	= false;
			}
			else
			{
				fgDetails.Cols["CompanyDepartmentID"].DataMap	= null;
				fgDetails.Cols["CompanyDivisionAccountID"].DataMap	= null;
				
				cboTax1.Items.Clear();
				cboTax2.Items.Clear();
			}

			// While the form is hidden the constructors call GetAccounts themselves.
			if (this.Visible == true)
				GetAccounts();
		}
		private void btnPaymentTermsNew_Click(object sender, System.EventArgs e)
		{
			frmOptions item = new frmOptions(@"Accounting\Payment Terms");
			item.ShowDialog(this.MdiParent);
			// Reloads the payment terms so any terms added in the options window appear.
			Common.FillDropDownList(ref cboPaymentTerms, "PaymentTerms", "ID", "Name");
		}

		private void cboTax1_ValueChanged(object sender, System.EventArgs e)
		{
			// Clearing the tax hides its expense option and returns before GiveTotal, so the
			// current Tax 1 amount stays in the totals.
			if (cboTax1.IsNull)
			{
				chkTax1Expense.Checked	= false;
				chkTax1Expense.Visible	= false;
				return;
			}
			else
			{
				// A tax flagged Expense forces the box checked and locked; a tax with an
				// ExpenseAccountID lets the user choose; any other tax hides the box.
				if (SQLUtils.BoolValue("CompanyDivisionTaxes", "Expense", cboTax1.Value) == true)
				{
					chkTax1Expense.Enabled	= false;
					chkTax1Expense.Checked	= true;
					chkTax1Expense.Visible	=true;
				}
				else if (!Validation.Null(SQLUtils.Value("CompanyDivisionTaxes", "ExpenseAccountID", cboTax1.Value)))
				{
					chkTax1Expense.Enabled	= true;
					chkTax1Expense.Checked	= false;
					chkTax1Expense.Visible	= true;
				}
				else
				{
					chkTax1Expense.Checked	= false;
					chkTax1Expense.Visible	= false;
				}
			}

			GiveTotal();
		}
		/// <summary>
		/// Same rules as cboTax1_ValueChanged, applied to the second tax.
		/// </summary>
		private void cboTax2_ValueChanged(object sender, System.EventArgs e)
		{
			if (cboTax2.IsNull)
			{
				chkTax2Expense.Checked	= false;
				chkTax2Expense.Visible	= false;
				return;
			}
			else
			{
				if (SQLUtils.BoolValue("CompanyDivisionTaxes", "Expense", cboTax2.Value) == true)
				{
					chkTax2Expense.Enabled	= false;
					chkTax2Expense.Checked	= true;
					chkTax2Expense.Visible	=true;
				}
				else if (!Validation.Null(SQLUtils.Value("CompanyDivisionTaxes", "ExpenseAccountID", cboTax2.Value)))
				{
					chkTax2Expense.Enabled	= true;
					chkTax2Expense.Checked	= false;
					chkTax2Expense.Visible	= true;
				}
				else
				{
					chkTax2Expense.Checked	= false;
					chkTax2Expense.Visible	= false;
				}
			}

			GiveTotal();
		}

		private void chkComplete_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Printing is offered only for a bill marked complete.
			chkPrint.Enabled = chkComplete.CheckState == CheckState.Checked;
		}

		/// <summary>
		/// Shared by both tax boxes: retotals without recalculating taxes, so an amount typed by
		/// hand is kept.
		/// </summary>
		private void txtTax1_Validated(object sender, System.EventArgs e)
		{
			GiveTotal(false);
			Change();
		}
		/// <summary>
		/// Saves the bill and its lines. A bill saved complete is posted: each line, the additional
		/// amount and the taxes on their accounts against the grand total on the division's A/P
		/// account.
		/// </summary>
		protected override bool ValidateRecord()
		{
			// Every check below runs before returning, so each control's error icon is set or
			// cleared in one pass.
			bool Errors = false;

			if (cboFrom.IsNull)
			{
				errorProvider.SetError(cboFrom, "You must select who this bill is from.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(cboFrom, "");
			}
			if (cboTo.IsNull)
			{
				errorProvider.SetError(cboTo, "You must select the Division this bill is to.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(cboTo, "");
			}
			if (chkComplete.CheckState == CheckState.Indeterminate)
			{
				errorProvider.SetError(chkComplete, "You must say whether this bill is complete.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(chkComplete, "");
			}
			// An additional amount other than zero needs an account to post to; zero needs none.
			if (ConvertEx.ToDecimal(txtAdditional.Value) != 0 && tcAdditionalAccount.IsNull)
			{
				errorProvider.SetError(tcAdditionalAccount, "You must select the account of the additional amount.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(tcAdditionalAccount, "");
			}
			if (!Validation.DataTable(frmAddMemberBillds.MemberBillDetails, new FieldValuePair("Product", "Product"), new FieldValuePair("CompanyDivisionAccountID", "Account")))
				Errors = true;
			if (Errors)
				return false;

			// A completed bill posts its grand total to the division's A/P account, so that
			// account must exist before completing.
			object APAccountID = SQLUtils.Value("CompanyDivisions", "APAccountID", cboTo.Value);
			if (chkComplete.Checked && Validation.Null(APAccountID))
			{
				MessageBox.Show(this, "You cannot complete a Bill until you have setup your A/P Account.\r\nTo do so, go into your Company Division Setup and click on Accounting Preferences and enter the A/P Account.");
				return false;
			}

			// Refreshes the subtotal and grand total without overwriting the tax amounts.
			GiveTotal(false);
			// The header is saved before its lines; if either save fails nothing is posted to the
			// journal.
			if (!UpdateRecord() || !SQLUtils.UpdateTable(daBillDetails, frmAddMemberBillds.MemberBillDetails, "Bill Item", "Product"))
				return false;

			if (chkComplete.Checked)
			{
				// Credits each line's cost × units to its account, the additional amount to its
				// account and each tax to its ExpenseAccountID when Expense is checked or to its
				// AccountID otherwise, then debits the grand total to A/P; with the numbers above,
				// credits of 17.50, 2.50 and 1.00 match the 21.00 debit.
				using (SQLTransactionEx sTrans = new SQLTransactionEx(con))
				{
					foreach (frmAddMemberBillds.MemberBillDetailsRow Row in frmAddMemberBillds.MemberBillDetails.Rows)
						if (Row.RowState != DataRowState.Deleted)
							sTrans.AddCommand(JournalCommand(Row["CompanyDivisionAccountID"], "Credit", Row.Cost * Convert.ToDecimal(Row.Units)));
					if (ConvertEx.ToDecimal(txtAdditional.Value) != 0)
						sTrans.AddCommand(JournalCommand(tcAdditionalAccount.Value, "Credit", ConvertEx.ToDecimal(txtAdditional.Value)));
					if (!cboTax1.IsNull && ConvertEx.ToDecimal(txtTax1.Value) != 0)
						sTrans.AddCommand(JournalCommand(SQLUtils.Value("CompanyDivisionTaxes", chkTax1Expense.Checked ? "ExpenseAccountID" : "AccountID", cboTax1.Value), "Credit", ConvertEx.ToDecimal(txtTax1.Value)));
					if (!cboTax2.IsNull && ConvertEx.ToDecimal(txtTax2.Value) != 0)
						sTrans.AddCommand(JournalCommand(SQLUtils.Value("CompanyDivisionTaxes", chkTax2Expense.Checked ? "ExpenseAccountID" : "AccountID", cboTax2.Value), "Credit", ConvertEx.ToDecimal(txtTax2.Value)));
					sTrans.AddCommand(JournalCommand(APAccountID, "Debit", ConvertEx.ToDecimal(txtGrandTotal.Value)));
					sTrans.Commit();
				}
			}

			return true;
		}

		/// <summary>
		/// A journal line of this bill (ItemType 3) on an account, as a Debit or a Credit.
		/// </summary>
		private SqlCommand JournalCommand(object AccountID, string DebitCredit, decimal Amount)
		{
			// DebitCredit is placed into the SQL as the name of the column that receives the
			// amount, so callers pass only "Debit" or "Credit"; the entry is dated with the bill
			// date and refers to the bill by its ID.
			SqlCommand cmd = new SqlCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], " + DebitCredit + ", ItemID, ItemType) VALUES (@ModifiedByID, @AccountID, @Date, @Amount, @ItemID, 3)");
			cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
			cmd.Parameters.AddWithValue("@AccountID", AccountID);
			cmd.Parameters.AddWithValue("@Date", dtBillDate.Value);
			cmd.Parameters.AddWithValue("@Amount", Amount);
			cmd.Parameters.AddWithValue("@ItemID", ID);
			return cmd;
		}
	}
}
