/*
 * Posts invoices, invoice adjustments and refunds through their forms, then checks the totals,
 * journal lines and customer balances they leave behind. Each test makes a customer with
 * Books.Member, fills the form's grids by column name, saves, and reads
 * CompanyDivisionAccountJournal rows by item ID and account. CreditNoteOf50 is shared by the
 * adjustment tests: it credits 50 against one invoice and returns the adjustment's ID, which the
 * reversal forms then take as their source. Refusals are checked either by Save returning false or
 * by an exception that carries the message box's text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class InvoiceTests : AccountingTest
	{
		public InvoiceTests(Office office) : base(office)
		{
		}

		[Fact]
		public void InvoiceOfTwoTaxedLinesIsPostedInBalanceAndOwedByTheCustomer()
		{
			Guid customer = Books.Member("Invoice Customer", 4);
			// The contact's "New Invoice" button.
			frmAddInvoice frm = Open(new frmAddInvoice(customer, true));
			// The invoice ID is read from the data binding before saving, because the Invoices row
			// and its journal lines are queried by it.
			Guid invoice = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			C1FlexGrid details = Get<C1FlexGrid>(frm, "fgDetails");
			Click(frm, "btnNew");
			Type(details, details.Row, "ProductID", Books.Widget);
			Type(details, details.Row, "Units", 2);
			Click(frm, "btnNew");
			Type(details, details.Row, "ProductID", Books.Gadget);
			Type(details, details.Row, "Units", 1);
			// chkComplete is set explicitly; the next test shows that a new invoice with it left
			// unset is refused.
			Get<CheckBoxXP>(frm, "chkComplete").CheckState = CheckState.Checked;
			Assert.True(Save(frm));

			// 2 x 100.00 + 50.00; GST 5% on both lines, PST 8% on the widgets only.
			DataRow row = SQLUtils.DataTable("SELECT SubTotal, Tax1, Tax2, GrandTotal, Complete, [Invoice#] FROM Invoices WHERE ID = '" + invoice + "'").Rows[0];
			// The subtotal is 2 × 100.00 + 50.00 = 250.00.
			Assert.Equal(250m, row["SubTotal"]);
			// GST of 12.50 (5% of 250) plus PST of 16.00 (8% of 200) makes 28.50. Only the sum is
			// checked, so this holds whichever column each tax is stored in.
			Assert.Equal(28.50m, (decimal)row["Tax1"] + (decimal)row["Tax2"]);
			// The grand total is 250.00 + 28.50.
			Assert.Equal(278.50m, row["GrandTotal"]);
			Assert.True((bool)row["Complete"]);
			// Saving a complete invoice gives it a number.
			Assert.NotEqual(DBNull.Value, row["Invoice#"]);

			// Journal lines are summed per account, so each account yields one row to look up.
			DataTable journal = SQLUtils.DataTable("SELECT CompanyDivisionAccountID, SUM(Debit) AS Debit, SUM(Credit) AS Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + invoice + "' GROUP BY CompanyDivisionAccountID");
			// As asserted, the sale is a debit of 250 on Sales and each tax is a debit on its
			// payable account, while the grand total is credited to receivables.
			Assert.Equal(250m, journal.Select("CompanyDivisionAccountID = '" + Books.Sales + "'")[0]["Debit"]);
			Assert.Equal(12.50m, journal.Select("CompanyDivisionAccountID = '" + Books.GSTPayable + "'")[0]["Debit"]);
			Assert.Equal(16.00m, journal.Select("CompanyDivisionAccountID = '" + Books.PSTPayable + "'")[0]["Debit"]);
			Assert.Equal(278.50m, journal.Select("CompanyDivisionAccountID = '" + Books.AR + "'")[0]["Credit"]);
			// The whole posting balances: 250 + 12.50 + 16.00 on the debit side equals the 278.50
			// credit.
			Assert.Equal(journal.Compute("SUM(Debit)", ""), journal.Compute("SUM(Credit)", ""));
			// The customer's balance equals the invoice's grand total.
			Assert.Equal(278.50m, Contact.Balance(customer));
		}

		[Fact]
		public void InvoiceSavedIncompleteIsPostedOnlyOnceItIsCompleted()
		{
			Guid customer = Books.Member("Later Customer", 4);
			frmAddInvoice frm = Open(new frmAddInvoice(customer, true));
			Guid invoice = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			C1FlexGrid details = Get<C1FlexGrid>(frm, "fgDetails");
			Click(frm, "btnNew");
			Type(details, details.Row, "ProductID", Books.Gadget);
			Type(details, details.Row, "Units", 1);
			CheckBoxXP complete = Get<CheckBoxXP>(frm, "chkComplete");
			// A new invoice has to be said to be complete or not before it is saved.
			Assert.False(Save(frm));
			complete.CheckState = CheckState.Unchecked;
			// Saved explicitly unchecked, the invoice is accepted.
			Assert.True(Save(frm));
			// An incomplete invoice writes no journal lines and leaves the customer owing nothing.
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM CompanyDivisionAccountJournal WHERE ItemID = '" + invoice + "'"));
			Assert.Equal(0m, Contact.Balance(customer));

			// The ledger's "Edit" on the invoice, completed.
			frm = Open(new frmAddInvoice(invoice));
			Get<CheckBoxXP>(frm, "chkComplete").CheckState = CheckState.Checked;
			// The check state is set in code, so the form's Change method is called directly
			// before Save.
			Call(frm, "Change");
			Assert.True(Save(frm));
			// Once completed, receivables are credited 50.00 plus 5% GST, which is 52.50. By the
			// first test's totals, gadgets bear no PST.
			Assert.Equal(52.50m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + invoice + "' AND CompanyDivisionAccountID = '" + Books.AR + "'"));
			Assert.Equal(52.50m, Contact.Balance(customer));
		}

		/// <summary>
		/// The ledger: the invoice chosen, "New Adjustment", a credit note of 50 against Sales, saved.
		/// </summary>
		Guid CreditNoteOf50(Guid customer, Guid invoice)
		{
			// The form opens in the NewInvoiceAdjustment state with the invoice as its only
			// source.
			frmAddInvoiceAdjustment adjustment = Open(new frmAddInvoiceAdjustment(customer, frmAddInvoiceAdjustment.States.NewInvoiceAdjustment, new[] { invoice }));
			Guid adjustmentID = (Guid)Get<DataBinding>(adjustment, "dataBinding").ID;
			Get<ComboBoxEx>(adjustment, "cboPaymentType").Value = Books.CreditNote;
			Get<NumberEditor>(adjustment, "txtAmount").Value = 50m;
			// The 50 is allocated on row 1, the chosen invoice, to match the amount in the header.
			Type(Get<C1FlexGrid>(adjustment, "fgAllocation"), 1, "Amount", 50);
			C1FlexGrid gl = Get<C1FlexGrid>(adjustment, "fgGLAllocation");
			Click(adjustment, "btnNewGLAllocation");
			// The account is typed as its displayed text, which is the account number and name.
			Type(gl, gl.Row, "CompanyDivisionAccountID", "4100: Sales");
			Type(gl, gl.Row, "Credit", 50);
			Assert.True(Save(adjustment));
			// The ID is read before the save and returned, so callers can query the adjustment's
			// journal lines or reverse it.
			return adjustmentID;
		}

		/// <summary>
		/// An invoice adjustment taken back by an adjustment of it: the receivables get back what the first one took, as a
		/// credit of that amount.
		/// </summary>
		[Fact]
		public void InvoiceAdjustmentTakenBackIsCreditedToTheReceivables()
		{
			Guid customer = Books.Member("Adjusted Customer", 4);
			Guid invoice = Books.Invoice(customer, 200m);
			Guid reversal = Guid.NewGuid();
			// A payment type named Reversal is inserted, so the reversal form has it to choose.
			office.Execute("INSERT INTO PaymentTypes (ID, Name, ItemType, ModifiedByID) VALUES (@p0, 'Reversal', 6, @p1)", reversal, User.UserID);
			Guid adjustmentID = CreditNoteOf50(customer, invoice);

			// The ledger: the adjustment chosen, "New Adjustment of an Adjustment".
			frmAddInvoiceAdjustment back = Open(new frmAddInvoiceAdjustment(customer, frmAddInvoiceAdjustment.States.NewInvoiceAdjustmentAdjustment, new[] { adjustmentID }));
			Guid backID = (Guid)Get<DataBinding>(back, "dataBinding").ID;
			Get<ComboBoxEx>(back, "cboPaymentType").Value = reversal;
			C1FlexGrid gl = Get<C1FlexGrid>(back, "fgGLAllocation");
			Click(back, "btnNewGLAllocation");
			Type(gl, gl.Row, "CompanyDivisionAccountID", "4100: Sales");
			Type(gl, gl.Row, "Debit", 50);
			Assert.True(Save(back));
			// The reversal credits receivables with the 50 that the credit note took from them.
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + backID + "' AND CompanyDivisionAccountID = '" + Books.AR + "'"));
			// On all other accounts the reversal nets a debit of 50, which balances the
			// receivables credit.
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT SUM(Debit) - SUM(Credit) FROM CompanyDivisionAccountJournal WHERE ItemID = '" + backID + "' AND CompanyDivisionAccountID <> '" + Books.AR + "'"));
		}

		/// <summary>
		/// An invoice adjustment of 50 taken back by 20: a second taking back opens with the 30 left, and more is refused.
		/// </summary>
		[Fact]
		public void InvoiceAdjustmentTakenBackTwiceIsTakenBackNoMoreThanItGave()
		{
			Guid customer = Books.Member("Twice Adjusted Customer", 4);
			Guid invoice = Books.Invoice(customer, 200m);
			Guid reversal = Guid.NewGuid();
			office.Execute("INSERT INTO PaymentTypes (ID, Name, ItemType, ModifiedByID) VALUES (@p0, 'Part Reversal', 6, @p1)", reversal, User.UserID);
			Guid adjustmentID = CreditNoteOf50(customer, invoice);

			frmAddInvoiceAdjustment back = Open(new frmAddInvoiceAdjustment(customer, frmAddInvoiceAdjustment.States.NewInvoiceAdjustmentAdjustment, new[] { adjustmentID }));
			Get<ComboBoxEx>(back, "cboPaymentType").Value = reversal;
			// The reversal amount is negative in both the allocation and the header, while the GL
			// line carries a positive debit of 20.
			Type(Get<C1FlexGrid>(back, "fgAllocation"), 1, "Amount", -20);
			Get<NumberEditor>(back, "txtAmount").Value = -20m;
			C1FlexGrid gl = Get<C1FlexGrid>(back, "fgGLAllocation");
			Click(back, "btnNewGLAllocation");
			Type(gl, gl.Row, "CompanyDivisionAccountID", "4100: Sales");
			Type(gl, gl.Row, "Debit", 20);
			Assert.True(Save(back));

			// A second reversal of the same credit note is opened.
			back = Open(new frmAddInvoiceAdjustment(customer, frmAddInvoiceAdjustment.States.NewInvoiceAdjustmentAdjustment, new[] { adjustmentID }));
			C1FlexGrid allocation = Get<C1FlexGrid>(back, "fgAllocation");
			// It opens with what is left to reverse: -50 + 20 = -30.
			Assert.Equal(-30m, Convert.ToDecimal(allocation[1, "Amount"]));
			// Typing -40 exceeds the -30 that remains. Events lets the grid's validation run, and
			// its message box surfaces as the expected exception.
			Exception refused = Assert.Throws<System.Reflection.TargetInvocationException>(() => { Type(allocation, 1, "Amount", -40); Events(); });
			Assert.StartsWith("Message box: The amount you entered is greater than the balance available on the adjustment.", refused.InnerException.Message);
		}

		[Fact]
		public void InvoiceAdjustmentThenARefundOfWhatItCredited()
		{
			Guid customer = Books.Member("Refund Customer", 4);
			Guid invoice = Books.Invoice(customer, 200m);

			// The ledger: the invoice chosen, "New Adjustment".
			Guid adjustmentID = CreditNoteOf50(customer, invoice);

			// The balance is the 200.00 invoiced less the 50.00 credit note.
			Assert.Equal(150m, Contact.Balance(customer));
			// The credit note debits receivables by 50 and credits Sales by 50.
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + adjustmentID + "' AND CompanyDivisionAccountID = '" + Books.AR + "'"));
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + adjustmentID + "' AND CompanyDivisionAccountID = '" + Books.Sales + "'"));

			// The ledger's "Refund" on the invoice: what was credited on it is paid back.
			frmAddRefund refund = Open(new frmAddRefund(invoice, customer));
			Get<ComboBoxEx>(refund, "cboPaymentType").Value = Books.SupplierCheque;
			Get<ComboBoxEx>(refund, "cboDepositAccount").Value = Books.Bank;
			Get<ComboBoxEx>(refund, "cboStatus").Value = 1;
			Get<NumberEditor>(refund, "txtAmount").Value = 50m;
			C1FlexGrid details = Get<C1FlexGrid>(refund, "fgDetails");
			// A line allocated and deleted again leaves the refund unallocated: it is refused.
			Click(refund, "btnNew");
			Type(details, details.Row, "Cost", 50);
			Click(refund, "btnDelete");
			Assert.False(Save(refund));
			Click(refund, "btnNew");
			Type(details, details.Row, "Product", "Widget returned");
			Type(details, details.Row, "CompanyDivisionAccountID", "5400: Purchases");
			// This line carries the 50 refunded and posts it to Purchases.
			Type(details, details.Row, "Cost", 50);
			// A line with no cost and no department.
			Click(refund, "btnNew");
			Type(details, details.Row, "Product", "Packing");
			Type(details, details.Row, "CompanyDivisionAccountID", "5400: Purchases");
			// The Packing line has no cost, so the refund still totals 50 and is accepted.
			Assert.True(Save(refund));

			// The refund is stored as a member bill linked to the invoice.
			DataRow bill = SQLUtils.DataTable("SELECT ID, GrandTotal, Complete FROM MemberBills WHERE InvoiceID = '" + invoice + "'").Rows[0];
			Assert.Equal(50m, bill["GrandTotal"]);
			// Both lines were entered without a department, and both are stored that way.
			Assert.Equal(2, SQLUtils.IntValue("SELECT COUNT(*) FROM MemberBillDetails WHERE MemberBillID = '" + bill["ID"] + "' AND CompanyDepartmentID IS NULL"));
			// The bill credits Purchases with the 50 from its costed line.
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + bill["ID"] + "' AND CompanyDivisionAccountID = '" + Books.Purchases + "'"));
			// The payment that settled the bill is found through PaymentDetails.
			Guid payment = (Guid)SQLUtils.Value("SELECT PaymentID FROM PaymentDetails WHERE ItemID = '" + bill["ID"] + "'");
			// The payment debits the bank account chosen in cboDepositAccount by 50.
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + payment + "' AND CompanyDivisionAccountID = '" + Books.Bank + "'"));
		}
	}
}
