// Stand-in for SQL Server: one client connection (login, batches, RPC calls and transaction requests).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public partial class Session
	{
		readonly Server srv;
		readonly TcpClient client;
		readonly Tds tds;
		public int Spid;
		public string Login = "sa", Host = "", LoginDatabase = "master", Database = "master", Activity = "AWAITING COMMAND";
		public SqliteConnection Con;
		long tranId;
		static long lastTran;
		bool noCount, fmtOnly, browse;

		public Session(Server srv, TcpClient client)
		{
			this.srv = srv;
			this.client = client;
			tds = new Tds(client?.GetStream());
			Con = srv.Open(srv.DatabaseFile("master"), this);
		}

		public void Run()
		{
			Spid = srv.Register(this);
			try
			{
				while (true)
				{
					int type = tds.Read(out byte[] data, out byte status);
					if (type < 0) break;
					if ((status & 0x18) != 0) Reset();
					lock (this)
					{
						Activity = "SELECT";
						try
						{
							switch (type)
							{
								case 0x12: PreLogin(); break;
								case 0x10: if (!DoLogin(data)) return; break;
								case 0x01: Batch(data); break;
								case 0x03: Rpc(data); break;
								case 0x0E: TransactionRequest(data); break;
								case 0x06: tds.DoneToken(Tds.DoneAttn, 0, 0); tds.Finish(); break;
							}
						}
						finally
						{
							// SET FMTONLY and NO_BROWSETABLE last for the request that sets them (SqlClient does not always reset them).
							fmtOnly = browse = false;
							Activity = "AWAITING COMMAND";
						}
					}
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("session " + Spid + ": " + e);
			}
			finally
			{
				Close();
			}
		}

		public void Close()
		{
			srv.Unregister(Spid);
			try { if (tranId != 0) Server.Exec(Con, "ROLLBACK"); } catch (SqliteException) { }
			Con?.Dispose();
			client?.Close();
		}

		/// <summary>KILL: ends the connection; its open transaction is rolled back.</summary>
		public void Kill() { client?.Close(); }

		void Reset()
		{
			if (tranId != 0) Server.Exec(Con, "ROLLBACK");
			tranId = 0;
			noCount = fmtOnly = browse = false;
			if (!Database.Equals(LoginDatabase, StringComparison.OrdinalIgnoreCase)) UseDatabase(LoginDatabase, false);
		}

		void PreLogin()
		{
			byte[] p = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF,
				10, 50, 0x06, 0x40, 0, 0, 0x02, 0x00, 0x00 };
			tds.Send(0x04, p);
		}

		bool DoLogin(byte[] d)
		{
			TdsReader r = new TdsReader(d);
			int size = BitConverter.ToInt32(d, 8);
			string F(int at) { int off = d[at] | (d[at + 1] << 8), len = d[at + 2] | (d[at + 3] << 8); return Encoding.Unicode.GetString(d, off, len * 2); }
			Host = F(36);
			Login = F(40);
			string db = F(68);
			bool known;
			using (SqliteConnection m = srv.Master())
				known = Server.Scalar(m, "SELECT name FROM __logins WHERE name = $n", Login) != null;
			if (!known)
			{
				tds.Message(true, 18456, 14, "Login failed for user '" + Login + "'.");
				tds.DoneToken(Tds.DoneError, 0, 0);
				tds.Finish();
				return false;
			}
			if (db == "") db = "master";
			if (srv.DatabaseFile(db) == null)
			{
				tds.Message(true, 4060, 11, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
				tds.Message(true, 18456, 14, "Login failed for user '" + Login + "'.");
				tds.DoneToken(Tds.DoneError, 0, 0);
				tds.Finish();
				return false;
			}
			UseDatabase(db, true);
			LoginDatabase = Database;
			tds.EnvChangeBytes(7, Tds.Collation, new byte[0]);
			tds.EnvChange(2, "us_english", "");
			if (size >= 512 && size <= 32767)
			{
				tds.EnvChange(4, size.ToString(), tds.PacketSize.ToString());
				tds.PacketSize = size;
			}
			tds.LoginAck();
			tds.DoneToken(0, 0, 0);
			tds.Finish();
			return true;
		}

		/// <summary>Switches the session to another database (USE), with the ENVCHANGE the client follows.</summary>
		void UseDatabase(string name, bool message)
		{
			string file = srv.DatabaseFile(name);
			if (file == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
			if (tranId != 0) Rollback();
			SqliteConnection c = srv.Open(file, this);
			Con?.Dispose();
			Con = c;
			string old = Database;
			Database = srv.DatabaseName(file);
			columns = null;
			tds.EnvChange(1, Database, old);
			if (message) tds.Message(false, 5701, 0, "Changed database context to '" + Database + "'.");
		}

		void Batch(byte[] d)
		{
			TdsReader r = new TdsReader(d);
			r.SkipHeaders();
			string sql = Encoding.Unicode.GetString(d, r.Pos, d.Length - r.Pos);
			Execute(sql, null);
			tds.Finish();
		}

		/// <summary>Runs a batch from the server itself (a script at start); returns the error messages.</summary>
		public List<string> RunBatch(string sql)
		{
			Execute(sql, null);
			List<string> errors = new List<string>(tds.Errors);
			tds.Finish();
			return errors;
		}

		void Rpc(byte[] d)
		{
			TdsReader r = new TdsReader(d);
			r.SkipHeaders();
			int len = r.U16();
			string proc = len == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Chars(len);
			r.U16();
			List<KeyValuePair<string, object>> ps = new List<KeyValuePair<string, object>>();
			while (r.Pos < d.Length && d[r.Pos] != 0xFF && d[r.Pos] != 0x80)
			{
				string name = r.BVarChar();
				r.U8();
				ps.Add(new KeyValuePair<string, object>(name.ToLowerInvariant(), Param.Read(r)));
			}
			tds.InProc = true;
			if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				Dictionary<string, object> values = new Dictionary<string, object>();
				for (int i = 2; i < ps.Count; i++) values[ps[i].Key] = ps[i].Value;
				Execute(Convert.ToString(ps[0].Value), values);
			}
			else
			{
				try { Procedure(proc, ps); }
				catch (SqlError e) { Fail(e.Number, e.Message); }
				catch (SqliteException e) { Fail(e); }
			}
			tds.Finish(true);
		}

		void TransactionRequest(byte[] d)
		{
			TdsReader r = new TdsReader(d);
			r.SkipHeaders();
			int type = r.U16();
			try
			{
				switch (type)
				{
					case 5:
						r.U8();
						Begin();
						break;
					case 7:
					case 8:
						string name = TransactionName(r);
						bool again = r.Pos < d.Length && (r.U8() & 1) != 0;
						if (type == 8 && name != "") Server.Exec(Con, "ROLLBACK TO [" + name + "]");
						else if (type == 7) Commit();
						else Rollback();
						if (again) Begin();
						break;
					case 9:
						Server.Exec(Con, "SAVEPOINT [" + TransactionName(r) + "]");
						break;
				}
				tds.DoneToken(0, 0, 0);
			}
			catch (SqliteException e)
			{
				Fail(50000, e.Message);
			}
			catch (SqlError e)
			{
				Fail(e.Number, e.Message);
			}
			tds.Finish();
		}

		/// <summary>A transaction request's name: Mono's client gives its length in bytes where the protocol has characters.</summary>
		static string TransactionName(TdsReader r)
		{
			int n = r.U8();
			return r.Chars(n * 2 > r.Data.Length - r.Pos ? n / 2 : n);
		}

		void Begin()
		{
			// A second BEGIN inside an open transaction does nothing here, so one COMMIT ends it;
			// SQL Server counts nested BEGINs in @@TRANCOUNT and commits only when the count
			// returns to zero.
			if (tranId != 0) return;
			// BEGIN IMMEDIATE holds SQLite's write lock on the whole database file until commit or
			// rollback; SQL Server locks only the rows or pages a transaction touches.
			Server.Exec(Con, "BEGIN IMMEDIATE");
			tranId = System.Threading.Interlocked.Increment(ref lastTran);
			tds.EnvChangeBytes(8, BitConverter.GetBytes(tranId), new byte[0]);
		}

		void Commit()
		{
			if (tranId == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			Server.Exec(Con, "COMMIT");
			tds.EnvChangeBytes(9, new byte[0], BitConverter.GetBytes(tranId));
			tranId = 0;
		}

		void Rollback()
		{
			if (tranId == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
			Server.Exec(Con, "ROLLBACK");
			tds.EnvChangeBytes(10, new byte[0], BitConverter.GetBytes(tranId));
			tranId = 0;
		}

		void Fail(int number, string message)
		{
			tds.Message(true, number, 16, message);
			tds.DoneToken(Tds.DoneError, 0, 0);
		}
	}
}
