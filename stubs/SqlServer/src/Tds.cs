// Stand-in for SQL Server: the TDS 7.4 wire format (packets and the response tokens) as System.Data.SqlClient reads it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>
	/// One column of a result set: its name, the SQL Server type it is sent as and, for key
	/// information, the table and column it comes from.
	/// </summary>
	public class Column
	{
		public string Name;
		public SqlType Type;
		public string BaseTable;
		public string BaseColumn;
		public bool IsKey;
		public bool NotNull;
	}

	/// <summary>
	/// Reads whole messages from the client and writes the server's tokens, split into packets.
	/// A DONE token is held back until the next token shows whether more results follow.
	/// </summary>
	public class Tds
	{
		public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
		public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
		public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		readonly Stream stream;
		readonly MemoryStream body = new MemoryStream();
		public int PacketSize = 4096;
		public bool InProc;
		public List<string> Errors = new List<string>();
		bool doneHeld;
		ushort heldStatus, heldCmd;
		long heldCount;
		byte heldToken;

		public Tds(Stream stream)
		{
			this.stream = stream;
		}

		/// <summary>Reads one message; returns its type, or -1 when the client has gone.</summary>
		public int Read(out byte[] data, out byte status)
		{
			MemoryStream ms = new MemoryStream();
			byte[] head = new byte[8];
			int type = -1;
			status = 0;
			while (true)
			{
				if (!Fill(head, 8)) { data = null; return -1; }
				type = head[0];
				status |= head[1];
				int len = (head[2] << 8) | head[3];
				byte[] part = new byte[len - 8];
				if (!Fill(part, part.Length)) { data = null; return -1; }
				ms.Write(part, 0, part.Length);
				if ((head[1] & 1) != 0) break;
			}
			data = ms.ToArray();
			return type;
		}

		bool Fill(byte[] buf, int count)
		{
			int got = 0;
			while (got < count)
			{
				int n;
				try { n = stream.Read(buf, got, count - got); }
				catch (IOException) { return false; }
				catch (ObjectDisposedException) { return false; }
				if (n <= 0) return false;
				got += n;
			}
			return true;
		}

		// ---- raw writing ----
		void Flush()
		{
			if (!doneHeld) return;
			doneHeld = false;
			WriteDone(heldToken, (ushort)(heldStatus | DoneMore), heldCmd, heldCount);
		}

		void WriteDone(byte token, ushort status, ushort cmd, long count)
		{
			body.WriteByte(token); U16(status); U16(cmd); I64(count);
		}

		public void U8(byte b) { body.WriteByte(b); }
		public void U16(int v) { body.WriteByte((byte)v); body.WriteByte((byte)(v >> 8)); }
		public void I32(int v) { U16(v & 0xFFFF); U16((v >> 16) & 0xFFFF); }
		public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
		public void Bytes(byte[] b) { body.Write(b, 0, b.Length); }
		public void BVarChar(string s) { s = s ?? ""; U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public void UsVarChar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

		/// <summary>Starts a token whose 2-byte length is patched by EndToken.</summary>
		public long BeginToken(byte token)
		{
			Flush();
			U8(token);
			U16(0);
			return body.Position;
		}

		public void EndToken(long start)
		{
			long end = body.Position;
			int len = (int)(end - start);
			body.Position = start - 2;
			U16(len);
			body.Position = end;
		}

		// ---- tokens ----
		public void Token(byte token)
		{
			Flush();
			U8(token);
		}

		public void DoneToken(ushort status, ushort cmd, long count)
		{
			Flush();
			doneHeld = true;
			heldToken = InProc ? DoneInProc : Done;
			heldStatus = status;
			heldCmd = cmd;
			heldCount = count;
		}

		public void Message(bool error, int number, byte severity, string text, int line = 1)
		{
			if (error) Errors.Add(text);
			long p = BeginToken(error ? (byte)0xAA : (byte)0xAB);
			I32(number); U8(1); U8(severity); UsVarChar(text); BVarChar("STANDIN"); BVarChar(""); I32(line);
			EndToken(p);
		}

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			long p = BeginToken(0xE3);
			U8(type); BVarChar(newValue); BVarChar(oldValue);
			EndToken(p);
		}

		public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
		{
			long p = BeginToken(0xE3);
			U8(type);
			U8((byte)newValue.Length); Bytes(newValue);
			U8((byte)oldValue.Length); Bytes(oldValue);
			EndToken(p);
		}

		public void LoginAck()
		{
			long p = BeginToken(0xAD);
			U8(1); U8(0x74); U8(0); U8(0); U8(4);
			BVarChar("Microsoft SQL Server");
			U8(10); U8(50); U8(0x06); U8(0x40);
			EndToken(p);
		}

		public void ColMetadata(IList<Column> cols)
		{
			Token(0x81);
			U16(cols.Count);
			foreach (Column c in cols)
			{
				I32(0);
				U16((c.BaseTable != null ? 0x0008 : 0) | (c.NotNull ? 0 : 1));
				c.Type.WriteTypeInfo(this);
				BVarChar(c.Name);
			}
		}

		/// <summary>Browse information (TABNAME and COLINFO) that SqlCommandBuilder needs to find the key.</summary>
		public void BrowseInfo(IList<Column> cols)
		{
			List<string> tables = new List<string>();
			foreach (Column c in cols)
				if (c.BaseTable != null && !tables.Contains(c.BaseTable)) tables.Add(c.BaseTable);
			long p = BeginToken(0xA4);
			foreach (string t in tables) { U8(2); UsVarChar("dbo"); UsVarChar(t); }
			EndToken(p);
			p = BeginToken(0xA5);
			for (int i = 0; i < cols.Count; i++)
			{
				Column c = cols[i];
				bool different = c.BaseColumn != null && c.BaseColumn != c.Name;
				U8((byte)(i + 1));
				U8((byte)(c.BaseTable == null ? 0 : tables.IndexOf(c.BaseTable) + 1));
				U8((byte)((c.BaseTable == null ? 0x04 : 0) | (c.IsKey ? 0x08 : 0) | (different ? 0x20 : 0)));
				if (different) BVarChar(c.BaseColumn);
			}
			EndToken(p);
		}

		public void Row(IList<Column> cols, object[] values)
		{
			Token(0xD1);
			for (int i = 0; i < cols.Count; i++) cols[i].Type.WriteValue(this, values[i]);
		}

		public void ReturnStatus(int value)
		{
			Token(0x79);
			I32(value);
		}

		/// <summary>Ends the response: the held DONE goes out as the last one, and the packets are sent.</summary>
		public void Finish(bool proc = false)
		{
			if (proc)
			{
				Flush();
				ReturnStatus(0);
				WriteDone(DoneProc, (ushort)(Errors.Count > 0 ? DoneError : 0), 0, 0);
			}
			else if (doneHeld)
			{
				doneHeld = false;
				WriteDone(heldToken, heldStatus, heldCmd, heldCount);
			}
			else
			{
				WriteDone(Done, 0, 0, 0);
			}
			Send(0x04, body.ToArray());
			body.SetLength(0);
			Errors.Clear();
			InProc = false;
		}

		public void Send(byte type, byte[] data)
		{
			if (stream == null) return;
			int max = PacketSize - 8, pos = 0, id = 1;
			do
			{
				int n = Math.Min(max, data.Length - pos);
				byte[] pkt = new byte[n + 8];
				pkt[0] = type;
				pkt[1] = (byte)(pos + n >= data.Length ? 1 : 0);
				pkt[2] = (byte)((n + 8) >> 8);
				pkt[3] = (byte)(n + 8);
				pkt[6] = (byte)id++;
				Array.Copy(data, pos, pkt, 8, n);
				try { stream.Write(pkt, 0, pkt.Length); }
				catch (IOException) { return; }
				catch (ObjectDisposedException) { return; }
				pos += n;
			} while (pos < data.Length);
		}
	}

	/// <summary>Reads the client's little-endian fields out of a message.</summary>
	public class TdsReader
	{
		public byte[] Data;
		public int Pos;

		public TdsReader(byte[] data, int pos = 0) { Data = data; Pos = pos; }
		public byte U8() { return Data[Pos++]; }
		public int U16() { int v = Data[Pos] | (Data[Pos + 1] << 8); Pos += 2; return v; }
		public int I32() { int v = BitConverter.ToInt32(Data, Pos); Pos += 4; return v; }
		public long I64() { long v = BitConverter.ToInt64(Data, Pos); Pos += 8; return v; }
		public byte[] Bytes(int n) { byte[] b = new byte[n]; Array.Copy(Data, Pos, b, 0, n); Pos += n; return b; }
		public string Chars(int n) { string s = Encoding.Unicode.GetString(Data, Pos, n * 2); Pos += n * 2; return s; }
		public string BVarChar() { return Chars(U8()); }
		public string UsVarChar() { return Chars(U16()); }

		/// <summary>Skips ALL_HEADERS at the start of a batch, RPC or transaction request.</summary>
		public void SkipHeaders()
		{
			int total = BitConverter.ToInt32(Data, Pos);
			Pos += total;
		}
	}
}
