using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using C1.Win.C1FlexGrid;
using Caltanex.SQL;
using Evolution.Tests.Library;
using Evolution.Windows;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;
using Xunit;

namespace Evolution.Tests.Options
{
	/// <summary>
	/// A remote user's database synchronised with the office's. The office's Synchronize service checks every caller's
	/// licence against the office's, and the set-up office holds none, so no call over the wire gets past the check: here
	/// the service's class answers in this process, behind its check (a session of its own and a signed, encrypted
	/// request context, as its SOAP extension leaves them), and the engine's steps (Evolution.Synchronization.Synchronize)
	/// are run in the order that its SynchronizeDatabase runs them.
	/// </summary>
	[Collection("Library")]
	public class SynchronizeTests : OfficeTest
	{
		readonly string officeDb, remoteDb = "Remote" + Guid.NewGuid().ToString("N");
		readonly string officeConnection, remoteConnection;
		bool copied;

		public SynchronizeTests(Office office) : base(office)
		{
			officeConnection = Program.ConnectionString;
			SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(officeConnection);
			officeDb = sb.InitialCatalog;
			sb.InitialCatalog = remoteDb;
			remoteConnection = sb.ConnectionString;
		}

		SqlConnection Master()
		{
			SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(officeConnection) { InitialCatalog = "master", UserID = "sa" };
			return new SqlConnection(sb.ConnectionString);
		}

		static void Rename(string connection, Guid id, string name)
		{
			using (SqlConnection con = new SqlConnection(connection))
			using (SqlCommand cmd = new SqlCommand("UPDATE Industries SET Name = @p1, Modified = GETUTCDATE() WHERE ID = @p0", con))
			{
				con.Open();
				cmd.Parameters.AddWithValue("@p0", id);
				cmd.Parameters.AddWithValue("@p1", name);
				cmd.ExecuteNonQuery();
			}
		}

		static string Name(string connection, Guid id)
		{
			using (SqlConnection con = new SqlConnection(connection))
			{
				con.Open();
				return Convert.ToString(Utils.Value("SELECT Name FROM Industries WHERE ID = '" + id + "'", con));
			}
		}

		/// <summary>
		/// The office's service, in this process, logged in.
		/// </summary>
		Evolution.Web.Services.Synchronize Service()
		{
			Program.ConnectionString = officeConnection;
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/Services/Synchronize.asmx", ""), new HttpResponse(TextWriter.Null));
			SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("sync", new SessionStateItemCollection(),
				new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			SoapContext request = new SoapContext();
			UsernameToken token = new UsernameToken("Test Office", "key", PasswordOption.SendNone);
			request.Security.Tokens.Add(token);
			request.Security.Elements.Add(new EncryptedData(token));
			typeof(RequestSoapContext).GetField("current", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, request);
			Evolution.Web.Services.Synchronize service = new Evolution.Web.Services.Synchronize();
			Assert.True(service.Login(Guid.NewGuid(), "CHANGE_ME_PASSWORD", DateTime.UtcNow, DateTime.Now));
			return service;
		}

		/// <summary>
		/// A row renamed on both sides is a conflict that the remote user resolves by keeping theirs, which the office then
		/// takes; a row renamed by the remote user only goes to the office, and a row the office adds comes to the remote
		/// database.
		/// </summary>
		[Fact]
		public void RemoteChangesAreSynchronizedAndAConflictResolved()
		{
			Guid both = Guid.NewGuid(), remoteOnly = Guid.NewGuid(), officeOnly = Guid.NewGuid();
			Sql("INSERT INTO Industries (ID, Name, ModifiedByID) VALUES (@p0, 'Mining', @p2); INSERT INTO Industries (ID, Name, ModifiedByID) VALUES (@p1, 'Fishing', @p2)", both, remoteOnly, User.UserID);
			// The remote user's copy of the office's database, and the time of the copy as their last synchronisation.
			string file = Path.Combine(Path.GetTempPath(), remoteDb + ".bak");
			using (SqlConnection master = Master())
			{
				master.Open();
				Utils.ExecuteCmd("BACKUP DATABASE [" + officeDb + "] TO DISK = '" + file + "'", master);
				Utils.ExecuteCmd("RESTORE DATABASE [" + remoteDb + "] FROM DISK = '" + file + "'", master);
				copied = true;
			}
			File.Delete(file);
			// The time is kept to the second: a second passes on either side of it.
			System.Threading.Thread.Sleep(1000);
			DateTime lastSync = SQLUtils.UTCDate;
			Config.SaveSetting(ConfigLocation.User, "LastSync", lastSync.ToString("MMM/dd/yyyy hh:mm:ss tt"));
			System.Threading.Thread.Sleep(1000);
			Rename(officeConnection, both, "Mining (office)");
			Sql("INSERT INTO Industries (ID, Name, ModifiedByID) VALUES (@p0, 'Energy', @p1)", officeOnly, User.UserID);
			Rename(remoteConnection, both, "Mining (remote)");
			Rename(remoteConnection, remoteOnly, "Fishing (remote)");

			Evolution.Web.Services.Synchronize service = null;
			try
			{
				service = Service();
				Program.ConnectionString = remoteConnection;
				Evolution.Synchronization.Synchronize engine = new Evolution.Synchronization.Synchronize();
				DateTime since = Caltanex.ConvertEx.ToDate(Config.ReturnSetting(ConfigLocation.User, "LastSync"));
				DataSet fromOffice = new DataSet("Changes");
				foreach (string table in (string[])Call(engine, "ReturnTables"))
					fromOffice.Merge(service.GetChanges(table, since));
				DataSet conflicts = service.SendChanges((DataSet)Call(engine, "ReturnChanges", (string[])Call(engine, "ReturnTables"), since), since);
				Call(engine, "ApplyChanges", fromOffice, since);
				Call(engine, "AddConflicts", conflicts);

				Assert.Equal("Energy", Name(remoteConnection, officeOnly));
				Assert.Equal("Fishing (remote)", Name(officeConnection, remoteOnly));
				Assert.Equal("Mining (office)", Name(officeConnection, both));
				Assert.Equal("Mining (remote)", Name(remoteConnection, both));

				// The remote user keeps their own name for the row in conflict.
				DataSet resolved;
				using (frmWizardConflicts frm = Open(new frmWizardConflicts()))
				{
					C1FlexGrid fg = Get<C1FlexGrid>(frm, "fgConflicts");
					Assert.Equal(2, fg.Rows.Count);
					Assert.Equal("Mining (remote)", fg[1, 2]);
					Assert.Equal("Mining (office)", fg[1, 3]);
					fg.GetCellRange(1, 4).Checkbox = CheckEnum.Checked;
					Call(frm, "btnSave_Click", frm, EventArgs.Empty);
					resolved = Get<DataSet>(frm, "dsConflictPush");
				}
				Assert.Equal(0, Sql("SELECT ID FROM SyncConflicts").Rows.Count);
				Program.ConnectionString = officeConnection;
				service.SyncronizeConflicts(resolved);
				Assert.Equal("Mining (remote)", Name(officeConnection, both));
				Assert.Equal("Mining (remote)", Name(remoteConnection, both));
			}
			finally
			{
				Program.ConnectionString = officeConnection;
				HttpContext.Current = null;
				if (service != null)
					service.Dispose();
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			if (copied)
				using (SqlConnection master = Master())
					Utils.ExecuteCmd("DROP DATABASE [" + remoteDb + "]", master);
		}
	}
}
