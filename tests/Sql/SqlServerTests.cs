/*
 * Exercises SQL Server access (Caltanex.SQL.Utils, SqlDataAdapter with SqlCommandBuilder,
 * SQLTransactionEx and Database.Run) against a database named SqlTests that holds one Notes table.
 * SqlDatabase creates that table once, when xUnit builds the class fixture, and every test then
 * opens its own connection through it. Rows are keyed by fresh GUIDs or a unique tag, so counts
 * only see the test's own rows. The tests check typed round trips, NULL against a missing row,
 * parameterised fills, command-builder updates, braced GUID literals, rollback and commit of
 * transactions, loading a script batch by batch, and server error messages.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Caltanex.SQL;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Sql
{
	/// <summary>
	/// A database of its own on the SQL Server stand-in (stubs/SqlServer), with a table of notes.
	/// </summary>
	public class SqlDatabase : Database
	{
		/// <summary>
		/// The table is made in the constructor, so it exists before any test of the class runs.
		/// </summary>
		public SqlDatabase() : base("SqlTests")
		{
			using (SqlConnection con = Open())
			{
				// Modified defaults to the UTC time and Done to 0; a row inserted with only an ID
				// therefore reads back with Done false and Text NULL.
				Utils.ExecuteCmd("CREATE TABLE Notes (ID uniqueidentifier NOT NULL PRIMARY KEY, Modified datetime NOT NULL DEFAULT (getutcdate()), " +
					"Text nvarchar(200) NULL, Amount money NULL, Rate decimal(18, 2) NULL, Done bit NOT NULL DEFAULT (0))", con);
			}
		}
	}

	public class SqlServerTests : IClassFixture<SqlDatabase>
	{
		readonly SqlDatabase db;

		public SqlServerTests(SqlDatabase db)
		{
			this.db = db;
		}

		[Fact]
		public void ProgramConnectionStringReachesTheServer()
		{
			using (SqlConnection con = db.Open())
			{
				Assert.Equal(ConnectionState.Open, con.State);
				// The connection opens on the fixture's own database.
				Assert.Equal(db.Name, con.Database);
				Assert.Equal(0, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE ID = '" + Guid.NewGuid() + "'", con));
			}
		}

		[Fact]
		public void QuotedTextWrittenWithExecuteCmdReadsBackTyped()
		{
			Guid id = Guid.NewGuid();
			DateTime when = new DateTime(2026, 3, 4, 17, 6, 7);
			// The text holds single quotes, double quotes, doubled quotes and "--", so the exact
			// match below needs SQLSafeString's escaping to keep the literal whole.
			string text = "O'Brien's \"order\" -- it's ''done''";
			using (SqlConnection con = db.Open())
			{
				// ExecuteCmd returns the number of rows affected; HourMinuteSecond keeps 17:06:07
				// so that Modified compares equal when read back.
				Assert.Equal(1, Utils.ExecuteCmd("INSERT INTO Notes (ID, Modified, Text, Amount, Rate, Done) VALUES ('" + id + "', '" +
					Utils.ToSQLDate(when, Utils.TimeFormats.HourMinuteSecond) + "', '" + Utils.SQLSafeString(text) + "', 12.5, 3.25, 1)", con));
				using (DataTable dt = Utils.DataTable("SELECT ID, Modified, Text, Amount, Rate, Done FROM Notes WHERE ID = '" + id + "'", con))
				{
					DataRow r = dt.Rows[0];
					// The column types come from the server's types: uniqueidentifier to Guid,
					// money and decimal to decimal, bit to bool.
					Assert.Equal(typeof(Guid), dt.Columns["ID"].DataType);
					Assert.Equal(typeof(DateTime), dt.Columns["Modified"].DataType);
					Assert.Equal(typeof(decimal), dt.Columns["Amount"].DataType);
					Assert.Equal(typeof(decimal), dt.Columns["Rate"].DataType);
					Assert.Equal(typeof(bool), dt.Columns["Done"].DataType);
					Assert.Equal(id, r["ID"]);
					Assert.Equal(when, r["Modified"]);
					Assert.Equal(text, r["Text"]);
					Assert.Equal(12.5m, r["Amount"]);
					Assert.Equal(3.25m, r["Rate"]);
					Assert.Equal(true, r["Done"]);
				}
				// A date-only SQL date matches the row's day in the server and in DataTable.Select alike.
				Assert.Equal(1, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE ID = '" + id + "' AND Modified >= '" + Utils.ToSQLDate(when) + "'", con));
			}
		}

		[Fact]
		public void ValueOfAMissingRowIsNull()
		{
			using (SqlConnection con = db.Open())
			{
				Guid id = Guid.NewGuid();
				// When no row matches, Value gives null and IntValue gives 0.
				Assert.Null(Utils.Value("SELECT Text FROM Notes WHERE ID = '" + id + "'", con));
				Assert.Equal(0, Utils.IntValue("SELECT Done FROM Notes WHERE ID = '" + id + "'", con));
				Utils.ExecuteCmd("INSERT INTO Notes (ID) VALUES ('" + id + "')", con);
				// After the insert the row exists but Text is NULL, so Value gives DBNull, and
				// Done reads false from its default.
				Assert.Equal(DBNull.Value, Utils.Value("SELECT Text FROM Notes WHERE ID = '" + id + "'", con));
				Assert.False(Utils.BoolValue("SELECT Done FROM Notes WHERE ID = '" + id + "'", con));
			}
		}

		[Fact]
		public void ParameterisedFillAndCommandBuilderUpdate()
		{
			Guid low = Guid.NewGuid(), high = Guid.NewGuid();
			using (SqlConnection con = db.Open())
			{
				Utils.ExecuteCmd("INSERT INTO Notes (ID, Text, Amount) VALUES ('" + low + "', 'low', 1), ('" + high + "', 'high', 5000)", con);
				// @Min at 100 leaves out the row with amount 1 and keeps the one with 5000; the IN
				// list keeps out other tests' rows.
				using (SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Modified, Text, Amount FROM Notes WHERE Amount > @Min AND ID IN (@Low, @High)", con))
				using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
				using (DataTable dt = new DataTable())
				{
					da.SelectCommand.Parameters.Add("@Min", SqlDbType.Money).Value = 100m;
					da.SelectCommand.Parameters.Add("@Low", SqlDbType.UniqueIdentifier).Value = low;
					da.SelectCommand.Parameters.Add("@High", SqlDbType.UniqueIdentifier).Value = high;
					da.Fill(dt);
					Assert.Single(dt.Rows);
					Assert.Equal(high, dt.Rows[0]["ID"]);

					dt.Rows[0]["Text"] = "it's higher";
					// Only the one changed row is written.
					Assert.Equal(1, da.Update(dt));
				}
				Assert.Equal("it's higher", Utils.StringValue("SELECT Text FROM Notes WHERE ID = '" + high + "'", con));
				// The row the fill left out keeps its text.
				Assert.Equal("low", Utils.StringValue("SELECT Text FROM Notes WHERE ID = '" + low + "'", con));
			}
		}

		[Fact]
		public void CommandBuilderOnDboQualifiedSelectWritesTheTable()
		{
			Guid id = Guid.NewGuid(), added = Guid.NewGuid();
			using (SqlConnection con = db.Open())
			{
				Utils.ExecuteCmd("INSERT INTO dbo.Notes (ID, Text) VALUES ('" + id + "', 'old')", con);
				// The builder has to handle the bracketed, dbo-qualified table name here.
				using (SqlDataAdapter da = new SqlDataAdapter("SELECT ID, Text FROM [dbo].[Notes] WHERE ID = '" + id + "'", con))
				using (SqlCommandBuilder cb = new SqlCommandBuilder(da))
				using (DataTable dt = new DataTable())
				{
					da.Fill(dt);
					dt.Rows[0]["Text"] = "new";
					dt.Rows.Add(added, "added");
					// One modified row and one added row give 2 writes: an UPDATE and an INSERT.
					Assert.Equal(2, da.Update(dt));
				}
				Assert.Equal("new", Utils.StringValue("SELECT Text FROM Notes WHERE ID = '" + id + "'", con));
				Assert.Equal("added", Utils.StringValue("SELECT Text FROM Notes WHERE ID = '" + added + "'", con));
			}
		}

		[Fact]
		public void ComputedColumnsTypedByTheirExpression()
		{
			using (SqlConnection con = db.Open())
			{
				// WHERE 1 = 0 returns no rows but still fills the schema, so the column types come
				// from the expressions alone.
				using (DataTable dt = Utils.DataTable("SELECT CASE WHEN n.Text = '' THEN 'None' ELSE n.Text END AS Name, n.Amount * n.Rate AS Cost " +
					"FROM Notes n WHERE 1 = 0", con))
				{
					Assert.Equal(typeof(string), dt.Columns["Name"].DataType);
					Assert.Equal(typeof(decimal), dt.Columns["Cost"].DataType);
				}
				Utils.ExecuteCmd("INSERT INTO Notes (ID, Amount) VALUES ('" + Guid.NewGuid() + "', 2)", con);
				// SUM over money times an integer comes back boxed as decimal.
				Assert.IsType<decimal>(Utils.Value("SELECT SUM(Amount * 2) FROM Notes", con));
			}
		}

		[Fact]
		public void BracedGuidLiteralIsTheSameUniqueidentifier()
		{
			Guid id = Guid.NewGuid();
			using (SqlConnection con = db.Open())
			{
				// Inserted as an uppercase literal in braces, then matched below as a plain
				// lowercase one.
				Utils.ExecuteCmd("INSERT INTO Notes (ID, Text) VALUES ('{" + id.ToString().ToUpper() + "}', 'braced')", con);
				Assert.Equal(1, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE ID = '" + id + "'", con));
				// Comparing with a braced literal finds no other row, so the braced form equals
				// the stored ID.
				Assert.Equal(0, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE Text = 'braced' AND ID <> '{" + id + "}'", con));
				Assert.Equal(id, Utils.Value("SELECT ID FROM Notes WHERE Text = 'braced'", con));
			}
		}

		[Fact]
		public void TransactionRolledBackLeavesNothingCommittedKeepsAll()
		{
			// The tag is unique, so the count only sees rows from this test.
			string tag = Guid.NewGuid().ToString();
			using (SqlConnection con = db.Open())
			{
				using (SQLTransactionEx t = new SQLTransactionEx(con))
				{
					t.AddCommand("INSERT INTO Notes (ID, Text) VALUES ('" + Guid.NewGuid() + "', '" + tag + "')");
					t.AddCommand("INSERT INTO Notes (ID, Text) VALUES ('" + Guid.NewGuid() + "', '" + tag + "')");
					// NULL into the NOT NULL primary key fails, so Commit throws and the two
					// earlier inserts are not kept.
					t.AddCommand("INSERT INTO Notes (ID, Text) VALUES (NULL, '" + tag + "')");
					Assert.Throws<SqlException>(() => t.Commit());
				}
				// Disposed without Commit, so this insert is not kept either.
				using (SQLTransactionEx t = new SQLTransactionEx(con))
				{
					t.AddCommand("INSERT INTO Notes (ID, Text) VALUES ('" + Guid.NewGuid() + "', '" + tag + "')");
				}
				Assert.Equal(0, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE Text = '" + tag + "'", con));

				using (SQLTransactionEx t = new SQLTransactionEx(con))
				{
					t.AddCommand("INSERT INTO Notes (ID, Text) VALUES ('" + Guid.NewGuid() + "', '" + tag + "')");
					// A SqlCommand with a parameter and no connection is accepted as well.
					SqlCommand withParameter = new SqlCommand("INSERT INTO Notes (ID, Text) VALUES (@ID, '" + tag + "')");
					withParameter.Parameters.AddWithValue("@ID", Guid.NewGuid());
					t.AddCommand(withParameter);
					t.Commit();
				}
			}
			// A second connection sees both committed rows, so the commit is not limited to the
			// first connection.
			using (SqlConnection other = db.Open())
			{
				Assert.Equal(2, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE Text = '" + tag + "'", other));
			}
		}

		[Fact]
		public void SchemaScriptLoadsBatchByBatch()
		{
			using (Database schema = new Database("SqlTests"))
			using (SqlConnection con = schema.Open())
			{
				Database.Run("006_Evolution/Database/Evolution.sql", con);
				// sp_tables takes the table type as a single-quoted list inside a double-quoted
				// string.
				using (DataTable tables = Utils.DataTable("sp_tables @table_type = \"'Table'\"", con))
				{
					Assert.True(tables.Rows.Count > 1);
				}
			}
		}

		[Fact]
		public void WrongStatementGivesTheServersMessage()
		{
			using (SqlConnection con = db.Open())
			{
				SqlException e = Assert.Throws<SqlException>(() => Utils.ExecuteCmd("UPDATE NoSuchTable SET Text = 'x'", con));
				// 208 is SQL Server's error number for an invalid object name.
				Assert.Equal(208, e.Number);
				Assert.Equal("Invalid object name 'NoSuchTable'.", e.Errors[0].Message);
				e = Assert.Throws<SqlException>(() => Utils.DataTable("SELECT Missing FROM Notes", con));
				// Errors[0] carries the server's own message text.
				Assert.Equal("Invalid column name 'Missing'.", e.Errors[0].Message);
				// The connection stays usable after an error.
				Assert.Equal(0, Utils.IntValue("SELECT COUNT(*) FROM Notes WHERE 1 = 0", con));
			}
		}
	}
}
