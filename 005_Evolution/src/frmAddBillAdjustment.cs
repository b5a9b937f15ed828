/*
 * Records an adjustment against a member's bills, or against earlier adjustments, and splits its
 * amount two ways: across allocation items in one grid and across G/L accounts in the other.
 * Opening an existing record loads the Payments row, its PaymentDetails rows and its journal rows.
 * Creating a new one adds a Payments row and seeds one detail row per passed ID with that item's
 * open balance. State is fixed in each constructor and picks the lists, balance queries and sign
 * rules used everywhere after. GetTotals recomputes both remaining figures after each grid change,
 * and saving needs both to be zero before the header, both tables and one payables journal line
 * are written.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Win32;
using System.Globalization;
using System.Security.Principal;

using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;

using Evolution.Windows;

namespace Evolution
{
	/// <summary>
	/// Summary description for frmAddBillAdjustment.
	/// </summary>
	public class frmAddBillAdjustment : Evolution.Windows.frmDefaultDialog
	{
		#region Variable Declarations
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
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
		/// <summary>
		/// Bound to the CompanyDivisionAccountJournal table of the form's dataset, so row edits and
		/// deletions here are what daGLAllocation later writes.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgGLAllocation;
		private Caltanex.NumberEditor txtGLRemaining;
		private Caltanex.HiButton btnDeleteGLAllocation;
		private Caltanex.NumberEditor txtGLAllocated;
		private Caltanex.HiButton btnNewGLAllocation;
		/// <summary>
		/// Bound to the PaymentDetails table of the form's dataset; each visible row is one
		/// allocation of the adjustment amount to an item.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid fgAllocation;
		private Caltanex.NumberEditor txtRemaining;
		private Caltanex.HiButton btnDeleteAllocation;
		private Caltanex.NumberEditor txtAllocated;
		private Caltanex.HiButton btnNewAllocation;
		/// <summary>
		/// Reads and writes PaymentDetails rows whose PaymentID is this record's ID; its UPDATE
		/// also matches the original Modified value, so a row changed elsewhere since loading is
		/// not overwritten.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daAllocation;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private frmAddBillAdjustmentDS frmAddBillAdjustmentDS;
		/// <summary>
		/// Reads and writes journal rows whose ItemID is this record's ID, which is why new G/L
		/// rows are seeded with ItemID set to ID.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter daGLAllocation;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand2;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand2;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand2;

		/// <summary>
		/// The New and Edit values of each pair take the same branch in every switch below, except
		/// that only NewBillAdjustment hides the Credit column and sets a zero minimum on the
		/// amount.
		/// </summary>
		public enum States {NewBillAdjustment, NewBillAdjustmentAdjustment, EditBillAdjustment, EditBillAdjustmentAdjustment}
		private States State = States.NewBillAdjustment;
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// This constructor opens an existing adjustment. State is taken from the payment type's
		/// ItemType, so FillLists and the edit rules use the matching lists here.
		/// </summary>
		public frmAddBillAdjustment(Guid ID) : base(InitialStates.Normal, true, true)
		{
			// Must run first, because it sets dataBinding's table to Payments before the record is
			// loaded by ID.
			InitializeComponent();
			
			this.ID = ID;
			dataBinding.ID = ID;
			// State has to be set before FillLists, which switches on it; a payment type with
			// ItemType 104 selects the adjustment-of-adjustment lists.
			State = SQLUtils.IntValue("PaymentTypes", "ItemType", dataBinding["PaymentTypeID"]) == 104 ? States.EditBillAdjustmentAdjustment : States.EditBillAdjustment;
			
			FillLists();
			
			// The select parameter is set before Fill so only this payment's detail rows are
			// loaded.
			this.daAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			this.daAllocation.Fill(this.frmAddBillAdjustmentDS.PaymentDetails);
			
			this.daGLAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			this.daGLAllocation.Fill(this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal);
			// The division's payables line is posted by ValidateRecord itself, so it is taken out
			// of the editable grid. The loop runs backward so RemoveAt does not shift a row that
			// has not been checked yet. RemoveAt drops the row from the collection rather than
			// marking it Deleted, so the adapter sends no DELETE for it.
			object APAccountID = SQLUtils.Value("CompanyDivisions", "APAccountID", dataBinding["CompanyDivisionID"]);
			for (int i = this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal.Rows.Count - 1; i >= 0; i--)
				if (object.Equals(this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal.Rows[i]["CompanyDivisionAccountID"], APAccountID))
					this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal.Rows.RemoveAt(i);
			// Runs after the details are loaded, because the G/L account list is built from the
			// items those rows point to.
			GetGLAccounts();
			
			GetTotals();
			
			this.Text = "View Bill Adjustment";
			this.lblEnteredBy.Text = SQLUtils.StringValue("Users", "Username", dataBinding["UserID"]);
		}

		public frmAddBillAdjustment(Guid MemberID, States State, Guid[] Bills) : base(InitialStates.AddnewRecord, true, false)
		{
			this.State = States.NewBillAdjustment;
			
			components = null;
			
			InitializeComponent();
			
			// State is set before FillLists and before the per-item switch below, both of which
			// branch on it.
			this.State = State;
			
			// AddNew creates the Payments row with these starting values; the key it assigns is
			// read back just below.
			dataBinding.AddNew
			(
				new FieldValuePair("MemberID",			MemberID),
				new FieldValuePair("DateOfPayment", 	DateTime.Today),
				new FieldValuePair("EntryDate", 		DateTime.Today),
				new FieldValuePair("NameOnPayment", 	SQLUtils.StringValue("Members", "Name", MemberID)),
				new FieldValuePair("UserID",			User.UserID),
				new FieldValuePair("Status",			0),
				new FieldValuePair("CompanyDivisionID",	User.CompanyDivisionID)
			);
			
			// Every detail row built below uses this ID as its PaymentID.
			ID = (Guid)dataBinding.ID;
			
			FillLists();
			
			decimal Amount = 0;
			
			// Each passed ID becomes one detail row holding that item's open balance. An empty
			// array leaves the grid empty and the amount at zero, which ValidateRecord rejects.
			foreach (Guid ItemID in Bills)
			{
				frmAddBillAdjustmentDS.PaymentDetailsRow Row = this.frmAddBillAdjustmentDS.PaymentDetails.NewPaymentDetailsRow();
				
				Row.ID					= Guid.NewGuid();
				Row.PaymentID			= ID;
				Row.Date				= DateTime.Today;
				Row.ModifiedByID		= User.UserID;
				Row.EntryDate			= DateTime.Today;
				Row.Modified			= DateTime.UtcNow;
				Row.ItemID				= ItemID;
			
				switch (this.State)
				{
					// Open balance of a bill, e.g. a GrandTotal of 500.00 with 300.00 already paid
					// gives a row amount of 200.00.
					case States.NewBillAdjustment:
						Row.Amount	= SQLUtils.DecimalValue("MemberBills", "GrandTotal", ItemID);
						Row.Amount	-= Contact.AllAPPaymentTotal(ItemID, Guid.Empty);
						break;
					case States.NewBillAdjustmentAdjustment:
						// The original adjustment amount is negated, so an adjustment of an
						// adjustment runs in the opposite direction. For example, an original of
						// 200.00 with -50.00 already applied gives -200.00 - -50.00 = -150.00.
						Row.Amount	= SQLUtils.DecimalValue("Payments", "Amount", ItemID) * -1.00m;
						Row.Amount	-= Contact.AllPaymentTotal(ItemID, Guid.Empty);
						break;
				}
				
				// The header amount is the sum of the seeded rows, so the remaining figure starts
				// at zero.
				Amount						+= Row.Amount;
			
				this.frmAddBillAdjustmentDS.PaymentDetails.AddPaymentDetailsRow(Row);
			}
			
			txtAmount.Value = Amount;
			
			// For a plain bill adjustment only one G/L column stays visible and the header amount
			// cannot go below zero.
			switch (this.State)
			{
				case States.NewBillAdjustment:
					fgGLAllocation.Cols["Credit"].Visible = false;
					txtAmount.Minimum = 0;
					break;
			}
			
			lblEnteredBy.Text = User.UserName;
			// No Fill runs here; the detail rows were built in memory. The parameters still point
			// at the new ID for later use of the adapters.
			daAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			daGLAllocation.SelectCommand.Parameters["@PaymentID"].Value = ID;
			
			 GetGLAccounts();
			
			GetTotals();
			
			this.Text = "Add Bill Adjustment";
		}

		/// <summary>
		/// Loads the payment type choices and the lookup that shows text for ItemID in the
		/// allocation grid, both filtered by State; the lookup also depends on the bound MemberID.
		/// </summary>
		private void FillLists()
		{
			switch (State)
			{
				case States.NewBillAdjustment:
				case States.EditBillAdjustment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 103");

					// Lists only complete bills of this member, with the highest bill number
					// first.
					fgAllocation.Cols["ItemID"].DataMap = new DataTableDictionary("SELECT MemberBills.ID, 'Bill#: ' + CAST(MemberBills.Bill# AS varchar) + ' On ' + CONVERT(varchar, MemberBills.BillDate, 107) + ' Total$: ' + CONVERT(varchar, MemberBills.GrandTotal) AS Name FROM MemberBills WHERE (MemberBills.Complete = 1) AND (MemberBills.MemberID = '" + dataBinding["MemberID"] + "') ORDER BY MemberBills.Bill# DESC", "ID", "Name", con);
					break;

				case States.NewBillAdjustmentAdjustment:
				case States.EditBillAdjustmentAdjustment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 104");
					
					// Lists this member's payments whose type has ItemType 103 or 104, joined
					// through their detail rows to invoices, latest detail date first.
					fgAllocation.Cols["ItemID"].DataMap = new DataTableDictionary("SELECT Payments.ID, PaymentTypes.Name + ' Allocated On ' + CONVERT (varchar, PaymentDetails.Date, 107) + ' Total Allocated($) ' + CAST(PaymentDetails.Amount AS varchar) + ' To Invoice# ' + CAST(Invoices.Invoice# AS varchar) AS Name FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID INNER JOIN PaymentDetails ON Payments.ID = PaymentDetails.PaymentID INNER JOIN Users ON Payments.UserID = Users.ID INNER JOIN Invoices ON PaymentDetails.ItemID = Invoices.ID WHERE (Payments.MemberID = '" + dataBinding["MemberID"] + "' AND (PaymentTypes.ItemType = 103 OR PaymentTypes.ItemType = 104)) ORDER BY PaymentDetails.Date DESC, PaymentTypes.Name", "ID", "Name", con);
				
					break;
			}
		}

		/// <summary>
		/// Sets the account lookup of the G/L grid to the accounts that journal lines of the
		/// allocated items were posted to. It must run again whenever the set of allocated items
		/// matters, since it reads the current detail rows.
		/// </summary>
		private void GetGLAccounts()
		{
			string Where	= String.Empty;
			
			foreach (frmAddBillAdjustmentDS.PaymentDetailsRow Row in this.frmAddBillAdjustmentDS.PaymentDetails)
			{
				if (Row.RowState!= DataRowState.Deleted)
				{
					// Builds an OR filter over the live rows' items, e.g. two rows give "ID = 'a…'
					// OR ID = 'b…'".
					StringEx.Append(ref Where, "ID = '" + Row.ItemID +"'", " OR ", false);
				}
			}
			
			// With no live detail rows the account lookup keeps whatever it held before.
			if (Where == String.Empty) {return;}
			
			object APAccountID = null;
			
			switch (State)
			{
				case States.NewBillAdjustment:
				case States.EditBillAdjustment:
					// When the division has a payables account it is left out of the list, so it
					// cannot be chosen by hand; ValidateRecord posts that line itself.
					APAccountID = SQLUtils.Value("CompanyDivisions", "APAccountID", dataBinding["CompanyDivisionID"]);
				
					if (!Validation.Null(APAccountID))
					{
						// Replace rewrites each "ID" in the filter into a qualified column name;
						// Guid text is lowercase hex, so the values themselves are untouched. The
						// OR list is wrapped in parentheses so the AND applies to all of it.
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN MemberBills ON CompanyDivisionAccountJournal.ItemID = MemberBills.ID WHERE (" + Where.Replace("ID", "MemberBills.ID") + ") AND CompanyDivisionAccounts.ID <> '" + APAccountID + "' ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name", "ID", "Name", con);
					}
					else
					{
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN MemberBills ON CompanyDivisionAccountJournal.ItemID = MemberBills.ID WHERE " + Where.Replace("ID", "MemberBills.ID") + " ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name", "ID", "Name", con);
					}
					break;

				case States.NewBillAdjustmentAdjustment:
				case States.EditBillAdjustmentAdjustment:
					APAccountID = SQLUtils.Value("CompanyDivisions", "APAccountID", dataBinding["CompanyDivisionID"]);
				
					if (!Validation.Null(APAccountID))
					{
						// Same list as for bills, but it follows journal lines posted by the
						// allocated payments instead of by bills.
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE (" + Where.Replace("ID", "Payments.ID") + ") AND CompanyDivisionAccounts.ID <> '" + APAccountID + "' ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name", "ID", "Name", con);
					}
					else
					{
						fgGLAllocation.Cols["CompanyDivisionAccountID"].DataMap = new DataTableDictionary("SELECT DISTINCT CompanyDivisionAccounts.ID, CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name AS AccountName, CASE CompanyDivisionAccounts.AccountNo WHEN '' THEN CompanyDivisionAccounts.Name ELSE CompanyDivisionAccounts.AccountNo + ': ' + CompanyDivisionAccounts.Name END AS Name FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE " + Where.Replace("ID", "Payments.ID") + " ORDER BY CompanyDivisionAccounts.AccountNo, CompanyDivisionAccounts.Name", "ID", "Name", con);
					}
					break;
			}
			
		}

		/// <summary>
		/// Recomputes both totals pairs from the dataset; callers run it after any change to rows
		/// or amounts. Deleted rows are skipped, since reading a column of a deleted row throws.
		/// </summary>
		private void GetTotals()
		{
			decimal Allocated	= 0;
		
			foreach (frmAddBillAdjustmentDS.PaymentDetailsRow Row in this.frmAddBillAdjustmentDS.PaymentDetails)
			{
				if (Row.RowState != DataRowState.Deleted)
				{
					Allocated	+= Row.Amount;
				}
			}
			txtAllocated.Value					= Allocated;
			// E.g. an amount of 200.00 with rows of 150.00 and 50.00 leaves 0.00 remaining.
			txtRemaining.Value					= ConvertEx.ToDecimal(txtAmount.Value) - Allocated;
		
			Allocated	= 0;
		
			foreach (frmAddBillAdjustmentDS.CompanyDivisionAccountJournalRow Row in this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal)
			{
				if (Row.RowState != DataRowState.Deleted)
				{
					// Credits add and debits subtract, and remaining compares magnitudes, e.g. an
					// amount of 150.00 with one Debit of 150.00 gives -150.00 allocated and 150.00
					// - 150.00 = 0.00 remaining.
					Allocated	+= Math.Abs(Row.Credit);
					Allocated	-=	Math.Abs(Row.Debit);
				}
			}
			txtGLAllocated.Value				= Allocated;
			txtGLRemaining.Value				= Math.Abs(ConvertEx.ToDecimal(txtAmount.Value)) - Math.Abs(Allocated);
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ValidateRecord
		/// <summary>
		/// Checks every field first, marking each failure or clearing its mark, so every error
		/// shows at once; saving starts only when none failed.
		/// </summary>
		protected override bool ValidateRecord()
		{
			bool Error = false;
	
			if (cboPaymentType.IsNull)
			{
				errorProvider.SetError(cboPaymentType,"You must enter a valid Type.");
				Error = true;
			}
			else
			{
				errorProvider.SetError(cboPaymentType,"");
			}
		
			if (dtDateOfPayment.IsNull)
			{
				errorProvider.SetError(dtDateOfPayment,"You must enter a valid Date Of Adjustment.");
				Error = true;
			}
			else
			{
				errorProvider.SetError(dtDateOfPayment,"");
			}
			
			if (Convert.ToDouble(txtAmount.Value) == 0)
			{
				errorProvider.SetError(txtAmount,"You must enter a valid Amount.");
				Error = true;
			}
			else
			{
				errorProvider.SetError(txtAmount,"");
			}

			// Both remaining figures must be exactly zero, so every cent of the amount is
			// allocated to items and to G/L accounts.
			if (ConvertEx.ToDecimal(txtRemaining.Value) != 0)
			{
				errorProvider.SetError(txtRemaining, "There must be NO money remaining in your allocation window before you can save this Adjustment.");
				Error = true;
			}
			else
			{
				errorProvider.SetError(txtRemaining, "");
			}
			
			if (ConvertEx.ToDecimal(txtGLRemaining.Value) != 0)
			{
				errorProvider.SetError(txtGLRemaining, "There must be NO money remaining in your G/L allocation window before you can save this Adjustment.");
				Error = true;
			}
			else
			{
				errorProvider.SetError(txtGLRemaining, "");
			}
				
			if (!Validation.DataTable(this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal, new FieldValuePair("ItemID", "G/L Account"), new FieldValuePair("Debit", "Credit"), new FieldValuePair("Credit", "Debit"), new FieldValuePair("Date", "Date")))
			{
				Error = true;
			}
			
			// A line with both sides zero is flagged on the row itself, which the grid shows
			// because ShowErrors is on.
			foreach (frmAddBillAdjustmentDS.CompanyDivisionAccountJournalRow Row in this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal)
			{
				if (Row.RowState != DataRowState.Deleted && ConvertEx.ToDecimal(Row["Debit"]) == 0 && ConvertEx.ToDecimal(Row["Credit"]) == 0)
				{
					Row.RowError	= "You may not enter a G/L Allocation where both the Debit and Credit are 0.00";
					Error			= true;
				}
			}
			
			if (!Validation.DataTable(this.frmAddBillAdjustmentDS.PaymentDetails, new FieldValuePair("Date", "Date"), new FieldValuePair("Amount", "Amount"),new FieldValuePair("ItemID", "Allocation")))
			{
				Error = true;
			}
		
			if (Error) {return false;}
			
			// The header is saved first, then the detail rows, then the journal rows; a failure at
			// any step returns false and skips the payables line.
			if (UpdateRecord())
			{
				if (!SQLUtils.UpdateTable(daAllocation, this.frmAddBillAdjustmentDS.PaymentDetails, "Adjustment Allocation", "Invoices.Invoice#"))
				{
					return false;
				}
				if (!SQLUtils.UpdateTable(daGLAllocation, this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal, "G/L Allocation", "CompanyDivisionAccounts.Name"))
				{
					return false;
				}
				
				object APAccountID = SQLUtils.Value("CompanyDivisions", "APAccountID", dataBinding["CompanyDivisionID"]);
				
				if (!Validation.Null(APAccountID))
				{
					// The payables side follows the sign of the amount. For example, 150.00 is
					// posted as a Credit of 150.00, and -150.00 is posted as a Debit of 150.00.
					// The value is written as its magnitude.
					string Type	= "Credit";

					if (ConvertEx.ToDecimal(dataBinding["Amount"]) < 0)
					{
						Type	= "Debit";
					}
					
					// ItemID is this record's ID, which is how the edit constructor finds this
					// line again and removes it from the grid.
					Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, [Date], " + Type + ", ItemID, ItemType) VALUES ('" + User.UserID + "', '" + APAccountID + "', '" + Utils.ToSQLDate(dataBinding["DateOfPayment"]) + "', " + Math.Abs(ConvertEx.ToDecimal(dataBinding["Amount"])) + ", '" + ID + "', 3)", con);
				}
		
				return true;
			}

			return false;
		}
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddBillAdjustment));
			this.fgGLAllocation = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.frmAddBillAdjustmentDS = new Evolution.frmAddBillAdjustmentDS();
			this.txtGLRemaining = new Caltanex.NumberEditor();
			this.btnDeleteGLAllocation = new Caltanex.HiButton();
			this.txtGLAllocated = new Caltanex.NumberEditor();
			this.btnNewGLAllocation = new Caltanex.HiButton();
			this.label2 = new System.Windows.Forms.Label();
			this.fgAllocation = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.txtRemaining = new Caltanex.NumberEditor();
			this.btnDeleteAllocation = new Caltanex.HiButton();
			this.txtAllocated = new Caltanex.NumberEditor();
			this.btnNewAllocation = new Caltanex.HiButton();
			this.label1 = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.fgGLAllocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddBillAdjustmentDS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgAllocation)).BeginInit();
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
			// fgGLAllocation
			//
			this.fgGLAllocation.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgGLAllocation.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgGLAllocation.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgGLAllocation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.fgGLAllocation.AutoResize = false;
			this.fgGLAllocation.BackColor = System.Drawing.SystemColors.Window;
			this.fgGLAllocation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgGLAllocation.ColumnInfo = "10,1,0,0,0,85,Columns:0{Width:22;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Width:244;Name:\"CompanyDivisionAccountID\";Caption:\"G/L Account\";DataType:System.Guid;}\t5{Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t6{Width:103;Name:\"Credit\";Caption:\"Debit\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t7{Name:\"Debit\";Caption:\"Credit\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t8{Name:\"ItemType\";Caption:\"ItemType\";Visible:False;DataType:System.Byte;}\t9{Name:\"ItemID\";Caption:\"ItemID\";Visible:False;DataType:System.Guid;}\t";
			this.fgGLAllocation.DataSource = this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal;
			this.fgGLAllocation.ExtendLastCol = true;
			this.fgGLAllocation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgGLAllocation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgGLAllocation.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgGLAllocation.Location = new System.Drawing.Point(6, 302);
			this.fgGLAllocation.Name = "fgGLAllocation";
			this.fgGLAllocation.Rows.Count = 1;
			this.fgGLAllocation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgGLAllocation.ScrollTips = true;
			this.fgGLAllocation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgGLAllocation.ShowCursor = true;
			this.fgGLAllocation.ShowErrors = true;
			this.fgGLAllocation.Size = new System.Drawing.Size(574, 119);
			this.fgGLAllocation.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Alternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;TextAlign:LeftCenter;Format:\"MMM/d/yy\";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgGLAllocation.TabIndex = 402;
			this.fgGLAllocation.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgGLAllocation_AfterEdit);
			this.fgGLAllocation.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgGLAllocation_BeforeEdit);
			//
			// frmAddBillAdjustmentDS
			//
			this.frmAddBillAdjustmentDS.DataSetName = "frmAddBillAdjustmentDS";
			this.frmAddBillAdjustmentDS.Locale = new System.Globalization.CultureInfo("en-CA");
			//
			// txtGLRemaining
			//
			this.txtGLRemaining.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtGLRemaining.BackColor = System.Drawing.Color.Gray;
			this.txtGLRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGLRemaining.Caption = "Total Remaining";
			this.txtGLRemaining.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGLRemaining, "Value");
			this.txtGLRemaining.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtGLRemaining.ForeColor = System.Drawing.Color.White;
			this.txtGLRemaining.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtGLRemaining, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtGLRemaining.Location = new System.Drawing.Point(340, 425);
			this.txtGLRemaining.Maximum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   0});
			this.txtGLRemaining.Minimum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   -2147483648});
			this.txtGLRemaining.Name = "txtGLRemaining";
			this.txtGLRemaining.ReadOnly = true;
			this.txtGLRemaining.ShowButton = false;
			this.txtGLRemaining.Size = new System.Drawing.Size(115, 24);
			this.txtGLRemaining.TabIndex = 404;
			this.txtGLRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// btnDeleteGLAllocation
			//
			this.btnDeleteGLAllocation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDeleteGLAllocation.AutoSize = Caltanex.AutoSizeTypes.Form;
			this.btnDeleteGLAllocation.Location = new System.Drawing.Point(552, 423);
			this.btnDeleteGLAllocation.Name = "btnDeleteGLAllocation";
			this.btnDeleteGLAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnDeleteGLAllocation.TabIndex = 401;
			this.btnDeleteGLAllocation.Tag = "Delete24";
			this.btnDeleteGLAllocation.Click += new System.EventHandler(this.btnDeleteGLAllocation_Click);
			//
			// txtGLAllocated
			//
			this.txtGLAllocated.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtGLAllocated.BackColor = System.Drawing.Color.Gray;
			this.txtGLAllocated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGLAllocated.Caption = "Total Allocated";
			this.txtGLAllocated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtGLAllocated, "Value");
			this.dataBinding.SetDataField(this.txtGLAllocated, "TotalAllocated");
			this.txtGLAllocated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtGLAllocated.ForeColor = System.Drawing.Color.White;
			this.txtGLAllocated.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtGLAllocated, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtGLAllocated.Location = new System.Drawing.Point(113, 425);
			this.txtGLAllocated.Maximum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   0});
			this.txtGLAllocated.Minimum = new System.Decimal(new int[] {
																		   -1,
																		   -1,
																		   -1,
																		   -2147483648});
			this.txtGLAllocated.Name = "txtGLAllocated";
			this.txtGLAllocated.ReadOnly = true;
			this.txtGLAllocated.ShowButton = false;
			this.txtGLAllocated.Size = new System.Drawing.Size(115, 24);
			this.txtGLAllocated.TabIndex = 403;
			this.txtGLAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// btnNewGLAllocation
			//
			this.btnNewGLAllocation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewGLAllocation.AutoSize = Caltanex.AutoSizeTypes.Form;
			this.btnNewGLAllocation.Location = new System.Drawing.Point(521, 423);
			this.btnNewGLAllocation.Name = "btnNewGLAllocation";
			this.btnNewGLAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnNewGLAllocation.TabIndex = 400;
			this.btnNewGLAllocation.Tag = "New24";
			this.btnNewGLAllocation.Click += new System.EventHandler(this.btnNewGLAllocation_Click);
			//
			// label2
			//
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(3, 280);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 20);
			this.label2.TabIndex = 405;
			this.label2.Text = "G/L Allocation";
			//
			// fgAllocation
			//
			this.fgAllocation.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.fgAllocation.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgAllocation.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.fgAllocation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.fgAllocation.AutoResize = false;
			this.fgAllocation.BackColor = System.Drawing.SystemColors.Window;
			this.fgAllocation.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			this.fgAllocation.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:22;}\t1{Name:\"ID\";Caption:\"ID\";Visible:False;DataType:System.Guid;}\t2{Name:\"Modified\";Caption:\"Modified\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t3{Name:\"ModifiedByID\";Caption:\"ModifiedByID\";Visible:False;DataType:System.Guid;}\t4{Name:\"PaymentID\";Caption:\"PaymentID\";Visible:False;DataType:System.Guid;}\t5{Width:334;Name:\"ItemID\";Caption:\"Item\";DataType:System.Guid;}\t6{Name:\"Date\";Caption:\"Date\";DataType:System.DateTime;Format:\"MMM/d/yyyy\";TextAlign:CenterCenter;TextAlignFixed:CenterCenter;}\t7{Name:\"Amount\";Caption:\"Amount\";DataType:System.Decimal;Format:\"c\";TextAlign:RightCenter;TextAlignFixed:RightCenter;}\t8{Name:\"EntryDate\";Caption:\"EntryDate\";Visible:False;DataType:System.DateTime;Format:\"d\";TextAlign:LeftCenter;}\t";
			this.fgAllocation.DataSource = this.frmAddBillAdjustmentDS.PaymentDetails;
			this.fgAllocation.ExtendLastCol = true;
			this.fgAllocation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fgAllocation.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fgAllocation.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
			this.fgAllocation.Location = new System.Drawing.Point(6, 124);
			this.fgAllocation.Name = "fgAllocation";
			this.fgAllocation.Rows.Count = 1;
			this.fgAllocation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.fgAllocation.ScrollTips = true;
			this.fgAllocation.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
			this.fgAllocation.ShowCursor = true;
			this.fgAllocation.ShowErrors = true;
			this.fgAllocation.Size = new System.Drawing.Size(574, 119);
			this.fgAllocation.Styles = new C1.Win.C1FlexGrid.CellStyleCollection("Alternate{BackColor:Gainsboro;}\tFixed{BackColor:Control;ForeColor:ControlText;Border:Flat,1,ControlDark,Both;}\tHighlight{BackColor:Highlight;ForeColor:HighlightText;TextAlign:LeftCenter;Format:\"MMM/d/yy\";}\tSearch{BackColor:Highlight;ForeColor:HighlightText;}\tFrozen{BackColor:Beige;}\tEmptyArea{BackColor:AppWorkspace;Border:Flat,1,ControlDarkDark,Both;}\tGrandTotal{BackColor:Black;ForeColor:White;}\tSubtotal0{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal1{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal2{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal3{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal4{BackColor:ControlDarkDark;ForeColor:White;}\tSubtotal5{BackColor:ControlDarkDark;ForeColor:White;}\t");
			this.fgAllocation.TabIndex = 396;
			this.fgAllocation.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgAllocation_AfterEdit);
			this.fgAllocation.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgAllocation_BeforeEdit);
			//
			// txtRemaining
			//
			this.txtRemaining.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtRemaining.BackColor = System.Drawing.Color.Gray;
			this.txtRemaining.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemaining.Caption = "Total Remaining";
			this.txtRemaining.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtRemaining, "Value");
			this.txtRemaining.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtRemaining.ForeColor = System.Drawing.Color.White;
			this.txtRemaining.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtRemaining, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtRemaining.Location = new System.Drawing.Point(340, 247);
			this.txtRemaining.Maximum = new System.Decimal(new int[] {
																		  -1,
																		  -1,
																		  -1,
																		  0});
			this.txtRemaining.Minimum = new System.Decimal(new int[] {
																		  -1,
																		  -1,
																		  -1,
																		  -2147483648});
			this.txtRemaining.Name = "txtRemaining";
			this.txtRemaining.ReadOnly = true;
			this.txtRemaining.ShowButton = false;
			this.txtRemaining.Size = new System.Drawing.Size(115, 24);
			this.txtRemaining.TabIndex = 398;
			this.txtRemaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// btnDeleteAllocation
			//
			this.btnDeleteAllocation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnDeleteAllocation.AutoSize = Caltanex.AutoSizeTypes.Form;
			this.btnDeleteAllocation.Location = new System.Drawing.Point(552, 245);
			this.btnDeleteAllocation.Name = "btnDeleteAllocation";
			this.btnDeleteAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnDeleteAllocation.TabIndex = 395;
			this.btnDeleteAllocation.Tag = "Delete24";
			this.btnDeleteAllocation.Click += new System.EventHandler(this.btnDeleteAllocation_Click);
			//
			// txtAllocated
			//
			this.txtAllocated.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.txtAllocated.BackColor = System.Drawing.Color.Gray;
			this.txtAllocated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAllocated.Caption = "Total Allocated";
			this.txtAllocated.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtAllocated, "Value");
			this.dataBinding.SetDataField(this.txtAllocated, "TotalAllocated");
			this.txtAllocated.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAllocated.ForeColor = System.Drawing.Color.White;
			this.txtAllocated.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtAllocated, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtAllocated.Location = new System.Drawing.Point(113, 247);
			this.txtAllocated.Maximum = new System.Decimal(new int[] {
																		  -1,
																		  -1,
																		  -1,
																		  0});
			this.txtAllocated.Minimum = new System.Decimal(new int[] {
																		  -1,
																		  -1,
																		  -1,
																		  -2147483648});
			this.txtAllocated.Name = "txtAllocated";
			this.txtAllocated.ReadOnly = true;
			this.txtAllocated.ShowButton = false;
			this.txtAllocated.Size = new System.Drawing.Size(115, 24);
			this.txtAllocated.TabIndex = 397;
			this.txtAllocated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// btnNewAllocation
			//
			this.btnNewAllocation.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNewAllocation.AutoSize = Caltanex.AutoSizeTypes.Form;
			this.btnNewAllocation.Location = new System.Drawing.Point(521, 245);
			this.btnNewAllocation.Name = "btnNewAllocation";
			this.btnNewAllocation.Size = new System.Drawing.Size(28, 28);
			this.btnNewAllocation.TabIndex = 394;
			this.btnNewAllocation.Tag = "New24";
			this.btnNewAllocation.Click += new System.EventHandler(this.btnNewAllocation_Click);
			//
			// label1
			//
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 105);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(158, 20);
			this.label1.TabIndex = 399;
			this.label1.Text = "Adjustment Allocation";
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(5, 2);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(173, 20);
			this.label3.TabIndex = 393;
			this.label3.Text = "Adjustment Information";
			//
			// txtNote
			//
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Caption = "Note";
			this.txtNote.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtNote, "Text");
			this.dataBinding.SetDataField(this.txtNote, "Note");
			this.txtNote.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtNote, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtNote.Location = new System.Drawing.Point(66, 48);
			this.txtNote.MaxLength = 255;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(286, 24);
			this.txtNote.TabIndex = 388;
			this.txtNote.Text = "";
			//
			// cboPaymentType
			//
			this.cboPaymentType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cboPaymentType.Caption = "Type";
			this.cboPaymentType.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.cboPaymentType, "Value");
			this.dataBinding.SetDataField(this.cboPaymentType, "PaymentTypeID");
			this.cboPaymentType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.cboPaymentType, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.cboPaymentType.Location = new System.Drawing.Point(66, 22);
			this.cboPaymentType.Name = "cboPaymentType";
			this.cboPaymentType.NullValue = resources.GetObject("cboPaymentType.NullValue");
			this.cboPaymentType.SelectedItem = null;
			this.cboPaymentType.Size = new System.Drawing.Size(260, 24);
			this.cboPaymentType.TabIndex = 384;
			this.cboPaymentType.ValueDataType = Caltanex.ValueDataTypes.Decimal;
			//
			// txtCheckNo
			//
			this.txtCheckNo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.txtCheckNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCheckNo.Caption = "Ref #";
			this.txtCheckNo.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.txtCheckNo, "Text");
			this.dataBinding.SetDataField(this.txtCheckNo, "CheckNo");
			this.txtCheckNo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.errorProvider.SetIconAlignment(this.txtCheckNo, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtCheckNo.Location = new System.Drawing.Point(465, 22);
			this.txtCheckNo.MaxLength = 25;
			this.txtCheckNo.Name = "txtCheckNo";
			this.txtCheckNo.Size = new System.Drawing.Size(115, 24);
			this.txtCheckNo.TabIndex = 386;
			this.txtCheckNo.Text = "";
			//
			// label11
			//
			this.label11.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label11.AutoSize = true;
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(2, 78);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 17);
			this.label11.TabIndex = 390;
			this.label11.Text = "Entered By";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// dtDateOfPayment
			//
			this.dtDateOfPayment.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dtDateOfPayment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDateOfPayment.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDateOfPayment.Caption = "Date of Adjustment";
			this.dtDateOfPayment.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.dtDateOfPayment, "Value");
			this.dataBinding.SetDataField(this.dtDateOfPayment, "DateOfPayment");
			this.dtDateOfPayment.Date = new System.DateTime(2003, 3, 19, 0, 0, 0, 0);
			this.dtDateOfPayment.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDateOfPayment.FormatString = "MMM/d/yyyy";
			this.errorProvider.SetIconAlignment(this.dtDateOfPayment, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.dtDateOfPayment.Location = new System.Drawing.Point(465, 48);
			this.dtDateOfPayment.Name = "dtDateOfPayment";
			this.dtDateOfPayment.Size = new System.Drawing.Size(115, 24);
			this.dtDateOfPayment.TabIndex = 387;
			this.dtDateOfPayment.Text = "Mar/19/2003";
			//
			// btnPaymentTypeNew
			//
			this.btnPaymentTypeNew.Location = new System.Drawing.Point(328, 22);
			this.btnPaymentTypeNew.Name = "btnPaymentTypeNew";
			this.btnPaymentTypeNew.Size = new System.Drawing.Size(24, 24);
			this.btnPaymentTypeNew.TabIndex = 385;
			this.btnPaymentTypeNew.Tag = "Plus16";
			this.btnPaymentTypeNew.Click += new System.EventHandler(this.btnPaymentTypeNew_Click);
			//
			// txtAmount
			//
			this.txtAmount.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAmount.Caption = "Amount";
			this.txtAmount.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Underline);
			this.dataBinding.SetControlProperty(this.txtAmount, "Value");
			this.dataBinding.SetDataField(this.txtAmount, "Amount");
			this.txtAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAmount.FormatString = "c";
			this.errorProvider.SetIconAlignment(this.txtAmount, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.txtAmount.Location = new System.Drawing.Point(465, 74);
			this.txtAmount.Maximum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  0});
			this.txtAmount.Minimum = new System.Decimal(new int[] {
																	  -1,
																	  -1,
																	  -1,
																	  -2147483648});
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(115, 24);
			this.txtAmount.TabIndex = 389;
			//
			// lblEnteredBy
			//
			this.lblEnteredBy.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblEnteredBy.BackColor = System.Drawing.Color.Gray;
			this.lblEnteredBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEnteredBy.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblEnteredBy.ForeColor = System.Drawing.Color.White;
			this.lblEnteredBy.Location = new System.Drawing.Point(66, 75);
			this.lblEnteredBy.Name = "lblEnteredBy";
			this.lblEnteredBy.Size = new System.Drawing.Size(95, 23);
			this.lblEnteredBy.TabIndex = 391;
			this.lblEnteredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// dtDateOfEntry
			//
			this.dtDateOfEntry.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.dtDateOfEntry.BackColor = System.Drawing.Color.Gray;
			this.dtDateOfEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dtDateOfEntry.CalendarFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDateOfEntry.Caption = "Date of Entry";
			this.dtDateOfEntry.CaptionFont = new System.Drawing.Font("Tahoma", 8F);
			this.dataBinding.SetControlProperty(this.dtDateOfEntry, "Value");
			this.dataBinding.SetDataField(this.dtDateOfEntry, "EntryDate");
			this.dtDateOfEntry.Date = new System.DateTime(0);
			this.dtDateOfEntry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtDateOfEntry.ForeColor = System.Drawing.Color.White;
			this.dtDateOfEntry.FormatString = "MMM/d/yyyy";
			this.dtDateOfEntry.Location = new System.Drawing.Point(237, 74);
			this.dtDateOfEntry.Name = "dtDateOfEntry";
			this.dtDateOfEntry.ReadOnly = true;
			this.dtDateOfEntry.ShowButton = false;
			this.dtDateOfEntry.Size = new System.Drawing.Size(115, 24);
			this.dtDateOfEntry.TabIndex = 392;
			this.dtDateOfEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.sqlInsertCommand1.CommandText = "INSERT INTO PaymentDetails (ID, ModifiedByID, PaymentID, ItemID, Date, Amount, Ent" +
				"ryDate) VALUES (@ID, @ModifiedByID, @PaymentID, @ItemID, @Date, @Amount, @EntryDa" +
				"te)";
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
			this.sqlSelectCommand1.CommandText = "SELECT ID, Modified, ModifiedByID, PaymentID, ItemID, Date, Amount, EntryDate FRO" +
				"M PaymentDetails WHERE (PaymentID = @PaymentID)";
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
			this.sqlInsertCommand2.CommandText = "INSERT INTO CompanyDivisionAccountJournal (ID, ModifiedByID, Credit, Debit, ItemTy" +
				"pe, CompanyDivisionAccountID, Date, ItemID) VALUES (@ID, @ModifiedByID, @Credit," +
				" @Debit, @ItemType, @CompanyDivisionAccountID, @Date, @ItemID)";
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
			this.sqlSelectCommand2.CommandText = "SELECT ID, Modified, ModifiedByID, Credit, Debit, ItemType, CompanyDivisionAccoun" +
				"tID, Date, ItemID FROM CompanyDivisionAccountJournal WHERE (ItemID = @PaymentID)" +
				"";
			this.sqlSelectCommand2.Connection = this.con;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PaymentID", System.Data.SqlDbType.UniqueIdentifier, 16, "ItemID"));
			//
			// sqlUpdateCommand2
			//
			this.sqlUpdateCommand2.CommandText = @"UPDATE CompanyDivisionAccountJournal SET ID = @ID, Modified = GETUTCDATE(), ModifiedByID = @ModifiedByID, Credit = @Credit, Debit = @Debit, ItemType = @ItemType, CompanyDivisionAccountID = @CompanyDivisionAccountID, Date = @Date, ItemID = @ItemID WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)";
			this.sqlUpdateCommand2.Connection = this.con;
			this.sqlUpdateCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.UniqueIdentifier, 16, "ID"));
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
			// frmAddBillAdjustment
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
			this.Name = "frmAddBillAdjustment";
			this.Text = "Add/Edit Bill Adjustment";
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
			((System.ComponentModel.ISupportInitialize)(this.fgGLAllocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frmAddBillAdjustmentDS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgAllocation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// New rows carry this payment's ID and today's dates.
		/// </summary>
		private void btnNewAllocation_Click(object sender, System.EventArgs e)
		{
			Common.AddDataTableRow(ref fgAllocation, this.frmAddBillAdjustmentDS.PaymentDetails, new FieldValuePair("PaymentID", ID), new FieldValuePair("Date", DateTime.Today), new FieldValuePair("EntryDate", DateTime.Today), "ItemID");
		}

		private void btnDeleteAllocation_Click(object sender, System.EventArgs e)
		{
			// With ConfirmDeletions off the rows are deleted without asking.
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these Allocation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				// Totals and the changed flag update only when rows were actually deleted.
				if (Common.DeleteRows(ref fgAllocation))
				{
					Change();
					GetTotals();
				}
			}
		}

		/// <summary>
		/// Seeding ItemID with this record's ID lets sqlSelectCommand2 load the line again when the
		/// record is reopened.
		/// </summary>
		private void btnNewGLAllocation_Click(object sender, System.EventArgs e)
		{
			Common.AddDataTableRow(ref fgGLAllocation, this.frmAddBillAdjustmentDS.CompanyDivisionAccountJournal, new FieldValuePair("Date", DateTime.Today), new FieldValuePair("ItemID", ID), "CompanyDivisionAccountID");
		}

		private void btnDeleteGLAllocation_Click(object sender, System.EventArgs e)
		{
			if ((User.ConfirmDeletions && MessageBox.Show(this, "Are you sure you wish to delete these G/L Allocation(s)?", "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes) || !User.ConfirmDeletions)
			{
				if (Common.DeleteRows(ref fgGLAllocation))
				{
					Change();
					GetTotals();
				}
			}
		}

		/// <summary>
		/// Checks each committed cell edit against the State's rules, refreshing totals only after
		/// an amount edit passes; a failed check returns before Change.
		/// </summary>
		private void fgAllocation_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == fgAllocation.Cols["ItemID"].Index)
			{
				// Starts at 1 to skip the header row; an item already chosen on another row is
				// refused.
				for (int Index = 1; Index < fgAllocation.Rows.Count; Index++)
				{
					if (Index != e.Row&& object.Equals(fgAllocation.Rows[Index]["ItemID"], fgAllocation[e.Row, e.Col]))
					{
						MessageBox.Show(this, "The Item that you have chosen already exists. Please choose another.");
					
						e.Cancel = true;
					
						return;
					}
				}
			}
			else if (e.Col == fgAllocation.Cols["Amount"].Index)
			{
				switch (State)
				{
					case States.NewBillAdjustment:
					case States.EditBillAdjustment:
						if (ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"]) < 0)
						{
							MessageBox.Show(this, "The amount entered is not valid. It must be >= 0");
					
							e.Cancel = true;
					
							return;
						}
			
						// The cap is the bill's GrandTotal minus
						// Contact.APPaymentTotalWithPostDates for that bill, e.g. 500.00 less
						// 300.00 allows up to 200.00.
						decimal Amount	= SQLUtils.DecimalValue("MemberBills", "GrandTotal", fgAllocation[e.Row, "ItemID"]);
						
						Amount	-= Contact.APPaymentTotalWithPostDates((Guid)fgAllocation[e.Row, "ItemID"]);
				
						if (ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"]) > Amount)
						{
							MessageBox.Show(this, "The amount you entered is greater than the balance owing on the Bill. (" + Amount.ToString("c") + ")");
					
							e.Cancel = true;
					
							return;
						}
						break;

					case States.NewBillAdjustmentAdjustment:
					case States.EditBillAdjustmentAdjustment:
						// The row's sign must match the header amount; a zero header amount passes
						// either sign.
						if (ConvertEx.ToDecimal(txtAmount.Value) < 0 && ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"]) > 0)
						{
							MessageBox.Show(this, "You must enter a negative amount.");
					
							e.Cancel = true;
					
							return;
						}
			
						if (ConvertEx.ToDecimal(txtAmount.Value) > 0 && ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"]) < 0)
						{
							MessageBox.Show(this, "You must enter a positive amount.");
					
							e.Cancel = true;
					
							return;
						}
	
						// The available balance is the earlier adjustment's amount less all
						// payments against it; magnitudes are compared, so an entry of -100.00
						// passes against -150.00 available.
						Amount	= SQLUtils.DecimalValue("Payments", "Amount", fgAllocation[e.Row, "ItemID"]);
						
						Amount	-= Contact.AllPaymentTotal((Guid)fgAllocation[e.Row, "ItemID"], Guid.Empty);
						
						if (Math.Abs(ConvertEx.ToDecimal(fgAllocation[e.Row, "Amount"])) > Math.Abs(Amount))
						{
							MessageBox.Show(this, "The amount you entered is greater than the balance available on the adjustment. (" + Amount.ToString("c") + ")");
					
							e.Cancel = true;
					
							return;
						}
						break;
				}
				GetTotals();
			}
		
			Change();
		}

		/// <summary>
		/// Checks G/L cell edits against the items in the allocation grid; both accumulators start
		/// at zero and hold the cap read from the journal for the account being edited.
		/// </summary>
		private void fgGLAllocation_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			decimal Debit	= 0;
			decimal Credit	= 0;
		
			if (e.Col == fgGLAllocation.Cols["CompanyDivisionAccountID"].Index)
			{
				// An account already used on another row is refused.
				for (int Index = 1; Index < fgGLAllocation.Rows.Count; Index++)
				{
					if (Index != e.Row&& object.Equals(fgGLAllocation.Rows[Index]["CompanyDivisionAccountID"], fgGLAllocation[e.Row, e.Col]))
					{
						MessageBox.Show(this, "The G/L Account that you have chosen already exists. Please choose another.");
					
						e.Cancel = true;
					
						return;
					}
				}
			}
			else if (e.Col == fgGLAllocation.Cols["Debit"].Index || e.Col == fgGLAllocation.Cols["Credit"].Index)
			{
				string Where	= string.Empty;
			
				foreach (frmAddBillAdjustmentDS.PaymentDetailsRow Row in this.frmAddBillAdjustmentDS.PaymentDetails)
				{
					// Rows with no item chosen yet are left out of the filter.
					if (Row.RowState != DataRowState.Deleted && !Row.IsNull("ItemID"))
					{
						StringEx.Append(ref Where, "ID = '" + Row.ItemID +"'", " OR ", false);
					}
				}
			
				switch (State)
				{
					case States.NewBillAdjustment:
					case States.EditBillAdjustment:
						// For bills only the Debit column is checked here.
						if (ConvertEx.ToDecimal(fgGLAllocation[e.Row, "Debit"]) < 0)
						{
							MessageBox.Show(this, "You may only enter a positive amount.");
					
							e.Cancel = true;
					
							return;
						}
					
						// This cap is the sum of Credit posted to the account by the allocated bills.
						Credit = Utils.DecimalValue("SELECT SUM(CompanyDivisionAccountJournal.Credit) AS Total FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN MemberBills ON CompanyDivisionAccountJournal.ItemID = MemberBills.ID WHERE (" + Where.Replace("ID", "MemberBills.ID") + ") AND CompanyDivisionAccounts.ID = '" + fgGLAllocation[e.Row, "CompanyDivisionAccountID"]  + "'", con);
					
						if (ConvertEx.ToDecimal(fgGLAllocation[e.Row, "Debit"]) > Credit)
						{
							MessageBox.Show(this, "You cannot enter more than was allocated to that G/L account by all of the Bills assigned in the Adjustment Allocation Section (" + Credit.ToString("c")  + ")");
					
							e.Cancel = true;
					
							return;
						}
						break;

					case States.NewBillAdjustmentAdjustment:
					case States.EditBillAdjustmentAdjustment:
						// The edited column is checked, since both columns are visible for
						// adjustments of adjustments.
						if (ConvertEx.ToDecimal(fgGLAllocation[e.Row, e.Col]) < 0)
						{
							MessageBox.Show(this, "You may only enter a positive amount.");
					
							e.Cancel = true;
					
							return;
						}
					
						// A line holds one side only; the cell just edited is reset to zero and
						// the totals are left as they were.
						if (Math.Abs(ConvertEx.ToDecimal(fgGLAllocation[e.Row, "Credit"])) > 0 && (Math.Abs(ConvertEx.ToDecimal(fgGLAllocation[e.Row, "Debit"])) > 0))
						{
							MessageBox.Show(this, "You may only enter a debit OR a credit, not both.");

							fgGLAllocation[e.Row, e.Col] = 0;

							return;
						}
					
						// A Debit is capped by the credits the allocated payments posted to this
						// account, and a Credit by their debits, so each line can at most reverse
						// what was posted.
						if (e.Col == fgGLAllocation.Cols["Debit"].Index)
						{
							Debit = Utils.DecimalValue("SELECT SUM(Credit) FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE (" + Where.Replace("ID", "Payments.ID") + ") AND CompanyDivisionAccounts.ID = '" + fgGLAllocation[e.Row, "CompanyDivisionAccountID"]  + "'", con);
					
							if (ConvertEx.ToDecimal(fgGLAllocation[e.Row, "Debit"]) > Debit)
							{
								MessageBox.Show(this, "You cannot enter more than was allocated to that G/L account by all of the Adjustments assigned in the Adjustment Allocation Section (" + Debit.ToString("c")  + ")");
					
								e.Cancel = true;
					
								return;
							}
						}
						else
						{
							Credit = Utils.DecimalValue("SELECT SUM(Debit) FROM CompanyDivisionAccountJournal INNER JOIN CompanyDivisionAccounts ON CompanyDivisionAccountJournal.CompanyDivisionAccountID = CompanyDivisionAccounts.ID INNER JOIN Payments ON CompanyDivisionAccountJournal.ItemID = Payments.ID WHERE (" + Where.Replace("ID", "Payments.ID") + ") AND CompanyDivisionAccounts.ID = '" + fgGLAllocation[e.Row, "CompanyDivisionAccountID"]  + "'", con);
					
							if (ConvertEx.ToDecimal(fgGLAllocation[e.Row, "Credit"]) > Credit)
							{
								MessageBox.Show(this, "You cannot enter more than was allocated to that G/L account by all of the Adjustments assigned in the Adjustment Allocation Section (" + Credit.ToString("c")  + ")");
					
								e.Cancel = true;
					
								return;
							}
						}
						break;
				}
				GetTotals();
			}
		
			Change();
		}

		/// <summary>
		/// The amount stays locked until an item is chosen, because the cap check after the edit
		/// reads that item's ID.
		/// </summary>
		private void fgAllocation_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == fgAllocation.Cols["Amount"].Index && Validation.Null(fgAllocation[e.Row, "ItemID"]))
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Debit and Credit stay locked until an account is chosen, because the cap query needs it.
		/// </summary>
		private void fgGLAllocation_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if (e.Col == fgGLAllocation.Cols["Debit"].Index || e.Col == fgGLAllocation.Cols["Credit"].Index)
			{
				if (Validation.Null(fgGLAllocation[e.Row, "CompanyDivisionAccountID"]))
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Opens the type editor for the current State's category, then reloads the type list so
		/// types added there can be picked at once.
		/// </summary>
		private void btnPaymentTypeNew_Click(object sender, System.EventArgs e)
		{
			frmOptions Dialog = null;
		
			switch (State)
			{
				case States.NewBillAdjustment:
				case States.EditBillAdjustment:
					Dialog = new frmOptions("Accounting\\A/P\\Bill Adjustment Types");
					break;
		
				case States.NewBillAdjustmentAdjustment:
				case States.EditBillAdjustmentAdjustment:
					Dialog = new frmOptions("Accounting\\A/P\\Bill Adjustment Types\\Adjustments of Bill Adjustments");
					break;
			};
		
			// Dialog stays null only when State is none of the four values handled above.
			if (Dialog == null) {return;}
			
			Dialog.ShowDialog(this);
		
			switch (State)
			{
				case States.NewBillAdjustment:
				case States.EditBillAdjustment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 103");
					break;

				case States.NewBillAdjustmentAdjustment:
				case States.EditBillAdjustmentAdjustment:
					Common.FillDropDownList(ref cboPaymentType, "PaymentTypes", "ID", "Name", "ItemType = 104");
					break;
			};
		}
	}
}
