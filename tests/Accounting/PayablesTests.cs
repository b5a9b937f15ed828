using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class PayablesTests : AccountingTest
	{
		public PayablesTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// A bill opened while the General Ledger is maximized opens maximized too; edited, it shows Save and Cancel where
		/// Close stood, in its bottom right corner: Mono leaves the hidden pair where it was before the bill was maximized.
		/// </summary>
		[Fact]
		public void BillOpenedMaximizedShowsSaveAndCancelInItsCorner()
		{
			// The main window, an MDI parent, with the General Ledger maximized in it.
			Form main = Open(new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1200, 900) });
			frmAP ledger = Open(new frmAP { MdiParent = main });
			ledger.WindowState = FormWindowState.Maximized;
			// The supplier's New Bill, as its A/P tab opens it.
			frmAddMemberBill bill = Open(new frmAddMemberBill(Books.Member("Paper Supplier", 1), true) { MdiParent = main });
			System.Drawing.Point close = Get<Control>(bill, "btnClose").Location;
			Get<TextBoxEx>(bill, "txtNote").Text = "Paper";
			Call(bill, "Change");
			Control save = Get<Control>(bill, "btnSave"), cancel = Get<Control>(bill, "btnCancel");
			Assert.Equal(close, cancel.Location);
			Assert.Equal(new System.Drawing.Point(cancel.Left - 2 - save.Width, cancel.Top), save.Location);
		}

		[Fact]
		public void SupplierBillIsPostedAndThenPaid()
		{
			Guid supplier = Books.Member("Paper Supplier", 1);

			// The supplier's "New Bill".
			frmAddMemberBill bill = Open(new frmAddMemberBill(supplier, true));
			Guid billID = (Guid)Get<DataBinding>(bill, "dataBinding").ID;
			Get<TextBoxEx>(bill, "txtBillNo").Text = "B-100";
			C1FlexGrid details = Get<C1FlexGrid>(bill, "fgDetails");
			Click(bill, "btnNew");
			Type(details, details.Row, "Product", "Paper");
			Type(details, details.Row, "Units", 10);
			Type(details, details.Row, "Cost", 5);
			Type(details, details.Row, "CompanyDivisionAccountID", Books.Purchases);
			Get<CheckBoxXP>(bill, "chkComplete").CheckState = CheckState.Checked;
			Assert.True(Save(bill));

			Assert.Equal(50m, SQLUtils.DecimalValue("MemberBills", "GrandTotal", billID));
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + billID + "' AND CompanyDivisionAccountID = '" + Books.Purchases + "'"));
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + billID + "' AND CompanyDivisionAccountID = '" + Books.AP + "'"));

			// The supplier's ledger: the bill chosen, "New Payment".
			frmAddAPPayment payment = Open(new frmAddAPPayment(supplier, frmAddAPPayment.StateTypes.NewPayment, new[] { billID }));
			Guid paymentID = (Guid)Get<DataBinding>(payment, "dataBinding").ID;
			Get<ComboBoxEx>(payment, "cboPaymentType").Value = Books.SupplierCheque;
			Get<TreeCombo>(payment, "tcWithdrawFrom").Value = Books.Bank;
			Call(payment, "Change");
			Assert.True(Save(payment));

			Assert.Equal(0m, SQLUtils.DecimalValue("SELECT dbo.BillBalance('" + billID + "', '9999-01-01')"));
			Assert.Equal(50m, SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + paymentID + "' AND CompanyDivisionAccountID = '" + Books.Bank + "'"));
			Assert.Equal(0m, Division.AccountBalance(Books.AP));
		}

		[Fact]
		public void BillPaymentsAllocationIsDeletedBesideAnOlderOne()
		{
			Guid supplier = Books.Member("Allocated Supplier", 1);
			Guid[] bills = { Guid.NewGuid(), Guid.NewGuid() };
			foreach (Guid bill in bills)
				office.Execute("INSERT INTO MemberBills (ID, CompanyDivisionID, MemberID, BillDate, GrandTotal, Complete, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, 20, 1, @p4)",
					bill, User.CompanyDivisionID, supplier, DateTime.Today, User.UserID);

			// The supplier's ledger: both bills chosen, "New Payment"; the first allocation dated yesterday, the second deleted.
			frmAddAPPayment frm = Open(new frmAddAPPayment(supplier, frmAddAPPayment.StateTypes.NewPayment, bills));
			Guid payment = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<ComboBoxEx>(frm, "cboPaymentType").Value = Books.SupplierCheque;
			Get<TreeCombo>(frm, "tcWithdrawFrom").Value = Books.Bank;
			C1FlexGrid allocations = Get<C1FlexGrid>(frm, "fgBills");
			allocations[allocations.FindRow(bills[0], 1, allocations.Cols["ItemID"].Index, false), "Date"] = DateTime.Today.AddDays(-1);
			for (int i = 1; i < allocations.Rows.Count; i++)
				allocations.Rows[i].Selected = bills[1].Equals(allocations[i, "ItemID"]);
			Click(frm, "btnDeleteBillItem");
			Call(frm, "Change");
			Assert.True(Save(frm));
			Assert.Equal(1, SQLUtils.IntValue("SELECT COUNT(*) FROM PaymentDetails WHERE PaymentID = '" + payment + "'"));
			Assert.Equal(1, SQLUtils.IntValue("SELECT COUNT(*) FROM PaymentDetails WHERE PaymentID = '" + payment + "' AND ItemID = '" + bills[0] + "'"));
		}
	}
}
