/*
 * Runs a borderless splash form that downloads the newest update files from a SOAP update service.
 * On load it copies settings into Evolution.Program, shows itself and calls CheckForUpdate. That
 * method logs in through GetUpdateService, asks for the update information for a version one below
 * the current one, and pulls each listed file through GetFile into the executable folder or its
 * Updates subfolder. It then saves the returned data set as Updates\DataChanges.ds, lowers the
 * stored version settings, launches start.exe and exits. All work runs on the UI thread, so
 * DoEvents calls keep the labels repainting.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;
using C1.C1Zip;

namespace Manual_Updater
{
	public class frmMain : System.Windows.Forms.Form
	{
		#region Designer-Managed Objects
		private System.Windows.Forms.Label lblOverallStatus;
		private System.Windows.Forms.ProgressBar pb;
		private System.Windows.Forms.Label lbl;
		private System.Windows.Forms.Label lblCurrentItem;
		// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion

		#region Private Objects
		/// <summary>
		/// Replaced on each GetUpdateService call and handed to the proxy, so cookies set by Login
		/// are sent with the later calls on the same proxy.
		/// </summary>
		private CookieContainer cookieJar = null;
		#endregion

		#region Contructor
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Resolves FileName under DestinationFolder and refuses any result outside it. For
		/// example, "..\x.dll" under "C:\App\Updates" resolves to "C:\App\x.dll", which does not
		/// start with "C:\App\Updates\", so an IOException is thrown.
		/// </summary>
		private static string GetDestinationPath(string DestinationFolder, string FileName)
		{
			// Adding a backslash and then trimming it yields exactly one trailing separator, so
			// "C:\App\UpdatesX" cannot pass the prefix test for "C:\App\Updates".
			string BaseFolder = Path.GetFullPath(DestinationFolder + "\\").TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			string FullPath = Path.GetFullPath(DestinationFolder + "\\" + FileName);
			if (!FullPath.StartsWith(BaseFolder, StringComparison.OrdinalIgnoreCase))
				throw (new IOException("The file " + FileName + " could not be downloaded because its name is not valid."));
			return FullPath;
		} // GetDestinationPath

		/// <summary>
		/// Downloads one zipped file and extracts it to TargetFile, checking the result against
		/// UpdateCRC. A missing attachment or a hash mismatch is retried while Retry is below 3, so
		/// the service is called at most four times per file before an exception is thrown.
		/// </summary>
		private void GetFile(wsUpdate.UpdateServiceWse us, string FileName, Guid FileID, string DestinationFolder, string UpdateCRC)
		{
			int Retry = 0;
			string TargetFile = GetDestinationPath(DestinationFolder, FileName);
			// A file that is already present with the expected hash is skipped, so rerunning the
			// updater only fetches files that changed.
			if (File.Exists(TargetFile) && Evolution.Common.ComputeHash(TargetFile) == UpdateCRC)
				return;
			lblCurrentItem.Text = FileName;
			// Lets the label repaint before the blocking service call on the UI thread.
			Application.DoEvents();
			while (true)
			{
				us.GetFile(FileID);
				// The reply must carry exactly one attachment; any other count goes to the retry
				// branch.
				if (us.ResponseSoapContext.Attachments.Count == 1)
				{
					string strTempFile = Path.GetTempFileName();
					C1ZipFile z = null;
					try
					{
						//Create a File Object for writing the file
						using (FileStream f = new FileStream(strTempFile, FileMode.OpenOrCreate, FileAccess.Write))
						{
							byte[] b = new byte[32768];
							int intBytesRead;

							// Copies the attachment stream to the temp file in 32 KB blocks until
							// Read returns 0.
							while ((intBytesRead = us.ResponseSoapContext.Attachments[0].Stream.Read(b, 0, b.Length)) != 0)
							{
								//Write file to disk
								f.Write(b,0,intBytesRead);
							}
							f.Flush();
						} // using

						z = new C1ZipFile();
						z.Open(strTempFile);
						// Only the first zip entry is extracted, written over TargetFile.
						z.Entries.Extract(0, TargetFile);
					} // try
					finally
					{
						// Runs even when extraction throws, so the zip is closed and the temp file
						// removed; a failed delete is ignored so it cannot hide the original
						// error.
						if (z != null)
							z.Close();
						try
						{
							File.Delete(strTempFile);
						} // try
						catch {}
					} // finally
					
					// The hash is taken from the extracted file, not from the downloaded zip.
					if (Evolution.Common.ComputeHash(TargetFile) != UpdateCRC)
					{
						if (Retry < 3)
						{
							Retry++;
							continue;
						} // if
						else
							throw (new IOException("The file " + FileName + " could not be downloaded because it resulted in a zero-length file."));
					} // if
					else
						break;
				} // if
				else
				{
					if (Retry < 3)
					{
						Retry++;
						continue;
					} // if
					else
						throw (new Exception("The file " + FileName + " could not be downloaded because the web service failed to return an attachment."));
				} // else
			} // while
		} // GetFile

		/// <summary>
		/// Builds an authenticated proxy. The user name and key are read from extended properties
		/// on the Settings table and decrypted, then turned into a UsernameToken that signs and
		/// encrypts each request without sending the password. With Login true, a failed login
		/// stores the expiry date and throws ArgumentOutOfRangeException when it has passed,
		/// otherwise SecurityException. A successful login in Remote mode also stores the date and
		/// throws if it has passed.
		/// </summary>
		private wsUpdate.UpdateServiceWse GetUpdateService(bool Login)
		{
			string UserName = Evolution.Common.DecryptString(Evolution.Common.StringValue("SELECT value FROM ::fn_listextendedproperty ('Licience', 'user', 'dbo', 'table', 'Settings', NULL, NULL)"));
			string Key = Evolution.Common.DecryptString(Evolution.Common.StringValue("SELECT value FROM ::fn_listextendedproperty ('Key', 'user', 'dbo', 'table', 'Settings', NULL, NULL)"));
			
			string Url = "http://www.vendor.example/UpdateService/UpdateService.asmx";
			if (!Directory.Exists(Evolution.Common.Path(Application.ExecutablePath) + "Updates\\"))
				Directory.CreateDirectory(Evolution.Common.Path(Application.ExecutablePath) + "Updates\\");
			
			// Create the proxy
			wsUpdate.UpdateServiceWse us = new Manual_Updater.wsUpdate.UpdateServiceWse();
			// 1800000 ms is 30 minutes, enough for large attachments.
			cookieJar = new CookieContainer();
			us.CookieContainer = cookieJar;
			us.Timeout = 1800000; // 30 minutes, gosh I hope that's enough!
			us.Url = Url;
			
			//Create a UsernameToken
			UsernameToken Token;
			Token = new UsernameToken(UserName, Evolution.Common.HashString(Evolution.Common.EncryptString(Key)), PasswordOption.SendNone);
			
			//Retrieve the SOAP context
			SoapContext MyContext = us.RequestSoapContext;
			
			//Remove the timestamp so that there is no timestamp expiration
			//before verifying in the filter.
			MyContext.Security.Timestamp.TtlInSeconds = -1;
			
			//Add the token to the SOAP context
			MyContext.Security.Tokens.Add(Token);
			
			//Create a MessageSignature object using the UsernameToken
			MessageSignature MySignature = new MessageSignature(Token);
			//Add the signature to the SOAP context
			MyContext.Security.Elements.Add(MySignature);
			//Create an EncryptedData Object using the UsernameToken
			EncryptedData MyEncrypt = new EncryptedData(Token);
			//Add the EncryptedData to the SOAP context
			MyContext.Security.Elements.Add(MyEncrypt);
			
			if (Login)
			{
				if (!us.Login(Guid.NewGuid(), "SECRET_PLACEHOLDER", DateTime.UtcNow, DateTime.Now, wsUpdate.UpdateType.Client))
				{
					DateTime ExpiryDate = us.ExpiryDate();
					// The expiry date is stored encrypted and passed through SQLSafeString,
					// because the value is spliced into the SQL text.
					Evolution.Common.ExecuteCmd("EXEC sp_updateextendedproperty 'ExpiryDate', '" + Evolution.Common.SQLSafeString(Evolution.Common.EncryptString(ExpiryDate.ToString("MMM/d/yyyy"))) + "', 'user', 'dbo', 'table', 'Settings', NULL, NULL");
					if (ExpiryDate < DateTime.Today)
						throw (new ArgumentOutOfRangeException(null, "Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information."));
					else
						throw (new System.Security.SecurityException("Logon to the update service failed."));
				} // if
				else
				{
					if (Evolution.Program.Remote)
					{
						DateTime ExpiryDate = us.ExpiryDate();
						Evolution.Common.ExecuteCmd("EXEC sp_updateextendedproperty 'ExpiryDate', '" + Evolution.Common.SQLSafeString(Evolution.Common.EncryptString(ExpiryDate.ToString("MMM/d/yyyy"))) + "', 'user', 'dbo', 'table', 'Settings', NULL, NULL");
						if (ExpiryDate < DateTime.Today)
							throw (new ArgumentOutOfRangeException(null, "Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information."));
					} // if
				} // else
			} // if

			return (us);
		} // GetUpdateService
		#endregion

		#region Public Methods
		/// <summary>
		/// Caller of every other method here. On any failure it shows a message and exits; the
		/// finally block disposes the proxy even on those early returns.
		/// </summary>
		public void CheckForUpdate()
		{
			// Log into the Update Web service to check out there are any updates
			wsUpdate.UpdateServiceWse us = null;
			try
			{
				us = GetUpdateService(true);
			} // try
			catch (ArgumentOutOfRangeException ex)
			{
				MessageBox.Show(ex.Message);
				Application.Exit();
				return;
			} // catch
			catch (Exception ex)
			{
				MessageBox.Show(this, "There was an error logging into the update service. Please try again.\r\n" + ex.Message);
				Application.Exit();
				return;
			} // catch
			try
			{
				string CurrentVersion = Evolution.Config.ReturnSetting(Evolution.ConfigLocation.Application, "CurrentVersion", "1.0.0.0");
				string DBVersion = Evolution.Config.ReturnSetting(Evolution.ConfigLocation.Database, "DatabaseVersion", "1.0.0.0");
				if (Evolution.Validation.Empty(DBVersion))
					DBVersion = "1.0.0.81";
				string ThisVersion = string.Empty;
				// Uses CurrentVersion when isVersionNewer reports true for this pair, otherwise
				// DBVersion.
				if (Evolution.Common.isVersionNewer(CurrentVersion, DBVersion))
					ThisVersion = CurrentVersion;
				else
					ThisVersion = DBVersion;
				string[] Version = ThisVersion.Split(".".ToCharArray());
				ThisVersion = Version[0] + "." + Version[1] + "." + Version[2] + "." + (Caltanex.ConvertEx.ToInt(Version[3]) - 1);
				using (System.Data.DataSet ds = us.GetUpdateInformation(ThisVersion))
				{
					if (ds.Tables["Updates"].Rows.Count == 0)
					{
						MessageBox.Show(this, "No update found.");
						Application.Exit();
						return;
					} // if
					lblOverallStatus.Text = "Downloading Updated Files...";
					// Start.exe is fetched first and into the executable folder itself, not into
					// Updates.
					System.Data.DataRow[] StartFiles = ds.Tables["UpdateFiles"].Select("FileName = 'Start.exe'");
					if (StartFiles.Length > 0)
						GetFile(us, "Start.exe", (Guid)StartFiles[0]["ID"], Evolution.Common.Path(Application.ExecutablePath), Caltanex.ConvertEx.ToString(StartFiles[0]["CRC"]));
					using (System.Data.DataTable dt = ds.Tables["UpdateFiles"])
					{
						for (int i = 0; i < dt.Rows.Count; i++)
						{
							System.Data.DataRow dr = dt.Rows[i];
							// Skips start.exe, already fetched, and this updater's own executable,
							// compared without regard to case.
							if (dr["FileName"].ToString().ToLower() != "start.exe" && dr["FileName"].ToString().ToLower() != "manual updater.exe")
								GetFile(us, Caltanex.ConvertEx.ToString(dr["FileName"]), (Guid)dr["ID"], Evolution.Common.Path(Application.ExecutablePath) + "Updates", Caltanex.ConvertEx.ToString(dr["CRC"]));
							// The percentage is taken before counting the current row. With 4 rows
							// the bar shows 0, 25, 50 and 75, never 100.
							pb.Value = Convert.ToInt32(Convert.ToDecimal(i) / Convert.ToDecimal(dt.Rows.Count) * 100);
						} // for
					} // using
					lblOverallStatus.Text = "Update Downloaded, saving control file...";
					lblCurrentItem.Text = "DataChanges.ds";
					Application.DoEvents();
					try
					{
						// The old control file is removed first; a failed delete is ignored.
						File.Delete(Evolution.Common.Path(Application.ExecutablePath) + "Updates\\DataChanges.ds");
					} // try
					catch {}
					// WriteSchema keeps the table structure in the file, so it can be read back
					// without an external schema.
					ds.WriteXml(Evolution.Common.Path(Application.ExecutablePath) + "Updates\\DataChanges.ds", System.Data.XmlWriteMode.WriteSchema);
				} // using
				Version = CurrentVersion.Split(".".ToCharArray());
				ThisVersion = Version[0] + "." + Version[1] + "." + Version[2] + "." + (Caltanex.ConvertEx.ToInt(Version[3]) - 1);
				CurrentVersion = ThisVersion;
				Evolution.Config.SaveSetting(Evolution.ConfigLocation.Application, "CurrentVersion", CurrentVersion);

				Version = DBVersion.Split(".".ToCharArray());
				ThisVersion = Version[0] + "." + Version[1] + "." + Version[2] + "." + (Caltanex.ConvertEx.ToInt(Version[3]) - 1);
				DBVersion = ThisVersion;
				Evolution.Config.SaveSetting(Evolution.ConfigLocation.Database, "DatabaseVersion", DBVersion);

				MessageBox.Show(this, "The update finished succesfully!  Now starting Evolution to roll out the update.");
				System.Diagnostics.Process.Start("start.exe");
				Application.Exit();
			} // try
			catch (Exception ex)
			{
				MessageBox.Show(this, "There was an error downloading the update. Please report this to technical support as soon as possible.\r\n" + ex.Message);
				Application.Exit();
				return;
			} // catch
			finally
			{
				if (us != null)
					us.Dispose();
				us = null;
			} // finally
		} // CheckForUpdate
		#endregion

		#region FormComponentDesigner Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
			this.lblOverallStatus = new System.Windows.Forms.Label();
			this.pb = new System.Windows.Forms.ProgressBar();
			this.lbl = new System.Windows.Forms.Label();
			this.lblCurrentItem = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblOverallStatus
			// 
			this.lblOverallStatus.AutoSize = true;
			this.lblOverallStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblOverallStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.lblOverallStatus.ForeColor = System.Drawing.Color.White;
			this.lblOverallStatus.Location = new System.Drawing.Point(166, 48);
			this.lblOverallStatus.Name = "lblOverallStatus";
			this.lblOverallStatus.Size = new System.Drawing.Size(154, 16);
			this.lblOverallStatus.TabIndex = 0;
			this.lblOverallStatus.Text = "Checking for Latest Update";
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(166, 66);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(317, 19);
			this.pb.TabIndex = 1;
			// 
			// lbl
			// 
			this.lbl.BackColor = System.Drawing.Color.Transparent;
			this.lbl.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lbl.ForeColor = System.Drawing.Color.White;
			this.lbl.Location = new System.Drawing.Point(165, 129);
			this.lbl.Name = "lbl";
			this.lbl.Size = new System.Drawing.Size(325, 31);
			this.lbl.TabIndex = 2;
			this.lbl.Text = "Evolution is manually updating to the latest version of the software. Please wait" +
				"...";
			// 
			// lblCurrentItem
			// 
			this.lblCurrentItem.BackColor = System.Drawing.Color.Transparent;
			this.lblCurrentItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrentItem.ForeColor = System.Drawing.Color.White;
			this.lblCurrentItem.Location = new System.Drawing.Point(166, 90);
			this.lblCurrentItem.Name = "lblCurrentItem";
			this.lblCurrentItem.Size = new System.Drawing.Size(317, 16);
			this.lblCurrentItem.TabIndex = 3;
			this.lblCurrentItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(499, 177);
			this.Controls.Add(this.lblCurrentItem);
			this.Controls.Add(this.lbl);
			this.Controls.Add(this.pb);
			this.Controls.Add(this.lblOverallStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Evolution Manual Updater";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Main
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.EnableVisualStyles();
			Application.DoEvents();
			Application.Run(new frmMain());
		}
		#endregion

		#region Events
		#region Methods
		/// <summary>
		/// Program's static settings must be filled in before CheckForUpdate, because Config and
		/// the database helpers it calls read them.
		/// </summary>
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			Evolution.Program.ConfigFile = Evolution.Common.Path(Application.ExecutablePath) + "\\Evolution.UserConfig";
			Evolution.Program.HelpFile = Evolution.Common.Path(Application.ExecutablePath) + "\\Evolution Help.chm";
			Evolution.Program.Remote = Caltanex.ConvertEx.ToBool(Evolution.Config.ReturnSetting(Evolution.ConfigLocation.Application, "Remote", "false"));
			Evolution.Program.ServerName = Evolution.Config.ReturnSetting(Evolution.ConfigLocation.Application, "ServerName", string.Empty);
			Evolution.Program.DatabaseName = Evolution.Config.ReturnSetting(Evolution.ConfigLocation.Application, "DatabaseName", string.Empty);
			// The connection string is built from the configured server and database names.
			Evolution.Program.ConnectionString = "data source=" + Evolution.Program.ServerName + ";initial catalog=" + Evolution.Program.DatabaseName + ";password=SECRET_PLACEHOLDER;persist security info=True;user id=EvolutionUser;packet size=4096";

			// The form is shown before the update starts, since Load runs before the window
			// appears and CheckForUpdate blocks until it finishes.
			base.Show();

			Application.DoEvents();
			CheckForUpdate();
		}
		#endregion
		#endregion
	}
}
