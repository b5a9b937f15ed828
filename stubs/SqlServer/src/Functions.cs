// Stand-in for SQL Server: the T-SQL functions that SQLite lacks, registered on each database connection.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	public static class Functions
	{
		static readonly Regex GuidText = new Regex(@"^\{?[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}\}?$");

		public static void Register(SqliteConnection c)
		{
			c.CreateFunction("getdate", () => SqlType.FormatDate(DateTime.Now));
			c.CreateFunction("getutcdate", () => SqlType.FormatDate(DateTime.UtcNow));
			c.CreateFunction("newid", () => Guid.NewGuid().ToString());
			c.CreateFunction("tsql_convert", (string type, object v, object style, string source) => Convert(type, v, style, source));
			c.CreateFunction("dateadd", (string part, object n, object d) => DateAdd(part, n, d));
			// A uniqueidentifier written with braces or without, in either case, is the same value.
			c.CreateCollation("GUID", (a, b) => string.Compare(a.Trim('{', '}'), b.Trim('{', '}'), StringComparison.OrdinalIgnoreCase));
		}

		static bool Null(object v) { return v == null || v is DBNull; }

		/// <summary>CONVERT/CAST: the value of the target type, in the form SQLite stores it.</summary>
		static object Convert(string type, object v, object style, string source)
		{
			if (Null(v)) return null;
			if (type == "date")
			{
				object d = new SqlType(Kind.DateTime, "datetime").FromDb(v);
				return d == null ? null : SqlType.FormatDate(((DateTime)d).Date);
			}
			SqlType t = SqlType.Parse(type);
			SqlType from = SqlType.Parse(source);
			if (t.Kind == Kind.NVarChar)
			{
				string s = Text(v, style, from);
				return t.Length > 0 && s.Length > t.Length ? s.Substring(0, t.Length) : s;
			}
			if (t.Kind == Kind.DateTime && v is string ds)
			{
				if (!SqlType.TryParseDate(ds, out DateTime d))
					throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
				return SqlType.FormatDate(d);
			}
			object r = t.FromDb(v);
			if (r == null && !(t.Kind == Kind.DateTime))
				throw new SqlError(245, "Conversion failed when converting the value '" + v + "' to data type " + t.Name + ".");
			if (r is decimal m) return (double)Math.Round(m, t.Kind == Kind.Money ? 4 : t.Scale);
			return SqlType.ToDb(r);
		}

		/// <summary>A value as text, as SQL Server writes it (dates by style, money with two decimals, uniqueidentifier in capitals).</summary>
		static string Text(object v, object style, SqlType from)
		{
			int st = Null(style) ? 0 : System.Convert.ToInt32(style);
			if (v is string s)
			{
				if (GuidText.IsMatch(s) && (s[0] != '{' || from?.Kind == Kind.Guid)) return s.Trim('{', '}').ToUpperInvariant();
				if (from?.Kind == Kind.DateTime || (!Null(style) && from == null))
					if (SqlType.TryParseDate(s, out DateTime d)) return DateText(d, st);
				return s;
			}
			if (from?.Kind == Kind.Money || (from == null && v is double))
				return System.Convert.ToDecimal(v, CultureInfo.InvariantCulture).ToString(from?.Kind == Kind.Money ? "0.00" : "0.######", CultureInfo.InvariantCulture);
			if (from?.Kind == Kind.Decimal)
				return System.Convert.ToDecimal(v, CultureInfo.InvariantCulture).ToString("F" + from.Scale, CultureInfo.InvariantCulture);
			return System.Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		static string DateText(DateTime d, int style)
		{
			CultureInfo ci = CultureInfo.InvariantCulture;
			switch (style)
			{
				case 1: return d.ToString("MM/dd/yy", ci);
				case 101: return d.ToString("MM/dd/yyyy", ci);
				case 102: return d.ToString("yyyy.MM.dd", ci);
				case 103: return d.ToString("dd/MM/yyyy", ci);
				case 107: return d.ToString("MMM dd, yyyy", ci);
				case 108: return d.ToString("HH:mm:ss", ci);
				case 110: return d.ToString("MM-dd-yyyy", ci);
				case 111: return d.ToString("yyyy/MM/dd", ci);
				case 112: return d.ToString("yyyyMMdd", ci);
				case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", ci);
				case 121: return d.ToString(SqlType.DateFormat, ci);
			}
			// Any style not listed above, such as 104, falls through to this default mon dd yyyy
			// hh:miAM layout here, whereas SQL Server writes 104 and its other styles each in
			// their own form.
			return d.ToString("MMM ", ci) + d.Day.ToString().PadLeft(2) + d.ToString(" yyyy ", ci) + d.ToString("h:mmtt", ci).PadLeft(7);
		}

		static object DateAdd(string part, object n, object d)
		{
			if (Null(n) || Null(d)) return null;
			object dv = new SqlType(Kind.DateTime, "datetime").FromDb(d);
			if (dv == null) throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
			DateTime t = (DateTime)dv;
			int k = System.Convert.ToInt32(n, CultureInfo.InvariantCulture);
			switch (part.ToLowerInvariant())
			{
				case "year": case "yy": case "yyyy": t = t.AddYears(k); break;
				case "quarter": case "qq": case "q": t = t.AddMonths(3 * k); break;
				case "month": case "mm": case "m": t = t.AddMonths(k); break;
				case "week": case "wk": case "ww": t = t.AddDays(7 * k); break;
				case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": case "weekday": case "dw": t = t.AddDays(k); break;
				case "hour": case "hh": t = t.AddHours(k); break;
				case "minute": case "mi": case "n": t = t.AddMinutes(k); break;
				case "second": case "ss": case "s": t = t.AddSeconds(k); break;
				// Unlike SQL Server, which also accepts millisecond, microsecond and nanosecond
				// (ms, mcs, ns) in DATEADD, each of these parts reaches this branch and raises
				// error 155 here.
				default: throw new SqlError(155, "'" + part + "' is not a recognized dateadd option.");
			}
			return SqlType.FormatDate(t);
		}
	}
}
