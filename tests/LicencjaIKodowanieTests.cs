using System;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;
using PrzeksiegowanieKosztowWynik;
using Xunit;

namespace PrzeksiegowanieKosztow.Tests
{
	public class LicencjaIKodowanieTests
	{
		[Fact]
		public void BrakPlikuLicencjiToWersjaDemo()
		{
			Form1.demo = false;
			Assert.True(Wspolne_RALSAZA.ReadLicense(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic")));
			Assert.True(Form1.demo);
			Assert.Equal("Wersja Demonstracyjna", Form1.licnazwa);
		}

		[Fact]
		public void PlikLicencjiUszkodzonyJestOdrzucony()
		{
			string plik = Path.GetTempFileName();
			File.WriteAllText(plik, "to nie jest licencja\r\n1234\r\n");
			Okna.MsgBox("Błędny plik licencji");
			Assert.False(Wspolne_RALSAZA.ReadLicense(plik));
			Okna.Czekaj(() => true);
		}

		[Fact]
		public void LicencjaInnegoProgramuJestOdrzucona()
		{
			// poprawnie zakodowana licencja TRGTv2, ale programu nr 7 (wtyczki), nie 32
			string[] linie = { "TRGTv2" + "0007" + "0100", "31122030" + "00001", "00" + "526-104-08-28", "Firma Przykładowa", "MASTER", "31122030SERWIS", "0001HASLO" };
			string plik = Path.GetTempFileName();
			File.WriteAllLines(plik, Array.ConvertAll(linie, KodujLinie), Encoding.GetEncoding(1250));
			Okna.MsgBox("Błędny plik licencji");
			Assert.False(Wspolne_RALSAZA.ReadLicense(plik));
			Okna.Czekaj(() => true);
		}

		static string KodujLinie(string s)
		{
			const int baza = 65;
			var sb = new StringBuilder();
			sb.Append(Strings.Chr(baza)).Append(Strings.Chr(baza + s.Length / 100)).Append(Strings.Chr(baza + s.Length % 10)).Append(Strings.Chr(baza + s.Length / 10 % 10));
			foreach (char c in s)
				sb.Append(Strings.Chr(Strings.Asc(c) + 32)).Append(' ');
			return sb.ToString();
		}

		[Fact]
		public void ParametryWtyczkiPrzechodzaPrzezKodowanie()
		{
			string haslo = "Hasło-żółw" + Strings.Chr(254);
			string kodowane = Wspolne_RALSAZA.PassCode(haslo);
			Assert.Equal(haslo, Wspolne_RALSAZA.PassDeCode(kodowane));

			string parametry = "0" + Strings.Chr(254) + "1" + Strings.Chr(254) + "Łukasiewicz Żaneta" + Strings.Chr(254) + kodowane + Strings.Chr(254);
			string hex = Wspolne_RALSAZA.Str2Hex(parametry);
			Assert.Matches("^[0-9A-F]+$", hex);
			Assert.Equal(parametry, Wspolne_RALSAZA.Hex2Str(hex));
			Assert.Equal("", Wspolne_RALSAZA.Hex2Str("XYZ"));
		}
	}
}
