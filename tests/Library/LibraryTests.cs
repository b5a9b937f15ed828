/*
 * Tests the shared library against an office database: query splitting and rebuilding, security
 * permissions, the setting locations of the two Config classes, contact balances, saving a table
 * over another user's change or deletion, and input validation. The database test classes share
 * the "Library" collection and an OfficeTest base, and they read and change the static User state,
 * so those classes rely on xUnit running them one at a time. ValidationTests has no base and no
 * collection because it touches neither the database nor User.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Caltanex;
using Xunit;

namespace Evolution.Tests.Library
{
	/// <summary>
	/// Tests in the same xUnit collection do not run in parallel, which matters because they all
	/// change User.
	/// </summary>
	[Collection("Library")]
	public class CommonTests : OfficeTest
	{
		public CommonTests(Office office) : base(office)
		{
		}

		[Fact]
		public void QueryRebuiltWithAnotherWhereAndItsSortFindsTheRows()
		{
			// Among the four inserted members, only Bravo and Baker are both of type 4 and match
			// 'LibTest B%'. Alpha fails the LIKE, and Bishop, of type 5, fails the query's own
			// WHERE.
			foreach (string name in new[] { "LibTest Bravo", "LibTest Baker", "LibTest Alpha" })
				office.Execute("INSERT INTO Members (ID, Name, MemberType, Individual, ModifiedByID) VALUES (@p0, @p1, 4, 0, @p2)", Guid.NewGuid(), name, User.UserID);
			office.Execute("INSERT INTO Members (ID, Name, MemberType, Individual, ModifiedByID) VALUES (@p0, 'LibTest Bishop', 5, 0, @p1)", Guid.NewGuid(), User.UserID);
			// A designer-made query: its subquery has a WHERE of its own, which is not the statement's.
			string query = "SELECT Members.Name, (SELECT COUNT(*) FROM Invoices WHERE Invoices.BillToMemberID = Members.ID) AS Invoices FROM Members " +
				"WHERE (Members.MemberType = 4) ORDER BY Members.Name";

			// Takes the statement's select, where and order by apart, adds a condition to the
			// WHERE, and appends DESC to the order.
			string sql = Common.ConstructSQLQuery(Common.SQLPart(SQLParts.Select, query),
				Common.AppendToWhere(Common.SQLPart(SQLParts.Where, query), "Members.Name LIKE 'LibTest B%'", false), Common.SQLPart(SQLParts.OrderBy, query) + " DESC");

			DataTable dt = SQLUtils.DataTable(sql);
			// DESC puts Bravo before Baker.
			Assert.Equal(new[] { "LibTest Bravo", "LibTest Baker" }, new[] { dt.Rows[0]["Name"], dt.Rows[1]["Name"] });
			// Two rows means both the original condition and the added one took effect, and that
			// the subquery's WHERE was not taken for the statement's.
			Assert.Equal(2, dt.Rows.Count);
			// A part the query does not have comes back as an empty string.
			Assert.Equal(string.Empty, Common.SQLPart(SQLParts.GroupBy, query));
		}

		[Fact]
		public void PermissionsFollowTheUsersSecurityPolicy()
		{
			Guid policy = Guid.NewGuid();
			office.Execute("INSERT INTO UserTypes (ID, Name, IsAdmin, ModifiedByID) VALUES (@p0, 'Clerk', 0, @p1)", policy, User.UserID);
			// Values are stored per name: 1 for an allowed permission, 0 for a denied one, and a
			// number for a setting.
			office.Execute("INSERT INTO UserTypeDetails (ID, UserTypeID, Name, [Value], ModifiedByID) VALUES (@p0, @p1, 'ContactAllowDelete', 1, @p2)", Guid.NewGuid(), policy, User.UserID);
			office.Execute("INSERT INTO UserTypeDetails (ID, UserTypeID, Name, [Value], ModifiedByID) VALUES (@p0, @p1, 'ContactAllowEdit', 0, @p2)", Guid.NewGuid(), policy, User.UserID);
			office.Execute("INSERT INTO UserTypeDetails (ID, UserTypeID, Name, [Value], ModifiedByID) VALUES (@p0, @p1, 'SupplierFilterType', 2, @p2)", Guid.NewGuid(), policy, User.UserID);
			try
			{
				User.Admin = false;
				User.EmployeeType = policy;
				User.SecurityDetails = null;
				Assert.True(Common.ReturnSecurityPermission("ContactAllowDelete"));
				Assert.False(Common.ReturnSecurityPermission("ContactAllowEdit"));
				// A permission with no row in the policy reads as denied.
				Assert.False(Common.ReturnSecurityPermission("ContactAllowMerge"));
				// A setting returns its stored number rather than a yes or no.
				Assert.Equal(2, Common.ReturnSecuritySetting("SupplierFilterType"));

				// The office's Administrator signs in: administrators may do everything.
				User.Admin = SQLUtils.BoolValue("UserTypes", "IsAdmin", office.AdminType);
				User.EmployeeType = office.AdminType;
				User.SecurityDetails = null;
				// The admin policy allows ContactAllowEdit, which the Clerk policy denied.
				Assert.True(Common.ReturnSecurityPermission("ContactAllowEdit"));
			}
			finally
			{
				// User is static and shared by the other tests, so it is reset even when an assert
				// fails. EmployeeType is left as set.
				User.Admin = false;
				User.SecurityDetails = null;
			}
		}
	}

	[Collection("Library")]
	public class ConfigTests : OfficeTest
	{
		public ConfigTests(Office office) : base(office)
		{
		}

		[Fact]
		public void ComputerSettingsSavedByTheProgramReadBackInTheUpdater()
		{
			// Writes through the program's Config, then reads back through Evolution.Config and
			// through other locations.
			Windows.Config.SaveSetting(ConfigLocation.Local, "ServerName", "127.0.0.1");
			Windows.Config.SaveSetting(ConfigLocation.Machine, "RestoreDB", "True");
			Windows.Config.SaveSetting(ConfigLocation.Local, "FirstRun", false);

			// A value saved to Local is found by Evolution.Config under Application.
			Assert.Equal("127.0.0.1", Evolution.Config.ReturnSetting(ConfigLocation.Application, "ServerName", string.Empty));
			// A value saved to Machine is found when reading Local.
			Assert.Equal("True", Windows.Config.ReturnSetting(ConfigLocation.Local, "RestoreDB"));
			// The bool is saved and read back as text. The default "true" is not used because
			// FirstRun exists, so the result is false.
			Assert.False(ConvertEx.ToBool(Windows.Config.ReturnSetting(ConfigLocation.Local, "FirstRun", "true")));
			// A setting never saved, read without a default, gives null.
			Assert.Null(Windows.Config.ReturnSetting(ConfigLocation.Local, "WizardPos"));
		}

		[Fact]
		public void EncryptedSettingIsNotKeptAsWrittenAndReadsBack()
		{
			Windows.Config.SaveSetting(ConfigLocation.Local, "Licence", "OFFICE-KEY-1234", true);

			// The encrypted value's plain text does not appear in the config file; config is the
			// file path the base class provides.
			Assert.DoesNotContain("OFFICE-KEY-1234", File.ReadAllText(config));
			// Passing true to ReturnSetting decrypts the value back to what was saved.
			Assert.Equal("OFFICE-KEY-1234", Evolution.Config.ReturnSetting(ConfigLocation.Application, "Licence", true, string.Empty));
		}

		[Fact]
		public void UserSettingsBelongToTheUserWhoSavedThem()
		{
			// User settings are kept per User.UserID, so setting a new ID starts from an empty
			// set.
			User.UserID = Guid.NewGuid();
			Windows.Config.SaveSetting(ConfigLocation.User, "frmMembersSupplier", "Normal,1,2,300,400");
			Windows.Config.SaveSetting(ConfigLocation.Registry, "SourceListSortOrder", "Name DESC");
			// A value saved under Registry is read back under User. The stored "Name DESC" is
			// returned in place of the "Name" default.
			Assert.Equal("Name DESC", Windows.Config.ReturnSetting(ConfigLocation.User, "SourceListSortOrder", false, "Name"));

			User.UserID = Guid.NewGuid();
			// After the ID changes, the window setting saved by the first user is no longer found.
			Assert.Null(Windows.Config.ReturnSetting(ConfigLocation.User, "frmMembersSupplier"));
		}

		[Fact]
		public void OfficeSettingsAreKeptInTheDatabase()
		{
			Windows.Config.SaveSetting(ConfigLocation.Database, "SyncMinutes", 30);
			// Database and System write the same Settings row, so the later 45 replaces the 30.
			Windows.Config.SaveSetting(ConfigLocation.System, "SyncMinutes", 45);

			// Saved as an int and read back as the string "45".
			Assert.Equal("45", Windows.Config.ReturnSetting(ConfigLocation.Database, "SyncMinutes", "60"));
			Assert.Equal("45", SQLUtils.StringValue("SELECT Value FROM Settings WHERE Name = 'SyncMinutes'"));
			// A name with no row falls back to the default.
			Assert.Equal("60", Windows.Config.ReturnSetting(ConfigLocation.Database, "AutoLogoutMinutes", "60"));
		}
	}

	[Collection("Library")]
	public class ContactTests : OfficeTest
	{
		public ContactTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// Adds an invoice for the signed-in user's division; complete decides whether it counts in
		/// TotalInvoiced.
		/// </summary>
		void Invoice(Guid member, DateTime date, decimal total, decimal interest, bool complete)
		{
			office.Execute("INSERT INTO Invoices (ID, BillToMemberID, CompanyDivisionID, InvoiceDate, GrandTotal, InterestAssigned, Complete, ModifiedByID) " +
				"VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", Guid.NewGuid(), member, User.CompanyDivisionID, date, total, interest, complete, User.UserID);
		}

		void Payment(Guid member, Guid type, DateTime date, decimal amount)
		{
			office.Execute("INSERT INTO Payments (ID, PaymentTypeID, MemberID, CompanyDivisionID, DateOfPayment, Amount, ModifiedByID) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
				Guid.NewGuid(), type, member, User.CompanyDivisionID, date, amount, User.UserID);
		}

		[Fact]
		public void BalanceHelpersCountInvoicesLessPayments()
		{
			Guid member = Guid.NewGuid(), received = Guid.NewGuid(), refund = Guid.NewGuid();
			// The first day of last month, so every date below falls in last month except the two
			// set apart.
			DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
			office.Execute("INSERT INTO Members (ID, Name, MemberType, Individual, ModifiedByID) VALUES (@p0, 'LibTest Customer', 4, 0, @p1)", member, User.UserID);
			office.Execute("INSERT INTO PaymentTypes (ID, Name, ItemType, ModifiedByID) VALUES (@p0, 'LibTest Cheque', 2, @p1)", received, User.UserID);
			office.Execute("INSERT INTO PaymentTypes (ID, Name, ItemType, ModifiedByID) VALUES (@p0, 'LibTest Refund', 4, @p1)", refund, User.UserID);
			// 100 plus its 10 interest, with 40 from the next invoice, gives the 150. The 500
			// invoice is incomplete and the 70 invoice is two months earlier, so both are left
			// out.
			Invoice(member, month.AddDays(2), 100m, 10m, true);
			Invoice(member, month.AddDays(3), 40m, 0m, true);
			Invoice(member, month.AddDays(4), 500m, 0m, false);
			Invoice(member, month.AddMonths(-2), 70m, 0m, true);
			Payment(member, received, month.AddDays(5), 30m);
			// The refund-type payment of 5 is not taken off; only the 30 cheque is.
			Payment(member, refund, month.AddDays(6), 5m);
			// Dated a month ahead, so it falls outside last month's total.
			Payment(member, received, DateTime.Today.AddMonths(1), 25m);

			// Complete invoices of the month (150) less the payments received in it (30).
			Assert.Equal(120m, Contact.TotalInvoiced(member, month, month.AddMonths(1).AddDays(-1)));
			Assert.Equal(120m, Contact.TotalInvoiced(User.CompanyDivisionID, member, month, month.AddMonths(1).AddDays(-1)));
			// A division the invoices don't belong to totals 0.
			Assert.Equal(0m, Contact.TotalInvoiced(Guid.NewGuid(), member, month, month.AddMonths(1).AddDays(-1)));
			// The payment dated next month counts only with post-dated payments.
			Assert.Equal(25m, Contact.Balance(member) - Contact.PDBalance(member));
		}
	}

	[Collection("Library")]
	public class SQLUtilsTests : OfficeTest
	{
		public SQLUtilsTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// The adapter of the employees window (frmEmployees) on an employee's streams: a row is updated only while its
		/// Modified is the one read.
		/// </summary>
		static SqlDataAdapter Streams(Guid user)
		{
			// Rows are read in Name order. The update matches a row by ID and by the Modified
			// value read, and writes a new Modified of its own, so a row changed by anyone since
			// the read matches nothing.
			SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Modified, UserID, Name, Description, ModifiedByID, DefaultStream FROM UserStreams WHERE (UserID = @UserID) ORDER BY Name",
				Program.ConnectionString);
			da.SelectCommand.Parameters.AddWithValue("@UserID", user);
			da.UpdateCommand = new SqlCommand("UPDATE UserStreams SET ID = @ID, Modified = GETUTCDATE(), UserID = @UserID, Name = @Name, Description = @Description, " +
				"ModifiedByID = @ModifiedByID, DefaultStream = @DefaultStream WHERE (ID = @Original_ID) AND (Modified = @Original_Modified)", da.SelectCommand.Connection);
			da.UpdateCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			da.UpdateCommand.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			da.UpdateCommand.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 20, "Name"));
			da.UpdateCommand.Parameters.Add(new SqlParameter("@Description", SqlDbType.NVarChar, 255, "Description"));
			da.UpdateCommand.Parameters.Add(new SqlParameter("@ModifiedByID", SqlDbType.UniqueIdentifier, 16, "ModifiedByID"));
			da.UpdateCommand.Parameters.Add(new SqlParameter("@DefaultStream", SqlDbType.Bit, 1, "DefaultStream"));
			da.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.UniqueIdentifier, 16, ParameterDirection.Input, false, 0, 0, "ID", DataRowVersion.Original, null));
			// Original row versions feed the WHERE, so a row whose ID or Modified was changed is
			// still matched by the values first read.
			da.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Modified", SqlDbType.DateTime, 8, ParameterDirection.Input, false, 0, 0, "Modified", DataRowVersion.Original, null));
			// New streams are always inserted with DefaultStream 0, whatever the row holds.
			da.InsertCommand = new SqlCommand("INSERT INTO UserStreams (ID, UserID, Name, DefaultStream) VALUES (@ID, @UserID, @Name, 0)", da.SelectCommand.Connection);
			da.InsertCommand.Parameters.Add(new SqlParameter("@ID", SqlDbType.UniqueIdentifier, 16, "ID"));
			da.InsertCommand.Parameters.Add(new SqlParameter("@UserID", SqlDbType.UniqueIdentifier, 16, "UserID"));
			da.InsertCommand.Parameters.Add(new SqlParameter("@Name", SqlDbType.NVarChar, 20, "Name"));
			return da;
		}

		[Fact]
		public void SaveOverAnotherUsersChangeKeepsBothChanges()
		{
			Guid id = Guid.NewGuid(), other = Guid.NewGuid(), added = Guid.NewGuid();
			office.Execute("INSERT INTO UserStreams (ID, Modified, UserID, Name, Description, ModifiedByID, DefaultStream) VALUES (@p0, @p1, @p2, 'Calls', 'old', @p2, 0)",
				id, new DateTime(2026, 1, 5, 9, 0, 0), other);
			// The adapter is built before the 120 extra rows are added, and filled after.
			SqlDataAdapter da = Streams(other);
			// The employee has more streams than the connection pool holds connections.
			for (int i = 0; i < 120; i++)
				office.Execute("INSERT INTO UserStreams (ID, UserID, Name, ModifiedByID, DefaultStream) VALUES (@p0, @p1, @p2, @p1, 0)", Guid.NewGuid(), other, "S" + i);
			DataTable dt = new DataTable("UserStreams");
			// "Calls" sorts before "S0" to "S119", so Rows[0] is the stream under test.
			da.Fill(dt);

			// The stream is renamed while another user changes its description, and a new stream is added after it.
			dt.Rows[0]["Name"] = "Visits";
			dt.Rows.Add(added, DateTime.UtcNow, other, "Letters", DBNull.Value, User.UserID, false);
			// Changes Modified in the database, so the adapter's update of Rows[0] now matches no
			// row.
			office.Execute("UPDATE UserStreams SET Description = 'theirs', Modified = @p1 WHERE ID = @p0", id, new DateTime(2026, 1, 6, 9, 0, 0));

			// The conflicting row and the newly added row are saved in the same call.
			Assert.True(SQLUtils.UpdateTable(da, dt, "stream", "Name"));
			DataRow saved = SQLUtils.DataTable("SELECT Name, Description, ModifiedByID FROM UserStreams WHERE ID = '" + id + "'").Rows[0];
			Assert.Equal("Visits", saved["Name"]);
			Assert.Equal("theirs", saved["Description"]);
			// The stream was inserted with the other user as ModifiedByID, so after the save this
			// field holds the signed-in user.
			Assert.Equal(User.UserID, saved["ModifiedByID"]);
			// The other user's description is also brought back into the in-memory row.
			Assert.Equal("theirs", dt.Rows[0]["Description"]);
			// The row added after the conflicting one is still inserted.
			Assert.Equal("Letters", SQLUtils.StringValue("UserStreams", "Name", added));
		}

		/// <summary>
		/// A stream renamed while another user deletes it is listed as deleted, and saved again with its new name.
		/// </summary>
		[Fact]
		public void SaveOverAnotherUsersDeletionKeepsTheChange()
		{
			Guid id = Guid.NewGuid(), other = Guid.NewGuid();
			office.Execute("INSERT INTO UserStreams (ID, UserID, Name, ModifiedByID, DefaultStream) VALUES (@p0, @p1, 'Calls', @p1, 0)", id, other);
			SqlDataAdapter da = Streams(other);
			DataTable dt = new DataTable("UserStreams");
			da.Fill(dt);

			dt.Rows[0]["Name"] = "Visits";
			// The row is gone before the save, so the update has nothing to match.
			office.Execute("DELETE FROM UserStreams WHERE ID = @p0", id);

			// UpdateTable opens a conflict form. The callback inspects it and saves, and
			// UpdateTable still returns true.
			Answer<System.Windows.Forms.Form>(() => Assert.True(SQLUtils.UpdateTable(da, dt, "stream", "Name")), conflict =>
			{
				// Row 1 is the first data row of the grid, and its Changed column marks the stream
				// as deleted.
				Assert.Equal("(Deleted)", Get<C1.Win.C1FlexGrid.C1FlexGrid>(conflict, "fgConflicts")[1, "Changed"]);
				Click(conflict, "btnSave");
			});
			// Saving from the conflict form writes the stream again, under its new name.
			Assert.Equal("Visits", SQLUtils.StringValue("UserStreams", "Name", id));
		}
	}

	public class ValidationTests
	{
		[Fact]
		public void PostalCodesFollowTheirCountrysForm()
		{
			// Country codes are matched without regard to case; a US code needs five digits.
			Assert.True(Validation.PostalZIP("90210", "us"));
			Assert.False(Validation.PostalZIP("9021", "US"));
			Assert.True(Validation.PostalZIP("K1A0B1", "CA"));
			// A Canadian code is accepted only without a space, in letter-digit order.
			Assert.False(Validation.PostalZIP("K1A 0B1", "CA"));
			Assert.False(Validation.PostalZIP("1KA0B1", "CA"));
		}

		[Fact]
		public void PhoneEmailAndWebAddressesAreCheckedAndBlankIsAllowed()
		{
			Assert.True(Validation.PhoneNumber("+1 (613) 555-0199"));
			// Only the form with a country code and bracketed area code is accepted.
			Assert.False(Validation.PhoneNumber("613-555-0199"));
			Assert.True(Validation.PhoneNumber(string.Empty));
			// An empty number passes but null does not.
			Assert.False(Validation.PhoneNumber(null));
			Assert.True(Validation.Email("ann.lee@example.com"));
			Assert.False(Validation.Email("ann.lee@"));
			Assert.True(Validation.WebAddress("http://example.com/shop"));
			Assert.False(Validation.WebAddress("office example"));
		}

		[Fact]
		public void RowsMissingARequiredValueGetAnError()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("ProductID", typeof(Guid));
			dt.Columns.Add("Units", typeof(int));
			dt.Rows.Add(Guid.NewGuid(), 1);
			dt.Rows.Add(DBNull.Value, 2);
			dt.Rows.Add(Guid.NewGuid(), DBNull.Value);
			dt.AcceptChanges();
			// Deleting a row that is still Added removes it from Rows, so only the three accepted
			// rows are checked.
			dt.Rows.Add(DBNull.Value, DBNull.Value).Delete();

			// False because rows 1 and 2 each miss a value. The last two arguments are the names
			// used in the errors.
			Assert.False(Validation.DataTable(dt, "ProductID", "Units", "Product", "Quantity"));
			Assert.Equal(string.Empty, dt.Rows[0].RowError);
			Assert.Contains("Product", dt.Rows[1].RowError);
			Assert.Contains("Quantity", dt.Rows[2].RowError);
			// Each row's error names only the value it lacks.
			Assert.DoesNotContain("Product", dt.Rows[2].RowError);
		}

		[Fact]
		public void AttachmentsThatRunCodeAreRefused()
		{
			// The extension is checked without regard to case, and a full path is accepted.
			Assert.False(Validation.Attachment(@"C:\Mail\invoice.EXE"));
			Assert.False(Validation.CheckAttachment("report.htm"));
			// A blank name is refused.
			Assert.False(Validation.CheckAttachment(" "));
			Assert.True(Validation.Attachment("invoice.pdf"));
			// Characters not allowed in file names are dropped, not replaced.
			Assert.Equal("ab.doc", Validation.ReturnValidFileName("a|b?.doc"));
		}
	}
}
