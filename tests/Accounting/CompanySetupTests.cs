using System;
using System.Data;
using C1.Win.C1FlexGrid;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class CompanySetupTests : AccountingTest
	{
		public CompanySetupTests(Office office) : base(office)
		{
		}

		[Fact]
		public void NewDivisionIsSavedWithTheChartOfAccountsEnteredInIt()
		{
			// Company Setup's "Blank Division" entry.
			frmAddCompanyDivision frm = Open(new frmAddCompanyDivision(User.CompanyID, true));
			Guid division = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<TextBoxEx>(frm, "txtName").Text = "Branch Office";

			Get<XPTabControl>(frm, "tabs").SelectedTab = Get<Caltanex.Panel>(frm, "pnlAccounts");
			C1FlexGrid accounts = Get<C1FlexGrid>(frm, "fgAccounts");
			Click(frm, "btnAccountsNewRoot");
			Type(accounts, accounts.Row, "Name", "Liabilities");
			Type(accounts, accounts.Row, "Type", "Liability");
			// New under the selected account: a sub-account.
			Click(frm, "btnAccountsNew");
			Type(accounts, accounts.Row, "Name", "Sales Taxes Payable");
			Type(accounts, accounts.Row, "Type", "Liability");
			Assert.True(Save(frm));

			Assert.Equal("Branch Office", SQLUtils.StringValue("CompanyDivisions", "Name", division));
			DataTable saved = SQLUtils.DataTable("SELECT Child.Name, Child.Type, Parent.Name AS Parent FROM CompanyDivisionAccounts Child LEFT OUTER JOIN CompanyDivisionAccounts Parent ON Child.ParentAccountID = Parent.ID WHERE Child.CompanyDivisionID = '" + division + "' ORDER BY Child.Name");
			Assert.Equal(2, saved.Rows.Count);
			Assert.Equal(new object[] { "Liabilities", (byte)1, DBNull.Value }, saved.Rows[0].ItemArray);
			Assert.Equal(new object[] { "Sales Taxes Payable", (byte)1, "Liabilities" }, saved.Rows[1].ItemArray);
		}
	}
}
