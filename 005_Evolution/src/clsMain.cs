/*
 * Starts the desktop client. It reads local settings, gets a working SQL Server connection,
 * finishes any pending first-run, remote-setup or restore steps, checks the registration expiry
 * date stored in the database, then shows the login and runs the main window. The static Program
 * fields (ServerName, DatabaseName, ConnectionString, Remote, FirstRun) carry state between Main
 * and GetDatabaseLocation, which reads the names and writes the connection string. Main also
 * installs a message filter that restarts the shared tAutoLogout timer on user input. After login
 * it hooks global exception handlers, which report the first error, relaunch the helper executable
 * and exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Evolution {
	public class clsMain {
		/// <summary>
		/// Returns true once a test connection opens, leaving Program.ConnectionString set with a
		/// long connect timeout. On any failure it shows frmFindDatabase and, unless that is
		/// cancelled, calls itself again. So it keeps prompting until a connection opens or the
		/// user cancels. Each recursion level that sees success writes ServerName and DatabaseName
		/// to local config.
		/// </summary>
		private static bool GetDatabaseLocation() {
			System.Data.SqlClient.SqlConnection conTest = null;
			try {
				// A null or empty server or database name throws the "No Database" sentinel, which
				// the catch recognises to skip the error box and go straight to the setup dialog.
				if (Program.ServerName == null || Program.DatabaseName == null || Program.ServerName == string.Empty || Program.DatabaseName == string.Empty) {
					throw new Exception("No Database");
				}

				//Test connection
				conTest = new System.Data.SqlClient.SqlConnection(@"data source=" + Program.ServerName + ";initial catalog=" + Program.DatabaseName + ";password=DB_PASSWORD;persist security info=True;user id=EvolutionUser;packet size=4096");
				conTest.Open();
				conTest.Close();

				// The timeout is added only after the test open, so the test itself uses the
				// default timeout. Because persist security info is True, the returned
				// ConnectionString keeps the password and can open later connections.
				Program.ConnectionString = conTest.ConnectionString + ";Connect Timeout=9999";

				Cursor.Current = Cursors.Default;

				return true;
			} catch (Exception ex) {
				// The error box appears only when both names are non-null and the failure was a
				// real connection error. An empty name has already thrown the sentinel, so on a
				// fresh install the user sees only the dialog.
				if (Program.ServerName != null && Program.DatabaseName != null && ex.Message != "No Database") {
					MessageBox.Show("Evolution could not contact the server with the current settings.\n On the next window please confirm that your settings are correct and try again.\nError Message: " + ex.Message);
				}

				Cursor.Current = Cursors.WaitCursor;

				//Setup
				frmFindDatabase frm = new frmFindDatabase(Program.ServerName, Program.DatabaseName);
				if (frm.ShowDialog() == DialogResult.Cancel) {
					frm.Dispose();
					return false;
				} else {
					frm.Dispose();
					// Recursion retries with whatever the dialog left in the Program fields. A
					// cancel at any depth returns false through every level.
					if (GetDatabaseLocation() == true) {
						Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "ServerName", Program.ServerName);
						Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "DatabaseName", Program.DatabaseName);
						return true;
					} else {
						return false;
					}
				}
			}
		}

		[STAThread]
		static void Main() {
			RalbeZo.Net.Mail.MailMessage.SetLicense("RALBEZO_MAIL_LICENSE_XML");

			System.Data.SqlClient.SqlConnection conDB = null;
			System.Data.SqlClient.SqlCommand cmdUpdate = null;
			bool UpdateRegistrationInfo = false;

			// For these two culture IDs, parsing and formatting on the UI thread switch to culture
			// 1033, which affects the date strings parsed and written further down.
			if (System.Globalization.CultureInfo.CurrentCulture.LCID == 17 || System.Globalization.CultureInfo.CurrentCulture.LCID == 1041) {
				System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(1033);
			}

			//Define Global Constants
			Program.ConfigFile = Common.Path(Application.ExecutablePath) + "\\Evolution.UserConfig";
			Program.HelpFile = Common.Path(Application.ExecutablePath) + "\\Evolution Help.chm";

			//Add MessageFilter for Auto Logout on Idle
			Application.AddMessageFilter(new AutoLogoutFilter());

			PluginManager.PluginManager.LoadPlugins();

			//Begin loading splash screen
			frmSplash Splash = new frmSplash();
			// No message loop runs until Application.Run, so these DoEvents calls are what let the
			// splash screen paint and update.
			Application.DoEvents();
			Splash.Show();
			Splash.lblStatus.Text = "Reading Application Settings...";
			Application.DoEvents();
			Splash.ProgressBar.Value = 10;
			Application.DoEvents();
			Program.Remote = Caltanex.ConvertEx.ToBool(Evolution.Windows.Config.ReturnSetting(ConfigLocation.Local, "Remote", "false"));
			// The names default to empty, which makes GetDatabaseLocation open the setup dialog
			// when nothing is configured.
			Program.ServerName = Evolution.Windows.Config.ReturnSetting(ConfigLocation.Local, "ServerName", string.Empty);
			Program.DatabaseName = Evolution.Windows.Config.ReturnSetting(ConfigLocation.Local, "DatabaseName", string.Empty);

			// FirstRun is cleared before any wizard runs, so a crash or cancel part-way does not
			// repeat this branch. The WizardPos setting records where setup stands.
			if (Caltanex.ConvertEx.ToBool(Evolution.Windows.Config.ReturnSetting(ConfigLocation.Local, "FirstRun", "true")) == true) {
				Program.FirstRun = true;
				Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "FirstRun", false);//So we don't run again
				Program.ConnectionString = @"data source=" + Program.ServerName + ";initial catalog=" + Program.DatabaseName + ";password=DB_PASSWORD;persist security info=True;user id=EvolutionUser;packet size=4096";

				//Save pos in registry in case something goes screwy we can continue
				Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "WizardPos", string.Empty);//First wizard

				if (Program.Remote == true) {
					//Remote User Config
					frmWizardRemoteUserSetup frmRemoteSetup = new frmWizardRemoteUserSetup();
					frmRemoteSetup.Owner = Splash;
					frmRemoteSetup.Show();
					// Busy-waits while pumping messages until the non-modal wizard changes its
					// Status from "Waiting". The value "Exit" means the user cancelled.
					while (frmRemoteSetup.Status == "Waiting") {
						Application.DoEvents();
					}

					//If they hit cancel, then exit
					if (frmRemoteSetup.Status == "Exit") {
						Application.Exit();
						return;
					}
				} else {
					//Connect to DB
					Cursor.Current = Cursors.WaitCursor;
					//Save pos in registry in case something goes screwy we can continue
					Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "WizardPos", string.Empty);//First wizard
					if (GetDatabaseLocation() == false) {
						Application.Exit();
						return;
					}
				}
			} else {
				//See if we need to restore anything
				string strRestore = Evolution.Windows.Config.ReturnSetting(ConfigLocation.Local, "RestoreDB");
				// Any non-empty RestoreDB value is cleared below, so this runs at most once. Only
				// the exact text "True" rebuilds the database user and login while connected as
				// sa.
				if (strRestore != string.Empty) {
					if (strRestore == "True") {
						conDB = new System.Data.SqlClient.SqlConnection(@"data source=" + Program.ServerName + ";initial catalog=" + Program.DatabaseName + ";password=DB_PASSWORD;persist security info=True;user id=sa;packet size=4096");
						conDB.Open();

						//Fix User and Login
						try {
							// The user is dropped, then the login, then the login is re-created.
							// Failures in these three steps are ignored, for example when the user
							// or login does not exist yet.
							cmdUpdate = new System.Data.SqlClient.SqlCommand("sp_dropuser 'EvolutionUser'", conDB);
							cmdUpdate.ExecuteNonQuery();
						} catch {
						}
						try {
							cmdUpdate = new System.Data.SqlClient.SqlCommand("sp_droplogin 'EvolutionUser'", conDB);
							cmdUpdate.ExecuteNonQuery();
						} catch {
						}
						try {
							Caltanex.SQL.Utils.ExecuteCmd("sp_addlogin 'EvolutionUser', 'DB_PASSWORD', 'Evolution'", conDB);
						} catch {
						}
						Application.DoEvents();
						// Unlike the steps above, these two calls are not wrapped, so a failure
						// here propagates out of Main.
						Caltanex.SQL.Utils.ExecuteCmd("sp_grantdbaccess 'EvolutionUser', 'EvolutionUser'", conDB);
						Caltanex.SQL.Utils.ExecuteCmd("sp_addrolemember 'db_owner', 'EvolutionUser'", conDB);

						conDB.Close();
					}
					Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "RestoreDB", string.Empty);
				}

				//See if we have to finish a wizard or two
				string strPos = Evolution.Windows.Config.ReturnSetting(ConfigLocation.Local, "WizardPos");
				// A non-empty WizardPos means a remote-setup wizard was left unfinished. It is
				// rerun after a connection check, and WizardPos is cleared only when the wizard
				// completes without "Exit".
				if (strPos != string.Empty) {
					//Connect to DB
					if (GetDatabaseLocation() == false) {
						Application.Exit();
						return;
					}

					// This overwrites the string GetDatabaseLocation just built, dropping the long
					// connect timeout while the wizard runs.
					Program.ConnectionString = @"data source=" + Program.ServerName + ";initial catalog=" + Program.DatabaseName + ";password=DB_PASSWORD;persist security info=True;user id=EvolutionUser;packet size=4096";

					frmWizardRemoteUserSetup frmRemoteSetup = new frmWizardRemoteUserSetup();
					frmRemoteSetup.Owner = Splash;
					frmRemoteSetup.Show();
					while (frmRemoteSetup.Status == "Waiting") {
						Application.DoEvents();
					}

					//If they hit cancel, then exit
					if (frmRemoteSetup.Status == "Exit") {
						Application.Exit();
						return;
					}
					Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "WizardPos", string.Empty);
				}
			}
			Splash.ProgressBar.Value = 25;
			Splash.lblStatus.Text = "Connecting to Database...";
			Application.DoEvents();
			// Every path reaches this check. It rebuilds ConnectionString with the long timeout,
			// even after the branches above replaced it with the plain string.
			if (GetDatabaseLocation() == false) {
				Application.Exit();
				return;
			}
			Splash.ProgressBar.Value = 30;
			Splash.lblStatus.Text = "Configuring Security...";
			Application.DoEvents();

			//Create form objects
			frmMain objMain = new frmMain();
			// The splash becomes owned by the main window, which is shown before login, so the
			// splash stays in front of it.
			Splash.Owner = objMain;
			Program.frmMain = objMain;
			Splash.ProgressBar.Value = 35;
			Splash.lblStatus.Text = "Setting Up Main Window...";
			Application.DoEvents();
			objMain.Show();
			Application.DoEvents();

			// With no Companies rows, or no Users row apart from the one the query excludes by ID,
			// the new-office wizard runs and the registration check is skipped.
			if (Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM Companies")) == 0 || Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM Users WHERE ID <> '{00000000-0000-0000-0000-000000000000}'")) == 0) {
				Splash.Visible = false;
				frmWizardNewOffice dlgWizardNewOffice = new frmWizardNewOffice();
				if (dlgWizardNewOffice.ShowDialog(objMain) == DialogResult.Cancel) {
					Application.Exit();
					return;
				}
				Splash.Visible = true;
				Application.DoEvents();
			} else {
				// This loop runs at most twice. In the first pass a date that is expired or near
				// expiry is refreshed from a web service, written back, and the loop continues.
				// The second pass, with UpdateRegistrationInfo set, judges the result. Example: if
				// the stored date is three days ahead, pass one fetches a new date. If that date
				// is a year ahead, pass two fails the five-day test and breaks. Any exception
				// anywhere is swallowed and startup carries on.
				while (true) {
					try {
						DateTime ExpiryDate;
						string CryptExpriryDate = Common.DecryptString(SQLUtils.Value(@"SELECT value FROM ::fn_listextendedproperty ('ExpiryDate', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());
						try {
							// A value that cannot be converted becomes 1/1/1, which the second
							// pass treats as unregistered.
							ExpiryDate = Caltanex.ConvertEx.ToDate(CryptExpriryDate);
						} catch {
							ExpiryDate = Caltanex.ConvertEx.ToDate("1/1/1");
						}
						// The refresh window is "on or before today plus five days". The warning
						// below uses a strict "<", so a date exactly five days away is refreshed
						// without a warning.
						if (ExpiryDate.Date <= System.DateTime.Today.AddDays(5)) {
							// This test uses the database's local date rather than the client
							// clock. Answering No here is the only exit during the first pass.
							if (ExpiryDate.Date < SQLUtils.LocalDate.Date) {
								if (MessageBox.Show(null, "Your registration of " + Application.ProductName + " has expired.  To continue to use the software " + Application.ProductName + " must go online to update your registration information. If you are a remote user and out of the office or any other type of user, please ensure that you are connected to the internet before continuing.\r\n\r\nWould you like to continue now? (Clicking No will close " + Application.ProductName, "Registration Expired", MessageBoxButtons.YesNo) == DialogResult.No) {
									Application.Exit();
									return;
								}
							}
							if (!UpdateRegistrationInfo) {
								string LicencedName = Common.DecryptString(SQLUtils.Value(@"SELECT value FROM ::fn_listextendedproperty ('Licience', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());
								string LicenceKey = Common.DecryptString(SQLUtils.Value(@"SELECT value FROM ::fn_listextendedproperty ('Key', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());

								// Remote clients ask the sync service at the URL in the Settings
								// table. The request carries a WSE username token built from the
								// decrypted licence values, plus a signature and encryption based
								// on that token.
								if (Program.Remote) {
									using (wsSynchronize.SynchronizeWse objSync = new wsSynchronize.SynchronizeWse()) {
										objSync.Url = SQLUtils.StringValue("SELECT Value FROM Settings WHERE Name = 'SyncServiceLocation'");
										Microsoft.Web.Services2.Security.Tokens.UsernameToken token = new Microsoft.Web.Services2.Security.Tokens.UsernameToken(LicencedName, Common.EncryptString(LicenceKey), Microsoft.Web.Services2.Security.Tokens.PasswordOption.SendPlainText);
										Microsoft.Web.Services2.SoapContext requestContext = objSync.RequestSoapContext;
										requestContext.Security.Timestamp.TtlInSeconds = -1;
										requestContext.Security.Tokens.Add(token);
										Microsoft.Web.Services2.Security.MessageSignature sig = new Microsoft.Web.Services2.Security.MessageSignature(token);
										requestContext.Security.Elements.Add(sig);
										Microsoft.Web.Services2.Security.EncryptedData enc = new Microsoft.Web.Services2.Security.EncryptedData(token);
										requestContext.Security.Elements.Add(enc);
										try {
											// If the service call fails, ExpiryDate keeps the
											// stored value, and that value is written back
											// unchanged.
											ExpiryDate = objSync.ExpiryDate();
										} catch {
										}
									}
								} else {
									bool foo = true;
									// The ref flag's returned value is not read.
									using (wsUpdate.UpdateServiceWse objUpdate = clsEvolution.GetUpdateService(ref foo, false)) {
										try {
											ExpiryDate = objUpdate.ExpiryDate();
										} catch {
										}
									}
								}
								// The date is written as abbreviated month, day without a leading
								// zero and four-digit year, separated by slashes. The next pass
								// reads it back through the same decrypt-and-convert path.
								SQLUtils.ExecuteCmd(@"EXEC sp_updateextendedproperty 'ExpiryDate', '" + ExpiryDate.ToString("MMM/d/yyyy") + "', 'user', 'dbo', 'table', 'Settings', NULL, NULL");
								UpdateRegistrationInfo = true;
								continue;
							} else {
								// The 1/1/1 sentinel means no valid registration. Local clients
								// rerun the new-office wizard, while remote clients can only exit.
								if (ExpiryDate.Date == DateTime.Parse("1/1/1")) {
									if (!Program.Remote) {
										MessageBox.Show("The current database is not correctly registered.  The New office wizard will now be run to complete the process.");
										Splash.Visible = false;
										frmWizardNewOffice dlgWizardNewOffice = new frmWizardNewOffice();
										if (dlgWizardNewOffice.ShowDialog(objMain) == DialogResult.Cancel) {
											Evolution.Windows.Config.SaveSetting(ConfigLocation.Local, "FirstRun", false);
											Application.Exit();
											return;
										}
										Program.FirstRun = false;
										objMain.UpdateSync();
										Splash.Visible = true;
										Application.DoEvents();
									} else {
										MessageBox.Show("The current database is not correctly registered and at some point the Remote User wizard has been incorrectly run resulting in an invalid state.  Please uninstall and reinstall Evolution and run the Remote User Wizard to correct this problem. If you continue to have problems contact your local admin or technical support.");
										Application.Exit();
										return;
									}
								} else {
									// Still expired after the refresh attempt, so startup stops in
									// both modes.
									if (ExpiryDate.Date < System.DateTime.Today) {
										if (Program.Remote) {
											MessageBox.Show("Your office registration has expired and your database could not be synchronized with your office synchronization server. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information.");
											Application.Exit();
											return;
										} else {
											MessageBox.Show("Your office registration information has expired and " + Application.ProductName + " could not contact the Registration Information website to update your information.  Please ensure that you are connected to the internet and try again by running the program again. If the problem still persists, please contact technical support immediately.");
											Application.Exit();
											return;
										}
									} else {
										// Near expiry without an expired date gives only a
										// warning, and startup continues.
										if (ExpiryDate.Date < System.DateTime.Today.AddDays(5)) {
											if (Program.Remote) {
												MessageBox.Show("WARNING: Your office registration information is about to expire and " + Application.ProductName + " could not contact your synchronization server to get the updated information. Please ensure that you are connected to the internet or the local area network and try again by running the program again. If the problem persists, please contact your local system administrator immediately.");
											} else {
												MessageBox.Show("WARNING: Your office registration information is about to expire and " + Application.ProductName + " could not contact our Registration Information website to update the information. Please retry this process by restarting the software. If the problem persists, please contact technical support immediately.");
											}
										}
									}
								}
							}
						}
					} catch {
					}
					// This is reached only on the second pass, or on the first pass when the date
					// is outside the five-day window. The continue above is what causes a second
					// pass.
					break;
				}
			}

			Splash.ProgressBar.Value = 85;
			Splash.lblStatus.Text = "Configuring Login Screen...";
			Application.DoEvents();

			// The login form is created before the splash is disposed, while the progress bar
			// still advances.
			frmLogin objLogin = new frmLogin();

			Splash.ProgressBar.Value = 100;
			Splash.lblStatus.Text = "Initialization Complete";
			Application.DoEvents();
			Splash.Visible = false;
			Splash.Dispose();

			//Show Login
			if (objLogin.ShowDialog(objMain) == DialogResult.Cancel) {
				Application.Exit();
				return;
			}
			objLogin.Dispose();

			//Re-enable
			objMain.Enabled = true;
			objMain.Focus();

			// These handlers are attached only after login, so errors earlier in Main are not
			// routed to HandleError.
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

			//Start application
			Application.Run(objMain);
			Application.Exit();
		}

		/// <summary>
		/// Set by the first HandleError call, so any later error returns immediately.
		/// </summary>
		private static bool ErrorHandled = false;

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			HandleError(e.Exception);
		}

		private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e) {
			// Non-Exception objects thrown from other languages are ignored.
			if (e.ExceptionObject is Exception) HandleError((Exception)e.ExceptionObject);
		}

		private static void HandleError(Exception e) {
			//Only handle once, there should never be 2 handlers, but catch it just incase
			if (ErrorHandled) return;
			ErrorHandled = true;

			// The trace holds only HandleError's own frame, with file information, not the stack
			// of the exception being reported.
			StackFrame objFrame = new StackFrame(true);
			StackTrace objTrace = null;
			if (objFrame != null) {
				objTrace = new StackTrace(objFrame);
			}


			//Warn about documents still open outside of Evo
			Process objProc = null;
			// The loop reads each entry as a process ID and walks the indices from last to first.
			// Process.Close and Dispose release only the local handle; the external document
			// process keeps running.
			if (DocumentManagement.htDocWatch.Count > 0) {
				MessageBox.Show("Evolution has encountered an error and must shut down. However there are still documents open outside of Evolution. If you exit Evolution now you will lose all changes to these documents. Please save any documents that you wish to save the contents of immediately. Click OK when you have done so.", "Exit Confirmation", MessageBoxButtons.OK);
				for (int i = DocumentManagement.htDocWatch.Count - 1; i >= 0; i--) {
					try {
						objProc = Process.GetProcessById((int)DocumentManagement.htDocWatch[i]);
						if (objProc != null) {
							objProc.Close();
							objProc.Dispose();
						}
					} catch {
					}
				}
			}

			try {
				// A SqlException whose first error has State 20 or higher counts as a lost
				// network. So does "GENERAL NETWORK" found after the first character of the
				// message, stack trace, or inner exception's text. A null InnerException throws
				// here, and the catch lets the error go on to the report form.
				if ((e is System.Data.SqlClient.SqlException && ((System.Data.SqlClient.SqlException)e).Errors[0].State >= 20) || (e.Message.ToUpper().IndexOf("GENERAL NETWORK") > 0 || e.StackTrace.ToUpper().IndexOf("GENERAL NETWORK") > 0 || e.InnerException.Message.ToUpper().IndexOf("GENERAL NETWORK") > 0 || e.InnerException.StackTrace.ToUpper().IndexOf("GENERAL NETWORK") > 0)) {
					MessageBox.Show("Your network has become unavailable. As a result Evolution must close.  Please ensure that your network is functioning and try running Evolution again.");
					Application.Exit();
					return;
				}
			} catch {
			}
			// The report form receives the exception, the single-frame trace and the current
			// user's ID and email.
			frmReportError frm = new frmReportError(e, objTrace, User.UserID, User.EmailAddress);
			frm.ShowDialog();

			objProc = new Process();
			// Start.exe is started from the executable's folder before exiting, so the application
			// can be launched again.
			objProc.StartInfo.FileName = Common.Path(Application.ExecutablePath) + "Start.exe";
			objProc.Start();

			Application.Exit();
		}

		/// <summary>
		/// Timer that the idle-logout filter restarts on input. It is null or disabled until other
		/// code assigns it.
		/// </summary>
		public static System.Windows.Forms.Timer tAutoLogout = null;

		/// <summary>
		/// Message filter added in Main before any form exists, so it sees input for every window
		/// on the UI thread.
		/// </summary>
		public class AutoLogoutFilter : IMessageFilter {
			const int WM_KEYDOWN = 0x100;
			const int WM_LBUTTONDOWN = 0x201;
			const int WM_RBUTTONDOWN = 0x204;
			const int WM_MBUTTONDOWN = 0x207;
			const int WM_XBUTTONDOWN = 0x20b;

			public bool PreFilterMessage(ref Message m) {
				// The range from left-button-down to X-button-down also covers the button-up,
				// double-click and wheel messages between them. Mouse movement is below the range
				// and does not reset the timer.
				if (m.Msg == WM_KEYDOWN || (m.Msg >= WM_LBUTTONDOWN && m.Msg <= WM_XBUTTONDOWN)) {
					// An interval of 1 or less is treated as idle logout being off. Stop followed
					// by Start restarts the countdown from the full interval.
					if (tAutoLogout != null && tAutoLogout.Interval > 1) {
						tAutoLogout.Stop();
						tAutoLogout.Start();
					}
				}
				// Returning false lets every message go on to its window, so the filter only
				// observes.
				return false;
			}
		}
	}
}
