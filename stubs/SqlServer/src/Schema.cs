// Stand-in for SQL Server: CREATE/ALTER/DROP of tables, indexes and views, written as SQLite DDL.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
	public static class Schema
	{
		static readonly HashSet<string> Skipped = new HashSet<string> { "CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL" };

		/// <summary>
		/// CREATE TABLE: the SQL Server type names are kept (SQLite reports them back); text columns compare without case,
		/// uniqueidentifier columns as uniqueidentifiers (GUID collation).
		/// </summary>
		public static string CreateTable(Session s, List<Tok> st)
		{
			int i = 2;
			// Only the last part of the name is kept, so a schema other than dbo is dropped and
			// same-named tables of two schemas meet in one SQLite table, unlike SQL Server, which
			// keeps them apart.
			string name = Name(st, ref i);
			if (i >= st.Count || st[i].K != T.Group) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
			List<string> defs = Lexer.Commas(st[i].Kids).Where(d => d.Count > 0).Select(d => Definition(s, d)).ToList();
			return "CREATE TABLE [" + name + "] (" + string.Join(", ", defs) + ")";
		}

		public static string AlterTable(Session s, List<Tok> st)
		{
			int i = 2;
			string name = Name(st, ref i);
			// Only ADD of columns is taken; ALTER TABLE ... ADD CONSTRAINT, which SQL Server
			// accepts, is refused here.
			if (!st[1].IsWord("TABLE") || i >= st.Count || !st[i].IsWord("ADD") || (i + 1 < st.Count && st[i + 1].IsWord("CONSTRAINT")))
				throw new SqlError(102, "Incorrect syntax near 'ALTER'.");
			return string.Join("; ", Lexer.Commas(st.Skip(i + 1).ToList()).Select(d => "ALTER TABLE [" + name + "] ADD COLUMN " + Definition(s, d)));
		}

		public static string Other(Session s, List<Tok> st)
		{
			List<string> w = st.TakeWhile(t => t.K == T.Word).Select(t => t.Upper).ToList();
			int at = w.IndexOf("INDEX"), i;
			if (st[0].IsWord("CREATE") && at > 0)
			{
				i = at + 1;
				string index = Name(st, ref i);
				i++;
				string table = Name(st, ref i);
				if (i >= st.Count || st[i].K != T.Group) throw new SqlError(102, "Incorrect syntax near '" + table + "'.");
				return "CREATE " + (w.Contains("UNIQUE") ? "UNIQUE " : "") + "INDEX [" + table + "_" + index + "] ON [" + table + "] (" + Lexer.Text(st[i].Kids) + ")";
			}
			if (st[0].IsWord("CREATE") && st[1].IsWord("VIEW"))
			{
				i = 2;
				string view = Name(st, ref i);
				if (i >= st.Count || !st[i].IsWord("AS")) throw new SqlError(102, "Incorrect syntax near '" + view + "'.");
				return "CREATE VIEW [" + view + "] AS " + new Translator(s).Statement(st.Skip(i + 1).ToList()).Sql;
			}
			if (st[0].IsWord("DROP") && (st[1].IsWord("TABLE") || st[1].IsWord("VIEW") || st[1].IsWord("INDEX")))
			{
				i = 2;
				bool exists = st[2].IsWord("IF");
				if (exists) i = 4;
				string first = st[i].S;
				string obj = Name(st, ref i);
				if (st[1].IsWord("INDEX"))
					obj = i + 1 < st.Count && st[i].IsWord("ON") ? st[i + 1].S + "_" + obj : first + "_" + obj;
				return "DROP " + st[1].Upper + (exists ? " IF EXISTS" : "") + " [" + obj + "]";
			}
			throw new SqlError(102, "Incorrect syntax near '" + st[0].S + "'.");
		}

		/// <summary>The last part of a possibly dbo.-qualified name at st[i]; i moves past it.</summary>
		static string Name(List<Tok> st, ref int i)
		{
			string n = st[i].S;
			while (i + 2 < st.Count && st[i + 1].IsOp(".") && st[i + 2].IsName) { i += 2; n = st[i].S; }
			i++;
			return n;
		}

		/// <summary>Drops the "dbo." before names.</summary>
		static List<Tok> Unqualified(List<Tok> ts)
		{
			List<Tok> r = new List<Tok>();
			for (int i = 0; i < ts.Count; i++)
			{
				if (ts[i].IsName && ts[i].S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < ts.Count && ts[i + 1].IsOp(".")) { i++; continue; }
				r.Add(ts[i]);
			}
			return r;
		}

		static string Definition(Session s, List<Tok> d)
		{
			Translator tr = new Translator(s);
			List<Tok> rest;
			if (d[0].IsWord("CONSTRAINT") || d[0].IsWord("PRIMARY") || d[0].IsWord("UNIQUE") || d[0].IsWord("FOREIGN") || d[0].IsWord("CHECK"))
			{
				rest = d[0].IsWord("CONSTRAINT") ? d.Skip(2).ToList() : d;
				int on = rest.FindIndex(t => t.IsWord("ON"));
				if (on >= 0 && on + 1 < rest.Count && !rest[on + 1].IsWord("DELETE") && !rest[on + 1].IsWord("UPDATE")) rest = rest.Take(on).ToList();
				int with = rest.FindIndex(t => t.IsWord("WITH"));
				if (with >= 0) rest = rest.Take(with).ToList();
				rest = rest.Where(t => !(t.K == T.Word && Skipped.Contains(t.Upper))).ToList();
				return Lexer.Text(rest[0].IsWord("CHECK") ? tr.Expression(rest) : Unqualified(rest));
			}
			List<string> o = new List<string> { "[" + d[0].S + "]" };
			string typeText = d[1].S;
			int k = 2;
			if (k < d.Count && d[k].K == T.Group) { typeText += "(" + Lexer.Text(d[k].Kids).Replace("max", "-1").Replace("MAX", "-1") + ")"; k++; }
			SqlType type = SqlType.Parse(typeText);
			if (type == null) throw new SqlError(2715, "Column, parameter, or variable #1: Cannot find data type " + d[1].S + ".");
			o.Add(typeText);
			if (type.IsText) o.Add(type.Kind == Kind.Guid ? "COLLATE GUID" : "COLLATE NOCASE");
			for (; k < d.Count; k++)
			{
				Tok w = d[k];
				if (w.IsWord("CONSTRAINT") || w.IsWord("COLLATE")) k++;
				else if (w.K == T.Word && Skipped.Contains(w.Upper)) { }
				else if (w.IsWord("DEFAULT") && k + 1 < d.Count)
				{
					int len = d[k + 1].IsOp("-") || (d[k + 1].K == T.Word && k + 2 < d.Count && d[k + 2].K == T.Group) ? 2 : 1;
					o.Add("DEFAULT (" + Lexer.Text(tr.Expression(d.GetRange(k + 1, len))) + ")");
					k += len;
				}
				else if (w.IsWord("PRIMARY")) { o.Add("PRIMARY KEY"); k++; }
				else if (w.IsWord("IDENTITY")) throw new SqlError(102, "Incorrect syntax near 'IDENTITY': the stand-in keeps no identity columns.");
				else if (w.IsWord("CHECK") || w.IsWord("REFERENCES"))
				{
					List<Tok> tail = d.Skip(k).ToList();
					o.Add(Lexer.Text(w.IsWord("CHECK") ? tr.Expression(tail) : Unqualified(tail)));
					break;
				}
				else if (w.K == T.Word) o.Add(w.S);
			}
			return string.Join(" ", o);
		}
	}
}
