// Stand-in for the podmiot's Microsoft SQL Server (TDS for SqlClient, data in SQLite); not part of the product.
// dotnet SqlServer.dll --port <n> --data <folder> --login <login> --password <password>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	static class Program
	{
		public static string DataDir = "./gtdata", Login = "sa", Password = "Haslo123";

		static int Main(string[] args)
		{
			int port = 14330;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--port": port = int.Parse(args[i + 1]); break;
					case "--data": DataDir = args[i + 1]; break;
					case "--login": Login = args[i + 1]; break;
					case "--password": Password = args[i + 1]; break;
					default: Console.Error.WriteLine("Unknown option " + args[i]); return 2;
				}
			}
			System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
			DataDir = Path.GetFullPath(DataDir);
			Directory.CreateDirectory(DataDir);
			CreateDatabases();

			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			Console.Out.Flush();
			int spid = 51;
			while (true)
			{
				var client = listener.AcceptTcpClient();
				client.NoDelay = true;
				var session = new TdsSession(client, spid++);
				new Thread(session.Run) { IsBackground = true }.Start();
			}
		}

		// data/<database>.sql beside the dll -> <DataDir>/<database>.sqlite, once.
		static void CreateDatabases()
		{
			var src = Path.Combine(AppContext.BaseDirectory, "data");
			if (!Directory.Exists(src)) return;
			foreach (var sql in Directory.GetFiles(src, "*.sql"))
			{
				var target = Path.Combine(DataDir, Path.GetFileNameWithoutExtension(sql) + ".sqlite");
				if (File.Exists(target)) continue;
				try
				{
					using (var c = Open(target))
					using (var tx = c.BeginTransaction())
					using (var cmd = c.CreateCommand())
					{
						cmd.Transaction = tx;
						cmd.CommandText = File.ReadAllText(sql);
						cmd.ExecuteNonQuery();
						tx.Commit();
					}
				}
				catch
				{
					SqliteConnection.ClearAllPools();
					File.Delete(target);
					throw;
				}
			}
		}

		public static List<string> Databases() =>
			Directory.GetFiles(DataDir, "*.sqlite").Select(Path.GetFileNameWithoutExtension).OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList();

		public static SqliteConnection Open(string file)
		{
			var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 30 }.ToString());
			c.Open();
			using (var cmd = c.CreateCommand())
			{
				cmd.CommandText = file == ":memory:" ? "PRAGMA busy_timeout=30000;" : "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000;";
				cmd.ExecuteNonQuery();
			}
			return c;
		}
	}
}
