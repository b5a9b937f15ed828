// Stand-in for SQL Server: the SQL Server column types, how SQLite values map onto them and how they go on the wire.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	public enum Kind { Guid, TinyInt, SmallInt, Int, BigInt, Bit, DateTime, Money, Decimal, Float, Real, NVarChar, VarBinary }

	/// <summary>
	/// A SQL Server type as the stand-in stores and sends it. Dates are kept in SQLite as text
	/// "yyyy-MM-dd HH:mm:ss.fff", uniqueidentifiers as text, bits as 0/1.
	/// </summary>
	public class SqlType
	{
		public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
		static readonly string[] DateFormats = {
			DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd", "yyyy/M/d", "yyyy-M-d",
			"yyyy/MM/dd hh:mm:ss tt", "yyyy-MM-dd hh:mm:ss tt", "yyyy/MM/dd hh:mm tt", "yyyy-MM-dd hh:mm tt", "yyyy-MM-ddTHH:mm:ss",
			"yyyy-MM-ddTHH:mm:ss.fff", "yyyyMMdd", "MMM/d/yyyy", "MMM/dd/yyyy", "MMM/d/yyyy h:mm:ss tt", "MMM/dd/yyyy hh:mm:ss tt",
			"MMM d yyyy", "MMM d yyyy h:mmtt", "M/d/yyyy", "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "MM/dd/yyyy", "d MMM yyyy" };
		static readonly Regex Stored = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
		static readonly DateTime Base = new DateTime(1900, 1, 1);

		public Kind Kind;
		public string Name;
		public int Length = -1;
		public byte Precision = 18, Scale;

		public SqlType(Kind kind, string name) { Kind = kind; Name = name; }

		/// <summary>The type a declaration such as "nvarchar(50)" or "decimal(18, 2)" names, or null.</summary>
		public static SqlType Parse(string decl)
		{
			if (string.IsNullOrEmpty(decl)) return null;
			Match m = Regex.Match(decl.Trim().ToLowerInvariant(), @"^\[?(\w+)\]?\s*(?:\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?");
			if (!m.Success) return null;
			string n = m.Groups[1].Value;
			int len = m.Groups[2].Success ? (m.Groups[2].Value == "max" ? -1 : int.Parse(m.Groups[2].Value)) : 0;
			SqlType t;
			switch (n)
			{
				case "uniqueidentifier": return new SqlType(Kind.Guid, n);
				case "tinyint": return new SqlType(Kind.TinyInt, n);
				case "smallint": return new SqlType(Kind.SmallInt, n);
				case "int": case "integer": return new SqlType(Kind.Int, "int");
				case "bigint": return new SqlType(Kind.BigInt, n);
				case "bit": return new SqlType(Kind.Bit, n);
				// date, smalldatetime and datetime2 all become datetime, rounded to 1/300 second
				// and sent as 8-byte datetime, so a date keeps a time part and datetime2 loses its
				// finer precision, unlike SQL Server.
				case "datetime": case "smalldatetime": case "date": case "datetime2": return new SqlType(Kind.DateTime, n);
				case "money": case "smallmoney": return new SqlType(Kind.Money, n);
				case "decimal": case "numeric":
					t = new SqlType(Kind.Decimal, n);
					if (len > 0) t.Precision = (byte)len;
					if (m.Groups[3].Success) t.Scale = byte.Parse(m.Groups[3].Value);
					return t;
				// float(n) is always an 8-byte float here, while SQL Server makes float(1) to
				// float(24) a 4-byte real.
				case "float": case "double": return new SqlType(Kind.Float, "float");
				case "real": return new SqlType(Kind.Real, n);
				case "nvarchar": case "varchar": case "nchar": case "char": case "sysname":
					t = new SqlType(Kind.NVarChar, n);
					// Without a length these get 30 both in a column and in a CAST, where SQL
					// Server gives 1 in a declaration and 30 only in CAST and CONVERT.
					t.Length = m.Groups[2].Success ? len : (n == "sysname" ? 128 : 30);
					return t;
				// text, ntext, xml and sql_variant are stored and sent as nvarchar, where SQL
				// Server has their own wire types.
				case "ntext": case "text": case "xml": case "sql_variant": return new SqlType(Kind.NVarChar, n);
				case "varbinary": case "binary":
					t = new SqlType(Kind.VarBinary, n);
					t.Length = m.Groups[2].Success ? len : 30;
					return t;
				case "image": return new SqlType(Kind.VarBinary, n);
				case "timestamp": case "rowversion": t = new SqlType(Kind.VarBinary, n); t.Length = 8; return t;
			}
			return null;
		}

		public bool IsText { get { return Kind == Kind.NVarChar || Kind == Kind.Guid; } }
		bool Long { get { return Length < 0 || Length > (Kind == Kind.NVarChar ? 4000 : 8000); } }

		/// <summary>The type of a computed column, taken from the values it holds.</summary>
		public static SqlType Infer(System.Collections.Generic.List<object[]> rows, int col)
		{
			bool anyInt = false, anyReal = false, anyText = false, allDates = true, anyBlob = false;
			int maxLen = 1;
			long max = 0;
			foreach (object[] r in rows)
			{
				object v = r[col];
				if (v is long l) { anyInt = true; max = Math.Max(max, Math.Abs(l)); }
				else if (v is double) anyReal = true;
				else if (v is string s) { anyText = true; maxLen = Math.Max(maxLen, s.Length); allDates &= Stored.IsMatch(s); }
				else if (v is byte[]) anyBlob = true;
			}
			if (anyBlob) return new SqlType(Kind.VarBinary, "varbinary");
			if (anyText)
			{
				if (allDates && !anyInt && !anyReal) return new SqlType(Kind.DateTime, "datetime");
				SqlType t = new SqlType(Kind.NVarChar, "nvarchar");
				t.Length = maxLen > 4000 ? -1 : 4000;
				return t;
			}
			if (anyReal) return new SqlType(Kind.Float, "float");
			if (max > int.MaxValue) return new SqlType(Kind.BigInt, "bigint");
			return new SqlType(Kind.Int, "int");
		}

		/// <summary>A date as stored, rounded as datetime keeps it (to 1/300 of a second).</summary>
		public static string FormatDate(DateTime d) { return Round(d).ToString(DateFormat, CultureInfo.InvariantCulture); }

		public static DateTime Round(DateTime d)
		{
			long t = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
			return FromTicks300(d.Date, t);
		}

		public static DateTime FromTicks300(DateTime day, long t) { return day.AddMilliseconds((int)(t / 0.3 + 0.5)); }

		/// <summary>Reads a date in the forms the program writes; a literal in SQL text is not taken as yyyyMMdd.</summary>
		public static bool TryParseDate(string s, out DateTime d, bool literal = false)
		{
			s = s.Trim();
			d = DateTime.MinValue;
			if (literal && (s.Length < 8 || !Regex.IsMatch(s, @"^[\w /:.-]+$") || Regex.IsMatch(s, @"^\d+$"))) return false;
			return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
		}

		/// <summary>A value sent by the client, in the form SQLite stores.</summary>
		public static object ToDb(object v)
		{
			switch (v)
			{
				case null: return DBNull.Value;
				case Guid g: return g.ToString();
				case DateTime d: return FormatDate(d);
				case bool b: return b ? 1L : 0L;
				case decimal m: return (double)m;
				case float f: return (double)f;
				case byte b8: return (long)b8;
				case short s: return (long)s;
				case int i: return (long)i;
			}
			return v;
		}

		/// <summary>A value read from SQLite, as the .NET value of this type (null for NULL).</summary>
		public object FromDb(object v)
		{
			if (v == null || v is DBNull) return null;
			string s = v as string;
			try
			{
				switch (Kind)
				{
					case Kind.Guid:
						if (v is byte[] g && g.Length == 16) return new Guid(g);
						return Guid.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), out Guid r) ? r : (object)null;
					case Kind.TinyInt: case Kind.SmallInt: case Kind.Int: case Kind.BigInt:
						if (s != null) return s.Trim() == "" ? 0L : (long)decimal.Parse(s, CultureInfo.InvariantCulture);
						return Convert.ToInt64(v is double dd ? Math.Truncate(dd) : v);
					case Kind.Bit:
						if (s != null) return s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
						return Convert.ToDouble(v) != 0;
					case Kind.DateTime:
						if (s == null) return null;
						if (s.Trim() == "") return Base;
						return TryParseDate(s, out DateTime d) ? d : (object)null;
					case Kind.Money: case Kind.Decimal:
						if (s != null) return s.Trim() == "" ? 0m : decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
						return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
					case Kind.Float: case Kind.Real:
						if (s != null) return s.Trim() == "" ? 0d : double.Parse(s, CultureInfo.InvariantCulture);
						return Convert.ToDouble(v, CultureInfo.InvariantCulture);
					case Kind.NVarChar:
						if (v is byte[] b) return Encoding.UTF8.GetString(b);
						if (v is double f) return f.ToString("R", CultureInfo.InvariantCulture);
						return Convert.ToString(v, CultureInfo.InvariantCulture);
					case Kind.VarBinary:
						if (s != null) return Encoding.UTF8.GetBytes(s);
						return v as byte[];
				}
			}
			catch (FormatException) { }
			catch (OverflowException) { }
			return null;
		}

		public void WriteTypeInfo(Tds w)
		{
			switch (Kind)
			{
				case Kind.Guid: w.U8(0x24); w.U8(16); break;
				case Kind.TinyInt: w.U8(0x26); w.U8(1); break;
				case Kind.SmallInt: w.U8(0x26); w.U8(2); break;
				case Kind.Int: w.U8(0x26); w.U8(4); break;
				case Kind.BigInt: w.U8(0x26); w.U8(8); break;
				case Kind.Bit: w.U8(0x68); w.U8(1); break;
				case Kind.DateTime: w.U8(0x6F); w.U8(8); break;
				case Kind.Money: w.U8(0x6E); w.U8(8); break;
				// Decimals are always sent with a 17-byte length, the size SQL Server uses only
				// for precision above 28.
				case Kind.Decimal: w.U8(0x6A); w.U8(17); w.U8(Precision); w.U8(Scale); break;
				case Kind.Float: w.U8(0x6D); w.U8(8); break;
				case Kind.Real: w.U8(0x6D); w.U8(4); break;
				// char and varchar go on the wire as nvarchar in UTF-16, two bytes a character,
				// where SQL Server sends them as single-byte varchar in their collation's code
				// page.
				case Kind.NVarChar: w.U8(0xE7); w.U16(Long ? 0xFFFF : Math.Max(1, Length) * 2); w.Bytes(Tds.Collation); break;
				case Kind.VarBinary: w.U8(0xA5); w.U16(Long ? 0xFFFF : Math.Max(1, Length)); break;
			}
		}

		public void WriteValue(Tds w, object v)
		{
			if (Kind == Kind.NVarChar || Kind == Kind.VarBinary)
			{
				byte[] b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
				if (Long)
				{
					if (b == null) { w.I64(-1); return; }
					w.I64(b.Length);
					if (b.Length > 0) { w.I32(b.Length); w.Bytes(b); }
					w.I32(0);
				}
				else if (b == null) w.U16(0xFFFF);
				else { w.U16(b.Length); w.Bytes(b); }
				return;
			}
			if (v == null) { w.U8(0); return; }
			switch (Kind)
			{
				case Kind.Guid: w.U8(16); w.Bytes(((Guid)v).ToByteArray()); break;
				case Kind.TinyInt: w.U8(1); w.U8((byte)(long)v); break;
				case Kind.SmallInt: w.U8(2); w.U16((int)(long)v); break;
				case Kind.Int: w.U8(4); w.I32((int)(long)v); break;
				case Kind.BigInt: w.U8(8); w.I64((long)v); break;
				case Kind.Bit: w.U8(1); w.U8((bool)v ? (byte)1 : (byte)0); break;
				case Kind.DateTime:
					DateTime d = (DateTime)v;
					int days = (d.Date - Base).Days;
					long t = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
					if (t >= 300L * 86400) { days++; t = 0; }
					w.U8(8); w.I32(days); w.I32((int)t);
					break;
				case Kind.Money:
					long m = (long)Math.Round((decimal)v * 10000m);
					w.U8(8); w.I32((int)(m >> 32)); w.I32((int)m);
					break;
				case Kind.Decimal:
					decimal dv = Math.Round((decimal)v, Scale);
					decimal whole = Math.Abs(dv);
					for (int i = 0; i < Scale; i++) whole *= 10;
					whole = decimal.Truncate(whole);
					int[] bits = decimal.GetBits(whole);
					w.U8(17); w.U8(dv < 0 ? (byte)0 : (byte)1);
					w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
					break;
				case Kind.Float: w.U8(8); w.Bytes(BitConverter.GetBytes((double)v)); break;
				case Kind.Real: w.U8(4); w.Bytes(BitConverter.GetBytes((float)(double)v)); break;
			}
		}
	}
}
