using System;

namespace Caltanex
{
	/// <summary>
	/// DateTimeEx and ConvertEx conversions, and StringEx.Append and Truncate, written as calls on the value.
	/// </summary>
	public static class DateTimeExtensions
	{
		/// <summary>
		/// The minutes since midnight of the time.
		/// </summary>
		public static int ToLocalInt(this DateTime theTime)
		{
			return DateTimeEx.LocalTimes.ToLocalInt(theTime);
		}

		/// <summary>
		/// The time of day that this many minutes since midnight stand for.
		/// </summary>
		public static DateTime ToTime(this int IntTime)
		{
			return DateTimeEx.IntTimes.ToTime(IntTime);
		}

		public static DateTime ToDate(this object Value)
		{
			return ConvertEx.ToDate(Value);
		}

		public static string Append(this string theString, string ToAppend, string LeadChars)
		{
			return Caltanex.Text.StringEx.Append(theString, ToAppend, LeadChars);
		}

		public static string Truncate(this string theString, int MaxLength)
		{
			return Caltanex.Text.StringEx.Truncate(theString, MaxLength);
		}
	}
}
