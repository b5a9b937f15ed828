using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Caltanex.SQL;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Options
{
	[Collection("Library")]
	public class BackupTests : OfficeTest
	{
		public BackupTests(Office office) : base(office)
		{
		}

		/// <summary>
		/// The backup's location picker, which has no control box, keeps its designed client area when it shows: its Save
		/// and Cancel buttons lie within it.
		/// </summary>
		[Fact]
		public void BackupLocationPickersButtonsLieWithinIt()
		{
			Program.ServerName = new SqlConnectionStringBuilder(Program.ConnectionString).DataSource;
			using (frmBackupRestoreLocation frm = new frmBackupRestoreLocation())
				Answer<Evolution.Windows.frmSearchDatabaseServer>(() => Call(frm, "btnBackupFile_Click", frm, EventArgs.Empty), f =>
				{
					Assert.True(f.ClientRectangle.Contains(Get<Control>(f, "btnSave").Bounds));
					Assert.True(f.ClientRectangle.Contains(Get<Control>(f, "btnCancel").Bounds));
					f.Close();
				});
		}

		/// <summary>
		/// The office's database backed up to a file chosen in the server's folders, and the file restored as another
		/// database, which then holds the same rows.
		/// </summary>
		[Fact]
		public void BackupRestoredIntoANewDatabaseHasTheSameRows()
		{
			SqlConnectionStringBuilder office = new SqlConnectionStringBuilder(Program.ConnectionString);
			Program.ServerName = office.DataSource;
			Program.DatabaseName = office.InitialCatalog;
			string name = "Backup" + Guid.NewGuid().ToString("N"), restored = "Restored" + Guid.NewGuid().ToString("N");
			Sql("INSERT INTO Industries (Name, ModifiedByID) VALUES (@p0, @p1)", name, User.UserID);

			using (frmBackupRestoreLocation frm = new frmBackupRestoreLocation())
			{
				// The backup's place: the server's /tmp folder, picked in its tree, and a file name.
				Answer<Evolution.Windows.frmSearchDatabaseServer>(() => Call(frm, "btnBackupFile_Click", frm, EventArgs.Empty), f =>
				{
					TreeView tv = Get<TreeView>(f, "tFiles");
					TreeNode root = tv.Nodes[0].Nodes[0];
					root.Expand();
					foreach (TreeNode n in root.Nodes)
						if (n.Text == "tmp")
							tv.SelectedNode = n;
					Get<Caltanex.TextBoxEx>(f, "txtBackupName").Text = name + ".bak";
					Call(f, "btnSave_Click", f, EventArgs.Empty);
				});
				string file = Get<Label>(frm, "lblBackupPath").Text;
				Assert.EndsWith("tmp\\" + name + ".bak", file);
				Assert.Contains("The backup was successfull!", Messages(() => Call(frm, "btnBackup_Click", frm, EventArgs.Empty)));

				// Restored as the program restores, into the database it names.
				Program.DatabaseName = restored;
				Get<Label>(frm, "lblRestorePath").Text = file;
				try
				{
					Assert.Contains(Messages(() => Call(frm, "btnRestore_Click", frm, EventArgs.Empty)), m => m.StartsWith("The restore was successfull!"));
					Application.DoEvents();
				}
				finally
				{
					Program.DatabaseName = office.InitialCatalog;
					File.Delete(Path.Combine(Path.GetTempPath(), name + ".bak"));
				}
			}

			SqlConnectionStringBuilder copy = new SqlConnectionStringBuilder(Program.ConnectionString) { InitialCatalog = restored };
			using (SqlConnection con = new SqlConnection(copy.ConnectionString))
			using (SqlConnection original = SQLUtils.Connection)
			{
				con.Open();
				foreach (string table in new[] { "Users", "Companies", "CompanyDivisions", "Industries" })
					Assert.Equal(Utils.IntValue("SELECT COUNT(*) FROM " + table, original), Utils.IntValue("SELECT COUNT(*) FROM " + table, con));
				Assert.Equal(1, Utils.IntValue("SELECT COUNT(*) FROM Industries WHERE Name = '" + name + "'", con));
			}
			SqlConnection.ClearAllPools();
			copy.InitialCatalog = "master";
			copy.UserID = "sa";
			using (SqlConnection master = new SqlConnection(copy.ConnectionString))
				Utils.ExecuteCmd("DROP DATABASE [" + restored + "]", master);
		}

		/// <summary>
		/// The office's backup that File → Backup made (which leaves Restore disabled while no file to restore from is
		/// chosen), restored by the New Office wizard on a new database (the schema alone), which then holds the office; the wizard then starts the program again through start.exe, which isn't here.
		/// </summary>
		[Fact]
		public void NewOfficeWizardRestoresTheBackupThatFileBackupMade()
		{
			SqlConnectionStringBuilder office = new SqlConnectionStringBuilder(Program.ConnectionString);
			Program.ServerName = office.DataSource;
			Program.DatabaseName = office.InitialCatalog;
			string file = Path.Combine(Path.GetTempPath(), "Backup" + Guid.NewGuid().ToString("N") + ".bak");
			// The wizard reads its division types from Defaults.xml beside the program: here beside the test host.
			string defaults = Common.Path(Application.ExecutablePath) + "Defaults.xml";
			bool had = File.Exists(defaults);
			File.Copy(Path.Combine(Database.Root, "005_Evolution/src/Defaults.xml"), defaults, true);
			using (Database empty = new Database("Empty"))
			{
				try
				{
					using (frmBackupRestoreLocation frm = new frmBackupRestoreLocation())
					{
						Get<Label>(frm, "lblBackupPath").Text = file;
						Assert.Contains("The backup was successfull!", Messages(() => Call(frm, "btnBackup_Click", frm, EventArgs.Empty)));
						// Restore waits for a file to restore from.
						Assert.False(Get<Control>(frm, "btnRestore").Enabled);
					}
					using (SqlConnection con = empty.Open())
						Database.Run("006_Evolution/Database/Evolution.sql", con);
					Program.DatabaseName = empty.Name;
					frmWizardNewOffice wizard = Keep(new frmWizardNewOffice());
					Get<Label>(wizard, "lblRestorePath").Text = file;
					Assert.Throws<System.ComponentModel.Win32Exception>(() => Messages(() => Call(wizard, "btnRestore_Click", wizard, EventArgs.Empty)));
					Assert.StartsWith("The restore was successfull!", messages[messages.Count - 1]);
				}
				finally
				{
					Program.DatabaseName = office.InitialCatalog;
					File.Delete(file);
					if (!had)
						File.Delete(defaults);
				}
				// The wizard ended the database's sessions, the pooled ones too.
				SqlConnection.ClearAllPools();
				using (SqlConnection con = empty.Open())
				using (SqlConnection original = SQLUtils.Connection)
					foreach (string table in new[] { "Users", "Companies", "CompanyDivisions" })
						Assert.Equal(Utils.IntValue("SELECT COUNT(*) FROM " + table, original), Utils.IntValue("SELECT COUNT(*) FROM " + table, con));
				SqlConnection.ClearAllPools();
			}
		}
	}
}
