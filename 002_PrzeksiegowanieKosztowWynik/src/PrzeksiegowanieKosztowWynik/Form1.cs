using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.IO;
using System.Windows.Forms;
using RalsaZa_VBN.GlobalneFunkcje;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data.SqlClient;

namespace PrzeksiegowanieKosztowWynik
{

	//
	//   Program jest wykorzystywany do generowania automatu przeksięgowań
	//   wybranych kont (4xx, 5xx, 6xx, 7xx) na konto wyniku finansowego.
	//
	// Konto rozliczeń kosztów jest pobierane z parametrów Rewizora dla wybranego roku.
	// Każde wybrane konto otrzymuje dwie pozycje automatu (Wn i Ma) ze wszystkimi analitykami.

	public partial class Form1
	{
		public Form1() : base()
		{
			Shown += new System.EventHandler(Form1_Shown);
			this.inited = false;
			WybraneKonta = new DataTable();
			Konta = new DataTable();
			LataObrotowe = new DataTable();
			this.RokId = -1;

			//This call is required by the Windows Form Designer.
			this.InitializeComponent();

		}
		public const string Reg_Proj_XML = "PrzeksiegowanieKosztowWynik";
		public static string reg_proj = "Przeksięgowanie kosztów/przychodów na wynik dla Rew GT";
		public static string Reg_Proj_Wersja = "1.00b   12.03.2015";
		public static string oknip = "111-11-11-111";
		public static string licnazwa = "Wersja Demonstracyjna";
		public static bool demo = false;
		public static DateTime DemoData = Conversions.ToDate("2013/10/17");
		public static int Licencja_Numer = 0;
		public static int WersjaUprawenien = 100;
		public static DateTime Data_Waznosci_Hasla;
		public static bool SerwisInsert = false;
		public static string Login_Serwis = "";
		public static string Haslo_Serwis;
		public static string Master_Haslo_Serwis;
		public static int Liczba_Stanowisk;
		public Wspolne_RALSAZA.StructBazaSQL_NonCOM Myconn;
		public static byte ProgramNumer = 32;
		public static bool comrun = false;
		public bool inited;
		public DataTable WybraneKonta;
		public DataTable Konta;
		public DataTable LataObrotowe;
		public int RokId;

		private void OProgramieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fm_about about = new fm_about();
			about.init(false);
			about.Dispose();
		}

