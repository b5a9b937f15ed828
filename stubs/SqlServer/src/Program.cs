// Stand-in for Microsoft SQL Server, for running and testing the program here: a TDS 7.4 server on 127.0.0.1 that keeps
// each database in a SQLite file and translates the T-SQL the program sends. Settings are Name=Value arguments:
// Port (1433), DataFolder (data), Logins (sa,EvolutionUser: the logins of a new server) and Load=Database=script.sql
// (creates the database from the script, batches split at GO lines, when the database does not exist yet).
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			List<string> loads = new List<string>();
			foreach (string a in args)
			{
				int eq = a.IndexOf('=');
				if (eq < 0) { Console.Error.WriteLine("Settings are Name=Value: " + a); return 2; }
				if (a.Substring(0, eq).Equals("Load", StringComparison.OrdinalIgnoreCase)) loads.Add(a.Substring(eq + 1));
				else settings[a.Substring(0, eq)] = a.Substring(eq + 1);
			}
			Server server = new Server(settings);
			foreach (string l in loads)
			{
				int eq = l.IndexOf('=');
				if (eq < 0) { Console.Error.WriteLine("Load=Database=script.sql"); return 2; }
				string db = l.Substring(0, eq);
				if (server.DatabaseFile(db) == null && !server.Load(db, l.Substring(eq + 1))) return 1;
			}
			server.Run();
			return 0;
		}
	}
}
