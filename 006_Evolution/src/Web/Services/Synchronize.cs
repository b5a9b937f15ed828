using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.Services;
using Caltanex;

namespace Evolution.Web.Services
{
	/// <summary>
	/// The office's synchronisation service that remote users' databases call (wsSynchronize.SynchronizeWse and the
	/// engine Evolution.Synchronization.Synchronize). Login, LogOff and ExpiryDate come from EvolutionWebService; every
	/// call carries the office's licence in its UsernameToken, which EvTokenManager checks, and the sync calls need a
	/// Login in the same session. Rows are matched by their ID; Modified (UTC) tells what changed since a sync.
	/// </summary>
	public class Synchronize : EvolutionWebService
	{
		public Synchronize() : base(true)
		{
		}

		protected override void Dispose(bool disposing)
		{
			this.con.Close();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The rows of the office's table TableName modified after Since, as the table TableName of the DataSet.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public DataSet GetChanges(string TableName, DateTime Since)
		{
			this.CheckLogin();
			DataSet ds = new DataSet("Changes");
			SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + Quote(TableName) + " WHERE Modified > @Since", this.con);
			da.SelectCommand.Parameters.AddWithValue("@Since", Since);
			da.Fill(ds, TableName);
			return ds;
		}

		/// <summary>
		/// Writes a remote user's changed rows (one table of the DataSet per table, named after it) into the office's
		/// tables. A row that the office has also modified after LastSync is left as it is: each of its fields that
		/// differ is returned in the table Conflicts (TableName, ItemID, FieldName, RemoteValue: the office's value).
		/// </summary>
		[WebMethod(EnableSession = true)]
		public DataSet SendChanges(DataSet Changes, DateTime LastSync)
		{
			this.CheckLogin();
			DataSet Conflicts = new DataSet("Conflicts");
			DataTable dtConflicts = Conflicts.Tables.Add("Conflicts");
			dtConflicts.Columns.Add("TableName");
			dtConflicts.Columns.Add("ItemID", typeof(Guid));
			dtConflicts.Columns.Add("FieldName");
			dtConflicts.Columns.Add("RemoteValue");
			foreach (DataTable dt in Changes.Tables)
			{
				foreach (DataRow dr in dt.Rows)
				{
					DataTable Office = this.Row(dt.TableName, dr["ID"]);
					if (Office.Rows.Count == 0 || (DateTime)Office.Rows[0]["Modified"] <= LastSync)
					{
						this.Save(dt.TableName, dr, Office.Rows.Count == 0);
						continue;
					}
					foreach (DataColumn dc in dt.Columns)
					{
						if (dc.ColumnName != "Modified" && dc.ColumnName != "ModifiedByID" && Office.Columns.Contains(dc.ColumnName) && ConvertEx.ToString(Office.Rows[0][dc.ColumnName]) != ConvertEx.ToString(dr[dc]))
							dtConflicts.Rows.Add(dt.TableName, dr["ID"], dc.ColumnName, ConvertEx.ToString(Office.Rows[0][dc.ColumnName]));
					}
				}
			}
			return Conflicts;
		}

		/// <summary>
		/// The conflicts that a remote user resolved (frmWizardConflicts: table Conflicts with TableName, ItemID,
		/// FieldName, NewValue and Direction): the fields where they kept their own value (Direction 1) take it here.
		/// </summary>
		[WebMethod(EnableSession = true)]
		public void SyncronizeConflicts(DataSet ds)
		{
			this.CheckLogin();
			foreach (DataRow dr in ds.Tables["Conflicts"].Rows)
			{
				if (ConvertEx.ToInt(dr["Direction"]) != 1)
					continue;
				DataTable Office = this.Row(dr["TableName"].ToString(), dr["ItemID"]);
				if (Office.Rows.Count == 0)
					continue;
				DataColumn dc = Office.Columns[dr["FieldName"].ToString()];
				string Value = ConvertEx.ToString(dr["NewValue"]);
				if (Value == string.Empty && dc.DataType != typeof(string))
					Office.Rows[0][dc] = DBNull.Value;
				else
					Office.Rows[0][dc] = dc.DataType == typeof(Guid) ? new Guid(Value) : Convert.ChangeType(Value, dc.DataType);
				Office.Rows[0]["Modified"] = DateTime.UtcNow;
				this.Save(Office.TableName, Office.Rows[0], false);
			}
		}

		private static string Quote(string Name)
		{
			return "[" + Name.Replace("]", "]]") + "]";
		}

		private DataTable Row(string TableName, object ID)
		{
			DataTable dt = new DataTable(TableName);
			SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + Quote(TableName) + " WHERE ID = @ID", this.con);
			da.SelectCommand.Parameters.AddWithValue("@ID", ID);
			da.Fill(dt);
			return dt;
		}

		/// <summary>
		/// Inserts the row into the table, or updates the table's row of the same ID with every column of the row.
		/// </summary>
		private void Save(string TableName, DataRow dr, bool Insert)
		{
			SqlCommand cmd = new SqlCommand(string.Empty, this.con);
			string Columns = string.Empty, Values = string.Empty;
			for (int i = 0; i < dr.Table.Columns.Count; i++)
			{
				string Column = Quote(dr.Table.Columns[i].ColumnName), Value = dr.IsNull(i) ? "NULL" : "@p" + i;
				if (!Insert && dr.Table.Columns[i].ColumnName == "ID")
					continue;
				if (!dr.IsNull(i))
					cmd.Parameters.AddWithValue(Value, dr[i]);
				Columns += (Columns == string.Empty ? "" : ", ") + (Insert ? Column : Column + " = " + Value);
				Values += (Values == string.Empty ? "" : ", ") + Value;
			}
			cmd.Parameters.AddWithValue("@ID", dr["ID"]);
			cmd.CommandText = Insert ? "INSERT INTO " + Quote(TableName) + " (" + Columns + ") VALUES (" + Values + ")" : "UPDATE " + Quote(TableName) + " SET " + Columns + " WHERE ID = @ID";
			cmd.ExecuteNonQuery();
		}
	}
}
