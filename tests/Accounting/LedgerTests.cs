using System;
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
			Guid entry = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			C1FlexGrid details = Get<C1FlexGrid>(frm, "fgDetails");
			Click(frm, "btnNew");
			Type(details, details.Row, "AccountID", books.Bank);
			Type(details, details.Row, "Debit", 100);
			Click(frm, "btnNew");
			Type(details, details.Row, "AccountID", books.Equity);
			Type(details, details.Row, "Credit", 90);

			Assert.False(Save(frm));
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM JournalEntries WHERE ID = '" + entry + "'"));
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM CompanyDivisionAccountJournal WHERE ItemID = '" + entry + "'"));

			Type(details, details.Row, "Credit", 100);
			Assert.True(Save(frm));
			Assert.Equal(100m, SQLUtils.DecimalValue("SELECT Debit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + entry + "' AND CompanyDivisionAccountID = '" + books.Bank + "'"));
			Assert.Equal(100m, SQLUtils.DecimalValue("SELECT Credit FROM CompanyDivisionAccountJournal WHERE ItemID = '" + entry + "' AND CompanyDivisionAccountID = '" + books.Equity + "'"));
		}
	}
}
