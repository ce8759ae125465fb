using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using PrzeksięgowanieKosztow_COM;
using RalsaZa_VBN.GlobalneFunkcje;
using Xunit;

namespace PrzeksiegowanieKosztow.Tests
{
	// Wtyczka Rewizora GT uruchamiana przez zastępczy Rewizor (stubs/RewizorGT), jak robi to Rewizor.
	[Collection("GT")]
	public class WtyczkaTests : IDisposable
	{
		readonly SerwerSql serwer;

		public WtyczkaTests(SerwerSql serwer)
		{
			this.serwer = serwer;
			Okna.Start();
			Zamknij();
		}

		public void Dispose()
		{
			Zamknij();
			Okna.Zakoncz();
		}

		// Programy uruchomione przez wtyczkę: mono-sgen …/PrzeksiegowanieKosztowWynik.exe <parametr>
		static string[][] Programy()
		{
			return Directory.GetDirectories("/proc").Select(d => Path.Combine(d, "cmdline"))
				.Select(f => { try { return File.ReadAllText(f).Split('\0'); } catch (Exception) { return new string[0]; } })
				.Where(a => a.Any(x => x.EndsWith("PrzeksiegowanieKosztowWynik.exe"))).ToArray();
		}

		static void Zamknij()
		{
			Process.Start("pkill", "-f PrzeksiegowanieKosztowWynik.exe").WaitForExit();
		}

		static bool InitCom(fm_konfiguracja_bazy d, string parametr)
		{
			return (bool)typeof(fm_konfiguracja_bazy).GetMethod("InitCom", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { parametr });
		}

		[Fact]
		public void WykonajUruchamiaProgramJakoOperatorNaPodmiocieRewizora()
		{
			var wyjscie = new StringWriter();
			var konsola = Console.Out;
			Console.SetOut(wyjscie);
			try
			{
				Assert.Equal(0, RewizorGT.Program.Main(new[] { serwer.Serwer, "GT_DEMO", SerwerSql.Login, SerwerSql.Haslo, "KSIEGOWA" }));
			}
			finally
			{
				Console.SetOut(konsola);
			}
			Okna.Czekaj(() => true);
			Assert.Contains(new PrzeksiegowanieKosztowClass().Nazwa, wyjscie.ToString());

			string[] program = null;
			var sw = Stopwatch.StartNew();
			while (program == null && sw.Elapsed.TotalSeconds < 20)
			{
				program = Programy().FirstOrDefault();
				System.Threading.Thread.Sleep(100);
			}
			Assert.NotNull(program);
			string parametr = program.Single(a => a.EndsWith("TzG3"));

			var d = new fm_konfiguracja_bazy();
			Assert.True(InitCom(d, parametr));
			Assert.True(d.com_dll && d.fmResult);
			Assert.Equal(2, d.com_GTUserID);
			Assert.Equal("Nowak Anna", d.com_GTUserNazwiskoImie);
			Assert.Equal("ksiegowa1", d.com_GTUserPasswd);
			Assert.Equal(new[] { "GT_DEMO", serwer.Serwer, SerwerSql.Login, SerwerSql.Haslo }, new[] { d.SQLWybranaBaza, d.SQLServerNazwa, d.SQLServerLogin, d.SQLServerHaslo });
			Assert.False(d.SQLServerWinAuth);
			Assert.Equal("DEMO Sp. z o.o. (InsERT)", d.SQLWybranyPodmiot);
		}

		[Fact]
		public void NieznanyOperatorNieUruchamiaProgramu()
		{
			Okna.MsgBox("Brak podanego użytkownika");
			Okna.MsgBox("uruchomienia połączenia z bazą");
			RewizorGT.Program.Main(new[] { serwer.Serwer, "GT_Przyklad", SerwerSql.Login, SerwerSql.Haslo, "NIKT" });
			Okna.Czekaj(() => true);
			System.Threading.Thread.Sleep(1000);
			Assert.Empty(Programy());
		}

		[Fact]
		public void UszkodzonyParametrUruchomieniaJestOdrzucony()
		{
			Okna.MsgBox("Błędny parametr uruchomienia");
			Assert.False(InitCom(new fm_konfiguracja_bazy(), "ABCDTzG3"));
			Okna.Czekaj(() => true);
		}

		[Fact]
		public void UstawieniaWRejestrzeZapisaneIDomyslne()
		{
			string projekt = "Test_" + Guid.NewGuid().ToString("N");
			var ustawienia = new RegistryConfiguration(projekt);
			try
			{
				Assert.True(ustawienia.WriteRegConfigKey("Serwer", "127.0.0.1,14330"));
				Assert.Equal("127.0.0.1,14330", ustawienia.ReadRegConfigKey("Serwer", "brak"));
				Assert.Equal("domyślna", ustawienia.ReadRegConfigKey("Podmiot", "domyślna"));
				Assert.Equal("domyślna", ustawienia.ReadRegConfigKey("Podmiot", "inna"));
				Assert.Equal(7, ustawienia.ReadRegConfigKey("Liczba", 7));
				Assert.Equal(7, ustawienia.ReadRegConfigKey("Liczba", 9));
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(@"Software\GET IT\" + projekt, false);
			}
		}
	}
}
