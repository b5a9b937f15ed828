using System;
using System.Data;
using System.Data.SqlClient;

namespace Caltanex
{
	/// <summary>
	/// A DataTable filled with the rows of a query.
	/// </summary>
	public class DataTableEx : DataTable
	{
		public DataTableEx(string Query, SqlConnection con)
		{
			using (SqlDataAdapter da = new SqlDataAdapter(Query, con))
				da.Fill(this);
		}
	}
}
