using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Caltanex.SQL;
using Evolution.Tests.Library;
using Evolution.Tests.Sql;
using Xunit;

namespace Evolution.Tests.Updater
{
	/// <summary>
	/// The Manual Updater against the update service's stand-in (stubs/VendorServices), which stubs/hosting/hosting.sh
	/// serves on 127.0.0.1 under the host name of the updater's URL. The stand-in refuses the login: the download tests
	/// begin behind it, with the updater's proxy and its download step; the login itself runs against a database of its own
	/// on the SQL Server stand-in that holds a registration.
	/// </summary>
	public class UpdaterTests : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), "UpdaterTests" + Guid.NewGuid().ToString("N"));
		readonly Manual_Updater.frmMain form = new Manual_Updater.frmMain();
		readonly Manual_Updater.wsUpdate.UpdateServiceWse service = new Manual_Updater.wsUpdate.UpdateServiceWse();
		// The Updates folder that the login makes beside the running program (here the test host).
		readonly string programUpdates = Common.Path(Application.ExecutablePath) + "Updates";
		readonly bool hadProgramUpdates;
		readonly string connection = Program.ConnectionString;

		public UpdaterTests()
		{
			Directory.CreateDirectory(Path.Combine(folder, "Updates"));
			hadProgramUpdates = Directory.Exists(programUpdates);
		}

		public void Dispose()
		{
			service.Dispose();
			form.Dispose();
			Directory.Delete(folder, true);
			if (!hadProgramUpdates && Directory.Exists(programUpdates))
				Directory.Delete(programUpdates);
			Program.ConnectionString = connection;
		}

		/// <summary>The stand-in's own folder of updates.</summary>
		static readonly string Served = Path.Combine(Database.Root, "stubs/VendorServices/updates");

		/// <summary>The updater's download step for one row of UpdateFiles, into Updates/.</summary>
		void GetFile(DataRow file, string crc)
		{
			try
			{
				typeof(Manual_Updater.frmMain).GetMethod("GetFile", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(form, new object[] { service, file["FileName"], file["ID"], Path.Combine(folder, "Updates"), crc });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		[Fact]
		public void NewerVersionFetchesItsTwoFilesIntoUpdates()
		{
			DataSet info = service.GetUpdateInformation("1.0.0.0");
			Assert.Equal("1.0.0.1", info.Tables["Updates"].Rows[0]["Version"]);
			DataTable files = info.Tables["UpdateFiles"];
			Assert.Equal(2, files.Rows.Count);
			foreach (DataRow file in files.Rows)
			{
				GetFile(file, (string)file["CRC"]);
				Assert.Equal(File.ReadAllBytes(Path.Combine(Served, "1.0.0.1", (string)file["FileName"])), File.ReadAllBytes(Path.Combine(folder, "Updates", (string)file["FileName"])));
			}
		}

		[Fact]
		public void FileWhoseChecksumDoesNotMatchIsRefused()
		{
			DataRow file = service.GetUpdateInformation("1.0.0.0").Tables["UpdateFiles"].Rows[0];
			IOException e = Assert.Throws<IOException>(() => GetFile(file, "00-00"));
			Assert.Equal("The file " + file["FileName"] + " could not be downloaded because it resulted in a zero-length file.", e.Message);
		}

		[Fact]
		public void FileNamedOutsideUpdatesIsRefusedBeforeItIsFetched()
		{
			DataRow file = service.GetUpdateInformation("1.0.0.0").Tables["UpdateFiles"].Rows[0];
			file["FileName"] = "..\\" + file["FileName"];
			IOException e = Assert.Throws<IOException>(() => GetFile(file, (string)file["CRC"]));
			Assert.Equal("The file " + file["FileName"] + " could not be downloaded because its name is not valid.", e.Message);
			Assert.Empty(Directory.GetFiles(folder));
		}

		[Fact]
		public void RefusedLoginEndsTheRunWithTheExpiredRegistration()
		{
			string shown = null;
			using (SqlDatabase db = new SqlDatabase())
			using (Timer answer = new Timer())
			{
				using (SqlConnection con = db.Open())
				{
					Utils.ExecuteCmd("CREATE TABLE Settings (Name nvarchar(50) NOT NULL, Value nvarchar(255) NULL)", con);
					// An office registered once, whose registration has expired: the update service is asked for the date.
					foreach (string property in new string[] { "Licience", "Key", "ExpiryDate" })
						Utils.ExecuteCmd("EXEC sp_addextendedproperty '" + property + "', '" + Common.EncryptString(property == "ExpiryDate" ? "Jan/1/2000" : "NOT-A-" + property.ToUpper()) + "', 'user', 'dbo', 'table', 'Settings', NULL, NULL", con);
				}
				Program.ConnectionString = "data source=" + SqlDatabase.Server + ";initial catalog=" + db.Name + ";password=SECRET_PLACEHOLDER;persist security info=True;user id=EvolutionUser;packet size=4096";
				// Answers the message box that the run ends with, noting its text.
				answer.Interval = 100;
				answer.Tick += delegate
				{
					foreach (Form box in new ArrayList(Application.OpenForms))
					{
						FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
						if (text != null)
						{
							shown = (string)text.GetValue(box);
							box.Close();
						}
					}
				};
				answer.Start();
				form.CheckForUpdate();
				Application.DoEvents();
				Assert.StartsWith("Your office registration has expired.", shown);
				Assert.Equal(DateTime.MinValue.ToString("MMM/d/yyyy"), Common.DecryptString(Common.StringValue("SELECT value FROM ::fn_listextendedproperty ('ExpiryDate', 'user', 'dbo', 'table', 'Settings', NULL, NULL)")));
			}
		}
	}
}
