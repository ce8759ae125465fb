using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using PrzeksiegowanieKosztowWynik;
using Xunit;

namespace PrzeksiegowanieKosztow.Tests
{
	// Reguły, na których stoją zadania: identyfikatory z ins_ident, sprawdzenie NIP podmiotu, wybór opcji.
	[Collection("GT")]
	public class RegulyTests : IDisposable
	{
		readonly SerwerSql serwer;

		public RegulyTests(SerwerSql serwer)
		{
			this.serwer = serwer;
			Okna.Start();
		}

		public void Dispose()
		{
			Okna.Zakoncz();
		}

		[Fact]
		public void IdentyfikatoryZInsIdentWTransakcji()
		{
			using (var conn = new SqlConnection(serwer.Polaczenie("GT_DEMO")))
			{
				conn.Open();
				var trans = conn.BeginTransaction();
				int pierwszy = Wspolne_RALSAZA.tbl_insIdent_max_id(conn, "dkr_AutomatPozycja", 4, trans);
				Assert.True(pierwszy > 0);
				trans.Rollback();

				trans = conn.BeginTransaction();
				Assert.Equal(pierwszy, Wspolne_RALSAZA.tbl_insIdent_max_id(conn, "dkr_AutomatPozycja", 4, trans));
				string nowa = "tab_" + Guid.NewGuid().ToString("N").Substring(0, 8);
				Assert.Equal(1, Wspolne_RALSAZA.tbl_insIdent_max_id(conn, nowa, 2, trans));
				trans.Commit();

				Assert.Equal(pierwszy + 4, Wspolne_RALSAZA.tbl_insIdent_max_id(conn, "dkr_AutomatPozycja", 1));
				Assert.Equal(3, Wspolne_RALSAZA.tbl_insIdent_max_id(conn, nowa, 1));
			}
		}

		[Fact]
		public void SprawdzNipPodmiotu()
		{
			using (var conn = new SqlConnection(serwer.Polaczenie("GT_Przyklad")))
			{
				Assert.False(Wspolne_RALSAZA.SprawdzNip(conn, "111-11-11-111"));
				Assert.True(Wspolne_RALSAZA.SprawdzNip(conn, "111-11-11-111, 525 000 12 33"));
				Assert.True(Wspolne_RALSAZA.SprawdzNip(conn, "5250001233", true));
				Assert.False(Wspolne_RALSAZA.SprawdzNip(conn, "7771234567", true));
			}
		}

		[Fact]
		public void WyborOpcjiPrzezLinkIOkno()
		{
			var link = new LinkLabel { Text = "Rodzaje kont" };
			var wybor = new Wybor_Opcji();
			var opcje = new[]
			{
				new Wybor_Opcji.StrDaneOpcjiPozycje { OpcId = 1, OpcNazwa = "Koszty" },
				new Wybor_Opcji.StrDaneOpcjiPozycje { OpcId = 2, OpcNazwa = "Przychody" },
				new Wybor_Opcji.StrDaneOpcjiPozycje { OpcId = 3, OpcNazwa = "Bilansowe" }
			};
			Assert.True(wybor.Init(link, "Rodzaje kont", opcje, true));
			Assert.Equal("(dowolna)", link.Text);
			Assert.True(wybor.IsDowolneChecked);

			Okna.Gdy<fm_wybor_opcji>(f =>
			{
				var lista = Okna.Pole<CheckedListBox>(f, "chl_opcje");
				Assert.True(lista.GetItemChecked(0));
				lista.SetItemChecked(1, true);
				lista.SetItemChecked(3, true);
				Assert.False(lista.GetItemChecked(0));
				Okna.Pole<Button>(f, "bt_ok").PerformClick();
			});
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
			Okna.Czekaj(() => true);
			Assert.Equal(new[] { 1, 3 }, wybor.ZaznaczoneID);
			Assert.Equal("1, 3", wybor.ZaznaczoneIdSQLStr);
			Assert.Equal("Koszty, Bilansowe", link.Text);
			Assert.False(wybor.IsDowolneChecked);

			wybor.Zakoncz();
			Assert.Equal("Rodzaje kont", link.Text);
		}
	}
}
