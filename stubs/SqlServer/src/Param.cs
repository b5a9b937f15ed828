// Stand-in for SQL Server: reads the typed parameter values of an RPC call (sp_executesql) as SqlClient sends them.
using System;
using System.Text;

namespace SqlServerStandIn
{
	public static class Param
	{
		static readonly DateTime Base = new DateTime(1900, 1, 1);

		public static object Read(TdsReader r)
		{
			byte type = r.U8();
			int len;
			switch (type)
			{
				case 0x30: return (long)r.U8();
				case 0x32: return r.U8() != 0;
				case 0x34: return (long)(short)r.U16();
				case 0x38: return (long)r.I32();
				case 0x7F: return r.I64();
				case 0x3B: return (double)BitConverter.ToSingle(r.Bytes(4), 0);
				case 0x3E: return BitConverter.ToDouble(r.Bytes(8), 0);
				case 0x3C: return Money8(r);
				case 0x7A: return r.I32() / 10000m;
				case 0x3D: return DateTime8(r);
				case 0x3A: return SmallDate(r);
				case 0x24:
					r.U8();
					return r.U8() == 0 ? null : (object)new Guid(r.Bytes(16));
				case 0x26:
					r.U8();
					len = r.U8();
					switch (len)
					{
						case 0: return null;
						case 1: return (long)r.U8();
						case 2: return (long)(short)r.U16();
						case 4: return (long)r.I32();
						default: return r.I64();
					}
				case 0x68:
					r.U8();
					return r.U8() == 0 ? null : (object)(r.U8() != 0);
				case 0x6D:
					r.U8();
					len = r.U8();
					if (len == 0) return null;
					return len == 4 ? BitConverter.ToSingle(r.Bytes(4), 0) : BitConverter.ToDouble(r.Bytes(8), 0);
				case 0x6E:
					r.U8();
					len = r.U8();
					if (len == 0) return null;
					return len == 4 ? r.I32() / 10000m : Money8(r);
				case 0x6F:
					r.U8();
					len = r.U8();
					if (len == 0) return null;
					return len == 4 ? SmallDate(r) : DateTime8(r);
				case 0x6A:
				case 0x6C:
					r.U8();
					r.U8();
					byte scale = r.U8();
					len = r.U8();
					if (len == 0) return null;
					bool positive = r.U8() == 1;
					byte[] mag = new byte[16];
					Array.Copy(r.Bytes(len - 1), mag, len - 1);
					return new decimal(BitConverter.ToInt32(mag, 0), BitConverter.ToInt32(mag, 4), BitConverter.ToInt32(mag, 8), !positive, scale);
				case 0x28:
					len = r.U8();
					return len == 0 ? null : (object)Date3(r);
				case 0x29:
				case 0x2A:
				case 0x2B:
					byte sc = r.U8();
					len = r.U8();
					if (len == 0) return null;
					int tl = type == 0x29 ? len : len - 3 - (type == 0x2B ? 2 : 0);
					byte[] tb = new byte[8];
					Array.Copy(r.Bytes(tl), tb, tl);
					TimeSpan time = TimeSpan.FromTicks((long)(BitConverter.ToInt64(tb, 0) * Math.Pow(10, 7 - sc)));
					if (type == 0x29) return new DateTime(1900, 1, 1) + time;
					DateTime date = Date3(r) + time;
					if (type == 0x2B) r.U16();
					return date;
				case 0xA5:
				case 0xAD:
					return Bytes(r, false);
				case 0xA7:
				case 0xAF:
				case 0xE7:
				case 0xEF:
					byte[] b = Bytes(r, true);
					// Text that is not Unicode is always read as Latin-1, and Bytes skips the
					// collation that comes with it; SQL Server decodes such text with the code
					// page of that collation.
					return b == null ? null : (type >= 0xE7 ? Encoding.Unicode : Encoding.Latin1).GetString(b);
				case 0x22:
				case 0x23:
				case 0x63:
					r.I32();
					if (type != 0x22) r.Bytes(5);
					len = r.I32();
					if (len < 0) return null;
					byte[] lb = r.Bytes(len);
					return type == 0x22 ? lb : (object)(type == 0x63 ? Encoding.Unicode : Encoding.Latin1).GetString(lb);
			}
			throw new SqlError(8009, "The incoming parameter type 0x" + type.ToString("X2") + " is not supported.");
		}

		static decimal Money8(TdsReader r)
		{
			long hi = (uint)r.I32(), lo = (uint)r.I32();
			return ((hi << 32) | lo) / 10000m;
		}

		static DateTime DateTime8(TdsReader r)
		{
			int days = r.I32();
			long t = (uint)r.I32();
			return SqlType.FromTicks300(Base.AddDays(days), t);
		}

		static DateTime SmallDate(TdsReader r)
		{
			int days = r.U16();
			return Base.AddDays(days).AddMinutes(r.U16());
		}

		static DateTime Date3(TdsReader r)
		{
			byte[] b = r.Bytes(3);
			return DateTime.MinValue.AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
		}

		/// <summary>A variable-length value: with a 2-byte length, or in chunks (PLP) for the (max) types.</summary>
		static byte[] Bytes(TdsReader r, bool collation)
		{
			int max = r.U16();
			if (collation) r.Bytes(5);
			if (max != 0xFFFF)
			{
				int len = r.U16();
				return len == 0xFFFF ? null : r.Bytes(len);
			}
			long total = r.I64();
			if (total == -1) return null;
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			for (int chunk = r.I32(); chunk != 0; chunk = r.I32()) ms.Write(r.Bytes(chunk), 0, chunk);
			return ms.ToArray();
		}
	}
}
