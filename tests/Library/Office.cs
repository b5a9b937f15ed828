using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Caltanex.SQL;
using Xunit;

namespace Evolution.Tests.Library
{
	/// <summary>
	/// A database of its own on the SQL Server stand-in (127.0.0.1, port EVOLUTION_SQL_PORT or 1433), dropped when disposed.
	/// </summary>
	public class Database : IDisposable
	{
		static readonly string Port = Environment.GetEnvironmentVariable("EVOLUTION_SQL_PORT") ?? "1433";
		public static readonly string Server = "127.0.0.1" + (Port == "1433" ? "" : "," + Port);
		/// <summary>
		/// The checkout's folder, which holds the scripts and the program's bin/.
		/// </summary>
		public static readonly string Root = Folder();
		public readonly string Name;

		public Database(string Prefix)
		{
			Name = Prefix + Guid.NewGuid().ToString("N");
			using (SqlConnection master = Master())
				Utils.ExecuteCmd("CREATE DATABASE [" + Name + "]", master);
		}

		static string Folder([CallerFilePath] string file = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../.."));
		}

		public static SqlConnection Master()
		{
			return new SqlConnection("data source=" + Server + ";initial catalog=master;user id=sa;password=x");
		}

		/// <summary>
		/// The program's own connection string (clsMain).
		/// </summary>
		public string ConnectionString
		{
			get { return "data source=" + Server + ";initial catalog=" + Name + ";password=DB_PASSWORD;persist security info=True;user id=EvolutionUser;packet size=4096"; }
		}

		public SqlConnection Open()
		{
			SqlConnection con = new SqlConnection(ConnectionString);
			con.Open();
			return con;
		}

		/// <summary>
		/// Runs a script of the checkout batch by batch, split at its GO lines, as the start loads the schema.
		/// </summary>
		public static void Run(string Script, SqlConnection con)
		{
			foreach (string batch in Regex.Split(File.ReadAllText(Path.Combine(Root, Script)), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
				if (batch.Trim() != string.Empty)
					Utils.ExecuteCmd(batch, con);
		}

		/// <summary>
		/// Runs a statement on master that needs the database to itself (DROP, RESTORE). A connection to the database that
		/// is still open fails the test that left it; it is ended first, so that the statement runs and the tests after it
		/// are not held up.
		/// </summary>
		protected void Alone(string Sql)
		{
			// Connections that the program opened and left open go back to their pool once collected, and close with it.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			SqlConnection.ClearAllPools();
			using (SqlConnection master = Master())
			{
				// A connection that the client has closed ends on the server a moment later.
				DataRow[] open = Utils.DataTable("EXEC sp_who", master).Select("dbname = '" + Name + "'");
				for (int i = 0; i < 20 && open.Length > 0; i++)
				{
					System.Threading.Thread.Sleep(50);
					open = Utils.DataTable("EXEC sp_who", master).Select("dbname = '" + Name + "'");
				}
				foreach (DataRow dr in open)
					Utils.ExecuteCmd("KILL " + dr["spid"], master);
				Utils.ExecuteCmd(Sql, master);
				if (open.Length > 0)
					throw new InvalidOperationException(open.Length + " connection(s) to " + Name + " were left open");
			}
		}

		public virtual void Dispose()
		{
			Alone("DROP DATABASE [" + Name + "]");
		}
	}

	/// <summary>
	/// A database of its own holding the set-up office (the schema and tests/data/office.sql), reached through
	/// Program.ConnectionString as the program reaches it, signed in as the office's Administrator.
	/// </summary>
	public class Office : Database
	{
		public static readonly Guid Administrator = new Guid("A0000000-0000-0000-0000-000000000002");
		public static readonly Guid Company = new Guid("A0000000-0000-0000-0000-000000000003");
		public static readonly Guid Division = new Guid("A0000000-0000-0000-0000-000000000004");
		public readonly Guid AdminType;
		readonly string connection = Program.ConnectionString, backup;

		public Office() : base("Office")
		{
			Program.ConnectionString = ConnectionString;
			using (SqlConnection con = Open())
			{
				Run("006_Evolution/Database/Evolution.sql", con);
				Run("tests/data/office.sql", con);
			}
			AdminType = (Guid)Value("SELECT UserTypeID FROM Users WHERE ID = @p0", Administrator);
			SignIn(Administrator);
			// The office as loaded, to be put back by Reset.
			backup = Path.Combine(Path.GetTempPath(), Name + ".bak");
			using (SqlConnection master = Master())
				Utils.ExecuteCmd("BACKUP DATABASE [" + Name + "] TO DISK = '" + backup + "'", master);
		}

		/// <summary>
		/// What frmLogin sets for a user who signs in to the office's division: who it is and the security policy it
		/// works under.
		/// </summary>
		public void SignIn(Guid UserID)
		{
			DataRow dr = Table("SELECT Users.*, UserTypes.isAdmin FROM Users LEFT OUTER JOIN UserTypes ON UserTypes.ID = Users.UserTypeID WHERE Users.ID = @p0", UserID).Rows[0];
			User.UserID = UserID;
			User.UserName = Caltanex.ConvertEx.ToString(dr["UserName"]);
			User.FullName = Caltanex.ConvertEx.ToString(dr["FullName"]);
			User.EmailAddress = Caltanex.ConvertEx.ToString(dr["Email"]);
			User.EmployeeType = dr["UserTypeID"] as Guid? ?? Guid.Empty;
			User.Admin = Caltanex.ConvertEx.ToBool(dr["isAdmin"]);
			User.SecurityDetails = null;
			User.CompanyDivisionID = Division;
			User.CompanyID = Company;
		}

		/// <summary>
		/// Runs a statement with its values as the parameters @p0, @p1...; a query gives its rows.
		/// </summary>
		public DataTable Table(string Sql, params object[] Values)
		{
			using (SqlConnection con = Open())
			using (SqlCommand cmd = new SqlCommand(Sql, con))
			using (SqlDataAdapter da = new SqlDataAdapter(cmd))
			{
				for (int i = 0; i < Values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, Values[i]);
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}

		public void Execute(string Sql, params object[] Values)
		{
			Table(Sql, Values);
		}

		/// <summary>
		/// The first column of the first row of a query, or null.
		/// </summary>
		public object Value(string Sql, params object[] Values)
		{
			DataTable dt = Table(Sql, Values);
			return dt.Rows.Count == 0 ? null : dt.Rows[0][0];
		}

		/// <summary>
		/// Puts the office back as it was loaded, so that no test sees the rows another wrote.
		/// </summary>
		public void Reset()
		{
			Alone("RESTORE DATABASE [" + Name + "] FROM DISK = '" + backup + "'");
		}

		public override void Dispose()
		{
			Program.ConnectionString = connection;
			File.Delete(backup);
			base.Dispose();
		}
	}

	[CollectionDefinition("Library")]
	public class LibraryCollection : ICollectionFixture<Office>
	{
	}
}
