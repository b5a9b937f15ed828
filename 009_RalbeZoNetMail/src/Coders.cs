/*
 * Implements quoted-printable, its header-word form Q, and uuencode as Encoder and Decoder
 * subclasses. Each coder first reads the whole input into memory with Coders.ReadAll, builds its
 * result, then writes it to the output stream in one go. QEncoder and QDecoder reuse the
 * quoted-printable loops and only override HasLines, EncodeByte and HasUnderscores, so a change to
 * those loops changes both forms.
 */
namespace RalbeZo.Net.Mail
{
	using System.IO;
	using System.Text;


	/// <summary>
	/// Quoted-printable (RFC 2045) and its header form Q (RFC 2047).
	/// </summary>
	internal class QuotedPrintableEncoder : Encoder
	{
		/// <summary>
		/// Whether line ends are kept and long lines are broken (not so in a header word).
		/// </summary>
		protected virtual bool HasLines
		{
			get { return true; }
		}


		protected virtual string EncodeByte( byte[] data, int i )
		{
			int b = data[i];
			// lineEnd is true at the last byte or before CR or LF, so trailing whitespace is
			// escaped: "ab \r\n" gives "ab=20" but "a b" keeps its space.
			bool lineEnd = i + 1 == data.Length || data[i + 1] == '\r' || data[i + 1] == '\n';

			// Only printable ASCII 33 to 126 other than '=' stays literal; '=' itself becomes
			// "=3D", and every other byte becomes "=" and two upper-case hex digits.
			if ((b > 32 && b < 127 && b != '=') || ((b == ' ' || b == '\t') && !lineEnd))
			{
				return (( char )b).ToString();
			}

			return "=" + b.ToString( "X2" );
		}


		public override void EncodeStream( Stream input, Stream output )
		{
			byte[] data = Coders.ReadAll( input );
			StringBuilder sb = new StringBuilder();
			int lineLength = 0;

			for (int i = 0; i < data.Length; i++)
			{
				// For CRLF the CR is skipped so the LF branch writes a single CRLF; a lone LF also
				// becomes CRLF, while a lone CR falls through and is encoded as "=0D".
				if (data[i] == '\r' && i + 1 < data.Length && data[i + 1] == '\n' && HasLines)
				{
					continue;
				}

				if (data[i] == '\n' && HasLines)
				{
					sb.Append( "\r\n" );
					lineLength = 0;
					continue;
				}

				string chunk = EncodeByte( data, i );

				// A chunk is never split: at length 74 the chunk "=3D" would reach 77, so the soft
				// break "=" CRLF comes first, keeping lines at 76 characters or fewer including
				// the '='.
				if (lineLength + chunk.Length > 75 && HasLines)
				{
					sb.Append( "=\r\n" );
					lineLength = 0;
				}

				sb.Append( chunk );
				lineLength += chunk.Length;
			}

			// The output is ASCII only, so the one-byte-per-char Encodings writes it unchanged.
			Coders.Write( output, Encodings.GetBytes( sb.ToString() ) );
		}
	}


	internal sealed class QEncoder : QuotedPrintableEncoder
	{
		protected override bool HasLines
		{
			get { return false; }
		}


		protected override string EncodeByte( byte[] data, int i )
		{
			int b = data[i];

			if (b == ' ')
			{
				return "_";
			}

			// && binds tighter than ||, so the b < 127 test applies to the letter-or-digit check
			// only, which keeps Latin-1 letters such as 'é' encoded; the listed punctuation is
			// ASCII anyway.
			if (char.IsLetterOrDigit( ( char )b ) && b < 127 || "!*+-/".IndexOf( ( char )b ) >= 0)
			{
				return (( char )b).ToString();
			}

			return "=" + b.ToString( "X2" );
		}
	}


	internal class QuotedPrintableDecoder : Decoder
	{
		/// <summary>
		/// Whether "_" stands for a space (in a header word).
		/// </summary>
		protected virtual bool HasUnderscores
		{
			get { return false; }
		}


