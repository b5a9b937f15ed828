using System;
using System.Data;
using System.Text.RegularExpressions;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// Provides functionality for various methods that relate to validating input and extensions for abstract
	/// object classes and interfaces.
	/// </summary>
	public sealed class Validation
	{
		#region Private Data
		private const string EMAIL = "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$";
		private const string URL = @"^\w*:\/\/[^ ]*$";
		private const string Phone = @"^[+]\d{0,3}[ ][(][0-9]\d*[)][ ]\d+-\d{2,}$";
		private const string IP = @"^(?<First>[01]?\d\d?|2[0-4]\d|25[0-5])\.(?<Second>[01]?\d\d?|2[0-4]\d|25[0-5])\.(?<Third>[01]?\d\d?|2[0-4]\d|25[0-5])\.(?<Fourth>[01]?\d\d?|2[0-4]\d|25[0-5])$(?x)";
		#endregion

		internal Validation()
		{
		} // Validation

		public static bool PostalZIP(string PostalCode, string Country)
		{
			if (PostalCode.Trim() == string.Empty) return false;
			if (PostalCode.IndexOf(" ") > -1) return false;
			switch (Country.ToUpper())
			{
				case "US": 
					if (PostalCode.Length != 5) return false;
					foreach (char c in PostalCode.ToCharArray())
					{
						if (!char.IsDigit(c)) return false;
					} // foreach
					break;
				case "CA": 
					if (PostalCode.Length != 6) return false;
					if (!(char.IsLetter(PostalCode, 0) && char.IsLetter(PostalCode, 2) && char.IsLetter(PostalCode, 4))) return false;
					if (!(char.IsDigit(PostalCode, 1) && char.IsDigit(PostalCode, 3) && char.IsDigit(PostalCode, 5))) return false;
					break;
			} // switch
			return true;
		} // PostalZIP

		/// <summary>
		/// Checks the rows for each field named (Field = column, Value = the caption in the message).
		/// </summary>
		public static bool DataTable(System.Data.DataTable dt, params FieldValuePair[] Fields)
		{
			return Caltanex.Validation.DataTable(dt, Fields);
		} // DataTable

		public static bool DataTable(System.Data.DataTable dt, string ColumnID, string Item1)
		{
			return (DataTable(dt, ColumnID, (string) null, Item1, (string) null));
		} // DataTable

		public static bool DataTable(System.Data.DataTable dt, string ColumnID, string Column2ID, string Item1, string Item2)
		{
			bool Error = false;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				if (dt.Rows[i].RowState != DataRowState.Deleted)
				{
					DataRow dr = dt.Rows[i];
					dr.RowError = string.Empty;
					if (Validation.Null(dr[ColumnID]) || ConvertEx.ToString(dr[ColumnID]).Trim() == string.Empty)
					{
						dr.RowError = Common.AppendToString(dr.RowError, "You must enter a " + Item1 + " before you can save this information.\r\nIf you did not intend to add this item, select it and click the delete button in the bottom right corner below this list.", "\r\n");
						Error = true;
					} // if
					if (Column2ID != null)
					{
						if (dr[Column2ID] == null || dr[Column2ID] == DBNull.Value)
						{
							dr.RowError = Common.AppendToString(dr.RowError, "You must enter a " + Item2 + " before you can save this information.\r\nIf you did not intend to add this item, select it and click the delete button in the bottom right corner below this list.", "\r\n");
							Error = true;
						} // if
					} // if
				} // if
			} // for
			return !Error;
		} // DataTable
		
		/// <summary>
		/// Returns true if the Number is odd.
		/// </summary>
		/// <param name="Number">Integer</param>
		/// <returns></returns>
		public static bool Odd(int Number)
		{
			return (Number & 1) == 1;
		} // Odd

		/// <summary>
		/// Returns true if the Value is either null or DBNull.Value
		/// </summary>
		/// <param name="Value">Object</param>
		/// <returns></returns>
		public static bool Null(Object Value)
		{
			return Value == null || Value == DBNull.Value;
		} // Null

		/// <summary>
		/// True when both are null or equal; values of different types are compared by their text.
		/// </summary>
		public static bool Compare(object Value1, object Value2)
		{
			return Caltanex.Validation.Compare(Value1, Value2);
		} // Compare

		/// <summary>
		/// True for a name that has text.
		/// </summary>
		public static bool Name(string Name)
		{
			return !Empty(Name);
		} // Name

		/// <summary>
		/// Returns true if the Value is either null, DBNull.Value or an empty string.
		/// </summary>
		/// <param name="Value">Object</param>
		/// <returns></returns>
		public static bool Empty(Object Value)
		{
			return Value == null || Value == DBNull.Value || Value.ToString().Trim() == string.Empty;
		} // Empty

		/// <summary>
		/// Returns true if the phone number is of a valid format.
		/// </summary>
		/// <param name="PhoneNumber">string</param>
		/// <returns></returns>
		public static bool PhoneNumber(string PhoneNumber)
		{
			// Return false for null, true for an empty string
			if (PhoneNumber == null)
				return false;
			if (PhoneNumber == string.Empty)
				return true;
			Regex Phone1 = new Regex(Phone, RegexOptions.IgnoreCase);
			return Phone1.IsMatch(PhoneNumber);
		} // PhoneNumber

		/// <summary>
		/// Returns true if the IPAddress is of a valid format.
		/// </summary>
		/// <param name="IPAddress">string</param>
		/// <returns></returns>
		public static bool IPAddress(string IPAddress)
		{
			// Return false for null, true for an empty string
			if (IPAddress == null)
				return false;
			if (IPAddress == string.Empty)
				return true;
			Regex IPAddress1 = new Regex(IP, RegexOptions.IgnoreCase);
			return IPAddress1.IsMatch(IPAddress);
		} // IPAddress

		/// <summary>
		/// Returns true if the email is of a valid format.
		/// </summary>
		/// <param name="Email">string</param>
		/// <returns></returns>
		public static bool Email(string Email)
		{
			// Return false for null, true for an empty string
			if (Validation.Null(Email))
				return false;
			if (Email.Trim() == string.Empty)
				return true;
			Regex Email1 = new Regex(EMAIL, RegexOptions.IgnoreCase);
			return Email1.IsMatch(Email);
		} // Email

		/// <summary>
		/// Returns true if the web address is of a valid format.
		/// </summary>
		/// <param name="WebAddress">string</param>
		/// <returns></returns>
		public static bool WebAddress(string WebAddress)
		{
			// Return false for null, true for an empty string
			if (Validation.Null(WebAddress))
				return false;
			if (WebAddress.Trim() == string.Empty)
				return true;
			Regex WebAddress1 = new Regex(URL, RegexOptions.IgnoreCase);
			return WebAddress1.IsMatch(WebAddress);
		} // WebAddress

		/// <summary>
		/// Returns the theString paramaeter after the
		/// characters |, /, \, :, *, ?, <, >, and " have been removed.
		/// </summary>
		/// <param name="theString">string</param>
		/// <returns></returns>
		public static string ReturnValidFileName(string theString)
		{
			char[] invalidChars = new char[]{'|', '/', '\\', ':', '*', '?', '<', '>', '"'}; 
			string returnStr = theString;
									
			foreach (char invChar in invalidChars) 
			{
				returnStr = returnStr.Replace(invChar.ToString(), string.Empty); 
			}
			return returnStr;
		} // ReturnValidFileName

		public static bool Attachment(string FileName)
		{
			return CheckAttachment(FileName);
		} // Attachment

		public static bool CheckAttachment(string FileName)
		{
			FileName = FileName.ToUpper();
			return (FileName.Trim() != string.Empty && Common.FileExt(FileName) != ".EXE" && Common.FileExt(FileName) != ".BAT" && Common.FileExt(FileName) != ".SYS" &&
				Common.FileExt(FileName) != ".DLL" && Common.FileExt(FileName) != ".OCX" && Common.FileExt(FileName) != ".PIF" && Common.FileExt(FileName) != ".VBS" && 
				Common.FileExt(FileName) != ".JS" && Common.FileExt(FileName) != ".COM" && Common.FileExt(FileName) != ".INF" && Common.FileExt(FileName) != ".CMD" &&
				Common.FileExt(FileName) != ".VB" && Common.FileExt(FileName) != ".VBE" && Common.FileExt(FileName) != ".JSE" && Common.FileExt(FileName) != ".LNK" &&
				Common.FileExt(FileName) != ".SCR" && Common.FileExt(FileName) != ".SCF" && Common.FileExt(FileName) != ".WSF" && Common.FileExt(FileName) != ".WSH" &&
				Common.FileExt(FileName) != ".PRF" && Common.FileExt(FileName) != ".MSC" && Common.FileExt(FileName) != ".MSI" && Common.FileExt(FileName) != ".URL" &&
				Common.FileExt(FileName) != ".CPL" && Common.FileExt(FileName) != ".CHM" && Common.FileExt(FileName) != ".HLP" && Common.FileExt(FileName) != ".MSP" &&
				Common.FileExt(FileName) != ".MST" && Common.FileExt(FileName) != ".HTM" && Common.FileExt(FileName) != ".HTML" && Common.FileExt(FileName) != ".BAS");
		} // CheckAttachment
	} // Validation
} // Evolution
