namespace RalbeZo.Net.Mail
{
	/// <summary>
	/// The content transfer encodings of MIME (RFC 2045) and the two encodings of header words (RFC 2047).
	/// </summary>
	internal sealed class TransferEncoding
	{
		internal static readonly TransferEncoding B = new TransferEncoding( "B" );
		internal static readonly TransferEncoding Q = new TransferEncoding( "Q" );
		internal static readonly TransferEncoding Base64 = new TransferEncoding( "base64" );
		internal static readonly TransferEncoding QuotedPrintable = new TransferEncoding( "quoted-printable" );
		internal static readonly TransferEncoding UUEncoding = new TransferEncoding( "x-uuencode" );
		internal static readonly TransferEncoding SevenBit = new TransferEncoding( "7bit" );
		internal static readonly TransferEncoding EightBit = new TransferEncoding( "8bit" );
		internal static readonly TransferEncoding Binary = new TransferEncoding( "binary" );
		internal static readonly TransferEncoding Empty = new TransferEncoding( "" );

		static readonly TransferEncoding[] all = { B, Q, Base64, QuotedPrintable, UUEncoding, SevenBit, EightBit, Binary };

		string text;


		TransferEncoding( string text )
		{
			this.text = text;
		}


		internal string Text
		{
			get { return text; }
		}


		/// <summary>
		/// Finds the encoding that a Content-Transfer-Encoding value names; an unknown one is Empty.
		/// </summary>
		internal static TransferEncoding Parse( string text )
		{
			foreach (TransferEncoding encoding in all)
			{
				if (text != null && string.Compare( text.Trim(), encoding.text, true ) == 0)
				{
					return encoding;
				}
			}

			return Empty;
		}
	}
}
