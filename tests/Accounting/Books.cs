/*
 * Writes the accounting data the tests need straight into the office's database: nine accounts of
 * the current division, the division's default, A/R, A/P and trust accounts, two taxes, three
 * payment types and two taxed products. Every ID is a new Guid kept in a public field, so tests
 * refer to these rows through the fields instead of looking them up. The constructor writes all of
 * it at once, and Member and Invoice add rows afterwards. Rows are keyed on
 * User.CompanyDivisionID, User.CompanyID and User.UserID, so the user must be signed in before a
 * Books is made, as AccountingTest's constructor does.
 */
using System;
using Evolution.Tests.Library;

namespace Evolution.Tests.Accounting
{
	/// <summary>
	/// The office's books as its accountant sets them up in Company Setup and the product screens: a chart of accounts
	/// with the division's bank, trust, A/R and A/P accounts, two sales taxes, payment types and two products that carry them.
	/// </summary>
	public class Books
	{
		/// <summary>
		/// Account IDs, one for each row that the constructor's first loop inserts.
		/// </summary>
		public readonly Guid Bank = Guid.NewGuid(), AR = Guid.NewGuid(), AP = Guid.NewGuid(), GSTPayable = Guid.NewGuid(),
			PSTPayable = Guid.NewGuid(), Sales = Guid.NewGuid(), Purchases = Guid.NewGuid(), Equity = Guid.NewGuid(), Trust = Guid.NewGuid();
		/// <summary>
		/// GST is inserted at 0.05 and posts to GSTPayable; PST is inserted at 0.08 and posts to
		/// PSTPayable.
		/// </summary>
		public readonly Guid GST = Guid.NewGuid(), PST = Guid.NewGuid();
		/// <summary>
		/// Cheque and SupplierCheque share the name "Cheque" and differ only in ItemType, 1 against
		/// 100.
		/// </summary>
		public readonly Guid Cheque = Guid.NewGuid(), CreditNote = Guid.NewGuid(), SupplierCheque = Guid.NewGuid();
		/// <summary>Carries both taxes, at 100.00.</summary>
		public readonly Guid Widget = Guid.NewGuid();
		/// <summary>Carries GST only, at 50.00.</summary>
		public readonly Guid Gadget = Guid.NewGuid();
		/// <summary>
		/// Kept so that Product, Member and Invoice can still write through it after construction.
		/// </summary>
		readonly Office office;

		public Books(Office office)
		{
			this.office = office;
			Guid division = User.CompanyDivisionID;
			// Each entry holds ID, account number, name and Type. Type 1 is the value that
			// CompanySetupTests expects the division screen to save for "Liability", and it is the
			// Type given to the three liability accounts here.
			foreach (object[] a in new object[][] { new object[] { Bank, "1010", "Bank", 0 }, new object[] { Trust, "1020", "Trust Account", 0 }, new object[] { AR, "1100", "Accounts Receivable", 0 },
				new object[] { AP, "2100", "Accounts Payable", 1 }, new object[] { GSTPayable, "2310", "GST Payable", 1 }, new object[] { PSTPayable, "2320", "PST Payable", 1 },
				new object[] { Equity, "3000", "Owner's Equity", 2 }, new object[] { Sales, "4100", "Sales", 3 }, new object[] { Purchases, "5400", "Purchases", 4 } })
				office.Execute("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, AccountNo, Name, Type, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", a[0], division, a[1], a[2], a[3], User.UserID);
			// Points the division's defaults at accounts inserted just above, so it has to run
			// after the loop.
			office.Execute("UPDATE CompanyDivisions SET DefaultAccountID = @p0, ARAccountID = @p1, APAccountID = @p2, TrustAccountID = @p3 WHERE ID = @p4", Bank, AR, AP, Trust, division);
			office.Execute("INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, Amount, AccountID, ModifiedByID) VALUES (@p0, @p1, 'GST', 0.05, @p2, @p3)", GST, division, GSTPayable, User.UserID);
			office.Execute("INSERT INTO CompanyDivisionTaxes (ID, CompanyDivisionID, Name, Amount, AccountID, ModifiedByID) VALUES (@p0, @p1, 'PST', 0.08, @p2, @p3)", PST, division, PSTPayable, User.UserID);
			foreach (object[] t in new object[][] { new object[] { Cheque, "Cheque", 1 }, new object[] { CreditNote, "Credit Note", 2 }, new object[] { SupplierCheque, "Cheque", 100 } })
				office.Execute("INSERT INTO PaymentTypes (ID, Name, ItemType, ModifiedByID) VALUES (@p0, @p1, @p2, @p3)", t[0], t[1], t[2], User.UserID);
			// Widget carries both taxes, so a line of 2 units comes to 200.00, with 10.00 GST and
			// 16.00 PST.
			Product(Widget, "Widget", 100m, GST, PST);
			Product(Gadget, "Gadget", 50m, GST);
		}

