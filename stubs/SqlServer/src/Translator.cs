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
		public string Hint;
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
			return new Translated { Sql = Lexer.Text(o), Items = SelectItems(o) };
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
						if (parts.Count == 1 && j + 1 < n && ts[j + 1].K == T.Group)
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
						if (SqlType.TryParseDate(t.S, out DateTime d, true)) o.Add(new Tok(T.Str, SqlType.FormatDate(d)) { Hint = "datetime" });
						else o.Add(new Tok(T.Str, t.S) { Stringy = true });
						break;
					case T.Var:
						if (t.S.Equals("@@SPID", StringComparison.OrdinalIgnoreCase)) o.Add(new Tok(T.Num, s.Spid.ToString()) { Hint = "smallint" });
						else if (t.S.StartsWith("@@")) throw new SqlError(137, "Must declare the scalar variable \"" + t.S + "\".");
						else o.Add(new Tok(T.Var, t.S.ToLowerInvariant()));
						break;
					case T.Word:
					case T.Quoted:
						if (t.IsWord("COLLATE") && nx != null)
						{
							o.Add(t);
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
					Tok ifn = new Tok(T.Word, "ifnull");
					Tok grp = Tok.Group(Level(g.Kids, false));
					List<Tok> first = Lexer.Commas(grp.Kids)[0];
					ifn.Hint = HintOf(first);
					ifn.Stringy = Stringy(first);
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
					if (comparison && st.Kind == Kind.NVarChar && style != "NULL") typeText = "date";
					List<Tok> e = Level(expr, false);
					string source = e.Count > 0 && e[e.Count - 1].IsName ? s.ColumnType(e[e.Count - 1].S) : null;
					o.Add(new Tok(T.Word, "tsql_convert") { Hint = typeText, Stringy = typeText != "date" && st.Kind == Kind.NVarChar });
					List<Tok> call = new List<Tok> { new Tok(T.Str, typeText), new Tok(T.Op, ",") };
					call.AddRange(e);
					call.Add(new Tok(T.Op, ","));
					call.Add(Tok.Raw(style));
					call.Add(new Tok(T.Op, ","));
					call.Add(source == null ? Tok.Raw("NULL") : new Tok(T.Str, source));
					o.Add(Tok.Group(call));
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
					else if (f.Upper.Length == 3) fn.Hint = HintOf(inner.Kids);
					else fn.Stringy = true;
					o.Add(fn);
					o.Add(inner);
					return true;
			}
			return false;
		}

		/// <summary>The type of an expression when it is one column, one call or one typed value.</summary>
		string HintOf(List<Tok> e)
		{
			if (e.Count == 1 && e[0].Hint != null) return e[0].Hint;
			if (e.Count == 1 && e[0].IsName) return s.ColumnType(e[0].S);
			if (e.Count == 3 && e[1].IsOp(".") && e[2].IsName) return s.ColumnType(e[2].S);
			if (e.Count == 2 && e[0].K == T.Word && e[1].K == T.Group) return e[0].Hint;
			return null;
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
		static List<Item> SelectItems(List<Tok> o)
		{
			if (o.Count == 0 || !o[0].IsWord("SELECT")) return null;
			int start = 1;
			while (start < o.Count && (o[start].IsWord("DISTINCT") || o[start].IsWord("ALL"))) start++;
			int end = start;
			while (end < o.Count && !(o[end].K == T.Word && ClauseEnds.Contains(o[end].Upper)) && !(o[end].K == T.Raw && o[end].S.StartsWith("LIMIT"))) end++;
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
				Item it = new Item { Name = column ? alias : alias ?? "" };
				if (e.Count == 1 && e[0].Hint != null) it.Hint = e[0].Hint;
				else if (e.Count == 2 && e[0].K == T.Word && e[1].K == T.Group) it.Hint = e[0].Hint;
				items.Add(it);
			}
			return items;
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
