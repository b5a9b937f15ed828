using System;
using System.Data;
using System.IO;

namespace Caltanex
{
	/// <summary>
	/// Value checks used by the controls and the forms.
	/// </summary>
	public class Validation
	{
		private Validation() {}

		/// <summary>
		/// True for null and DBNull.
		/// </summary>
		public static bool Null(object Value)
		{
			return Value == null || Value == DBNull.Value;
		}

		/// <summary>
		/// True for null, DBNull and text that is blank.
		/// </summary>
		public static bool Empty(object Value)
		{
			return Null(Value) || Value.ToString().Trim() == string.Empty;
		}

		/// <summary>
		/// True when both values are null or DBNull, or equal. Values of different types are
		/// compared by their text, so a Guid equals its string and 5 equals "5".
		/// </summary>
		public static bool Compare(object Value1, object Value2)
		{
			if (Null(Value1) || Null(Value2))
				return Null(Value1) && Null(Value2);
			if (Value1.Equals(Value2))
				return true;
			return Value1.GetType() != Value2.GetType() && Value1.ToString() == Value2.ToString();
		}

		/// <summary>
		/// Checks that every row that isn't deleted has a value in each of the fields given (Field =
		/// column, Value = the caption used in the message); a row that lacks one gets a RowError.
		/// </summary>
		public static bool DataTable(System.Data.DataTable dt, params FieldValuePair[] Fields)
		{
			bool valid = true;
			foreach (DataRow dr in dt.Rows)
			{
				if (dr.RowState == DataRowState.Deleted)
					continue;
				dr.RowError = string.Empty;
				foreach (FieldValuePair fv in Fields)
				{
					if (Empty(dr[fv.Field]))
					{
						dr.RowError = Caltanex.Text.StringEx.Append(dr.RowError, "You must enter a " + fv.Value + " before you can save this information.", "\r\n");
						valid = false;
					}
				}
			}
			return valid;
		}

		public static bool DataTable(System.Data.DataTable dt, string ColumnID, string Caption)
		{
			return DataTable(dt, new FieldValuePair(ColumnID, Caption));
		}

		/// <summary>
		/// False for a blank file name and for the file types that can run code.
		/// </summary>
		public static bool Attachment(string FileName)
		{
			if (Empty(FileName))
				return false;
			string ext = Path.GetExtension(FileName.Trim()).ToUpper();
			return Array.IndexOf(BlockedExtensions, ext) < 0;
		}

		private static readonly string[] BlockedExtensions = {".EXE", ".BAT", ".SYS", ".DLL", ".OCX", ".PIF", ".VBS", ".JS", ".COM", ".INF", ".CMD", ".VB", ".VBE", ".JSE", ".LNK",
			".SCR", ".SCF", ".WSF", ".WSH", ".PRF", ".MSC", ".MSI", ".URL", ".CPL", ".CHM", ".HLP", ".MSP", ".MST", ".HTM", ".HTML", ".BAS"};
	}
}
