/*
 * Exercises the General Ledger forms: balanced transfers, an account's listing with its running
 * balance, and the Edit, Delete and reconcile actions on a listed entry. Most tests insert their
 * rows straight into the database. They then call Ledger, which opens frmAP, selects the account
 * by ID and runs Search, so that fgAP lists that account's entries. DeleteFromLedger builds on
 * Ledger: it picks an entry by its listed ID and presses Delete. Results are checked by querying
 * the tables that each action should change.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class LedgerTests : AccountingTest
	{
		public LedgerTests(Office office) : base(office)
		{
		}

		[Fact]
		public void TransferIsRefusedUntilItsDebitsAndCreditsBalance()
		{
			Books books = Books;
			// The General Ledger's "Transfer".
			frmAddJournalEntry frm = Open(new frmAddJournalEntry());
			// The entry's ID is read before any save, so the refused save can be shown to have
			// written nothing under it.
			Guid entry = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			C1FlexGrid details = Get<C1FlexGrid>(frm, "fgDetails");
			Click(frm, "btnNew");
			Type(details, details.Row, "AccountID", books.Bank);
			Type(details, details.Row, "Debit", 100);
			Click(frm, "btnNew");
			Type(details, details.Row, "AccountID", books.Equity);
			// Debits of 100 against credits of 90 leave the entry out of balance.
			Type(details, details.Row, "Credit", 90);

			Assert.False(Save(frm));
			// A refused save writes neither the entry nor any journal lines.
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM JournalEntries WHERE ID = '" + entry + "'"));
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM CompanyDivisionAccountJournal WHERE ItemID = '" + entry + "'"));

			// The current row is still the Equity line, so raising its credit to 100 balances the
			// entry.
			Type(details, details.Row, "Credit", 100);
			Assert.True(Save(frm));
			Assert.Equal(100m, SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + entry + "' AND CompanyDivisionAccountID = '" + books.Bank + "'"));
			Assert.Equal(100m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + entry + "' AND CompanyDivisionAccountID = '" + books.Equity + "'"));
		}

		/// <summary>
		/// The General Ledger with an account's entries listed, as its Search button lists them.
		/// </summary>
		frmAP Ledger(Guid account)
		{
			frmAP frm = Open(new frmAP());
			C1FlexGrid accounts = Get<C1FlexGrid>(frm, "fgAccounts");
			// The account is found by its ID in the accounts grid and selected, so that Search
			// lists it.
			accounts.Select(accounts.FindRow(account, 1, accounts.Cols["ID"].Index, false), 1);
			Click(frm, "btnSearch");
			return frm;
		}

		[Fact]
		public void LedgerRunningBalanceStartsFromTheBalanceForward()
		{
			// A cash account opened last month with 100.00, and a manual entry of 30.00 into it today.
			Guid cash = Guid.NewGuid(), entry = Guid.NewGuid();
			// The account opened a month ago with a balance of 100, so that opening balance comes
			// before today's entry.
			office.Execute("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, AccountNo, Name, Type, OpeningBalance, OpeningDate, ModifiedByID) VALUES (@p0, @p1, '1030', 'Petty Cash', 0, 100, @p2, @p3)",
				cash, User.CompanyDivisionID, DateTime.Today.AddMonths(-1), User.UserID);
			office.Execute("INSERT INTO JournalEntries (ID, CompanyDivisionID, Date, Note, ModifiedByID) VALUES (@p0, @p1, @p2, 'Float', @p3)", entry, User.CompanyDivisionID, DateTime.Today, User.UserID);
			// The journal line credits the new account with 30 on the manual entry.
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Credit, Date, ModifiedByID) VALUES (@p0, @p1, 4, 30, @p2, @p3)", cash, entry, DateTime.Today, User.UserID);

			C1FlexGrid items = Get<C1FlexGrid>(Ledger(cash), "fgAP");
			// Row 1 is the balance brought forward: the opening 100.
			Assert.Equal("Balance Forward", items[1, "Name"]);
			Assert.Equal(100m, Convert.ToDecimal(items[1, "Balance"]));
			Assert.Equal(entry, items[2, "ID"]);
			// The entry's row adds its 30 credit to that: 100 + 30 = 130.
			Assert.Equal(130m, Convert.ToDecimal(items[2, "Balance"]));
		}

		/// <summary>
		/// The account's entries in the General Ledger; the entry listed under the ID chosen, "Delete".
		/// </summary>
		void DeleteFromLedger(Guid account, Guid listed, string what)
		{
			frmAP frm = Ledger(account);
			C1FlexGrid items = Get<C1FlexGrid>(frm, "fgAP");
			// FindRow returns -1 when the ID is not listed. Row 0 is the grid's fixed header, so a
			// real match is above 0.
			int row = items.FindRow(listed, 1, items.Cols["ID"].Index, false);
			Assert.True(row > 0, what + " is not listed");
			items.Select(row, 1);
			Click(frm, "btnAPDelete");
		}

		[Fact]
		public void OrderDeletedFromTheLedgerIsDeleted()
		{
			Guid customer = Books.Member("Ordering Customer", 4), order = Guid.NewGuid();
			office.Execute("INSERT INTO MemberOrders (ID, CompanyDivisionID, MemberID, EnteredBy, OrderDate, OrderNo, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p4, 1, @p3)",
				order, User.CompanyDivisionID, customer, User.UserID, DateTime.Today);
			// The order appears in the ledger only through this journal line on receivables.
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Credit, ModifiedByID) VALUES (@p0, @p1, 0, 40, @p2)", Books.AR, order, User.UserID);

			// The receivables account's entries; the order's entry chosen, "Delete".
			DeleteFromLedger(Books.AR, order, "The order");
			// Deleting the order's entry removes the order row itself.
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM MemberOrders WHERE ID = '" + order + "'"));
		}

		[Fact]
		public void InventoryEntryDeletedFromTheLedgerDeletesItsManifestLine()
		{
			Guid shipment = Guid.NewGuid(), line = Guid.NewGuid();
			office.Execute("INSERT INTO ShipmentManifest (ID, ShipmentID, ProductID, Units, ModifiedByID) VALUES (@p0, @p1, @p2, 2, @p3)", line, shipment, Books.Widget, User.UserID);
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Debit, ModifiedByID) VALUES (@p0, @p1, 2, 60, @p2)", Books.Purchases, line, User.UserID);

			// The purchases account's entries; the manifest line's entry (listed by its shipment) chosen, "Delete".
			DeleteFromLedger(Books.Purchases, shipment, "The manifest line");
			// Deleting the manifest line's entry removes the line from ShipmentManifest.
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM ShipmentManifest WHERE ID = '" + line + "'"));
		}

		[Fact]
		public void PaymentIsReconciledFromTheMenuOfItsEntryInTheLedger()
		{
			Guid supplier = Books.Member("Reconciled Supplier", 1), payment = Guid.NewGuid();
			// A cheque to a supplier drawn on the bank, not yet reconciled.
			office.Execute("INSERT INTO Payments (ID, PaymentTypeID, MemberID, UserID, DateOfPayment, EntryDate, Amount, Status, CompanyDivisionID, ModifiedByID) " +
				"VALUES (@p0, @p1, @p2, @p3, @p4, @p4, 75, 0, @p5, @p3)", payment, Books.SupplierCheque, supplier, User.UserID, DateTime.Today, User.CompanyDivisionID);
			// A debit of 75 on the bank lists the payment among the bank's entries.
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Debit, ModifiedByID) VALUES (@p0, @p1, 1, 75, @p2)", Books.Bank, payment, User.UserID);

			// The bank's entries; the payment's row right-clicked and "Set Status: Reconciled" chosen in the menu it opens.
			frmAP frm = Ledger(Books.Bank);
			C1FlexGrid items = Get<C1FlexGrid>(frm, "fgAP");
			int row = items.FindRow(payment, 1, items.Cols["ID"].Index, false), y = 0;
			Assert.True(row > 0, "The payment is not listed");
			// This scans down at x = 5, one pixel at a time, until the hit row is the payment's
			// row, giving a y that lands on it. If no pixel hits that row, y ends at the grid's
			// height.
			while (y < items.Height && items.HitTest(5, y).Row != row)
				y++;
			ContextMenu menu = Get<ContextMenu>(frm, "mnuPopup");
			MenuItem reconcile = Get<MenuItem>(frm, "mnuReconcile");
			bool offered = false;
			// The menu runs modally; once it is up, the item is chosen as a click on it does (Mono's menu tracker).
			menu.Popup += delegate
			{
				// BeginInvoke defers the choice until the menu's modal loop is running, so the
				// choice executes inside that loop and not before the menu shows.
				frm.BeginInvoke((MethodInvoker)delegate
				{
					// Whether Reconcile is visible is recorded before it is run, for the assertion
					// below.
					offered = reconcile.Visible;
					// The menu's non-public Tracker and its ExecFocusedItem method are reached by
					// reflection to run the item as a click on it would.
					object tracker = typeof(Menu).GetProperty("Tracker", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);
					tracker.GetType().GetMethod("ExecFocusedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tracker, new object[] { menu, reconcile });
				});
			};
			// A right-button mouse-up on the found row opens the popup.
			Call(items, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 5, y, 0));
			// Events lets the deferred choice run.
			Events();

			Assert.True(offered, "Reconcile is not offered");
			// The payment, inserted with Status 0, now has Status 1.
			Assert.Equal(1, SQLUtils.IntValue("Payments", "Status", payment));
		}

		[Fact]
		public void LedgerEntryOfAPostedInvoiceOpensTheInvoice()
		{
			Guid customer = Books.Member("Ledger Customer", 4);
			Guid invoice = Books.Invoice(customer, 120m);

			// The receivables account's entries; the invoice's entry chosen, "Edit".
			frmAP frm = Ledger(Books.AR);
			C1FlexGrid items = Get<C1FlexGrid>(frm, "fgAP");
			int row = items.FindRow(invoice, 1, items.Cols["ID"].Index, false);
			Assert.True(row > 0, "The invoice is not listed");
			items.Select(row, 1);
			// Answer receives the dialog that the Edit click opens and checks it in the second
			// delegate. Closing the dialog lets the click return.
			Answer<frmAddInvoice>(() => Click(frm, "btnAPEdit"), dialog =>
			{
				Assert.Equal(invoice, Get<DataBinding>(dialog, "dataBinding").ID);
				// The invoice's customer shows in cboTo.
				Assert.Equal(customer, Get<SearchCombo>(dialog, "cboTo").Value);
				// The number label shows the stored Invoice# as text.
				Assert.Equal(Convert.ToString(SQLUtils.Value("SELECT [Invoice#] FROM Invoices WHERE ID = '" + invoice + "'")), Get<Label>(dialog, "lblInvoiceNo").Text);
				// A posted invoice opens locked.
				Assert.Equal(CheckState.Checked, Get<CheckBoxXP>(dialog, "chkComplete").CheckState);
				dialog.Close();
			});
		}
	}
}