		/// <summary>
		/// Each tax is linked to the product's ProductAccounting row and not to the product itself,
		/// so the accounting ID made here joins the accounting row to its tax rows.
		/// </summary>
		void Product(Guid id, string name, decimal price, params Guid[] taxes)
		{
			Guid accounting = Guid.NewGuid();
			office.Execute("INSERT INTO Products (ID, CompanyID, Model, Name, ModifiedByID) VALUES (@p0, @p1, @p2, @p2, @p3)", id, User.CompanyID, name, User.UserID);
			office.Execute("INSERT INTO ProductDivisionInfo (ProductID, CompanyDivisionID, RegionID, Model, Name, ListPrice, ModifiedByID) VALUES (@p0, @p1, 1033, @p2, @p2, @p3, @p4)", id, User.CompanyDivisionID, name, price, User.UserID);
			office.Execute("INSERT INTO ProductAccounting (ID, ProductID, CompanyDivisionID, IncomeAccountID, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p4)", accounting, id, User.CompanyDivisionID, Sales, User.UserID);
			foreach (Guid tax in taxes)
				office.Execute("INSERT INTO ProductAccountTaxes (ProductAccountingID, CompanyDivisionTaxID, ModifiedByID) VALUES (@p0, @p1, @p2)", accounting, tax, User.UserID);
		}

		/// <summary>A new contact of the type given (4 a customer, 1 a supplier).</summary>
		public Guid Member(string name, int type)
		{
			Guid id = Guid.NewGuid();
			// Inserts the contact with Individual set to 0; the type is stored as MemberType just
			// as given.
			office.Execute("INSERT INTO Members (ID, Name, MemberType, Individual, ModifiedByID) VALUES (@p0, @p1, @p2, 0, @p3)", id, name, type, User.UserID);
			return id;
		}

		/// <summary>A complete invoice to a customer, as a posted one stands in the ledger.</summary>
		public Guid Invoice(Guid member, decimal total)
		{
			Guid id = Guid.NewGuid();
			// Stores the invoice as already complete. SubTotal and GrandTotal both take the total,
			// so no tax is involved, and the number comes from Company.returnInvoiceNo.
			office.Execute("INSERT INTO Invoices (ID, CompanyDivisionID, BillToMemberID, UserID, [Invoice#], InvoiceDate, EntryDate, SubTotal, GrandTotal, Complete, ModifiedByID) " +
				"VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p5, @p6, @p6, 1, @p3)", id, User.CompanyDivisionID, member, User.UserID, Company.returnInvoiceNo(), DateTime.Today, total);
			// Debits Sales and credits A/R by the same total, the same sides that InvoiceTests
			// checks after a form posts an invoice. The entry balances, and the customer's balance
			// becomes the total: 200.00 in the refund test.
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Debit, ModifiedByID) VALUES (@p0, @p1, 0, @p2, @p3)", Sales, id, total, User.UserID);
			office.Execute("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Credit, ModifiedByID) VALUES (@p0, @p1, 0, @p2, @p3)", AR, id, total, User.UserID);
			return id;
		}
	}
}
