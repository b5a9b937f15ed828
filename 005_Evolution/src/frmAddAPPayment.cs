/*
 * Dialog for entering or editing an accounts-payable payment, or an adjustment to a payment or to
 * an adjustment, and for allocating its amount across rows of the typed PaymentDetails dataset
 * shown in fgBills. Each constructor sets State before FillLists, because that method chooses the
 * payment-type list (ItemType 100, 101 or 102) from State. Grid edits, amount changes and row
 * deletions all end in UpdateAllocation, which recomputes the allocated and remaining totals from
 * the dataset. On save, ValidateRecord checks the fields, writes the payment through dataBinding,
 * and then writes detail rows and two opposing journal entries in one SQL transaction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Caltanex;
using Caltanex.SQL;
using Evolution.Windows;

namespace Evolution
{
    public partial class frmAddAPPayment : Evolution.Windows.frmDefaultDialog
    {
        #region Private Data


        /// <summary>
        /// For adjustments, the record the new detail row points at: the adjusted payment's ID when
        /// created, or the existing detail row's ItemID when edited. Only the adjustment INSERT in
        /// ValidateRecord reads it.
        /// </summary>
        private Guid ItemID;
        private Label lblEnteredBy;
        private Label label11;
        private HiButton btnPaymentTypeNew;
        private DateCombo dtDateOfPayment;
        private ComboBoxEx cboPaymentType;
        private TextBoxEx txtCheckNo;
        private frmAddAPPaymentds frmAddAPPaymentds;
        private ComboBoxEx cboStatus;

        /// <summary>
        /// The states pair up with PaymentTypes.ItemType: payments use 100, payment adjustments use
        /// 101 and adjustments of adjustments use 102. FillLists, the type button and the member
        /// lookup all branch on these pairs.
        /// </summary>
        public enum StateTypes : int {	None,
                                          NewPayment,
                                          EditPayment,
                                          NewPaymentAdjustment,
                                          EditPaymentAdjustment,
                                          NewAdjustmentAdjustment,
                                          EditAdjustmentAdjustment
                                      }

        /// <summary>
        /// Also the state of the three-argument constructor until it assigns State, since that
        /// constructor does not reset it before InitializeComponent.
        /// </summary>
        StateTypes State = StateTypes.NewPayment;

        TextBoxEx txtNote;
        DateCombo dtDateOfEntry;
        NumberEditor txtAmount;
        DateCombo txtClearedOn;
        NumberEditor txtBillsRemaining;
        NumberEditor txtBillsAllocated;
        C1.Win.C1FlexGrid.C1FlexGrid fgBills;
        System.Data.SqlClient.SqlDataAdapter daPaymentDetails;
        System.Data.SqlClient.SqlCommand sqlCommand1;
        System.Data.SqlClient.SqlCommand sqlCommand2;
        System.Data.SqlClient.SqlCommand sqlCommand3;
        System.Data.SqlClient.SqlCommand sqlCommand4;

        /// <summary>
        /// Amount minus the allocated sum, kept by UpdateAllocation; may go negative when more is
        /// allocated than the amount.
        /// </summary>
        double TotalBillsRemaining = 0;

        HiButton btnDeleteBillItem;
        HiButton btnNewBillItem;
        SearchCombo cboMembers;
        System.ComponentModel.Container components = null;
        private Label lblInformation;
        private Label lblAllocation;
        private TreeCombo tcWithdrawFrom;
        #endregion

        /// <summary>
        /// Opens an existing payment by ID. The first ItemType switch moves State to an adjustment
        /// state before FillLists so the right payment-type list loads; type 100 stays NewPayment
        /// there, which loads the same list as EditPayment.
        /// </summary>
        public frmAddAPPayment(Guid ID)
            : base(InitialStates.Update, true, false) {
            this.State = StateTypes.NewPayment;

            InitializeComponent();

            this.ID = ID;
            this.State = State;

            dataBinding.ID = ID;
            switch (SQLUtils.IntValue("PaymentTypes", "ItemType", dataBinding["PaymentTypeID"])) {
            case 101:
                this.State = StateTypes.EditPaymentAdjustment;
                break;
            case 102:
                this.State = StateTypes.EditAdjustmentAdjustment;
                break;
            }
            FillLists();

            cboMembers.Value = dataBinding["MemberID"];

            // Shows the name of the user stored on the record, not the current user.
            lblEnteredBy.Text = SQLUtils.Value("Users", "UserName", dataBinding.GetField("UserID")).ToString();

            LockDialog();

            // Any ItemType other than 100, 101 or 102 returns here and leaves the dialog in
            // NewPayment state with the default caption.
            switch (SQLUtils.IntValue("PaymentTypes", "ItemType", dataBinding["PaymentTypeID"])) {
            default:
                return;
            case 100:
                this.State = StateTypes.EditPayment;
                this.Text = "Edit Payment";

                // Payments must be positive, so the smallest allowed amount is one cent.
                txtAmount.Minimum = (Decimal).01;

                daPaymentDetails.SelectCommand.Parameters["@PaymentID"].Value = ID;
                // Only payments load their existing allocations into the grid; AcceptChanges marks
                // the loaded rows Unchanged, so a later table update sends only the user's edits.
                daPaymentDetails.Fill(this.frmAddAPPaymentds);
                this.frmAddAPPaymentds.AcceptChanges();
                break;
            case 101:
                this.State = StateTypes.EditPaymentAdjustment;
                this.Text = "Edit Adjustment";

                // Adjustments must be negative, so the largest allowed amount is minus one cent.
                txtAmount.Maximum = (decimal)-.01;

                // Adjustments keep a single detail row, and its ItemID is read back so the
                // adjustment keeps pointing at the same record.
                ItemID = (Guid)Caltanex.SQL.Utils.Value("SELECT ItemID FROM PaymentDetails WHERE PaymentID = '" + ID + "'", con);

                lblInformation.Text = "Adjustment Information";
                lblAllocation.Text = "Adjustment Allocation";
                break;
            case 102:
                this.State = StateTypes.EditAdjustmentAdjustment;
                this.Text = "Edit Adjustment";

                ItemID = (Guid)Caltanex.SQL.Utils.Value("SELECT ItemID FROM PaymentDetails WHERE PaymentID = '" + ID + "'", con);

                lblInformation.Text = "Adjustment Information";
                lblAllocation.Text = "Adjustment Allocation";
                break;
            }
        }

        /// <summary>
        /// Creates a new payment or adjustment. For NewPayment ItemID is an optional member to
        /// preselect; for the two new-adjustment states it is the ID of the payment being adjusted.
        /// Other states get no new record from this constructor.
        /// </summary>
        public frmAddAPPayment(Guid ItemID, StateTypes State)
            : base(InitialStates.Insert, true, false) {
            this.State = StateTypes.NewPayment;

            InitializeComponent();

            this.State = State;

            FillLists();

            switch (State) {
            case StateTypes.NewPayment:
                this.Text = "New Payment";

                if (ItemID != Guid.Empty) {
                    // The member is written into the new record and also set on the combo so the
                    // bill lookup for that member is built.
                    dataBinding.AddNew(
                            new FieldValuePair("EntryDate", DateTime.Today),
                            new FieldValuePair("UserID", User.UserID),
                            new FieldValuePair("DateOfPayment", DateTime.Today),
                            new FieldValuePair("MemberID", ItemID),
                            new FieldValuePair("ModifiedByID", User.UserID),
                            new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));
                    cboMembers.Value = ItemID;
                }
                else {
                    dataBinding.AddNew(
                            new FieldValuePair("EntryDate", DateTime.Today),
                            new FieldValuePair("UserID", User.UserID),
                            new FieldValuePair("DateOfPayment", DateTime.Today),
                            new FieldValuePair("ModifiedByID", User.UserID),
                            new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));
                }

                break;
            case StateTypes.NewPaymentAdjustment:
            case StateTypes.NewAdjustmentAdjustment:

                this.Text = "New Adjustment";

                lblInformation.Text = "Adjustment Information";
                lblAllocation.Text = "Adjustment Allocation";

                this.ItemID = ItemID;
                dataBinding.AddNew(
                        new FieldValuePair("EntryDate", DateTime.Today),
                        new FieldValuePair("UserID", User.UserID),
                        new FieldValuePair("DateOfPayment", DateTime.Today),
                        new FieldValuePair("ModifiedByID", User.UserID),
                        new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));

                // The adjustment date is the later of today and the adjusted payment's date, so it
                // never precedes the original.
                DateTime MemberBillDate = DateTime.Today;

                // The adjusted payment's row is read as dt.Rows[0], so the payment must exist or
                // the indexer throws.
                using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT * FROM Payments WHERE ID = '" + ItemID + "'", con)) {
                    if (ConvertEx.ToDate(dt.Rows[0]["DateOfPayment"]) > MemberBillDate) {
                        MemberBillDate = ConvertEx.ToDate(dt.Rows[0]["DateOfPayment"]);
                    }

                    dtDateOfPayment.Value = MemberBillDate.Date;

                    // Proposes the amount that reverses the adjusted payment: the payment's amount
                    // plus the helper's total for that item, negated and rounded to cents. For
                    // example, Amount 100 and a helper total of -30 give (100 - 30) * -1 = -70.
                    txtAmount.Value = Math.Round((Convert.ToDecimal(dt.Rows[0]["Amount"]) + Contact.APPaymentTotalWithPostDates(ItemID)) * (decimal)-1, 2);

                    cboMembers.Value = (Guid)dt.Rows[0]["MemberID"];
                }
                break;
            }

            // The ID generated by AddNew becomes the form's ID, which detail rows and journal
            // entries reference.
            this.ID = (Guid)dataBinding.ID;

            lblEnteredBy.Text = User.UserName;

            // When the division does not auto-clear payments, the status combo is shown and starts
            // at 0; otherwise it stays hidden.
            if (!ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "AutoClear", User.CompanyDivisionID))) {
                cboStatus.Visible = true;
                cboStatus.Value = 0;
            }

        }

        /// <summary>
        /// Creates a new payment with one detail row already allocated to each ID in Items. In
        /// NewPayment state each row gets the bill's current balance; in any other state rows start
        /// at zero.
        /// </summary>
        public frmAddAPPayment(Guid ItemID, StateTypes State, Guid[] Items)
            : base(InitialStates.Insert, true, false) {
            InitializeComponent();

            this.State = State;

            FillLists();

            if (ItemID != Guid.Empty) {
                dataBinding.AddNew(
                        new FieldValuePair("EntryDate", DateTime.Today),
                        new FieldValuePair("UserID", User.UserID),
                        new FieldValuePair("DateOfPayment", DateTime.Today),
                        new FieldValuePair("MemberID", ItemID),
                        new FieldValuePair("ModifiedByID", User.UserID),
                        new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));
                cboMembers.Value = ItemID;
            }
            else {
                dataBinding.AddNew(
                    new FieldValuePair("EntryDate", DateTime.Today),
                    new FieldValuePair("UserID", User.UserID),
                    new FieldValuePair("DateOfPayment", DateTime.Today),
                    new FieldValuePair("ModifiedByID", User.UserID),
                    new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));
            }

            switch (State) {
            case StateTypes.NewPaymentAdjustment:
            case StateTypes.NewAdjustmentAdjustment:
                lblInformation.Text = "Adjustment Information";
                lblAllocation.Text = "Adjustment Allocation";
                break;
            }


            // Must be read before the loop so every new detail row gets the new payment's ID.
            this.ID = (Guid)dataBinding.ID;

            DateTime MemberBillDate = DateTime.Today;

            frmAddAPPaymentds.PaymentDetailsRow NewRow;

            decimal AmountTotal = 0;

            // Items must not be null; an empty array leaves the grid empty and the amount at zero.
            for (int i = 0; i < Items.Length; i++) {
                NewRow = this.frmAddAPPaymentds.PaymentDetails.NewPaymentDetailsRow();

                NewRow.ID = Guid.NewGuid();
                NewRow.PaymentID = ID;
                NewRow.ItemID = Items[i];
                NewRow.Modified = DateTime.Now;
                NewRow.ModifiedByID = User.UserID;
                NewRow.Date = DateTime.Today;

                switch (State) {
                case StateTypes.NewPayment:
                    // The balance is asked for as of a far-future date, so every existing entry on
                    // the bill counts.
                    NewRow.Amount = Caltanex.SQL.Utils.DecimalValue("SELECT dbo.BillBalance('" + Items[i] + "', '9999-01-01')", con);

                    // The payment date becomes the latest bill date among the items, or today if
                    // every bill is older.
                    DateTime MemberBillDateTemp = ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT BillDate FROM MemberBills WHERE ID = '" + Items[i] + "'", con));
                    if (MemberBillDateTemp > MemberBillDate) {
                        MemberBillDate = MemberBillDateTemp;
                    }
                    break;
                default:
                    NewRow.Amount = 0;
                    break;
                }

                // For example, two bills with balances 40.00 and 25.50 give a proposed amount of
                // 65.50.
                AmountTotal += NewRow.Amount;

                this.frmAddAPPaymentds.PaymentDetails.AddPaymentDetailsRow(NewRow);
            }

            // The form is not visible yet, so dtDateOfPayment_ValueChanged returns early and the
            // rows keep today's date.
            dtDateOfPayment.Value = MemberBillDate.Date;

            txtAmount.Value = AmountTotal;



            lblEnteredBy.Text = User.UserName;

            if (!ConvertEx.ToBool(SQLUtils.Value("CompanyDivisions", "AutoClear", User.CompanyDivisionID))) {
                cboStatus.Visible = true;
                cboStatus.Value = 0;
            }
        }

        /// <summary>
        /// Loads the lookups that depend on the division and on State, so State must already hold
        /// its final value for the type list. The withdraw-from tree lists the division's accounts
        /// of type 0 or 1, labelled "AccountNo-Name", or just Name when AccountNo is empty.
        /// </summary>
        private void FillLists() {
            Common.FillTreeCombo(tcWithdrawFrom, "SELECT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.ParentAccountID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + '-' + Name END AS Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND (Type = 0 OR Type = 1) ORDER BY Name", "ID", "Name", "ParentAccountID");

            switch (State) {
            case StateTypes.NewPayment:
            case StateTypes.EditPayment:
                Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 100");
                break;
            case StateTypes.NewPaymentAdjustment:
            case StateTypes.EditPaymentAdjustment:
                Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 101");
                break;
            case StateTypes.NewAdjustmentAdjustment:
            case StateTypes.EditAdjustmentAdjustment:
                Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 102");
                break;
            }

            // Member search is limited to members with MemberType 1.
            cboMembers.DropDownControl = new frmSearchMembers("MemberType = 1");

            fgBills.Cols["Date"].Editor = new Evolution.User_Controls.fgDateCombo();

            // Called here so the totals show before any user edit; at this point they reflect
            // whatever rows and amount already exist.
            UpdateAllocation();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Recomputes the totals from the dataset, not the grid. Each amount is rounded to cents
        /// before summing, so an amount of 100 with rows 40.004 and 25.5 shows 65.50 allocated and
        /// 34.50 remaining.
        /// </summary>
        private void UpdateAllocation() {
            double BillsSale = Convert.ToDouble(decimal.Round(Convert.ToDecimal(txtAmount.Value), 2));
            double BillsAllocated = 0;

            foreach (frmAddAPPaymentds.PaymentDetailsRow DataRow in this.frmAddAPPaymentds.PaymentDetails.Rows) {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                if (DataRow.RowState != DataRowState.Deleted) {
                    BillsAllocated += Convert.ToDouble(decimal.Round(ConvertEx.ToDecimal(DataRow["Amount"]), 2));
                }
            }

            txtBillsAllocated.Value = Convert.ToDecimal(BillsAllocated);

            TotalBillsRemaining = BillsSale - BillsAllocated;

            txtBillsRemaining.Value = TotalBillsRemaining;
        }

        /// <summary>
        /// Saves the dialog and returns true only when the payment and the accounting entries are
        /// both written. The local Valid becomes true when any field check fails, and a true value
        /// ends validation with false after every failing field has its error mark.
        /// </summary>
        protected override bool ValidateRecord() {
            bool Valid = false;
            Object ItemValue;

            if (cboPaymentType.SelectedItem == null) {
                errorProvider.SetError(cboPaymentType, "You must enter a valid Payment Type.");
                Valid = true;
            }
            else {
                errorProvider.SetError(cboPaymentType, "");
            }

            if (dtDateOfPayment.IsNull) {
                errorProvider.SetError(dtDateOfPayment, "You must enter a valid Date Of Payment.");
                Valid = true;
            }
            else {
                errorProvider.SetError(dtDateOfPayment, "");
            }

            // A zero amount is rejected; the sign is limited by the editor's minimum or maximum,
            // not here.
            if (Convert.ToDouble(txtAmount.Value) == 0) {
                errorProvider.SetError(txtAmount, "You must enter a valid Amount.");
                Valid = true;
            }
            else {
                errorProvider.SetError(txtAmount, "");
            }

            if (cboMembers.Text == "") {
                errorProvider.SetError(cboMembers, "You must enter a valid name that the payment will be made to.");
                Valid = true;
            }
            else {
                errorProvider.SetError(cboMembers, "");
            }

            if (tcWithdrawFrom.IsNull) {
                errorProvider.SetError(tcWithdrawFrom, "You must select an account to withdraw this payment from before you can continue.");
                Valid = true;
            }
            else {
                errorProvider.SetError(tcWithdrawFrom, "");
            }

            if (Valid) {
                return false;
            }


            // The division's A/P account is the second side of the journal pair, so saving stops
            // with a message when it is not set.
            ItemValue = SQLUtils.Value("CompanyDivisions", "APAccountID", dataBinding["CompanyDivisionID"]);


            if (Validation.Null(ItemValue)) {
                MessageBox.Show(this, "You cannot save a Payment or Adjustment until you have setup your A/P Account.\r\nTo do so, go into your Company Division Setup and click on Accounting Preferences and enter the A/P Account.");
                return false;
            }

            if (Valid) {
                return false;
            }

            try {
                // A member value that does not parse as a Guid, such as free text typed into the
                // combo, stores DBNull instead of failing.
                dataBinding["MemberID"] = new Guid(cboMembers.Value.ToString());
            }
            catch {
                dataBinding["MemberID"] = DBNull.Value;
            }

            // The displayed member text is stored as the name on the payment.
            dataBinding.SetField("NameOnPayment", cboMembers.Text);

            // The payment row is saved before the transaction opens, so only the commands added
            // inside it commit or fail together.
            if (dataBinding.Update()) {
                // Detail rows from the grid are written only in NewPayment state; the label and
                // "ItemID" are passed through to SQLUtils.UpdateTable.
                if (State == StateTypes.NewPayment)
                    if (!SQLUtils.UpdateTable(daPaymentDetails, this.frmAddAPPaymentds.PaymentDetails, "Allocated Bill Account", "ItemID")) { return false; }

                using (Caltanex.SQL.SQLTransactionEx SQLTransaction = new Caltanex.SQL.SQLTransactionEx(con)) {
                    switch (State) {
                    case StateTypes.NewPaymentAdjustment:
                    case StateTypes.NewAdjustmentAdjustment:
                        // A new adjustment gets one detail row linking it to ItemID, dated with
                        // the payment date and carrying the full signed amount.
                        SQLTransaction.AddCommand("INSERT INTO PaymentDetails (ModifiedByID, PaymentID, ItemID, Date, Amount) VALUES ('" + User.UserID + "', '" + ID + "', '" + ItemID + "', '" + ConvertEx.ToDate(dtDateOfPayment.Value).ToString("yyyy/MM/dd") + "', " + txtAmount.Value + ")");
                        break;
                    }

                    // The withdraw-from account and the A/P account always receive opposite sides
                    // for the same absolute amount. For example, an amount of 50 debits the
                    // withdraw-from account 50 and credits A/P 50; an amount of -20 credits
                    // withdraw-from 20 and debits A/P 20.
                    string SQLDebitCredit = "Debit";

                    if (Convert.ToDouble(dataBinding["Amount"]) < 0) {
                        SQLDebitCredit = "Credit";
                    }

                    SQLTransaction.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], " + SQLDebitCredit + ", ItemID, ItemType) VALUES ('" + User.UserID + "', '" + tcWithdrawFrom.Value + "', '" + Caltanex.SQL.Utils.ToSQLDate(dataBinding["DateOfPayment"]) + "', " + Math.Abs(Convert.ToDouble(dataBinding["Amount"]))  + ", '" + ID + "', 1)");

                    if (Convert.ToDouble(dataBinding["Amount"]) < 0) {
                        SQLDebitCredit = "Debit";
                    }
                    else {
                        SQLDebitCredit = "Credit";

                    }

                    SQLTransaction.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], " + SQLDebitCredit + ", ItemID, ItemType) VALUES ('" + User.UserID + "', '" + ItemValue + "', '" + Caltanex.SQL.Utils.ToSQLDate(dataBinding["DateOfPayment"]) + "', " + Math.Abs(Convert.ToDouble(dataBinding["Amount"]))  + ", '" + ID + "', 1)");

                    try {
                        SQLTransaction.Commit();
                    }
                    catch (Exception ex) {
                        // The original error is kept as the inner exception and the failure
                        // propagates to the caller instead of returning false.
                        throw new Exception("Error Saving Accounting information on A/P Payment", ex);
                    }
                }

                return true;
            }
            else {
                return false;
            }


        }

        /// <summary>
        /// Opens the options page matching the current state's category, then reloads the type list
        /// with the same ItemType filter so types added there appear at once.
        /// </summary>
        private void btnPaymentTypeNew_Click(object sender, System.EventArgs e) {
            frmOptions frm = null;

            switch (State) {
            case StateTypes.NewPayment:
            case StateTypes.EditPayment:
                frm = new frmOptions(@"Accounting\A/P\Payment Types");
                frm.ShowDialog(this);
                Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 100");
                break;
            case StateTypes.NewPaymentAdjustment:
            case StateTypes.EditPaymentAdjustment:
                frm = new frmOptions(@"Accounting\A/P\Payment Types\Payment Adjustments");
                frm.ShowDialog(this);
                Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 101");
                break;
            case StateTypes.NewAdjustmentAdjustment:
            case StateTypes.EditAdjustmentAdjustment:
                frm = new frmOptions(@"Accounting\A/P\Payment Types\Payment Adjustments\Payment Adjustments of Adjustments");
                frm.ShowDialog(this);
                Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 102");
                break;
            }
        }

        /// <summary>
        /// When the grid has a single data row below its header row, the typed amount is copied to
        /// that row, capped at what is still owed on the bill. For example, a grand total of 500
        /// with 300 already paid leaves 200 owing, so an amount of 250 puts 200 on the row and 150
        /// puts 150.
        /// </summary>
        private void txtAmount_ValueChanged(object sender, System.EventArgs e) {
            try {
                if (fgBills.Rows.Count == 2) {
                    double BillRemaining = Convert.ToDouble(Contact.AllAPPaymentTotal((Guid)fgBills[1, "ItemID"], (Guid)fgBills[1, "ID"]));
                    double BillTotal = Convert.ToDouble(SQLUtils.Value("MemberBills", "GrandTotal", fgBills[1, "ItemID"]));
                    double BillOwning = BillTotal - BillRemaining;

                    // Absolute values are compared so a negative adjustment amount is capped the
                    // same way, although the cap written is the positive amount owing.
                    if (Math.Abs(Convert.ToDouble(txtAmount.Value)) > Math.Abs(BillOwning)) {
                        fgBills[1, "Amount"] = BillOwning;
                    }
                    else {
                        fgBills[1, "Amount"] = txtAmount.Value;
                    }
                }
            }
            catch {
            }

            UpdateAllocation();
        }

        /// <summary>
        /// The cleared-on date shows only for status 2, and only while the status combo itself is
        /// visible. It defaults to the server's local date, or to the payment date when that date
        /// lies in the future, so clearing never precedes payment.
        /// </summary>
        private void cboStatus_SelectionChanged(object sender, System.EventArgs e) {
            bool Expression = true;
            txtClearedOn.Visible = (ConvertEx.ToByte(cboStatus.Value) == 2) && cboStatus.Visible == Expression;

            if (SQLUtils.LocalDate.Date >= ConvertEx.ToDate(dtDateOfPayment.Value)) {
                txtClearedOn.Value = SQLUtils.LocalDate.Date;
            }
            else {
                txtClearedOn.Value = dtDateOfPayment.Value;
            }
        }

        private void btnHistory_Click(object sender, System.EventArgs e) {
            MessageBox.Show(this, "Not yet enabled.");
        }

        private void cboMembers_ValueChanged(object sender, System.EventArgs e) {
            // An empty member leaves the previous member's lookup on the ItemID column.
            if (cboMembers.IsNull) { return; }

            // Rebuilds the ItemID column lookup for the chosen member: payments list that member's
            // completed bills, newest bill number first, while adjustments list earlier
            // allocations made by that member's payments of the type the state adjusts.
            switch (State) {
            case StateTypes.NewPayment:
            case StateTypes.EditPayment:
                fgBills.Cols["ItemID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT MemberBills.ID, 'Bill#: ' + CAST(MemberBills.Bill# AS varchar) + ' On ' + CONVERT(varchar, MemberBills.BillDate, 107) + ' Total$: ' + CONVERT(varchar, MemberBills.GrandTotal) AS Name FROM MemberBills WHERE (MemberBills.Complete = 1) AND (MemberBills.MemberID = '" + cboMembers.Value + "') ORDER BY MemberBills.Bill# DESC", "ID", "Name", con);
                break;
            case StateTypes.NewAdjustmentAdjustment:
            case StateTypes.EditAdjustmentAdjustment:
                fgBills.Cols["ItemID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT PaymentDetails.ID, PaymentTypes.Name + ' Allocated On ' + CONVERT (varchar, PaymentDetails.Date, 107) + ' Total Allocated($) ' + CAST(PaymentDetails.Amount AS varchar) + ' To Invoice# ' + CAST(Invoices.Invoice# AS varchar) AS Name FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE (Payments.MemberID = '" + cboMembers.Value + "' AND (PaymentTypes.ItemType = 101 OR PaymentTypes.ItemType = 102)) ORDER BY PaymentDetails.Date DESC, PaymentTypes.Name", "ID", "Name", con);
                break;
            case StateTypes.NewPaymentAdjustment:
            case StateTypes.EditPaymentAdjustment:
                fgBills.Cols["ItemID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT PaymentDetails.ID, PaymentTypes.Name + ' Allocated On ' + CONVERT (varchar, PaymentDetails.Date, 107) + ' Total Allocated($) ' + CAST(PaymentDetails.Amount AS varchar) + ' To Invoice# ' + CAST(Invoices.Invoice# AS varchar) AS Name FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE (Payments.MemberID = '" + cboMembers.Value + "' AND PaymentTypes.ItemType = 100) ORDER BY PaymentDetails.Date DESC, PaymentTypes.Name", "ID", "Name", con);
                break;
            }
        }

        /// <summary>
        /// Recomputes the totals after each committed cell edit.
        /// </summary>
        private void fgBills_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            UpdateAllocation();
        }

        /// <summary>
        /// In the three edit states, rows dated before today cannot be edited; new dialogs allow
        /// any row. A date that fails to convert is ignored and the edit goes ahead.
        /// </summary>
        private void fgBills_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            try {
                if (ConvertEx.ToDate(fgBills[e.Row, "Date"]) < SQLUtils.LocalDate.Date) {
                    if (State == StateTypes.EditPayment || State == StateTypes.EditPaymentAdjustment || State == StateTypes.EditAdjustmentAdjustment) {
                        e.Cancel = true;
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Checks a typed amount before the grid accepts it. For example, a grand total of 500 with
        /// 320 counted by the helper leaves 180 owing, so typing 200 is refused with a message
        /// showing 180 as currency.
        /// </summary>
        private void fgBills_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e) {
            // The check reads the cell's stored value, so a cell that is still empty skips every
            // check, including the first amount typed into a new row.
            if (fgBills[e.Row, e.Col] == null || fgBills[e.Row, e.Col] == System.DBNull.Value) {
                return;
            }

            DateTime PreviousDate = SQLUtils.LocalDate.Date;
            double PaymentRemaining;
            double PaymentBalance;
            double BillOwning;

            if (fgBills.Cols[e.Col].Name == "Amount") {
                PaymentRemaining = 0;
                try {
                    PaymentRemaining = Convert.ToDouble(fgBills.Editor.Text);
                }
                catch {
                    MessageBox.Show(this, "The amount you entered is not a valid entry. Please try again.");
                    e.Cancel = true;
                }

                // Only payments get the sign and owing checks; adjustment amounts are accepted as
                // typed.
                switch (State) {
                case StateTypes.NewPayment:
                case StateTypes.EditPayment:
                    if (PaymentRemaining < 0) {
                        MessageBox.Show(this, "You must enter a positive (or zero) amount before continuing.");
                        e.Cancel = true;
                        return;
                    }

                    BillOwning = Convert.ToDouble(Contact.AllAPPaymentTotal((Guid)(fgBills[e.Row, "ItemID"]), (Guid)(fgBills[e.Row, "ID"])));
                    PaymentBalance = Convert.ToDouble(SQLUtils.Value("MemberBills", "GrandTotal", ((Guid)fgBills[e.Row, "ItemID"]).ToString()));

                    if ((PaymentBalance - BillOwning) < PaymentRemaining) {
                        MessageBox.Show(this, "The amount you entered is greater than what is currently owing on the bill (" + Convert.ToDouble(PaymentBalance - BillOwning).ToString("c") + ").\r\nPlease enter a value less than or equal to the total amount owing.");
                        e.Cancel = true;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// New rows point at this payment and take the current payment date.
        /// </summary>
        private void btnNewBillItem_Click(object sender, System.EventArgs e) {
            Common.AddDataTableRow(ref fgBills, this.frmAddAPPaymentds.PaymentDetails, new FieldValuePair[] { new FieldValuePair("PaymentID", ID), new FieldValuePair("Date", dtDateOfPayment.Value) }, "ItemID");
        }

        /// <summary>
        /// Refuses the whole deletion if any selected row is dated before today; rows with no date
        /// may be deleted. Confirmation is asked only when the user's ConfirmDeletions setting is
        /// on.
        /// </summary>
        private void btnDeleteBillItem_Click(object sender, System.EventArgs e) {
            DateTime PreviousDate = SQLUtils.LocalDate.Date;

            foreach (C1.Win.C1FlexGrid.Row DeletedRow in fgBills.Rows.Selected) {
                if (!Validation.Null(DeletedRow["Date"]) && ConvertEx.ToDate(DeletedRow["Date"]) < PreviousDate) {
                    MessageBox.Show(this, "One or more Items that you have selected to be deleted is an item from the past and cannot be deleted.\r\nPlease revise your selection and try again.");
                    return;
                }
            }

            if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these allocation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes
                    || !User.ConfirmDeletions) && Evolution.Common.DeleteRows(ref fgBills)) {
                // Totals are recomputed only when rows were actually removed.
                Change();
                UpdateAllocation();
            }
        }

        /// <summary>
        /// Moves every live detail row to the new payment date. The visibility check keeps the
        /// dates that constructors assign during setup from overwriting row dates.
        /// </summary>
        private void dtDateOfPayment_ValueChanged(object sender, System.EventArgs e) {
            if (dtDateOfPayment.IsNull || !this.Visible) { return; }

            foreach (frmAddAPPaymentds.PaymentDetailsRow DataRow in this.frmAddAPPaymentds.PaymentDetails) {
                if (DataRow.RowState != DataRowState.Deleted) {
                    DataRow.Date = dtDateOfPayment.Date;
                }
            }
        }
    }
}
