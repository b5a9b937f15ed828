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
	/// A database of its own on the SQL Server stand-in (EVOLUTION_SQL_PORT) holding the set-up office (the schema and
	/// tests/data/office.sql), reached through Program.ConnectionString as the program reaches it, signed in as the
	/// office's Administrator.
	/// </summary>
	public class Office : IDisposable
	{
		static readonly string Port = Environment.GetEnvironmentVariable("EVOLUTION_SQL_PORT") ?? "1433";
		static readonly string Server = "127.0.0.1" + (Port == "1433" ? "" : "," + Port);
		readonly string name = "LibraryTests" + Guid.NewGuid().ToString("N");
		public readonly Guid AdminType;

		public Office()
		{
			Utils.ExecuteCmd("CREATE DATABASE [" + name + "]", Master());
			Program.ConnectionString = "data source=" + Server + ";initial catalog=" + name + ";user id=EvolutionUser;password=DB_PASSWORD";
			using (SqlConnection con = SQLUtils.Connection)
			{
				foreach (string script in new[] { "006_Evolution/Database/Evolution.sql", "tests/data/office.sql" })
					foreach (string batch in Regex.Split(File.ReadAllText(Path.Combine(Root(), script)), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
						if (batch.Trim() != string.Empty)
							Utils.ExecuteCmd(batch, con);
				DataRow dr = Utils.DataTable("SELECT Users.ID, Users.UserTypeID, CompanyDivisionUsers.CompanyDivisionID FROM Users INNER JOIN CompanyDivisionUsers ON " +
					"CompanyDivisionUsers.UserID = Users.ID WHERE Users.UserName = 'Administrator'", con).Rows[0];
				User.UserID = (Guid)dr["ID"];
				User.CompanyDivisionID = (Guid)dr["CompanyDivisionID"];
				AdminType = (Guid)dr["UserTypeID"];
			}
		}

		static string Root([CallerFilePath] string file = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "../.."));
		}

		static SqlConnection Master()
		{
			return new SqlConnection("data source=" + Server + ";initial catalog=master;user id=sa;password=x");
		}

		/// <summary>
		/// Runs a statement with its values as the parameters @p0, @p1...
		/// </summary>
		public void Execute(string Sql, params object[] Values)
		{
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlCommand cmd = new SqlCommand(Sql, con))
			{
				for (int i = 0; i < Values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, Values[i]);
				cmd.ExecuteNonQuery();
			}
		}

		public void Dispose()
		{
			SqlConnection.ClearAllPools();
			Utils.ExecuteCmd("DROP DATABASE [" + name + "]", Master());
		}
	}

	[CollectionDefinition("Library")]
	public class LibraryCollection : ICollectionFixture<Office>
	{
	}
}
