namespace RalbeZo.Net.Mail
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Text;
	using System.Text.RegularExpressions;


	/// <summary>
	/// Line ends, white space and the quoting of header values.
	/// </summary>
	internal sealed class LineEndingHelper
	{
		const string Specials = "()<>@,;:\\\"/[]?= \t";


		internal static bool IsCr( int b )
		{
			return b == 13;
		}


		internal static bool IsLf( int b )
		{
			return b == 10;
		}


		internal static bool IsCrLf( int b )
		{
			return b == 13 || b == 10;
		}


		internal static bool IsWhiteSpace( int b )
		{
			return b == 32 || b == 9;
		}


		static string Quote( string text )
		{
			return "\"" + text.Replace( "\\", "\\\\" ).Replace( "\"", "\\\"" ) + "\"";
		}


		/// <summary>
		/// Joins parameters as name=value pairs, quoting the values that need it.
		/// </summary>
		internal static string JoinParameters( NameValueCollection parameters )
		{
			StringBuilder sb = new StringBuilder();

			foreach (string name in parameters.AllKeys)
			{
				string value = parameters[name];

				if (sb.Length > 0)
				{
					sb.Append( "; " );
				}

				sb.Append( name ).Append( '=' );
				sb.Append( value == "" || value.IndexOfAny( Specials.ToCharArray() ) >= 0 ? Quote( value ) : value );
			}

			return sb.ToString();
		}


		/// <summary>
		/// Quotes a display name that holds characters with a meaning in an address.
		/// </summary>
		internal static string Escape( string text )
		{
			if (text.IndexOfAny( "()<>[]:;@\\,.\"".ToCharArray() ) >= 0)
			{
				return Quote( text );
			}

			return text;
		}


		/// <summary>
		/// Breaks text at spaces into lines of at most the given width.
		/// </summary>
		internal static string Wrap( string text, int width )
		{
			StringBuilder sb = new StringBuilder();
			int lineLength = 0;

			foreach (string word in text.Split( ' ' ))
			{
				if (lineLength > 0 && lineLength + 1 + word.Length > width)
				{
					sb.Append( "\r\n" );
					lineLength = 0;
				}
				else if (lineLength > 0)
				{
					sb.Append( ' ' );
					lineLength++;
				}

				sb.Append( word );
				lineLength += word.Length;
			}

			return sb.ToString();
		}
	}


	/// <summary>
	/// Charsets, and the encoded words of RFC 2047 in headers.
	/// </summary>
	internal sealed class CharsetResolver
	{
		/// <summary>
		/// The encoding of a charset name; text without a known charset is read byte for byte.
		/// </summary>
		internal static Encoding GetEncoding( string charset )
		{
			if (charset == null)
			{
				return Encodings.Default;
			}

			try
			{
				return Encoding.GetEncoding( charset.Trim( '"', ' ' ) );
			}
			catch
			{
				return Encodings.Default;
			}
		}


		internal static bool IsAscii( string text )
		{
			foreach (char c in text)
			{
				if (c > 126)
				{
					return false;
				}
			}

			return true;
		}


		internal static string EncodeWord( string text, string charset )
		{
			byte[] bytes = new Base64StreamEncoder().EncodeBytes( GetEncoding( charset ).GetBytes( text ) );
			return "=?" + charset + "?B?" + Encodings.GetString( bytes ) + "?=";
		}


		/// <summary>
		/// Makes a display name for a header: an encoded word when it is not ASCII.
		/// </summary>
		internal static string MakeTag( string text, string charset )
		{
			return IsAscii( text ) ? LineEndingHelper.Escape( text ) : EncodeWord( text, charset );
		}


		/// <summary>
		/// Removes the quotes around a header value and decodes its encoded words.
		/// </summary>
		internal static string DecoupeIfQuoted( string text )
		{
			if (text == null)
			{
				return "";
			}

			text = text.Trim();

			if (text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"')
			{
				text = text.Substring( 1, text.Length - 2 ).Replace( "\\\"", "\"" );
			}

			return Regex.Replace( text, @"=\?([^?]+)\?([BbQq])\?([^?]*)\?=(\s+(?==\?))?", new MatchEvaluator( DecodeWord ) );
		}


		static string DecodeWord( Match match )
		{
			string value = match.Groups[3].Value;

			if (value == "")
			{
				return "";
			}

			Decoder decoder = match.Groups[2].Value.ToUpper() == "B" ? ( Decoder )new Base64Decoder() : new QDecoder();
			return GetEncoding( match.Groups[1].Value ).GetString( decoder.DecodeBytes( Encodings.GetBytes( value ) ) );
		}


		/// <summary>
		/// Decodes the value of the given parameter in place.
		/// </summary>
		internal static void ChangeKey( NameValueCollection parameters, string key )
		{
			string value = parameters[key];

			if (value != null)
			{
				parameters[key] = DecoupeIfQuoted( value );
			}
		}
	}


	/// <summary>
	/// Makes the unique texts of MIME: part boundaries and content IDs.
	/// </summary>
	internal sealed class BoundaryGenerator
	{
		internal static string Create()
		{
			return "=_" + Guid.NewGuid().ToString( "N" );
		}


		internal static string Generate()
		{
			return Guid.NewGuid().ToString( "N" );
		}
	}


	/// <summary>
	/// Reads address lists: "Name" &lt;address&gt;, address (Name) or a bare address.
	/// </summary>
	internal sealed class AddressParser
	{
		static ArrayList Split( string text )
		{
			ArrayList items = new ArrayList();
			bool quoted = false;
			int angle = 0, start = 0;

			for (int i = 0; i <= text.Length; i++)
			{
				char c = i < text.Length ? text[i] : ',';

				if (c == '"' && (i == 0 || text[i - 1] != '\\')) quoted = !quoted;
				else if (!quoted && c == '<') angle++;
				else if (!quoted && c == '>') angle--;
				else if (!quoted && angle <= 0 && (c == ',' || c == ';'))
				{
					if (text.Substring( start, i - start ).Trim() != "")
					{
						items.Add( text.Substring( start, i - start ).Trim() );
					}

					start = i + 1;
				}
			}

			return items;
		}


		internal static void Parse( MailAddressCollection result, string text )
		{
			foreach (string item in Split( text != null ? text : "" ))
			{
				MailAddress address = new MailAddress();
				ParseItem( address, item );

				if (address.Address != "")
				{
					result.Add( address );
				}
			}
		}


		internal static void Parse( MailAddress result, string text )
		{
			ArrayList items = Split( text != null ? text : "" );

			if (items.Count > 0)
			{
				ParseItem( result, ( string )items[0] );
			}
		}


		static void ParseItem( MailAddress result, string text )
		{
			int open = text.LastIndexOf( '<' );
			int close = text.LastIndexOf( '>' );

			if (open >= 0 && close > open)
			{
				result.Address = text.Substring( open + 1, close - open - 1 );
				result.Name = CharsetResolver.DecoupeIfQuoted( text.Substring( 0, open ) );
				return;
			}

			int comment = text.IndexOf( '(' );

			if (comment > 0 && text.EndsWith( ")" ))
			{
				result.Name = CharsetResolver.DecoupeIfQuoted( text.Substring( comment + 1, text.Length - comment - 2 ) );
				text = text.Substring( 0, comment );
			}

			if (text.IndexOf( '@' ) > 0)
			{
				result.Address = text;
			}
		}
	}


	internal sealed class AddressValidator
	{
		internal static string ExtractDomain( string address )
		{
			return address.Substring( address.LastIndexOf( '@' ) + 1 ).Trim( ' ', '<', '>' );
		}
	}
}
