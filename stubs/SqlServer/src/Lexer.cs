// Stand-in for SQL Server: splits T-SQL text into tokens, with each parenthesised part as one group token.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
	public enum T { Word, Quoted, Str, Num, Var, Op, Group, Raw }

	public class Tok
	{
		public T K;
		public string S;
		public List<Tok> Kids;
		public bool Stringy;
		public string Hint;

		public Tok(T k, string s) { K = k; S = s; }
		public static Tok Group(List<Tok> kids) { return new Tok(T.Group, "(") { Kids = kids }; }
		public static Tok Raw(string s) { return new Tok(T.Raw, s); }

		public bool IsWord(string w) { return K == T.Word && string.Equals(S, w, StringComparison.OrdinalIgnoreCase); }
		public bool IsOp(string o) { return K == T.Op && S == o; }
		public bool IsName { get { return K == T.Word || K == T.Quoted; } }
		public string Upper { get { return S.ToUpperInvariant(); } }
		public override string ToString() { return Lexer.Text(new List<Tok> { this }); }
	}

	public class SqlError : Exception
	{
		public int Number;
		public SqlError(int number, string message) : base(message) { Number = number; }
	}

	public static class Lexer
	{
		public static List<Tok> Tokenize(string s)
		{
			int i = 0;
			List<Tok> r = Read(s, ref i, false);
			if (i < s.Length) throw new SqlError(102, "Incorrect syntax near ')'.");
			return r;
		}

		static List<Tok> Read(string s, ref int i, bool inGroup)
		{
			List<Tok> list = new List<Tok>();
			while (i < s.Length)
			{
				char c = s[i];
				char n = i + 1 < s.Length ? s[i + 1] : '\0';
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; continue; }
				if (c == '/' && n == '*')
				{
					int depth = 0;
					do
					{
						if (s[i] == '/' && i + 1 < s.Length && s[i + 1] == '*') { depth++; i += 2; }
						else if (s[i] == '*' && i + 1 < s.Length && s[i + 1] == '/') { depth--; i += 2; }
						else i++;
					} while (depth > 0 && i < s.Length);
					// A block comment left open just runs to the end of the text and is dropped
					// here, where SQL Server reports error 113, missing end comment mark.
					continue;
				}
				if (c == '(')
				{
					i++;
					List<Tok> kids = Read(s, ref i, true);
					if (i >= s.Length || s[i] != ')') throw new SqlError(102, "Incorrect syntax near '('.");
					i++;
					list.Add(Tok.Group(kids));
					continue;
				}
				if (c == ')')
				{
					if (!inGroup) throw new SqlError(102, "Incorrect syntax near ')'.");
					return list;
				}
				if (c == '\'' || ((c == 'N' || c == 'n') && n == '\''))
				{
					if (c != '\'') i++;
					list.Add(new Tok(T.Str, Quoted(s, ref i, '\'', '\'')));
					continue;
				}
				if (c == '[') { list.Add(new Tok(T.Quoted, Quoted(s, ref i, '[', ']'))); continue; }
				// Double-quoted text is always an identifier here; SQL Server reads it that way
				// only while QUOTED_IDENTIFIER is ON, and as a string literal when it is OFF.
				if (c == '"') { list.Add(new Tok(T.Quoted, Quoted(s, ref i, '"', '"'))); continue; }
				if (c == '0' && (n == 'x' || n == 'X'))
				{
					int st = i; i += 2;
					while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
					list.Add(new Tok(T.Num, s.Substring(st, i - st)));
					continue;
				}
				if (char.IsDigit(c) || (c == '.' && char.IsDigit(n)))
				{
					int st = i;
					while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
					if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
					{
						i += 2;
						while (i < s.Length && char.IsDigit(s[i])) i++;
					}
					list.Add(new Tok(T.Num, s.Substring(st, i - st)));
					continue;
				}
				if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
				{
					int st = i;
					i++;
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
					string w = s.Substring(st, i - st);
					list.Add(new Tok(c == '@' ? T.Var : T.Word, w));
					continue;
				}
				string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
				if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "::")
				{
					list.Add(new Tok(T.Op, two));
					i += 2;
					continue;
				}
				// A money constant such as $12.50 is not read as one number here: the dollar sign
				// becomes a one-character operator token, though SQL Server accepts $ as a money
				// prefix.
				list.Add(new Tok(T.Op, c.ToString()));
				i++;
			}
			return list;
		}

		static string Quoted(string s, ref int i, char open, char close)
		{
			StringBuilder sb = new StringBuilder();
			i++;
			while (true)
			{
				if (i >= s.Length) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
				if (s[i] == close)
				{
					if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
					i++;
					return sb.ToString();
				}
				sb.Append(s[i++]);
			}
		}

		/// <summary>Writes tokens back as SQL text (T-SQL and SQLite read it alike).</summary>
		public static string Text(List<Tok> ts)
		{
			StringBuilder sb = new StringBuilder();
			Tok prev = null;
			foreach (Tok t in ts)
			{
				if (prev != null && !t.IsOp(".") && !prev.IsOp(".")) sb.Append(' ');
				switch (t.K)
				{
					case T.Quoted: sb.Append('[').Append(t.S.Replace("]", "]]")).Append(']'); break;
					case T.Str: sb.Append('\'').Append(t.S.Replace("'", "''")).Append('\''); break;
					case T.Group: sb.Append('(').Append(Text(t.Kids)).Append(')'); break;
					case T.Num:
						if (t.S.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) sb.Append("X'").Append(t.S.Substring(2)).Append('\'');
						else sb.Append(t.S);
						break;
					case T.Raw: sb.Append(t.Kids != null ? Text(t.Kids) : t.S); break;
					default: sb.Append(t.S); break;
				}
				prev = t;
			}
			return sb.ToString();
		}

		/// <summary>Splits tokens at top-level commas.</summary>
		public static List<List<Tok>> Commas(List<Tok> ts)
		{
			List<List<Tok>> r = new List<List<Tok>>();
			List<Tok> cur = new List<Tok>();
			foreach (Tok t in ts)
			{
				if (t.IsOp(",")) { r.Add(cur); cur = new List<Tok>(); }
				else cur.Add(t);
			}
			if (cur.Count > 0 || r.Count > 0) r.Add(cur);
			return r;
		}
	}
}
