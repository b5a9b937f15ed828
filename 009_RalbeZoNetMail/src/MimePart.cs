namespace RalbeZo.Net.Mail
{
	using System.Collections.Specialized;
	using System.IO;


	/// <summary>
	/// A part of a MIME message: its headers, its Content-Type and its content.
	/// </summary>
	public abstract class MimePart
	{
		NameValueCollection headers;
		ContentType2 contentType;


		protected MimePart()
		{
			headers = new NameValueCollection();
			contentType = new ContentType2();
		}


		/// <summary>
		/// Takes the headers of a part that is read; its Content-Type moves out of them.
		/// </summary>
		internal MimePart( NameValueCollection headers )
		{
			this.headers = headers;
			contentType = new ContentType2( headers["Content-Type"] );
			headers.Remove( "Content-Type" );
		}


		public NameValueCollection Headers
		{
			get { return headers; }
		}


		public string ContentType
		{
			get { return contentType.MediaType; }
			set { contentType.MediaType = value; }
		}


		public NameValueCollection ContentTypeParameters
		{
			get { return contentType.Parameters; }
			set { contentType.Parameters = value; }
		}


		protected internal virtual void OnContentChanged()
		{
		}


		/// <summary>
		/// Writes the part: its headers, a blank line and its content.
		/// </summary>
		protected internal virtual void WriteTo( Stream stream )
		{
			foreach (string name in headers.AllKeys)
			{
				foreach (string value in headers.GetValues( name ))
				{
					WriteLine( stream, name + ": " + value );
					WriteLine( stream );
				}
			}

			if (ContentType != "")
			{
				WriteLine( stream, "Content-Type: " + contentType.ToHeaderString() );
				WriteLine( stream );
			}

			WriteHeadersTo( stream );
			WriteNewLine( stream );
			WriteContentTo( stream );
		}


		protected virtual void WriteHeadersTo( Stream stream )
		{
		}


		protected virtual void WriteContentTo( Stream stream )
		{
		}


		protected void WriteText( Stream stream, string text )
		{
			byte[] bytes = Encodings.GetBytes( text );
			stream.Write( bytes, 0, bytes.Length );
		}


		protected void WriteNewLine( Stream stream )
		{
			WriteText( stream, "\r\n" );
		}


		/// <summary>
		/// Writes the text of a header line; WriteLine(stream) ends the line.
		/// </summary>
		protected void WriteLine( Stream stream, string text )
		{
			WriteText( stream, text );
		}


		protected void WriteLine( Stream stream )
		{
			WriteNewLine( stream );
		}


		internal static MemoryStream MimeEncode( Stream data, string encoding )
		{
			MemoryStream encoded = new MemoryStream();
			new TransferEncodingFactory().CreateEncoder( TransferEncoding.Parse( encoding ) ).EncodeStream( data, encoded );
			encoded.Position = 0;
			return encoded;
		}


		internal static void MimeDecodeTo( Stream input, Stream output, string encoding )
		{
			new TransferEncodingFactory().CreateDecoder( TransferEncoding.Parse( encoding ) ).DecodeStream( input, output );
		}
	}


	/// <summary>
	/// A part that holds content: Data is the content as it stands in the message,
	/// encoded as its Content-Transfer-Encoding header says.
	/// </summary>
	public class MimeBody : MimePart
	{
		MemoryStream data = new MemoryStream();


		public MimeBody()
		{
		}


		internal MimeBody( NameValueCollection headers )
			: base( headers )
		{
		}


		internal MemoryStream Data
		{
			get { return data; }

			set
			{
				data = value;
				OnContentChanged();
			}
		}


		/// <summary>
		/// The content as text, decoded by its transfer encoding and charset.
		/// </summary>
		internal string Text
		{
			get
			{
				MemoryStream decoded = new MemoryStream();
				data.Position = 0;
				MimeDecodeTo( data, decoded, Headers["Content-Transfer-Encoding"] );
				return CharsetResolver.GetEncoding( ContentTypeParameters["charset"] ).GetString( decoded.ToArray() );
			}

			set
			{
				MemoryStream text = new MemoryStream( CharsetResolver.GetEncoding( ContentTypeParameters["charset"] ).GetBytes( value ) );
				Data = MimeEncode( text, Headers["Content-Transfer-Encoding"] );
			}
		}


		protected override void WriteContentTo( Stream stream )
		{
			data.WriteTo( stream );
		}
	}


	/// <summary>
	/// The Content-Disposition header (RFC 2183): inline or attachment, and its parameters.
	/// </summary>
	internal sealed class DispositionHeader
	{
		string dispositionType;
		NameValueCollection parameters;


		internal DispositionHeader()
		{
		}


		internal DispositionHeader( string header )
		{
			HeaderParser parser = new HeaderParser( header );

			if (parser.Tokens.Count > 0 && parser.Tokens[0].Type == MimeTokenType.Mime)
			{
				DispositionType = parser.Tokens[0].Value;
			}

			parameters = parser.Parameters;
		}


		internal string DispositionType
		{
			get { return dispositionType != null ? dispositionType : ""; }
			set { dispositionType = value != null ? value.Trim().ToLower() : null; }
		}


		internal NameValueCollection Parameters
		{
			get
			{
				if (parameters == null)
				{
					parameters = new NameValueCollection();
				}

				return parameters;
			}

			set { parameters = value; }
		}


		internal string ToHeaderValue()
		{
			if (Parameters.Count > 0)
			{
				return DispositionType + "; " + LineEndingHelper.JoinParameters( Parameters );
			}

			return DispositionType;
		}
	}
}