		private void KoniecToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			fm_konfiguracja_bazy SQLConn = new fm_konfiguracja_bazy();
			if (!Wspolne_RALSAZA.ReadLicense(""))
			{
				ProjectData.EndApp();
			}
			base.Activate();
			base.Refresh();
			Application.DoEvents();
			string Parametr1 = "";
			string Parametr2 = "";
			string Parametr3 = "";
			bool Parametr4 = false;
			fm_konfiguracja_bazy.ZapiszWybranaBazeEnum ZapiszBaze = fm_konfiguracja_bazy.ZapiszWybranaBazeEnum.NieZapisujWybranejBazy;
			if (!SQLConn.Init(this, fm_konfiguracja_bazy.RodzajUzyciaEnum.AplikacjaInsert, reg_proj, Reg_Proj_XML, fm_konfiguracja_bazy.RodzajBazLoginEnum.SerwerSQLSqlZapisamy_Windows, ref Parametr1, ref Parametr2, ref Parametr3, ref Parametr4, ref ZapiszBaze))
			{
				ProjectData.EndApp();
			}
			if (!SQLConn.com_dll)
			{
				SQLConn.ShowDialog(this);
				Myconn.GTUserId = -1;
			}
			else
			{
				comrun = true;
				Myconn.GTUserId = SQLConn.com_GTUserID;
				Myconn.GTUserNazwiskoImie = SQLConn.com_GTUserNazwiskoImie;
				Myconn.GTUserHaslo = SQLConn.com_GTUserPasswd;
			}
			if (!SQLConn.fmResult)
			{
				ProjectData.EndApp();
			}
			Myconn.GTNazwaPodmiotu = SQLConn.SQLWybranyPodmiot;
			Myconn.GTPodmiotIdx = Conversions.ToInteger(SQLConn.SQLIntWybranyPodmiot);
			Myconn.SqlBaza = SQLConn.SQLWybranaBaza;
			Myconn.SqlLogin = SQLConn.SQLServerLogin.Trim();
			Myconn.SqlHaslo = SQLConn.SQLServerHaslo;
			Myconn.WinAuth = SQLConn.SQLServerWinAuth;
			Myconn.SqlSrv = SQLConn.SQLServerNazwa.Trim();
			SQLConn.Dispose();
			Form OknoGlowne = this;
			if (!Wspolne_RALSAZA.UstawSQL(ref Myconn, reg_proj, ref OknoGlowne))
			{
				ProjectData.EndApp();
			}
			if (Myconn.GTUserId == -1)
			{
				GT_Login GTLogin = new GT_Login();

				if (GTLogin.Init(Myconn.SqlConn, Reg_Proj_XML, false, -1, ""))
				{
					GTLogin.ShowDialog(this);
					if (GTLogin.fmResult >= 0)
					{
						Myconn.GTUserNazwiskoImie = GTLogin.GTNazwiskoImie;
						Myconn.GTUserId = GTLogin.GTUserId;
						Myconn.GTUserHaslo = GTLogin.GTHaslo;
						Myconn.GTMagazynId = GTLogin.GTMagazynId;
						Myconn.GTKasaId = GTLogin.GTKasaId;
					}
					else
					{
						ProjectData.EndApp();
					}
				}
				else
				{
					ProjectData.EndApp();
				}
			}
			if (!demo && !Wspolne_RALSAZA.SprawdzNip(Myconn.SqlConn, oknip, SerwisInsert))
			{
				Wspolne_RALSAZA.blad("Nieuprawniony podmiot uruchomił program", null);
				ProjectData.EndApp();
			}
			init_form();
			if (demo)
			{
				Wspolne_RALSAZA.blad("Uruchomiono wersję DEMO programu. Program bez ograniczeń umożliwia wygenerowanie automatu przeksięgowań dla podmiotu DEMO o numerze NIP 111-11-11-111 lub 5 pierwszych kont", null);
				lb_demo.Visible = true;
				if (Wspolne_RALSAZA.SprawdzNip(Myconn.SqlConn, "111-11-11-111", false))
				{
					demo = false;
				}
			}
			pgtxt.Text = "Zalogowano: " + Myconn.GTUserNazwiskoImie;
		}

		private void bt_zakoncz_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void bt_generuj_Click(object sender, EventArgs e)
		{
			DodajAutoamt();
		}
		private void DodajAutoamt()
		{
			DataTable DTAutomat = new DataTable();
			DataTable DTKonta = new DataTable();
			DataTable DTKontaSort = new DataTable();
			int NextIdAutomat = -1;
			int NextIdAutomatPoz = -1;
			int Licznik = 1;
			string SQLInserty;
			string SQLKonto;
			string NazwaAutomatu;
			string SQLkontwyn;
			string AutomIdS = "";
			bool TransSQL = true;
		
		SQLInserty = "";
		 
			if (this.WybraneKonta.Rows.Count == 0)
			{
				Wspolne_RALSAZA.TipShowUni(lb_dane, ToolTip1, "Nie dodane konta", false);
						return;
			}
		    if (Strings.Trim(tx_konto_wynik.Text) == "")
				 {
				Wspolne_RALSAZA.TipShowUni(tx_konto_wynik, ToolTip1, "Brak konta wyniku finansowego", true);
						return;
			}
			SQLkontwyn = Wspolne_RALSAZA.str2sqlQuot(Strings.Trim(tx_konto_wynik.Text));
			
			if (demo)
			{
				Wspolne_RALSAZA.blad("Wersję DEMO programu!\r\nAutomat przeksięgowań będzie się składał tylko z pierwszych 5 kont.", null);
			}
		
			NazwaAutomatu = Strings.Left("Przeksięgowanie na wynik finansowy Rok: "+this.LataObrotowe.Rows[this.cmb_rok.SelectedIndex]["robr_Symbol"].ToString(), 50);
			
			if (Wspolne_RALSAZA.sql_Select(Myconn.SqlConn, true, ref DTAutomat, "SELECT ap_id FROM dbo.dkr_Automat WHERE ap_Nazwa=" + Wspolne_RALSAZA.str2sqlQuot(NazwaAutomatu), "Bład sprawdzania istniejącego automatu przeksięgowań") && DTAutomat.Rows.Count > 0)
			{
				if (Interaction.MsgBox("Istnieje już automat przeksięgowań o nazwie: " +
								"\r\n" + NazwaAutomatu + "\r\n\r\n" +
								"Czy nadpisać dane istniejącego automatu przeksięgowań ?", MsgBoxStyle.YesNo | MsgBoxStyle.Question | MsgBoxStyle.DefaultButton2, "Pytanie") == MsgBoxResult.Yes)
				{
					foreach (DataRow Wiersz2 in DTAutomat.Rows)
					{
						AutomIdS = Conversions.ToString(Operators.AddObject(AutomIdS, Operators.AddObject(Interaction.IIf(AutomIdS.Length > 0, ",", ""), Wiersz2["ap_id"].ToString())));
					}
					SQLInserty = "DELETE FROM dbo.dkr_AutomatPozycja WHERE app_IdAutomatu IN (" + AutomIdS + ")\r\n";
					SQLInserty += "DELETE FROM dbo.dkr_Automat WHERE ap_Id IN (" + AutomIdS + ")\r\n";
				}
				else
				{
					NazwaAutomatu = Strings.Left(DateTime.Now.ToString("yy:MM:dd mm:hh:ss") + " " + NazwaAutomatu, 50);
				}
			}
			SqlTransaction trans = Myconn.SqlConn.BeginTransaction();
			DTKonta = this.WybraneKonta.Clone();
			this.WybraneKonta.DefaultView.Sort = "ko_Nr";
			DTKonta = this.WybraneKonta.DefaultView.ToTable();
			DTKontaSort.Dispose();
			NextIdAutomatPoz = -1;
			NextIdAutomat = -1;
			Licznik = 1;
			NextIdAutomat = Wspolne_RALSAZA.tbl_insIdent_max_id(Myconn.SqlConn, "dkr_Automat", 1, trans);
			NextIdAutomatPoz = Wspolne_RALSAZA.tbl_insIdent_max_id(Myconn.SqlConn, "dkr_AutomatPozycja", 2 * this.WybraneKonta.Rows.Count, trans);
			if ((NextIdAutomatPoz < 0) | (NextIdAutomat < 0))
			{
				TransSQL = false;
			}
			if (TransSQL)
			{
				SQLInserty = SQLInserty + "INSERT INTO [dbo].[dkr_Automat] ([ap_Id],[ap_IdRoku],[ap_Nazwa],[ap_IdKategorii],[ap_Uwagi],[ap_Data],[ap_OkresDo],[ap_Zakres],[ap_IdRejestru]) \r\n";
				SQLInserty = (SQLInserty + "VALUES (" + NextIdAutomat.ToString() + ",") + RokId.ToString() + ",";
                SQLInserty = SQLInserty + Wspolne_RALSAZA.str2sqlQuot(NazwaAutomatu) + ",NULL,'',NULL,NULL,0,NULL)";
				TransSQL = Wspolne_RALSAZA.sql_Exec(Myconn.SqlConn, true, SQLInserty, "Bład dodania automatu przeksięgowań", trans);
				if (TransSQL)
				{
					foreach (DataRow AutomatPoz in DTKonta.Rows)
					{
						SQLKonto = Wspolne_RALSAZA.str2sqlQuot(Conversions.ToString(AutomatPoz["ko_Nr"]));
						SQLInserty = "INSERT INTO [dbo].[dkr_AutomatPozycja] ([app_Id],[app_IdAutomatu],[app_Typ],[app_KontoZ],[app_KwotaZ],[app_KontoWn],[app_KontoMa],[app_Udzial],[app_Opis],[app_IdAutomatuPoz],[app_WszystkieAnalityki],[app_PobierajKontoZWn],[app_PobierajKontoZMa]) \r\n";
						SQLInserty = (SQLInserty + "VALUES (" + NextIdAutomatPoz.ToString() + ",") + NextIdAutomat.ToString() + ",0," + SQLKonto + ",0,";
                        SQLInserty = SQLInserty + SQLkontwyn + ",";
						SQLInserty = SQLInserty + SQLKonto + ",100,";
                        SQLInserty = SQLInserty + Wspolne_RALSAZA.str2sqlQuot("Przeksięgowanie na wynik finansowy");
						SQLInserty = SQLInserty + ",NULL,1,0,1)";
						TransSQL = Wspolne_RALSAZA.sql_Exec(Myconn.SqlConn, TransSQL, SQLInserty, "Bład dodania automatu przeksięgowań - pozycje", trans);
						NextIdAutomatPoz += 1;
                        SQLInserty = "INSERT INTO [dbo].[dkr_AutomatPozycja] ([app_Id],[app_IdAutomatu],[app_Typ],[app_KontoZ],[app_KwotaZ],[app_KontoWn],[app_KontoMa],[app_Udzial],[app_Opis],[app_IdAutomatuPoz],[app_WszystkieAnalityki],[app_PobierajKontoZWn],[app_PobierajKontoZMa]) \r\n";
						SQLInserty = (SQLInserty + "VALUES (" + NextIdAutomatPoz.ToString() + ",") + NextIdAutomat.ToString() + ",0," + SQLKonto + ",1,";
						SQLInserty = SQLInserty + SQLKonto + ",";
                        SQLInserty = SQLInserty + SQLkontwyn + ",100,";
                        SQLInserty = SQLInserty + Wspolne_RALSAZA.str2sqlQuot("Przeksięgowanie na wynik finansowy");
                        SQLInserty = SQLInserty + ",NULL,1,1,0)";
						if (TransSQL)
						{
							TransSQL = Wspolne_RALSAZA.sql_Exec(Myconn.SqlConn, TransSQL, SQLInserty, "Bład dodania automatu przeksięgowań - pozycje", trans);
						}
						NextIdAutomatPoz += 1;
						if (TransSQL == false)
						{
							break;
						}
						if (demo && Licznik >= 5)
						{
							break;
						}
						Licznik += 1;
					}
				}
				if (TransSQL)
				{
					trans.Commit();
                    Interaction.MsgBox("Utworzono automat księgowy do przeksięgowania kosztów pod nazwą\r\n" + NazwaAutomatu + "\r\n\r\n" +
                                       "Automat do przeksięgowania kosztów wywołuje się z Rewizora z opcji:\r\n" +
                                       "Lista Modułów->Ewidencje pomocnicze->Automaty przeksięgowań\r\n" +
                                       "Wybrać utworzony automat i u góry ekranu kliknąć Wykonaj Automat\r\n\r\n" +
                                       "Przy uruchomieniu automatu przeksięgowań należy wybrać Rejestr, okres danych do przeksięgowania (miesiąc/rok), data dekretu"
                                       , MsgBoxStyle.Information, "Informacja");
				}
				else
				{
					trans.Rollback();
				}
			}
			this.Dane.Sort(this.Dane.Columns["ko_Nr"], ListSortDirection.Ascending);
		}
		
		private void DodajKonta(string wzor, int Poziom)
		{
			bool Add;
			DataTable DTKonta = new DataTable();
			DataRow NowyWiersz;
			DataRow r;
			DataRow w;
			SqlConnection Polaczenie = Myconn.SqlConn;
			bool Komunikat = true;
			if (Wspolne_RALSAZA.sql_Select(Polaczenie, Komunikat, ref DTKonta, "SELECT ko_id, ko_Nr, ko_Nazwa, ko_Poziom, ko_JestLisciem, ko_Bilansowe, ko_Wynikowe, ko_Pozabilansowe FROM dbo.pk_PlanKont WHERE ko_IdRokuObrotowego=" + RokId.ToString() + " AND ko_NR LIKE " + Wspolne_RALSAZA.str2sqlQuot(wzor) + " AND ko_Poziom=" + Poziom.ToString() + " ORDER BY ko_Nr", "Bład wczytania planu kont"))
			{
				foreach (DataRow WierszPlanu in DTKonta.Rows)
				{
					w = WierszPlanu;
					Add = true;
					foreach (DataRow WierszWybrany in WybraneKonta.Rows)
					{
						r = WierszWybrany;
						if (Operators.ConditionalCompareObjectEqual(r["ko_NR"], w["ko_nr"], false))
						{
							Add = false;
						}
					}
					if (Add)
					{
						NowyWiersz = WybraneKonta.NewRow();
						NowyWiersz["ko_nr"] = RuntimeHelpers.GetObjectValue(w["ko_Nr"]);
						if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(w["ko_Nazwa"])))
						{
							NowyWiersz["ko_Nazwa"] = RuntimeHelpers.GetObjectValue(w["ko_Nazwa"]);
						}
						NowyWiersz["ko_Bilansowe"] = RuntimeHelpers.GetObjectValue(w["ko_Bilansowe"]);
						NowyWiersz["ko_Wynikowe"] = RuntimeHelpers.GetObjectValue(w["ko_Wynikowe"]);
						NowyWiersz["ko_Pozabilansowe"] = RuntimeHelpers.GetObjectValue(w["ko_Pozabilansowe"]);
						WybraneKonta.Rows.Add(NowyWiersz);
					}
				}
				Dane.Sort(Dane.Columns["ko_Nr"], ListSortDirection.Ascending);
			}
		}

		private void lk_konta_4x_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.DodajKonta("4__", 0);
		}

		private void lk_konta_5x_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DodajKonta("5__", 0);
		}

		private void lk_konta_6x_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DodajKonta("6__", 0);
		}

		private void lk_konta_7x_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DodajKonta("7__", 0);
		}

		private void bt_konto_przegladaj_wynik_Click(object sender, EventArgs e)
		{
			GT_WyborKontaRewizor WyborKonta = new GT_WyborKontaRewizor();
			WyborKonta.DTPlanKont = Konta;
			WyborKonta.CzyTylkoLisc = true;
			WyborKonta.CzyBilansowe = true;
			WyborKonta.ShowDialog();
			if (WyborKonta.KontaWynik && WyborKonta.WybraneKonta.Rows.Count == 1)
			{
				tx_konto_wynik.Text = Conversions.ToString(WyborKonta.WybraneKonta.Rows[0]["ko_nr"]);
			}
			WyborKonta.Close();
			WyborKonta.Dispose();
		}

		private void cmb_rok_SelectedIndexChanged(object sender, EventArgs e)
		{
			string KontoRozlKosztow = "";
			 if (inited & cmb_rok.SelectedIndex >= 0 & LataObrotowe.Rows.Count > 0)
			{
                        RokId = Conversions.ToInteger(LataObrotowe.Rows[cmb_rok.SelectedIndex]["robr_id"]);
						SqlConnection Polaczenie = Myconn.SqlConn; bool Komunikat = true;object KontoWartosc = KontoRozlKosztow;bool Odczytano = Wspolne_RALSAZA.sql_Select_Value(Polaczenie, Komunikat, ref KontoWartosc, "SELECT ksp_RozliczanieKosztow FROM dbo.pk_Parametry WHERE ksp_IdRoku=" + RokId.ToString(), "ksp_RozliczanieKosztow", "Bład sprawdzania konta rozliczania kosztów"); KontoRozlKosztow = Conversions.ToString(KontoWartosc);
						if (Odczytano && Strings.Trim(KontoRozlKosztow) != "")
				{
					tx_kont_rozl.Text = KontoRozlKosztow;
				}
						Wspolne_RALSAZA.sql_Select(Myconn.SqlConn , true, ref Konta, "SELECT cast (0 as bit) as Wybrane, ko_id, ko_Nr, ko_Nazwa, ko_Poziom, ko_JestLisciem, ko_Bilansowe, ko_Wynikowe, ko_Pozabilansowe, ko_Kartotekowe FROM dbo.pk_PlanKont WHERE ko_IdRokuObrotowego=" + RokId.ToString() + " ORDER BY ko_Nr", "Bład wczytania planu kont");
						
				WybraneKonta.Rows.Clear();
			}
		}

		private void init_form()
		{
			string SQLL = "";
			bool Wynik = true;
			Wynik = Wspolne_RALSAZA.sql_Select(Myconn.SqlConn, true, ref WybraneKonta, "SELECT ko_Nr, Ko_Nazwa, ko_Bilansowe, ko_Wynikowe, ko_Pozabilansowe FROM dbo.pk_PlanKont WHERE 1=0", "Błąd inicjalizacji kartoteki wybranych kont");
			if (Wynik)
			{
				Dane.DataSource = null;
				Dane.Rows.Clear();
				Dane.Columns.Clear();
				Dane.DataSource = WybraneKonta;
				Dane.Columns["ko_Nr"].Visible = true;
				Dane.Columns["ko_Nr"].Width = 160;
				Dane.Columns["ko_Nr"].HeaderText = "Konto";
				Dane.Columns["ko_Nazwa"].Visible = true;
				Dane.Columns["ko_Nazwa"].Width = 467;
				Dane.Columns["ko_Nazwa"].HeaderText = "Nazwa Konta";
				Dane.Columns["ko_Bilansowe"].Visible = true;
				Dane.Columns["ko_Bilansowe"].Width = 70;
				Dane.Columns["ko_Bilansowe"].HeaderText = "Bilansowe";
				Dane.Columns["ko_Wynikowe"].Visible = true;
				Dane.Columns["ko_Wynikowe"].Width = 70;
				Dane.Columns["ko_Wynikowe"].HeaderText = "Wynikowe";
				Dane.Columns["ko_Pozabilansowe"].Visible = true;
				Dane.Columns["ko_Pozabilansowe"].Width = 90;
				Dane.Columns["ko_Pozabilansowe"].HeaderText = "Pozabilansowe";
				SQLL = "SELECT robr_id, robr_Symbol, robr_Symbol+' ( od '+Convert (varchar,robr_DataOd,105)+' do '+Convert (varchar,robr_DataDo,105)+')' as robr_Nazwa FROM dbo.pd_RokObrotowy";
				Wynik = Wspolne_RALSAZA.sql_Select(Myconn.SqlConn, true, ref LataObrotowe, SQLL, "Błąd odczytu danych o latach obrotowych");
			}
			cmb_rok.Items.Clear();
			foreach (DataRow w in LataObrotowe.Rows)
			{
				cmb_rok.Items.Add(RuntimeHelpers.GetObjectValue(w["robr_Nazwa"]));
			}
			inited = true;
			cmb_rok.SelectedIndex = LataObrotowe.Rows.Count - 1;
		}

		private void bt_konto_przegladaj_rozl_Click(object sender, EventArgs e)
		{
			GT_WyborKontaRewizor GTWybKonta = new GT_WyborKontaRewizor();
			GTWybKonta.DTPlanKont = Konta;
			GTWybKonta.CzyTylkoLisc = true;
			GTWybKonta.CzyWynikowe = true;
			GTWybKonta.ShowDialog();
			if (GTWybKonta.KontaWynik && GTWybKonta.WybraneKonta.Rows.Count == 1)
			{
				tx_kont_rozl.Text = Conversions.ToString(GTWybKonta.WybraneKonta.Rows[0]["ko_nr"]);
			}
			GTWybKonta.Close();
			GTWybKonta.Dispose();
		}
		private void bt_wyczysc_Click(object sender, EventArgs e)
		{
			this.WybraneKonta.Rows.Clear();
		}

		private void bt_usun_Click(object sender, EventArgs e)
		{
			string ko_nr = "";
			if (Dane.Rows.Count == 0 | Dane.CurrentCellAddress.X == -1 | Dane.CurrentCellAddress.Y == -1 | Dane.CurrentCell == null)
			{
				Wspolne_RALSAZA.TipShowUni(lb_dane, ToolTip1, "Nie zaznaczono żadnego konta", true);
				return;
			}
			try
			{
				ko_nr = Conversions.ToString(Dane.CurrentRow.Cells["ko_nr"].FormattedValue);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Wspolne_RALSAZA.blad("Błędny numer konta. Usunięcie nie możliwe", null);
				ProjectData.ClearProjectError();
				return;
			}

			IEnumerator enumerator = this.WybraneKonta.Rows.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow r = (DataRow)enumerator.Current;
				if (Operators.ConditionalCompareObjectEqual(r["ko_nr"], ko_nr, false))
				{
					this.WybraneKonta.Rows.Remove(r);
					return;
				}
			}
		}

		private void bt_dodaj_Click(object sender, EventArgs e)
		{
			bool Add;
			GT_WyborKontaRewizor WyborKonta = new GT_WyborKontaRewizor();
			WyborKonta.DTPlanKont = Konta;
			WyborKonta.CzyTylkoLisc = false ;
			WyborKonta.Multiwybor = true;
			WyborKonta.CzyWynikowe = true;
            WyborKonta.CzyKartotekowe = false;
			WyborKonta.CzySyntetyczne = true;
			WyborKonta.ShowDialog();
			if (WyborKonta.KontaWynik && WyborKonta.WybraneKonta.Rows.Count > 0)
			{
				DataTable WybraneKonta = WyborKonta.WybraneKonta;
				foreach (DataRow w in WybraneKonta.Rows)
				{
					
					Add = true;
					foreach (DataRow rr in this.WybraneKonta.Rows)
					{
						if (Strings.StrComp(Conversions.ToString(rr["ko_NR"]), Conversions.ToString(w["ko_nr"]), CompareMethod.Binary) == 0)
						{
							Add = false;
						}
					}
					if (Add)
					{
						DataRow NowyWiersz = this.WybraneKonta.NewRow();
						NowyWiersz["ko_nr"] = RuntimeHelpers.GetObjectValue(w["ko_Nr"]);
						if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(w["ko_Nazwa"])))
						{
							NowyWiersz["ko_Nazwa"] = RuntimeHelpers.GetObjectValue(w["ko_Nazwa"]);
						}
						NowyWiersz["ko_Bilansowe"] = RuntimeHelpers.GetObjectValue(w["ko_Bilansowe"]);
						NowyWiersz["ko_Wynikowe"] = RuntimeHelpers.GetObjectValue(w["ko_Wynikowe"]);
						NowyWiersz["ko_Pozabilansowe"] = RuntimeHelpers.GetObjectValue(w["ko_Pozabilansowe"]);
						this.WybraneKonta.Rows.Add(NowyWiersz);
					}
				}
			}
			this.Dane.Sort(this.Dane.Columns["ko_Nr"], ListSortDirection.Ascending);
			WyborKonta.Close();
			WyborKonta.Dispose();
		}
		private void InstrukcjaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string BazaOpis = Path.GetDirectoryName(System.Environment.GetCommandLineArgs()[0].Replace("\"", "").Trim());
			if (string.IsNullOrEmpty(BazaOpis))
			{
				BazaOpis = Environment.CurrentDirectory;
			}
			BazaOpis = Path.Combine(BazaOpis, "Instrukcja Przeksięgowanie Kosztów.pdf");
			if (BazaOpis.Length < 250)
			{
				try
				{
					if (File.Exists(BazaOpis))
					{
						Process.Start(BazaOpis);
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					Wspolne_RALSAZA.blad("Błąd uruchomienia opisu", ex2);
					ProjectData.ClearProjectError();
				}

			}
			else
			{
				Wspolne_RALSAZA.blad("Zbyt długa ścieżka-katalog dostępu do pliku pomocy" + "\r\n" + BazaOpis, null);
			}

		}

		private void ZmienPodmiotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Form1_Shown(null, null);
		}
	}
}
