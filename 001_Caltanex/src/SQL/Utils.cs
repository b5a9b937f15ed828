using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;

namespace Caltanex.SQL
{
	/// <summary>
	/// Static helpers that run SQL on a connection the caller gives. A closed connection is opened
	/// and left open; errors reach the caller as the SqlException the server raised.
	/// </summary>
	public class Utils
	{
		/// <summary>
		/// The forms ToSQLDate writes a date in.
		/// </summary>
		public enum TimeFormats
		{
			None,
			HourMinuteSecond
		}

		/// <summary>
		/// Doubles the single quotes so the text can stand inside a SQL string literal that the
		/// caller writes. Null and DBNull give an empty string.
		/// </summary>
		public static string SQLSafeString(object Value)
		{
			return ConvertEx.ToString(Value).Replace("'", "''");
		}

		/// <summary>
		/// With Quote true the value comes back as a whole SQL literal: quoted, or NULL for null
		/// and DBNull. With Quote false it is the same as SQLSafeString(Value).
		/// </summary>
		public static string SQLSafeString(object Value, bool Quote)
		{
			if (!Quote) return SQLSafeString(Value);
			if (Value == null || Value == DBNull.Value) return "NULL";
			return "'" + SQLSafeString(Value) + "'";
		}

		/// <summary>
		/// The date as SQL text without quotes, yyyy-MM-dd, which both SQL Server and
		/// DataTable.Select read the same way; HourMinuteSecond adds the time of day.
		/// </summary>
		public static string ToSQLDate(DateTime Value)
		{
			return ToSQLDate(Value, TimeFormats.None);
		}

		public static string ToSQLDate(object Value)
		{
			return ToSQLDate(ConvertEx.ToDate(Value), TimeFormats.None);
		}

