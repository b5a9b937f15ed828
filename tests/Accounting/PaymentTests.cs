/*
 * Customer payments are entered through the payment form as a user would, and the test then checks
 * what was stored: rows in Payments, PaymentDetails and the account journal, plus invoice balances
 * from database functions. Each test creates its own customer and invoices through Books, so the
 * test reads only its own rows. A payment's ID is read from the form's data binding before it is
 * saved, and later queries use that ID. Dialogs that a click opens are filled in by the callback
 * passed to Answer.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class PaymentTests : AccountingTest
	{
		public PaymentTests(Office office) : base(office)
		{
		}

		[Fact]
		public void PaymentAllocatedToTwoInvoicesPaysBothOff()
		{
			Guid customer = Books.Member("Payment Customer", 4);
			// Both invoices are fully allocated, so the payment should come to 100 + 60 = 160.
			Guid first = Books.Invoice(customer, 100m), second = Books.Invoice(customer, 60m);

			// The ledger: both invoices chosen, "New Payment".
			frmAddPayment frm = Open(new frmAddPayment(customer, frmAddPayment.StateTypes.NewPayment, new[] { first, second }));
			// The ID is known before Save, so the queries after Save can find the payment and its
			// allocations by it.
			Guid payment = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<ComboBoxEx>(frm, "cboPaymentType").Value = Books.Cheque;
			Get<TextBoxEx>(frm, "txtCheckNo").Text = "1001";
			Call(frm, "Change");
			Assert.True(Save(frm));

			Assert.Equal(160m, SQLUtils.DecimalValue("Payments", "Amount", payment));
			// TotalAllocated equals Amount when the whole 160 is spread over the two invoices and
			// nothing is left unallocated.
			Assert.Equal(160m, SQLUtils.DecimalValue("Payments", "TotalAllocated", payment));
			// Each invoice's allocation is looked up by its ItemID, so the order of the rows
			// returned does not matter.
			DataTable details = SQLUtils.DataTable("SELECT ItemID, Amount FROM PaymentDetails WHERE PaymentID = '" + payment + "'");
			Assert.Equal(100m, details.Select("ItemID = '" + first + "'")[0]["Amount"]);
			Assert.Equal(60m, details.Select("ItemID = '" + second + "'")[0]["Amount"]);
			Assert.Equal(0m, SQLUtils.DecimalValue("SELECT dbo.InvoiceBalanceWithPD('" + first + "')"));
			Assert.Equal(0m, SQLUtils.DecimalValue("SELECT dbo.InvoiceBalanceWithPD('" + second + "')"));
		}

		[Fact]
		public void AllocationsDeletedOneAfterTheOtherAreNotSaved()
		{
			Guid customer = Books.Member("Deleting Customer", 4);
			// There are three invoices (100, 60 and 30), so two allocations can be deleted one
			// after the other and one kept.
			Guid first = Books.Invoice(customer, 100m), second = Books.Invoice(customer, 60m), third = Books.Invoice(customer, 30m);
			frmAddPayment frm = Open(new frmAddPayment(customer, frmAddPayment.StateTypes.NewPayment, new[] { first, second, third }));
			Guid payment = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<ComboBoxEx>(frm, "cboPaymentType").Value = Books.Cheque;
			Call(frm, "Change");
			Assert.True(Save(frm));
			frm.Close();
			// The form writes no entry date on its allocations; the first one's was entered yesterday.
			office.Execute("UPDATE PaymentDetails SET EntryDate = @p0 WHERE ItemID = @p1", DateTime.Today.AddDays(-1), first);

			// The payment opened again, the second invoice's allocation chosen and deleted, then the third's.
			frm = Open(new frmAddPayment(payment));
			C1FlexGrid allocations = Get<C1FlexGrid>(frm, "fgAllocations");
			foreach (Guid invoice in new[] { second, third })
			{
				// Row 0 is the grid's header. Each pass selects only the matching invoice's row
				// and clears the rest, so a row selected on the first pass is not deleted again on
				// the second.
				for (int i = 1; i < allocations.Rows.Count; i++)
					allocations.Rows[i].Selected = invoice.Equals(allocations[i, "ItemID"]);
				Click(frm, "btnDelete");
			}
			Assert.True(Save(frm));

			DataTable details = SQLUtils.DataTable("SELECT ItemID FROM PaymentDetails WHERE PaymentID = '" + payment + "'");
			// The sequence has to hold exactly one ItemID, the first invoice's; any other row left
			// over fails the test.
			Assert.Equal(new object[] { first }, details.Rows.Cast<DataRow>().Select(r => r["ItemID"]));
		}

		[Fact]
		public void PaymentAllocatedOnTheDialogsNewLinePaysTheInvoice()
		{
			Guid customer = Books.Member("New Line Customer", 4);
			Guid invoice = Books.Invoice(customer, 80m);

			// The ledger's "New Payment" with no invoice chosen; the allocation's New, the invoice picked and its amount.
			frmAddPayment frm = Open(new frmAddPayment(customer, frmAddPayment.StateTypes.NewPayment, new Guid[0]));
			Get<ComboBoxEx>(frm, "cboPaymentType").Value = Books.Cheque;
			Get<NumberEditor>(frm, "txtAmount").Value = 80m;
			Call(frm, "Change");
			C1FlexGrid allocations = Get<C1FlexGrid>(frm, "fgAllocations");
			Click(frm, "btnNew");
			// The values are typed into the grid's current row, which is the row that New added.
			Type(allocations, allocations.Row, "ItemID", invoice);
			Type(allocations, allocations.Row, "Amount", 80);
			Assert.True(Save(frm));

			Assert.Equal(0m, SQLUtils.DecimalValue("SELECT dbo.InvoiceBalanceWithPD('" + invoice + "')"));
		}

		/// <summary>
		/// A letter typed on a payment's allocation cell goes to the grid, which opens the cell's edit with it, as in C1's
		/// grid; the main window does not take it as its menu's mnemonic ("T" opened Tools).
		/// </summary>
		[Fact]
		public void LetterTypedOnAnAllocationCellEditsIt()
		{
			Guid customer = Books.Member("Typing Customer", 4);
			Guid invoice = Books.Invoice(customer, 40m);
			// The main window is opened so its menu exists and could take the letter as a
			// mnemonic.
			frmMain main = Open(new frmMain());
			// The ledger's "New Payment" opens in the main window.
			frmAddPayment frm = new frmAddPayment(customer, frmAddPayment.StateTypes.NewPayment, new[] { invoice }) { MdiParent = main };
			Open(frm);
			C1FlexGrid allocations = Get<C1FlexGrid>(frm, "fgAllocations");
			allocations.Select(1, allocations.Cols["Amount"].Index);
			allocations.Focus();

			// The key as the message loop hands it on: first to the window's keys, then to the grid.
			Message key = Message.Create(allocations.Handle, 0x102, (IntPtr)'T', IntPtr.Zero);
			// False means no window or menu took the key while it was being pre-processed, so it
			// goes on to the grid's own WndProc.
			Assert.False(allocations.PreProcessMessage(ref key), "The window took the key");
			Call(allocations, "WndProc", key);
			Assert.Equal("T", allocations.Editor.Text);
		}

		[Fact]
		public void UndepositedPaymentsAreDepositedToTheBank()
		{
			Guid customer = Books.Member("Deposit Customer", 4);
			Guid[] payments = { Guid.NewGuid(), Guid.NewGuid() };
			// Two undeposited payments of 120 and 80 are inserted directly. @p4 is used for both
			// dates and @p3 for both user columns.
			foreach (object[] p in new[] { new object[] { payments[0], 120m }, new object[] { payments[1], 80m } })
				office.Execute("INSERT INTO Payments (ID, PaymentTypeID, MemberID, UserID, DateOfPayment, EntryDate, Amount, Status, DepositAccountID, CompanyDivisionID, ModifiedByID) " +
					"VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5, 0, @p6, @p7, @p3)", p[0], Books.Cheque, customer, User.UserID, DateTime.Today, p[1], Books.Bank, User.CompanyDivisionID);
			// The total is read before the deposit, so the final check is a drop of 200 whatever
			// other payments the office already holds.
			decimal undeposited = clsEvolution.ReturnUndepositedFunds(User.CompanyDivisionID);

			// The General Ledger: Undeposited Funds, the two payments chosen, "Deposit".
			frmAP frm = Open(new frmAP());
			C1FlexGrid accounts = Get<C1FlexGrid>(frm, "fgAccounts");
			for (int r = 1; r < accounts.Rows.Count; r++)
				if (Convert.ToInt32(accounts[r, "Type"]) == 500)
					accounts.Select(r, 1);
			// Search loads the selected account's items into the fgAP grid.
			Click(frm, "btnSearch");
			C1FlexGrid items = Get<C1FlexGrid>(frm, "fgAP");
			for (int r = 1; r < items.Rows.Count; r++)
				items.Rows[r].Selected = Array.IndexOf(payments, items[r, "ID"]) >= 0;
			// The handler runs after the rows are selected in code and before Deposit is clicked.
			Call(frm, "fgAP_AfterSelChange", items, null);
			Answer<frmAPSelectAccount>(() => Click(frm, "btnDeposit"), dialog =>
			{
				Get<ComboBoxEx>(dialog, "cboAccounts").Value = Books.Bank;
				Call(dialog, "Change");
				Get<HiButton>(dialog, "btnSave").RaiseClick();
			});

			foreach (Guid p in payments)
			{
				// The payments were inserted with Status 0; after the deposit each one is expected
				// to be 1.
				Assert.Equal(1, SQLUtils.IntValue("Payments", "Status", p));
				Assert.Equal(SQLUtils.DecimalValue("Payments", "Amount", p), SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + p + "' AND CompanyDivisionAccountID = '" + Books.Bank + "'"));
			}
			Assert.Equal(undeposited - 200m, clsEvolution.ReturnUndepositedFunds(User.CompanyDivisionID));
		}

		[Fact]
		public void PartOfAPaymentIsHeldInTrust()
		{
			Guid customer = Books.Member("Trust Customer", 4);
			Guid invoice = Books.Invoice(customer, 100m);

			// The ledger: the invoice chosen, "New Payment" of 150.00; the payment's trust button, 50.00 deposited in trust.
			frmAddPayment frm = Open(new frmAddPayment(customer, frmAddPayment.StateTypes.NewPayment, new[] { invoice }));
			Guid payment = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<ComboBoxEx>(frm, "cboPaymentType").Value = Books.Cheque;
			// Of the 150, 100 goes to the invoice, so 50 is left for the trust entry.
			Get<NumberEditor>(frm, "txtAmount").Value = 150m;
			Call(frm, "Change");
			Answer<frmAddTrustEntry>(() => Click(frm, "btnTrustEdit"), dialog =>
			{
				Get<TextBoxEx>(dialog, "txtDepositNote").Text = "Held for the next order";
				Get<NumberEditor>(dialog, "txtDepositAmount").Value = 50m;
				Click(dialog, "btnAdd");
				Get<HiButton>(dialog, "btnSave").RaiseClick();
			});
			Assert.Equal(50m, Convert.ToDecimal(Get<NumberEditor>(frm, "txtTrust").Value));
			// Remaining is 150 - 100 - 50 = 0 once the trust amount is entered.
			Assert.Equal(0m, Convert.ToDecimal(Get<NumberEditor>(frm, "txtTotalRemaining").Value));
			Assert.True(Save(frm));

			// The trust account's journal row for this payment: 50 credited, nothing debited, and
			// the note from the dialog.
			DataRow trust = SQLUtils.DataTable("SELECT Credit, Debit, Note FROM CompanyDivisionAccountJournal WHERE ItemID = '" + payment + "' AND CompanyDivisionAccountID = '" + Books.Trust + "'").Rows[0];
			Assert.Equal(new object[] { 50m, 0m, "Held for the next order" }, trust.ItemArray);
			Assert.Equal(0m, SQLUtils.DecimalValue("SELECT dbo.InvoiceBalanceWithPD('" + invoice + "')"));
		}
	}
}
