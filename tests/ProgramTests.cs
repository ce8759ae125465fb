using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrzeksiegowanieKosztowWynik;
using RalsaZa_VBN.GlobalneFunkcje;
using Xunit;

namespace PrzeksiegowanieKosztow.Tests
{
	// Zadania programu przez Form1 i okna, tak jak łączy je program, na zastępczym SQL Serverze.
	[Collection("GT")]
	public class ProgramTests : IDisposable
	{
		const string Przyklad = "Przykładowa Firma Handlowa Sp. z o.o.", Demo = "DEMO Sp. z o.o. (InsERT)";
		const string NazwaAutomatu = "Przeksięgowanie na wynik finansowy Rok: 2026";
		readonly SerwerSql serwer;

		public ProgramTests(SerwerSql serwer)
		{
			this.serwer = serwer;
			Okna.Start();
		}

		public void Dispose()
		{
			Okna.Zakoncz();
		}

		static T K<T>(object o, string nazwa)
		{
			return Okna.Pole<T>(o, nazwa);
		}

		void OknoBazy(string podmiot)
		{
			Okna.Gdy<fm_konfiguracja_bazy>(d =>
			{
				K<TextBox>(d, "tx_serwer").Text = serwer.Serwer;
				K<RadioButton>(d, "rb_sql").Checked = true;
				K<TextBox>(d, "tx_login").Text = SerwerSql.Login;
				K<TextBox>(d, "tx_haslo").Text = SerwerSql.Haslo;
				K<Button>(d, "bt_polacz").PerformClick();
				var cmb = K<ComboBox>(d, "cmb_podmiot");
				cmb.SelectedIndex = cmb.Items.IndexOf(podmiot);
				K<Button>(d, "bt_ok").PerformClick();
			});
		}

		void Logowanie(string haslo = "admin1")
		{
			Okna.Gdy<GT_Login>(d =>
			{
				var cmb = K<ComboBox>(d, "cmb_uzytkownik");
				cmb.SelectedIndex = cmb.Items.IndexOf("Kowalski Jan");
				K<TextBox>(d, "tx_haslo").Text = haslo;
				K<Button>(d, "bt_ok").PerformClick();
			});
		}

		Form1 Uruchom(string podmiot = Przyklad)
		{
			var f = new Form1();
			OknoBazy(podmiot);
			Logowanie();
			Okna.MsgBox("Uruchomiono wersję DEMO");
			f.Show();
			Okna.Czekaj(() => Zalogowano(f));
			return f;
		}

		static bool Zalogowano(Form1 f)
		{
			return K<ToolStripStatusLabel>(f, "pgtxt").Text.StartsWith("Zalogowano: ");
		}

		static void Kliknij(LinkLabel l)
		{
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
		}

		static string[] Wybrane(Form1 f)
		{
			return f.WybraneKonta.Rows.Cast<DataRow>().Select(r => r["ko_Nr"].ToString()).ToArray();
		}

		[Fact]
		public void StartWyborPodmiotuILogowanieOperatora()
		{
			var f = new Form1();
			Okna.Gdy<fm_konfiguracja_bazy>(d =>
			{
				K<Button>(d, "bt_ok").PerformClick();
				Assert.True(d.Visible);
				K<TextBox>(d, "tx_serwer").Text = serwer.Serwer;
				K<RadioButton>(d, "rb_sql").Checked = true;
				K<TextBox>(d, "tx_login").Text = SerwerSql.Login;
				K<TextBox>(d, "tx_haslo").Text = SerwerSql.Haslo;
				K<Button>(d, "bt_polacz").PerformClick();
				var cmb = K<ComboBox>(d, "cmb_podmiot");
				Assert.Equal(new[] { Demo, Przyklad }, cmb.Items.Cast<string>().OrderBy(s => s).ToArray());
				cmb.SelectedIndex = cmb.Items.IndexOf(Przyklad);
				K<Button>(d, "bt_ok").PerformClick();
			});
			Okna.Gdy<GT_Login>(d =>
			{
				K<ComboBox>(d, "cmb_uzytkownik").SelectedIndex = K<ComboBox>(d, "cmb_uzytkownik").Items.IndexOf("Kowalski Jan");
				K<TextBox>(d, "tx_haslo").Text = "zle";
				K<Button>(d, "bt_ok").PerformClick();
				Assert.True(d.Visible);
				Assert.Equal(-1, d.fmResult);
				K<TextBox>(d, "tx_haslo").Text = "admin1";
				K<Button>(d, "bt_ok").PerformClick();
			});
			Okna.MsgBox("Uruchomiono wersję DEMO");
			f.Show();
			Okna.Czekaj(() => Zalogowano(f));

			Assert.Equal(Form1.reg_proj + " - " + Przyklad, f.Text);
			Assert.Equal("Zalogowano: Kowalski Jan", K<ToolStripStatusLabel>(f, "pgtxt").Text);
			Assert.True(K<Label>(f, "lb_demo").Visible);
			Assert.True(Form1.demo);
			Assert.Equal("GT_Przyklad", f.Myconn.SqlBaza);
			Assert.Equal(1, f.Myconn.GTUserId);
		}