		public static string ToSQLDate(object Value, TimeFormats Format)
		{
			DateTime d = ConvertEx.ToDate(Value);
			return d.ToString(Format == TimeFormats.HourMinuteSecond ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
		}

		private static SqlCommand Command(string SqlCmd, SqlConnection con)
		{
			if (con.State == ConnectionState.Closed)
			{
				con.Open();
			}
			return new SqlCommand(SqlCmd, con);
		}

		/// <summary>
		/// Runs a statement and returns the number of rows it changed.
		/// </summary>
		public static int ExecuteCmd(string SqlCmd, SqlConnection con)
		{
			using (SqlCommand cmd = Command(SqlCmd, con))
			{
				return cmd.ExecuteNonQuery();
			}
		}

		public static int ExecuteCmd(string SqlCmd, SqlConnection con, int CommandTimeout)
		{
			using (SqlCommand cmd = Command(SqlCmd, con))
			{
				cmd.CommandTimeout = CommandTimeout;
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The rows of a query, in a new table.
		/// </summary>
		public static DataTable DataTable(string QueryString, SqlConnection con)
		{
			return DataTable(QueryString, 30, con);
		}

		public static DataTable DataTable(string QueryString, int CommandTimeout, SqlConnection con)
		{
			using (SqlDataAdapter da = new SqlDataAdapter(QueryString, con))
			{
				da.SelectCommand.CommandTimeout = CommandTimeout;
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}

		/// <summary>
		/// The result sets of a query in a new DataSet; with a TableName the first one is named so.
		/// </summary>
		public static DataSet DataSet(string QueryString, SqlConnection con)
		{
			return DataSet(QueryString, "Table", con);
		}

		public static DataSet DataSet(string QueryString, string TableName, SqlConnection con)
		{
			using (SqlDataAdapter da = new SqlDataAdapter(QueryString, con))
			{
				DataSet ds = new DataSet();
				da.Fill(ds, TableName);
				return ds;
			}
		}

		/// <summary>
		/// A reader on the query; the caller closes it, and the connection stays open.
		/// </summary>
		public static SqlDataReader DataReader(string QueryString, SqlConnection con)
		{
			using (SqlCommand cmd = Command(QueryString, con))
			{
				return cmd.ExecuteReader();
			}
		}

		/// <summary>
		/// The first column of the first row: null when the query returns no row, DBNull when
		/// the value is NULL.
		/// </summary>
		public static object Value(string QueryString, SqlConnection con)
		{
			using (SqlCommand cmd = Command(QueryString, con))
			{
				return cmd.ExecuteScalar();
			}
		}

		public static string StringValue(string QueryString, SqlConnection con)
		{
			return ConvertEx.ToString(Value(QueryString, con));
		}

		public static int IntValue(string QueryString, SqlConnection con)
		{
			return ConvertEx.ToInt(Value(QueryString, con));
		}

		public static decimal DecimalValue(string QueryString, SqlConnection con)
		{
			return ConvertEx.ToDecimal(Value(QueryString, con));
		}

		public static bool BoolValue(string QueryString, SqlConnection con)
		{
			return ConvertEx.ToBool(Value(QueryString, con));
		}

		public static byte ByteValue(string QueryString, SqlConnection con)
		{
			return ConvertEx.ToByte(Value(QueryString, con));
		}

		/// <summary>
		/// The index of the first row whose Field equals Value, or -1.
		/// </summary>
		public static int FindItem(DataTable Table, string Field, object Value)
		{
			for (int i = 0; i < Table.Rows.Count; i++)
			{
				if (Table.Rows[i].RowState != DataRowState.Deleted && Table.Rows[i][Field].Equals(Value)) return i;
			}
			return -1;
		}

		/// <summary>
		/// Inserts one row. Values are sent as parameters; SQLValues are SQL expressions written
		/// as they are (such as GETUTCDATE()).
		/// </summary>
		public static void InsertRecord(string Table, Hashtable Values, SqlConnection con)
		{
			InsertRecord(Table, Values, new Hashtable(), con);
		}

		public static void InsertRecord(string Table, Hashtable Values, Hashtable SQLValues, SqlConnection con)
		{
			using (SqlCommand cmd = InsertCommand(Table, Values, SQLValues, null))
			{
				cmd.Connection = con;
				if (con.State == ConnectionState.Closed) con.Open();
				cmd.ExecuteNonQuery();
			}
		}

		public static void InsertRecord(SQLTransactionEx Transaction, string Table, Hashtable Values, Hashtable SQLValues)
		{
			Transaction.AddCommand(InsertCommand(Table, Values, SQLValues, null));
		}

		/// <summary>
		/// Updates the row whose KeyField is KeyValue. With InsertIfMissing a row with that key
		/// is inserted when none has it. With a transaction the commands join it; otherwise they
		/// run on con at once.
		/// </summary>
		public static void UpdateRecord(SQLTransactionEx Transaction, string Table, Hashtable Values, Hashtable SQLValues, SqlConnection con, string KeyField, object KeyValue, bool InsertIfMissing)
		{
			SqlCommand update = new SqlCommand();
			StringBuilder set = new StringBuilder();
			int i = 0;
			foreach (DictionaryEntry e in Values)
			{
				set.Append(set.Length > 0 ? ", " : "").Append("[" + e.Key + "] = @p" + i);
				update.Parameters.AddWithValue("@p" + i++, e.Value ?? DBNull.Value);
			}
			foreach (DictionaryEntry e in SQLValues)
			{
				set.Append(set.Length > 0 ? ", " : "").Append("[" + e.Key + "] = " + e.Value);
			}
			update.CommandText = "UPDATE [" + Table + "] SET " + set + " WHERE [" + KeyField + "] = @Key";
			update.Parameters.AddWithValue("@Key", KeyValue ?? DBNull.Value);

			SqlCommand insert = null;
			if (InsertIfMissing)
			{
				Hashtable keyed = new Hashtable(Values);
				keyed[KeyField] = KeyValue;
				insert = InsertCommand(Table, keyed, SQLValues, " WHERE NOT EXISTS (SELECT * FROM [" + Table + "] WHERE [" + KeyField + "] = @Key)");
				insert.Parameters.AddWithValue("@Key", KeyValue ?? DBNull.Value);
			}

			if (Transaction != null)
			{
				Transaction.AddCommand(update);
				if (insert != null) Transaction.AddCommand(insert);
				return;
			}
			if (con.State == ConnectionState.Closed) con.Open();
			foreach (SqlCommand cmd in new SqlCommand[] { update, insert })
			{
				if (cmd == null) continue;
				cmd.Connection = con;
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
		}

		/// <summary>
		/// INSERT ... VALUES, or INSERT ... SELECT with a Where clause.
		/// </summary>
		private static SqlCommand InsertCommand(string Table, Hashtable Values, Hashtable SQLValues, string Where)
		{
			SqlCommand cmd = new SqlCommand();
			StringBuilder fields = new StringBuilder();
			StringBuilder values = new StringBuilder();
			int i = 0;
			foreach (DictionaryEntry e in Values)
			{
				fields.Append(fields.Length > 0 ? ", " : "").Append("[" + e.Key + "]");
				values.Append(values.Length > 0 ? ", " : "").Append("@p" + i);
				cmd.Parameters.AddWithValue("@p" + i++, e.Value ?? DBNull.Value);
			}
			foreach (DictionaryEntry e in SQLValues)
			{
				fields.Append(fields.Length > 0 ? ", " : "").Append("[" + e.Key + "]");
				values.Append(values.Length > 0 ? ", " : "").Append(e.Value);
			}
			cmd.CommandText = "INSERT INTO [" + Table + "] (" + fields + ") " + (Where == null ? "VALUES (" + values + ")" : "SELECT " + values + Where);
			return cmd;
		}
	}
}
