/*
 * Checks the database the program runs on: that the creation script's tables exist, that the
 * set-up office holds what startup needs, that DataBinding saves edits, new rows and pictures, and
 * that the SQL functions work out account, invoice and contact balances. Each test opens its own
 * connection from the shared Office fixture and reads single values through Utils. Rows go into a
 * database shared by the class, so each test keys its checks on IDs it creates.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Caltanex;
using Caltanex.SQL;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Schema
{
	public class SchemaTests : IClassFixture<Office>
	{
		readonly Office db;

		public SchemaTests(Office db)
		{
			this.db = db;
		}

		[Fact]
		public void ScriptMakesEveryTableTheViewAndTheFunctions()
		{
			using (SqlConnection con = db.Open())
			{
				// With Multiline, "^" matches at each line start, and the group captures the name
				// after "CREATE TABLE dbo.".
				MatchCollection tables = Regex.Matches(File.ReadAllText(Path.Combine(Database.Root, "006_Evolution/Database/Evolution.sql")), @"^CREATE TABLE dbo\.(\w+)", RegexOptions.Multiline);
				// A lower bound, so a pattern that stopped matching can't pass with a handful of
				// tables.
				Assert.True(tables.Count > 150);
				foreach (Match table in tables)
					Assert.Equal(0, Utils.IntValue("SELECT COUNT(*) FROM " + table.Groups[1].Value + " WHERE ID = '" + Guid.NewGuid() + "'", con));
				// MemberRoles is queried on its own, since the pattern only matches CREATE TABLE
				// lines.
				Assert.Equal(0, Utils.IntValue("SELECT COUNT(*) FROM MemberRoles", con));
				// An unknown contact's balance comes back as 0, not NULL.
				Assert.Equal(0m, Utils.DecimalValue("SELECT dbo.ContactBalance('" + Guid.NewGuid() + "', '2026-01-01')", con));
			}
		}

		[Fact]
		public void SetUpOfficeStartsBehindTheNewOfficeWizardWithItsAdministrator()
		{
			// The reads go through Caltanex.SQL.Utils, SQLUtils' base, with the program's connection string.
			using (SqlConnection con = db.Open())
			{
				// clsMain.Main runs the New Office wizard when either count is 0.
				Assert.True(Utils.IntValue("SELECT COUNT(*) FROM Companies", con) > 0);
				Assert.True(Utils.IntValue("SELECT COUNT(*) FROM Users WHERE ID <> '{00000000-0000-0000-0000-000000000000}'", con) > 0);
				// The administrator signs in with the user name and password in this query, and
				// its user type has isAdmin set.
				Assert.Equal(Office.Administrator, (Guid)Utils.Value("SELECT Users.ID FROM Users INNER JOIN UserTypes ON Users.UserTypeID = UserTypes.ID " +
					"WHERE Users.UserName = 'Administrator' AND Users.Password = 'Evolution' AND UserTypes.isAdmin = 1", con));
				// The administrator belongs to the fixture's division.
				Assert.Equal(Office.Division, (Guid)Utils.Value("SELECT CompanyDivisionID FROM CompanyDivisionUsers WHERE UserID = '" + Office.Administrator + "'", con));
				Assert.Equal(1033, Utils.IntValue("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + Office.Division + "') AND (isDefault = 1)", con));
			}
		}

		[Fact]
		public void DataBindingSavesAnEditAndANewRowAgainstTheSchema()
		{
			using (SqlConnection con = db.Open())
			using (DataBinding binding = new DataBinding())
			{
				binding.Connection = con;
				binding.Table = "Users";
				binding.TimeStampField = "Modified";
				// Setting ID points the binding at the existing administrator row, so Update
				// writes the changed field to it.
				binding.ID = Office.Administrator;
				binding.SetField("JobTitle", "Office manager");
				Assert.True(binding.Update());
				Assert.Equal("Office manager", Utils.StringValue("SELECT JobTitle FROM Users WHERE ID = '" + Office.Administrator + "'", con));

				// AddNew starts a row with these fields and gives it a Guid ID before anything is
				// saved.
				binding.AddNew(new FieldValuePair[] { new FieldValuePair("UserName", "clerk"), new FieldValuePair("FullName", "Clerk") });
				Guid id = (Guid)binding.ID;
				Assert.True(binding.Update());
				// The new row is stamped in Modified, the field named in TimeStampField, and
				// ShowToday is 0 though the test never set it.
				Assert.Equal("Clerk", Utils.StringValue("SELECT FullName FROM Users WHERE ID = '" + id + "' AND NOT Modified IS NULL AND ShowToday = 0", con));
			}
		}

		[Fact]
		public void DataBindingGivesEachNewRowOfAnIntKeyedTableItsOwnKey()
		{
			using (SqlConnection con = db.Open())
			using (DataBinding binding = new DataBinding())
			{
				// An int key, unlike the Guid keys above, so the binding has to choose a number
				// for each new row.
				Utils.ExecuteCmd("CREATE TABLE Numbered (ID int NOT NULL PRIMARY KEY, Name nvarchar(50) NULL)", con);
				binding.Connection = con;
				binding.Table = "Numbered";
				foreach (string name in new string[] { "One", "Two" })
				{
					binding.AddNew(new FieldValuePair[] { new FieldValuePair("Name", name) });
					Assert.True(binding.Update());
				}
				// Two rows with two distinct IDs: the second row didn't reuse the first one's key.
				Assert.Equal(2, Utils.IntValue("SELECT COUNT(DISTINCT ID) FROM Numbered", con));
			}
		}

		[Fact]
		public void DataBindingSavesABoundPictureAndTheControlKeepsShowingIt()
		{
			using (SqlConnection con = db.Open())
			using (DataBinding binding = new DataBinding())
			using (System.Windows.Forms.PictureBox pic = new System.Windows.Forms.PictureBox())
			{
				binding.Connection = con;
				binding.Table = "Users";
				binding.SetDataField(pic, "Photo");
				// The control's Image property holds the value that is written to the Photo
				// column.
				binding.SetControlProperty(pic, "Image");
				binding.AddNew(new FieldValuePair[] { new FieldValuePair("UserName", "photographer") });
				Guid id = (Guid)binding.ID;
				Assert.True(binding.Update());

				pic.Image = new System.Drawing.Bitmap(8, 6);
				// The second Update saves the 8×6 bitmap assigned after the row was created.
				Assert.True(binding.Update());
				// The control still shows the 8-pixel-wide image after the save.
				Assert.Equal(8, pic.Image.Width);
				Assert.NotNull(Utils.Value("SELECT Photo FROM Users WHERE ID = '" + id + "'", con) as byte[]);
			}
		}

		[Fact]
		public void MemberRolesHoldsEachPersonsMainAndFurtherRoles()
		{
			Guid member = Guid.NewGuid(), main = Guid.NewGuid(), further = Guid.NewGuid(), person = Guid.NewGuid();
			using (SqlConnection con = db.Open())
			{
				Utils.ExecuteCmd("INSERT INTO Members (ID, Name) VALUES ('" + member + "', 'Acme')", con);
				// The first person's main role comes from the RoleID column.
				Utils.ExecuteCmd("INSERT INTO MemberPersons (ID, MemberID, Name, RoleID) VALUES ('" + person + "', '" + member + "', 'Pat', '" + main + "')", con);
				// The second person has no role at all.
				Utils.ExecuteCmd("INSERT INTO MemberPersons (MemberID, Name) VALUES ('" + member + "', 'Lee')", con);
				// The first person's further role is a separate MemberPersonRoles row.
				Utils.ExecuteCmd("INSERT INTO MemberPersonRoles (MemberPersonID, RoleID) VALUES ('" + person + "', '" + further + "')", con);

				// The mass e-mail wizard's role query.
				foreach (Guid role in new Guid[] { main, further })
					Assert.Equal("Pat", Utils.StringValue("SELECT MemberPersons.Name FROM Members INNER JOIN MemberRoles ON Members.ID = MemberRoles.MemberID " +
						"INNER JOIN MemberPersons ON MemberRoles.MemberPersonID = MemberPersons.ID WHERE (MemberRoles.RoleID = '" + role + "')", con));
				// Two rows for the member, one per role of the first person; the person without a
				// role adds none.
				Assert.Equal(2, Utils.IntValue("SELECT COUNT(*) FROM MemberRoles WHERE MemberID = '" + member + "'", con));
			}
		}

		[Fact]
		public void AccountBalanceRunsTheOpeningBalanceAndJournalForwardToTheDay()
		{
			Guid parent = Guid.NewGuid(), child = Guid.NewGuid();
			string today = DateTime.Today.ToString("yyyy-MM-dd"), tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
			using (SqlConnection con = db.Open())
			{
				// The parent account opens with a balance of 5; the child has no opening balance.
				Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, Type, AccountNo, Name, OpeningBalance) VALUES ('" + parent + "', '" + Office.Division + "', 0, '1000', 'Assets', 5)", con);
				Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccounts (ID, CompanyDivisionID, ParentAccountID, Type, AccountNo, Name) VALUES ('" + child + "', '" + Office.Division + "', '" + parent + "', 0, '1010', 'Bank')", con);
				// Written as the order fulfilment wizard writes it: no date, no credit.
				Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + child + "', '" + Guid.NewGuid() + "', 0, 30)", con);
				Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, [Date], Credit, ItemID, ItemType) VALUES ('" + child + "', '" + today + "', 100, '" + Guid.NewGuid() + "', 1)", con);
				Utils.ExecuteCmd("INSERT INTO CompanyDivisionAccountJournal (CompanyDivisionAccountID, [Date], Credit, ItemID, ItemType) VALUES ('" + child + "', '" + tomorrow + "', 1000, '" + Guid.NewGuid() + "', 1)", con);

				// On today the child holds credits less debits: 100 - 30 = 70. The undated debit
				// counts, and tomorrow's credit of 1000 doesn't.
				Assert.Equal(70m, Utils.DecimalValue("SELECT dbo.AccountBalance('" + child + "', '" + today + "', 0)", con));
				// With 0 as the last argument, only the parent's own opening balance of 5 counts.
				Assert.Equal(5m, Utils.DecimalValue("SELECT dbo.AccountBalance('" + parent + "', '" + today + "', 0)", con));
				// With 1, the children's balances are added: 5 + 70 = 75.
				Assert.Equal(75m, Utils.DecimalValue("SELECT dbo.AccountBalance('" + parent + "', '" + today + "', 1)", con));
				// By tomorrow the credit of 1000 counts too: 5 + (1100 - 30) = 1075.
				Assert.Equal(1075m, Utils.DecimalValue("SELECT dbo.AccountBalance('" + parent + "', '" + tomorrow + "', 1)", con));
			}
		}

		[Fact]
		public void InvoiceFunctionsCountAllocatedAndPostDatedPayments()
		{
			Guid member = Guid.NewGuid(), invoice = Guid.NewGuid(), cheque = Guid.NewGuid(), writeOff = Guid.NewGuid(), payment = Guid.NewGuid(), written = Guid.NewGuid();
			string today = DateTime.Today.ToString("yyyy-MM-dd"), tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
			using (SqlConnection con = db.Open())
			{
				Utils.ExecuteCmd("INSERT INTO Invoices (ID, BillToMemberID, [Invoice#], InvoiceDate, Complete, GrandTotal) VALUES ('" + invoice + "', '" + member + "', 1, '" + today + "', 1, 100)", con);
				Utils.ExecuteCmd("INSERT INTO PaymentTypes (ID, Name, ItemType) VALUES ('" + cheque + "', 'Cheque', 2)", con);
				Utils.ExecuteCmd("INSERT INTO PaymentTypes (ID, Name, ItemType) VALUES ('" + writeOff + "', 'Write-off', 4)", con);
				Utils.ExecuteCmd("INSERT INTO Payments (ID, MemberID, PaymentTypeID, Amount, DateOfPayment) VALUES ('" + payment + "', '" + member + "', '" + cheque + "', 50, '" + today + "')", con);
				Utils.ExecuteCmd("INSERT INTO PaymentDetails (PaymentID, ItemID, Amount, [Date]) VALUES ('" + payment + "', '" + invoice + "', 30, '" + today + "')", con);
				Utils.ExecuteCmd("INSERT INTO PaymentDetails (PaymentID, ItemID, Amount, [Date]) VALUES ('" + payment + "', '" + invoice + "', 20, '" + tomorrow + "')", con);
				Utils.ExecuteCmd("INSERT INTO Payments (ID, MemberID, PaymentTypeID, Amount, DateOfPayment) VALUES ('" + written + "', '" + member + "', '" + writeOff + "', 10, '" + today + "')", con);
				Utils.ExecuteCmd("INSERT INTO PaymentDetails (PaymentID, ItemID, Amount, [Date]) VALUES ('" + written + "', '" + invoice + "', 10, '" + today + "')", con);

				// Only the 30 allocated today counts: the post-dated 20 and the write-off's 10 are
				// left out.
				Assert.Equal(30m, Utils.DecimalValue("SELECT dbo.PaymentTotal('" + invoice + "', '" + today + "')", con));
				// 100 less both cheque allocations, 30 + 20, leaves 50; the write-off doesn't
				// lower this balance.
				Assert.Equal(50m, Utils.DecimalValue("SELECT dbo.InvoiceBalanceWithPD('" + invoice + "')", con));
				// The contact owes the 100 invoice less the 50 cheque, which is 50.
				Assert.Equal(50m, Utils.DecimalValue("SELECT dbo.ContactBalance('" + member + "', '" + today + "')", con));
			}
		}
	}
}
