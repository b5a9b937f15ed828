using System;
using System.Data;
using System.Data.SqlClient;
using System.Security;

using Caltanex;
using Caltanex.Text;
using Evolution.Windows;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;

namespace Evolution.Synchronization
{
	/// <summary>
	/// Synchronizes this (a remote user's) database with the office's through the office's Synchronize service. Every
	/// table's rows changed here since the last synchronization go to the office and the rows the office changed come
	/// back; a field that both sides changed stays as it is on each side and is kept in SyncConflicts, for the user to
	/// resolve (frmWizardConflicts). Rows are matched by ID, and Modified (UTC) tells what changed.
	/// </summary>
	public class Synchronize
	{
		public event UpdateProgress Progress;
		public event SyncedSuccessFully SyncronizedSuccessfully;
		private Guid ClientID = Guid.NewGuid();

		public Synchronize()
		{
		}

		protected virtual void OnProgress(ProgressEventArgs e)
		{
			if (Progress != null)
				Progress(this, e);
		}

		/// <summary>
		/// Synchronizes every table with the office's service at Url. Errors are reported through Progress.
		/// </summary>
		public void SynchronizeDatabase(string Url)
		{
			try
			{
				// Taken before anything is read, so a change made while this runs is sent or fetched next time.
				DateTime ThisSync = SQLUtils.UTCDate;
				DateTime LastSync = ConvertEx.ToDate(Config.ReturnSetting(ConfigLocation.User, "LastSync"));
				string[] Tables = ReturnTables();
				DataSet Office = new DataSet("Changes");
				using (wsSynchronize.SynchronizeWse ws = Service(Url))
				{
					for (int i = 0; i < Tables.Length; i++)
					{
						OnProgress(new ProgressEventArgs(i * 100 / Tables.Length, "Synchronizing", "Synchronizing", Tables[i]));
						Office.Merge(ws.GetChanges(Tables[i], LastSync));
					}
					DataSet Conflicts = ws.SendChanges(ReturnChanges(Tables, LastSync), LastSync);
					ApplyChanges(Office, LastSync);
					AddConflicts(Conflicts);
					ws.LogOff(ClientID);
				}
				Config.SaveSetting(ConfigLocation.User, "LastSync", ThisSync.ToString("MMM/dd/yyyy hh:mm:ss tt"));
			}
			catch (Exception ex)
			{
				OnProgress(new ProgressEventArgs(-1, "Synchronizing", ex.ToString()));
				return;
			}
			OnProgress(new ProgressEventArgs(101, "Synchronizing", "Synchronization Complete."));
			if (SyncronizedSuccessfully != null)
				SyncronizedSuccessfully();
		}

		/// <summary>
		/// Sends the resolved conflicts (frmWizardConflicts' table Conflicts) to the office's service at Url, which takes
		/// the values that the user kept.
		/// </summary>
		public void SyncronizeConflicts(string Url, DataSet ds)
		{
			using (wsSynchronize.SynchronizeWse ws = Service(Url))
			{
				ws.SyncronizeConflicts(ds);
				ws.LogOff(ClientID);
			}
		}

