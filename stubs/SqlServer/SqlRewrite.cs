// Stand-in for the podmiot's Microsoft SQL Server (TDS for SqlClient, data in SQLite); not part of the product.
// Dzieli wsad T-SQL na instrukcje i przepisuje tylko to, co wysyła program, na składnię SQLite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
	class Tok
	{
		public string T; public char K; // K: 's' literal, 'w' word, 'b' [name], 'n' number, ' ' whitespace/comment, 'p' punctuation
		public bool IsText; // string-valued expression (literal or Convert(...)), next to which + means concatenation
		public Tok(string t, char k, bool isText = false) { T = t; K = k; IsText = isText; }
	}

	class Statement
	{
		public string Sql;                 // SQLite text
		public bool IsSet;                 // SET ...: accepted, no effect
		public bool UsesSysDatabases;      // master.sys.databases / sys.databases
		public Dictionary<string, string> CastTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); // alias -> type of cast(... as type) as alias
		public string Verb;
	}

	static class SqlRewrite
	{
		static readonly HashSet<string> StartWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
			{ "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "CREATE", "DROP", "ALTER", "EXEC", "EXECUTE", "BEGIN", "COMMIT", "ROLLBACK", "IF", "PRINT", "TRUNCATE", "USE" };

		public static List<Tok> Tokenize(string s)
		{
			var r = new List<Tok>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i]; int st = i;
				if (c == '\'')
				{
					i++;
					while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i += 2; else { i++; break; } } else i++; }
					r.Add(new Tok(s.Substring(st, i - st), 's', true));
				}
				else if (c == '[' || c == '"')
				{
					char end = c == '[' ? ']' : '"';
					i = s.IndexOf(end, i + 1); i = i < 0 ? s.Length : i + 1;
					r.Add(new Tok(s.Substring(st, i - st), 'b'));
				}
				else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
				{
					while (i < s.Length && s[i] != '\n') i++;
					r.Add(new Tok(" ", ' '));
				}
				else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
				{
					i = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = i < 0 ? s.Length : i + 2;
					r.Add(new Tok(" ", ' '));
				}
				else if (char.IsWhiteSpace(c))
				{
					while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
					r.Add(new Tok(s.Substring(st, i - st), ' '));
				}
				else if (char.IsDigit(c))
				{
					while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
					r.Add(new Tok(s.Substring(st, i - st), 'n'));
				}
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
				{
					while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
					// N'...' : drop the N
					if (i - st == 1 && (c == 'N' || c == 'n') && i < s.Length && s[i] == '\'') continue;
					r.Add(new Tok(s.Substring(st, i - st), 'w'));
				}
				else
				{
					i++;
					r.Add(new Tok(c.ToString(), 'p'));
				}
			}
			return r;
		}

		static bool Is(Tok t, string s) => t != null && (t.K == 'w' || t.K == 'p') && string.Equals(t.T, s, StringComparison.OrdinalIgnoreCase);
		static int NextSig(List<Tok> t, int i) { while (i < t.Count && t[i].K == ' ') i++; return i; }
		static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : null;

		// A batch of statements separated by ';' or by a line break before a statement keyword.
		public static List<Statement> SplitAndRewrite(string batch)
		{
			var toks = Tokenize(batch);
			var parts = new List<List<Tok>>();
			var cur = new List<Tok>();
			int depth = 0;
			for (int i = 0; i < toks.Count; i++)
			{
				var t = toks[i];
				if (t.K == 'p' && t.T == "(") depth++;
				if (t.K == 'p' && t.T == ")") depth--;
				if (t.K == 'p' && t.T == ";" && depth == 0) { parts.Add(cur); cur = new List<Tok>(); continue; }
				if (t.K == 'w' && depth == 0 && StartWords.Contains(t.T) && i > 0 && toks[i - 1].K == ' ' && toks[i - 1].T.Contains('\n') && StartsNew(cur, t.T))
				{ parts.Add(cur); cur = new List<Tok>(); }
				cur.Add(t);
			}
			parts.Add(cur);
			var r = new List<Statement>();
			foreach (var p in parts)
				if (p.Any(x => x.K != ' ')) r.Add(Rewrite(p));
			return r;
		}

		static bool StartsNew(List<Tok> cur, string word)
		{
			var sig = cur.Where(x => x.K != ' ').ToList();
			if (sig.Count == 0) return false;
			var first = sig[0].T.ToUpperInvariant();
			var last = sig[sig.Count - 1];
			if (Is(last, "UNION") || Is(last, "ALL") || Is(last, "EXCEPT") || Is(last, "INTERSECT")) return false;
			if (word.Equals("SELECT", StringComparison.OrdinalIgnoreCase) && first == "INSERT" && !sig.Any(x => Is(x, "VALUES") || Is(x, "SELECT"))) return false;
			if (word.Equals("SET", StringComparison.OrdinalIgnoreCase) && first == "UPDATE" && !sig.Any(x => Is(x, "SET"))) return false;
			return true;
		}

		static Statement Rewrite(List<Tok> toks)
		{
			var st = new Statement();
			int f = NextSig(toks, 0);
			st.Verb = toks[f].T.ToUpperInvariant();
			st.IsSet = st.Verb == "SET";
			var o = Pass1(toks, st);
			// '+' next to a string literal or Convert(...) -> '||'
			for (int i = 0; i < o.Count; i++)
			{
				if (!(o[i].K == 'p' && o[i].T == "+")) continue;
				int a = i - 1; while (a >= 0 && o[a].K == ' ') a--;
				int b = NextSig(o, i + 1);
				if ((a >= 0 && o[a].IsText) || (b < o.Count && o[b].IsText)) o[i] = new Tok("||", 'p');
			}
			st.Sql = string.Concat(o.Select(x => x.T)).Trim();
			return st;
		}

		// Everything but '+': dbo. prefixes, sys.databases, ISNULL, Convert, casts' aliases.
		static List<Tok> Pass1(List<Tok> t, Statement st)
		{
			var o = new List<Tok>();
			for (int i = 0; i < t.Count; i++)
			{
				var x = t[i];
				if ((Is(x, "dbo") || (x.K == 'b' && x.T.Equals("[dbo]", StringComparison.OrdinalIgnoreCase))) && Is(At(t, i + 1), ".")) { i++; continue; }
				if (Is(x, "master") && Is(At(t, i + 1), ".") && Is(At(t, i + 2), "sys")) { i++; continue; }
				if (Is(x, "sys") && Is(At(t, i + 1), ".") && Is(At(t, i + 2), "databases"))
				{ o.Add(new Tok("sys_databases", 'w')); st.UsesSysDatabases = true; i += 2; continue; }
				if (Is(x, "ISNULL")) { o.Add(new Tok("IFNULL", 'w')); continue; }
				int p = NextSig(t, i + 1);
				if (x.K == 'w' && Is(At(t, p), "(") && (Is(x, "convert") || Is(x, "cast")))
				{
					int close = Match(t, p);
					var args = SplitArgs(t, p + 1, close);
					if (Is(x, "convert") && args.Count >= 2)
					{
						string type = Text(args[0]).Trim().ToLowerInvariant();
						string expr = string.Concat(Pass1(args[1], st).Select(y => y.T)).Trim();
						string style = args.Count > 2 ? Text(args[2]).Trim() : "";
						string res = style == "105" ? "strftime('%d-%m-%Y', " + expr + ")"
							: type.Contains("char") ? "CAST(" + expr + " AS TEXT)" : "CAST(" + expr + " AS " + type + ")";
						o.Add(new Tok(res, 'w', type.Contains("char")));
						i = close; continue;
					}
					if (Is(x, "cast"))
					{
						// cast (e as type) [as] alias: remember alias -> type for the result's column metadata
						int asAt = -1, d = 0;
						for (int k = p + 1; k < close; k++) { if (Is(t[k], "(")) d++; else if (Is(t[k], ")")) d--; else if (d == 0 && Is(t[k], "as")) asAt = k; }
						if (asAt > 0)
						{
							string type = Text(t.GetRange(asAt + 1, close - asAt - 1)).Trim();
							int n = NextSig(t, close + 1);
							if (Is(At(t, n), "as")) n = NextSig(t, n + 1);
							var al = At(t, n);
							if (al != null && (al.K == 'w' || al.K == 'b' || al.K == 's') && !Is(al, "FROM") && !Is(al, "WHERE"))
								st.CastTypes[al.T.Trim('[', ']', '\'', '"')] = type;
						}
					}
				}
				o.Add(x);
			}
			return o;
		}

		static int Match(List<Tok> t, int open)
		{
			int d = 0;
			for (int k = open; k < t.Count; k++) { if (Is(t[k], "(")) d++; else if (Is(t[k], ")") && --d == 0) return k; }
			return t.Count - 1;
		}

		static List<List<Tok>> SplitArgs(List<Tok> t, int from, int to)
		{
			var r = new List<List<Tok>> { new List<Tok>() };
			int d = 0;
			for (int k = from; k < to; k++)
			{
				if (Is(t[k], "(")) d++; else if (Is(t[k], ")")) d--;
				if (d == 0 && Is(t[k], ",")) { r.Add(new List<Tok>()); continue; }
				r[r.Count - 1].Add(t[k]);
			}
			return r;
		}

		static string Text(IEnumerable<Tok> t) => string.Concat(t.Select(x => x.T));
	}
}
