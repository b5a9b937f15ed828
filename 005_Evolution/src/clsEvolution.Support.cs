using System;
using System.Data;
using System.Data.SqlClient;

namespace Evolution
{
	public partial class clsEvolution
	{
		/// <summary>
		/// Runs a query with its values as the parameters @p0, @p1... and gives the first column of its first row, or
		/// null when it has none.
		/// </summary>
		internal static object Value(SqlConnection con, string Sql, params object[] Values)
		{
			using (SqlCommand cmd = Common.Command(Sql, con, Values))
				return cmd.ExecuteScalar();
		}

		/// <summary>
		/// Runs a statement with its values as the parameters @p0, @p1... and gives the number of rows it touched.
		/// </summary>
		internal static int Execute(SqlConnection con, string Sql, params object[] Values)
		{
			using (SqlCommand cmd = Common.Command(Sql, con, Values))
				return cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// The rows of a query with its values as the parameters @p0, @p1...
		/// </summary>
		internal static DataTable Table(SqlConnection con, string Sql, params object[] Values)
		{
			using (SqlDataAdapter da = new SqlDataAdapter(Common.Command(Sql, con, Values)))
			{
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}

		/// <summary>
		/// An adapter over the rows of a link table that belong to one item (Field = ID), with the commands that save
		/// them by their key; it fills dt with them, and a row added to dt is stamped as modified now.
		/// </summary>
		internal static SqlDataAdapter LinkAdapter(SqlConnection con, string Table, string Field, Guid ID, DataTable dt)
		{
			SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM " + Table + " WHERE " + Field + " = @ID", con);
			da.SelectCommand.Parameters.AddWithValue("@ID", ID);
			da.Fill(dt);
			dt.Columns["Modified"].DefaultValue = DateTime.UtcNow;
			string Columns = string.Empty, Values = string.Empty, Sets = string.Empty;
			da.InsertCommand = new SqlCommand(string.Empty, con);
			da.UpdateCommand = new SqlCommand(string.Empty, con);
			foreach (DataColumn dc in dt.Columns)
			{
				Columns += (Columns == string.Empty ? "" : ", ") + dc.ColumnName;
				Values += (Values == string.Empty ? "@" : ", @") + dc.ColumnName;
				Sets += (Sets == string.Empty ? "" : ", ") + dc.ColumnName + " = @" + dc.ColumnName;
				da.InsertCommand.Parameters.Add(new SqlParameter("@" + dc.ColumnName, null) { SourceColumn = dc.ColumnName });
				da.UpdateCommand.Parameters.Add(new SqlParameter("@" + dc.ColumnName, null) { SourceColumn = dc.ColumnName });
			}
			da.InsertCommand.CommandText = "INSERT INTO " + Table + " (" + Columns + ") VALUES (" + Values + ")";
			da.UpdateCommand.CommandText = "UPDATE " + Table + " SET " + Sets + " WHERE ID = @ID";
			da.DeleteCommand = new SqlCommand("DELETE FROM " + Table + " WHERE ID = @ID", con);
			da.DeleteCommand.Parameters.Add(new SqlParameter("@ID", null) { SourceColumn = "ID", SourceVersion = DataRowVersion.Original });
			return da;
		}
	}
}
