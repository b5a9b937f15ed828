/*
 * Tokenizes a header value in one pass, skipping whitespace and comments and turning everything
 * else into quoted strings, single-character specials or runs of other characters. A second pass
 * over the token list picks out the parameters. Null input is treated as empty.
 */
namespace RalbeZo.Net.Mail
{
	using System.Collections;
	using System.Collections.Specialized;
	using System.Text;


	/// <summary>
	/// Splits a structured MIME header value (RFC 2045) into tokens, tspecials and
	/// quoted strings, and reads its "; name=value" parameters.
	/// </summary>
	internal sealed class HeaderParser
	{
		const string Specials = "()<>@,;:\\\"/[]?=";

		HeaderToken tokens = new HeaderToken();
		NameValueCollection parameters = new NameValueCollection();


		internal HeaderParser( string header )
		{
			string text = header != null ? header : "";
			int i = 0;

			while (i < text.Length)
			{
				char c = text[i];

				// Control characters and spaces only separate tokens and are dropped.
				if (c <= ' ')
				{
					i++;
				}
				else if (c == '(')
				{
					//	Comments are skipped, nested ones too

					for (int depth = 0; i < text.Length; i++)
					{
						// The depth counter keeps nested comments inside the outer one: "(a (b)
						// c)" is skipped whole, and an unclosed '(' skips the rest of the text.
						if (text[i] == '(') depth++;
						if (text[i] == ')' && --depth == 0) break;
					}

					// Steps past the closing ')', or past the end of the text.
					i++;
				}
				else if (c == '"')
				{
					StringBuilder value = new StringBuilder();

					for (i++; i < text.Length && text[i] != '"'; i++)
					{
						// A backslash takes the next character as it is, so \" does not end the
						// string; an unclosed quote takes the rest of the text.
						if (text[i] == '\\' && i + 1 < text.Length) i++;
						value.Append( text[i] );
					}

					i++;
					tokens.Add( MimeTokenType.QuotedString, value.ToString() );
				}
				else if (Specials.IndexOf( c ) >= 0)
				{
					tokens.Add( MimeTokenType.TextSpecial, c.ToString() );
					i++;
				}
				else
				{
					int start = i;

					while (i < text.Length && text[i] > ' ' && Specials.IndexOf( text[i] ) < 0) i++;

					tokens.Add( MimeTokenType.Mime, text.Substring( start, i - start ) );
				}
			}

			// A parameter is the sequence ';' name '=' value. In 'text/plain; charset="utf-8"',
			// for example, the tokens ";", "charset", "=" and the quoted "utf-8" give
			// parameters["charset"] = "utf-8". t + 3 < Count ensures four tokens remain.
			for (int t = 0; t + 3 < tokens.Count; t++)
			{
				if (tokens[t].Type == MimeTokenType.TextSpecial && tokens[t].Value == ";" && tokens[t + 1].Type == MimeTokenType.Mime
					&& tokens[t + 2].Type == MimeTokenType.TextSpecial && tokens[t + 2].Value == "="
					&& (tokens[t + 3].Type == MimeTokenType.Mime || tokens[t + 3].Type == MimeTokenType.QuotedString))
				{
					// A repeated name overwrites the earlier value, and NameValueCollection's
					// default keys ignore case.
					parameters[tokens[t + 1].Value] = tokens[t + 3].Value;
				}
			}
		}


		internal HeaderToken Tokens
		{
			get { return tokens; }
		}


		internal NameValueCollection Parameters
		{
			get { return parameters; }
		}
	}


	/// <summary>
	/// The tokens of a header value, in order.
	/// </summary>
	internal sealed class HeaderToken
	{
		ArrayList items = new ArrayList();


		internal void Add( MimeTokenType type, string value )
		{
			items.Add( new Token( type, value ) );
		}


		internal int Count
		{
			get { return items.Count; }
		}


		internal Token this[int index]
		{
			get { return ( Token )items[index]; }
		}


		internal sealed class Token
		{
			internal readonly MimeTokenType Type;
			internal readonly string Value;


			internal Token( MimeTokenType type, string value )
			{
				Type = type;
				Value = value;
			}
		}
	}
}
