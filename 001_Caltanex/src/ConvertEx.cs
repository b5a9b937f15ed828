using System;
using System.Text;
using System.Globalization;

namespace Caltanex
{
	/// <summary>
	/// A collection of statically provided functions to convert from
	/// one type to another type.
	/// </summary>
	public class ConvertEx
	{

		private ConvertEx () {}


		/// <summary>
		/// Strips a string of all non-numeric characters
		/// </summary>
		public static string ToNumbersOnly  (string txt, bool IncludeDecimals)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < txt.Length; i++)
			{
				// && binds tighter than ||, so the separator is kept only when IncludeDecimals is
				// true. Digits are always kept. A null txt throws.
				if (Char.IsNumber(txt, i) || txt.Substring(i , 1) == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && IncludeDecimals != false)
					sb.Append(txt.Substring(i, 1));
			}
			return sb.ToString();
		}



		/// <summary>
		/// Converts an object to a string
		/// </summary>
		public static string ToString (Object theString)
		{
			// Null and DBNull both give an empty string, so callers never see null.
			if (theString == null || theString == DBNull.Value) {return string.Empty;}
			return theString.ToString();
		}

		/// <summary>
		/// Converts an object to a boolean value
		/// </summary>
		public static bool ToBool (Object Value)
		{
			if (Value == null || Value == DBNull.Value) return false;
			bool ret;
			// Convert.ToBoolean throws on text other than "True" or "False", in any case; that
			// becomes false here.
			try {ret = Convert.ToBoolean(Value);}
			catch {ret = false;}
			return ret;
		}



		/// <summary>
		/// Converts an object to a 0 if a boolean value of false or 1 of true
		/// </summary>
		public static int ToZeroOne(object Value)
		{			
			if (Value == null || Value == DBNull.Value) return 0;
			try 
			{
				if (Convert.ToBoolean(Value))
					return 1;
				return 0;
			}
			catch {return 0;}
		}



		/// <summary>
		/// Converts an object to a integer.
		/// </summary>
		public static int ToInt (Object Value)
		{
			if (Value == null || Value == DBNull.Value) return 0;
			int ret;
			if (Value as String != null) 
			{
				// NumberStyles.Any accepts currency symbols, thousands separators and parentheses
				// as negatives in the current culture. Text with a fraction part, or out of range,
				// gives 0.
				try {ret = Int32.Parse(Value.ToString(), NumberStyles.Any);}
				catch {ret = 0;}
			}
			else
			{
				// Convert.ToInt32 rounds non-integer numbers half to even, so 2.5 gives 2, and it
				// throws on overflow, which becomes 0.
				try {ret = Convert.ToInt32(Value);}
				catch {ret = 0;}
			}
			return ret;
		}


		/// <summary>
		/// Converts an object to a byte.
		/// </summary>
		public static byte ToByte (Object Value)
		{
			if (Value == null || Value == DBNull.Value) return 0;
			byte ret;
			if (Value as String != null) 
			{
				// Out-of-range text such as "300" gives 0 rather than wrapping.
				try{ret = Byte.Parse(Value.ToString(), NumberStyles.Any);}
				catch {ret = 0;}
			}
			else
			{
				try {ret = Convert.ToByte(Value);}
				catch {ret = 0;}
			}
			return ret;
		}


		/// <summary>
		/// Converts an object to a long integer.
		/// </summary>
		public static long ToBigInt (Object Value)
		{
			if (Value == null || Value == DBNull.Value) return 0;
			long ret;
			if (Value as String !=null)
			{
				try {ret = Int64.Parse(Value.ToString(), NumberStyles.Any);}
				catch {ret = 0;}
			}
			else
			{
				try {ret = Convert.ToInt64(Value);}
				catch {ret = 0;}
			}
			return ret;
		}



		/// <summary>
		/// Converts an object to a decimal.
		/// </summary>
		public static decimal ToDecimal (Object Value)
		{
			if (Value == null || Value == DBNull.Value) return new Decimal(0);
			decimal ret;
			if (Value as String != null)
			{
				try{ret = Decimal.Parse(Value.ToString(), NumberStyles.Any);}
				catch {ret = new decimal(0);}
			}
			else
			{
				try {ret = Convert.ToDecimal(Value);}
				catch {ret = new Decimal(0);}
			}
			return ret;
		}

		/// <summary>
		/// Converts an object to a DateTime.
		/// </summary>
		public static DateTime ToDate (Object Value)
		{
			// Null and bad input return 1900-01-01 as a sentinel, so callers must test for it
			// rather than for DateTime.MinValue.
			if (Value == null || Value == DBNull.Value) return DateTime.Parse("1900/01/01");
			DateTime ret;
			if (Value as string != null) // if a string convert otherwise convert to System.DateTime
			{
				// NoCurrentDateDefault gives a time-only string the date 0001-01-01 instead of
				// today.
				try{ret = DateTime.Parse(Value.ToString(),CultureInfo.CurrentCulture,DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault);}
				catch {ret = DateTime.Parse("1900/01/01");}
			}
			else
			{
				try{ret = Convert.ToDateTime(Value);} 
				catch {ret = DateTime.Parse("1900/01/01");}
			}
			return ret;
		}


		/// <summary>
		/// Converts an object to a double.
		/// </summary>
		public static double ToDouble (Object Value)
		{
			if (Value == null || Value == DBNull.Value) return 0;
			double ret;
			if (Value as String != null)
			{
				try {ret = Double.Parse(Value.ToString(), NumberStyles.Any);}
				catch {ret = 0;}
			}
			else
			{
				try {ret = Convert.ToDouble(Value);}
				catch {ret = 0;}
			}
			return ret;
		}


		/// <summary>
		/// Converts an object to a float
		/// </summary>
		public static float ToSingle (Object theValue)
		{
			// Null gives NaN, unlike the other numeric helpers, and bad input throws here instead
			// of returning a default.
			if (theValue == null || theValue == DBNull.Value) return float.NaN;
			return Convert.ToSingle(theValue);
		}


		/// <summary>
		/// Converts an object to a yes, no value
		/// </summary>
		public static YesNo ToYesNo (Object theValue)
		{
			if (theValue == null || theValue == DBNull.Value) return YesNo.No;
			try
			{
				if (theValue.ToString().ToUpper() == "NO" || theValue.ToString().ToUpper() == "FALSE") return YesNo.No ;
				// Explicit words are checked before Convert.ToBoolean, which throws on other text;
				// that is caught and gives No.
				if (theValue.ToString().ToUpper() == "YES" || theValue.ToString().ToUpper() == "TRUE" || Convert.ToBoolean(theValue)) return YesNo.Yes;
				return YesNo.No;
			}

			catch {return YesNo.No;}
		}
	}
}
