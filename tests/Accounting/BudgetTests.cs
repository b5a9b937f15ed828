/*
 * Creates a project and an equipment category, then fills and authorizes a new budget item in its
 * dialog and checks the saved row column by column.
 */
using System;
using System.Data;
using Caltanex;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Accounting
{
	public class BudgetTests : AccountingTest
	{
		public BudgetTests(Office office) : base(office)
		{
		}

		[Fact]
		public void AuthorizedBudgetItemIsSavedAgainstItsProject()
		{
			Guid project = Guid.NewGuid(), category = Guid.NewGuid();
			office.Execute("INSERT INTO Projects (ID, Name, UserID, ModifiedByID) VALUES (@p0, 'New Warehouse', @p1, @p1)", project, User.UserID);
			office.Execute("INSERT INTO Categories (ID, Name, CategoryType, ModifiedByID) VALUES (@p0, 'Equipment', 18, @p1)", category, User.UserID);

			// The project's Budget tab: "New".
			frmAddBudgetItem frm = Open(new frmAddBudgetItem(project, true));
			// The data binding already holds the new row's ID before saving, so the row can be
			// found afterwards.
			Guid item = (Guid)Get<DataBinding>(frm, "dataBinding").ID;
			Get<TextBoxEx>(frm, "txtDescription").Text = "Forklift";
			Get<ComboBoxEx>(frm, "cboCategory").Value = category;
			Get<NumberEditor>(frm, "txtCost").Value = 2500m;
			CheckBoxXP authorize = Get<CheckBoxXP>(frm, "chkAuthorize");
			authorize.Checked = true;
			// Setting Checked does not raise the click handler, so the handler is called directly
			// to run what a user's click would.
			Call(frm, "chkAuthorize_Click", authorize, EventArgs.Empty);
			Assert.True(Save(frm));

			DataRow row = SQLUtils.DataTable("SELECT ItemID, Description, CategoryID, Cost, Authorized, AuthorizationID, Priority FROM BudgetItems WHERE ID = '" + item + "'").Rows[0];
			// AuthorizationID is expected to be the signed-in user, and Priority 1.
			Assert.Equal(new object[] { project, "Forklift", category, 2500m, true, User.UserID, 1 }, row.ItemArray);
		}
	}
}
