using System;
using System.Data;
using C1.Win.C1FlexGrid;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Options
{
	[Collection("Library")]
	public class SupportConsoleTests : OfficeTest
	{
		public SupportConsoleTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// In the technical support console a SELECT shows its rows in the grid, an edit there is saved with the Save
		/// button, and an UPDATE typed in changes the table and tells how many rows it changed.
		/// </summary>
		[Fact]
		public void SelectAndUpdateRunInTheSupportConsole()
		{
			Guid id = Guid.NewGuid();
			Sql("INSERT INTO Industries (ID, Name, ModifiedByID) VALUES (@p0, 'Farming', @p1)", id, User.UserID);
			frmTechnicalSupport frm = Open(new frmTechnicalSupport());
			Caltanex.TextBoxEx txtCommand = Get<Caltanex.TextBoxEx>(frm, "txtCommand");
			C1FlexGrid fg = Get<C1FlexGrid>(frm, "fgResults");

			txtCommand.Text = "SELECT ID, Modified, Name FROM Industries WHERE ID = '" + id + "'";
			Click(frm, "btnCommandExecute");
			Assert.Equal(2, fg.Rows.Count);
			Assert.Equal("Farming", fg[1, "Name"]);
			fg[1, "Name"] = "Agriculture";
			Assert.Contains("1 Rows Affected", Messages(() => Click(frm, "btnCommandSave")));
			Assert.Equal("Agriculture", Sql("SELECT Name FROM Industries WHERE ID = @p0", id).Rows[0][0]);

			txtCommand.Text = "UPDATE Industries SET Name = 'Forestry' WHERE ID = '" + id + "'";
			Assert.Contains("1 Rows Affected", Messages(() => Click(frm, "btnCommandExecute")));
			Assert.Equal("Forestry", Sql("SELECT Name FROM Industries WHERE ID = @p0", id).Rows[0][0]);
		}
	}
}
