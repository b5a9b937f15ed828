/*
 * Shows a saved refund for viewing or records a new one against an invoice. The view constructor
 * reads the MemberBills row, fills the grid from its MemberBillDetails lines, and loads the linked
 * payment. The add constructor takes its defaults from the invoice and the member. Both
 * constructors call FillLists only after CompanyDivisionID is known. While the user edits,
 * GiveTotal recomputes the amount still unallocated whenever the amount, a tax or a grid cost
 * changes. ValidateRecord checks the inputs, then writes the bill, its taxes, its detail and
 * journal rows, the payment, the payment detail and a deposit journal entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Caltanex;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution {
	/// <summary>
	/// Used for adding or viewing a refund
	/// </summary>
	public class frmAddRefund : frmDefaultDialog {

		#region Protected Members

		/// <summary>
		/// Set by either constructor and stored on the new MemberBills row when the refund is
		/// saved.
		/// </summary>
		private Guid InvoiceID = Guid.Empty;
		private Guid MemberID = Guid.Empty;
		/// <summary>
		/// Filters the account and department lookups in FillLists and is stored on both the bill
		/// and the payment.
		/// </summary>
		private Guid CompanyDivisionID = Guid.Empty;
		/// <summary>
		/// Stays Guid.Empty when the bill or invoice has no first tax; in that case txtTax1 is
		/// hidden and saving skips the tax update.
		/// </summary>
		private Guid Tax1ID = Guid.Empty;
		private Guid Tax2ID = Guid.Empty;

		#endregion Protected Members
		#region Built-in Members
		#region Form Elements

		private Caltanex.TextBoxEx txtReason;
		private Caltanex.DateCombo dtAsOf;
		private Caltanex.TextBoxEx txtPayTo;
		private Caltanex.ComboBoxEx cboPaymentType;
		private Caltanex.HiButton btnPaymentTypeNew;
		private Caltanex.NumberEditor txtAmount;
		private Caltanex.ComboBoxEx cboDepositAccount;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.TextBoxEx txtCheckNo;
		// general required variables
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblEnteredBy;
		private Caltanex.DateCombo dtDateOfEntry;
		private System.Windows.Forms.Label label1;
		private C1.Win.C1FlexGrid.C1FlexGrid fgDetails;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private Caltanex.NumberEditor txtTax2;
		private Caltanex.NumberEditor txtTax1;
		private Caltanex.NumberEditor txtTotalRemaining;

		#endregion Form Elements
		#endregion Built-in Members
		#region Constructors and Destructors

		/// <param name="BillID">The ID of the bill to be shown.</param>
		/// <summary>
		/// Used to view an existing Refund
		/// </summary>
		public frmAddRefund(Guid BillID) : base(InitialStates.View, true, true) {
			InitializeComponent();

			// Get the refund bill
			using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT ID, Note, BillDate, GrandTotal, Tax1ID, Tax2ID, Tax1, Tax2, CompanyDivisionID, InvoiceID, MemberID FROM MemberBills WHERE ID = '" + BillID + "'", con)) {
				// check for error
				if (dt.Rows.Count == 0) {
					// A bill ID with no matching row stops construction, so the form is never
					// shown empty.
					throw (new ArgumentException("There is no Refund on file for the given ID"));
				}

				// These must be read before FillLists, because its lookup queries filter on
				// CompanyDivisionID.
				InvoiceID = (Guid)dt.Rows[0]["InvoiceID"];
				CompanyDivisionID = (Guid)dt.Rows[0]["CompanyDivisionID"];
				MemberID = (Guid)dt.Rows[0]["MemberID"];

				// The payment type list must exist before cboPaymentType.Value is assigned below.
				FillLists();

				dtAsOf.Value = dt.Rows[0]["BillDate"];
				txtReason.Text = ConvertEx.ToString(dt.Rows[0]["Note"]);
				txtAmount.Value = dt.Rows[0]["GrandTotal"];
				txtTax1.Value = dt.Rows[0]["Tax1"];
				txtTax2.Value = dt.Rows[0]["Tax2"];

				// Tax IDs may be null in the row, so each one is cast only after this check.
				if (!Validation.Null(dt.Rows[0]["Tax1ID"])) {
					Tax1ID = (Guid)dt.Rows[0]["Tax1ID"];
					txtTax1.Caption = SQLUtils.StringValue("CompanyDivisionTaxes", "Name", Tax1ID);
				}

				if (!Validation.Null(dt.Rows[0]["Tax2ID"])) {
					Tax2ID = (Guid)dt.Rows[0]["Tax2ID"];
					txtTax2.Caption = SQLUtils.StringValue("CompanyDivisionTaxes", "Name", Tax2ID);
				}

				// A tax editor whose caption is still empty had no tax name set above, so it is
				// hidden.
				if (txtTax1.Caption == string.Empty) txtTax1.Visible = false;
				if (txtTax2.Caption == string.Empty) txtTax2.Visible = false;

				// Only columns the grid defines are copied; here ID, Product, CompanyDepartmentID,
				// CompanyDivisionAccountID and Cost all exist in the grid layout.
				using (DataTable dt2 = Caltanex.SQL.Utils.DataTable("SELECT ID, Product, CompanyDepartmentID, CompanyDivisionAccountID, Cost FROM MemberBillDetails WHERE MemberBillID = '" + dt.Rows[0]["ID"] + "' ORDER BY Product", con)) {
					foreach (DataRow dr in dt2.Rows) {
						Row row = fgDetails.Rows.Add();
						foreach (DataColumn dc in dt2.Columns) {
							if (fgDetails.Cols.Contains(dc.ColumnName)) row[dc.ColumnName] = dr[dc.ColumnName];
						}
					}
				}


				// The payment is found through a PaymentDetails row whose ItemID is the bill ID,
				// which is the link ValidateRecord writes; only the first row found is shown.
				using (DataTable dt3 = Caltanex.SQL.Utils.DataTable("SELECT Payments.PaymentTypeID, Payments.EntryDate, Users.FullName AS EnteredBy, Payments.CheckNo, Payments.NameOnPayment, Payments.Status, Payments.DepositAccountID FROM Payments INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID WHERE PaymentDetails.ItemID = '" + BillID + "'", con)) {
					// check for error
					if (dt3.Rows.Count == 0) {
						throw (new ArgumentException("There is no payment on the refund for the given ID"));
					}

					cboPaymentType.Value = dt3.Rows[0]["PaymentTypeID"];
					lblEnteredBy.Text = ConvertEx.ToString(dt3.Rows[0]["EnteredBy"]);
					dtDateOfEntry.Value = dt3.Rows[0]["EntryDate"];
					txtCheckNo.Text = ConvertEx.ToString(dt3.Rows[0]["CheckNo"]);
					txtPayTo.Text = ConvertEx.ToString(dt3.Rows[0]["NameOnPayment"]);
					cboStatus.Value = dt3.Rows[0]["Status"];
					cboDepositAccount.Value = dt3.Rows[0]["DepositAccountID"];


				}
			}
			Text = "View Refund";

		}

		/// <summary>
		/// Used for adding a new member Refund
		/// </summary>
		public frmAddRefund(Guid InvoiceID, Guid MemberID) : base(InitialStates.Add, true, false) {
			InitializeComponent();

			this.InvoiceID = InvoiceID;
			this.MemberID = MemberID;

			// The division comes from the invoice, so the account and department lists match the
			// invoice's division.
			CompanyDivisionID = (Guid)SQLUtils.Value("Invoices", "CompanyDivisionID", InvoiceID);

			FillLists();

			dtAsOf.Date = System.DateTime.Today;
			txtPayTo.Text = SQLUtils.StringValue("Members", "Name", MemberID);
			// The editor's maximum is set to Contact.PaymentTotal for this invoice as of today.
			txtAmount.Maximum = Contact.PaymentTotal(InvoiceID, DateTime.Today);
			// Starting at zero means ValidateRecord rejects the form until the user enters an
			// amount.
			txtAmount.Value = 0;

			dtDateOfEntry.Value = System.DateTime.Today;
			lblEnteredBy.Text = User.UserName;

			// Each tax editor's maximum is that tax's amount on the invoice; when the invoice has
			// no such tax, the editor is hidden.
			object o = SQLUtils.Value("Invoices", "Tax1ID", InvoiceID);
			if (!Validation.Null(o)) {
				Tax1ID = (Guid)o;
				txtTax1.Maximum = SQLUtils.DecimalValue("Invoices", "Tax1", InvoiceID);
				txtTax1.Caption = SQLUtils.StringValue("CompanyDivisionTaxes", "Name", o);
			}
			else {
				txtTax1.Visible = false;
			}

			o = SQLUtils.Value("Invoices", "Tax2ID", InvoiceID);
			if (!Validation.Null(o)) {
				Tax2ID = (Guid)o;
				txtTax2.Maximum = SQLUtils.DecimalValue("Invoices", "Tax2", InvoiceID);
				txtTax2.Caption = SQLUtils.StringValue("CompanyDivisionTaxes", "Name", o);
			}
			else {
				txtTax2.Visible = false;
			}

			Text = "Add Refund";

		}


		#endregion Constructors and Destructors
		#region Protected Functions

		///<summary>
		/// clean up any resources being used.
		///</summary>
		protected override void Dispose( bool disposing ) {
			// Disposes the designer's component container before the base dialog's own cleanup.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Validates record prior to adding or editing
		/// </summary>
		protected override bool ValidateRecord() {
			// Every check runs and either sets or clears its error, so all problems show at once
			// and errors that have been fixed disappear.
			bool HasError = false;

			if (cboPaymentType.IsNull) {
				errorProvider.SetError(cboPaymentType, "You must enter a valid Payment Type.");
				HasError = true;
			}
			else {
				errorProvider.SetError(cboPaymentType, "");
			}

			if (dtAsOf.IsNull) {
				errorProvider.SetError(dtAsOf, "You must enter a valid Date Of Payment.");
				HasError = true;
			}
			else {
				errorProvider.SetError(dtAsOf, "");
			}

			// The minimum is zero, so in practice only a positive amount passes this check.
			if (Convert.ToDouble(txtAmount.Value) == 0) {
				errorProvider.SetError(txtAmount, "You must enter a valid Amount.");
				HasError = true;
			}
			else {
				errorProvider.SetError(txtAmount, "");
			}

			if (txtPayTo.Text.Trim() == string.Empty) {
				errorProvider.SetError(txtPayTo, "You must enter a valid name that is on the payment.");
				HasError = true;
			}
			else {
				errorProvider.SetError(txtPayTo, "");
			}

			if (cboDepositAccount.IsNull) {
				errorProvider.SetError(cboDepositAccount, "You must enter a valid deposit account.");
				HasError = true;
			}
			else {
				errorProvider.SetError(cboDepositAccount, "");
			}

			// A positive remainder blocks saving, but a negative one, where more is allocated than
			// the amount, passes.
			if (ConvertEx.ToDouble(txtTotalRemaining.Value) > 0) {
				errorProvider.SetError(txtTotalRemaining, "You must completely allocate the refund to the appropriate G/L Accounts before continuing.");
				HasError = true;
			}
			else {
				errorProvider.SetError(txtTotalRemaining, "");
			}

			if (HasError) return false;

			Guid BillID = Guid.NewGuid();
			// SubTotal and GrandTotal both receive the refund amount; the bill number is the text
			// 'Refund' and the bill is marked complete.
			Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberBills (ID, ModifiedByID, MemberID, CompanyDivisionID, UserID, Bill#, BillDate, Note, SubTotal, GrandTotal, Complete, InvoiceID) VALUES ('" + BillID + "', '" + User.UserID + "', '" + MemberID + "', '" + CompanyDivisionID + "', '" + User.UserID + "', 'Refund', '" + Caltanex.SQL.Utils.ToSQLDate(dtAsOf.Date) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtReason.Text) + "', " + txtAmount.Value + ", " + txtAmount.Value + ", 1, '" + InvoiceID + "')", con);

			// Taxes are written by separate updates, and only for editors that are shown and hold
			// a value.
			if (txtTax1.Visible && !txtTax1.IsNull) {

				Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberBills SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', Tax1ID = '" + Tax1ID + "', Tax1 = " + txtTax1.Value + " WHERE ID = '" + BillID + "'", con);

			}

			if (txtTax2.Visible && !txtTax2.IsNull) {

				Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberBills SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', Tax2ID = '" + Tax2ID + "', Tax2 = " + txtTax2.Value + " WHERE ID = '" + BillID + "'", con);

			}

			// The loop starts at 1 because row 0 is the grid's fixed header row.
			for (int i = 1; i < fgDetails.Rows.Count; i++) {
				Guid ItemDetailID = Guid.NewGuid();
				// Each expense line is stored as one unit at its cost, against its chosen
				// department and account.
				Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberBillDetails (ID, ModifiedByID, MemberBillID, Product, Units, Cost, CompanyDepartmentID, CompanyDivisionAccountID) VALUES ('" + ItemDetailID + "', '" + User.UserID + "', '" + BillID + "', '" + Caltanex.SQL.Utils.SQLSafeString(fgDetails.Rows[i]["Product"]) + "', 1, " + ConvertEx.ToDecimal(fgDetails.Rows[i]["Cost"]) + ", " + Caltanex.SQL.Utils.SQLSafeString(fgDetails.Rows[i]["CompanyDepartmentID"], true) + ", '" + fgDetails.Rows[i]["CompanyDivisionAccountID"] + "')", con);

				// Each line also credits its account in the journal with ItemType 3, keyed to the
				// bill.
				Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, Credit, ItemID, ItemType) VALUES ('" + User.UserID + "', '" + fgDetails.Rows[i]["CompanyDivisionAccountID"] + "', " + ConvertEx.ToDecimal(fgDetails.Rows[i]["Cost"]) + ", '" + BillID + "', 3)", con);
			}

			Guid PaymentID = Guid.NewGuid();
			// Amount and TotalAllocated are both the refund amount, so the payment is fully
			// allocated to this bill.
			Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO Payments (ID, ModifiedByID, PaymentTypeID, MemberID, UserID, DateOfPayment, CheckNo, NameOnPayment, Note, Amount, TotalAllocated, Status, DepositAccountID, CompanyDivisionID) VALUES ('" + PaymentID + "', '" + User.UserID + "', '" + cboPaymentType.Value + "', '" + MemberID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.ToSQLDate(dtAsOf.Date) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtCheckNo.Text) + "', '" + Caltanex.SQL.Utils.SQLSafeString(txtPayTo.Text) + "', 'Refund', " + txtAmount.Value + ", " + txtAmount.Value + ", " + cboStatus.Value + ", '" + cboDepositAccount.Value + "', '" + CompanyDivisionID + "')", con);

			// This detail row links the payment to the bill; the view constructor uses the same
			// link to find the payment.
			Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO PaymentDetails (PaymentID, ModifiedByID, ItemID, [Date], Amount) VALUES ('" + PaymentID + "', '" + User.UserID + "', '" + BillID + "', '" + Caltanex.SQL.Utils.ToSQLDate(dtAsOf.Date) + "', " + txtAmount.Value + ")", con);
			// The withdrawal account is debited with the absolute amount under ItemType 1, keyed
			// to the payment rather than the bill.
			Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], Debit, ItemID, ItemType) VALUES ('" + User.UserID + "', '" + cboDepositAccount.Value + "', '" + Caltanex.SQL.Utils.ToSQLDate(dtAsOf.Date) + "', " + Math.Abs(Convert.ToDouble(txtAmount.Value)) + ", '" + PaymentID + "', 1)", con);

			return true;
		}

		#endregion Protected Functions
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddRefund));
			this.txtReason = new Caltanex.TextBoxEx();
			this.dtAsOf = new Caltanex.DateCombo();
			this.txtAmount = new Caltanex.NumberEditor();
			this.txtPayTo = new Caltanex.TextBoxEx();
			this.cboPaymentType = new Caltanex.ComboBoxEx();
			this.btnPaymentTypeNew = new Caltanex.HiButton();
			this.cboDepositAccount = new Caltanex.ComboBoxEx();
			this.cboStatus = new Caltanex.ComboBoxEx();
			this.txtCheckNo = new Caltanex.TextBoxEx();
			this.label11 = new System.Windows.Forms.Label();
			this.lblEnteredBy = new System.Windows.Forms.Label();
			this.dtDateOfEntry = new Caltanex.DateCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.fgDetails = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDelete = new Caltanex.HiButton();
			this.btnNew = new Caltanex.HiButton();
			this.txtTax2 = new Caltanex.NumberEditor();
			this.txtTax1 = new Caltanex.NumberEditor();
			this.txtTotalRemaining = new Caltanex.NumberEditor();
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point( 3, 430 );
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point( -2, 425 );
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size( 626, 1 );
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point( 452, 431 );
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point( 452, 431 );
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point( 528, 431 );
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point( 528, 431 );
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point( 398, 438 );
			this.chkPrint.Name = "chkPrint";
			// 
			// txtReason
			// 
			this.txtReason.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtReason.Caption = "Reason";
			this.txtReason.CaptionFont = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Underline );
			this.txtReason.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.errorProvider.SetIconAlignment( this.txtReason, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtReason.Location = new System.Drawing.Point( 90, 7 );
			this.txtReason.Name = "txtReason";
			this.txtReason.Size = new System.Drawing.Size( 341, 24 );
			this.txtReason.TabIndex = 0;
			this.txtReason.Text = "";
			// 
			// dtAsOf
			// 
			this.dtAsOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dtAsOf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtAsOf.CalendarFont = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dtAsOf.Caption = "Date";
			this.dtAsOf.CaptionFont = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Underline );
			this.dtAsOf.Date = new System.DateTime( ((long)(0)) );
			this.dtAsOf.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dtAsOf.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment( this.dtAsOf, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.dtAsOf.Location = new System.Drawing.Point( 487, 7 );
			this.dtAsOf.Name = "dtAsOf";
			this.dtAsOf.Size = new System.Drawing.Size( 112, 24 );
			this.dtAsOf.TabIndex = 1;
			this.dtAsOf.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// txtAmount
			// 
			this.txtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAmount.Caption = "Amount";
			this.txtAmount.CaptionFont = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Underline );
			this.txtAmount.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.txtAmount.FormatString = "c";
			this.errorProvider.SetIconAlignment( this.txtAmount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtAmount.Location = new System.Drawing.Point( 487, 33 );
			this.txtAmount.Maximum = new decimal( new int[] {
																-1,
																-1,
																-1,
																0} );
			this.txtAmount.Minimum = new decimal( new int[] {
																 0,
																 0,
																 0,
																 0} );
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size( 112, 24 );
			this.txtAmount.TabIndex = 4;
			this.txtAmount.ValueChanged += new System.EventHandler( this.txtAmount_ValueChanged );
			this.txtAmount.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// txtPayTo
			// 
			this.txtPayTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPayTo.Caption = "Pay To";
			this.txtPayTo.CaptionFont = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Underline );
			this.txtPayTo.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.errorProvider.SetIconAlignment( this.txtPayTo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtPayTo.Location = new System.Drawing.Point( 90, 33 );
			this.txtPayTo.Name = "txtPayTo";
			this.txtPayTo.Size = new System.Drawing.Size( 341, 24 );
			this.txtPayTo.TabIndex = 3;
			this.txtPayTo.Text = "";
			// 
			// cboPaymentType
			// 
			this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPaymentType.Caption = "Payment Type";
			this.cboPaymentType.CaptionFont = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Underline );
			this.dataBinding.SetControlProperty( this.cboPaymentType, "Value" );
			this.dataBinding.SetDataField( this.cboPaymentType, "PaymentTypeID" );
			this.cboPaymentType.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.errorProvider.SetIconAlignment( this.cboPaymentType, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.cboPaymentType.Location = new System.Drawing.Point( 90, 59 );
			this.cboPaymentType.Name = "cboPaymentType";
			this.cboPaymentType.NullValue = ((object)(resources.GetObject( "cboPaymentType.NullValue" )));
			this.cboPaymentType.SelectedItem = null;
			this.cboPaymentType.Size = new System.Drawing.Size( 201, 24 );
			this.cboPaymentType.TabIndex = 5;
			this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.Int32;
			this.cboPaymentType.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// btnPaymentTypeNew
			// 
			this.btnPaymentTypeNew.Location = new System.Drawing.Point( 294, 59 );
			this.btnPaymentTypeNew.Name = "btnPaymentTypeNew";
			this.btnPaymentTypeNew.Size = new System.Drawing.Size( 24, 24 );
			this.btnPaymentTypeNew.TabIndex = 6;
			this.btnPaymentTypeNew.Tag = "Plus16";
			this.btnPaymentTypeNew.Click += new System.EventHandler( this.btnPaymentTypeNew_Click );
			// 
			// cboDepositAccount
			// 
			this.cboDepositAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboDepositAccount.Caption = "Withdraw From";
			this.cboDepositAccount.CaptionFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dataBinding.SetControlProperty( this.cboDepositAccount, "Value" );
			this.dataBinding.SetDataField( this.cboDepositAccount, "DepositAccountID" );
			this.cboDepositAccount.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.errorProvider.SetIconAlignment( this.cboDepositAccount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.cboDepositAccount.Location = new System.Drawing.Point( 90, 85 );
			this.cboDepositAccount.Name = "cboDepositAccount";
			this.cboDepositAccount.NullValue = ((object)(resources.GetObject( "cboDepositAccount.NullValue" )));
			this.cboDepositAccount.SelectedItem = null;
			this.cboDepositAccount.Size = new System.Drawing.Size( 227, 24 );
			this.cboDepositAccount.TabIndex = 8;
			this.cboDepositAccount.ValueDataType = Caltanex.ValueDataTypes.Int32;
			this.cboDepositAccount.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// cboStatus
			// 
			this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboStatus.Caption = "Status";
			this.cboStatus.CaptionFont = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Underline );
			this.dataBinding.SetControlProperty( this.cboStatus, "Value" );
			this.dataBinding.SetDataField( this.cboStatus, "Status" );
			this.cboStatus.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.errorProvider.SetIconAlignment( this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.cboStatus.Items.AddRange( new Caltanex.ComboItem[] {
																	  ((Caltanex.ComboItem)(resources.GetObject( "resource" ))),
																	  ((Caltanex.ComboItem)(resources.GetObject( "resource1" ))),
																	  ((Caltanex.ComboItem)(resources.GetObject( "resource2" )))} );
			this.cboStatus.Location = new System.Drawing.Point( 487, 85 );
			this.cboStatus.Name = "cboStatus";
			this.cboStatus.NullValue = ((object)(resources.GetObject( "cboStatus.NullValue" )));
			this.cboStatus.SelectedIndex = 0;
			this.cboStatus.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject( "cboStatus.SelectedItem" )));
			this.cboStatus.Size = new System.Drawing.Size( 112, 24 );
			this.cboStatus.TabIndex = 9;
			this.cboStatus.Text = "Unreconciled";
			this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Int16;
			this.cboStatus.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// txtCheckNo
			// 
			this.txtCheckNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCheckNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCheckNo.Caption = "Check #";
			this.txtCheckNo.CaptionFont = new System.Drawing.Font( "Tahoma", 8F );
			this.dataBinding.SetControlProperty( this.txtCheckNo, "Text" );
			this.dataBinding.SetDataField( this.txtCheckNo, "CheckNo" );
			this.txtCheckNo.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.errorProvider.SetIconAlignment( this.txtCheckNo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtCheckNo.Location = new System.Drawing.Point( 487, 59 );
			this.txtCheckNo.MaxLength = 25;
			this.txtCheckNo.Name = "txtCheckNo";
			this.txtCheckNo.Size = new System.Drawing.Size( 112, 24 );
			this.txtCheckNo.TabIndex = 7;
			this.txtCheckNo.Text = "";
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.label11.Location = new System.Drawing.Point( 424, 114 );
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size( 59, 17 );
			this.label11.TabIndex = 338;
			this.label11.Text = "Entered By";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEnteredBy
			// 
			this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEnteredBy.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point( 487, 111 );
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size( 112, 23 );
			this.lblEnteredBy.TabIndex = 339;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dtDateOfEntry
			// 
			this.dtDateOfEntry.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.dtDateOfEntry.BackColor = System.Drawing.Color.Gray;
			this.dtDateOfEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDateOfEntry.CalendarFont = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dtDateOfEntry.Caption = "Date of Entry";
			this.dtDateOfEntry.CaptionFont = new System.Drawing.Font( "Tahoma", 8F );
			this.dataBinding.SetControlProperty( this.dtDateOfEntry, "Value" );
			this.dataBinding.SetDataField( this.dtDateOfEntry, "EntryDate" );
			this.dtDateOfEntry.Date = new System.DateTime( ((long)(0)) );
			this.dtDateOfEntry.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dtDateOfEntry.ForeColor = System.Drawing.Color.White;
			this.dtDateOfEntry.FormatString = "MMM/d/yyyy";
			this.dtDateOfEntry.Location = new System.Drawing.Point( 212, 437 );
			this.dtDateOfEntry.Name = "dtDateOfEntry";
			this.dtDateOfEntry.ReadOnly = true;
			this.dtDateOfEntry.ShowButton = false;
			this.dtDateOfEntry.Size = new System.Drawing.Size( 115, 24 );
			this.dtDateOfEntry.TabIndex = 340;
			this.dtDateOfEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.label1.Location = new System.Drawing.Point( 2, 124 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 76, 20 );
			this.label1.TabIndex = 341;
			this.label1.Text = "Expensing";
			// 
			// fgDetails
			// 
			this.fgDetails.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgDetails.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
																		   | System.Windows.Forms.AnchorStyles.Left)
																		  | System.Windows.Forms.AnchorStyles.Right)));
			this.fgDetails.BackColor = System.Drawing.SystemColors.Window;
			this.fgDetails.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgDetails.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:15;}\t" +
				"1{Width:23;Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t" +
				"2{Width:52;Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateT" +
				"ime;Format:\"d\";TextAlign:LeftCenter;}\t" +
				"3{Width:75;Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:Syst" +
				"em.Guid;}\t" +
				"4{Width:76;Name:\"MemberBillID\";Caption:\"MemberBillID\";Visible:False;DataType:Syst" +
				"em.Guid;}\t" +
				"5{Width:169;Name:\"Product\";Caption:\"Description\";DataType:System.String;TextAlign" +
				":LeftCenter;}\t" +
				"6{Width:150;Name:\"CompanyDepartmentID\";Caption:\"Department\";TextAlign:LeftCenter;" +
				"}\t" +
				"7{Width:164;Name:\"CompanyDivisionAccountID\";Caption:\"Bill To Account\";DataType:Sy" +
				"stem.Guid;}\t" +
				"8{Width:72;Name:\"Cost\";Caption:\"Cost\";DataType:System.Decimal;Format:\"c\";TextAlig" +
				"n:RightCenter;TextAlignFixed:RightCenter;}\t";
			this.fgDetails.ExtendLastCol = true;
			this.fgDetails.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.fgDetails.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgDetails.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgDetails.Location = new System.Drawing.Point( 5, 144 );
			this.fgDetails.Name = "fgDetails";
			this.fgDetails.Rows.Count = 1;
			this.fgDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgDetails.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgDetails.ShowCursor = true;
			this.fgDetails.ShowErrors = true;
			this.fgDetails.Size = new System.Drawing.Size( 596, 163 );
			this.fgDetails.Styles = new C1.Win.C1FlexGrid.CellStyleCollection( "Normal{Font:Tahoma, 8pt;WordWrap:True;Display:TextOnly;}\tAlternate{BackColor:Gainsb" +
				"oro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Bo" +
				"th;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;}\tSearch{BackColor:Hi" +
				"ghlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:A" +
				"ppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;Fore" +
				"Color:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{Ba" +
				"ckColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;Fo" +
				"reColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{" +
				"BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;" +
				"ForeColor:White;}\t" );
			this.fgDetails.TabIndex = 342;
			this.fgDetails.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.fgDetails_AfterEdit );
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.BestFit;
			this.btnDelete.Location = new System.Drawing.Point( 572, 310 );
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size( 28, 28 );
			this.btnDelete.TabIndex = 344;
			this.btnDelete.Tag = "Delete24";
			this.btnDelete.Click += new System.EventHandler( this.btnDelete_Click );
			// 
			// btnNew
			// 
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNew.AutoSize = Caltanex.AutoSizeTypes.BestFit;
			this.btnNew.Location = new System.Drawing.Point( 540, 310 );
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size( 28, 28 );
			this.btnNew.TabIndex = 343;
			this.btnNew.Tag = "New24";
			this.btnNew.Click += new System.EventHandler( this.btnNew_Click );
			// 
			// txtTax2
			// 
			this.txtTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTax2.CaptionFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dataBinding.SetControlProperty( this.txtTax2, "Value" );
			this.dataBinding.SetDataField( this.txtTax2, "Tax2" );
			this.txtTax2.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.txtTax2.FormatString = "c";
			this.errorProvider.SetIconAlignment( this.txtTax2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtTax2.Location = new System.Drawing.Point( 487, 370 );
			this.txtTax2.Maximum = new decimal( new int[] {
															  -1,
															  -1,
															  -1,
															  0} );
			this.txtTax2.Minimum = new decimal( new int[] {
															  0,
															  0,
															  0,
															  0} );
			this.txtTax2.Name = "txtTax2";
			this.txtTax2.Size = new System.Drawing.Size( 112, 24 );
			this.txtTax2.TabIndex = 348;
			this.txtTax2.ValueChanged += new System.EventHandler( this.Tax_ValueChanged );
			this.txtTax2.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// txtTax1
			// 
			this.txtTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTax1.CaptionFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dataBinding.SetControlProperty( this.txtTax1, "Value" );
			this.dataBinding.SetDataField( this.txtTax1, "Tax1" );
			this.txtTax1.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.txtTax1.FormatString = "c";
			this.errorProvider.SetIconAlignment( this.txtTax1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtTax1.Location = new System.Drawing.Point( 487, 344 );
			this.txtTax1.Maximum = new decimal( new int[] {
															  -1,
															  -1,
															  -1,
															  0} );
			this.txtTax1.Minimum = new decimal( new int[] {
															  0,
															  0,
															  0,
															  0} );
			this.txtTax1.Name = "txtTax1";
			this.txtTax1.Size = new System.Drawing.Size( 112, 24 );
			this.txtTax1.TabIndex = 346;
			this.txtTax1.ValueChanged += new System.EventHandler( this.Tax_ValueChanged );
			this.txtTax1.CloseUp += new System.EventHandler( this.ChangeEvent );
			// 
			// txtTotalRemaining
			// 
			this.txtTotalRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTotalRemaining.BackColor = System.Drawing.Color.Gray;
			this.txtTotalRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTotalRemaining.Caption = "Total Remaining to Allocate";
			this.txtTotalRemaining.CaptionFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.dataBinding.SetControlProperty( this.txtTotalRemaining, "Value" );
			this.dataBinding.SetDataField( this.txtTotalRemaining, "Tax2" );
			this.txtTotalRemaining.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)) );
			this.txtTotalRemaining.ForeColor = System.Drawing.Color.White;
			this.txtTotalRemaining.FormatString = "c";
			this.errorProvider.SetIconAlignment( this.txtTotalRemaining, System.Windows.Forms.ErrorIconAlignment.MiddleLeft );
			this.txtTotalRemaining.Location = new System.Drawing.Point( 487, 399 );
			this.txtTotalRemaining.Maximum = new decimal( new int[] {
																	   -1,
																	   -1,
																	   -1,
																	   0} );
			this.txtTotalRemaining.Minimum = new decimal( new int[] {
																	   0,
																	   0,
																	   0,
																	   0} );
			this.txtTotalRemaining.Name = "txtTotalRemaining";
			this.txtTotalRemaining.ShowButton = false;
			this.txtTotalRemaining.Size = new System.Drawing.Size( 112, 24 );
			this.txtTotalRemaining.TabIndex = 349;
			// 
			// frmAddRefund
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 14 );
			this.ClientSize = new System.Drawing.Size( 604, 472 );
			this.Controls.Add( this.txtTotalRemaining );
			this.Controls.Add( this.txtTax2 );
			this.Controls.Add( this.txtTax1 );
			this.Controls.Add( this.fgDetails );
			this.Controls.Add( this.btnDelete );
			this.Controls.Add( this.btnNew );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.txtCheckNo );
			this.Controls.Add( this.label11 );
			this.Controls.Add( this.lblEnteredBy );
			this.Controls.Add( this.dtDateOfEntry );
			this.Controls.Add( this.cboStatus );
			this.Controls.Add( this.cboDepositAccount );
			this.Controls.Add( this.cboPaymentType );
			this.Controls.Add( this.btnPaymentTypeNew );
			this.Controls.Add( this.txtPayTo );
			this.Controls.Add( this.txtAmount );
			this.Controls.Add( this.dtAsOf );
			this.Controls.Add( this.txtReason );
			this.Name = "frmAddRefund";
			this.Text = "Add/Edit Refund";
			this.Controls.SetChildIndex( this.txtReason, 0 );
			this.Controls.SetChildIndex( this.dtAsOf, 0 );
			this.Controls.SetChildIndex( this.txtAmount, 0 );
			this.Controls.SetChildIndex( this.chkPrint, 0 );
			this.Controls.SetChildIndex( this.lblSeparator, 0 );
			this.Controls.SetChildIndex( this.btnSave, 0 );
			this.Controls.SetChildIndex( this.btnPrint, 0 );
			this.Controls.SetChildIndex( this.btnCancel, 0 );
			this.Controls.SetChildIndex( this.btnClose, 0 );
			this.Controls.SetChildIndex( this.btnHistory, 0 );
			this.Controls.SetChildIndex( this.txtPayTo, 0 );
			this.Controls.SetChildIndex( this.btnPaymentTypeNew, 0 );
			this.Controls.SetChildIndex( this.cboPaymentType, 0 );
			this.Controls.SetChildIndex( this.cboDepositAccount, 0 );
			this.Controls.SetChildIndex( this.cboStatus, 0 );
			this.Controls.SetChildIndex( this.dtDateOfEntry, 0 );
			this.Controls.SetChildIndex( this.lblEnteredBy, 0 );
			this.Controls.SetChildIndex( this.label11, 0 );
			this.Controls.SetChildIndex( this.txtCheckNo, 0 );
			this.Controls.SetChildIndex( this.label1, 0 );
			this.Controls.SetChildIndex( this.btnNew, 0 );
			this.Controls.SetChildIndex( this.btnDelete, 0 );
			this.Controls.SetChildIndex( this.fgDetails, 0 );
			this.Controls.SetChildIndex( this.txtTax1, 0 );
			this.Controls.SetChildIndex( this.txtTax2, 0 );
			this.Controls.SetChildIndex( this.txtTotalRemaining, 0 );
			((System.ComponentModel.ISupportInitialize)(this.fgDetails)).EndInit();
			this.ResumeLayout( false );

		}
		#endregion Windows Form Designer generated code
		#region Private Functions

		/// <summary>
		/// Payment types are limited to ItemType 100. Account labels are prefixed with AccountNo
		/// whenever that field is not empty.
		/// </summary>
		private void FillLists() {
			Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 100");

			// The grid's account column lists Type 4 accounts from the refund's division.
			fgDetails.Cols["CompanyDivisionAccountID"].DataMap = new DataTableDictionary("SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + CompanyDivisionID + "' AND CompanyDivisionAccounts.[Type] = 4 ORDER BY AccountNo, Name", "ID", "Name", con);

			// Withdrawal accounts are Type 0 and are filtered by the current user's division, not
			// by CompanyDivisionID.
			Common.FillDropDownList("SELECT ID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + ': ' + Name END AS Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND [Type] = 0 ORDER BY AccountNo, Name", ref cboDepositAccount, "ID", "Name");

			fgDetails.Cols["CompanyDepartmentID"].DataMap = new DataTableDictionary("SELECT ID, Name FROM CompanyDivisionDepartments WHERE CompanyDivisionID = '" + CompanyDivisionID + "' ORDER BY Name", "ID", "Name", con);


		}

		/// <summary>
		/// After the options dialog closes, the payment type list is reloaded so any newly added
		/// types appear.
		/// </summary>
		private void btnPaymentTypeNew_Click(object sender, System.EventArgs e) {
			using (frmOptions f = new frmOptions("Accounting\\Refund Types")) {
				f.ShowDialog(this);
				Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 100");
			}
		}

		private void fgDetails_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
			switch (fgDetails.Cols[e.Col].Name) {
				case "CompanyDepartmentID":
					// A department cell that has been cleared is set to null instead of empty
					// text.
					if (ConvertEx.ToString(fgDetails[e.Row, e.Col]) == string.Empty) {
						fgDetails[e.Row, e.Col] = null;
					}
					break;
				case "Cost":
				case "Units":
					// Cost edits change the unallocated total, so it is recomputed here.
					GiveTotal();
					break;
			}

			// Any edit, including edits to columns not handled above, marks the form as changed.
			Change();
		}

		/// <summary>
		/// Sums Cost over all data rows, skipping the header, and subtracts that sum plus both
		/// taxes from the amount. For example, an amount of 100 with costs of 60 and 30 and taxes
		/// of 5 and 5 leaves 0, which lets ValidateRecord pass.
		/// </summary>
		private void GiveTotal() {

			decimal tmp = 0;

			for (int i = 1; i < fgDetails.Rows.Count; i++) {
				tmp += ConvertEx.ToDecimal(fgDetails[i, "Cost"]);
			}

			txtTotalRemaining.Value = ConvertEx.ToDecimal(txtAmount.Value) - (tmp + ConvertEx.ToDecimal(txtTax1.Value) + ConvertEx.ToDecimal(txtTax2.Value));
		}

		private void Tax_ValueChanged(object sender, System.EventArgs e) {
			GiveTotal();
		}

		/// <summary>
		/// Adds an empty line, selects it and places the cursor in its Product cell, ready for
		/// typing.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e) {
			Row row = fgDetails.Rows.Add();
			row.Selected = true;
			fgDetails.Select(row.Index, fgDetails.Cols["Product"].Index);

			fgDetails.Focus();
		}

		private void btnDelete_Click(object sender, System.EventArgs e) {
			// Confirmation is asked only when the user's setting requires it, and totals are
			// recomputed only if DeleteRows reports that rows were removed.
			if ((!User.ConfirmDeletions || MessageBox.Show(this, "Are you sure you wish to delete these expense item(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) && Common.DeleteRows(ref fgDetails)) {
				GiveTotal();
				Change();
			}
		}

		/// <summary>
		/// Changing the amount changes the remainder even when no grid line has been edited.
		/// </summary>
		private void txtAmount_ValueChanged(object sender, System.EventArgs e) {
			GiveTotal();
		}

		#endregion Private Functions

	}
}
