using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;

namespace Caltanex.SQL
{
	/// <summary>
	/// Key to text pairs in the order of their rows, for a grid column's DataMap. The rows are read
	/// when it is made, so the connection may be closed afterwards.
	/// </summary>
	public class DataTableDictionary : OrderedDictionary
	{
		public DataTableDictionary()
		{
		}

		public DataTableDictionary(string QueryString, string KeyField, string TextField, SqlConnection con)
		{
			using (DataTable dt = Utils.DataTable(QueryString, con))
			{
				Load(dt.Select(), KeyField, TextField);
			}
		}

		public DataTableDictionary(DataTable Table, string KeyField, string TextField)
		{
			Load(Table.Select(), KeyField, TextField);
		}

		public DataTableDictionary(DataRow[] Rows, string KeyField, string TextField)
		{
			Load(Rows, KeyField, TextField);
		}

		private void Load(DataRow[] Rows, string KeyField, string TextField)
		{
			foreach (DataRow dr in Rows)
			{
				Add(dr[KeyField], ConvertEx.ToString(dr[TextField]));
			}
		}

		/// <summary>
		/// Sets the text of a key; a key already present takes the new text.
		/// </summary>
		public new void Add(object Key, object Text)
		{
			this[Key] = Text;
		}
	}
}
