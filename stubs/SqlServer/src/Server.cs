// Stand-in for SQL Server: the listener, the databases (one SQLite file each) and the logins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public class Server
	{
		public readonly int Port;
		public readonly string DataFolder;
		public readonly Dictionary<int, Session> Sessions = new Dictionary<int, Session>();
		int nextSpid = 51;

		public Server(Dictionary<string, string> settings)
		{
			Port = int.Parse(Get(settings, "Port", "1433"));
			DataFolder = Path.GetFullPath(Get(settings, "DataFolder", "data"));
			Directory.CreateDirectory(DataFolder);
			bool fresh = DatabaseFile("master") == null;
			using (SqliteConnection m = Open(Path.Combine(DataFolder, "master.sqlite")))
			{
				Exec(m, "CREATE TABLE IF NOT EXISTS __logins (name TEXT COLLATE NOCASE PRIMARY KEY, password TEXT, defdb TEXT)");
				if (fresh)
					foreach (string login in Get(settings, "Logins", "sa,EvolutionUser").Split(',', StringSplitOptions.RemoveEmptyEntries))
						Exec(m, "INSERT INTO __logins (name, defdb) VALUES ($n, 'master')", login.Trim());
			}
		}

		static string Get(Dictionary<string, string> s, string key, string def)
		{
			return s.TryGetValue(key, out string v) ? v : def;
		}

		/// <summary>The file of a database, found without regard to case, or null.</summary>
		public string DatabaseFile(string name)
		{
			foreach (string f in Directory.GetFiles(DataFolder, "*.sqlite"))
				if (string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) return f;
			return null;
		}

		public string DatabaseName(string file) { return Path.GetFileNameWithoutExtension(file); }

		/// <summary>Opens a database file with the functions and tables the translated T-SQL uses.</summary>
		public SqliteConnection Open(string file, Session session = null)
		{
			SqliteConnection c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
			c.Open();
			// A session blocked by another's write waits at most 30 seconds here before a busy
			// error, whereas SQL Server by default (LOCK_TIMEOUT -1) waits without limit.
			Exec(c, "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000");
			Functions.Register(c);
			if (session != null) c.CreateFunction("tsql_udf", (object[] a) => session.CallFunction(a));
			if (!file.EndsWith("master.sqlite"))
				Exec(c, "CREATE TABLE IF NOT EXISTS __extprops (name TEXT COLLATE NOCASE, value, level0type TEXT COLLATE NOCASE, level0name TEXT COLLATE NOCASE, " +
					"level1type TEXT COLLATE NOCASE, level1name TEXT COLLATE NOCASE, level2type TEXT COLLATE NOCASE, level2name TEXT COLLATE NOCASE);" +
					"CREATE TABLE IF NOT EXISTS __functions (name TEXT COLLATE NOCASE PRIMARY KEY, params TEXT, returns TEXT, body TEXT);" +
					"CREATE TABLE IF NOT EXISTS __users (name TEXT COLLATE NOCASE PRIMARY KEY, login TEXT COLLATE NOCASE);" +
					"CREATE TABLE IF NOT EXISTS __rolemembers (role TEXT COLLATE NOCASE, member TEXT COLLATE NOCASE)");
			return c;
		}

		public static int Exec(SqliteConnection c, string sql, params object[] args)
		{
			using (SqliteCommand cmd = c.CreateCommand())
			{
				cmd.CommandText = sql;
				for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("$" + "nvwxyz"[i], args[i] ?? DBNull.Value);
				return cmd.ExecuteNonQuery();
			}
		}

		public static object Scalar(SqliteConnection c, string sql, params object[] args)
		{
			using (SqliteCommand cmd = c.CreateCommand())
			{
				cmd.CommandText = sql;
				for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("$" + "nvwxyz"[i], args[i] ?? DBNull.Value);
				return cmd.ExecuteScalar();
			}
		}

		public SqliteConnection Master() { return Open(Path.Combine(DataFolder, "master.sqlite")); }

		public int Register(Session s)
		{
			lock (Sessions)
			{
				int spid = nextSpid++;
				Sessions[spid] = s;
				return spid;
			}
		}

		public void Unregister(int spid) { lock (Sessions) Sessions.Remove(spid); }

		public List<Session> AllSessions() { lock (Sessions) return Sessions.Values.ToList(); }

		public Session Find(int spid) { lock (Sessions) return Sessions.TryGetValue(spid, out Session s) ? s : null; }

		/// <summary>Creates the database if it is missing and runs a script on it, batch by batch (GO lines).</summary>
		public bool Load(string database, string script)
		{
			Session s = new Session(this, null);
			s.Spid = Register(s);
			try
			{
				if (DatabaseFile(database) == null) s.RunBatch("CREATE DATABASE [" + database + "]");
				s.RunBatch("USE [" + database + "]");
				foreach (string batch in System.Text.RegularExpressions.Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$",
					System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				{
					if (batch.Trim().Length == 0) continue;
					List<string> errors = s.RunBatch(batch);
					if (errors.Count > 0)
					{
						Console.Error.WriteLine(script + ": " + string.Join("; ", errors) + "\n" + batch.Trim());
						return false;
					}
				}
				return true;
			}
			finally
			{
				s.Close();
			}
		}

		public void Run()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + Port + ", databases in " + DataFolder);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				client.NoDelay = true;
				Session s = new Session(this, client);
				Thread t = new Thread(s.Run) { IsBackground = true };
				t.Start();
			}
		}
	}
}
