/*
 * Runs a dialog that creates or views an invoice adjustment, stored as a Payments row through
 * dataBinding. It splits the adjustment's amount two ways: over invoices or earlier adjustments in
 * the PaymentDetails grid, and over general-ledger accounts in the CompanyDivisionAccountJournal
 * grid. The State field decides two things: which PaymentTypes.ItemType (2 or 6) the type list
 * offers, and whether the lookups join Invoices or Payments. So State must be set before FillLists
 * and GetGLAccounts run. GetTotals recomputes both allocated and remaining pairs after every edit.
 * ValidateRecord saves only when both remaining figures are exactly zero. It writes the header,
 * then the details, then the journal rows, and finally posts the receivables line.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Caltanex.SQL;
using Caltanex.Text;
using System.Data.SqlClient ;
using Evolution.Windows;
using Caltanex;
using C1.Win.C1FlexGrid;    

namespace Evolution
{
	/// <summary>
	/// A dialog built on the shared frmDefaultDialog, which supplies dataBinding, con,
	/// errorProvider, ID and the save hook ValidateRecord.
	/// </summary>
	public class frmAddInvoiceAdjustment : Windows.frmDefaultDialog
	{
		#region Form Level Variables

		private System.Windows.Forms.Label label3;
		private Caltanex.TextBoxEx txtNote;
		private Caltanex.ComboBoxEx cboPaymentType;
		private Caltanex.TextBoxEx txtCheckNo;
		private System.Windows.Forms.Label label11;
		private Caltanex.DateCombo dtDateOfPayment;
		private Caltanex.HiButton btnPaymentTypeNew;
		private Caltanex.NumberEditor txtAmount;
		private System.Windows.Forms.Label lblEnteredBy;
		private Caltanex.DateCombo dtDateOfEntry;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Loads and saves the PaymentDetails rows whose PaymentID is this adjustment. Its select
		/// parameter must be set before Fill.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daAllocation;
		private C1.Win.C1FlexGrid.C1FlexGrid fgAllocation;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private Evolution.frmAddInvoiceAdjustmentDS frmAddInvoiceAdjustmentDS;
		/// <summary>
		/// Loads and saves the journal rows whose ItemID equals this adjustment's ID. Rows added by
		/// btnNewGLAllocation_Click get that ItemID, so they load back on the next open.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daGLAllocation;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;
		private C1.Win.C1FlexGrid.C1FlexGrid fgGLAllocation;
		/// <summary>
		/// The read-only totals: the adjustment Amount minus what the allocation grid holds.
		/// ValidateRecord requires this to be zero.
		/// </summary>
		private Caltanex.NumberEditor txtRemaining;
		private Caltanex.NumberEditor txtAllocated;
		/// <summary>
		/// The read-only G/L counterpart of txtRemaining. It compares magnitudes, so it also
		/// reaches zero for negative adjustments.
		/// </summary>
		private Caltanex.NumberEditor txtGLRemaining;
		private Caltanex.NumberEditor txtGLAllocated;
		private Caltanex.HiButton btnDeleteAllocation;
		private Caltanex.HiButton btnNewAllocation;
		private Caltanex.HiButton btnDeleteGLAllocation;
		private Caltanex.HiButton btnNewGLAllocation;

		/// <summary>
		/// The first pair allocates the adjustment to invoices and uses payment types with ItemType
		/// 2. The second pair allocates it to earlier adjustments and uses ItemType 6.
		/// </summary>
		public enum States
		{
			NewInvoiceAdjustment,
			EditInvoiceAdjustment,
			NewInvoiceAdjustmentAdjustment,
			EditInvoiceAdjustmentAdjustment
		}

		/// <summary>
		/// Read by FillLists, GetGLAccounts, GetTotals' callers and every grid handler. Each
		/// constructor overwrites it before building any list.
		/// </summary>
		private States State = States.NewInvoiceAdjustment;

		private System.ComponentModel.IContainer components = null;

		#endregion

		/// <summary>
		/// Opens an existing adjustment. dataBinding loads the Payments row by ID, and its
		/// PaymentTypeID then decides the State.
		/// </summary>
		public frmAddInvoiceAdjustment(Guid ID) : base(InitialStates.Edit, true, true)
		{
			InitializeComponent();

			//Tag Initialization
			this.ID = ID;

			//DataBinding Intialization 
			this.dataBinding.ID = ID;

			// This must run before FillLists, because FillLists reads State to pick the type list
			// and the item lookup.
			this.State = SQLUtils.IntValue("PaymentTypes", "ItemType", dataBinding["PaymentTypeID"]) == 6 ? States.EditInvoiceAdjustmentAdjustment : States.EditInvoiceAdjustment;

			//Fill Lists
			this.FillLists();

			//Retrieve PaymentDetails
			daAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			// The allocation rows must be loaded before GetGLAccounts, which builds its account
			// query from their ItemIDs.
			daAllocation.Fill(frmAddInvoiceAdjustmentDS.PaymentDetails);

			//Retrieve COmpanyDivisionAccountJournal
			daGLAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			daGLAllocation.Fill(frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal);
			// ValidateRecord posts the receivables line itself, with ItemID set to this
			// adjustment. The select therefore returns that line too, and it is taken out of the
			// grid here.
			object ARAccountID = SQLUtils.Value("CompanyDivisions", "ARAccountID", dataBinding["CompanyDivisionID"]);
			// Walks backwards so that removing a row does not shift the index of rows not yet
			// checked. Rows.RemoveAt drops the row outright rather than marking it Deleted, so the
			// adapter never issues a DELETE for it.
			for (int i = frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal.Rows.Count - 1; i >= 0; i--)
			{
				if (object.Equals(frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal.Rows[i]["CompanyDivisionAccountID"], ARAccountID))
				{
					frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal.Rows.RemoveAt(i);
				}
			}
			// Builds the account lookup from the allocation rows just loaded. GetTotals then fills
			// the four totals boxes.
			this.GetGLAccounts();

			//Calculate Totals
			this.GetTotals();

			//Form Cosmetics
			this.Text = "View Invoice Adjustment";
			// State is taken from the payment type's ItemType, so FillLists builds the matching
			// lists.
			this.lblEnteredBy.Text = SQLUtils.StringValue("Users", "Username", dataBinding["UserID"]);
		}

		/// <summary>
		/// Starts a new adjustment for a member. Invoices holds the invoice IDs in the invoice
		/// states, or the earlier adjustment IDs in the adjustment-of-adjustment states. One
		/// allocation row is created for each ID.
		/// </summary>
		public frmAddInvoiceAdjustment(Guid MemberID, States State, Guid[] Invoices) : base(InitialStates.AddNew, true, false)
		{
			InitializeComponent();
		
			// Set first, because FillLists and the amount switch below both depend on it.
			this.State = State;
			//New Object Initializations
			dataBinding.AddNew(new FieldValuePair("MemberID", MemberID),
							   new FieldValuePair("DateOfPayment", DateTime.Today),
							   new FieldValuePair("EntryDate", DateTime.Today),
							   new FieldValuePair("NameOnPayment", SQLUtils.StringValue("Members", "Name", MemberID)),
							   new FieldValuePair("UserID", User.UserID),
							   new FieldValuePair("Status", 0),
							   new FieldValuePair("CompanyDivisionID", User.CompanyDivisionID));

			// dataBinding.AddNew has just created the record, so its ID becomes the PaymentID
			// stamped on every new allocation row.
			this.ID = (Guid) dataBinding.ID;

			//Fill Lists
			cboPaymentType.Value = System.DBNull.Value;
			// FillLists reads dataBinding["MemberID"], which AddNew set just above.
			this.FillLists();

			// Running sum of the row amounts. It becomes the adjustment's Amount, so the
			// allocation starts fully allocated.
			decimal Debit = 0;
		
			//Allocation Population			
			foreach (Guid item in Invoices)
			{
				frmAddInvoiceAdjustmentDS.PaymentDetailsRow row = frmAddInvoiceAdjustmentDS.PaymentDetails.NewPaymentDetailsRow();

				// Each allocation row gets its own key. PaymentID ties it to the new adjustment.
				row.ID = Guid.NewGuid();
				row.PaymentID = ID;
				row.Date = DateTime.Today;
				row.ModifiedByID = User.UserID;
				row.EntryDate = DateTime.Today;
				row.Modified = DateTime.UtcNow;
				
				row.ItemID = item;
				// Only the two New states set an amount here.
				switch(State)
				{
					case States.NewInvoiceAdjustment:
						// The invoice's open balance. For example, a GrandTotal of 500 with 200
						// already paid gives 500 - 200 = 300.
						row.Amount = SQLUtils.DecimalValue("Invoices", "GrandTotal", item);
						row.Amount -= Contact.AllPaymentTotal(item, Guid.Empty);
						break;
					case States.NewInvoiceAdjustmentAdjustment:
						// The earlier adjustment's Amount with its sign flipped, minus what has
						// already been applied to it. For example, an adjustment of 100 with
						// nothing applied gives -100.
						row.Amount = SQLUtils.DecimalValue("Payments", "Amount", item) * (decimal) -1;
						row.Amount -= Contact.AllPaymentTotal(item, Guid.Empty);
						break;
				}
					

				// For example, invoices with balances 300 and 150 give Debit = 450.
				Debit += row.Amount;
				frmAddInvoiceAdjustmentDS.PaymentDetails.AddPaymentDetailsRow(row);
			}

		
			// Setting the value raises txtAmount_ValueChanged, which runs GetTotals. Because
			// GetTotals runs again at the end, Remaining comes out as 450 - 450 = 0.
			txtAmount.Value = Debit;
			
			//-------------- Form Cosmetics
			switch(State)
			{
				case States.NewInvoiceAdjustment:
					// Only an adjustment against invoices hides the grid's "Debit" field column
					// (captioned Credit) and forbids a negative Amount. The
					// adjustment-of-adjustment state keeps both.
					fgGLAllocation.Cols["Debit"].Visible = false;
					txtAmount.Minimum = 0;
					break;
			}
		
			this.lblEnteredBy.Text = User.UserName;

			//-------------- Populate GL Accs			
			this.daAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			this.daGLAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;

			// Builds the account lookup from the rows created above, then computes the totals.
			this.GetGLAccounts();
			this.GetTotals();

			//Form Cosmetics
			this.Text = "Add Invoice Adjustment";
		}

		/// <summary>
		/// Fills the type list and the ItemID lookup for the current State. Both lookups filter on
		/// dataBinding["MemberID"], so the record must already be loaded or added.
		/// </summary>
		private void FillLists()
		{
			switch(State)
			{
				case States.NewInvoiceAdjustment:
				case States.EditInvoiceAdjustment:
					//DropDowns				
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 2");
					
					// The invoice states offer only completed invoices billed to this member,
					// newest invoice number first.
					fgAllocation.Cols["ItemID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT Invoices.ID, 'Invoice#: ' + CAST(Invoices.Invoice# AS varchar) + ' On ' + CONVERT(varchar, Invoices.InvoiceDate, 107) + ' Total$: ' + CONVERT(varchar, Invoices.GrandTotal) AS Name FROM Invoices INNER JOIN Users ON Invoices.UserID = Users.ID WHERE (Invoices.Complete = 1) AND (Invoices.BillToMemberID = '" + dataBinding["MemberID"] + "') ORDER BY Invoices.Invoice# DESC", 
						"ID", "Name", this.con);			
					break;
				case States.NewInvoiceAdjustmentAdjustment:
				case States.EditInvoiceAdjustmentAdjustment:
					//DropDowns				
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 6");
					
					// The adjustment-of-adjustment states offer this member's payments whose type
					// has ItemType 2 or 6. Each entry is described by its allocation date, its
					// amount and the invoice it went to.
					fgAllocation.Cols["ItemID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT Payments.ID, PaymentTypes.Name + ' Allocated On ' + CONVERT (varchar, PaymentDetails.Date, 107) + ' Total Allocated($) ' + CAST(PaymentDetails.Amount AS varchar) + ' To Invoice# ' + CAST(Invoices.Invoice# AS varchar) AS Name FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE (Payments.MemberID = '" + dataBinding["MemberID"] + "' AND (PaymentTypes.ItemType = 2 OR PaymentTypes.ItemType = 6)) ORDER BY PaymentDetails.Date DESC, PaymentTypes.Name", 
						"ID", "Name", this.con);			
					break;
			}
		}

		/// <summary>
		/// Limits the G/L account column to accounts that already have journal lines against the
		/// allocated items. Those items are invoices in the invoice states and payments otherwise.
		/// </summary>
		private void GetGLAccounts()
		{
			string Where = string.Empty;
			// Collects one "ID = '…'" term per live allocation row, joined with OR. Deleted rows
			// are skipped because their current values cannot be read.
			foreach (frmAddInvoiceAdjustmentDS.PaymentDetailsRow currentrow in this.frmAddInvoiceAdjustmentDS.PaymentDetails.Rows)
			{
				if (currentrow.RowState != DataRowState.Deleted)
				{
					StringEx.Append(ref Where, "ID = '" + currentrow.ItemID  + "'", " OR ");
				}
			}

			if (Where == string.Empty)
			{
				// With no live allocation rows, the column keeps whatever lookup it had before.
				return;
			}
	
			object ARAccountID = null;
			
			switch(State)
			{
				case States.NewInvoiceAdjustment:
				case States.EditInvoiceAdjustment:

					//Debits [AR Account]
					ARAccountID = SQLUtils.Value("CompanyDivisions", "ARAccountID", dataBinding["CompanyDivisionID"]);
					if (!Validation.Null(ARAccountID))
					{
						// Replace rewrites every term: "ID = 'a' OR ID = 'b'" becomes "Invoices.ID
						// = 'a' OR Invoices.ID = 'b'". The parentheses keep the AND that excludes
						// the receivables account applying to the whole OR list.
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Invoices ON CompanyDivisionAccountJournal.ItemID = Invoices.ID WHERE (" + Where.Replace("ID", "Invoices.ID") + ") AND CompanyDivisionAccounts.ID <> '" + ARAccountID + "' ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name",
							"ID", "Name", this.con);
					}
					else
					{
						// With no receivables account set for the division, no account is
						// excluded.
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Invoices ON CompanyDivisionAccountJournal.ItemID = Invoices.ID WHERE " + Where.Replace("ID", "Invoices.ID") + " ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name", 
							"ID", "Name", this.con);
					}
					
					break;
				case States.NewInvoiceAdjustmentAdjustment:
				case States.EditInvoiceAdjustmentAdjustment:

					//Debits [AR Account]
					ARAccountID = SQLUtils.Value("CompanyDivisions", "ARAccountID", dataBinding["CompanyDivisionID"]);
					if (!Validation.Null(ARAccountID))
					{
						// The same query, joined on Payments, because the allocated items here are
						// earlier adjustments.
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE (" + Where.Replace("ID", "Payments.ID") + ") AND CompanyDivisionAccounts.ID <> '" + ARAccountID + "' ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name",
							"ID", "Name", this.con);
					}
					else
					{
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new Caltanex.SQL.DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE " + Where.Replace("ID", "Payments.ID") + " ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name", 
							"ID", "Name", this.con);
					}
					
					break;
			}
		}

		/// <summary>
		/// Recomputes both pairs of totals from the data tables. Rows marked Deleted are skipped,
		/// since reading their current values would throw.
		/// </summary>
		private void GetTotals()
		{
			//Allocation Grid
			decimal Total = 0;
			foreach (frmAddInvoiceAdjustmentDS.PaymentDetailsRow row in this.frmAddInvoiceAdjustmentDS.PaymentDetails.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					//Payment is Credits [Reduction] : Invoices are Negative Paymets [Charges]
					Total += row.Amount;
				}
			}
			// For example, an Amount of 450 with rows of 300 and 100 gives Allocated 400 and
			// Remaining 50.
			txtAllocated.Value = Total;
			txtRemaining.Value = Caltanex.ConvertEx.ToDecimal(txtAmount.Value) - Total;

			//GL Grid
			Total = 0;
			foreach (frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournalRow row in this.frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					// Credit counts up and Debit counts down, each by magnitude. For example,
					// Credit 60 plus Credit 40 gives 100, and for an Amount of 100 that leaves 100
					// - 100 = 0 remaining.
					Total += System.Math.Abs(row.Credit);
					Total -= System.Math.Abs(row.Debit);
				}
			}
			txtGLAllocated.Value = Total;
			// Magnitudes on both sides let a negative adjustment balance too. For example, an
			// Amount of -80 against a single Debit of 80 gives a total of -80 and Remaining 80 -
			// 80 = 0.
			txtGLRemaining.Value = System.Math.Abs(Caltanex.ConvertEx.ToDecimal(txtAmount.Value)) - System.Math.Abs(Total);
		}

		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Object Validation

		/// <summary>
		/// Runs when the dialog saves. Every check either sets or clears its error icon, so icons
		/// from an earlier attempt disappear once fixed. All checks run even after one fails, so
		/// every problem is marked at once.
		/// </summary>
		protected override bool ValidateRecord()
		{
			//Validation Flags
			bool Errors = false;

			//Validate ...
			if (cboPaymentType.IsNull)
			{
				errorProvider.SetError(cboPaymentType, "You must enter a valid Type."); 
				Errors = true; 
			}
			else
			{
				errorProvider.SetError(cboPaymentType, "");
			}
			if (dtDateOfPayment.IsNull)
			{
				errorProvider.SetError(dtDateOfPayment, "You must enter a valid Date Of Adjustment."); 
				Errors = true; 
			}
			else
			{
				errorProvider.SetError(dtDateOfPayment, "");
			}
			// A zero Amount is rejected, while a negative one is allowed here. The constructor
			// sets Minimum to 0 only in the NewInvoiceAdjustment state.
			if (Convert.ToDouble(txtAmount.Value) == 0)
			{
				errorProvider.SetError(txtAmount, "You must enter a valid Amount."); 
				Errors = true; 
			}
			else
			{
				errorProvider.SetError(txtAmount, "");
			}
			// Both Remaining boxes must be exactly zero. This holds only when GetTotals has run
			// since the last edit.
			if (Caltanex.ConvertEx.ToDecimal(txtRemaining.Value) != 0)
			{
				errorProvider.SetError(txtRemaining, "There must be NO money remaining in your allocation window before you can save this Adjustment.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(txtRemaining, "");
			}
			if (Caltanex.ConvertEx.ToDecimal(txtGLRemaining.Value) != 0)
			{
				errorProvider.SetError(txtGLRemaining, "There must be NO money remaining in your G/L allocation window before you can save this Adjustment.");
				Errors = true;
			}
			else
			{
				errorProvider.SetError(txtGLRemaining, "");
			}
			// Each pair gives a field its display name. As in the grid captions, the Debit field
			// is reported as "Credit" and the Credit field as "Debit".
			if (!Validation.DataTable(this.frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal, new FieldValuePair("ItemID", "G/L Account"), new FieldValuePair("Debit", "Credit"), new FieldValuePair("Credit", "Debit"), new FieldValuePair("Date", "Date")))
			{
				Errors = true;
			}
			foreach (frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournalRow row in this.frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal.Rows)
			{
				// A live journal row with zero on both sides is flagged on the row itself. The
				// grid has ShowErrors set, so the grid shows the flag.
				if (row.RowState != DataRowState.Deleted && Caltanex.ConvertEx.ToDecimal(row["Debit"]) == 0 && Caltanex.ConvertEx.ToDecimal(row["Credit"]) == 0)
				{
					row.RowError = "You may not enter a G/L Allocation where both the Debit and Credit are 0.00";
					Errors = true;
				}
			}
			if (!Validation.DataTable(this.frmAddInvoiceAdjustmentDS.PaymentDetails, new FieldValuePair("Date", "Date"), new FieldValuePair("Amount", "Amount"), new FieldValuePair("ItemID", "Allocation")))
			{
				Errors = true;
			}

			if (Errors)
			{
				return false;
			}
			else
			{
				//Save == Update + AllocationSave
				if (UpdateRecord() ) 
				{
					//PaymentDetail Save..
					if (!SQLUtils.UpdateTable(this.daAllocation, this.frmAddInvoiceAdjustmentDS.PaymentDetails, "Adjustment Allocation", "Invoices.Invoice#"))
					{
						return false;
					}

					//Save Accounting
					if (!SQLUtils.UpdateTable(this.daGLAllocation, this.frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal, "G/L Allocation", "CompanyDivisionAccounts.Name"))
					{
						return false;
					}
					else
					{
						//AR Posting Amount = Debit
						object ARAccountID = SQLUtils.Value("CompanyDivisions", "ARAccountID", dataBinding["CompanyDivisionID"]);
						// Posts the whole adjustment to the division's receivables account, but
						// only when that account is set. A positive Amount goes into the Debit
						// column and a negative one into Credit. The magnitude is written, so -75
						// is stored as Credit = 75.
						if (!Validation.Null(ARAccountID))
						{
							// ItemType 1 and ItemID set to this adjustment mean daGLAllocation's
							// select returns this line the next time the record opens. The edit
							// constructor removes it from the grid then.
							string DebitCredit = "Debit";
							if (Caltanex.ConvertEx.ToDecimal(dataBinding["Amount"]) < 0)
							{
								DebitCredit = "Credit";
							}
							Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], " + DebitCredit + ", ItemID, ItemType) VALUES ('" + User.UserID + "', '" + ARAccountID + "', '" + Caltanex.SQL.Utils.ToSQLDate(dataBinding["DateOfPayment"]) + "', " + System.Math.Abs(Caltanex.ConvertEx.ToDecimal(dataBinding["Amount"])) + ", '" + ID + "', 1)", this.con);
						}
					
						return true;
					}
				}
				else
				{
					return false;
				}
			}
		}

		#endregion

		#region Windows Designer Code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddInvoiceAdjustment));
			this.label3 = new System.Windows.Forms.Label();
			this.txtNote = new Caltanex.TextBoxEx();
			this.cboPaymentType = new Caltanex.ComboBoxEx();
			this.txtCheckNo = new Caltanex.TextBoxEx();
			this.label11 = new System.Windows.Forms.Label();
			this.dtDateOfPayment = new Caltanex.DateCombo();
			this.btnPaymentTypeNew = new Caltanex.HiButton();
			this.txtAmount = new Caltanex.NumberEditor();
			this.lblEnteredBy = new System.Windows.Forms.Label();
			this.dtDateOfEntry = new Caltanex.DateCombo();
			this.fgAllocation = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddInvoiceAdjustmentDS = new Evolution.frmAddInvoiceAdjustmentDS();
			this.txtRemaining = new Caltanex.NumberEditor();
			this.btnDeleteAllocation = new Caltanex.HiButton();
			this.txtAllocated = new Caltanex.NumberEditor();
			this.btnNewAllocation = new Caltanex.HiButton();
			this.label1 = new System.Windows.Forms.Label();
			this.fgGLAllocation = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtGLRemaining = new Caltanex.NumberEditor();
			this.btnDeleteGLAllocation = new Caltanex.HiButton();
			this.txtGLAllocated = new Caltanex.NumberEditor();
			this.btnNewGLAllocation = new Caltanex.HiButton();
			this.label2 = new System.Windows.Forms.Label();
			this.daAllocation = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.daGLAllocation = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)(this.fgAllocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddInvoiceAdjustmentDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgGLAllocation)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistory
			// 
			this.btnHistory.Location = new System.Drawing.Point(3, 460);
			this.btnHistory.Name = "btnHistory";
			// 
			// lblSeparator
			// 
			this.lblSeparator.Location = new System.Drawing.Point(-2, 455);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new System.Drawing.Size(604, 1);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(430, 461);
			this.btnSave.Name = "btnSave";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(430, 461);
			this.btnPrint.Name = "btnPrint";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(506, 461);
			this.btnCancel.Name = "btnCancel";
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(506, 461);
			this.btnClose.Name = "btnClose";
			// 
			// chkPrint
			// 
			this.chkPrint.Location = new System.Drawing.Point(376, 468);
			this.chkPrint.Name = "chkPrint";
			// 
			// dataBinding
			// 
			this.dataBinding.Table = "Payments";
			this.dataBinding.TimeStampField = "Modified";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(4, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(173, 20);
			this.label3.TabIndex = 370;
			this.label3.Text = "Adjustment Information";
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
			this.txtNote.Location = new System.Drawing.Point(65, 50);
			this.txtNote.MaxLength = 255;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(286, 24);
			this.txtNote.TabIndex = 363;
			this.txtNote.Text = "";
			// 
			// cboPaymentType
			// 
			this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPaymentType.Caption = "Type";
			this.cboPaymentType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboPaymentType, "Value");
			this.dataBinding.SetDataField(this.cboPaymentType, "PaymentTypeID");
			this.cboPaymentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboPaymentType, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboPaymentType.Location = new System.Drawing.Point(65, 24);
			this.cboPaymentType.Name = "cboPaymentType";
			this.cboPaymentType.NullValue = ((object)(resources.GetObject("cboPaymentType.NullValue")));
			this.cboPaymentType.SelectedItem = null;
			this.cboPaymentType.Size = new System.Drawing.Size(260, 24);
			this.cboPaymentType.TabIndex = 359;
			this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.String;
			// 
			// txtCheckNo
			// 
			this.txtCheckNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCheckNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCheckNo.Caption = "Ref #";
			this.txtCheckNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtCheckNo, "Text");
			this.dataBinding.SetDataField(this.txtCheckNo, "CheckNo");
			this.txtCheckNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtCheckNo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtCheckNo.Location = new System.Drawing.Point(464, 24);
			this.txtCheckNo.MaxLength = 25;
			this.txtCheckNo.Name = "txtCheckNo";
			this.txtCheckNo.Size = new System.Drawing.Size(115, 24);
			this.txtCheckNo.TabIndex = 361;
			this.txtCheckNo.Text = "";
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.Location = new System.Drawing.Point(1, 80);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 17);
			this.label11.TabIndex = 366;
			this.label11.Text = "Entered By";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtDateOfPayment
			// 
			this.dtDateOfPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.dtDateOfPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDateOfPayment.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtDateOfPayment.Caption = "Date of Adjustment";
			this.dtDateOfPayment.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtDateOfPayment, "Value");
			this.dataBinding.SetDataField(this.dtDateOfPayment, "DateOfPayment");
			this.dtDateOfPayment.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
			this.dtDateOfPayment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtDateOfPayment.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtDateOfPayment, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtDateOfPayment.Location = new System.Drawing.Point(464, 50);
			this.dtDateOfPayment.Name = "dtDateOfPayment";
			this.dtDateOfPayment.Size = new System.Drawing.Size(115, 24);
			this.dtDateOfPayment.TabIndex = 362;
			this.dtDateOfPayment.Text = "Mar/19/2003";
			// 
			// btnPaymentTypeNew
			// 
			this.btnPaymentTypeNew.Location = new System.Drawing.Point(327, 24);
			this.btnPaymentTypeNew.Name = "btnPaymentTypeNew";
			this.btnPaymentTypeNew.Size = new System.Drawing.Size(24, 24);
			this.btnPaymentTypeNew.TabIndex = 360;
			this.btnPaymentTypeNew.Tag = "Plus16";
			this.btnPaymentTypeNew.Click += new System.EventHandler(this.btnPaymentTypeNew_Click);
			// 
			// txtAmount
			// 
			this.txtAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAmount.Caption = "Amount";
			this.txtAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtAmount, "Value");
			this.dataBinding.SetDataField(this.txtAmount, "Amount");
			this.txtAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAmount.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtAmount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtAmount.Location = new System.Drawing.Point(464, 76);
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
			this.txtAmount.TabIndex = 364;
			this.txtAmount.ValueChanged += new System.EventHandler(this.txtAmount_ValueChanged);
			// 
			// lblEnteredBy
			// 
			this.lblEnteredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point(65, 77);
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size(95, 23);
			this.lblEnteredBy.TabIndex = 367;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			this.dtDateOfEntry.Date = new System.DateTime(((long)(0)));
			this.dtDateOfEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtDateOfEntry.ForeColor = System.Drawing.Color.White;
			this.dtDateOfEntry.FormatString = "MMM/d/yyyy";
			this.dtDateOfEntry.Location = new System.Drawing.Point(236, 76);
			this.dtDateOfEntry.Name = "dtDateOfEntry";
			this.dtDateOfEntry.ReadOnly = true;
			this.dtDateOfEntry.ShowButton = false;
			this.dtDateOfEntry.Size = new System.Drawing.Size(115, 24);
			this.dtDateOfEntry.TabIndex = 368;
			this.dtDateOfEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// fgAllocation
			// 
			this.fgAllocation.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAllocation.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAllocation.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fgAllocation.AutoResize = false;
			this.fgAllocation.BackColor = System.Drawing.SystemColors.Window;
			this.fgAllocation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAllocation.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:22;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
				"pe:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
				"ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption" +
				":\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"PaymentID\";Captio" +
				"n:\"PaymentID\";Visible:False;DataType:System.Guid;}\t5{Width:353;Name:\"ItemID\";Ca" +
				"ption:\"Item\";DataType:System.Guid;}\t6{Name:\"Date\";Caption:\"Date\";DataType:Sys" +
				"tem.DateTime;Format:\"MMM/d/yyyy\";TextAlign:CenterCenter;TextAlignFixed:CenterCen" +
				"ter;}\t7{Name:\"Amount\";Caption:\"Amount\";DataType:System.Decimal;Format:\"c\";Text" +
				"Align:RightCenter;TextAlignFixed:RightCenter;}\t8{Name:\"EntryDate\";Caption:\"Entry" +
				"Date\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}" +
				"\t";
			this.fgAllocation.DataSource = this.frmAddInvoiceAdjustmentDS.PaymentDetails;
			this.fgAllocation.ExtendLastCol = true;
			this.fgAllocation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fgAllocation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgAllocation.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgAllocation.Location = new System.Drawing.Point(5, 126);
			this.fgAllocation.Name = "fgAllocation";
			this.fgAllocation.Rows.Count = 1;
			this.fgAllocation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAllocation.ScrollTips = true;
			this.fgAllocation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAllocation.ShowCursor = true;
			this.fgAllocation.ShowErrors = true;
			this.fgAllocation.Size = new System.Drawing.Size(574, 119);
			this.fgAllocation.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Alternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;TextAlign:LeftCenter;Format:\"MMM/d/yy\";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgAllocation.TabIndex = 374;
			this.fgAllocation.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgAllocation_AfterEdit);
			this.fgAllocation.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgAllocation_BeforeEdit);
			// 
			// frmAddInvoiceAdjustmentDS
			// 
			this.frmAddInvoiceAdjustmentDS.DataSetName = "frmAddInvoiceAdjustmentDS";
			this.frmAddInvoiceAdjustmentDS.EnforceConstraints = false;
			this.frmAddInvoiceAdjustmentDS.Locale = new System.Globalization.CultureInfo("en-CA");
			// 
			// txtRemaining
			// 
			this.txtRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtRemaining.BackColor = System.Drawing.Color.Gray;
			this.txtRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemaining.Caption = "Total Remaining";
			this.txtRemaining.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtRemaining, "Value");
			this.txtRemaining.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRemaining.ForeColor = System.Drawing.Color.White;
			this.txtRemaining.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtRemaining, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtRemaining.Location = new System.Drawing.Point(339, 249);
			this.txtRemaining.Maximum = new decimal(new int[] {
																  -1,
																  -1,
																  -1,
																  0});
			this.txtRemaining.Minimum = new decimal(new int[] {
																  -1,
																  -1,
																  -1,
																  -2147483648});
			this.txtRemaining.Name = "txtRemaining";
			this.txtRemaining.ReadOnly = true;
			this.txtRemaining.ShowButton = false;
			this.txtRemaining.Size = new System.Drawing.Size(115, 24);
			this.txtRemaining.TabIndex = 376;
			this.txtRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnDeleteAllocation
			// 
			this.btnDeleteAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeleteAllocation.AutoSize = Caltanex.AutoSizeTypes.AutoSize;
			this.btnDeleteAllocation.Location = new System.Drawing.Point(551, 247);
			this.btnDeleteAllocation.Name = "btnDeleteAllocation";
			this.btnDeleteAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnDeleteAllocation.TabIndex = 373;
			this.btnDeleteAllocation.Tag = "Delete24";
			this.btnDeleteAllocation.Click += new System.EventHandler(this.btnDeleteAllocation_Click);
			// 
			// txtAllocated
			// 
			this.txtAllocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtAllocated.BackColor = System.Drawing.Color.Gray;
			this.txtAllocated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAllocated.Caption = "Total Allocated";
			this.txtAllocated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtAllocated, "Value");
			this.dataBinding.SetDataField(this.txtAllocated, "TotalAllocated");
			this.txtAllocated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtAllocated.ForeColor = System.Drawing.Color.White;
			this.txtAllocated.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtAllocated, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtAllocated.Location = new System.Drawing.Point(112, 249);
			this.txtAllocated.Maximum = new decimal(new int[] {
																  -1,
																  -1,
																  -1,
																  0});
			this.txtAllocated.Minimum = new decimal(new int[] {
																  -1,
																  -1,
																  -1,
																  -2147483648});
			this.txtAllocated.Name = "txtAllocated";
			this.txtAllocated.ReadOnly = true;
			this.txtAllocated.ShowButton = false;
			this.txtAllocated.Size = new System.Drawing.Size(115, 24);
			this.txtAllocated.TabIndex = 375;
			this.txtAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnNewAllocation
			// 
			this.btnNewAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewAllocation.AutoSize = Caltanex.AutoSizeTypes.AutoSize;
			this.btnNewAllocation.Location = new System.Drawing.Point(520, 247);
			this.btnNewAllocation.Name = "btnNewAllocation";
			this.btnNewAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnNewAllocation.TabIndex = 372;
			this.btnNewAllocation.Tag = "New24";
			this.btnNewAllocation.Click += new System.EventHandler(this.btnNewAllocation_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(5, 107);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(158, 20);
			this.label1.TabIndex = 377;
			this.label1.Text = "Adjustment Allocation";
			// 
			// fgGLAllocation
			// 
			this.fgGLAllocation.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgGLAllocation.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgGLAllocation.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgGLAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fgGLAllocation.AutoResize = false;
			this.fgGLAllocation.BackColor = System.Drawing.SystemColors.Window;
			this.fgGLAllocation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgGLAllocation.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:22;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataTy" +
				"pe:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:S" +
				"ystem.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption" +
				":\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Width:276;Name:\"Company" +
				"DivisionAccountID\";Caption:\"G/L Account\";DataType:System.Guid;}\t5{Name:\"Date\";" +
				"Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:CenterCenter" +
				";TextAlignFixed:CenterCenter;}\t6{Name:\"Credit\";Caption:\"Debit\";DataType:System." +
				"Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t7{Name:\"D" +
				"ebit\";Caption:\"Credit\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCente" +
				"r;TextAlignFixed:RightCenter;}\t8{Name:\"ItemType\";Caption:\"ItemType\";Visible:Fal" +
				"se;DataType:System.Byte;}\t9{Name:\"ItemID\";Caption:\"ItemID\";Visible:False;DataType:S" +
				"ystem.Guid;}\t";
			this.fgGLAllocation.DataSource = this.frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal;
			this.fgGLAllocation.ExtendLastCol = true;
			this.fgGLAllocation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fgGLAllocation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgGLAllocation.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgGLAllocation.Location = new System.Drawing.Point(5, 304);
			this.fgGLAllocation.Name = "fgGLAllocation";
			this.fgGLAllocation.Rows.Count = 1;
			this.fgGLAllocation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgGLAllocation.ScrollTips = true;
			this.fgGLAllocation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgGLAllocation.ShowCursor = true;
			this.fgGLAllocation.ShowErrors = true;
			this.fgGLAllocation.Size = new System.Drawing.Size(574, 119);
			this.fgGLAllocation.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Alternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;TextAlign:LeftCenter;Format:\"MMM/d/yy\";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgGLAllocation.TabIndex = 380;
			this.fgGLAllocation.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgGLAllocation_AfterEdit);
			this.fgGLAllocation.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgGLAllocation_BeforeEdit);
			// 
			// txtGLRemaining
			// 
			this.txtGLRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtGLRemaining.BackColor = System.Drawing.Color.Gray;
			this.txtGLRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGLRemaining.Caption = "Total Remaining";
			this.txtGLRemaining.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGLRemaining, "Value");
			this.txtGLRemaining.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtGLRemaining.ForeColor = System.Drawing.Color.White;
			this.txtGLRemaining.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtGLRemaining, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtGLRemaining.Location = new System.Drawing.Point(339, 427);
			this.txtGLRemaining.Maximum = new decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	0});
			this.txtGLRemaining.Minimum = new decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	-2147483648});
			this.txtGLRemaining.Name = "txtGLRemaining";
			this.txtGLRemaining.ReadOnly = true;
			this.txtGLRemaining.ShowButton = false;
			this.txtGLRemaining.Size = new System.Drawing.Size(115, 24);
			this.txtGLRemaining.TabIndex = 382;
			this.txtGLRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnDeleteGLAllocation
			// 
			this.btnDeleteGLAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDeleteGLAllocation.AutoSize = Caltanex.AutoSizeTypes.AutoSize;
			this.btnDeleteGLAllocation.Location = new System.Drawing.Point(551, 425);
			this.btnDeleteGLAllocation.Name = "btnDeleteGLAllocation";
			this.btnDeleteGLAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnDeleteGLAllocation.TabIndex = 379;
			this.btnDeleteGLAllocation.Tag = "Delete24";
			this.btnDeleteGLAllocation.Click += new System.EventHandler(this.btnDeleteGLAllocation_Click);
			// 
			// txtGLAllocated
			// 
			this.txtGLAllocated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtGLAllocated.BackColor = System.Drawing.Color.Gray;
			this.txtGLAllocated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGLAllocated.Caption = "Total Allocated";
			this.txtGLAllocated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGLAllocated, "Value");
			this.dataBinding.SetDataField(this.txtGLAllocated, "TotalAllocated");
			this.txtGLAllocated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtGLAllocated.ForeColor = System.Drawing.Color.White;
			this.txtGLAllocated.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtGLAllocated, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtGLAllocated.Location = new System.Drawing.Point(112, 427);
			this.txtGLAllocated.Maximum = new decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	0});
			this.txtGLAllocated.Minimum = new decimal(new int[] {
																	-1,
																	-1,
																	-1,
																	-2147483648});
			this.txtGLAllocated.Name = "txtGLAllocated";
			this.txtGLAllocated.ReadOnly = true;
			this.txtGLAllocated.ShowButton = false;
			this.txtGLAllocated.Size = new System.Drawing.Size(115, 24);
			this.txtGLAllocated.TabIndex = 381;
			this.txtGLAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnNewGLAllocation
			// 
			this.btnNewGLAllocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNewGLAllocation.AutoSize = Caltanex.AutoSizeTypes.AutoSize;
			this.btnNewGLAllocation.Location = new System.Drawing.Point(520, 425);
			this.btnNewGLAllocation.Name = "btnNewGLAllocation";
			this.btnNewGLAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnNewGLAllocation.TabIndex = 378;
			this.btnNewGLAllocation.Tag = "New24";
			this.btnNewGLAllocation.Click += new System.EventHandler(this.btnNewGLAllocation_Click);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(2, 282);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 20);
			this.label2.TabIndex = 383;
			this.label2.Text = "G/L Allocation";
			// 
			// daAllocation
			// 
			this.daAllocation.DeleteCommand = this.sqlDeleteCommand1;
			this.daAllocation.InsertCommand = this.sqlInsertCommand1;
			this.daAllocation.SelectCommand = this.sqlSelectCommand1;
			this.daAllocation.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "PaymentDetails", new System.Data.Common.DataColumnMapping[] {
																																																					new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																					new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																					new System.Data.Common.DataColumnMapping("PaymentID", "PaymentID"),
																																																					new System.Data.Common.DataColumnMapping("ItemID", "ItemID"),
																																																					new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																					new System.Data.Common.DataColumnMapping("Amount", "Amount"),
																																																					new System.Data.Common.DataColumnMapping("EntryDate", "EntryDate")})});
			this.daAllocation.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM PaymentDetails WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand1.Connection = this.con;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO PaymentDetails (ID, ModifiedByID, PaymentID, ItemID, Date, Amount, E" +
				"ntryDate) VALUES (@ID, @ModifiedByID, @PaymentID, @ItemID, @Date, @Amount, @Entr" +
				"yDate)";
			this.sqlInsertCommand1.Connection = this.con;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryDate", System.Data.SqlDbType.DateTime, 8, "EntryDate"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, ModifiedByID, PaymentID, ItemID, Date, Amount, EntryDate FR" +
				"OM PaymentDetails WHERE (PaymentID = @PaymentID)";
			this.sqlSelectCommand1.Connection = this.con;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = @"UPDATE PaymentDetails SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID, PaymentID = @PaymentID, ItemID = @ItemID, Date = @Date, Amount = @Amount, EntryDate = @EntryDate WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand1.Connection = this.con;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "PaymentID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 4, "Date"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Amount", System.Data.SqlDbType.Money, 8, "Amount"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EntryDate", System.Data.SqlDbType.DateTime, 8, "EntryDate"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// daGLAllocation
			// 
			this.daGLAllocation.DeleteCommand = this.sqlDeleteCommand2;
			this.daGLAllocation.InsertCommand = this.sqlInsertCommand2;
			this.daGLAllocation.SelectCommand = this.sqlSelectCommand2;
			this.daGLAllocation.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "CompanyDivisionAccountJournal", new System.Data.Common.DataColumnMapping[] {
																																																					  new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					  new System.Data.Common.DataColumnMapping("Modified", "Modified"),
																																																					  new System.Data.Common.DataColumnMapping("ModifiedByID", "ModifiedByID"),
																																																					  new System.Data.Common.DataColumnMapping("Credit", "Credit"),
																																																					  new System.Data.Common.DataColumnMapping("Debit", "Debit"),
																																																					  new System.Data.Common.DataColumnMapping("ItemType", "ItemType"),
																																																					  new System.Data.Common.DataColumnMapping("CompanyDivisionAccountID", "CompanyDivisionAccountID"),
																																																					  new System.Data.Common.DataColumnMapping("Date", "Date"),
																																																					  new System.Data.Common.DataColumnMapping("ItemID", "ItemID")})});
			this.daGLAllocation.UpdateCommand = this.sqlUpdateCommand2;
			// 
			// sqlDeleteCommand2
			// 
			this.sqlDeleteCommand2.CommandText = "DELETE FROM CompanyDivisionAccountJournal WHERE (ID = @Original_ID)";
			this.sqlDeleteCommand2.Connection = this.con;
			this.sqlDeleteCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			// 
			// sqlInsertCommand2
			// 
			this.sqlInsertCommand2.CommandText = @"INSERT INTO CompanyDivisionAccountJournal (ID, ModifiedByID, Credit, Debit, ItemType, CompanyDivisionAccountID, Date, ItemID) VALUES (@ID, @ModifiedByID, @Credit, @Debit, @ItemType, @CompanyDivisionAccountID, @Date, @ItemID)";
			this.sqlInsertCommand2.Connection = this.con;
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money, 8, "Credit"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money, 8, "Debit"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemType", System.Data.SqlDbType.TinyInt, 1, "ItemType"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionAccountID"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlInsertCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "SELECT ID, Modified, ModifiedByID, Credit, Debit, ItemType, CompanyDivisionAccou" +
				"ntID, Date, ItemID FROM CompanyDivisionAccountJournal WHERE (ItemID = @PaymentID" +
				")";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			// 
			// sqlUpdateCommand2
			// 
			this.sqlUpdateCommand2.CommandText = @"UPDATE CompanyDivisionAccountJournal SET ID = @ID, Modified = @Modified, ModifiedByID = @ModifiedByID, Credit = @Credit, Debit = @Debit, ItemType = @ItemType, CompanyDivisionAccountID = @CompanyDivisionAccountID, Date = @Date, ItemID = @ItemID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Modified", System.Data.SqlDbType.DateTime, 8, "Modified"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ModifiedByID", System.Data.SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Credit", System.Data.SqlDbType.Money, 8, "Credit"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Debit", System.Data.SqlDbType.Money, 8, "Debit"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemType", System.Data.SqlDbType.TinyInt, 1, "ItemType"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompanyDivisionAccountID", System.Data.SqlDbType.UniqueIdentifier, 16, "CompanyDivisionAccountID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Date", System.Data.SqlDbType.DateTime, 8, "Date"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ItemID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Modified", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Modified", System.Data.DataRowVersion.Original, null));
			// 
			// frmAddInvoiceAdjustment
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(582, 502);
			this.Controls.Add(this.fgGLAllocation);
			this.Controls.Add(this.txtGLRemaining);
			this.Controls.Add(this.btnDeleteGLAllocation);
			this.Controls.Add(this.txtGLAllocated);
			this.Controls.Add(this.btnNewGLAllocation);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fgAllocation);
			this.Controls.Add(this.txtRemaining);
			this.Controls.Add(this.btnDeleteAllocation);
			this.Controls.Add(this.txtAllocated);
			this.Controls.Add(this.btnNewAllocation);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.cboPaymentType);
			this.Controls.Add(this.txtCheckNo);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.dtDateOfPayment);
			this.Controls.Add(this.btnPaymentTypeNew);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.lblEnteredBy);
			this.Controls.Add(this.dtDateOfEntry);
			this.Name = "frmAddInvoiceAdjustment";
			this.Text = "Add/Edit Invoice Adjustment";
			this.Controls.SetChildIndex(this.chkPrint, 0);
			this.Controls.SetChildIndex(this.lblSeparator, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.btnHistory, 0);
			this.Controls.SetChildIndex(this.dtDateOfEntry, 0);
			this.Controls.SetChildIndex(this.lblEnteredBy, 0);
			this.Controls.SetChildIndex(this.txtAmount, 0);
			this.Controls.SetChildIndex(this.btnPaymentTypeNew, 0);
			this.Controls.SetChildIndex(this.dtDateOfPayment, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.txtCheckNo, 0);
			this.Controls.SetChildIndex(this.cboPaymentType, 0);
			this.Controls.SetChildIndex(this.txtNote, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.btnNewAllocation, 0);
			this.Controls.SetChildIndex(this.txtAllocated, 0);
			this.Controls.SetChildIndex(this.btnDeleteAllocation, 0);
			this.Controls.SetChildIndex(this.txtRemaining, 0);
			this.Controls.SetChildIndex(this.fgAllocation, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.btnNewGLAllocation, 0);
			this.Controls.SetChildIndex(this.txtGLAllocated, 0);
			this.Controls.SetChildIndex(this.btnDeleteGLAllocation, 0);
			this.Controls.SetChildIndex(this.txtGLRemaining, 0);
			this.Controls.SetChildIndex(this.fgGLAllocation, 0);
			((System.ComponentModel.ISupportInitialize)(this.fgAllocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddInvoiceAdjustmentDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgGLAllocation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region UI Events

		/// <summary>
		/// Opens the options editor at the branch for the current kind of adjustment. It then
		/// reloads the type list so that types added there show up.
		/// </summary>
		private void btnPaymentTypeNew_Click(object sender, System.EventArgs e)
		{
			frmOptions form = null;
			switch(State)
			{
				case States.NewInvoiceAdjustment:
				case States.EditInvoiceAdjustment:
					form = new frmOptions("Accounting\\A/R\\Invoice Adjustment Types");
					break;
				case States.NewInvoiceAdjustmentAdjustment:
				case States.EditInvoiceAdjustmentAdjustment:
					form = new frmOptions("Accounting\\A/R\\Invoice Adjustment Types\\Adjustments of Adjustments");				
					break;
			}

			if (form == null)
			{
				// Reached only if State holds a value outside the four named ones.
				return;
			}
			form.ShowDialog(this);

			switch(State)
			{
				case States.NewInvoiceAdjustment:
				case States.EditInvoiceAdjustment:
					Common.FillDropDownList(ref this.cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 2");
					break;
				case States.NewInvoiceAdjustmentAdjustment:
				case States.EditInvoiceAdjustmentAdjustment:
					Common.FillDropDownList(ref this.cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 6");
					break;
			}
		}

		/// <summary>
		/// Keeps the Remaining figures current whenever Amount changes, including the value the
		/// new-adjustment constructor assigns.
		/// </summary>
		private void txtAmount_ValueChanged(object sender, System.EventArgs e)
		{
			this.GetTotals();
		}

		/// <summary>
		/// Checks an allocation cell after it is edited. Every rejection cancels the edit and
		/// returns before Change, so Change runs only for accepted edits.
		/// </summary>
		private void fgAllocation_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == this.fgAllocation.Cols["ItemID"].Index)
			{
				// Starts at row 1 because row 0 is the header row. Choosing an item already on
				// another row is refused.
				for (int CurrentRow = 1; CurrentRow < this.fgAllocation.Rows.Count; CurrentRow++)
				{
					if (CurrentRow != e.Row && object.Equals(this.fgAllocation.Rows[CurrentRow]["ItemID"], this.fgAllocation[e.Row, e.Col]))
					{
						MessageBox.Show(this, "The Item that you have chosen already exists. Please choose another.");
						e.Cancel = true;
						return;
					}
				}
			}
			else if (e.Col == this.fgAllocation.Cols["Amount"].Index)
			{
				switch(State)
				{
					case States.NewInvoiceAdjustment:
					case States.EditInvoiceAdjustment:
						// Against an invoice, the amount must be zero or more and no larger than
						// the invoice's open balance.
						if (Caltanex.ConvertEx.ToDecimal(this.fgAllocation[e.Row, "Amount"]) < 0)
						{
							MessageBox.Show(this, "The amount entered is not valid. It must be >= 0");
							e.Cancel = true;
							return;
						}
						decimal Available = SQLUtils.DecimalValue("Invoices", "GrandTotal", fgAllocation[e.Row, "ItemID"]);
						Available -= Contact.AllPaymentTotal((Guid) fgAllocation[e.Row, "ItemID"], Guid.Empty);
						// For example, a GrandTotal of 500 with 350 already paid leaves 150
						// available, so entering 200 is refused.
						if (Caltanex.ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"]) > Available)
						{
							MessageBox.Show(this, "The amount you entered is greater than the balance owing on the invoice. (" + Available.ToString("c") + ")");
							e.Cancel = true;
							return;
						}
						break;
					case States.NewInvoiceAdjustmentAdjustment:
					case States.EditInvoiceAdjustmentAdjustment:
						// The row amount must have the same sign as the adjustment's Amount. An
						// Amount of zero passes both sign checks.
						if (Caltanex.ConvertEx.ToDecimal(txtAmount.Value) < 0 && Caltanex.ConvertEx.ToDecimal(this.fgAllocation[e.Row, "Amount"]) > 0)
						{
							MessageBox.Show(this, "You must enter a negative amount.");
							e.Cancel = true;
							return;
						}
						if (Caltanex.ConvertEx.ToDecimal(txtAmount.Value) > 0 && Caltanex.ConvertEx.ToDecimal(this.fgAllocation[e.Row, "Amount"]) < 0)
						{
							MessageBox.Show(this, "You must enter a positive amount.");
							e.Cancel = true;
							return;
						}
						decimal Available2 = SQLUtils.DecimalValue("Payments", "Amount", fgAllocation[e.Row, "ItemID"]);
						Available2 += Contact.AllPaymentTotal((Guid) fgAllocation[e.Row, "ItemID"], ID);
						// What was applied against the adjustment carries the opposite sign, so it
						// is added; this adjustment's own saved rows are left out. Compares
						// magnitudes because these amounts may be negative.
						if (Math.Abs(Caltanex.ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"])) > Math.Abs(Available2))
						{
							MessageBox.Show(this, "The amount you entered is greater than the balance available on the adjustment. (" + Available2.ToString("c") + ")");
							e.Cancel = true;
							return;
						}
						break;
				}
				// Totals are refreshed only after an amount edit. An item edit does not change any
				// sum.
				this.GetTotals();
			}
			this.Change() ;
		}

		/// <summary>
		/// Checks a G/L cell after it is edited. An account already used on another row is refused.
		/// A Debit or Credit is capped by what the allocated items already posted to that account.
		/// </summary>
		private void fgGLAllocation_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			decimal DebitAllocated = 0;
			decimal CreditAllocated = 0;

			if (e.Col == fgGLAllocation.Cols["CompanyDivisionAccountID"].Index)
			{
				for (int CurrentRow = 1; CurrentRow < this.fgGLAllocation.Rows.Count; CurrentRow++)
				{
					if (CurrentRow != e.Row && object.Equals(this.fgGLAllocation.Rows[CurrentRow]["CompanyDivisionAccountID"], this.fgGLAllocation[e.Row, "CompanyDivisionAccountID"]))
					{
						MessageBox.Show(this, "The G/L Account that you have chosen already exists. Please choose another.");
						e.Cancel = true;
						return;
					}
				}
			}
			else if (e.Col == fgGLAllocation.Cols["Debit"].Index || e.Col == fgGLAllocation.Cols["Credit"].Index)
			{
				//Convert Invoice List to SQL Where Clause String
				string Where = string.Empty;
				// Unlike GetGLAccounts, this also skips rows with no item chosen yet.
				foreach (frmAddInvoiceAdjustmentDS.PaymentDetailsRow currentrow in this.frmAddInvoiceAdjustmentDS.PaymentDetails.Rows)
				{
					if (currentrow.RowState != DataRowState.Deleted && !currentrow.IsNull("ItemID"))
					{
						StringEx.Append(ref Where, "ID = '" + currentrow.ItemID  + "'", " OR ");
					}
				}

				switch(State)
				{
					case States.NewInvoiceAdjustment:
					case States.EditInvoiceAdjustment:

						// The invoice states check only the "Credit" field, captioned Debit,
						// because the constructor hides the other column in those states.
						if(Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, "Credit"]) < 0)
						{
							MessageBox.Show(this, "You may only enter a positive amount.");
							e.Cancel = true;
							return;
						}
						else
						{
							DebitAllocated = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(CompanyDivisionAccountJournal.Debit) AS Total FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Invoices ON CompanyDivisionAccountJournal.ItemID = Invoices.ID WHERE (" + Where.Replace("ID", "Invoices.ID") + ") AND CompanyDivisionAccounts.ID = '" + this.fgGLAllocation[e.Row, "CompanyDivisionAccountID"] + "'", this.con);
						}

						// For example, if the chosen invoices posted 120 in debits to the account,
						// entering 150 is refused.
						if (Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, "Credit"]) > DebitAllocated)
						{
							MessageBox.Show(this, "You cannot enter more than was allocated to that G/L account by all of the Invoices assigned in the Adjustment Allocation Section (" + DebitAllocated.ToString("c") + ")");
							e.Cancel = true;
							return;
						}
						break;
					case States.NewInvoiceAdjustmentAdjustment:
					case States.EditInvoiceAdjustmentAdjustment:
					
						//No Negative Entries (use Negative/Positive = Credit/Debit determination
						if (Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, e.Col]) < 0)
						{
							MessageBox.Show(this, "You may only enter a positive amount.");
							e.Cancel = true;
							return;
						}
					
						//No Both!?
						if (Math.Abs(Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, "Credit"])) > 0 &&  Math.Abs(Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, "Debit"])) > 0)
						{
							MessageBox.Show(this, "You may only enter a debit OR a credit, not both.");
							// The just-edited cell is reset to zero instead of cancelling. For
							// example, a row with Credit 50 that then gets Debit 30 keeps Credit
							// 50 and Debit 0. The method returns before GetTotals.
							this.fgGLAllocation[e.Row, e.Col] = 0;
							return;
						}

						
						//Debit
						if (e.Col == fgGLAllocation.Cols["Debit"].Index)
						{
							// An adjustment of an adjustment takes the earlier ones back: each side
							// is capped by the other side on the earlier adjustments for that account.
							DebitAllocated = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(Credit) FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE (" + Where.Replace("ID", "Payments.ID") + ") AND CompanyDivisionAccounts.ID = '" + this.fgGLAllocation[e.Row, "CompanyDivisionAccountID"] + "'", this.con);
							if (Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, "Debit"]) > DebitAllocated)
							{
								MessageBox.Show(this, "You cannot enter more than was allocated to that G/L account by all of the Adjustments assigned in the Adjustment Allocation Section (" + DebitAllocated.ToString("c") + ")");
								e.Cancel = true;
								return;
							}
						}
							//Credit
						else
						{
							// A Credit is capped by the sum of Debit on the earlier adjustments
							// for that account, the counterpart of the Debit check above.
							CreditAllocated = Caltanex.SQL.Utils.DecimalValue("SELECT SUM(Debit) FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE (" + Where.Replace("ID", "Payments.ID") + ") AND CompanyDivisionAccounts.ID = '" + this.fgGLAllocation[e.Row, "CompanyDivisionAccountID"] + "'", this.con);
							if (Caltanex.ConvertEx.ToDecimal(this.fgGLAllocation[e.Row, "Credit"]) > CreditAllocated)
							{
								MessageBox.Show(this, "You cannot enter more than was allocated to that G/L account by all of the Adjustments assigned in the Adjustment Allocation Section (" + CreditAllocated.ToString("c") + ")");
								e.Cancel = true;
								return;
							}
						}
						break;
				}
				
				//Update..
				GetTotals();
			}
			this.Change();
		}

		private void btnDeleteAllocation_Click(object sender, System.EventArgs e)
		{
			// True when confirmation is off, or when it is on and the user answers Yes. Because of
			// &&, the question is asked only when confirmation is on.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these Allocation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) | !User.ConfirmDeletions)
			{
				if (Common.DeleteRows(ref this.fgAllocation))
				{
					this.Change();
					// GetTotals skips the rows now marked Deleted, so the removed amounts leave
					// the totals.
					this.GetTotals();
				}
			}
		}

		private void btnNewAllocation_Click(object sender, System.EventArgs e)
		{
			// A new row gets this adjustment as PaymentID and today's dates. Its ItemID stays
			// empty until chosen, which fgAllocation_BeforeEdit relies on.
			Common.AddDataTableRow(ref this.fgAllocation, this.frmAddInvoiceAdjustmentDS.PaymentDetails, new Caltanex.FieldValuePair[] {new Caltanex.FieldValuePair("PaymentID", this.ID), new Caltanex.FieldValuePair("Date", DateTime.Today), new Caltanex.FieldValuePair("EntryDate", DateTime.Today)}, "ItemID");
		}

		private void btnDeleteGLAllocation_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these G/L Allocation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) | !User.ConfirmDeletions)
			{
				if (Common.DeleteRows(ref fgGLAllocation))
				{
					this.Change();
					this.GetTotals();
				}
			}
		}

		private void btnNewGLAllocation_Click(object sender, System.EventArgs e)
		{
			// ItemID is set to this adjustment, which is the key daGLAllocation's select filters
			// on.
			Common.AddDataTableRow(ref this.fgGLAllocation, this.frmAddInvoiceAdjustmentDS.CompanyDivisionAccountJournal, new Caltanex.FieldValuePair[] {new Caltanex.FieldValuePair("Date", DateTime.Today), new Caltanex.FieldValuePair("ItemID", this.ID)}, "CompanyDivisionAccountID");
		}

		private void fgAllocation_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Blocks editing Amount until an item is chosen. The AfterEdit balance check casts
			// ItemID to Guid, and that cast throws on a null.
			if (e.Col == this.fgAllocation.Cols["Amount"].Index && Caltanex.Validation.Null(this.fgAllocation[e.Row, "ItemID"]))
			{
				e.Cancel = true;
			}
		}

		private void fgGLAllocation_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// Blocks editing amounts until an account is chosen, because the AfterEdit cap queries
			// filter on that account.
			if (e.Col == fgGLAllocation.Cols["Debit"].Index || e.Col == fgGLAllocation.Cols["Credit"].Index)
			{
				if (Caltanex.Validation.Null(this.fgGLAllocation[e.Row, "CompanyDivisionAccountID"]))
				{
					e.Cancel = true;
				}
			}
		}

		#endregion
	}
}
