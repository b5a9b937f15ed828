// Stand-in for SQL Server: turns the T-SQL that the program sends into SQLite SQL that gives SQL Server's result.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
	/// <summary>An output column of a SELECT: the name SQL Server gives it (null: as SQLite names it) and its type if known.</summary>
	public class Item
	{
		public string Name;
		public SqlType Type;
	}

	public class Translated
	{
		public string Sql;
		public List<Item> Items;
	}

	public class Translator
	{
		static readonly HashSet<string> Starts = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "DECLARE", "SET",
			"CREATE", "ALTER", "DROP", "USE", "KILL", "BACKUP", "RESTORE", "BEGIN", "COMMIT", "ROLLBACK", "SAVE", "PRINT", "TRUNCATE", "GRANT" };
		static readonly HashSet<string> Keywords = new HashSet<string> { "AND", "OR", "NOT", "AS", "FROM", "WHERE", "WHEN", "THEN", "ELSE", "END",
			"SELECT", "ON", "LIKE", "IN", "IS", "BETWEEN", "ORDER", "BY", "GROUP", "HAVING", "SET", "VALUES", "DISTINCT", "CASE", "ASC", "DESC",
			"JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL", "CROSS", "UNION", "ALL", "EXISTS", "INTO", "UPDATE", "DELETE", "INSERT", "COLLATE", "ESCAPE" };
		static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=" };
		static readonly HashSet<string> ClauseEnds = new HashSet<string> { "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION" };

		readonly Session s;

		public Translator(Session s) { this.s = s; }

		/// <summary>Splits a batch into statements: at semicolons, and where a new statement's keyword begins.</summary>
		public static List<List<Tok>> Split(List<Tok> ts)
		{
			List<List<Tok>> r = new List<List<Tok>>();
			List<Tok> cur = new List<Tok>();
			bool sawSet = false, sawValues = false;
			int cases = 0;
			foreach (Tok t in ts)
			{
				if (t.IsOp(";"))
				{
					if (cur.Count > 0) r.Add(cur);
					cur = new List<Tok>();
					continue;
				}
				if (t.K == T.Word && cur.Count > 0)
				{
					string u = t.Upper, first = cur[0].Upper;
					Tok prev = cur[cur.Count - 1];
					bool body = first == "CREATE" && cur.Count > 1 && (cur[1].IsWord("FUNCTION") || cur[1].IsWord("VIEW") || cur[1].IsWord("PROCEDURE"));
					if (u == "CASE") cases++;
					if (u == "END" && cases > 0) cases--;
					else if (Starts.Contains(u) && !body && !prev.IsWord("ON") && !prev.IsWord("UNION") && !prev.IsWord("ALL")
						&& !(u == "SELECT" && first == "INSERT" && !sawValues) && !(u == "SET" && first == "UPDATE" && !sawSet))
					{
						r.Add(cur);
						cur = new List<Tok>();
						sawSet = sawValues = false;
					}
				}
				if (t.IsWord("SET")) sawSet = true;
				if (t.IsWord("VALUES") || t.IsWord("SELECT") || t.IsWord("EXEC")) sawValues = true;
				cur.Add(t);
			}
			if (cur.Count > 0) r.Add(cur);
			return r;
		}

		public Translated Statement(List<Tok> st)
		{
			List<Tok> o = Level(st, false);
			DateColumns(o);
			return new Translated { Sql = Lexer.Text(o), Items = SelectItems(o, new List<string[]>()) };
		}

		/// <summary>Text that INSERT ... VALUES or UPDATE ... SET computes for a datetime column is stored as a date, as SQL Server converts it.</summary>
		void DateColumns(List<Tok> o)
		{
			int v = o.FindIndex(t => t.IsWord("VALUES")), set = o.FindIndex(t => t.IsWord("SET"));
			if (o[0].IsWord("INSERT") && v >= 2 && v + 1 < o.Count && o[v - 1].K == T.Group && o[v + 1].K == T.Group)
			{
				List<List<Tok>> cols = Lexer.Commas(o[v - 1].Kids), vals = Lexer.Commas(o[v + 1].Kids);
				List<Tok> r = new List<Tok>();
				for (int k = 0; k < vals.Count; k++)
				{
					if (k > 0) r.Add(new Tok(T.Op, ","));
					r.AddRange(k < cols.Count && cols[k].Count == 1 ? AsDate(o[v - 2].S, cols[k][0].S, vals[k]) : vals[k]);
				}
				o[v + 1] = Tok.Group(r);
			}
			else if (o[0].IsWord("UPDATE") && set >= 2)
			{
				int end = o.FindIndex(set, t => t.IsWord("FROM") || t.IsWord("WHERE"));
				if (end < 0) end = o.Count;
				List<Tok> r = new List<Tok>();
				foreach (List<Tok> a in Lexer.Commas(o.GetRange(set + 1, end - set - 1)))
				{
					if (r.Count > 0) r.Add(new Tok(T.Op, ","));
					r.AddRange(a.Count > 2 && a[1].IsOp("=") ? a.Take(2).Concat(AsDate(o[set - 1].S, a[0].S, a.Skip(2).ToList())) : a);
				}
				o.RemoveRange(set + 1, end - set - 1);
				o.InsertRange(set + 1, r);
			}
		}

		/// <summary>A text expression written to a datetime column, as tsql_convert(datetime); a literal is converted already.</summary>
		List<Tok> AsDate(string table, string column, List<Tok> e)
		{
			if (!Stringy(e) || (e.Count == 1 && e[0].K == T.Str) || SqlType.Parse(s.ColumnType(table + "." + column))?.Kind != Kind.DateTime) return e;
			return Convert("datetime", e, "NULL", Tok.Raw("NULL"), false);
		}

		/// <summary>The call of tsql_convert(type, expression, style, source type) that stands for a CONVERT or CAST.</summary>
		static List<Tok> Convert(string type, List<Tok> e, string style, Tok source, bool stringy)
		{
			List<Tok> call = new List<Tok> { new Tok(T.Str, type), new Tok(T.Op, ",") };
			call.AddRange(e);
			call.AddRange(new[] { new Tok(T.Op, ","), Tok.Raw(style), new Tok(T.Op, ","), source });
			return new List<Tok> { new Tok(T.Word, "tsql_convert") { Hint = type, Stringy = stringy }, Tok.Group(call) };
		}

		public List<Tok> Expression(List<Tok> ts) { return Level(ts, false); }

		/// <summary>Translates one nesting level (a statement or the inside of a parenthesis).</summary>
		List<Tok> Level(List<Tok> ts, bool comparison)
		{
			List<Tok> o = new List<Tok>();
			string limit = null;
			int n = ts.Count;
			for (int i = 0; i < n; i++)
			{
				Tok t = ts[i], nx = i + 1 < n ? ts[i + 1] : null;
				if (t.IsOp("::") && nx != null && nx.IsWord("fn_listextendedproperty") && i + 2 < n && ts[i + 2].K == T.Group)
				{
					o.Add(ExtendedProperties(ts[i + 2].Kids));
					i += 2;
					continue;
				}
				if (t.IsName && nx != null && nx.IsOp("."))
				{
					List<Tok> parts = new List<Tok> { t };
					int j = i;
					while (j + 2 < n && ts[j + 1].IsOp(".") && (ts[j + 2].IsName || ts[j + 2].IsOp("*"))) { parts.Add(ts[j + 2]); j += 2; }
					int dbo = parts.FindLastIndex(p => p.IsName && p.S.Equals("dbo", StringComparison.OrdinalIgnoreCase));
					if (dbo >= 0 && dbo < parts.Count - 1)
					{
						parts = parts.GetRange(dbo + 1, parts.Count - dbo - 1);
						// INSERT [INTO] dbo.T (columns) names a table, not a call of a function dbo.T.
						if (parts.Count == 1 && j + 1 < n && ts[j + 1].K == T.Group && !(i > 0 && (ts[i - 1].IsWord("INTO") || ts[i - 1].IsWord("INSERT"))))
						{
							o.Add(Inline(parts[0].S, ts[j + 1].Kids));
							i = j + 1;
							continue;
						}
					}
					for (int k = 0; k < parts.Count; k++)
					{
						if (k > 0) o.Add(new Tok(T.Op, "."));
						o.Add(Name(parts[k]));
					}
					i = j;
					continue;
				}
				if (t.K == T.Word && nx != null && nx.K == T.Group && Call(t, nx, o, comparison && n == 2))
				{
					i++;
					continue;
				}
				if (t.IsWord("CASE"))
				{
					int end = i + 1, nest = 1;
					for (; end < n; end++)
					{
						if (ts[end].IsWord("CASE")) nest++;
						if (ts[end].IsWord("END") && --nest == 0) break;
					}
					List<Tok> inner = Level(ts.GetRange(i + 1, Math.Min(end, n) - i - 1), false);
					Tok c = new Tok(T.Raw, "CASE") { Kids = new List<Tok> { t } };
					c.Kids.AddRange(inner);
					c.Kids.Add(new Tok(T.Word, "END"));
					for (int k = 1; k < inner.Count; k++)
						if ((inner[k - 1].IsWord("THEN") || inner[k - 1].IsWord("ELSE")) && inner[k].Stringy) c.Stringy = true;
					o.Add(c);
					i = end;
					continue;
				}
				if (t.IsWord("TOP") && nx != null)
				{
					limit = nx.K == T.Group ? Lexer.Text(Level(nx.Kids, false)) : nx.S;
					i++;
					// TOP n PERCENT drops the limit, so every row is returned; SQL Server returns
					// only that percentage of the rows.
					if (i + 1 < n && ts[i + 1].IsWord("PERCENT")) { i++; limit = null; }
					continue;
				}
				switch (t.K)
				{
					case T.Group:
						Tok prev = o.Count > 0 ? o[o.Count - 1] : null;
						bool cmp = (prev != null && prev.K == T.Op && Comparisons.Contains(prev.S)) || (nx != null && nx.K == T.Op && Comparisons.Contains(nx.S));
						Tok g = Tok.Group(Level(t.Kids, cmp));
						g.Stringy = Stringy(g.Kids);
						o.Add(g);
						break;
					case T.Str:
						// A text literal that SqlType.TryParseDate reads as a date is rewritten in
						// FormatDate's form and typed datetime; SQL Server keeps a string literal
						// as text and converts it only where a date is needed.
						if (SqlType.TryParseDate(t.S, out DateTime d, true)) o.Add(new Tok(T.Str, SqlType.FormatDate(d)) { Hint = "datetime" });
						else o.Add(new Tok(T.Str, t.S) { Stringy = true });
						break;
					case T.Var:
						if (t.S.Equals("@@SPID", StringComparison.OrdinalIgnoreCase)) o.Add(new Tok(T.Num, s.Spid.ToString()) { Hint = "smallint" });
						else if (t.S.StartsWith("@@")) throw new SqlError(137, "Must declare the scalar variable \"" + t.S + "\".");
						else o.Add(new Tok(T.Var, Session.ParamName(t.S)));
						break;
					case T.Word:
					case T.Quoted:
						if (t.IsWord("COLLATE") && nx != null)
						{
							o.Add(t);
							// Any collation whose name holds _CS becomes SQLite's BINARY and every
							// other one NOCASE; BINARY orders by code values rather than by SQL
							// Server's linguistic rules, NOCASE folds only ASCII letters, and
							// accent insensitivity is not kept.
							o.Add(new Tok(T.Word, nx.S.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 ? "BINARY" : "NOCASE"));
							i++;
						}
						else o.Add(Name(t));
						break;
					default:
						o.Add(t);
						break;
				}
			}
			Aliases(o);
			Joins(o);
			Concatenation(o);
			if (limit != null) o.Add(Tok.Raw("LIMIT " + limit));
			return o;
		}

		/// <summary>A name, bracketed when T-SQL allows a character in it that SQLite does not; marked when it is a text column.</summary>
		Tok Name(Tok t)
		{
			if (t.K == T.Word && Keywords.Contains(t.Upper)) return t;
			Tok r = new Tok(t.K == T.Word && (t.S.Contains('#') || t.S.Contains('$') || t.S.Contains('@')) ? T.Quoted : t.K, t.S);
			string type = s.ColumnType(t.S);
			r.Stringy = SqlType.Parse(type)?.Kind == Kind.NVarChar;
			return r;
		}

		/// <summary>Function calls that SQLite names or orders differently.</summary>
		bool Call(Tok f, Tok g, List<Tok> o, bool comparison)
		{
			List<List<Tok>> args = Lexer.Commas(g.Kids);
			switch (f.Upper)
			{
				case "ISNULL":
					// SQLite's ifnull gives the second value as it is; SQL Server's ISNULL
					// converts it to the first argument's type, so a longer text is cut to that
					// type's length.
					Tok ifn = new Tok(T.Word, "ifnull");
					Tok grp = Tok.Group(Level(g.Kids, false));
					ifn.Stringy = Stringy(Lexer.Commas(grp.Kids)[0]);
					o.Add(ifn);
					o.Add(grp);
					return true;
				case "CONVERT":
				case "CAST":
					List<Tok> type, expr;
					string style = "NULL";
					if (f.Upper == "CAST")
					{
						int a = g.Kids.FindLastIndex(k => k.IsWord("AS"));
						if (a < 0) return false;
						expr = g.Kids.GetRange(0, a);
						type = g.Kids.GetRange(a + 1, g.Kids.Count - a - 1);
					}
					else
					{
						if (args.Count < 2) return false;
						type = args[0];
						expr = args[1];
						if (args.Count > 2) style = Lexer.Text(args[2]);
					}
					string typeText = Lexer.Text(type).Replace("[", "").Replace("]", "");
					SqlType st = SqlType.Parse(typeText);
					if (st == null) throw new SqlError(243, "Type " + typeText + " is not a defined system type.");
					// Where the parenthesis around this call holds nothing else and stands in a
					// comparison, CONVERT to text with a style becomes a conversion to date, so
					// both sides compare as dates; SQL Server compares the formatted text.
					if (comparison && st.Kind == Kind.NVarChar && style != "NULL") typeText = "date";
					List<Tok> e = Level(expr, false);
					string source = e.Count > 0 && e[e.Count - 1].IsName ? s.ColumnType(e[e.Count - 1].S) : null;
					o.AddRange(Convert(typeText, e, style, source == null ? Tok.Raw("NULL") : new Tok(T.Str, source), typeText != "date" && st.Kind == Kind.NVarChar));
					return true;
				case "DATEADD":
					if (args.Count != 3) return false;
					o.Add(new Tok(T.Word, "dateadd") { Hint = "datetime" });
					List<Tok> d = new List<Tok> { new Tok(T.Str, Lexer.Text(args[0])), new Tok(T.Op, ",") };
					d.AddRange(Level(args[1], false));
					d.Add(new Tok(T.Op, ","));
					d.AddRange(Level(args[2], false));
					o.Add(Tok.Group(d));
					return true;
				case "LEN":
					o.Add(new Tok(T.Word, "length") { Hint = "int" });
					o.Add(Tok.Group(new List<Tok> { new Tok(T.Word, "rtrim"), Tok.Group(Level(g.Kids, false)) }));
					return true;
				case "GETDATE":
				case "GETUTCDATE":
				case "COUNT":
				case "SUM":
				case "MIN":
				case "MAX":
				case "AVG":
				case "REPLACE":
				case "UPPER":
				case "LOWER":
				case "LTRIM":
				case "RTRIM":
				case "NEWID":
					Tok fn = new Tok(T.Word, f.S);
					Tok inner = Tok.Group(Level(g.Kids, false));
					if (f.Upper.StartsWith("GET")) fn.Hint = "datetime";
					else if (f.Upper == "COUNT") fn.Hint = "int";
					else if (f.Upper == "NEWID") fn.Hint = "uniqueidentifier";
					else if (f.Upper.Length > 3) fn.Stringy = true;
					o.Add(fn);
					o.Add(inner);
					return true;
			}
			return false;
		}

		static bool Stringy(List<Tok> e)
		{
			if (e.Exists(k => k.K == T.Raw && k.S == "||")) return true;
			if (e.Count == 1) return e[0].Stringy;
			if (e.Count == 2 && e[0].K == T.Word && e[1].K == T.Group) return e[0].Stringy;
			if (e.Count == 3 && e[1].IsOp(".")) return e[2].Stringy;
			return false;
		}

		/// <summary>T-SQL's "alias = expression" in a select list becomes "expression AS alias".</summary>
		static void Aliases(List<Tok> o)
		{
			for (int k = 0; k < o.Count; k++)
			{
				if (!o[k].IsWord("SELECT")) continue;
				int start = k + 1;
				while (start < o.Count && (o[start].IsWord("DISTINCT") || o[start].IsWord("ALL"))) start++;
				int end = start;
				while (end < o.Count && !(o[end].K == T.Word && ClauseEnds.Contains(o[end].Upper)) && !(o[end].K == T.Raw && o[end].S.StartsWith("LIMIT"))) end++;
				List<Tok> items = new List<Tok>();
				foreach (List<Tok> item in Lexer.Commas(o.GetRange(start, end - start)))
				{
					if (items.Count > 0) items.Add(new Tok(T.Op, ","));
					if (item.Count >= 3 && (item[0].IsName || item[0].K == T.Str) && item[1].IsOp("="))
					{
						items.AddRange(item.Skip(2));
						items.Add(new Tok(T.Word, "AS"));
						items.Add(new Tok(T.Quoted, item[0].S));
					}
					else items.AddRange(item);
				}
				o.RemoveRange(start, end - start);
				o.InsertRange(start, items);
				k = start + items.Count - 1;
			}
		}

		/// <summary>
		/// T-SQL's nested joins ("A JOIN B JOIN C ON c2 ON c1") are written with parentheses, which SQLite reads:
		/// "A JOIN (B JOIN C ON c2) ON c1".
		/// </summary>
		static void Joins(List<Tok> o)
		{
			int from = o.FindIndex(t => t.IsWord("FROM"));
			if (from < 0) return;
			int end = from + 1;
			while (end < o.Count && !(o[end].K == T.Word && ClauseEnds.Contains(o[end].Upper) && !o[end].IsWord("FROM")) && !(o[end].K == T.Raw && o[end].S.StartsWith("LIMIT"))) end++;
			List<Tok> r = o.GetRange(from + 1, end - from - 1);
			int p = 0;
			List<Tok> res = Source(r, ref p, false);
			if (res == null || p != r.Count) return;
			o.RemoveRange(from + 1, end - from - 1);
			o.InsertRange(from + 1, res);
		}

		static List<Tok> Source(List<Tok> r, ref int p, bool right)
		{
			List<Tok> left = Primary(r, ref p);
			if (left == null) return null;
			bool nested = false;
			while (p < r.Count)
			{
				if (r[p].IsOp(","))
				{
					if (right) break;
					left.Add(r[p++]);
					List<Tok> next = Primary(r, ref p);
					if (next == null) return null;
					left.AddRange(next);
					continue;
				}
				int q = JoinOp(r, p);
				if (q < 0) break;
				List<Tok> op = r.GetRange(p, q - p);
				p = q;
				List<Tok> rt = Source(r, ref p, true);
				if (rt == null) return null;
				left.AddRange(op);
				left.AddRange(rt);
				if (!op[0].IsWord("CROSS"))
				{
					if (p >= r.Count || !r[p].IsWord("ON")) return null;
					left.Add(r[p++]);
					while (p < r.Count && !r[p].IsWord("ON") && JoinOp(r, p) < 0 && !r[p].IsOp(",")) left.Add(r[p++]);
				}
				if (right) nested = true;
			}
			return nested ? new List<Tok> { Tok.Group(left) } : left;
		}

		static List<Tok> Primary(List<Tok> r, ref int p)
		{
			if (p >= r.Count) return null;
			List<Tok> t = new List<Tok> { r[p++] };
			while (p + 1 < r.Count && r[p].IsOp(".")) { t.Add(r[p++]); t.Add(r[p++]); }
			if (p < r.Count && r[p].IsWord("AS")) t.Add(r[p++]);
			if (p < r.Count && r[p].IsName && !r[p].IsWord("ON") && JoinOp(r, p) < 0) t.Add(r[p++]);
			return t;
		}

		static int JoinOp(List<Tok> r, int p)
		{
			if (p >= r.Count || r[p].K != T.Word) return -1;
			if (r[p].IsWord("JOIN")) return p + 1;
			if (r[p].IsWord("INNER") || r[p].IsWord("CROSS")) return p + 1 < r.Count && r[p + 1].IsWord("JOIN") ? p + 2 : -1;
			if (r[p].IsWord("LEFT") || r[p].IsWord("RIGHT") || r[p].IsWord("FULL"))
			{
				int q = p + 1;
				if (q < r.Count && r[q].IsWord("OUTER")) q++;
				return q < r.Count && r[q].IsWord("JOIN") ? q + 1 : -1;
			}
			return -1;
		}

		/// <summary>"+" joins strings in T-SQL: where one of the terms is text, it becomes SQLite's "||".</summary>
		static void Concatenation(List<Tok> o)
		{
			int start = 0;
			for (int k = 0; k <= o.Count; k++)
			{
				if (k < o.Count && !Boundary(o[k])) continue;
				List<Tok> chain = o.GetRange(start, k - start);
				if (chain.Exists(t => t.IsOp("+")))
				{
					List<List<Tok>> terms = new List<List<Tok>> { new List<Tok>() };
					foreach (Tok t in chain)
						if (t.IsOp("+")) terms.Add(new List<Tok>());
						else terms[terms.Count - 1].Add(t);
					// Any text term turns every + of the chain into ||, so '1' + 1 gives '11'
					// here; SQL Server converts the text to int by type precedence and gives 2.
					if (terms.Exists(Stringy))
						for (int m = start; m < k; m++)
							if (o[m].IsOp("+")) o[m] = Tok.Raw("||");
				}
				start = k + 1;
			}
		}

		static bool Boundary(Tok t)
		{
			if (t.K == T.Op) return t.S != "+" && t.S != "." && t.S != "*" && t.S != "/" && t.S != "%" && t.S != "-";
			if (t.K == T.Word) return Keywords.Contains(t.Upper);
			return t.K == T.Raw && t.Kids == null;
		}

		/// <summary>The output columns of a statement's SELECT, for naming and typing them as SQL Server does.</summary>
		List<Item> SelectItems(List<Tok> o, List<string[]> outer)
		{
			if (o.Count == 0 || !o[0].IsWord("SELECT")) return null;
			int start = 1;
			while (start < o.Count && (o[start].IsWord("DISTINCT") || o[start].IsWord("ALL"))) start++;
			int end = start;
			while (end < o.Count && !(o[end].K == T.Word && ClauseEnds.Contains(o[end].Upper)) && !(o[end].K == T.Raw && o[end].S.StartsWith("LIMIT"))) end++;
			List<string[]> scope = new List<string[]>();
			if (end < o.Count && o[end].IsWord("FROM"))
			{
				int stop = end + 1;
				while (stop < o.Count && !(o[stop].K == T.Word && ClauseEnds.Contains(o[stop].Upper)) && !(o[stop].K == T.Raw && o[stop].S.StartsWith("LIMIT"))) stop++;
				Tables(o.GetRange(end + 1, stop - end - 1), scope);
			}
			scope.AddRange(outer);
			List<Item> items = new List<Item>();
			foreach (List<Tok> item in Lexer.Commas(o.GetRange(start, end - start)))
			{
				if (item.Count == 0 || item[item.Count - 1].IsOp("*")) return null;
				List<Tok> e = item;
				string alias = null;
				Tok last = item[item.Count - 1];
				if (item.Count >= 2 && (last.IsName || last.K == T.Str) && !item[item.Count - 2].IsOp(".")
					&& (item[item.Count - 2].IsWord("AS") || item[item.Count - 2].K != T.Op))
				{
					alias = last.S;
					e = item.GetRange(0, item.Count - (item[item.Count - 2].IsWord("AS") ? 2 : 1));
				}
				bool column = (e.Count == 1 && e[0].IsName) || (e.Count == 3 && e[1].IsOp(".") && e[2].IsName);
				items.Add(new Item { Name = column ? alias : alias ?? "", Type = TypeOf(e, scope) });
			}
			return items;
		}

		/// <summary>The tables of a FROM clause: {alias, table} each (table null for a derived table or a system function).</summary>
		static void Tables(List<Tok> r, List<string[]> scope)
		{
			bool expect = true;
			for (int k = 0; k < r.Count; k++)
			{
				Tok t = r[k];
				bool sub = (t.K == T.Group && t.Kids.Count > 0 && t.Kids[0].IsWord("SELECT")) || t.K == T.Raw;
				if (t.IsWord("JOIN") || t.IsOp(",")) expect = true;
				else if (expect && t.K == T.Group && !sub)
				{
					Tables(t.Kids, scope);
					expect = false;
				}
				else if (expect && (sub || (t.IsName && !Keywords.Contains(t.Upper))))
				{
					expect = false;
					while (k + 2 < r.Count && r[k + 1].IsOp(".")) k += 2;
					string table = sub ? null : r[k].S;
					int a = k + 1 < r.Count && r[k + 1].IsWord("AS") ? k + 2 : k + 1;
					scope.Add(new[] { a < r.Count && r[a].IsName && !Keywords.Contains(r[a].Upper) ? r[a].S : table, table });
				}
			}
		}

		static readonly SqlType NullType = new SqlType(Kind.Int, "int");
		static readonly Kind[] Precedence = { Kind.VarBinary, Kind.NVarChar, Kind.Guid, Kind.Bit, Kind.TinyInt, Kind.SmallInt, Kind.Int, Kind.BigInt,
			Kind.Money, Kind.Decimal, Kind.Real, Kind.Float, Kind.DateTime };

		/// <summary>
		/// The type SQL Server gives an expression, worked out from its operands (null where it can't be:
		/// the values decide then). Arithmetic takes the operand of higher precedence, with decimal's precision and scale.
		/// </summary>
		SqlType TypeOf(List<Tok> e, List<string[]> scope)
		{
			// Any concatenation is typed nvarchar(4000); SQL Server gives it the summed length of
			// its terms.
			if (e.Exists(k => k.K == T.Raw && k.S == "||")) return SqlType.Parse("nvarchar(4000)");
			foreach (string ops in new[] { "+-", "*/%" })
			{
				SqlType r = null;
				int from = 0;
				for (int k = 1; k <= e.Count; k++)
				{
					if (k < e.Count && !(e[k].K == T.Op && ops.Contains(e[k].S) && e[k].S.Length == 1 && e[k - 1].K != T.Op)) continue;
					if (from == 0 && k == e.Count) break;
					SqlType t = TypeOf(e.GetRange(from, k - from), scope);
					r = from == 0 ? t : Arithmetic(r, e[from - 1].S, t);
					from = k + 1;
				}
				if (from > 0) return r;
			}
			if (e.Count > 1 && (e[0].IsOp("-") || e[0].IsOp("+"))) return TypeOf(e.GetRange(1, e.Count - 1), scope);
			if (e.Count == 3 && e[1].IsOp(".") && e[2].IsName) return Column(scope, e[0].S, e[2].S);
			if (e.Count == 2 && e[0].K == T.Word && e[1].K == T.Group) return Function(e[0], Lexer.Commas(e[1].Kids), scope);
			if (e.Count != 1) return null;
			Tok x = e[0];
			if (x.Hint != null) return SqlType.Parse(x.Hint);
			if (x.IsWord("NULL")) return NullType;
			// Every text literal is typed nvarchar of its length, at least 1; SQL Server types a
			// literal without the N prefix as varchar.
			if (x.K == T.Str) return SqlType.Parse("nvarchar(" + Math.Max(1, x.S.Length) + ")");
			if (x.K == T.Num)
			{
				if (x.S.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return SqlType.Parse("varbinary");
				if (x.S.IndexOfAny(new[] { 'e', 'E' }) >= 0) return SqlType.Parse("float");
				int dot = x.S.IndexOf('.');
				if (dot < 0 && long.TryParse(x.S, out long v) && v <= int.MaxValue) return SqlType.Parse("int");
				int scale = dot < 0 ? 0 : x.S.Length - dot - 1;
				return SqlType.Parse("decimal(" + Math.Max(scale, x.S.Length - (dot < 0 ? 0 : 1)) + ", " + scale + ")");
			}
			if (x.IsName && !Keywords.Contains(x.Upper)) return Column(scope, null, x.S);
			if (x.K == T.Group && x.Kids.Count > 0 && x.Kids[0].IsWord("SELECT")) return SelectItems(x.Kids, scope)?[0].Type;
			if (x.K == T.Group) return TypeOf(x.Kids, scope);
			if (x.K != T.Raw || x.S != "CASE") return null;
			// CASE: the branch of highest precedence among its THEN and ELSE results.
			SqlType c = NullType;
			for (int k = 0, from = -1; k < x.Kids.Count; k++)
			{
				bool mark = x.Kids[k].IsWord("WHEN") || x.Kids[k].IsWord("THEN") || x.Kids[k].IsWord("ELSE") || k == x.Kids.Count - 1;
				if (!mark) continue;
				if (from >= 0) c = Higher(c, TypeOf(x.Kids.GetRange(from, k - from), scope));
				from = x.Kids[k].IsWord("THEN") || x.Kids[k].IsWord("ELSE") ? k + 1 : -1;
			}
			return c;
		}

		/// <summary>A column by its table or alias, else by the tables in scope, else by name alone (unknown if a derived table may hold it).</summary>
		SqlType Column(List<string[]> scope, string table, string name)
		{
			foreach (string[] t in scope)
				if (table == null || table.Equals(t[0], StringComparison.OrdinalIgnoreCase))
				{
					if (t[1] == null && table != null) return null;
					if (t[1] != null && s.ColumnType(t[1] + "." + name) != null) return SqlType.Parse(s.ColumnType(t[1] + "." + name));
				}
			if (scope.Exists(t => t[1] == null)) return null;
			return SqlType.Parse((table == null ? null : s.ColumnType(table + "." + name)) ?? s.ColumnType(name));
		}

		SqlType Function(Tok f, List<List<Tok>> args, List<string[]> scope)
		{
			SqlType a = args.Count > 0 ? TypeOf(args[0], scope) : null;
			switch (f.Upper)
			{
				case "IFNULL": return a == NullType && args.Count > 1 ? TypeOf(args[1], scope) : a;
				case "COALESCE": return args.Aggregate(NullType, (t, x) => Higher(t, TypeOf(x, scope)));
				case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": return a;
				case "SUM": case "AVG":
					if (a == null || a.Kind == Kind.Money || a.Kind == Kind.Float || a.Kind == Kind.BigInt) return a;
					if (a.Kind == Kind.Real) return SqlType.Parse("float");
					if (a.Kind != Kind.Decimal) return SqlType.Parse("int");
					return SqlType.Parse("decimal(38, " + (f.Upper == "AVG" ? Math.Max(6, (int)a.Scale) : a.Scale) + ")");
			}
			return f.Hint != null ? SqlType.Parse(f.Hint) : f.Stringy ? SqlType.Parse("nvarchar(4000)") : null;
		}

		/// <summary>Of two types, the one of higher precedence (longer text, wider decimal); null if one is unknown.</summary>
		static SqlType Higher(SqlType a, SqlType b)
		{
			if (a == NullType) return b;
			if (b == NullType || a == null || b == null) return b == NullType ? a : null;
			int d = Array.IndexOf(Precedence, a.Kind) - Array.IndexOf(Precedence, b.Kind);
			if (d != 0) return d > 0 ? a : b;
			if (a.Kind == Kind.NVarChar || a.Kind == Kind.VarBinary) return a.Length < 0 || (b.Length >= 0 && a.Length >= b.Length) ? a : b;
			if (a.Kind != Kind.Decimal) return a;
			int scale = Math.Max(a.Scale, b.Scale);
			return Decimal(Math.Max(a.Precision - a.Scale, b.Precision - b.Scale) + scale, scale);
		}

		/// <summary>The type of "a op b": the operand of higher precedence; a decimal's precision and scale as SQL Server works them out.</summary>
		static SqlType Arithmetic(SqlType a, string op, SqlType b)
		{
			SqlType h = Higher(a, b);
			if (h == null || h.Kind != Kind.Decimal || a == NullType || b == NullType) return h;
			int p1 = Digits(a), s1 = a.Kind == Kind.Decimal ? a.Scale : a.Kind == Kind.Money ? 4 : 0;
			int p2 = Digits(b), s2 = b.Kind == Kind.Decimal ? b.Scale : b.Kind == Kind.Money ? 4 : 0;
			int p, sc;
			switch (op)
			{
				case "*": p = p1 + p2 + 1; sc = s1 + s2; break;
				case "/": sc = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + sc; break;
				case "%": sc = Math.Max(s1, s2); p = Math.Min(p1 - s1, p2 - s2) + sc; break;
				default: sc = Math.Max(s1, s2); p = Math.Max(p1 - s1, p2 - s2) + sc + 1; break;
			}
			if (p > 38) { sc = Math.Max(38 - (p - sc), Math.Min(sc, 6)); p = 38; }
			return Decimal(p, sc);
		}

		static int Digits(SqlType t)
		{
			switch (t.Kind)
			{
				case Kind.Decimal: return t.Precision;
				case Kind.Money: case Kind.BigInt: return 19;
				case Kind.SmallInt: return 5;
				case Kind.TinyInt: return 3;
				case Kind.Bit: return 1;
			}
			return 10;
		}

		static SqlType Decimal(int precision, int scale)
		{
			return SqlType.Parse("decimal(" + Math.Min(38, precision) + ", " + Math.Max(0, scale) + ")");
		}

		/// <summary>::fn_listextendedproperty(name, level0type, level0name, ...) as a query on the stand-in's own table.</summary>
		Tok ExtendedProperties(List<Tok> kids)
		{
			List<string> a = Lexer.Commas(kids).Select(x => x.Count == 1 && x[0].K == T.Str ? x[0].S : null).ToList();
			while (a.Count < 7) a.Add(null);
			List<string> where = new List<string> { "1 = 1" };
			if (a[0] != null) where.Add("name = " + Quote(a[0]));
			for (int l = 0; l < 3; l++)
			{
				where.Add("level" + l + "type IS " + Quote(a[1 + l * 2]));
				if (a[2 + l * 2] != null || a[1 + l * 2] == null) where.Add("level" + l + "name IS " + Quote(a[2 + l * 2]));
			}
			return Tok.Raw("(SELECT upper(coalesce(level2type, level1type, level0type)) AS objtype, coalesce(level2name, level1name, level0name) AS objname, " +
				"name, value FROM __extprops WHERE " + string.Join(" AND ", where) + ")");
		}

		static string Quote(string v) { return v == null ? "NULL" : "'" + v.Replace("'", "''") + "'"; }

		/// <summary>A call of a user function: tsql_udf runs its RETURN expression with the arguments as parameters.</summary>
		Tok Inline(string name, List<Tok> argKids)
		{
			string[] f = s.Function(name);
			if (f == null)
				throw new SqlError(4121, "Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo." + name + "\", or the name is ambiguous.");
			List<List<Tok>> args = Lexer.Commas(argKids);
			if (args.Count != f[0].Split(',', StringSplitOptions.RemoveEmptyEntries).Length)
				throw new SqlError(313, "An insufficient number of arguments were supplied for the procedure or function dbo." + name + ".");
			List<Tok> call = new List<Tok> { new Tok(T.Str, name) };
			foreach (List<Tok> a in args)
			{
				call.Add(new Tok(T.Op, ","));
				call.AddRange(Level(a, false));
			}
			return new Tok(T.Raw, "tsql_udf") { Kids = new List<Tok> { new Tok(T.Word, "tsql_udf"), Tok.Group(call) }, Hint = f[1],
				Stringy = SqlType.Parse(f[1])?.Kind == Kind.NVarChar };
		}
	}
}