		public override void DecodeStream( Stream input, Stream output )
		{
			byte[] data = Coders.ReadAll( input );
			MemoryStream result = new MemoryStream();

			for (int i = 0; i < data.Length; i++)
			{
				int b = data[i];

				// Only the Q form reads '_' as a space; plain quoted-printable keeps it as
				// written.
				if (b == '_' && HasUnderscores)
				{
					b = ' ';
				}
				else if (b == '=' && i + 1 < data.Length && (data[i + 1] == '\n' || data[i + 1] == '\r'))
				{
					//	Soft line break
					i += data[i + 1] == '\r' && i + 2 < data.Length && data[i + 2] == '\n' ? 2 : 1;
					continue;
				}
				else if (b == '=' && i + 2 < data.Length && Coders.Hex( data[i + 1] ) >= 0 && Coders.Hex( data[i + 2] ) >= 0)
				{
					// Two hex digits give one byte, for example "=4A" gives 4 * 16 + 10 = 74.
					b = Coders.Hex( data[i + 1] ) * 16 + Coders.Hex( data[i + 2] );
					i += 2;
				}

				// An '=' that is neither a soft break nor followed by two hex digits is written
				// out as a literal '='.
				result.WriteByte( ( byte )b );
			}

			result.WriteTo( output );
		}
	}


	internal sealed class QDecoder : QuotedPrintableDecoder
	{
		protected override bool HasUnderscores
		{
			get { return true; }
		}
	}


	/// <summary>
	/// uuencode: "begin" line, lines of up to 45 bytes led by their length, "end" line.
	/// </summary>
	internal sealed class UUDecoder : Decoder
	{
		public override void DecodeStream( Stream input, Stream output )
		{
			// Lines are split on LF and their CR trimmed, so both CRLF and LF input decode the
			// same way.
			string[] lines = Encodings.GetString( Coders.ReadAll( input ) ).Split( '\n' );

			foreach (string text in lines)
			{
				string line = text.TrimEnd( '\r' );

				if (line.Length < 1 || line.StartsWith( "begin " ) || line == "end")
				{
					continue;
				}

				// The length char minus 32 is masked to six bits, so '`' (96) gives 0 and 'M' (77)
				// gives 45.
				int count = (line[0] - 32) & 63;
				// Padding with '`', which decodes to 0, restores trailing characters a transport
				// may have trimmed: a 45-byte line needs 1 + 15 * 4 = 61 characters.
				line = line.PadRight( 1 + (count + 2) / 3 * 4, '`' );

				for (int i = 1, written = 0; written < count; i += 4)
				{
					int n = ((line[i] - 32) & 63) << 18 | ((line[i + 1] - 32) & 63) << 12 | ((line[i + 2] - 32) & 63) << 6 | ((line[i + 3] - 32) & 63);

					// Each group holds up to three bytes, high byte first; the written < count
					// test stops inside the last group, so it yields 1 or 2 bytes when the length
					// is not a multiple of 3.
					for (int shift = 16; shift >= 0 && written < count; shift -= 8, written++)
					{
						output.WriteByte( ( byte )(n >> shift) );
					}
				}
			}
		}
	}


	internal sealed class UUEncodeEncoder : Encoder
	{
		static char Code( int value )
		{
			// Zero maps to '`' rather than a space, so no encoded character is a space.
			return value == 0 ? '`' : ( char )(value + 32);
		}


		public override void EncodeStream( Stream input, Stream output )
		{
			byte[] data = Coders.ReadAll( input );
			StringBuilder sb = new StringBuilder( "begin 644 data\r\n" );

			for (int start = 0; start < data.Length; start += 45)
			{
				int count = System.Math.Min( 45, data.Length - start );
				sb.Append( Code( count ) );

				for (int i = start; i < start + count; i += 3)
				{
					// Bytes past the end of the data count as zero, so the last group still writes
					// four characters; the decoder drops the extra bytes using the line's length
					// char.
					int n = data[i] << 16 | (i + 1 < data.Length ? data[i + 1] << 8 : 0) | (i + 2 < data.Length ? data[i + 2] : 0);
					sb.Append( Code( n >> 18 & 63 ) ).Append( Code( n >> 12 & 63 ) ).Append( Code( n >> 6 & 63 ) ).Append( Code( n & 63 ) );
				}

				sb.Append( "\r\n" );
			}

			// The "`" line is a line of length zero, which ends the data before "end".
			sb.Append( "`\r\nend\r\n" );
			Coders.Write( output, Encodings.GetBytes( sb.ToString() ) );
		}
	}


	internal sealed class Coders
	{
		internal static byte[] ReadAll( Stream input )
		{
			MemoryStream data = new MemoryStream();
			ByteReader.Copy( input, data );
			return data.ToArray();
		}


		internal static void Write( Stream output, byte[] bytes )
		{
			output.Write( bytes, 0, bytes.Length );
		}


		internal static int Hex( int c )
		{
			// Gives the value of a hex digit in either case, or -1 for any other char, which
			// callers test with >= 0.
			return c >= '0' && c <= '9' ? c - '0' : c >= 'A' && c <= 'F' ? c - 'A' + 10 : c >= 'a' && c <= 'f' ? c - 'a' + 10 : -1;
		}
	}
}
