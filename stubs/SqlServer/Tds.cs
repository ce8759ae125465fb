// Stand-in for the podmiot's Microsoft SQL Server (TDS for SqlClient, data in SQLite); not part of the product.
// One TDS 7.4 connection (MS-TDS): PRELOGIN, LOGIN7, SQL batch, RPC (spIdentyfikator), transaction manager requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	// Token stream being built for one response.
	class Tokens
	{
		public readonly MemoryStream Ms = new MemoryStream();
		public readonly BinaryWriter W;
		public Tokens() { W = new BinaryWriter(Ms); }
		public static byte[] BVarChar(string s) { var b = Encoding.Unicode.GetBytes(s); return new[] { (byte)s.Length }.Concat(b).ToArray(); }
		public static byte[] BVarByte(byte[] b) => new[] { (byte)b.Length }.Concat(b).ToArray();
		public void Env(byte type, byte[] newValue, byte[] oldValue)
		{
			W.Write((byte)0xE3); W.Write((ushort)(1 + newValue.Length + oldValue.Length)); W.Write(type); W.Write(newValue); W.Write(oldValue);
		}
		public void Done(byte token, ushort status, ushort curCmd, long count)
		{
			W.Write(token); W.Write(status); W.Write(curCmd); W.Write(count);
		}
		public void Error(int number, byte cls, string msg)
		{
			var srv = Environment.MachineName;
			W.Write((byte)0xAA); W.Write((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + 4));
			W.Write(number); W.Write((byte)1); W.Write(cls);
			W.Write((ushort)msg.Length); W.Write(Encoding.Unicode.GetBytes(msg));
			W.Write(BVarChar(srv)); W.Write((byte)0); W.Write(1);
		}
		public void Append(Tokens t) { W.Flush(); t.W.Flush(); t.Ms.WriteTo(Ms); }
		public byte[] ToArray() { W.Flush(); return Ms.ToArray(); }
	}

	class SqlError : Exception { public int Number; public SqlError(int n, string m) : base(m) { Number = n; } }

	class TdsSession
	{
		const ushort DONE_MORE = 1, DONE_ERROR = 2, DONE_COUNT = 0x10, DONE_ATTN = 0x20;
		static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // Polish_CI_AS (LCID 0x0415, code page 1250)
		static long txCounter;
		readonly TcpClient client;
		readonly NetworkStream ns;
		readonly int spid;
		int packetSize = 4096;
		SqliteConnection db;
		SqliteTransaction tx;
		long txDesc;

		public TdsSession(TcpClient c, int spid) { client = c; ns = c.GetStream(); this.spid = spid; }

		public void Run()
		{
			try
			{
				while (true)
				{
					var (type, status, data) = ReadMessage();
					if (data == null) return;
					var w = new Tokens();
					if ((status & 0x18) != 0 && type != 0x10 && type != 0x12)
					{
						if ((status & 0x08) != 0 && tx != null) { tx.Rollback(); tx.Dispose(); tx = null; }
						w.Env(18, new byte[] { 0 }, new byte[] { 0 }); // reset connection ack
					}
					switch (type)
					{
						case 0x12: Send(0x04, PreLoginResponse()); break;
						case 0x10: if (!Login(data)) return; break;
						case 0x01: Batch(data, w); Send(0x04, w.ToArray()); break;
						case 0x03: Rpc(data, w); Send(0x04, w.ToArray()); break;
						case 0x0E: TransactionRequest(data, w); Send(0x04, w.ToArray()); break;
						case 0x06: w.Done(0xFD, DONE_ATTN, 0, 0); Send(0x04, w.ToArray()); break;
						default: return;
					}
				}
			}
			catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
			catch (Exception e) { Console.Error.WriteLine("SqlServer stand-in: " + e); }
			finally
			{
				try { tx?.Rollback(); } catch { }
				db?.Dispose();
				client.Close();
			}
		}

		// ---- packets ----
		void ReadExact(byte[] b, int off, int n)
		{
			while (n > 0) { int r = ns.Read(b, off, n); if (r <= 0) throw new EndOfStreamException(); off += r; n -= r; }
		}

		(byte, byte, byte[]) ReadMessage()
		{
			var body = new MemoryStream();
			byte type = 0, status0 = 0; bool first = true;
			var h = new byte[8];
			while (true)
			{
				try { ReadExact(h, 0, 8); } catch (EndOfStreamException) { return (0, 0, null); }
				int len = (h[2] << 8) | h[3];
				var b = new byte[len - 8];
				ReadExact(b, 0, b.Length);
				body.Write(b, 0, b.Length);
				if (first) { type = h[0]; status0 = h[1]; first = false; }
				if ((h[1] & 1) != 0) return (type, status0, body.ToArray());
			}
		}

		void Send(byte type, byte[] data)
		{
			int max = packetSize - 8, off = 0; byte id = 1;
			do
			{
				int n = Math.Min(max, data.Length - off);
				var p = new byte[n + 8];
				p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
				p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = id++;
				Buffer.BlockCopy(data, off, p, 8, n);
				ns.Write(p, 0, p.Length);
				off += n;
			} while (off < data.Length);
		}

		static int U16(byte[] d, int o) => d[o] | (d[o + 1] << 8);
		static int SkipAllHeaders(byte[] d)
		{
			if (d.Length < 4) return 0;
			int total = BitConverter.ToInt32(d, 0);
			return total >= 4 && total <= d.Length ? total : 0;
		}

		// ---- PRELOGIN and LOGIN7 ----
		static byte[] PreLoginResponse()
		{
			// VERSION 15.0.2000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT = 0, MARS = 0
			return new byte[] {
				0x00, 0, 21, 0, 6,  0x01, 0, 27, 0, 1,  0x02, 0, 28, 0, 1,  0x04, 0, 29, 0, 1,  0xFF,
				15, 0, 0x07, 0xD0, 0, 0,  0x02,  0x00,  0x00 };
		}

		bool Login(byte[] d)
		{
			string Str(int at) => Encoding.Unicode.GetString(d, U16(d, at), U16(d, at + 2) * 2);
			int requested = BitConverter.ToInt32(d, 8);
			string user = Str(40), database = Str(68);
			var pw = new byte[U16(d, 46) * 2];
			for (int i = 0; i < pw.Length; i++) { int b = d[U16(d, 44) + i] ^ 0xA5; pw[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF); }
			string password = Encoding.Unicode.GetString(pw);
			var w = new Tokens();
			if (!string.Equals(user, Program.Login, StringComparison.OrdinalIgnoreCase) || password != Program.Password)
			{
				w.Error(18456, 14, "Login failed for user '" + user + "'.");
				w.Done(0xFD, DONE_ERROR, 0, 0); Send(0x04, w.ToArray());
				return false;
			}
			if (database == "" || database.Equals("master", StringComparison.OrdinalIgnoreCase)) database = "master";
			else database = Program.Databases().FirstOrDefault(x => x.Equals(database, StringComparison.OrdinalIgnoreCase)) ?? ("?" + database);
			if (database.StartsWith("?"))
			{
				w.Error(4060, 11, "Cannot open database \"" + database.Substring(1) + "\" requested by the login. The login failed.");
				w.Done(0xFD, DONE_ERROR, 0, 0); Send(0x04, w.ToArray());
				return false;
			}
			db = Program.Open(database == "master" ? ":memory:" : Path.Combine(Program.DataDir, database + ".sqlite"));
			int size = requested == 0 ? 4096 : Math.Max(512, Math.Min(32767, requested));
			w.Env(1, Tokens.BVarChar(database), Tokens.BVarChar("master"));
			w.Env(7, Tokens.BVarByte(Collation), new byte[] { 0 });
			var name = Tokens.BVarChar("Microsoft SQL Server");
			w.W.Write((byte)0xAD); w.W.Write((ushort)(1 + 4 + name.Length + 4));
			w.W.Write((byte)1); w.W.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); w.W.Write(name); w.W.Write(new byte[] { 15, 0, 0x07, 0xD0 });
			w.Env(4, Tokens.BVarChar(size.ToString()), Tokens.BVarChar(packetSize.ToString()));
			w.Done(0xFD, 0, 0, 0);
			Send(0x04, w.ToArray());
			packetSize = size;
			return true;
		}

		// ---- SQL batch ----
		void Batch(byte[] d, Tokens w)
		{
			int p = SkipAllHeaders(d);
			string text = Encoding.Unicode.GetString(d, p, d.Length - p);
			List<Statement> list;
			try { list = SqlRewrite.SplitAndRewrite(text); }
			catch (Exception e) { Fail(w, 0xFD, 102, e.Message, text); return; }
			if (list.Count == 0) { w.Done(0xFD, 0, 0, 0); return; }
			for (int i = 0; i < list.Count; i++)
			{
				var one = new Tokens();
				try { Execute(list[i], one, (ushort)(i < list.Count - 1 ? DONE_MORE : 0)); }
				catch (Exception e) { Fail(w, 0xFD, ErrorNumber(e), e.Message, list[i].Sql); return; }
				w.Append(one);
			}
		}

		static int ErrorNumber(Exception e)
		{
			if (e is SqlError se) return se.Number;
			var m = e.Message;
			return m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("syntax error") ? 102
				: m.Contains("UNIQUE constraint") ? 2627 : 50000;
		}

		static void Fail(Tokens w, byte doneToken, int number, string msg, string sql)
		{
			Console.Error.WriteLine("SqlServer stand-in: error " + number + ": " + msg + "\n  in: " + sql);
			w.Error(number, 16, msg);
			w.Done(doneToken, DONE_ERROR, 0, 0);
		}

		SqliteCommand Command(string sql)
		{
			var c = db.CreateCommand(); c.Transaction = tx; c.CommandText = sql; return c;
		}

		void Execute(Statement st, Tokens w, ushort more)
		{
			if (st.IsSet) { w.Done(0xFD, more, 0, 0); return; }
			if (st.UsesSysDatabases)
			{
				using (var c = Command("CREATE TEMP TABLE IF NOT EXISTS sys_databases (name nvarchar(128)); DELETE FROM temp.sys_databases;")) c.ExecuteNonQuery();
				foreach (var n in Program.Databases())
					using (var c = Command("INSERT INTO temp.sys_databases (name) VALUES ($n)")) { c.Parameters.AddWithValue("$n", n); c.ExecuteNonQuery(); }
			}
			ushort cmd = (ushort)(st.Verb == "SELECT" ? 0xC1 : st.Verb == "INSERT" ? 0xC3 : st.Verb == "DELETE" ? 0xC4 : st.Verb == "UPDATE" ? 0xC5 : 0);
			using (var c = Command(st.Sql))
			using (var r = c.ExecuteReader())
			{
				if (r.FieldCount == 0)
				{
					int n = r.RecordsAffected;
					w.Done(0xFD, (ushort)(more | (n >= 0 && cmd != 0 ? DONE_COUNT : 0)), cmd, Math.Max(n, 0));
					return;
				}
				int cols = r.FieldCount;
				var names = new string[cols];
				var types = new char[cols];
				for (int i = 0; i < cols; i++)
				{
					names[i] = r.GetName(i);
					string decl = null;
					try { decl = r.GetDataTypeName(i); } catch { }
					types[i] = st.CastTypes.TryGetValue(names[i], out var ct) ? (MapType(ct) ?? ' ') : (MapType(decl) ?? ' ');
				}
				var rows = new List<object[]>();
				while (r.Read()) { var v = new object[cols]; r.GetValues(v); rows.Add(v); }
				for (int i = 0; i < cols; i++)
					if (types[i] == ' ')
					{
						var v = rows.Select(x => x[i]).FirstOrDefault(x => !(x is DBNull));
						types[i] = v is long l ? (l == (int)l ? 'i' : 'I') : v is double ? 'f' : 's';
					}
				WriteResult(w, names, types, rows);
				w.Done(0xFD, (ushort)(more | DONE_COUNT), cmd, rows.Count);
			}
		}

		// SQL Server type (declared or from cast) -> i int, I bigint, b bit, s nvarchar, d datetime, m money, f float; null: decide from the values
		static char? MapType(string t)
		{
			if (t == null) return null;
			t = t.ToLowerInvariant();
			if (t.Contains("bigint")) return 'I';
			if (t.StartsWith("bit")) return 'b';
			if (t.Contains("int")) return 'i';
			if (t.Contains("char") || t.Contains("text") || t.Contains("clob")) return 's';
			if (t.Contains("date") || t.Contains("time")) return 'd';
			if (t.Contains("money") || t.Contains("dec") || t.Contains("numeric")) return 'm';
			if (t.Contains("real") || t.Contains("floa") || t.Contains("doub")) return 'f';
			return null;
		}

		static void WriteResult(Tokens t, string[] names, char[] types, List<object[]> rows)
		{
			var w = t.W;
			w.Write((byte)0x81); w.Write((ushort)names.Length);
			for (int i = 0; i < names.Length; i++)
			{
				w.Write(0u); w.Write((ushort)0x0001); // user type, flags: nullable
				WriteTypeInfo(w, types[i]);
				var n = names[i].Length > 128 ? names[i].Substring(0, 128) : names[i];
				w.Write(Tokens.BVarChar(n));
			}
			foreach (var row in rows)
			{
				w.Write((byte)0xD1);
				for (int i = 0; i < names.Length; i++) WriteValue(w, types[i], row[i]);
			}
		}

		static void WriteTypeInfo(BinaryWriter w, char type)
		{
			switch (type)
			{
				case 'i': w.Write((byte)0x26); w.Write((byte)4); break;
				case 'I': w.Write((byte)0x26); w.Write((byte)8); break;
				case 'b': w.Write((byte)0x68); w.Write((byte)1); break;
				case 'f': w.Write((byte)0x6D); w.Write((byte)8); break;
				case 'm': w.Write((byte)0x6E); w.Write((byte)8); break;
				case 'd': w.Write((byte)0x6F); w.Write((byte)8); break;
				default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
			}
		}

		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		static void WriteValue(BinaryWriter w, char type, object v)
		{
			if (v == null || v is DBNull) { if (type == 's') w.Write((ushort)0xFFFF); else w.Write((byte)0); return; }
			switch (type)
			{
				case 'i': w.Write((byte)4); w.Write(checked((int)ToLong(v))); break;
				case 'I': w.Write((byte)8); w.Write(ToLong(v)); break;
				case 'b': w.Write((byte)1); w.Write((byte)(ToLong(v) != 0 ? 1 : 0)); break;
				case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v, Inv)); break;
				case 'm':
					long m = (long)Math.Round(Convert.ToDecimal(v, Inv) * 10000m);
					w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)m); break;
				case 'd':
					var dt = v is string s ? DateTime.Parse(s, Inv) : Convert.ToDateTime(v, Inv);
					w.Write((byte)8); w.Write((dt.Date - new DateTime(1900, 1, 1)).Days);
					w.Write((uint)Math.Min(300 * 86400 - 1, Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3))); break;
				default:
					var b = Encoding.Unicode.GetBytes(v is double dd ? dd.ToString(Inv) : Convert.ToString(v, Inv));
					if (b.Length > 8000) Array.Resize(ref b, 8000);
					w.Write((ushort)b.Length); w.Write(b); break;
			}
		}

		static long ToLong(object v)
		{
			switch (v)
			{
				case long l: return l;
				case double d: return (long)Math.Round(d);
				case bool b: return b ? 1 : 0;
				case string s:
					if (long.TryParse(s, NumberStyles.Integer, Inv, out var l2)) return l2;
					if (bool.TryParse(s, out var b2)) return b2 ? 1 : 0;
					return (long)Math.Round(double.Parse(s, Inv));
				default: return Convert.ToInt64(v, Inv);
			}
		}

		// ---- RPC: only spIdentyfikator ----
		void Rpc(byte[] d, Tokens w)
		{
			string proc = "?";
			try
			{
				int p = SkipAllHeaders(d);
				int nl = U16(d, p); p += 2;
				if (nl == 0xFFFF) { proc = "#" + U16(d, p); p += 2; }
				else { proc = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2; }
				p += 2; // option flags
				var pars = new List<(string name, object value)>();
				while (p < d.Length && d[p] != 0xFF && d[p] != 0x80) pars.Add(ReadParam(d, ref p));
				proc = proc.Split('.').Last().Trim('[', ']');
				if (!proc.Equals("spIdentyfikator", StringComparison.OrdinalIgnoreCase))
					throw new SqlError(2812, "Could not find stored procedure '" + proc + "'.");
				object Par(string n) => pars.FirstOrDefault(x => x.name.Equals(n, StringComparison.OrdinalIgnoreCase)).value;
				string nazwa = Convert.ToString(Par("@nazwa"), Inv);
				int liczba = Convert.ToInt32(Par("@liczba") ?? 1, Inv);
				int ordinal = pars.FindIndex(x => x.name.Equals("@wynik", StringComparison.OrdinalIgnoreCase));
				int wynik = Identyfikator(nazwa, liczba);
				w.W.Write((byte)0x79); w.W.Write(0); // RETURNSTATUS 0
				if (ordinal >= 0)
				{
					w.W.Write((byte)0xAC); w.W.Write((ushort)ordinal); w.W.Write(Tokens.BVarChar(pars[ordinal].name));
					w.W.Write((byte)1); w.W.Write(0u); w.W.Write((ushort)0x0001);
					w.W.Write((byte)0x26); w.W.Write((byte)4); w.W.Write((byte)4); w.W.Write(wynik);
				}
				w.Done(0xFE, 0, 0, 0);
			}
			catch (Exception e) { Fail(w, 0xFE, ErrorNumber(e), e.Message, "RPC " + proc); }
		}

		static (string, object) ReadParam(byte[] d, ref int p)
		{
			int nlen = d[p++];
			string name = Encoding.Unicode.GetString(d, p, nlen * 2); p += nlen * 2;
			p++; // status flags
			byte type = d[p++];
			switch (type)
			{
				case 0x26: case 0x68: case 0x6D:
					{
						p++; int len = d[p++];
						object v = len == 0 ? null : type == 0x6D ? (len == 4 ? BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p))
							: len == 1 ? d[p] : len == 2 ? BitConverter.ToInt16(d, p) : len == 4 ? BitConverter.ToInt32(d, p) : (object)BitConverter.ToInt64(d, p);
						p += len; return (name, v);
					}
				case 0xA7: case 0xE7: case 0xAF: case 0xEF:
					{
						int max = U16(d, p); p += 2 + 5; // max length, collation
						var bytes = new MemoryStream();
						bool isNull;
						if (max == 0xFFFF)
						{
							isNull = BitConverter.ToUInt64(d, p) == ulong.MaxValue; p += 8;
							if (!isNull)
								for (int c; (c = BitConverter.ToInt32(d, p)) != 0; p += 4 + c) bytes.Write(d, p + 4, c);
							if (!isNull) p += 4;
						}
						else
						{
							int len = U16(d, p); p += 2; isNull = len == 0xFFFF;
							if (!isNull) { bytes.Write(d, p, len); p += len; }
						}
						var enc = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(1250);
						return (name, isNull ? null : enc.GetString(bytes.ToArray()));
					}
				default: throw new SqlError(50000, "RPC parameter type 0x" + type.ToString("X2") + " not supported by the stand-in.");
			}
		}

		// Reserves 'count' ids of table 'name' in ins_ident; returns the first. Inside the open transaction, if any.
		int Identyfikator(string name, int count)
		{
			var own = tx == null ? db.BeginTransaction(false) : null;
			try
			{
				object cur;
				using (var c = db.CreateCommand())
				{
					c.Transaction = own ?? tx;
					c.CommandText = "SELECT ido_wartosc FROM ins_ident WHERE ido_nazwa = $n";
					c.Parameters.AddWithValue("$n", name ?? "");
					cur = c.ExecuteScalar();
					if (cur == null) throw new SqlError(50000, "spIdentyfikator: brak tabeli '" + name + "' w ins_ident.");
					c.CommandText = "UPDATE ins_ident SET ido_wartosc = ido_wartosc + $l WHERE ido_nazwa = $n";
					c.Parameters.AddWithValue("$l", count);
					c.ExecuteNonQuery();
				}
				own?.Commit();
				return Convert.ToInt32(cur, Inv);
			}
			finally { own?.Dispose(); }
		}

		// ---- transaction manager request: begin / commit / rollback ----
		void TransactionRequest(byte[] d, Tokens w)
		{
			int p = SkipAllHeaders(d);
			int req = U16(d, p);
			try
			{
				if (req == 5)
				{
					if (tx != null) throw new SqlError(50000, "The stand-in does not nest transactions.");
					tx = db.BeginTransaction(false);
					txDesc = Interlocked.Increment(ref txCounter);
					w.Env(8, Tokens.BVarByte(BitConverter.GetBytes(txDesc)), new byte[] { 0 });
				}
				else if (req == 7 || req == 8)
				{
					if (tx == null)
						throw new SqlError(req == 7 ? 3902 : 3903, "The " + (req == 7 ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
					if (req == 7) tx.Commit(); else tx.Rollback();
					tx.Dispose(); tx = null;
					w.Env((byte)(req == 7 ? 9 : 10), new byte[] { 0 }, Tokens.BVarByte(BitConverter.GetBytes(txDesc)));
				}
				else throw new SqlError(50000, "Transaction manager request " + req + " not supported by the stand-in.");
				w.Done(0xFD, 0, 0, 0);
			}
			catch (Exception e) { Fail(w, 0xFD, ErrorNumber(e), e.Message, "TM request " + req); }
		}
	}
}