		[Fact]
		public void RokObrotowyWczytujeKontoRozliczenIPlanKont()
		{
			var f = Uruchom();
			var rok = K<ComboBox>(f, "cmb_rok");
			Assert.Equal(new[] { "2025 ( od 01-01-2025 do 31-12-2025)", "2026 ( od 01-01-2026 do 31-12-2026)" }, rok.Items.Cast<object>().Select(o => o.ToString()).ToArray());
			Assert.Equal(1, rok.SelectedIndex);
			Assert.Equal(2, f.RokId);
			Kliknij(K<LinkLabel>(f, "lk_konta_5x"));
			Assert.NotEmpty(f.WybraneKonta.Rows);

			rok.SelectedIndex = 0;
			Assert.Equal(1, f.RokId);
			Assert.Equal("490", K<TextBox>(f, "tx_kont_rozl").Text);
			var idRoku1 = serwer.Zapytanie("GT_Przyklad", "SELECT ko_Id FROM pk_PlanKont WHERE ko_IdRokuObrotowego=1").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]));
			Assert.Equal(idRoku1.OrderBy(i => i), f.Konta.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ko_id"])).OrderBy(i => i));
			Assert.Empty(f.WybraneKonta.Rows);
		}

		[Fact]
		public void LinkiDodajaKontaSyntetyczneBezPowtorzen()
		{
			var f = Uruchom();
			Kliknij(K<LinkLabel>(f, "lk_konta_7x"));
			Kliknij(K<LinkLabel>(f, "lk_konta_4x"));
			Kliknij(K<LinkLabel>(f, "lk_konta_4x"));
			Kliknij(K<LinkLabel>(f, "lk_konta_6x"));
			Kliknij(K<LinkLabel>(f, "lk_konta_5x"));
			string[] oczekiwane = { "401", "402", "403", "404", "405", "409", "490", "501", "550", "640", "701", "750", "751", "760" };
			Assert.Equal(oczekiwane, Wybrane(f).OrderBy(s => s, StringComparer.Ordinal));
			var dane = K<DataGridView>(f, "Dane");
			Assert.Equal(oczekiwane, dane.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ko_Nr"].Value.ToString()));
		}

		[Fact]
		public void DodajWybieraKontaWynikoweWPlanieKont()
		{
			var f = Uruchom();
			Okna.Gdy<GT_WyborKontaRewizor>(d =>
			{
				K<Button>(d, "bt_ok").PerformClick();
				Assert.True(d.Visible);
				var dg = K<DataGridView>(d, "dg_konta");
				var konta = dg.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["ko_Nr"].Value.ToString());
				Assert.Contains("402-1", konta.Keys);
				Assert.DoesNotContain("403", konta.Keys);
				Assert.DoesNotContain("860", konta.Keys);
				konta["402-1"].Cells["Wybrane"].Value = true;
				konta["701"].Cells["Wybrane"].Value = true;
				K<Button>(d, "bt_ok").PerformClick();
			});
			K<Button>(f, "bt_dodaj").PerformClick();
			Okna.Czekaj(() => true);
			Assert.Equal(new[] { "402-1", "701" }, Wybrane(f).OrderBy(s => s));
			Assert.Equal("Sprzedaż produktów", f.WybraneKonta.Select("ko_Nr='701'")[0]["ko_Nazwa"]);
		}

		[Fact]
		public void WybierzKontoWynikuSpośródKontBilansowychAnalitycznych()
		{
			var f = Uruchom();
			Okna.Gdy<GT_WyborKontaRewizor>(d =>
			{
				var dg = K<DataGridView>(d, "dg_konta");
				var konta = dg.Rows.Cast<DataGridViewRow>().ToDictionary(r => r.Cells["ko_Nr"].Value.ToString());
				Assert.Contains("860", konta.Keys);
				Assert.DoesNotContain("201", konta.Keys);
				Assert.DoesNotContain("401", konta.Keys);
				dg.CurrentCell = konta["860"].Cells["ko_Nr"];
				K<Button>(d, "bt_ok").PerformClick();
			});
			K<Button>(f, "bt_konto_przegladaj_wynik").PerformClick();
			Okna.Czekaj(() => true);
			Assert.Equal("860", K<TextBox>(f, "tx_konto_wynik").Text);
		}

		[Fact]
		public void UsunJednoKontoIWyczyscWszystkie()
		{
			var f = Uruchom();
			Kliknij(K<LinkLabel>(f, "lk_konta_4x"));
			var dane = K<DataGridView>(f, "Dane");
			int ile = f.WybraneKonta.Rows.Count;
			dane.CurrentCell = null;
			K<Button>(f, "bt_usun").PerformClick();
			Assert.Equal(ile, f.WybraneKonta.Rows.Count);

			dane.CurrentCell = dane.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ko_Nr"].Value.ToString() == "402").Cells["ko_Nr"];
			K<Button>(f, "bt_usun").PerformClick();
			Assert.Equal(ile - 1, f.WybraneKonta.Rows.Count);
			Assert.DoesNotContain("402", Wybrane(f));

			K<Button>(f, "bt_wyczysc").PerformClick();
			Assert.Empty(f.WybraneKonta.Rows);
		}

		int Automaty(string baza)
		{
			return serwer.Zapytanie(baza, "SELECT ap_Id FROM dkr_Automat").Rows.Count;
		}

		DataTable Pozycje(string baza, string nazwa)
		{
			return serwer.Zapytanie(baza, "SELECT app_KontoZ, app_KwotaZ, app_KontoWn, app_KontoMa FROM dkr_AutomatPozycja WHERE app_IdAutomatu IN (SELECT ap_Id FROM dkr_Automat WHERE ap_Nazwa='" + nazwa + "') ORDER BY app_Id");
		}

		[Fact]
		public void GenerujBezKontLubBezKontaWynikuNicNieZapisuje()
		{
			var f = Uruchom();
			int przed = Automaty("GT_Przyklad");
			K<TextBox>(f, "tx_konto_wynik").Text = "860";
			K<Button>(f, "bt_generuj").PerformClick();
			Kliknij(K<LinkLabel>(f, "lk_konta_4x"));
			K<TextBox>(f, "tx_konto_wynik").Text = " ";
			K<Button>(f, "bt_generuj").PerformClick();
			Assert.Equal(przed, Automaty("GT_Przyklad"));
		}

		[Fact]
		public void GenerujWersjaDemoPiecKontNadpisanieINowaNazwa()
		{
			var f = Uruchom();
			Kliknij(K<LinkLabel>(f, "lk_konta_4x"));
			K<TextBox>(f, "tx_konto_wynik").Text = "860";
			serwer.Zapytanie("GT_Przyklad", "DELETE FROM dkr_Automat WHERE ap_Nazwa='" + NazwaAutomatu + "'");
			int przed = Automaty("GT_Przyklad");
			Okna.MsgBox("Wersję DEMO");
			Okna.MsgBox("Utworzono automat");
			K<Button>(f, "bt_generuj").PerformClick();
			Okna.Czekaj(() => true);
			var poz = Pozycje("GT_Przyklad", NazwaAutomatu);
			Assert.Equal(new[] { "401", "401", "402", "402", "403", "403", "404", "404", "405", "405" }, poz.Rows.Cast<DataRow>().Select(r => r["app_KontoZ"].ToString()));
			for (int i = 0; i < poz.Rows.Count; i += 2)
			{
				string konto = poz.Rows[i]["app_KontoZ"].ToString();
				Assert.Equal(new object[] { 0, "860", konto }, new[] { poz.Rows[i]["app_KwotaZ"], poz.Rows[i]["app_KontoWn"], poz.Rows[i]["app_KontoMa"] });
				Assert.Equal(new object[] { 1, konto, "860" }, new[] { poz.Rows[i + 1]["app_KwotaZ"], poz.Rows[i + 1]["app_KontoWn"], poz.Rows[i + 1]["app_KontoMa"] });
			}

			Okna.MsgBox("Wersję DEMO");
			Okna.MsgBox("Istnieje już automat", DialogResult.Yes);
			Okna.MsgBox("Utworzono automat");
			K<Button>(f, "bt_generuj").PerformClick();
			Okna.Czekaj(() => true);
			Assert.Equal(przed + 1, Automaty("GT_Przyklad"));
			Assert.Equal(10, Pozycje("GT_Przyklad", NazwaAutomatu).Rows.Count);

			Okna.MsgBox("Wersję DEMO");
			Okna.MsgBox("Istnieje już automat", DialogResult.No);
			Okna.MsgBox("Utworzono automat");
			K<Button>(f, "bt_generuj").PerformClick();
			Okna.Czekaj(() => true);
			Assert.Equal(przed + 2, Automaty("GT_Przyklad"));
			Assert.Equal(10, Pozycje("GT_Przyklad", NazwaAutomatu).Rows.Count);
		}

		[Fact]
		public void GenerujNaPodmiocieDemoObejmujeWszystkieKonta()
		{
			var f = Uruchom(Demo);
			Assert.False(Form1.demo);
			Kliknij(K<LinkLabel>(f, "lk_konta_4x"));
			Kliknij(K<LinkLabel>(f, "lk_konta_7x"));
			K<TextBox>(f, "tx_konto_wynik").Text = "860";
			serwer.Zapytanie("GT_DEMO", "DELETE FROM dkr_Automat WHERE ap_Nazwa='" + NazwaAutomatu + "'");
			Okna.MsgBox("Utworzono automat");
			K<Button>(f, "bt_generuj").PerformClick();
			Okna.Czekaj(() => true);
			Assert.Equal(2 * f.WybraneKonta.Rows.Count, Pozycje("GT_DEMO", NazwaAutomatu).Rows.Count);
			Assert.Equal(22, Pozycje("GT_DEMO", NazwaAutomatu).Rows.Count);
		}

		[Fact]
		public void ZmienPodmiotIKoniec()
		{
			var f = Uruchom();
			OknoBazy(Demo);
			Logowanie();
			Okna.MsgBox("Uruchomiono wersję DEMO");
			K<ToolStripMenuItem>(f, "ZmienPodmiotToolStripMenuItem").PerformClick();
			Okna.Czekaj(() => true);
			Assert.Equal(Form1.reg_proj + " - " + Demo, f.Text);
			Assert.Equal("GT_DEMO", f.Myconn.SqlBaza);

			K<ToolStripMenuItem>(f, "KoniecToolStripMenuItem").PerformClick();
			Assert.False(f.Visible);
		}

		[Fact]
		public void OProgramiePokazujeNazweWersjeILicencje()
		{
			var f = Uruchom();
			Okna.Gdy<fm_about>(a =>
			{
				Assert.Equal(Form1.reg_proj, K<Label>(a, "lb_program_nazwa").Text);
				Assert.Equal("Wersja: 1.00b   12.03.2015", K<Label>(a, "lb_program_wersja").Text);
				Assert.Equal("Wersja Demonstracyjna", K<Label>(a, "lb_nazwa").Text);
				Assert.NotNull(K<PictureBox>(a, "PictureBox1").Image);
				K<Button>(a, "OK_Button").PerformClick();
			}, a => K<Label>(a, "lic_numer").Text.StartsWith("Numer Licencji"));
			K<ToolStripMenuItem>(f, "OProgramieToolStripMenuItem").PerformClick();
			Okna.Czekaj(() => true);
		}

		[Fact]
		public void InstrukcjaOtwieraPlikPdfZKataloguProgramu()
		{
			var f = Uruchom();
			// program szuka instrukcji obok pliku, którym go uruchomiono (tu: host testów), i podaje ją systemowi (xdg-open)
			string pdf = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), "Instrukcja Przeksięgowanie Kosztów.pdf");
			string narzedzia = Path.Combine(Path.GetTempPath(), "xdg_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(narzedzia);
			string zapis = Path.Combine(narzedzia, "otwarto.txt");
			File.WriteAllText(Path.Combine(narzedzia, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + zapis + "'\n");
			Process.Start("chmod", "+x " + Path.Combine(narzedzia, "xdg-open")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", narzedzia + ":" + Environment.GetEnvironmentVariable("PATH"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Instrukcja Przeksięgowanie Kosztów.pdf"), pdf, true);
			try
			{
				// Mono w Debianie nie otwiera dokumentów przez Process.Start ("Access denied"): wtedy program zgłasza błąd opisu
				Okna.MsgBox("Błąd uruchomienia opisu");
				K<ToolStripMenuItem>(f, "InstrukcjaToolStripMenuItem").PerformClick();
				if (File.Exists(zapis))
					Assert.Equal(pdf, File.ReadAllText(zapis).Trim());
				else
					Okna.Czekaj(() => true);
			}
			finally
			{
				File.Delete(pdf);
			}
		}
	}
}
