// Stand-in for SQL Server: runs the statements of a batch on the session's SQLite database and answers with result sets.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public partial class Session
	{
		Dictionary<string, string> columns;
		Dictionary<string, object> prms;

		/// <summary>Runs a batch; the first error ends it, as a statement-aborting error does in SQL Server.</summary>
		void Execute(string sql, Dictionary<string, object> values)
		{
			prms = values ?? new Dictionary<string, object>();
			try
			{
				foreach (List<Tok> st in Translator.Split(Lexer.Tokenize(sql)))
					Statement(st);
			}
			catch (SqlError e)
			{
				Fail(e.Number, e.Message);
			}
			catch (SqliteException e)
			{
				Fail(e);
			}
			catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is IOException || e is ArgumentException)
			{
				Fail(50000, e.Message);
			}
		}

		void Fail(SqliteException e)
		{
			string m = Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline);
			Match x;
			// Every UNIQUE failure comes out as a PRIMARY KEY violation of a constraint named PK_
			// plus the table, whereas SQL Server names the constraint that actually failed and
			// calls a unique key UNIQUE KEY rather than PRIMARY KEY.
			if ((x = Regex.Match(m, "no such table: (?:\\w+\\.)?(.+)")).Success) Fail(208, "Invalid object name '" + x.Groups[1].Value + "'.");
			else if ((x = Regex.Match(m, "(?:no such column|has no column named): ?(?:.*\\.)?(\\S+)")).Success) Fail(207, "Invalid column name '" + x.Groups[1].Value + "'.");
			else if ((x = Regex.Match(m, "near \"(.*)\": syntax error")).Success) Fail(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
			else if ((x = Regex.Match(m, "UNIQUE constraint failed: (\\w+)\\.")).Success)
				Fail(2627, "Violation of PRIMARY KEY constraint 'PK_" + x.Groups[1].Value + "'. Cannot insert duplicate key in object 'dbo." + x.Groups[1].Value + "'.");
			else if ((x = Regex.Match(m, "NOT NULL constraint failed: (\\w+)\\.(\\w+)")).Success)
				Fail(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table '" + Database + ".dbo." + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
			else if ((x = Regex.Match(m, "(?:table|index|view) \\[?(\\w+)\\]? already exists")).Success) Fail(2714, "There is already an object named '" + x.Groups[1].Value + "' in the database.");
			else if ((x = Regex.Match(m, "Must add values for the following parameters: (\\S+)")).Success) Fail(137, "Must declare the scalar variable \"" + x.Groups[1].Value.TrimEnd(',') + "\".");
			else Fail(50000, m);
		}

		void Statement(List<Tok> st)
		{
			string first = st[0].K == T.Word ? st[0].Upper : "";
			string second = st.Count > 1 && st[1].K == T.Word ? st[1].Upper : "";
			switch (first)
			{
				case "SELECT": Query(st); return;
				case "INSERT": Change(st, Tds.CmdInsert); return;
				case "UPDATE": Change(st, Tds.CmdUpdate); return;
				case "DELETE": Change(st, Tds.CmdDelete); return;
				case "EXEC":
				case "EXECUTE": Call(st.Skip(1).ToList()); return;
				case "SET": Set(st); return;
				case "USE": UseDatabase(st[1].S, true); tds.DoneToken(0, 0, 0); return;
				case "CREATE":
				case "DROP":
				case "ALTER": Ddl(st, first, second); return;
				case "KILL": KillSession(st); return;
				case "BACKUP":
				case "RESTORE": BackupRestore(st, first == "BACKUP"); return;
				case "BEGIN": Begin(); tds.DoneToken(0, 0, 0); return;
				case "COMMIT": Commit(); tds.DoneToken(0, 0, 0); return;
				case "ROLLBACK": Rollback(); tds.DoneToken(0, 0, 0); return;
			}
			if (first.StartsWith("SP_") || first.StartsWith("XP_")) { Call(st); return; }
			throw new SqlError(102, "Incorrect syntax near '" + st[0].S + "'.");
		}

		SqliteCommand Command(string sql)
		{
			SqliteCommand cmd = Con.CreateCommand();
			cmd.CommandText = sql;
			foreach (KeyValuePair<string, object> p in prms)
				if (sql.IndexOf(ParamName(p.Key), StringComparison.Ordinal) >= 0) cmd.Parameters.AddWithValue(ParamName(p.Key), SqlType.ToDb(p.Value));
			return cmd;
		}

		/// <summary>A parameter's name as SQLite takes it: T-SQL allows # in a name (@Invoice#), SQLite does not.</summary>
		internal static string ParamName(string name) { return name.ToLowerInvariant().Replace("#", "_x23_"); }

		void Change(List<Tok> st, ushort cmd)
		{
			if (fmtOnly) { tds.DoneToken(0, cmd, 0); return; }
			Translated tr = new Translator(this).Statement(st);
			int n;
			using (SqliteCommand c = Command(tr.Sql)) n = c.ExecuteNonQuery();
			tds.DoneToken(noCount ? (ushort)0 : Tds.DoneCount, cmd, n);
		}

		void Query(List<Tok> st)
		{
			Translated tr = new Translator(this).Statement(st);
			using (SqliteCommand c = Command(tr.Sql))
			using (SqliteDataReader r = c.ExecuteReader())
			{
				DataTable schema = r.GetSchemaTable();
				List<Column> cols = new List<Column>();
				for (int i = 0; i < r.FieldCount; i++)
				{
					DataRow sr = schema.Rows[i];
					Column col = new Column { Name = r.GetName(i) };
					if (sr["BaseTableName"] is string bt && bt != "" && sr["BaseColumnName"] is string bc)
					{
						col.BaseTable = bt;
						col.BaseColumn = bc;
						col.IsKey = sr["IsKey"] is bool k && k;
						col.Type = SqlType.Parse(ColumnType(bt + "." + bc));
						// SqlClient reads a NOT NULL int, bit, money or datetime as the fixed-length type: those stay nullable here.
						col.NotNull = sr["AllowDBNull"] is bool n && !n && col.Type != null && (col.Type.Kind == Kind.Guid || col.Type.Kind == Kind.NVarChar || col.Type.Kind == Kind.VarBinary);
					}
					Item item = tr.Items != null && i < tr.Items.Count ? tr.Items[i] : null;
					if (item?.Name != null) col.Name = item.Name;
					if (col.Type == null) col.Type = item?.Type;
					cols.Add(col);
				}
				List<object[]> rows = new List<object[]>();
				while (!fmtOnly && r.Read())
				{
					object[] raw = new object[r.FieldCount];
					r.GetValues(raw);
					rows.Add(raw);
				}
				Send(cols, rows);
			}
		}

		/// <summary>Sends a result set: columns without a known type get it from their values.</summary>
		void Send(List<Column> cols, List<object[]> rows)
		{
			for (int i = 0; i < cols.Count; i++)
			{
				if (cols[i].Type == null) cols[i].Type = SqlType.Infer(rows, i);
				SqlType t = cols[i].Type;
				foreach (object[] row in rows)
				{
					row[i] = t.FromDb(row[i]);
					int len = row[i] is string s ? s.Length : row[i] is byte[] b ? b.Length : 0;
					// SQLite does not hold a value to its column's declared length, so a value
					// longer than 4000 characters or 8000 bytes sends the column out as a max
					// type, where SQL Server reports the declared length.
					if (t.Length >= 0 && len > (t.Kind == Kind.NVarChar ? 4000 : 8000)) t.Length = -1;
				}
			}
			tds.ColMetadata(cols);
			if (browse) tds.BrowseInfo(cols);
			foreach (object[] row in rows) tds.Row(cols, row);
			tds.DoneToken(noCount ? (ushort)0 : Tds.DoneCount, Tds.CmdSelect, rows.Count);
		}

		/// <summary>Sends rows the stand-in makes itself (system procedures), with the given column names and types.</summary>
		void SendRows(string[] names, string[] types, List<object[]> rows)
		{
			List<Column> cols = new List<Column>();
			for (int i = 0; i < names.Length; i++) cols.Add(new Column { Name = names[i], Type = SqlType.Parse(types[i]) });
			foreach (object[] row in rows)
				for (int i = 0; i < row.Length; i++) row[i] = SqlType.ToDb(row[i]);
			Send(cols, rows);
		}

		void Set(List<Tok> st)
		{
			bool on = st[st.Count - 1].IsWord("ON");
			// Only NOCOUNT, FMTONLY and NO_BROWSETABLE take effect; any other SET option is
			// answered as done and changes nothing, where SQL Server would apply it.
			switch (st.Count > 1 ? st[1].Upper : "")
			{
				case "NOCOUNT": noCount = on; break;
				case "FMTONLY": fmtOnly = on; break;
				case "NO_BROWSETABLE": browse = on; break;
			}
			tds.DoneToken(0, 0, 0);
		}

		/// <summary>The declared type of a column, by "Table.Column" or by column name alone (first table that has it).</summary>
		public string ColumnType(string name)
		{
			if (columns == null)
			{
				columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				using (SqliteCommand c = Con.CreateCommand())
				{
					c.CommandText = "SELECT m.name, p.name, p.type FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table', 'view') AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\'";
					using (SqliteDataReader r = c.ExecuteReader())
						while (r.Read())
						{
							columns[r.GetString(0) + "." + r.GetString(1)] = r.GetString(2);
							columns.TryAdd(r.GetString(1), r.GetString(2));
						}
				}
			}
			return columns.TryGetValue(name, out string t) ? t : null;
		}

		int depth;

		/// <summary>tsql_udf(name, arguments...): a user function's RETURN expression, run with its parameters bound.</summary>
		public object CallFunction(object[] a)
		{
			string[] f = Function((string)a[0]);
			string[] ps = f[0].Split(',', StringSplitOptions.RemoveEmptyEntries);
			if (++depth > 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
			try
			{
				List<Tok> body = new List<Tok> { new Tok(T.Word, "SELECT") };
				body.AddRange(Lexer.Tokenize(f[2]));
				using (SqliteCommand c = Con.CreateCommand())
				{
					c.CommandText = new Translator(this).Statement(body).Sql;
					for (int i = 0; i < ps.Length; i++) c.Parameters.AddWithValue(ps[i].ToLowerInvariant(), a[i + 1] ?? DBNull.Value);
					object r = c.ExecuteScalar();
					return SqlType.ToDb(SqlType.Parse(f[1])?.FromDb(r) ?? r);
				}
			}
			finally
			{
				depth--;
			}
		}

		/// <summary>A user function: its parameter names, return type and RETURN expression.</summary>
		public string[] Function(string name)
		{
			using (SqliteCommand c = Con.CreateCommand())
			{
				c.CommandText = "SELECT params, returns, body FROM __functions WHERE name = $n";
				c.Parameters.AddWithValue("$n", name);
				using (SqliteDataReader r = c.ExecuteReader())
					return r.Read() ? new[] { r.GetString(0), r.GetString(1), r.GetString(2) } : null;
			}
		}

		// ---- DDL ----

		void Ddl(List<Tok> st, string verb, string what)
		{
			columns = null;
			int next = 0;
			string name = st.Count > 2 ? Last(st, 2, out next) : null;
			if (verb == "CREATE" && what == "DATABASE")
			{
				if (srv.DatabaseFile(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
				if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
				srv.Open(Path.Combine(srv.DataFolder, name + ".sqlite")).Dispose();
			}
			else if (verb == "DROP" && what == "DATABASE")
			{
				string file = srv.DatabaseFile(name);
				if (file == null) throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
				if (srv.AllSessions().Exists(x => x.Database.Equals(name, StringComparison.OrdinalIgnoreCase)))
					throw new SqlError(3702, "Cannot drop database \"" + name + "\" because it is currently in use.");
				foreach (string f in new[] { file, file + "-wal", file + "-shm" }) File.Delete(f);
			}
			else if (what == "FUNCTION")
			{
				// Dropping a function that does not exist passes silently here; SQL Server raises
				// error 3701 for it.
				if (verb == "DROP") { Server.Exec(Con, "DELETE FROM __functions WHERE name = $n", name); }
				else CreateFunction(st, name, next);
			}
			else
			{
				string sql = verb == "CREATE" && what == "TABLE" ? Schema.CreateTable(this, st)
					: verb == "ALTER" ? Schema.AlterTable(this, st)
					: Schema.Other(this, st);
				Server.Exec(Con, sql, new object[0]);
			}
			tds.DoneToken(0, 0, 0);
		}

		/// <summary>The last part of a (dbo.)name starting at st[i]; next is the index after it.</summary>
		static string Last(List<Tok> st, int i, out int next)
		{
			string name = st[i].S;
			while (i + 2 < st.Count && st[i + 1].IsOp(".") && st[i + 2].IsName) { i += 2; name = st[i].S; }
			next = i + 1;
			return name;
		}

		/// <summary>CREATE FUNCTION dbo.X(@p type, ...) RETURNS type AS BEGIN RETURN (expression) END: kept to be put in place of its calls.</summary>
		void CreateFunction(List<Tok> st, string name, int i)
		{
			if (i >= st.Count || st[i].K != T.Group) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
			string ps = string.Join(",", Lexer.Commas(st[i].Kids).Where(p => p.Count > 0).Select(p => p[0].S));
			int ret = st.FindIndex(i, t => t.IsWord("RETURNS")), body = st.FindIndex(i, t => t.IsWord("RETURN"));
			int @as = st.FindIndex(i, t => t.IsWord("AS"));
			if (ret < 0 || body < 0 || @as < 0) throw new SqlError(102, "Incorrect syntax near 'RETURNS'.");
			int end = st.FindLastIndex(t => t.IsWord("END"));
			if (end < body) end = st.Count;
			string returns = Lexer.Text(st.GetRange(ret + 1, @as - ret - 1));
			// Only the expression after RETURN is kept, up to the last END, so any statements
			// between BEGIN and RETURN, which SQL Server would run, are dropped.
			string expr = Lexer.Text(st.GetRange(body + 1, end - body - 1));
			if (Function(name) != null) throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
			Server.Exec(Con, "INSERT INTO __functions (name, params, returns, body) VALUES ($n, $v, $w, $x)", name, ps, returns, expr);
		}

		// ---- system procedures and server statements ----

		void Call(List<Tok> st)
		{
			if (st.Count > 2 && st[0].K == T.Var && st[1].IsOp("=")) st = st.Skip(2).ToList();
			string name = Last(st, 0, out int i);
			List<KeyValuePair<string, object>> args = new List<KeyValuePair<string, object>>();
			foreach (List<Tok> a in Lexer.Commas(st.Skip(i).ToList()))
			{
				if (a.Count == 0) continue;
				string key = null;
				List<Tok> v = a;
				if (a.Count > 2 && a[0].K == T.Var && a[1].IsOp("=")) { key = a[0].S.ToLowerInvariant(); v = a.Skip(2).ToList(); }
				object val;
				if (v[0].K == T.Var && v.Count == 1) val = prms.TryGetValue(v[0].S.ToLowerInvariant(), out object pv) ? pv : null;
				else if (v.Count == 1 && v[0].IsWord("NULL")) val = null;
				else if (v.Count == 1 && v[0].K == T.Num) val = decimal.Parse(v[0].S, System.Globalization.CultureInfo.InvariantCulture);
				else if (v.Count == 2 && v[0].IsOp("-") && v[1].K == T.Num) val = -decimal.Parse(v[1].S, System.Globalization.CultureInfo.InvariantCulture);
				else val = v[0].S;
				args.Add(new KeyValuePair<string, object>(key, val));
			}
			Procedure(name, args);
		}

		void KillSession(List<Tok> st)
		{
			int spid = int.Parse(st[1].S);
			if (spid == Spid) throw new SqlError(6104, "Cannot use KILL to kill your own process.");
			Session s = srv.Find(spid);
			if (s == null) throw new SqlError(6106, "Process ID " + spid + " is not an active process ID.");
			s.Kill();
			for (int w = 0; w < 100 && srv.Find(spid) != null; w++) System.Threading.Thread.Sleep(20);
			tds.DoneToken(0, 0, 0);
		}

		/// <summary>BACKUP DATABASE x TO DISK = 'file' / RESTORE DATABASE x FROM DISK = 'file': the SQLite file is copied.</summary>
		void BackupRestore(List<Tok> st, bool backup)
		{
			string verb = backup ? "BACKUP" : "RESTORE";
			string db = st.Count > 2 ? st[2].S : "";
			int dev = st.FindIndex(t => t.IsWord("DISK") || t.IsWord("TAPE"));
			if (!st[1].IsWord("DATABASE") || dev < 0 || dev + 2 >= st.Count || st[dev + 2].K != T.Str)
				throw new SqlError(102, "Incorrect syntax near '" + verb + "'.");
			string path = st[dev + 2].S;
			string Option(string o)
			{
				int k = st.FindIndex(dev, t => t.IsWord(o));
				return k >= 0 && k + 2 < st.Count && st[k + 1].IsOp("=") ? st[k + 2].S : null;
			}
			string file = srv.DatabaseFile(db);
			string local = path.Replace('\\', '/');
			if (st[dev].IsWord("TAPE") || (!backup && !File.Exists(local)) || (backup && !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(local)))))
				throw new SqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
			if (backup)
			{
				if (file == null) throw new SqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
				File.Delete(local);
				using (SqliteConnection src = srv.Open(file))
				using (SqliteConnection dst = new SqliteConnection("Data Source=" + local + ";Pooling=False"))
				{
					dst.Open();
					src.BackupDatabase(dst);
					Server.Exec(dst, "PRAGMA journal_mode=DELETE; CREATE TABLE __backup (name TEXT, password TEXT); INSERT INTO __backup VALUES ($n, $v)",
						Option("NAME") ?? db, Option("PASSWORD"));
				}
			}
			else
			{
				if (srv.AllSessions().Exists(x => x != this && x.Database.Equals(db, StringComparison.OrdinalIgnoreCase)))
				{
					tds.Message(true, 3101, 16, "Exclusive access could not be obtained because the database is in use.");
					throw new SqlError(3013, "RESTORE DATABASE is terminating abnormally.");
				}
				// Restoring the session's own current database first moves the session to master,
				// where SQL Server would refuse with error 3101 because the session itself holds
				// the database.
				if (Database.Equals(db, StringComparison.OrdinalIgnoreCase)) UseDatabase("master", false);
				using (SqliteConnection src = new SqliteConnection("Data Source=" + local + ";Mode=ReadOnly;Pooling=False"))
				{
					src.Open();
					object pw = Server.Scalar(src, "SELECT password FROM __backup");
					if (!Equals(pw as string, Option("PASSWORD")))
						throw new SqlError(3279, "Access is denied due to a password failure");
					using (SqliteConnection dst = srv.Open(file ?? Path.Combine(srv.DataFolder, db + ".sqlite")))
					{
						src.BackupDatabase(dst);
						Server.Exec(dst, "DROP TABLE __backup");
					}
				}
			}
			// SQL Server's message also counts the pages processed and the seconds taken; here
			// there is only the bare sentence.
			tds.Message(false, backup ? 3014 : 3014, 0, verb + " DATABASE successfully processed.");
			tds.DoneToken(0, 0, 0);
		}
	}
}
