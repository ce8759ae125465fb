using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrzeksiegowanieKosztow.Tests
{
	// The SQL Server stand-in (stubs/SqlServer) on a free port with a fresh data folder, once for the tests.
	public class SerwerSql : IDisposable
	{
		public const string Login = "sa", Haslo = "Haslo123";
		public readonly string Serwer;
		readonly Process proces;
		readonly string katalog = Path.Combine(Path.GetTempPath(), "gtdane_" + Guid.NewGuid().ToString("N"));

		public SerwerSql()
		{
			string dll = Path.Combine(Repo.Katalog, "stubs", "SqlServer", "bin", Repo.Konfiguracja, "net10.0", "SqlServer.dll");
			proces = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --port 0 --data \"" + katalog + "\" --login " + Login + " --password " + Haslo) { UseShellExecute = false, RedirectStandardOutput = true });
			string linia = proces.StandardOutput.ReadLine() ?? "";
			Assert.Contains("listening on 127.0.0.1:", linia);
			Serwer = "127.0.0.1," + linia.Substring(linia.LastIndexOf(':') + 1).Trim();
		}

		public string Polaczenie(string baza)
		{
			return "server=" + Serwer + ";uid=" + Login + ";pwd=" + Haslo + ";Connection Timeout=0;database=" + baza;
		}

		public DataTable Zapytanie(string baza, string sql)
		{
			var dt = new DataTable();
			using (var a = new SqlDataAdapter(sql, Polaczenie(baza)))
				a.Fill(dt);
			return dt;
		}

		public void Dispose()
		{
			try { proces.Kill(); proces.WaitForExit(5000); } catch (Exception) { }
			try { Directory.Delete(katalog, true); } catch (Exception) { }
		}
	}

	[CollectionDefinition("GT")]
	public class KolekcjaGT : ICollectionFixture<SerwerSql> { }

	public static class Repo
	{
		public static string Konfiguracja
		{
			get { return new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name; }
		}

		public static string Katalog
		{
			get
			{
				var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
				while (!File.Exists(Path.Combine(d.FullName, "PrzeksiegowanieKosztow.slnx")))
					d = d.Parent;
				return d.FullName;
			}
		}
	}

	// Answers the modal windows one after another: a WinForms timer on the test's thread ticks inside their loops.
	public static class Okna
	{
		static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> kroki = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		[ThreadStatic]
		static System.Windows.Forms.Timer zegar;
		public static readonly List<string> Komunikaty = new List<string>();
		static Exception blad;
		static DateTime termin = DateTime.MaxValue;
		static readonly HashSet<Form> obsluzone = new HashSet<Form>();

		public static void Gdy<T>(Action<T> akcja, Func<T, bool> warunek = null) where T : Form
		{
			kroki.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T && (warunek == null || warunek((T)f)), f => akcja((T)f)));
			Start();
		}

		// A MsgBox (Mono's MessageBoxForm) whose text holds the given words, answered with the given result.
		public static void MsgBox(string zawiera, DialogResult odpowiedz = DialogResult.OK)
		{
			kroki.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
				f => f.GetType().Name == "MessageBoxForm" && Tekst(f).Contains(zawiera),
				f => f.DialogResult = odpowiedz));
			Start();
		}

		public static string Tekst(Form f)
		{
			var pole = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return pole == null ? f.Text : Convert.ToString(pole.GetValue(f));
		}

		public static void Start()
		{
			termin = kroki.Count > 0 ? DateTime.Now.AddSeconds(30) : DateTime.MaxValue;
			if (zegar != null) return;
			zegar = new System.Windows.Forms.Timer { Interval = 50 };
			zegar.Tick += (s, e) =>
			{
				if (DateTime.Now > termin && blad == null)
				{
					// nikt nie odpowiedział na okno: zamyka wszystkie, żeby test się skończył
					blad = new TimeoutException("Okna: " + string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ": " + Tekst(f))) + "; komunikaty: " + string.Join(" | ", Komunikaty));
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
						f.Close();
					return;
				}
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => !obsluzone.Contains(o)).ToList())
				{
					if (f.GetType().Name == "MessageBoxForm" && !Komunikaty.Contains(Tekst(f)))
						Komunikaty.Add(Tekst(f));
					if (f.GetType().Name == "MessageBoxForm" && f.Visible && (kroki.Count == 0 || !kroki.Peek().Key(f)))
					{
						// komunikat, którego test nie przewidział: zamyka go, test kończy się błędem
						blad = blad ?? new Exception("Nieoczekiwany komunikat: " + Tekst(f));
						f.Close();
						continue;
					}
					if (kroki.Count > 0 && f.Visible && f.IsHandleCreated && kroki.Peek().Key(f))
					{
						var akcja = kroki.Dequeue().Value;
						obsluzone.Add(f);
						f.BeginInvoke((Action)(() => { try { akcja(f); } catch (Exception ex) { blad = ex; f.Close(); } }));
						return;
					}
				}
			};
			zegar.Start();
		}

		// Pumps the messages until the condition holds and every expected window was answered.
		public static void Czekaj(Func<bool> warunek, int sekundy = 30)
		{
			termin = DateTime.Now.AddSeconds(sekundy);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
				if (blad != null || DateTime.Now > termin)
				{
					var b = blad;
					Zakoncz();
					if (b != null) throw new Exception("Błąd w oknie", b);
					throw new TimeoutException("Nie doczekano się; komunikaty: " + string.Join(" | ", Komunikaty));
				}
			}
			while (!(warunek() && kroki.Count == 0));
			termin = DateTime.MaxValue;
		}

		public static void Zakoncz()
		{
			kroki.Clear();
			blad = null;
			termin = DateTime.MaxValue;
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Close();
			Application.DoEvents();
		}

		// A control or field that the designer keeps behind an internal property.
		public static T Pole<T>(object obiekt, string nazwa)
		{
			var t = obiekt.GetType();
			const BindingFlags bf = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
			var p = t.GetProperty(nazwa, bf);
			return (T)(p != null ? p.GetValue(obiekt) : t.GetField(nazwa, bf).GetValue(obiekt));
		}
	}
}
