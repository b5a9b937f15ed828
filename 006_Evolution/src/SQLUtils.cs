/*
 * Static data-access helpers over the base Utils class, each opening its own connection through
 * the Connection property. Most methods open a connection, hand it to a base Utils overload and
 * dispose it on return; DataReader instead leaves the connection open until its reader closes.
 * UpdateTable saves an edited DataTable through a caller-built adapter, stamping ModifiedByID and
 * turning concurrency failures into a conflict dialog. CopyRecord duplicates the selected rows of
 * a table with fresh IDs and optional column overrides.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Caltanex;
using Caltanex.SQL;

namespace Evolution
{
	public class SQLUtils : Caltanex.SQL.Utils
	{

		/// <summary>
		/// Each call opens a new connection, and the using block closes it once the base ExecuteCmd
		/// returns.
		/// </summary>
		public static int ExecuteCmd(string SqlCmd,int CommandTimeout)
		{
			using (SqlConnection con=Connection)
			{
				return Caltanex.SQL.Utils.ExecuteCmd(SqlCmd,con,CommandTimeout);
			}
		}
		public static int ExecuteCmd(string SqlCmd)
		{
			using (SqlConnection con=Connection)
			{
				return Caltanex.SQL.Utils.ExecuteCmd(SqlCmd,con);
			}
		}

		/// <summary>
		/// The connection is not disposed here: CommandBehavior.CloseConnection ties it to the
		/// returned reader, so the caller must close the reader to release it.
		/// </summary>
		public static SqlDataReader DataReader(string QueryString)
		{
			SqlConnection con=Connection;
			try
			{
				using(SqlCommand cmd=new SqlCommand(QueryString,con))
				{
					cmd.CommandTimeout=999999;
					return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
				}
			}
			catch (System.Exception ex)
			{
				// Only the failure path closes the connection itself, because no reader exists to
				// own it; the query text becomes the message of the wrapping exception.
				con.Close();
				throw new Exception(QueryString,ex);
			}
		}

		/// <summary>
		/// Uses a command timeout of 999999 seconds; the other overload lets the caller choose.
		/// </summary>
		public static DataTable DataTable(string QueryString)
		{
			using (SqlConnection Con=Connection)
			{
				return Caltanex.SQL.Utils.DataTable(QueryString,999999,Con);
			}
		}

		public static DataTable DataTable(string QueryString,int CommandTimeout)
		{
			using (SqlConnection Con=Connection)
			{
				return Caltanex.SQL.Utils.DataTable(QueryString,CommandTimeout,Con);
			}
		}

		/// <summary>
		/// For callers that do not need the Changed flag; its value is discarded.
		/// </summary>
		public static bool UpdateTable(SqlDataAdapter da,DataTable dt, string Item, string RowFieldID)
		{
			bool temp=false;
			return UpdateTable(da,dt,Item,RowFieldID,ref temp);

		}
		/// <summary>
		/// Returns true when the save succeeded, a conflict was handled or the user chose to drop
		/// the changes; returns false and sets Changed only when the user declines to lose the
		/// edits.
		/// </summary>
		public static bool UpdateTable(SqlDataAdapter da,DataTable dt, string Item, string RowFieldID, ref bool Changed)
		{
			DataTable DChanges=null;
			try
			{
				if (dt.GetChanges()!=null && dt.Rows.Count > 0)
				{
					// Widens the concurrency check in the generated update so a row last modified
					// by the current user still matches when Modified differs; both orders of the
					// comparison are rewritten.
					da.UpdateCommand.CommandText = da.UpdateCommand.CommandText.Replace("Modified = @Original_Modified",
						"(Modified = @Original_Modified OR ModifiedByID = '" + User.UserID + "')").Replace(
						"@Original_Modified = Modified", "(Modified = @Original_Modified OR ModifiedByID = '" + 
						User.UserID + "')");
					if (dt.Columns.Contains("ModifiedByID"))
					{
						// The stamp goes on a copy from GetChanges, and dt's changes are accepted
						// once the copy is saved, so a later save does not write them again.
						// Deleted rows are skipped because writing a field on a deleted row throws.
						DChanges=dt.GetChanges();
						for (int i=0;i<DChanges.Rows.Count;i++) 
						{
							if (DChanges.Rows[i].RowState!=DataRowState.Deleted)
							{
								DChanges.Rows[i]["ModifiedByID"]=User.UserID;
							}					
						}
						da.Update(DChanges);
						dt.AcceptChanges();
					}
					else
					{
						da.Update(dt);
					}
				}
				return true;
			}
			catch (System.Data.DBConcurrencyException)
			{
				// The dialog gets the adapter and table, and the table is refilled afterwards so
				// it holds the database values.
				frmRowConflict F=new frmRowConflict(dt,ref da, RowFieldID);
				F.ShowDialog();
				da.Fill(dt);
				return true;
			}
			catch(Exception Err)
			{
				if (MessageBox.Show("There was an error saving the " + Item + " information for this item.  Are you sure you wish to continue?\n" + 
					"Note: Choosing continue will result in your changes being lost.\r\nError: " + Err.Message,  "Error Confirmation", 
					MessageBoxButtons.YesNo)==DialogResult.Yes)
				{
					// Choosing Yes discards every pending edit in dt, so the caller sees the table
					// as last loaded or accepted.
					dt.RejectChanges();
					return true;
				}
				Changed=true;
				return false;
			}
			finally
			{
				if (DChanges!=null) 
				{
					DChanges.Dispose();
				}

			}
		}

		/// <summary>
		/// Overrides keys must match column names exactly, since Hashtable lookups are
		/// case-sensitive by default; a null filter or an empty one copies every row of the table.
		/// </summary>
		public static void CopyRecord(string TableName, System.Collections.Hashtable Overrides, string RecordsToCopyFilter,SqlConnection con)
		{
			using (SqlDataAdapter da =  (RecordsToCopyFilter==null || RecordsToCopyFilter=="") ?
						new SqlDataAdapter("SELECT * FROM " + TableName ,con) :
						new SqlDataAdapter("SELECT * FROM " + TableName + " WHERE " + RecordsToCopyFilter,con))
			{
				using (DataTable dt =new DataTable())
				{
					da.Fill(dt);
					using (SqlCommandBuilder cb=new SqlCommandBuilder(da))
					{
						// The count is taken before any rows are added, so the loop visits only
						// the source rows and never copies its own copies.
						int cnt=dt.Rows.Count;
						for (int t=0;t<cnt; t++)
						{
							DataRow SourceLine=dt.Rows[t];
							DataRow TargetLine=dt.NewRow();

							foreach (DataColumn col in dt.Columns)
							{
								// LASTCRC is skipped in any letter case, so the new row keeps that
								// column's default.
								if (col.ColumnName.ToUpper()!="LASTCRC")
								{
									if (Overrides.Contains(col.ColumnName))
									{
										TargetLine[col]=Overrides[col.ColumnName];
									}
									else
									{
										TargetLine[col]=SourceLine[col];
									}
								}
							}
							
			
							
							//make sure the key and audit columns are populated
							if (!Overrides.ContainsKey("ID"))
							{
								// The table must have an ID column; each copy gets a new Guid
								// unless an override supplies the ID.
								TargetLine["ID"]=System.Guid.NewGuid();
							}
							if (!Overrides.ContainsKey("ModifiedByID") && TargetLine.Table.Columns.Contains("ModifiedByID"))
							{
								TargetLine["ModifiedByID"]=User.UserID;
							}
							if (!Overrides.ContainsKey("Modified") && TargetLine.Table.Columns.Contains("Modified"))
							{
								TargetLine["Modified"]=DateTime.UtcNow;
							}

							dt.Rows.Add(TargetLine);

						}
						da.UpdateCommand=cb.GetUpdateCommand();
						da.InsertCommand=cb.GetInsertCommand();
						try
						{	
							// The source rows are still Unchanged after Fill, so only the added
							// copies are sent, through the insert command.
							da.Update(dt);
						}
						catch (System.Exception Err)
						{
							throw new Exception("There was a critical error copying the record: " + Err.Message, Err);
						}
					}
				}
			}
		}


		/// <summary>
		/// Reads the clock of the database server, not the local machine, with one query per
		/// access.
		/// </summary>
		public static DateTime UTCDate
		{
			get
			{
				return Convert.ToDateTime(Value("SELECT GETUTCDATE() AS theDate"));
			}
		}

		public static DateTime LocalDate
		{
			get
			{
				return Convert.ToDateTime(Value("SELECT GETDATE() AS theDate"));
			}
		}

		public static object Value(string TableName,string Field,object ID)
		{
			using (SqlConnection Con=Connection)
			{
				// Apostrophes in the ID are doubled, so an ID of O'Neil is sent as 'O''Neil'.
				return Value("SELECT " + Field +  " FROM " + TableName + " WHERE ID = '" + Convert.ToString(ID).Replace("'","''") + "'",Con);
			}
		}
		/// <summary>
		/// The typed wrappers below convert the single result through ConvertEx.
		/// </summary>
		public static string StringValue(string TableName,string Field,object ID)
		{
			return ConvertEx.ToString(Value(TableName,Field,ID));
		}

		public static byte ByteValue(string TableName,string Field,object ID)
		{
			return ConvertEx.ToByte(Value(TableName,Field,ID));
		}

		public static int IntValue(string TableName,string Field,object ID)
		{
			return ConvertEx.ToInt(Value(TableName,Field,ID));
		}

		public static bool BoolValue(string TableName,string Field,object ID)
		{
			return ConvertEx.ToBool(Value(TableName,Field,ID));
		}

		public static decimal DecimalValue(string TableName,string Field,object ID)
		{
			return ConvertEx.ToDecimal(Value(TableName,Field,ID));
		}

		public static string StringValue(string QueryString)
		{
			return ConvertEx.ToString(Value(QueryString));
		}

		public static byte ByteValue(string QueryString)
		{
			return ConvertEx.ToByte(Value(QueryString));
		}

		public static int IntValue(string QueryString)
		{
			return ConvertEx.ToInt(Value(QueryString));
		}

		public static bool BoolValue(string QueryString)
		{
			return ConvertEx.ToBool(Value(QueryString));
		}

		public static decimal DecimalValue(string QueryString)
		{
			return ConvertEx.ToDecimal(Value(QueryString));
		}

		public static object Value(string QueryString)
		{
			using (SqlConnection Con=Connection)
			{
				return Value(QueryString,Con);
			}
		}

		

		/// <summary>
		/// Every access opens a new connection that the caller owns and must close; a failure to
		/// open becomes an ArgumentException carrying the original message.
		/// </summary>
		public static SqlConnection Connection
		{
			get 
			{
				SqlConnection con=null;
				try
				{
					con = new SqlConnection (Program.ConnectionString);
					con.Open ();
					return con;
				}
				catch( System.Exception Err)
				{
					throw new System.ArgumentException("Could not create connection: \n" + Err.Message);
				}

			}
		}
            
	}
}			