		/// <summary>
		/// The service at Url, its calls signed with the office's licence name and key as the update service's are
		/// (clsEvolution.GetUpdateService), and logged in.
		/// </summary>
		private wsSynchronize.SynchronizeWse Service(string Url)
		{
			string sUserName = Common.DecryptString(ConvertEx.ToString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('Licience', 'user', 'dbo', 'table', 'Settings', NULL, NULL)")));
			string sPassword = Common.DecryptString(ConvertEx.ToString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('Key', 'user', 'dbo', 'table', 'Settings', NULL, NULL)")));
			wsSynchronize.SynchronizeWse ws = new wsSynchronize.SynchronizeWse();
			ws.CookieContainer = new System.Net.CookieContainer();
			ws.Url = Url;

			UsernameToken userToken = new UsernameToken(sUserName, StringEx.Hash(Common.EncryptString(sPassword)), PasswordOption.SendNone);
			SoapContext context = ws.RequestSoapContext;
			context.Security.Timestamp.TtlInSeconds = -1;
			context.Security.Tokens.Add(userToken);
			context.Security.Elements.Add(new MessageSignature(userToken));
			context.Security.Elements.Add(new EncryptedData(userToken));

			if (!ws.Login(ClientID, "CHANGE_ME_PASSWORD", DateTime.UtcNow, DateTime.Now))
			{
				ws.Dispose();
				throw new SecurityException("Logon to the synchronization service failed.");
			}
			return ws;
		}

		/// <summary>
		/// The tables that are synchronized: all of the database's but SyncConflicts, which holds this user's own
		/// conflicts.
		/// </summary>
		private string[] ReturnTables()
		{
			using (DataTable dt = SQLUtils.DataTable("EXEC sp_tables @table_type = '''TABLE'''"))
			{
				System.Collections.ArrayList Tables = new System.Collections.ArrayList();
				foreach (DataRow dr in dt.Rows)
				{
					if (!StringEx.Equals(dr["TABLE_NAME"].ToString(), "SyncConflicts"))
						Tables.Add(dr["TABLE_NAME"].ToString());
				}
				return (string[])Tables.ToArray(typeof(string));
			}
		}

		/// <summary>
		/// The rows of each table modified here after Since, one table of the DataSet per table that has any.
		/// </summary>
		private DataSet ReturnChanges(string[] Tables, DateTime Since)
		{
			DataSet Changes = new DataSet("Changes");
			using (SqlConnection con = SQLUtils.Connection)
			{
				foreach (string Table in Tables)
				{
					SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM [" + Table + "] WHERE Modified > @Since", con);
					da.SelectCommand.Parameters.AddWithValue("@Since", Since);
					DataTable dt = new DataTable(Table);
					da.Fill(dt);
					if (dt.Rows.Count > 0)
						Changes.Tables.Add(dt);
				}
			}
			return Changes;
		}

		/// <summary>
		/// Writes the office's changed rows here, inserting the new ones. A row that was also modified here after Since is
		/// left as it is: the office took it or returned its conflicts.
		/// </summary>
		private void ApplyChanges(DataSet Office, DateTime Since)
		{
			using (SqlConnection con = SQLUtils.Connection)
			{
				foreach (DataTable dt in Office.Tables)
				{
					foreach (DataRow dr in dt.Rows)
					{
						SqlCommand cmd = new SqlCommand("SELECT Modified FROM [" + dt.TableName + "] WHERE ID = @ID", con);
						cmd.Parameters.AddWithValue("@ID", dr["ID"]);
						object Modified = cmd.ExecuteScalar();
						if (Modified != null && ConvertEx.ToDate(Modified) > Since)
							continue;

						cmd = new SqlCommand(string.Empty, con);
						string Columns = string.Empty, Values = string.Empty;
						for (int i = 0; i < dt.Columns.Count; i++)
						{
							string Value = dr.IsNull(i) ? "NULL" : "@p" + i;
							if (!dr.IsNull(i))
								cmd.Parameters.AddWithValue(Value, dr[i]);
							Columns += (Columns == string.Empty ? "" : ", ") + "[" + dt.Columns[i].ColumnName + "]" + (Modified == null ? "" : " = " + Value);
							Values += (Values == string.Empty ? "" : ", ") + Value;
						}
						cmd.Parameters.AddWithValue("@ID", dr["ID"]);
						cmd.CommandText = Modified == null ? "INSERT INTO [" + dt.TableName + "] (" + Columns + ") VALUES (" + Values + ")" : "UPDATE [" + dt.TableName + "] SET " + Columns + " WHERE ID = @ID";
						cmd.ExecuteNonQuery();
					}
				}
			}
		}

		/// <summary>
		/// Keeps the office's conflicts (TableName, ItemID, FieldName and the office's RemoteValue) as this user's
		/// SyncConflicts, with the value the field has here; a conflict kept earlier for the same field is replaced.
		/// </summary>
		private void AddConflicts(DataSet Conflicts)
		{
			using (SqlConnection con = SQLUtils.Connection)
			{
				foreach (DataRow dr in Conflicts.Tables["Conflicts"].Rows)
				{
					SqlCommand cmd = new SqlCommand("SELECT [" + dr["FieldName"] + "] FROM [" + dr["TableName"] + "] WHERE ID = @ItemID", con);
					cmd.Parameters.AddWithValue("@ItemID", dr["ItemID"]);
					cmd.Parameters.AddWithValue("@LocalValue", ConvertEx.ToString(cmd.ExecuteScalar()));
					cmd.Parameters.AddWithValue("@TableName", dr["TableName"]);
					cmd.Parameters.AddWithValue("@FieldName", dr["FieldName"]);
					cmd.Parameters.AddWithValue("@RemoteValue", ConvertEx.ToString(dr["RemoteValue"]));
					cmd.Parameters.AddWithValue("@UserID", User.UserID);
					cmd.CommandText = "DELETE FROM SyncConflicts WHERE LocalUserID = @UserID AND TableName = @TableName AND ItemID = @ItemID AND FieldName = @FieldName";
					cmd.ExecuteNonQuery();
					cmd.CommandText = "INSERT INTO SyncConflicts (ModifiedByID, LocalUserID, TableName, ItemID, FieldName, LocalValue, RemoteValue) VALUES (@UserID, @UserID, @TableName, @ItemID, @FieldName, @LocalValue, @RemoteValue)";
					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}
