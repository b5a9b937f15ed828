/*
 * Checks a web service for newer program files, downloads and verifies them, and starts database
 * synchronization, passing progress and completion on to its own subscribers through events.
 * Syncronize first calls CheckForUpdate and syncs only when that returns false, in remote mode,
 * and when a SyncServiceLocation setting exists. CheckForUpdate compares versions, fetches each
 * changed file through GetFile, and saves the update dataset for the next start. Where allowed, it
 * then upserts help content and error statuses into the local database. The Syncing and Updating
 * flags make a second call return early while a run is in progress.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Data.SqlClient;

using Caltanex;
using Caltanex.SQL;
using Evolution;
using Evolution.Synchronization;
using Evolution.Windows;

using System.Net.Sockets;

using C1.C1Zip;

namespace Evolution
{
	public class clsUpdateSync
	{
		/// <summary>
		/// Carries percentages from 0 to 100 while files download, -1 on failure and 101 when no
		/// update is found, along with events forwarded from Synchronize.
		/// </summary>
		public event UpdateProgress Progress;
		public event UpdateCompletedSuccessFully UpdatedSuccessfully;
		public event SyncedSuccessFully SyncronizedSuccessfully;
		/// <summary>
		/// Set for the duration of a Synchronize run; while it is set, Syncronize and
		/// SyncronizeConflicts return at once.
		/// </summary>
		bool Syncing = false;
		/// <summary>
		/// Set when CheckForUpdate starts; while it is set, further calls return false without
		/// doing anything.
		/// </summary>
		bool Updating = false;
		
		public clsUpdateSync()
		{
		}

		/// <summary>
		/// Raises Progress only when a handler is attached, because invoking an event with no
		/// subscribers throws.
		/// </summary>
		protected virtual void OnUpdateProgress(ProgressEventArgs e) 
		{
			if (Progress != null)
				Progress(this, e);
		}


		protected virtual void OnUpdateCompletedSuccessFully() 
		{
			if(UpdatedSuccessfully != null)
				UpdatedSuccessfully(this);
		}

		protected virtual void OnSyncedSuccessFully() 
		{
			// Unlike the other two events, this delegate takes no arguments.
			if (SyncronizedSuccessfully != null)
				SyncronizedSuccessfully();
		}
		/// <summary>
		/// This subroutine will syncrhonize the tables that
		/// you specify, that have the smallbusiness identity
		/// properties set.
		/// </summary>
		public void Syncronize()
		{
			// CheckForUpdate returns false when it is busy, offline, or finds nothing newer, and
			// true after an update or a failure past the internet check, so syncing runs only in
			// the first case.
			if(CheckForUpdate())
				return;
			//Don't sync, if we are not in remote mode
			if(!Program.Remote)
				return;
			// An empty setting means no sync service is configured, so nothing is synchronized.
			string SyncServiceLocation = SQLUtils.StringValue("SELECT Value FROM Settings WHERE Name = 'SyncServiceLocation'");
			if(SyncServiceLocation == string.Empty)
				return;
			if(Syncing)
				return;
			try
			{
				// The finally block clears the flag even if SynchronizeDatabase throws; the
				// exception still reaches the caller.
				Syncing = true;
				Synchronize s = new Synchronize();
				// Both handlers pass Synchronize's events on to this object's subscribers.
				s.Progress += new UpdateProgress(Sync_Progress);	
				s.SyncronizedSuccessfully +=new SyncedSuccessFully(Sync_SyncronizedSuccessfully);
				s.SynchronizeDatabase(SyncServiceLocation);
			}
			finally
			{
				Syncing = false;
			}
		}
		
		/// <summary>
		/// This subroutine will syncrhonize all of the conflicting records
		/// that have been chosen in the conflict resolution screen.
		/// </summary>
		public void SyncronizeConflicts(DataSet ds)
		{
			// Unlike Syncronize, this method skips the update check and the remote-mode check.
			string SyncServiceLocation = SQLUtils.StringValue("SELECT Value FROM Settings WHERE Name = 'SyncServiceLocation'");
			if(SyncServiceLocation == string.Empty)
				return;
			if(Syncing)
				return;
			try
			{
				Syncing = true;
				Synchronize s = new Synchronize();
				s.Progress += new UpdateProgress(Sync_Progress);	
				s.SyncronizedSuccessfully +=new SyncedSuccessFully(Sync_SyncronizedSuccessfully);
				// ds holds the records picked on the conflict resolution screen.
				s.SyncronizeConflicts(SyncServiceLocation, ds);
			}
			finally
			{
				Syncing = false;
			}
		}
		/// <summary>
		/// This subroutine will get a file from the webservice.
		/// </summary>
		private void GetFile(wsUpdate.UpdateServiceWse us, string FileName, Guid FileID, string DestinationFolder, string UpdateCRC)
		{
			// A failed download increments Attempts through 1, 2 and 3, and the fourth failure
			// throws, so a file is requested at most four times.
			int Attempts = 0;

			//Make sure the file ends up inside the destination folder.
			string TargetPath = System.IO.Path.GetFullPath(DestinationFolder + @"\" + FileName);
			// The trailing separator stops a sibling folder from passing the prefix test, so
			// C:\App\UpdatesX\a.dll does not match C:\App\Updates\.
			string BaseFolder = System.IO.Path.GetFullPath(DestinationFolder).TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
			// A name such as ..\a.exe resolves outside the folder and throws before any request is
			// sent.
			if (!TargetPath.StartsWith(BaseFolder, StringComparison.OrdinalIgnoreCase))
				throw new System.IO.IOException("The file " + FileName + " could not be downloaded because its name does not refer to a file in the destination folder.");

			// If a local copy already hashes to UpdateCRC, no download is made.
			if (System.IO.File.Exists(DestinationFolder + @"\" + FileName))
			{
				if (Common.ComputeHash(DestinationFolder + @"\" + FileName) == UpdateCRC)
					return;
			}
			// The loop ends only by break on a matching hash or by throwing.
			while (true)
			{
				//Get the Update over the web service.
				us.GetFile(FileID);
				//Make sure there's an attatchment.
				if (us.ResponseSoapContext.Attachments.Count == 1)
				{
					//Create a temporary local file to store it in.
					string LocalFile = System.IO.Path.GetTempFileName();
					C1ZipFile LocalZip = null;
					try
					{
						//Copy the attatchment to a local file.
						using (System.IO.FileStream Fs = new System.IO.FileStream(LocalFile, FileMode.Create, FileAccess.Write))
						{
							// The attachment stream is copied in 32 KB chunks until Read returns
							// 0.
							byte[] Buffer = new byte[32768];
							int bytesRead;
							while ((bytesRead = us.ResponseSoapContext.Attachments[0].Stream.Read(Buffer, 0, Buffer.Length)) != 0)
								Fs.Write(Buffer, 0, bytesRead);
							Fs.Flush();
							Fs.Close();
						}
						//Decompress the file to the destination.
						LocalZip = new C1ZipFile();
						// The attachment is a zip archive; its first entry is extracted under the
						// requested file name.
						LocalZip.Open(LocalFile);
						LocalZip.Entries.Extract(0, DestinationFolder + @"\" + FileName);
					}
					finally
					{
						// The zip is closed and the temp file deleted even when extraction throws;
						// a failed delete is ignored.
						if (LocalZip != null)
							LocalZip.Close();
						//Delete the local file.
						try
						{
							System.IO.File.Delete(LocalFile);
						}
						catch{}
					}
					// Any mismatch between the extracted file's hash and UpdateCRC counts as a
					// failed attempt and the file is requested again.
					if (Common.ComputeHash(DestinationFolder + @"\" + FileName) != UpdateCRC)
					{
						if (Attempts < 3)	// can retry 3 times
							Attempts++;
						else
							throw new System.IO.IOException("The file " + FileName + " could not be downloaded because it resulted in a zero-length file.");
					} 
					else
						break;
				}
				else
				{
					// A response without exactly one attachment also uses up an attempt.
					if (Attempts < 3)
						Attempts++;
					else
						throw new Exception("The file " + FileName + " could not be downloaded because the web service failed to return an attachment.");
				}
			}
		}
		/// <summary>
		/// The boolean result of CheckForUpdate is discarded here.
		/// </summary>
		public void Update()
		{
			CheckForUpdate();
		}
		public bool CheckForUpdate()
		{
			// GetUpdateService sets this through its ref parameter, and it decides whether help
			// topics and error updates are downloaded.
			bool WarrantySoftware = false;

			if (Updating)
				return false;
			
			Updating = true;
			
			if(!Common.CheckForInternet()) 
			{
				// A progress value of -1 marks failure, and the empty detail marks the offline
				// case.
				OnUpdateProgress(new ProgressEventArgs(0 - 1, "Updating", string.Empty));
				Updating = false;
				return false;
			}
			OnUpdateProgress(new ProgressEventArgs(0, "Updating", "Updating"));

			wsUpdate.UpdateServiceWse us = null;
			try
			{
				us = clsEvolution.GetUpdateService(ref WarrantySoftware, true);
			}
			catch (ArgumentOutOfRangeException ex)
			{
				// Shows the message, exits the application, and returns true so that Syncronize
				// does not go on to sync.
				MessageBox.Show(ex.Message);
				Application.Exit();
				return true;
			}
			catch (Exception ex)
			{
				// The full exception text goes to subscribers instead of a dialog.
				OnUpdateProgress(new ProgressEventArgs(0 - 1, "Updating", ex.ToString()));	
				Updating = false;
				return true;
			}
			try
			{
				//Get the program and database versions from the config file.
				string LocalVersion = Config.ReturnSetting(ConfigLocation.Local, "CurrentVersion", "1.0.0.0");
				string DatabaseVersion = Config.ReturnSetting(ConfigLocation.Database, "DatabaseVersion", "1.0.0.0");
				// A database with no stored version is treated as 1.0.0.81.
				if (Validation.Empty(DatabaseVersion))
					DatabaseVersion = "1.0.0.81";	// old version with no version number
					
				//Get the newest one.
				string LocalUpdateVersion = string.Empty;
				// isVersionNewer picks one of the two versions, and that version is sent to the
				// service as the starting point for updates.
				if (Common.isVersionNewer(LocalVersion, DatabaseVersion))
					LocalUpdateVersion = LocalVersion;
				else
					LocalUpdateVersion = DatabaseVersion;
				//If our version is newer than the online version then...
				if (!Common.isVersionNewer(LocalUpdateVersion, us.VersionNumber()))
				{
					OnUpdateProgress(new ProgressEventArgs(101, "Updating", "No Updates Found."));
					Updating = false;
					return false;	// no updates
				}
				using (DataSet UpdateData = us.GetUpdateInformation(LocalUpdateVersion))
				{
					// The online version may be newer while the service still lists no update
					// rows; that is also reported as no updates.
					if (UpdateData.Tables["Updates"].Rows.Count == 0)
					{
						OnUpdateProgress(new ProgressEventArgs(101, "Updating", "No Updates Found."));
						Updating = false;
						return false;	// no updates
					}
					// Start.exe goes to the program folder itself, while every other file goes to
					// the Updates subfolder.
					DataRow[] rows = UpdateData.Tables["UpdateFiles"].Select("FileName = 'Start.exe'");
					if (rows.Length > 0)
						GetFile(us, "Start.exe", (Guid) rows[0]["ID"], Common.Path(Application.ExecutablePath), ConvertEx.ToString(rows[0]["CRC"]));

					for (int i = 0; i < UpdateData.Tables["UpdateFiles"].Rows.Count; i++)
					{
						DataRow File = UpdateData.Tables["UpdateFiles"].Rows[i];
						// Skips start.exe with a case-insensitive compare because it was already
						// fetched, though its row still counts toward progress.
						if (File["FileName"].ToString().ToLower() != "start.exe")
						{
							GetFile(us, ConvertEx.ToString(File["FileName"]), (Guid) File["ID"], Common.Path(Application.ExecutablePath) + @"Updates", ConvertEx.ToString(File["CRC"]));
						}
						// The percentage uses decimals so it does not truncate to 0; with 4 files
						// it reports 0, 25, 50 and 75 and never reaches 100 inside the loop.
						OnUpdateProgress(new ProgressEventArgs(Convert.ToInt32((Convert.ToDecimal(i) / Convert.ToDecimal(UpdateData.Tables["UpdateFiles"].Rows.Count)) * 100), "Updating", "Updating", "Downloading file: " + File["FileName"].ToString()));
					}
					//Write out the data changes so the application knows when the
					//next time it runs, which field and sql changes to make.
					try
					{
						// The old file is removed first and a failed delete is ignored; writing
						// the schema lets the next start reload the tables with their column
						// types.
						System.IO.File.Delete(Common.Path(Application.ExecutablePath) + @"Updates\DataChanges.ds");
					}
					catch{}
					UpdateData.WriteXml(Common.Path(Application.ExecutablePath) + @"Updates\DataChanges.ds", XmlWriteMode.WriteSchema);
				}
				// Help content is downloaded for warranty installs and for remote mode.
				if ((WarrantySoftware) || (Program.Remote))
				{
					// Get new help topics
					using (SqlConnection con = SQLUtils.Connection)
					{
						// With no stored date it falls back to DateTime.MinValue, so the first run
						// requests every help change.
						DateTime LastUpdate = ConvertEx.ToDate(Config.ReturnSetting(ConfigLocation.Database, "HelpUpdateDate", false, DateTime.MinValue.ToString("MMM/d/yyyy h:mm:ss tt")));
						// The server's UTC time is taken before the download and saved only after
						// it, so changes made during the download are fetched again next time.
						DateTime ThisUpdate = SQLUtils.UTCDate;
						using (DataSet ds = us.GetHelpUpdates(LastUpdate))
						{
							using (SQLTransactionEx tran = new SQLTransactionEx(con))
							{
								// update categories
								using (DataTable t = ds.Tables["Categories"])
								{
									// For each row, an existence check by ID chooses between
									// UPDATE and INSERT; new categories get CategoryType 100.
									foreach (DataRow r in t.Rows)
										if (SQLUtils.IntValue("SELECT COUNT(*) FROM Categories WHERE ID = '" + r["ID"] + "'") > 0)
											tran.AddCommand("UPDATE Categories SET Modified = '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', ModifiedByID = '" + User.UserID + "', Name = '" + Caltanex.SQL.Utils.SQLSafeString(r["Name"]) + "', Description = '" + Caltanex.SQL.Utils.SQLSafeString(r["Description"]) + "'" + (Validation.Null(r["ParentCategoryID"]) ? ", ParentCategoryID = NULL" : ", ParentCategoryID = '" + r["ParentCategoryID"] + "'") + " WHERE ID = '" + r["ID"] + "'");
										else
											tran.AddCommand("INSERT INTO Categories (ID, Modified, ModifiedByID, CategoryType, Name, Description, ParentCategoryID) VALUES ('" + r["ID"] + "', '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', '" + User.UserID + "', 100, '" + Caltanex.SQL.Utils.SQLSafeString(r["Name"]) + "', '" + Caltanex.SQL.Utils.SQLSafeString(r["Description"]) + "', " + (Validation.Null(r["ParentCategoryID"]) ? "NULL" : "'" + r["ParentCategoryID"] + "'") + ")");
    							}
								// Each table commits in its own transaction, so if a later table
								// fails the earlier ones stay committed, HelpUpdateDate is not
								// saved, and the next run asks for the same range again.
								tran.Commit();
							}
							// update help
							using (SQLTransactionEx tran = new SQLTransactionEx(con))
							{
								using (DataTable t = ds.Tables["Help"])
								{
									foreach (DataRow r in t.Rows)
										if (SQLUtils.IntValue("SELECT COUNT(*) FROM Help WHERE ID = '" + r["ID"] + "'") > 0)
											tran.AddCommand("UPDATE Help  SET ModifiedByID = '" + User.UserID + "', Modified = '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', Subject = '" + Caltanex.SQL.Utils.SQLSafeString(r["Subject"]) + "', Keywords = '" + Caltanex.SQL.Utils.SQLSafeString(r["Keywords"]) + "', Article = '" + Caltanex.SQL.Utils.SQLSafeString(r["Article"]) + "', ParentID = '" + r["ParentID"] + "' WHERE ID = '" + r["ID"] + "'");
										else
											tran.AddCommand("INSERT INTO Help (ID, ModifiedByID, Modified, Subject, Keywords, Article, ParentID) VALUES ('" + r["ID"] + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', '" + Caltanex.SQL.Utils.SQLSafeString(r["Subject"]) + "', '" + Caltanex.SQL.Utils.SQLSafeString(r["Keywords"]) + "', '" + Caltanex.SQL.Utils.SQLSafeString(r["Article"]) + "', '" + r["ParentID"] + "')");
								}
								tran.Commit();
							}
    						// update help categories
							using (SQLTransactionEx tran = new SQLTransactionEx(con))
							{
								using (DataTable t = ds.Tables["HelpCategories"])
								{
									foreach (DataRow r in t.Rows)
										if (SQLUtils.IntValue("SELECT COUNT(*) FROM HelpCategories WHERE ID = '" + r["ID"] + "'") > 0)
											tran.AddCommand("UPDATE HelpCategories SET Modified = '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', ModifiedByID = '" + User.UserID + "', HelpID = '" + r["HelpID"] + "', CategoryID = '" + r["CategoryID"] + "' WHERE ID = '" + r["ID"] + "'");
										else
											tran.AddCommand("INSERT INTO HelpCategories (ID, Modified, ModifiedByID, HelpID, CategoryID) VALUES ('" + r["ID"] + "', '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', '" + User.UserID + "', '" + r["HelpID"] + "', '" + r["CategoryID"] + "')");
								}
								tran.Commit();
							}
    						// help images
							using (SQLTransactionEx tran = new SQLTransactionEx(con))
							{
								using (DataTable t = ds.Tables["HelpImages"])
								{
									foreach (DataRow r in t.Rows)
									{
										SqlCommand cmd;
										if (SQLUtils.IntValue("SELECT COUNT(*) FROM HelpImages WHERE ID = '" + r["ID"] + "'") > 0)
											cmd = new SqlCommand("UPDATE HelpImages SET Modified = '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', ModifiedByID = '" + User.UserID + "', HelpID = '" + r["HelpID"] + "', Image = @Image, ContentID = '" + Caltanex.SQL.Utils.SQLSafeString(r["ContentID"]) + "' WHERE ID = '" + r["ID"] + "'");
										else
											cmd = new SqlCommand("INSERT INTO HelpImages (ID, Modified, ModifiedByID, HelpID, Image, ContentID) VALUES ('" + r["ID"] + "', '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', '" + User.UserID + "', '" + r["HelpID"] + "', @Image, '" + Caltanex.SQL.Utils.SQLSafeString(r["ContentID"]) + "')");
										// The image bytes go in as a parameter, not as text inside
										// the statement.
										cmd.Parameters.Add("@Image", r["Image"]);
										tran.AddCommand(cmd);
									}
								}
								tran.Commit();
							}
    						// related help
							using (SQLTransactionEx tran = new SQLTransactionEx(con))
							{
								using (DataTable t = ds.Tables["HelpRelatedHelp"])
								{
									foreach (DataRow r in t.Rows)
										if (SQLUtils.IntValue("SELECT COUNT(*) FROM HelpRelatedHelp WHERE ID = '" + r["ID"] + "'") > 0)
											tran.AddCommand("UPDATE HelpRelatedHelp SET Modified = '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', ModifiedByID = '" + User.UserID + "', HelpID = '" + r["HelpID"] + "', RelatedHelpID = '" + r["RelatedHelpID"] + "', Comment = '" + Caltanex.SQL.Utils.SQLSafeString(r["Comment"]) + "' WHERE ID = '" + r["ID"] + "'");
										else
											tran.AddCommand("INSERT INTO HelpRelatedHelp (ID, Modified, ModifiedByID, HelpID, RelatedHelpID, Comment) VALUES ('" + r["ID"] + "', '" + Caltanex.SQL.Utils.ToSQLDate(r["Modified"], Caltanex.SQL.Utils.TimeFormats.HourMinuteSecond) + "', '" + User.UserID + "', '" + r["HelpID"] + "', '" + r["RelatedHelpID"] + "', '" + Caltanex.SQL.Utils.SQLSafeString(r["Comment"]) + "')");
								}
								tran.Commit();
							}
						}
						// Reached only after all five tables have committed.
						Config.SaveSetting(ConfigLocation.Database, "HelpUpdateDate", ThisUpdate, false);
					}
				}
				if (WarrantySoftware)
				{
					// Error rows changed since LastErrorCheck are applied one statement at a time,
					// without a transaction.
					using (DataSet errorUpdate = us.ReturnErrorUpdates(ConvertEx.ToDate(Config.ReturnSetting(ConfigLocation.Database, "LastErrorCheck"))))
					{
						foreach (DataRow row in errorUpdate.Tables[0].Rows)
						{
							// Existing errors get only Status and DeveloperComments updated; new
							// ones are inserted with Guid.Empty as ModifiedByID.
							if (ConvertEx.ToInt(SQLUtils.Value(string.Concat("SELECT COUNT(*) FROM EvolutionErrors WHERE ID = '", row["ID"].ToString(), "'"))) > 0)
								SQLUtils.ExecuteCmd(
									string.Concat(
										"UPDATE EvolutionErrors SET Status = '",
										Caltanex.SQL.Utils.SQLSafeString(row["Status"].ToString()),
										"', DeveloperComments = '",
										Caltanex.SQL.Utils.SQLSafeString(ConvertEx.ToString(row["DeveloperComments"])),
										"' WHERE ID = '",
										row["ID"].ToString(),
										"'"
									)
								);
							else
								SQLUtils.ExecuteCmd(
									string.Concat(
										"INSERT INTO EvolutionErrors (ID, ModifiedByID, Status, Directions, ErrorMessage, StackTrace, InnerError, DeveloperComments, Expected) VALUES ('",
										row["ID"].ToString(),
										"', '",
										System.Guid.Empty.ToString(),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["Status"].ToString()),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["Directions"].ToString()),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["ErrorMessage"].ToString()),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["StackTrace"].ToString()),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["InnerError"].ToString()),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["DeveloperComments"].ToString()),
										"', '",
										Caltanex.SQL.Utils.SQLSafeString(row["Expected"].ToString()),
										"')"
									)
								);
						}
					}
					// Saved only after every row has been applied, so a failure part way through
					// leaves the old date and the same rows are requested again.
					Config.SaveSetting(ConfigLocation.Database, "LastErrorCheck", SQLUtils.UTCDate);
				}
			}
			catch (Exception ex)
			{
				// Any failure after the service is obtained is reported with -1 and returns true,
				// so Syncronize skips syncing.
				OnUpdateProgress(new ProgressEventArgs(0 - 1, "Updating", ex.ToString()));	
				Updating = false;
				return true;
			}
			finally
			{
				// The service proxy is disposed on every exit once it has been obtained.
				if (us != null)
					us.Dispose();
			}
			// Reached only when updates were found and every step finished without an exception.
			OnUpdateCompletedSuccessFully();
			return true;
		}

		/// <summary>
		/// Passes Synchronize progress on unchanged to this object's Progress subscribers.
		/// </summary>
		private void Sync_Progress(object sender, ProgressEventArgs e)
		{
			OnUpdateProgress(e);
		}

		private void Sync_SyncronizedSuccessfully()
		{
			OnSyncedSuccessFully();
		}
	}
}
