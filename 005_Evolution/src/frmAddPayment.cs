/*
 * Handles entry and editing of a payment, a payment adjustment, or an adjustment of a payment
 * adjustment, together with the allocation rows that split its amount across invoices or earlier
 * allocation rows. The first constructor creates a new record and fills in one allocation per
 * passed item from database balances. The second loads an existing record and its allocations and,
 * for the three known item types, locks the payment fields. Both constructors end in FillLists,
 * which loads the pick lists and trust journal rows and then calls UpdateAllocation, the shared
 * routine that works out the trust, allocated and remaining totals from dtTrust, txtAmount and the
 * PaymentDetails table. State is chosen once in a constructor and decides the pick-list filter,
 * the grid's item list, the sign limits and the checks. ValidateRecord saves the record, then its
 * allocation rows, then journal lines in one transaction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Evolution.Windows;
using C1.Win.C1FlexGrid;
using System.Data.SqlClient;
using Caltanex.SQL;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// A dialog built on the shared default dialog, whose base is put in Add mode by the first
	/// constructor and Edit mode by the second.
	/// </summary>
	public class frmAddPayment : frmDefaultDialog
	{
		/// <summary>
		/// None gets 0 because it is first and has no initializer. With None, or any value not
		/// listed, every switch in this class takes its default branch, so no title, amount limit,
		/// payment-type filter or grid item list is set.
		/// </summary>
		public enum StateTypes
		{
			None,
			NewPayment = 1,
			EditPayment = 2,
			NewPaymentAdjustment = 7,
			EditPaymentAdjustment = 8,
			NewAdjustmentPaymentAdjustment = 9,
			EditAdjustmentPaymentAdjustment = 10,
		}

		/// <summary>
		/// Journal rows for this payment on accounts other than the deposit account. It stays null
		/// when no deposit account is set at FillLists, and the trust dialog replaces it. On save
		/// only its Added rows are inserted.
		/// </summary>
		DataTable dtTrust;
		private SqlDataAdapter daPaymentDetails;
		private Caltanex.HiButton btnDelete;
		private Caltanex.HiButton btnNew;
		private Caltanex.NumberEditor txtAmount;
		/// <summary>
		/// Both constructors overwrite this, except the edit constructor when the payment type's
		/// item type matches no case; then it stays NewPayment.
		/// </summary>
		private StateTypes State = StateTypes.NewPayment;
		private Caltanex.DateCombo dtDateOfEntry;
		private Caltanex.TextBoxEx txtNote;
		private Caltanex.TextBoxEx txtCheckNo;
		private Caltanex.ComboBoxEx cboPaymentType;
		private Caltanex.DateCombo dtDateOfPayment;
		private System.Windows.Forms.Label lblEnteredBy;
		private System.Windows.Forms.Label label11;
		private Caltanex.HiButton btnPaymentTypeNew;
		private Caltanex.ComboBoxEx cboStatus;
		private Caltanex.DateCombo txtClearedOn;
		private C1.Win.C1FlexGrid.C1FlexGrid fgAllocations;
		private Caltanex.NumberEditor txtTotalRemaining;
		private Caltanex.NumberEditor txtTotalAllocated;
		private frmAddPaymentds frmAddPaymentds;
		private Caltanex.ComboBoxEx cboMembers;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		/// <summary>
		/// Set only by UpdateAllocation; fgAllocations_AfterEdit reads it to cap the amount given
		/// to a newly chosen invoice.
		/// </summary>
		private double TotalRemaining = 0;
		private Caltanex.NumberEditor txtTrust;
		private Caltanex.HiButton btnTrustEdit;
		private Caltanex.TextBoxEx textBoxEx1;
		private System.Windows.Forms.Label lblInformation;
		private System.Windows.Forms.Label lblAllocation;
		private Caltanex.TreeCombo tcDepositAccount;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Items holds invoice IDs for NewPayment and PaymentDetails IDs for the two adjustment
		/// states, as the per-state queries below show.
		/// </summary>
		public frmAddPayment(Guid MemberID, StateTypes State, Guid[] Items) : base(InitialStates.Add, true, false)
		{
			InitializeComponent();
			this.State = State;
			// The new record starts dated today, with Status 0 and the division's default account
			// as its deposit account.
			dataBinding.AddNew(new FieldValuePair("UserID", User.UserID), new FieldValuePair("MemberID", MemberID), new FieldValuePair("DateOfPayment", DateTime.Today), new FieldValuePair("EntryDate", DateTime.Today),
				new FieldValuePair("Status", 0), new FieldValuePair("DepositAccountID", SQLUtils.Value("CompanyDivisions", "DefaultAccountID", User.CompanyDivisionID)), new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));

			// The ID is taken after AddNew so that every allocation row built below carries the
			// new record's ID as PaymentID.
			ID = (Guid)dataBinding.ID;

			lblEnteredBy.Text = User.UserName;

			switch(State)
			{
				case StateTypes.NewPayment:
					this.Text = "Add Payment";
					// A new payment may not be negative.
					txtAmount.Minimum = 0;
					break;
				case StateTypes.NewPaymentAdjustment:
					this.Text = "New Adjustment";
					// An adjustment's amount is capped at zero, so only negative or zero amounts
					// are accepted.
					txtAmount.Maximum = 0;
					txtTrust.Visible = false;
					btnTrustEdit.Visible = false;
					lblInformation.Text = "Adjustment Information";
					lblAllocation.Text = "Adjustment Allocation";
					break;
				// This state sets no sign limit on the amount.
				case StateTypes.NewAdjustmentPaymentAdjustment:
					this.Text = "New Payment Adjustment Adjustment";
					txtTrust.Visible = false;
					btnTrustEdit.Visible = false;
					lblInformation.Text = "Adjustment Information";
					lblAllocation.Text = "Adjustment Allocation";
					break;
				default:
					break;
			}

			// The payment date becomes the latest of today and every item's invoice or allocation
			// date.
			DateTime lastPaymentDate = System.DateTime.Today;
			decimal Total = 0;
			for(int i = 0; i<Items.Length; i++)
			{
				frmAddPaymentds.PaymentDetailsRow row = this.frmAddPaymentds.PaymentDetails.NewPaymentDetailsRow();
				row.ID = Guid.NewGuid();
				row.PaymentID = this.ID;
				row.ItemID = Items[i];
				row.Modified = DateTime.Now;
				row.ModifiedByID = User.UserID;
                // In every state, the row date is the PaymentDetails date stored under the item ID
                // when that date is later than today; otherwise it is today.
                if (ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT [Date] FROM PaymentDetails WHERE ID = '" + Items[i] + "'", this.con)) > DateTime.Today) {
                    row.Date = ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT [Date] FROM PaymentDetails WHERE ID = '" + Items[i] + "'", this.con));
                }
                else {
                    row.Date = DateTime.Today;
                }

				switch(State)
				{
					case StateTypes.NewPayment:
						// The row amount is the invoice balance that the database function
						// returns.
						row.Amount = Caltanex.SQL.Utils.DecimalValue("SELECT dbo.InvoiceBalanceWithPD('" + Items[i] + "')", this.con);
						DateTime invDate = ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT InvoiceDate FROM Invoices WHERE ID = '" + Items[i] + "'", this.con));
						if (invDate > lastPaymentDate) lastPaymentDate = invDate;
						break;
					case StateTypes.NewPaymentAdjustment:
					case StateTypes.NewAdjustmentPaymentAdjustment:
						// The row amount is the database PaymentTotal of the item, with a
						// far-future date as its second argument.
						row.Amount = Caltanex.SQL.Utils.DecimalValue("SELECT dbo.PaymentTotal('" + Items[i] + "', '9999-01-01')", this.con);
						DateTime pmtDate = ConvertEx.ToDate(Caltanex.SQL.Utils.Value("SELECT [Date] FROM PaymentDetails WHERE ID = '" + Items[i] + "'", this.con));
						if (pmtDate > lastPaymentDate) lastPaymentDate = pmtDate;
						break;
					default:
						break;
				}

				// Example: items with balances 100.00 and 50.25 give Total 150.25, which becomes
				// both the amount and the allocated total.
				Total += row.Amount;

				this.frmAddPaymentds.PaymentDetails.AddPaymentDetailsRow(row);
			}

			// The date picker's change handler returns early while the form is not yet visible, so
			// setting it here keeps the row dates chosen above.
			dtDateOfPayment.Value = lastPaymentDate.Date;
			txtAmount.Value = Total;
			txtTotalAllocated.Value = Total;

			// FillLists runs last so that UpdateAllocation sees the finished rows and amount.
			FillLists();
		}

		/// <summary>
		/// Setting dataBinding.ID comes before the lookups below, because they read the record's
		/// UserID and PaymentTypeID fields through dataBinding.
		/// </summary>
		public frmAddPayment(Guid ID) : base(InitialStates.Edit, true, false)
		{
			InitializeComponent();
			this.ID = ID;
			this.dataBinding.ID = ID;
			this.lblEnteredBy.Text = SQLUtils.Value("Users", "UserName", this.dataBinding.GetField("UserID")).ToString();

			// The allocations are loaded by payment ID. AcceptChanges marks them unchanged, so the
			// save writes only rows the user adds, edits or deletes.
			this.daPaymentDetails.SelectCommand.Parameters["@PaymentID"].Value = ID;
			this.daPaymentDetails.Fill(this.frmAddPaymentds);
			this.frmAddPaymentds.AcceptChanges();

			// The edit state comes from the ItemType of the record's payment type, not from the
			// caller.
			switch ((Payments.PaymentTypeItemType)SQLUtils.IntValue("PaymentTypes", "ItemType", dataBinding["PaymentTypeID"]))
			{
				case Payments.PaymentTypeItemType.Payment:
					this.State = StateTypes.EditPayment;
					this.Text = "Edit Payment";
					this.txtAmount.Minimum = 0;
					this.LockPaymentChanges();
					break;
				case Payments.PaymentTypeItemType.PaymentAdjustment:
					this.State = StateTypes.EditPaymentAdjustment;
					this.Text = "Edit Adjustment";
					this.txtAmount.Maximum = 0;
					txtTrust.Visible = false;
					btnTrustEdit.Visible = false;
					this.LockPaymentChanges();
					lblInformation.Text = "Adjustment Information";
					lblAllocation.Text = "Adjustment Allocation";
					break;
				case Payments.PaymentTypeItemType.AdjustmentPaymentAdjustment:
					this.State = StateTypes.EditAdjustmentPaymentAdjustment;
					this.Text = "Edit Payment Adjustment Adjustment";
					txtTrust.Visible = false;
					btnTrustEdit.Visible = false;
					this.LockPaymentChanges();
					lblInformation.Text = "Adjustment Information";
					lblAllocation.Text = "Adjustment Allocation";
					break;
				default:
					break;
			}

			FillLists();
		}

		/// <summary>
		/// Disables the fields that define the payment but leaves the note, the check number, the
		/// status and the New/Delete buttons usable. Only the rows present when this runs are
		/// locked, so rows added later stay editable.
		/// </summary>
		private void LockPaymentChanges()
		{
			this.cboPaymentType.Enabled = false;
			this.btnPaymentTypeNew.Enabled = false;
			this.cboMembers.Enabled = false;
			this.tcDepositAccount.Enabled = false;
			this.dtDateOfPayment.Enabled = false;
			this.txtAmount.Enabled = false;

			//Could also use fgAllocations.Enabled = false, but this keeps the output more consistant across pages (white vs. gray)
			for(int i=1; i<fgAllocations.Rows.Count; i++)
				fgAllocations.Rows[i].AllowEditing = false;
		}

		/// <summary>
		/// Payment types are filtered by item type 1, 3 or 5 to match State, the same filters
		/// btnPaymentTypeNew_Click uses when it reloads the list.
		/// </summary>
		private void FillLists()
		{
			Common.FillTreeCombo(tcDepositAccount, "SELECT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.ParentAccountID, CASE AccountNo WHEN '' THEN Name ELSE AccountNo + '-' + Name END AS Name FROM CompanyDivisionAccounts WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND (Type = 0 OR Type = 1) ORDER BY Name", "ID", "Name", "ParentAccountID");
			// The grid's Date column is given its own date editor.
			fgAllocations.Cols["Date"].Editor = new Evolution.User_Controls.fgDateCombo();

			switch(State)
			{
				case StateTypes.NewPayment:
				case StateTypes.EditPayment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 1");
                    break;
				case StateTypes.NewAdjustmentPaymentAdjustment:
				case StateTypes.EditAdjustmentPaymentAdjustment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 5");
					break;
				case StateTypes.NewPaymentAdjustment:
				case StateTypes.EditPaymentAdjustment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 3");
					break;
				default:
					break;
            }


            // With a member already set, the list is limited to members of that member's
            // MemberType; otherwise it is limited to MemberType below 5.
            if (!Validation.Null(dataBinding["MemberID"])) {
                Common.FillDropDownList(ref cboMembers, "Members", "ID", "Name", "MemberType = " + SQLUtils.Value("Members", "MemberType", dataBinding["MemberID"]));
            } else {
                Common.FillDropDownList(ref cboMembers, "Members", "ID", "Name", "MemberType < 5");
            }

			//Get the table of trust account entries for this payment.
			if (!tcDepositAccount.IsNull) dtTrust = Caltanex.SQL.Utils.DataTable("SELECT * FROM CompanyDivisionAccountJournal WHERE ItemID = '" + ID + "' AND CompanyDivisionAccountID != '" + tcDepositAccount.Value + "'", con); //Exclude the normal deposit account

			// Called last so the totals reflect the loaded rows and trust entries.
			UpdateAllocation();
		}


		/// <summary>
		/// Releases designer components before the base dialog disposes.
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

		/// <summary>
		/// Trust is the sum of Credit minus Debit over live trust rows. Remaining is the amount
		/// minus trust minus the sum of live allocation amounts. Example: amount 200, one trust row
		/// with credit 50, allocations 100.004 and 30 give trust 50, allocated 130.00 and remaining
		/// 20.00.
		/// </summary>
		private void UpdateAllocation()
		{
			double InTrust = 0;

			if (dtTrust != null) {
				foreach (DataRow row in dtTrust.Rows) {
					// Deleted rows are skipped because reading the current values of a deleted
					// DataRow throws.
					if (row.RowState != DataRowState.Deleted) {
						InTrust += ConvertEx.ToDouble(row["Credit"]);
						InTrust -= ConvertEx.ToDouble(row["Debit"]);
					}
				}
			}
			txtTrust.Value = InTrust;

			double GrandTotal = ConvertEx.ToDouble(txtAmount.Value) - ConvertEx.ToDouble(InTrust);

			Double Total = 0;
			foreach (frmAddPaymentds.PaymentDetailsRow row in this.frmAddPaymentds.PaymentDetails.Rows) {
				if (row.RowState != DataRowState.Deleted) {
					// Each amount is rounded to two places before it is added. Math.Round on a
					// decimal rounds halves to even, so 0.125 counts as 0.12.
					Total += System.Convert.ToDouble(Math.Round(ConvertEx.ToDecimal(row["Amount"]), 2));
				}
			}
			txtTotalAllocated.Value = System.Convert.ToDecimal(Total);

			TotalRemaining = GrandTotal - Total;
			txtTotalRemaining.Value = TotalRemaining;
		}

		/// <summary>
		/// Saves the payment with its allocations and the trust entries made for it. A new payment
		/// saved as deposited (not undeposited funds) is posted to its deposit account as a deposit
		/// from the General Ledger is.
		/// </summary>
		protected override bool ValidateRecord()
		{
			// All four field checks run before any early return, so each bad control shows its
			// error marker at once. An empty message clears a marker left by an earlier attempt.
			bool Errors = false;

			if (cboPaymentType.IsNull)
			{
				errorProvider.SetError(cboPaymentType, "You must enter a valid Payment Type.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(cboPaymentType, "");
			}
			if (dtDateOfPayment.IsNull)
			{
				errorProvider.SetError(dtDateOfPayment, "You must enter a valid Date Of Payment.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(dtDateOfPayment, "");
			}
			// Only zero is rejected here; the sign is held by the Minimum or Maximum that the
			// constructor set on txtAmount.
			if (ConvertEx.ToDecimal(txtAmount.Value) == 0)
			{
				errorProvider.SetError(txtAmount, "You must enter a valid Amount.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(txtAmount, "");
			}
			if (cboMembers.IsNull)
			{
				errorProvider.SetError(cboMembers, "You must enter who the payment is from.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(cboMembers, "");
			}
			// The allocation rows' ItemID, Amount and Date columns are checked, paired with the
			// names Allocation, Amount and Date.
			if (!Validation.DataTable(frmAddPaymentds.PaymentDetails, new FieldValuePair("ItemID", "Allocation"), new FieldValuePair("Amount", "Amount"), new FieldValuePair("Date", "Date")))
				Errors = true;
			if (Errors)
				return false;

			// The member's displayed name is stored on the record as NameOnPayment.
			dataBinding.SetField("NameOnPayment", cboMembers.Text);
			// The record is saved before its allocation rows, and the rows are not saved if the
			// record fails. Both saves run before the transaction below and outside it.
			if (!UpdateRecord() || !SQLUtils.UpdateTable(daPaymentDetails, frmAddPaymentds.PaymentDetails, "Allocation", "ItemID"))
				return false;

			// The transaction holds only the journal inserts, so they are committed together or
			// not at all.
			using (SQLTransactionEx sTrans = new SQLTransactionEx(con))
			{
				if (dtTrust != null)
				{
					foreach (DataRow row in dtTrust.Rows)
					{
						// Only rows in the Added state are written here.
						if (row.RowState == DataRowState.Added)
							sTrans.AddCommand(JournalCommand(row["CompanyDivisionAccountID"], row["Date"], row["Debit"], row["Credit"], row["ItemType"], row["Note"]));
					}
				}
				// A deposit line is added only for the three new states, a nonzero status and a
				// set deposit account. Example: a new payment of 150.25 with status 1 debits
				// 150.25 to the deposit account, with ItemType 1 and no note.
				if ((State == StateTypes.NewPayment || State == StateTypes.NewPaymentAdjustment || State == StateTypes.NewAdjustmentPaymentAdjustment)
					&& ConvertEx.ToInt(cboStatus.Value) != 0 && !tcDepositAccount.IsNull)
				{
					sTrans.AddCommand(JournalCommand(tcDepositAccount.Value, dtDateOfPayment.Value, txtAmount.Value, 0m, 1, DBNull.Value));
				}
				sTrans.Commit();
			}

			return true;
		}

		/// <summary>
		/// A journal line of this payment on an account.
		/// </summary>
		private SqlCommand JournalCommand(object AccountID, object Date, object Debit, object Credit, object ItemType, object Note)
		{
			// Every line is tied to this dialog's ID as ItemID. AddWithValue infers each
			// parameter's type from the object passed, so DBNull.Value stores SQL NULL.
			SqlCommand cmd = new SqlCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], Debit, Credit, ItemID, ItemType, Note) VALUES (@ModifiedByID, @AccountID, @Date, @Debit, @Credit, @ItemID, @ItemType, @Note)");
			cmd.Parameters.AddWithValue("@ModifiedByID", User.UserID);
			cmd.Parameters.AddWithValue("@AccountID", AccountID);
			cmd.Parameters.AddWithValue("@Date", Date);
			cmd.Parameters.AddWithValue("@Debit", Debit);
			cmd.Parameters.AddWithValue("@Credit", Credit);
			cmd.Parameters.AddWithValue("@ItemID", ID);
			cmd.Parameters.AddWithValue("@ItemType", ItemType);
			cmd.Parameters.AddWithValue("@Note", Note);
			return cmd;
		}

		protected override void Print()
		{
		}

        /// <summary>
        /// Designer layout: binds controls to Payments fields through dataBinding and sets up
        /// daPaymentDetails. Its update matches on the original ID and Modified value, so it fails
        /// to match a row that changed after loading.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddPayment));
            this.txtTotalRemaining = new Caltanex.NumberEditor();
            this.txtTotalAllocated = new Caltanex.NumberEditor();
            this.fgAllocations = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.frmAddPaymentds = new Evolution.frmAddPaymentds();
            this.btnDelete = new Caltanex.HiButton();
            this.btnNew = new Caltanex.HiButton();
            this.daPaymentDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.cboMembers = new Caltanex.ComboBoxEx();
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
            this.txtClearedOn = new Caltanex.DateCombo();
            this.lblInformation = new System.Windows.Forms.Label();
            this.lblAllocation = new System.Windows.Forms.Label();
            this.txtTrust = new Caltanex.NumberEditor();
            this.btnTrustEdit = new Caltanex.HiButton();
            this.textBoxEx1 = new Caltanex.TextBoxEx();
            this.tcDepositAccount = new Caltanex.TreeCombo();
            ((System.ComponentModel.ISupportInitialize)(this.fgAllocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddPaymentds)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(4, 372);
            this.btnHistory.Name = "btnHistory";
            this.balloonTooltip.SetToolTipText(this.btnHistory, "Brings up a window listing all of the historical changes that have been made to t" +
        "his item since it was created.");
            this.balloonTooltip.SetToolTipTitle(this.btnHistory, "History");
            // 
            // lblSeparator
            // 
            this.lblSeparator.Location = new System.Drawing.Point(1, 368);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(650, 1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(454, 372);
            this.btnSave.Name = "btnSave";
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(454, 372);
            this.btnPrint.Name = "btnPrint";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(532, 372);
            this.btnCancel.Name = "btnCancel";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(532, 372);
            this.btnClose.Name = "btnClose";
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(396, 381);
            this.chkPrint.Name = "chkPrint";
            // 
            // dataBinding
            // 
            this.dataBinding.Table = "Payments";
            this.dataBinding.TimeStampField = "Modified";
            // 
            // txtTotalRemaining
            // 
            this.txtTotalRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTotalRemaining.BackColor = System.Drawing.Color.Gray;
            this.txtTotalRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalRemaining.Caption = "Total Remaining";
            this.txtTotalRemaining.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTotalRemaining, "Value");
            this.txtTotalRemaining.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalRemaining.ForeColor = System.Drawing.Color.White;
            this.txtTotalRemaining.FormatString = "c";
            this.txtTotalRemaining.Location = new System.Drawing.Point(370, 337);
            this.txtTotalRemaining.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTotalRemaining.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTotalRemaining.Name = "txtTotalRemaining";
            this.txtTotalRemaining.ReadOnly = true;
            this.txtTotalRemaining.ShowButton = false;
            this.txtTotalRemaining.Size = new System.Drawing.Size(115, 24);
            this.txtTotalRemaining.TabIndex = 338;
            this.txtTotalRemaining.TabStop = false;
            this.txtTotalRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTotalAllocated
            // 
            this.txtTotalAllocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTotalAllocated.BackColor = System.Drawing.Color.Gray;
            this.txtTotalAllocated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalAllocated.Caption = "Total Allocated";
            this.txtTotalAllocated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.txtTotalAllocated, "Value");
            this.dataBinding.SetDataField(this.txtTotalAllocated, "TotalAllocated");
            this.txtTotalAllocated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalAllocated.ForeColor = System.Drawing.Color.White;
            this.txtTotalAllocated.FormatString = "c";
            this.txtTotalAllocated.Location = new System.Drawing.Point(143, 337);
            this.txtTotalAllocated.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTotalAllocated.Minimum = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.txtTotalAllocated.Name = "txtTotalAllocated";
            this.txtTotalAllocated.ReadOnly = true;
            this.txtTotalAllocated.ShowButton = false;
            this.txtTotalAllocated.Size = new System.Drawing.Size(115, 24);
            this.txtTotalAllocated.TabIndex = 337;
            this.txtTotalAllocated.TabStop = false;
            this.txtTotalAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // fgAllocations
            // 
            this.fgAllocations.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.fgAllocations.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
            this.fgAllocations.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.fgAllocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fgAllocations.AutoResize = false;
            this.fgAllocations.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Flat;
            this.fgAllocations.ColumnInfo = @"9,1,0,0,0,85,Columns:0{Width:22;}	1{Name:""ID"";Caption:""ID"";Visible:False;DataType:System.Guid;}	2{Name:""PaymentID"";Caption:""PaymentID"";Visible:False;DataType:System.Guid;}	3{Width:366;Name:""ItemID"";Caption:""Item"";DataType:System.Guid;}	4{Name:""Date"";Caption:""Date"";DataType:System.DateTime;Format:""MMM/d/yy"";TextAlign:LeftCenter;}	5{Name:""Amount"";Caption:""Amount"";DataType:System.Decimal;Format:""c"";TextAlign:RightCenter;TextAlignFixed:RightCenter;}	6{Name:""ModifiedByID"";Caption:""ModifiedByID"";Visible:False;DataType:System.Guid;}	7{Name:""Modified"";Caption:""Modified"";Visible:False;DataType:System.DateTime;Format:""d"";TextAlign:LeftCenter;}	8{Name:""EntryDate"";Caption:""EntryDate"";Visible:False;DataType:System.DateTime;Format:""d"";TextAlign:LeftCenter;}	";
            this.fgAllocations.DataSource = this.frmAddPaymentds.PaymentDetails;
            this.fgAllocations.ExtendLastCol = true;
            this.fgAllocations.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgAllocations.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.fgAllocations.Location = new System.Drawing.Point(4, 202);
            this.fgAllocations.Name = "fgAllocations";
            this.fgAllocations.Rows.Count = 1;
            this.fgAllocations.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.fgAllocations.ScrollTips = true;
            this.fgAllocations.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.fgAllocations.ShowCursor = true;
            this.fgAllocations.ShowErrors = true;
            this.fgAllocations.Size = new System.Drawing.Size(603, 133);
            this.fgAllocations.Styles.Alternate.BackColor = System.Drawing.Color.Gainsboro;
            this.fgAllocations.Styles.EmptyArea.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.fgAllocations.Styles.EmptyArea.Border.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.EmptyArea.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
            this.fgAllocations.Styles.EmptyArea.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
            this.fgAllocations.Styles.Fixed.BackColor = System.Drawing.SystemColors.Control;
            this.fgAllocations.Styles.Fixed.Border.Color = System.Drawing.SystemColors.ControlDark;
            this.fgAllocations.Styles.Fixed.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Both;
            this.fgAllocations.Styles.Fixed.Border.Style = C1.Win.C1FlexGrid.BorderStyleEnum.Flat;
            this.fgAllocations.Styles.Fixed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fgAllocations.Styles.Frozen.BackColor = System.Drawing.Color.Beige;
            this.fgAllocations.Styles.GrandTotal.BackColor = System.Drawing.Color.Black;
            this.fgAllocations.Styles.GrandTotal.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.Styles.Highlight.BackColor = System.Drawing.SystemColors.Highlight;
            this.fgAllocations.Styles.Highlight.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.fgAllocations.Styles.Highlight.Format = "MMM/d/yy";
            this.fgAllocations.Styles.Highlight.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.fgAllocations.Styles.Search.BackColor = System.Drawing.SystemColors.Highlight;
            this.fgAllocations.Styles.Search.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.fgAllocations.Styles.Subtotal0.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.Subtotal0.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.Styles.Subtotal1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.Subtotal1.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.Styles.Subtotal2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.Subtotal2.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.Styles.Subtotal3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.Subtotal3.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.Styles.Subtotal4.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.Subtotal4.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.Styles.Subtotal5.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.fgAllocations.Styles.Subtotal5.ForeColor = System.Drawing.Color.White;
            this.fgAllocations.TabIndex = 10;
            this.fgAllocations.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgAllocations_AfterEdit);
            this.fgAllocations.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.fgAllocations_ValidateEdit);
            // 
            // frmAddPaymentds
            // 
            this.frmAddPaymentds.DataSetName = "frmAddPaymentds";
            this.frmAddPaymentds.EnforceConstraints = false;
            this.frmAddPaymentds.Locale = new System.Globalization.CultureInfo("en-CA");
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.AutoSize = Caltanex.AutoSizeTypes.Larger;
            this.btnDelete.Location = new System.Drawing.Point(579, 335);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(28, 28);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Tag = "Delete24";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.AutoSize = Caltanex.AutoSizeTypes.Larger;
            this.btnNew.Location = new System.Drawing.Point(546, 335);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(28, 28);
            this.btnNew.TabIndex = 11;
            this.btnNew.Tag = "New24";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // daPaymentDetails
            // 
            this.daPaymentDetails.DeleteCommand = this.sqlDeleteCommand1;
            this.daPaymentDetails.InsertCommand = this.sqlInsertCommand1;
            this.daPaymentDetails.SelectCommand = this.sqlSelectCommand2;
            this.daPaymentDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PaymentDetails", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("PaymentID", "PaymentID"),
                        new System.Data.Common.DataColumnMapping("ItemID", "ItemID"),
                        new System.Data.Common.DataColumnMapping("Date", "Date"),
                        new System.Data.Common.DataColumnMapping("Amount", "Amount"),
                        new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
                        new System.Data.Common.DataColumnMapping("Modified", "Modified"),
                        new System.Data.Common.DataColumnMapping("EntryDate", "EntryDate")})});
            this.daPaymentDetails.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM PaymentDetails WHERE (ID = @Original_ID)";
            this.sqlDeleteCommand1.Connection = this.con;
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO PaymentDetails (ID, PaymentID, ItemID, Date, Amount, ModifiedByID) VA" +
                "LUES (@ID, @PaymentID, @ItemID, @Date, @Amount, @ModifiedByID)";
            this.sqlInsertCommand1.Connection = this.con;
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 4, "Amount"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT ID, PaymentID, ItemID, Date, Amount, ModifiedByID, Modified, EntryDate FRO" +
                "M PaymentDetails WHERE (PaymentID = @PaymentID) ORDER BY EntryDate, Date DESC";
            this.sqlSelectCommand2.Connection = this.con;
            this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE PaymentDetails SET ID = @ID, PaymentID = @PaymentID, ItemID = @ItemID, Dat" +
                "e = @Date, Amount = @Amount, ModifiedByID = @ModifiedByID WHERE (ID = @Original_I" +
                "D) AND (Modified = @Original_Modified)";
            this.sqlUpdateCommand1.Connection = this.con;
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 4, "Amount"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
            // 
            // cboMembers
            // 
            this.cboMembers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboMembers.Caption = "Name on Payment";
            this.cboMembers.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.cboMembers, "Value");
            this.dataBinding.SetDataField(this.cboMembers, "MemberID");
            this.cboMembers.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMembers.Location = new System.Drawing.Point(113, 50);
            this.cboMembers.MaxLength = 150;
            this.cboMembers.Name = "cboMembers";
            this.cboMembers.NullValue = ((object)(resources.GetObject("cboMembers.NullValue")));
            this.cboMembers.SelectedItem = null;
            this.cboMembers.Size = new System.Drawing.Size(249, 24);
            this.cboMembers.TabIndex = 2;
            this.cboMembers.ValueDataType = Caltanex.ValueDataTypes.SqlGuid;
            this.cboMembers.ValueChanged += new System.EventHandler(this.cboMembers_ValueChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.Caption = "Amount";
            this.txtAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtAmount, "Value");
            this.dataBinding.SetDataField(this.txtAmount, "Amount");
            this.txtAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtAmount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtAmount.Location = new System.Drawing.Point(471, 103);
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
            this.txtAmount.Size = new System.Drawing.Size(136, 24);
            this.txtAmount.TabIndex = 7;
            this.txtAmount.ValueChanged += new System.EventHandler(this.txtAmount_ValueChanged);
            this.txtAmount.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtDateOfEntry
            // 
            this.dtDateOfEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtDateOfEntry.BackColor = System.Drawing.Color.Gray;
            this.dtDateOfEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDateOfEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfEntry.Caption = "Date of Entry";
            this.dtDateOfEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.dtDateOfEntry, "Value");
            this.dataBinding.SetDataField(this.dtDateOfEntry, "EntryDate");
            this.dtDateOfEntry.Date = new System.DateTime(0);
            this.dtDateOfEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfEntry.ForeColor = System.Drawing.Color.White;
            this.dtDateOfEntry.FormatString = "MMM/d/yyyy";
            this.dtDateOfEntry.Location = new System.Drawing.Point(471, 24);
            this.dtDateOfEntry.Name = "dtDateOfEntry";
            this.dtDateOfEntry.ReadOnly = true;
            this.dtDateOfEntry.ShowButton = false;
            this.dtDateOfEntry.Size = new System.Drawing.Size(136, 24);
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
            this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtNote.Location = new System.Drawing.Point(113, 103);
            this.txtNote.MaxLength = 255;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(249, 50);
            this.txtNote.TabIndex = 6;
            this.txtNote.Text = "";
            // 
            // txtCheckNo
            // 
            this.txtCheckNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCheckNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCheckNo.Caption = "Check/Card #";
            this.txtCheckNo.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtCheckNo, "Text");
            this.dataBinding.SetDataField(this.txtCheckNo, "CheckNo");
            this.txtCheckNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.txtCheckNo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtCheckNo.Location = new System.Drawing.Point(113, 76);
            this.txtCheckNo.MaxLength = 25;
            this.txtCheckNo.Name = "txtCheckNo";
            this.txtCheckNo.Size = new System.Drawing.Size(249, 24);
            this.txtCheckNo.TabIndex = 4;
            this.txtCheckNo.Text = "";
            // 
            // cboPaymentType
            // 
            this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboPaymentType.Caption = "Payment Type";
            this.cboPaymentType.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboPaymentType, "Value");
            this.dataBinding.SetDataField(this.cboPaymentType, "PaymentTypeID");
            this.cboPaymentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboPaymentType, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboPaymentType.Location = new System.Drawing.Point(113, 24);
            this.cboPaymentType.Name = "cboPaymentType";
            this.cboPaymentType.NullValue = ((object)(resources.GetObject("cboPaymentType.NullValue")));
            this.cboPaymentType.SelectedItem = null;
            this.cboPaymentType.Size = new System.Drawing.Size(224, 24);
            this.cboPaymentType.TabIndex = 0;
            this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.SqlGuid;
            this.cboPaymentType.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // dtDateOfPayment
            // 
            this.dtDateOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtDateOfPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtDateOfPayment.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfPayment.Caption = "Date of Payment";
            this.dtDateOfPayment.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.dtDateOfPayment, "Value");
            this.dataBinding.SetDataField(this.dtDateOfPayment, "DateOfPayment");
            this.dtDateOfPayment.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
            this.dtDateOfPayment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtDateOfPayment.FormatString = "MMM/d/yyyy";
            this.errorProvider.SetIconAlignment(this.dtDateOfPayment, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dtDateOfPayment.Location = new System.Drawing.Point(471, 50);
            this.dtDateOfPayment.Name = "dtDateOfPayment";
            this.dtDateOfPayment.Size = new System.Drawing.Size(136, 24);
            this.dtDateOfPayment.TabIndex = 3;
            this.dtDateOfPayment.Text = "Mar/19/2003";
            this.dtDateOfPayment.ValueChanged += new System.EventHandler(this.dtDateOfPayment_ValueChanged);
            this.dtDateOfPayment.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // lblEnteredBy
            // 
            this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
            this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
            this.lblEnteredBy.Location = new System.Drawing.Point(471, 157);
            this.lblEnteredBy.Name = "lblEnteredBy";
            this.lblEnteredBy.Size = new System.Drawing.Size(136, 23);
            this.lblEnteredBy.TabIndex = 75;
            this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(406, 160);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 17);
            this.label11.TabIndex = 72;
            this.label11.Text = "Entered By";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPaymentTypeNew
            // 
            this.btnPaymentTypeNew.Location = new System.Drawing.Point(339, 24);
            this.btnPaymentTypeNew.Name = "btnPaymentTypeNew";
            this.btnPaymentTypeNew.Size = new System.Drawing.Size(24, 24);
            this.btnPaymentTypeNew.TabIndex = 1;
            this.btnPaymentTypeNew.Tag = "Plus16";
            this.btnPaymentTypeNew.Click += new System.EventHandler(this.btnPaymentTypeNew_Click);
            // 
            // cboStatus
            // 
            this.cboStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cboStatus.Caption = "Status";
            this.cboStatus.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.cboStatus, "Value");
            this.dataBinding.SetDataField(this.cboStatus, "Status");
            this.cboStatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.cboStatus, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.cboStatus.Items.AddRange(new Caltanex.ComboItem[] {
            ((Caltanex.ComboItem)(resources.GetObject("resource"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource1"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource2"))),
            ((Caltanex.ComboItem)(resources.GetObject("resource3")))});
            this.cboStatus.Location = new System.Drawing.Point(128, 379);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.NullValue = "0";
            this.cboStatus.SelectedIndex = 0;
            this.cboStatus.SelectedItem = ((Caltanex.ComboItem)(resources.GetObject("cboStatus.SelectedItem")));
            this.cboStatus.TabIndex = 13;
            this.cboStatus.Text = "Unreconciled";
            this.cboStatus.ValueDataType = Caltanex.ValueDataTypes.Int;
            this.cboStatus.ValueChanged += new System.EventHandler(this.cboStatus_ValueChanged);
            this.cboStatus.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // txtClearedOn
            // 
            this.txtClearedOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtClearedOn.BackColor = System.Drawing.Color.Gray;
            this.txtClearedOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClearedOn.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClearedOn.Caption = "Cleared On";
            this.txtClearedOn.CaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.txtClearedOn, "Value");
            this.dataBinding.SetDataField(this.txtClearedOn, "ClearedOn");
            this.txtClearedOn.Date = new System.DateTime(0);
            this.txtClearedOn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClearedOn.ForeColor = System.Drawing.Color.White;
            this.txtClearedOn.FormatString = "MMM/d/yyyy";
            this.txtClearedOn.Location = new System.Drawing.Point(298, 381);
            this.txtClearedOn.Name = "txtClearedOn";
            this.txtClearedOn.ReadOnly = true;
            this.txtClearedOn.ShowButton = false;
            this.txtClearedOn.Size = new System.Drawing.Size(90, 24);
            this.txtClearedOn.TabIndex = 342;
            this.txtClearedOn.TabStop = false;
            this.txtClearedOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblInformation
            // 
            this.lblInformation.AutoSize = true;
            this.lblInformation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.Location = new System.Drawing.Point(3, 4);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(153, 20);
            this.lblInformation.TabIndex = 343;
            this.lblInformation.Text = "Payment Information";
            // 
            // lblAllocation
            // 
            this.lblAllocation.AutoSize = true;
            this.lblAllocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllocation.Location = new System.Drawing.Point(2, 184);
            this.lblAllocation.Name = "lblAllocation";
            this.lblAllocation.Size = new System.Drawing.Size(139, 20);
            this.lblAllocation.TabIndex = 343;
            this.lblAllocation.Text = "Payment Allocation";
            // 
            // txtTrust
            // 
            this.txtTrust.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTrust.BackColor = System.Drawing.Color.Gray;
            this.txtTrust.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTrust.Caption = "Amount In Trust";
            this.txtTrust.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrust.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrust.ForeColor = System.Drawing.Color.White;
            this.txtTrust.FormatString = "c";
            this.errorProvider.SetIconAlignment(this.txtTrust, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txtTrust.Location = new System.Drawing.Point(471, 129);
            this.txtTrust.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.txtTrust.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTrust.Name = "txtTrust";
            this.txtTrust.ReadOnly = true;
            this.txtTrust.ShowButton = false;
            this.txtTrust.Size = new System.Drawing.Size(111, 24);
            this.txtTrust.TabIndex = 6;
            this.txtTrust.TabStop = false;
            this.balloonTooltip.SetToolTipText(this.txtTrust, "Use this function to assign some or all of this payment to a pre-payment and autom" +
        "atically enter that information in your trust account.");
            this.balloonTooltip.SetToolTipTitle(this.txtTrust, "Amount in Trust");
            // 
            // btnTrustEdit
            // 
            this.btnTrustEdit.Location = new System.Drawing.Point(584, 129);
            this.btnTrustEdit.Name = "btnTrustEdit";
            this.btnTrustEdit.Size = new System.Drawing.Size(24, 24);
            this.btnTrustEdit.TabIndex = 8;
            this.btnTrustEdit.Tag = "Edit16";
            this.btnTrustEdit.Click += new System.EventHandler(this.btnTrustEdit_Click);
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEx1.Caption = "Expiry Date";
            this.textBoxEx1.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataBinding.SetControlProperty(this.textBoxEx1, "Text");
            this.dataBinding.SetDataField(this.textBoxEx1, "Expiry");
            this.textBoxEx1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.textBoxEx1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.textBoxEx1.Location = new System.Drawing.Point(544, 76);
            this.textBoxEx1.MaxLength = 4;
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(63, 24);
            this.textBoxEx1.TabIndex = 5;
            this.textBoxEx1.Text = "";
            this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx1.ValidationString = "99/99";
            this.textBoxEx1.ValidationType = Caltanex.ValidationTypes.AZ_09;
            // 
            // tcDepositAccount
            // 
            this.tcDepositAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tcDepositAccount.Caption = "Deposit Account";
            this.tcDepositAccount.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
            this.dataBinding.SetControlProperty(this.tcDepositAccount, "Value");
            this.dataBinding.SetDataField(this.tcDepositAccount, "DepositAccountID");
            this.tcDepositAccount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.tcDepositAccount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.tcDepositAccount.Location = new System.Drawing.Point(113, 156);
            this.tcDepositAccount.Name = "tcDepositAccount";
            this.tcDepositAccount.NullValue = null;
            this.tcDepositAccount.Size = new System.Drawing.Size(249, 24);
            this.tcDepositAccount.TabIndex = 9;
            this.tcDepositAccount.CloseUp += new System.EventHandler(this.ChangeEvent);
            // 
            // frmAddPayment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(610, 413);
            this.ControlBox = false;
            this.Controls.Add(this.tcDepositAccount);
            this.Controls.Add(this.textBoxEx1);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.txtClearedOn);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.txtTotalAllocated);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.txtTotalRemaining);
            this.Controls.Add(this.fgAllocations);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnPaymentTypeNew);
            this.Controls.Add(this.txtCheckNo);
            this.Controls.Add(this.cboPaymentType);
            this.Controls.Add(this.dtDateOfPayment);
            this.Controls.Add(this.dtDateOfEntry);
            this.Controls.Add(this.cboMembers);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblEnteredBy);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lblAllocation);
            this.Controls.Add(this.txtTrust);
            this.Controls.Add(this.btnTrustEdit);
            this.Name = "frmAddPayment";
            this.Text = "Add/Edit Payment/Adjustment/Refund";
            this.Controls.SetChildIndex(this.btnTrustEdit, 0);
            this.Controls.SetChildIndex(this.txtTrust, 0);
            this.Controls.SetChildIndex(this.lblAllocation, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.lblEnteredBy, 0);
            this.Controls.SetChildIndex(this.txtAmount, 0);
            this.Controls.SetChildIndex(this.cboMembers, 0);
            this.Controls.SetChildIndex(this.dtDateOfEntry, 0);
            this.Controls.SetChildIndex(this.dtDateOfPayment, 0);
            this.Controls.SetChildIndex(this.cboPaymentType, 0);
            this.Controls.SetChildIndex(this.txtCheckNo, 0);
            this.Controls.SetChildIndex(this.btnPaymentTypeNew, 0);
            this.Controls.SetChildIndex(this.txtNote, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.fgAllocations, 0);
            this.Controls.SetChildIndex(this.txtTotalRemaining, 0);
            this.Controls.SetChildIndex(this.btnNew, 0);
            this.Controls.SetChildIndex(this.txtTotalAllocated, 0);
            this.Controls.SetChildIndex(this.cboStatus, 0);
            this.Controls.SetChildIndex(this.txtClearedOn, 0);
            this.Controls.SetChildIndex(this.lblInformation, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.chkPrint, 0);
            this.Controls.SetChildIndex(this.lblSeparator, 0);
            this.Controls.SetChildIndex(this.btnHistory, 0);
            this.Controls.SetChildIndex(this.textBoxEx1, 0);
            this.Controls.SetChildIndex(this.tcDepositAccount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.fgAllocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmAddPaymentds)).EndInit();
            this.ResumeLayout(false);

        }

		#region Buttons
		/// <summary>
		/// Adds an allocation row carrying this payment's ID and the current date of payment;
		/// ItemID is the column named as the last argument.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			Common.AddDataTableRow(ref fgAllocations, frmAddPaymentds.PaymentDetails, new FieldValuePair[] { new FieldValuePair("PaymentID", this.ID), new FieldValuePair("Date", dtDateOfPayment.Value) }, "ItemID");
		}

		/// <summary>
		/// Only with at most one data row (Rows.Count counts the header row) is that row's amount
		/// made to follow the payment. It gets the smaller of the amount minus trust and what is
		/// left on its item. Example: invoice total 300, 120 already allocated elsewhere, so 180 is
		/// left. An amount of 250 gives the row 180; an amount of 100 gives it 100.
		/// </summary>
		private void txtAmount_ValueChanged(object sender, System.EventArgs e)
		{
			double TotalOnAllocation = 0;

			try
			{
				if( fgAllocations.Rows.Count <= 2 )
				{
					//We have one row here so if the user changes the payment amount
					//This allocation should remain symetrical to the full payment amount
					//(Unless its already been overallocated by the payment
					double Allocated = Convert.ToDouble(Contact.AllPaymentTotal((Guid)fgAllocations[1,"ItemID"],(Guid)fgAllocations[1,"ID"]));

                    // Payments measure against the invoice total; the adjustment states measure
                    // against the negated amount of the allocation row being adjusted.
                    switch(State) {
                        case StateTypes.NewPayment:
                        case StateTypes.EditPayment:
                            TotalOnAllocation = Convert.ToDouble(SQLUtils.Value("Invoices", "GrandTotal", fgAllocations[1,"ItemID"]));
                            break;
                        default:
						    TotalOnAllocation = Convert.ToDouble(SQLUtils.Value("PaymentDetails", "Amount", fgAllocations[1,"ItemID"])) * -1;
                            break;
                    }

					double Remaining = TotalOnAllocation - Allocated;

					// The comparison uses absolute values so that it works for negative adjustment
					// amounts too.
					if (Math.Abs(ConvertEx.ToDouble(txtAmount.Value) - ConvertEx.ToDouble(txtTrust.Value)) > Math.Abs(Remaining))
					{
						fgAllocations[1, "Amount"] = Remaining;
					}
					else
					{
						fgAllocations[1,"Amount"] = ConvertEx.ToDouble(txtAmount.Value) - ConvertEx.ToDouble(txtTrust.Value);
					}

					UpdateAllocation();
				}
			}catch{}
		}
		/// <summary>
		/// Any exception, including the one from reading row 1 of a grid with no data rows, is
		/// swallowed, so the amount change stands without touching the allocations.
		/// </summary>
		private void dtDateOfPayment_ValueChanged(object sender, System.EventArgs e)
		{
			// Returning while the form is hidden keeps the constructor's own date assignment from
			// overwriting the row dates. Writing to the table rather than the grid keeps the bound
			// grid in step.
			if (dtDateOfPayment.IsNull || !this.Visible) return;
			//Will actually change it on the datatable to keep the datasource sychronized
			foreach(frmAddPaymentds.PaymentDetailsRow row in this.frmAddPaymentds.PaymentDetails)
			{
				if(row.RowState!=DataRowState.Deleted)
				{
					row.Date = dtDateOfPayment.Date;
				}
			}
		}
		/// <summary>
		/// Opens the options page for the matching payment-type branch, then reloads the list with
		/// the same item-type filter FillLists uses, so new types show at once.
		/// </summary>
		private void btnPaymentTypeNew_Click(object sender, System.EventArgs e)
		{
			frmOptions formOptions = null;
			switch(State)
			{
				case StateTypes.NewPayment:
				case StateTypes.EditPayment:
					formOptions = new frmOptions("Accounting\\A/R\\Payment Types");
					formOptions.ShowDialog(this);
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 1");
					break;
				case StateTypes.NewPaymentAdjustment:
				case StateTypes.EditPaymentAdjustment:
					formOptions = new frmOptions("Accounting\\A/R\\Payment Types\\Payment Adjustments");
					formOptions.ShowDialog(this);
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 3");
					break;
				case StateTypes.NewAdjustmentPaymentAdjustment:
				case StateTypes.EditAdjustmentPaymentAdjustment:
					formOptions = new frmOptions("Accounting\\A/R\\Payment Types\\Payment Adjustments\\Adjustments of Adjustments");
					formOptions.ShowDialog(this);
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 5");
					break;
				default:
					break;
			}
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DateTime today = SQLUtils.LocalDate.Date;
			foreach (Row row in fgAllocations.Rows.Selected) {
				// A selected row entered before today blocks the whole delete; a row without an
				// entry date does not.
				if (!Validation.Null(row["EntryDate"]) && ConvertEx.ToDate(row["EntryDate"]) < today) {
					MessageBox.Show(this, "One or more Items that you have selected to be deleted is an item from the past and cannot be deleted.\r\nPlease revise your selection and try again.");
					return;
				}
			}

			// The operands short-circuit, so Common.DeleteRows runs only when ConfirmDeletions is off
			// or the deletion is confirmed, and its result decides whether the totals are refreshed.
			if( (!User.ConfirmDeletions || MessageBox.Show(this, "Are you sure you wish to delete these allocation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo)==DialogResult.Yes) && Common.DeleteRows(ref fgAllocations))
			{
				// Totals are refreshed so that the remaining amount reflects the removed rows.
				this.Change();
				UpdateAllocation();
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Checks apply only when the cell already held a value before the edit, and only to the
		/// Amount column.
		/// </summary>
		private void fgAllocations_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
		{
			if( fgAllocations[e.Row,e.Col] == null || fgAllocations[e.Row,e.Col]==System.DBNull.Value) return;

			if(fgAllocations.Cols[e.Col].Name == "Amount")
			{
				double Amount = 0;
				try
				{
					// When the text does not parse, the edit is cancelled but the code goes on
					// with Amount 0 into the state checks below.
					Amount = Convert.ToDouble(fgAllocations.Editor.Text);
				}
				catch
				{
					MessageBox.Show(this, "The amount you entered is not a valid entry. Please try again.");
					e.Cancel = true;
				}

				switch(State)
				{
					case StateTypes.NewPayment:
					case StateTypes.EditPayment:
						if(Amount<0)
						{
							MessageBox.Show(this, "You must enter a positive (or zero) amount before continuing.");
							e.Cancel = true;
							return;
						}
						double Allocated = Convert.ToDouble(Contact.AllPaymentTotal((Guid)(fgAllocations[e.Row,"ItemID"]),(Guid)(fgAllocations[e.Row,"ID"])));
						double Current = Convert.ToDouble(SQLUtils.Value("Invoices", "GrandTotal", ((Guid)fgAllocations[e.Row, "ItemID"]).ToString()));
						// Example: invoice total 300, 120 allocated elsewhere, so 180 is owed;
						// entering 200 is refused, and 180 is accepted.
						if(Current - Allocated<Amount)
						{
							MessageBox.Show(this, "The amount you entered is greater than what is currently owing on the invoice (" + Convert.ToDouble(Current - Allocated).ToString("c") + ").\r\nPlease enter a value less than or equal to the total amount owing.");
							e.Cancel = true;
							return;
						}
						break;
					case StateTypes.NewPaymentAdjustment:
					case StateTypes.EditPaymentAdjustment:
						if(Amount>0)
						{
							MessageBox.Show(this, "You must enter a negative (or zero) amount before continuing.");
							e.Cancel = true;
							return;
						}
						double AdjAllocated = Convert.ToDouble(Contact.AllPaymentTotal((Guid)(fgAllocations[e.Row,"ItemID"]),(Guid)(fgAllocations[e.Row,"ID"])));
                        double AdjAllocatedAmount = Convert.ToDouble(SQLUtils.Value("Payments", "AllocatedAmount", ((Guid)fgAllocations[e.Row, "ItemID"]).ToString()));
						// The negated entry may not exceed the other allocations of the item minus
						// the payment's AllocatedAmount. Example: with a difference of 40,
						// entering -50 is refused.
						if(Amount * -1 > AdjAllocated - AdjAllocatedAmount)
						{
							MessageBox.Show(this, "The amount you entered is greater than what is currently remaining to be allocated on the payment. (" + Convert.ToDouble(AdjAllocated - AdjAllocatedAmount).ToString("c") + ")\r\nPlease enter an amount less than or equal to that amount.");
							e.Cancel = true;
						}
						break;
					case StateTypes.NewAdjustmentPaymentAdjustment:
					case StateTypes.EditAdjustmentPaymentAdjustment:
						double AdjAdjAllocated = Convert.ToDouble(Contact.AllPaymentTotal((Guid)(fgAllocations[e.Row,"ItemID"]),(Guid)(fgAllocations[e.Row,"ID"])));
                        double AdjAdjCurrent = Convert.ToDouble(SQLUtils.Value("PaymentDetails", "Amount", ((Guid)fgAllocations[e.Row, "ItemID"]).ToString()));
						// Magnitudes are compared, so the signs of the stored amount, the other
						// allocations and the entry do not matter.
						if(Math.Abs(AdjAdjCurrent) - Math.Abs(AdjAdjAllocated) < Math.Abs(Amount))
						{
							MessageBox.Show(this, "The amount you entered is greater than what is currently remaining to be allocated on the adjustment (" + Convert.ToDouble(Math.Abs(AdjAdjCurrent) - Math.Abs(AdjAdjAllocated)).ToString("c") + ").\r\nPlease enter a value less than or equal to the total amount allocated.");
							e.Cancel = true;
							return;
						}
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// Choosing an item fills in its amount and date for payments and payment adjustments.
		/// Adjustment-of-adjustment rows get neither. Totals are recalculated after any edit.
		/// </summary>
		private void fgAllocations_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if(fgAllocations.Cols[e.Col].Name == "ItemID" && !Validation.Empty(fgAllocations[e.Row,"ItemID"]))
			{
				DateTime Today = SQLUtils.LocalDate.Date;

				switch(State)
				{
					case StateTypes.NewPayment:
					case StateTypes.EditPayment:
						double Invoiced = ConvertEx.ToDouble(SQLUtils.Value("Invoices", "GrandTotal", fgAllocations[e.Row, "ItemID"]));
						double Paid = ConvertEx.ToDouble(Contact.AllPaymentTotal((Guid)fgAllocations[e.Row, "ItemID"], (Guid)fgAllocations[e.Row, "ID"]));
						// The row gets what is owed, capped at the unallocated remainder. Example:
						// 80 owed with 50 remaining gives 50.
						if( TotalRemaining>= Invoiced-Paid)
						{
							fgAllocations[e.Row, "Amount"] = Invoiced - Paid;
						}
						else
						{
							fgAllocations[e.Row, "Amount"] = TotalRemaining;
						}

						DateTime InvoiceDate = ConvertEx.ToDate(SQLUtils.Value("Invoices", "InvoiceDate", fgAllocations[e.Row, "ItemID"].ToString()));

						// A future invoice date wins; else a future payment date is kept on the
						// row; else the row is dated today.
						if(InvoiceDate > Today)
						{
							fgAllocations[e.Row,"Date"] = InvoiceDate;
						}
						else if(ConvertEx.ToDate(dtDateOfPayment.Value) > Today)
						{
							//The row keeps the date of payment it was given
						}
						else
						{
							fgAllocations[e.Row,"Date"] = Today;
						}
						break;
					case StateTypes.NewPaymentAdjustment:
					case StateTypes.EditPaymentAdjustment:
						double PaidOff = ConvertEx.ToDouble(Contact.AllPaymentTotal((Guid)fgAllocations[e.Row, "ItemID"], (Guid)fgAllocations[e.Row, "ID"]));
						double Remaining = ConvertEx.ToDouble(SQLUtils.Value("Payments", "AllocatedAmount", fgAllocations[e.Row, "ItemID"].ToString()));

						// Subtracting the negated AllocatedAmount adds it: allocations of 100 and
						// AllocatedAmount -30 give 70.
						fgAllocations[e.Row, "Amount"] = PaidOff - (Remaining * -1);

                        DateTime DateOfPaymentOfPayment = ConvertEx.ToDate(SQLUtils.Value("Payments", "DateOfPayment", fgAllocations[e.Row, "ItemID"]));

						if(DateOfPaymentOfPayment > Today)
						{
							fgAllocations[e.Row,"Date"] = DateOfPaymentOfPayment;
						}
						else if(ConvertEx.ToDate(dtDateOfPayment.Value) > Today)
						{
							//The row keeps the date of payment it was given
						}
						else
						{
							fgAllocations[e.Row,"Date"] = Today;
						}
						break;
					default:
						break;
				}
			}

			UpdateAllocation();
			this.Change();
		}
		/// <summary>
		/// Statuses 0 and 1 hide and clear the cleared-on date. Status 2 sets it to the later of
		/// today and the payment date. Other values change nothing.
		/// </summary>
		private void cboStatus_ValueChanged(object sender, System.EventArgs e)
		{
			switch(ConvertEx.ToInt(cboStatus.Value))
			{
				case 0:
				case 1:
					txtClearedOn.Visible = false;
					txtClearedOn.IsNull = true;
					break;
				case 2:
					if (SQLUtils.LocalDate.Date >= ConvertEx.ToDate(dtDateOfPayment.Value))
						txtClearedOn.Value = SQLUtils.LocalDate.Date;
					else
						txtClearedOn.Value = ConvertEx.ToDate(dtDateOfPayment.Value).Date;
					break;
			}
		}
		/// <summary>
		/// Gives the grid's item column the list of choices for this member: completed invoices
		/// billed to them, allocations of their type 1 payments, or allocations of their type 3 or
		/// 5 payments, by State. The grid shows each entry's Name text.
		/// </summary>
		private void cboMembers_ValueChanged(object sender, System.EventArgs e)
		{
			if(cboMembers.IsNull) return;
			Guid MemberID = (Guid)cboMembers.Value;

			switch(State)
			{
				case StateTypes.NewPayment:
				case StateTypes.EditPayment:
					fgAllocations.Cols["ItemID"].DataMap = new DataTableDictionary("SELECT Invoices.ID, 'Invoice#: ' + CAST(Invoices.Invoice# AS varchar) + ' On ' + CONVERT(varchar, Invoices.InvoiceDate, 107) + ' Total$: ' + CONVERT(varchar, Invoices.GrandTotal) AS Name FROM Invoices INNER JOIN Users ON Invoices.UserID = Users.ID WHERE (Invoices.Complete = 1) AND (Invoices.BillToMemberID = '" + MemberID + "') ORDER BY Invoices.Invoice# DESC", "ID", "Name", this.con);
					break;
				case StateTypes.NewPaymentAdjustment:
				case StateTypes.EditPaymentAdjustment:
					fgAllocations.Cols["ItemID"].DataMap = new DataTableDictionary("SELECT PaymentDetails.ID, PaymentTypes.Name + ' Allocated On ' + CONVERT (varchar, PaymentDetails.Date, 107) + ' Total Allocated($) ' + CAST(PaymentDetails.Amount AS varchar) + ' To Invoice# ' + CAST(Invoices.Invoice# AS varchar) AS Name FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE (Payments.MemberID = '" + MemberID + "' AND PaymentTypes.ItemType = 1) ORDER BY PaymentDetails.Date DESC, PaymentTypes.Name", "ID", "Name", this.con);
					break;
				case StateTypes.NewAdjustmentPaymentAdjustment:
				case StateTypes.EditAdjustmentPaymentAdjustment:
					fgAllocations.Cols["ItemID"].DataMap = new DataTableDictionary("SELECT PaymentDetails.ID, PaymentTypes.ItemType, PaymentTypes.Name + ' Allocated On ' + CONVERT(varchar, PaymentDetails.[Date], 107) + ' Total Allocated($) ' + CAST(PaymentDetails.Amount AS varchar) + ' By: ' + Users.FullName AS Name FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID WHERE (PaymentTypes.ItemType >= 3 AND PaymentTypes.ItemType <= 5) AND (Payments.MemberID = '" + MemberID + "' AND (PaymentTypes.ItemType = 3 OR PaymentTypes.ItemType = 5)) ORDER BY PaymentDetails.Date DESC, PaymentTypes.Name", "ID", "Name", this.con);
					//No checking of CompanyDivisionID on these, mostly because I cannot imagine that you would have 2 divisions with identical GL accounts!
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// The trust dialog gets the current trust table, the remaining amount parsed from its text
		/// box, this ID, and a flag that is true only in the three edit states.
		/// </summary>
		private void btnTrustEdit_Click(object sender, EventArgs e)
		{
			frmAddTrustEntry dialog = null;
			switch (this.State)
			{
				case StateTypes.EditPayment:
				case StateTypes.EditPaymentAdjustment:
				case StateTypes.EditAdjustmentPaymentAdjustment:
					dialog = new frmAddTrustEntry(dtTrust, ConvertEx.ToDouble(txtTotalRemaining.Text), this.ID, true);
					break;
				case StateTypes.NewPayment:
				default:
					dialog = new frmAddTrustEntry(dtTrust, ConvertEx.ToDouble(txtTotalRemaining.Text), this.ID, false);
					break;
			}
			using (dialog)
			{
				// Only on OK is dtTrust replaced and the totals recomputed; a cancelled dialog
				// leaves both as they were.
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.dtTrust = dialog.TrustTable;

					UpdateAllocation();
				}
			}

		}

		#endregion

	}
}
