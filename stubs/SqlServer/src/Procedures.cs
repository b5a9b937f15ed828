// Stand-in for SQL Server: the system procedures the program calls, working on the stand-in's own data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public partial class Session
	{
		static readonly string[] PropertyArgs = { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };

		static object Arg(List<KeyValuePair<string, object>> args, int pos, string name)
		{
			foreach (KeyValuePair<string, object> a in args)
				if (a.Key != null && a.Key.Equals(name, StringComparison.OrdinalIgnoreCase)) return a.Value;
			return pos < args.Count && args[pos].Key == null ? args[pos].Value : null;
		}

		static string Str(List<KeyValuePair<string, object>> args, int pos, string name)
		{
			object v = Arg(args, pos, name);
			return v == null ? null : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
		}

		void Procedure(string name, List<KeyValuePair<string, object>> args)
		{
			switch (name.ToLowerInvariant())
			{
				case "sp_who": Who(); return;
				case "sp_columns": ColumnsOf(Str(args, 0, "@table_name"), Str(args, 3, "@column_name")); return;
				case "sp_tables": Tables(Str(args, 0, "@table_name"), Str(args, 3, "@table_type")); return;
				case "sp_addextendedproperty":
				case "sp_updateextendedproperty":
				case "sp_dropextendedproperty": ExtendedProperty(name.Substring(3, 3).ToLowerInvariant(), args); return;
				case "sp_addlogin":
				case "sp_droplogin": Logins(name.Substring(3, 3).ToLowerInvariant() == "add", Str(args, 0, "@loginame"), Str(args, 1, "@passwd"), Str(args, 2, "@defdb")); return;
				case "sp_grantdbaccess": GrantAccess(Str(args, 0, "@loginame"), Str(args, 1, "@name_in_db")); return;
				case "sp_dropuser": DropUser(Str(args, 0, "@name_in_db")); return;
				case "sp_addrolemember": AddRoleMember(Str(args, 0, "@rolename"), Str(args, 1, "@membername")); return;
				case "xp_availablemedia": Media(); return;
				case "xp_dirtree": DirTree(Str(args, 0, "@path") ?? "", Convert.ToInt32(Arg(args, 1, "@depth") ?? 0m), Convert.ToInt32(Arg(args, 2, "@file") ?? 0m) != 0); return;
				// Always an empty result set, whatever tape devices the server machine has, unlike
				// SQL Server, which lists the tape drives attached to it.
				case "xp_get_tape_devices": SendRows(new[] { "name" }, new[] { "nvarchar(260)" }, new List<object[]>()); return;
			}
			throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
		}

		void Who()
		{
			// The blk column is always "0", and every session other than this one shows as
			// sleeping with its last activity, where SQL Server reports the blocking spid and each
			// session's real status.
			List<object[]> rows = srv.AllSessions().OrderBy(x => x.Spid).Select(x => new object[] { (long)x.Spid, 0L, x == this ? "runnable" : "sleeping",
				x.Login, x.Host, "0", x.Database, x == this ? "SELECT" : x.Activity, 0L }).ToList();
			SendRows(new[] { "spid", "ecid", "status", "loginame", "hostname", "blk", "dbname", "cmd", "request_id" },
				new[] { "smallint", "smallint", "nchar(30)", "nchar(128)", "nchar(128)", "char(5)", "nvarchar(128)", "nchar(16)", "int" }, rows);
		}

		static readonly Dictionary<string, int> OdbcTypes = new Dictionary<string, int> {
			{ "uniqueidentifier", -11 }, { "nvarchar", -9 }, { "nchar", -8 }, { "ntext", -10 }, { "varchar", 12 }, { "char", 1 }, { "text", -1 },
			{ "int", 4 }, { "smallint", 5 }, { "tinyint", -6 }, { "bigint", -5 }, { "bit", -7 }, { "datetime", 11 }, { "smalldatetime", 11 },
			{ "money", 3 }, { "smallmoney", 3 }, { "decimal", 3 }, { "numeric", 2 }, { "float", 6 }, { "real", 7 }, { "image", -4 },
			{ "varbinary", -3 }, { "binary", -2 }, { "timestamp", -2 } };

		/// <summary>sp_columns: one row per column of a table, from its declaration.</summary>
		void ColumnsOf(string table, string column)
		{
			List<object[]> rows = new List<object[]>();
			using (SqliteCommand c = Con.CreateCommand())
			{
				c.CommandText = "SELECT m.name, p.name, p.type, p.\"notnull\", p.dflt_value, p.pk, p.cid FROM sqlite_master m JOIN pragma_table_info(m.name) p " +
					"WHERE m.type IN ('table', 'view') AND m.name LIKE $t AND ($c IS NULL OR p.name LIKE $c) ORDER BY m.name, p.cid";
				c.Parameters.AddWithValue("$t", table ?? "%");
				c.Parameters.AddWithValue("$c", (object)column ?? DBNull.Value);
				using (SqliteDataReader r = c.ExecuteReader())
					while (r.Read())
					{
						string type = SqlType.Parse(r.GetString(2))?.Name ?? r.GetString(2);
						bool nullable = r.GetInt64(3) == 0 && r.GetInt64(5) == 0;
						rows.Add(new object[] { Database, "dbo", r.GetString(0), r.GetString(1), (long)(OdbcTypes.TryGetValue(type, out int odbc) ? odbc : 0),
							type, nullable ? 1L : 0L, r.IsDBNull(4) ? null : r.GetString(4), r.GetInt64(6) + 1, nullable ? "YES" : "NO" });
					}
			}
			// Only these ten columns are sent; SQL Server's sp_columns also returns PRECISION,
			// LENGTH, SCALE, RADIX, REMARKS and more, and it honours @table_owner and
			// @table_qualifier, which are ignored here because TABLE_OWNER is always dbo.
			SendRows(new[] { "TABLE_QUALIFIER", "TABLE_OWNER", "TABLE_NAME", "COLUMN_NAME", "DATA_TYPE", "TYPE_NAME", "NULLABLE", "COLUMN_DEF", "ORDINAL_POSITION", "IS_NULLABLE" },
				new[] { "sysname", "sysname", "sysname", "sysname", "smallint", "sysname", "smallint", "nvarchar(4000)", "int", "varchar(254)" }, rows);
		}

		/// <summary>sp_tables: the user tables and views.</summary>
		void Tables(string name, string types)
		{
			List<object[]> rows = new List<object[]>();
			types = (types ?? "'TABLE','VIEW'").ToUpperInvariant();
			using (SqliteCommand c = Con.CreateCommand())
			{
				c.CommandText = "SELECT name, upper(type) FROM sqlite_master WHERE type IN ('table', 'view') AND name LIKE $t AND name NOT LIKE '\\_\\_%' ESCAPE '\\' " +
					"AND name NOT LIKE 'sqlite%' ORDER BY name";
				c.Parameters.AddWithValue("$t", name ?? "%");
				using (SqliteDataReader r = c.ExecuteReader())
					while (r.Read())
						if (types.Contains("'" + r.GetString(1) + "'")) rows.Add(new object[] { Database, "dbo", r.GetString(0), r.GetString(1), null });
			}
			SendRows(new[] { "TABLE_QUALIFIER", "TABLE_OWNER", "TABLE_NAME", "TABLE_TYPE", "REMARKS" },
				new[] { "sysname", "sysname", "sysname", "varchar(32)", "varchar(254)" }, rows);
		}

		/// <summary>sp_add/update/dropextendedproperty on the stand-in's __extprops table.</summary>
		void ExtendedProperty(string verb, List<KeyValuePair<string, object>> args)
		{
			string[] a = new string[8];
			// sp_dropextendedproperty has no @value: its arguments after the name are the levels.
			for (int i = 0; i < 8; i++)
				a[i] = verb == "dro" ? (i == 1 ? null : Str(args, i == 0 ? 0 : i - 1, PropertyArgs[i])) : Str(args, i, PropertyArgs[i]);
			string obj = "dbo." + (a[5] ?? a[3]);
			// Only a level1 object of type table is checked to exist; SQL Server also rejects a
			// missing column, view or other named object, which is accepted here.
			if (a[4] != null && a[4].Equals("table", StringComparison.OrdinalIgnoreCase)
				&& Server.Scalar(Con, "SELECT name FROM sqlite_master WHERE type = 'table' AND name = $n COLLATE NOCASE", a[5]) == null)
				throw new SqlError(15135, "Object is invalid. Extended properties are not permitted on '" + obj + "', or the object does not exist.");
			string where = "name = $n AND level0type IS $v AND level0name IS $w AND level1type IS $x AND level1name IS $y AND level2type IS $z";
			object[] key = { a[0], a[2], a[3], a[4], a[5], a[6] };
			bool exists = Server.Scalar(Con, "SELECT 1 FROM __extprops WHERE " + where, key) != null;
			if (verb == "add" && exists)
				throw new SqlError(15233, "Property cannot be added. Property '" + a[0] + "' already exists for '" + obj + "'.");
			if (verb != "add" && !exists)
				throw new SqlError(15217, "Property cannot be updated or deleted. Property '" + a[0] + "' does not exist for '" + obj + "'.");
			if (verb == "add")
				Server.Exec(Con, "INSERT INTO __extprops (name, value, level0type, level0name, level1type, level1name) VALUES ($n, $v, $w, $x, $y, $z)", a[0], a[1], a[2], a[3], a[4], a[5]);
			else if (verb == "upd")
				Server.Exec(Con, "UPDATE __extprops SET value = $v WHERE name = $n AND level0type IS $w AND level0name IS $x AND level1type IS $y AND level1name IS $z", a[0], a[1], a[2], a[3], a[4], a[5]);
			else
				Server.Exec(Con, "DELETE FROM __extprops WHERE " + where, key);
			tds.DoneToken(0, 0, 0);
		}

		void Logins(bool add, string login, string password, string database)
		{
			using (SqliteConnection m = srv.Master())
			{
				bool exists = Server.Scalar(m, "SELECT 1 FROM __logins WHERE name = $n", login) != null;
				if (add && exists) throw new SqlError(15025, "The server principal '" + login + "' already exists.");
				if (!add && !exists) throw new SqlError(15007, "'" + login + "' is not a valid login or you do not have permission.");
				if (add) Server.Exec(m, "INSERT INTO __logins (name, password, defdb) VALUES ($n, $v, $w)", login, password, database ?? "master");
				else Server.Exec(m, "DELETE FROM __logins WHERE name = $n", login);
			}
			tds.DoneToken(0, 0, 0);
		}

		void GrantAccess(string login, string user)
		{
			using (SqliteConnection m = srv.Master())
				if (Server.Scalar(m, "SELECT 1 FROM __logins WHERE name = $n", login) == null)
					throw new SqlError(15007, "'" + login + "' is not a valid login or you do not have permission.");
			user = user ?? login;
			if (Server.Scalar(Con, "SELECT 1 FROM __users WHERE name = $n", user) != null)
				throw new SqlError(15023, "User, group, or role '" + user + "' already exists in the current database.");
			Server.Exec(Con, "INSERT INTO __users (name, login) VALUES ($n, $v)", user, login);
			tds.DoneToken(0, 0, 0);
		}

		void DropUser(string user)
		{
			if (Server.Exec(Con, "DELETE FROM __users WHERE name = $n", user) == 0)
				throw new SqlError(15008, "User '" + user + "' does not exist in the current database.");
			Server.Exec(Con, "DELETE FROM __rolemembers WHERE member = $n", user);
			tds.DoneToken(0, 0, 0);
		}

		void AddRoleMember(string role, string member)
		{
			// Only the member is checked and the role name is not, so an unknown role is stored
			// without the error SQL Server gives for a role that does not exist.
			if (Server.Scalar(Con, "SELECT 1 FROM __users WHERE name = $n", member) == null)
				throw new SqlError(15410, "User or role '" + member + "' does not exist in this database.");
			Server.Exec(Con, "INSERT INTO __rolemembers (role, member) VALUES ($n, $v)", role, member);
			tds.DoneToken(0, 0, 0);
		}

		/// <summary>xp_availablemedia: the server machine's fixed drives and their free space.</summary>
		void Media()
		{
			List<object[]> rows = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady)
				.Select(d => new object[] { d.Name, d.AvailableFreeSpace & 0xFFFFFFFFL, d.AvailableFreeSpace >> 32, 2L }).ToList();
			SendRows(new[] { "name", "low free", "high free", "media type" }, new[] { "nvarchar(260)", "int", "int", "int" }, rows);
		}

		/// <summary>xp_dirtree path, depth, files: the folders (and files) under a folder of the server machine.</summary>
		void DirTree(string path, int depth, bool files)
		{
			List<object[]> rows = new List<object[]>();
			void Walk(string dir, int level)
			{
				IEnumerable<string> entries;
				try { entries = Directory.EnumerateFileSystemEntries(dir).OrderBy(e => e, StringComparer.Ordinal).ToList(); }
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return; }
				foreach (string e in entries)
				{
					bool isDir = Directory.Exists(e);
					if (!isDir && !files) continue;
					rows.Add(files ? new object[] { Path.GetFileName(e), (long)level, isDir ? 0L : 1L } : new object[] { Path.GetFileName(e), (long)level });
					if (isDir && (depth == 0 || level < depth)) Walk(e, level + 1);
				}
			}
			string local = path.Replace('\\', '/');
			if (Directory.Exists(local)) Walk(local, 1);
			if (files) SendRows(new[] { "subdirectory", "depth", "file" }, new[] { "nvarchar(512)", "int", "int" }, rows);
			else SendRows(new[] { "subdirectory", "depth" }, new[] { "nvarchar(512)", "int" }, rows);
		}
	}
}
