using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PrzeksiegowanieKosztowWynik;

namespace RalsaZa_VBN.GlobalneFunkcje
{

	//
	//   Okno wyboru serwera SQL i podmiotu Insert GT (bazy danych podmiotu).
	//
	// Uruchomienie z wtyczki Rewizora GT: pierwszy parametr programu (Str2Hex pól zakończonych Chr(254) + "TzG3")
	// niesie operatora i połączenie; wtedy Init ustawia wszystko sam i okno nie jest pokazywane (com_dll = true).
	// Plik ustawień <NazwaXml>.xml w katalogu danych aplikacji użytkownika:
	//   <Ustawienia><KonfiguracjaBazy><Serwer/><WinAuth/><Login/><Baza/></KonfiguracjaBazy>...</Ustawienia>
	// hasła nie są zapisywane, Baza tylko przy ZapiszWybranaBaze; inne okna dopisują tam własne elementy.

	public class fm_konfiguracja_bazy : Form
	{
		public enum RodzajUzyciaEnum
		{
			AplikacjaInsert
		}

		public enum RodzajBazLoginEnum
		{
			SerwerSQLSqlZapisamy_Windows
		}

		public enum ZapiszWybranaBazeEnum
		{
			NieZapisujWybranejBazy,
			ZapiszWybranaBaze
		}

		public fm_konfiguracja_bazy() : base()
		{
			com_dll = false;
			com_GTUserID = -1;
			com_GTUserNazwiskoImie = "";
			com_GTUserPasswd = "";
			fmResult = false;
			SQLWybranyPodmiot = "";
			SQLIntWybranyPodmiot = -1;
			SQLWybranaBaza = "";
			SQLServerLogin = "";
			SQLServerHaslo = "";
			SQLServerWinAuth = false;
			SQLServerNazwa = "";
			NazwaXml = "";
			ZapiszBaze = ZapiszWybranaBazeEnum.NieZapisujWybranejBazy;
			ZapamietanaBaza = "";
			DTPodmioty = new DataTable();
			DTPodmioty.Columns.Add("Baza", typeof(string));
			DTPodmioty.Columns.Add("pd_Nazwa", typeof(string));
			this.InitializeComponent();
		}

		public const string ZnacznikCom = "TzG3";
		public const string XmlGlowny = "Ustawienia";
		public const string XmlKonfiguracja = "KonfiguracjaBazy";

		public bool com_dll;
		public int com_GTUserID;
		public string com_GTUserNazwiskoImie;
		public string com_GTUserPasswd;
		public bool fmResult;
		public string SQLWybranyPodmiot;
		public int SQLIntWybranyPodmiot;
		public string SQLWybranaBaza;
		public string SQLServerLogin;
		public string SQLServerHaslo;
		public bool SQLServerWinAuth;
		public string SQLServerNazwa;

		private string NazwaXml;
		private ZapiszWybranaBazeEnum ZapiszBaze;
		private string ZapamietanaBaza;
		private DataTable DTPodmioty;
		// parametry połączenia, z którymi przycisk Połącz pobrał listę podmiotów
		private string PolaczenieSerwer;
		private bool PolaczenieWinAuth;
		private string PolaczenieLogin;
		private string PolaczenieHaslo;

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && this.components != null) {
					this.components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		private System.ComponentModel.IContainer components;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lb_serwer = new System.Windows.Forms.Label();
			this.tx_serwer = new System.Windows.Forms.TextBox();
			this.gb_autoryzacja = new System.Windows.Forms.GroupBox();
			this.rb_windows = new System.Windows.Forms.RadioButton();
			this.rb_sql = new System.Windows.Forms.RadioButton();
			this.lb_login = new System.Windows.Forms.Label();
			this.tx_login = new System.Windows.Forms.TextBox();
			this.lb_haslo = new System.Windows.Forms.Label();
			this.tx_haslo = new System.Windows.Forms.TextBox();
			this.bt_polacz = new System.Windows.Forms.Button();
			this.lb_podmiot = new System.Windows.Forms.Label();
			this.cmb_podmiot = new System.Windows.Forms.ComboBox();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_anuluj = new System.Windows.Forms.Button();
			this.gb_autoryzacja.SuspendLayout();
			this.SuspendLayout();
			//
			//ToolTip1
			//
			this.ToolTip1.IsBalloon = true;
			//
			//lb_serwer
			//
			this.lb_serwer.AutoSize = true;
			this.lb_serwer.Location = new System.Drawing.Point(12, 15);
			this.lb_serwer.Name = "lb_serwer";
			this.lb_serwer.Size = new System.Drawing.Size(64, 13);
			this.lb_serwer.TabIndex = 0;
			this.lb_serwer.Text = "Serwer SQL:";
			//
			//tx_serwer
			//
			this.tx_serwer.Location = new System.Drawing.Point(110, 12);
			this.tx_serwer.Name = "tx_serwer";
			this.tx_serwer.Size = new System.Drawing.Size(262, 20);
			this.tx_serwer.TabIndex = 1;
			//
			//gb_autoryzacja
			//
			this.gb_autoryzacja.Controls.Add(this.rb_windows);
			this.gb_autoryzacja.Controls.Add(this.rb_sql);
			this.gb_autoryzacja.Location = new System.Drawing.Point(12, 40);
			this.gb_autoryzacja.Name = "gb_autoryzacja";
			this.gb_autoryzacja.Size = new System.Drawing.Size(360, 48);
			this.gb_autoryzacja.TabIndex = 2;
			this.gb_autoryzacja.TabStop = false;
			this.gb_autoryzacja.Text = "Uwierzytelnianie";
			//
			//rb_windows
			//
			this.rb_windows.AutoSize = true;
			this.rb_windows.Location = new System.Drawing.Point(12, 20);
			this.rb_windows.Name = "rb_windows";
			this.rb_windows.Size = new System.Drawing.Size(69, 17);
			this.rb_windows.TabIndex = 0;
			this.rb_windows.Text = "Windows";
			this.rb_windows.UseVisualStyleBackColor = true;
			//
			//rb_sql
			//
			this.rb_sql.AutoSize = true;
			this.rb_sql.Checked = true;
			this.rb_sql.Location = new System.Drawing.Point(150, 20);
			this.rb_sql.Name = "rb_sql";
			this.rb_sql.Size = new System.Drawing.Size(80, 17);
			this.rb_sql.TabIndex = 1;
			this.rb_sql.TabStop = true;
			this.rb_sql.Text = "SQL Server";
			this.rb_sql.UseVisualStyleBackColor = true;
			//
			//lb_login
			//
			this.lb_login.AutoSize = true;
			this.lb_login.Location = new System.Drawing.Point(12, 100);
			this.lb_login.Name = "lb_login";
			this.lb_login.Size = new System.Drawing.Size(36, 13);
			this.lb_login.TabIndex = 3;
			this.lb_login.Text = "Login:";
			//
			//tx_login
			//
			this.tx_login.Location = new System.Drawing.Point(110, 97);
			this.tx_login.Name = "tx_login";
			this.tx_login.Size = new System.Drawing.Size(262, 20);
			this.tx_login.TabIndex = 4;
			//
			//lb_haslo
			//
			this.lb_haslo.AutoSize = true;
			this.lb_haslo.Location = new System.Drawing.Point(12, 126);
			this.lb_haslo.Name = "lb_haslo";
			this.lb_haslo.Size = new System.Drawing.Size(39, 13);
			this.lb_haslo.TabIndex = 5;
			this.lb_haslo.Text = "Hasło:";
			//
			//tx_haslo
			//
			this.tx_haslo.Location = new System.Drawing.Point(110, 123);
			this.tx_haslo.Name = "tx_haslo";
			this.tx_haslo.PasswordChar = '*';
			this.tx_haslo.Size = new System.Drawing.Size(262, 20);
			this.tx_haslo.TabIndex = 6;
			//
			//bt_polacz
			//
			this.bt_polacz.Location = new System.Drawing.Point(297, 151);
			this.bt_polacz.Name = "bt_polacz";
			this.bt_polacz.Size = new System.Drawing.Size(75, 23);
			this.bt_polacz.TabIndex = 7;
			this.bt_polacz.Text = "&Połącz";
			this.bt_polacz.UseVisualStyleBackColor = true;
			//
			//lb_podmiot
			//
			this.lb_podmiot.AutoSize = true;
			this.lb_podmiot.Location = new System.Drawing.Point(12, 190);
			this.lb_podmiot.Name = "lb_podmiot";
			this.lb_podmiot.Size = new System.Drawing.Size(49, 13);
			this.lb_podmiot.TabIndex = 8;
			this.lb_podmiot.Text = "Podmiot:";
			//
			//cmb_podmiot
			//
			this.cmb_podmiot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_podmiot.FormattingEnabled = true;
			this.cmb_podmiot.Location = new System.Drawing.Point(110, 187);
			this.cmb_podmiot.Name = "cmb_podmiot";
			this.cmb_podmiot.Size = new System.Drawing.Size(262, 21);
			this.cmb_podmiot.TabIndex = 9;
			//
			//bt_ok
			//
			this.bt_ok.Location = new System.Drawing.Point(216, 226);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(75, 23);
			this.bt_ok.TabIndex = 10;
			this.bt_ok.Text = "&OK";
			this.bt_ok.UseVisualStyleBackColor = true;
			//
			//bt_anuluj
			//
			this.bt_anuluj.Location = new System.Drawing.Point(297, 226);
			this.bt_anuluj.Name = "bt_anuluj";
			this.bt_anuluj.Size = new System.Drawing.Size(75, 23);
			this.bt_anuluj.TabIndex = 11;
			this.bt_anuluj.Text = "&Anuluj";
			this.bt_anuluj.UseVisualStyleBackColor = true;
			//
			//fm_konfiguracja_bazy
			//
			this.AcceptButton = this.bt_ok;
			this.CancelButton = this.bt_anuluj;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 261);
			this.Controls.Add(this.bt_anuluj);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.cmb_podmiot);
			this.Controls.Add(this.lb_podmiot);
			this.Controls.Add(this.bt_polacz);
			this.Controls.Add(this.tx_haslo);
			this.Controls.Add(this.lb_haslo);
			this.Controls.Add(this.tx_login);
			this.Controls.Add(this.lb_login);
			this.Controls.Add(this.gb_autoryzacja);
			this.Controls.Add(this.tx_serwer);
			this.Controls.Add(this.lb_serwer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fm_konfiguracja_bazy";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wybór podmiotu";
			this.gb_autoryzacja.ResumeLayout(false);
			this.gb_autoryzacja.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// Przygotowanie okna. Parametr programu z wtyczki Rewizora: ustawia połączenie bez okna (com_dll = true).
		// SerwerSQL, LoginSQL, HasloSQL, WinAuth: wartości początkowe; niepuste zastępują zapamiętane ustawienia.
		public bool Init(Form Wlasciciel, RodzajUzyciaEnum RodzajUzycia, string NazwaProgramu, string NazwaPlikuXml, RodzajBazLoginEnum RodzajLogowania, ref string SerwerSQL, ref string LoginSQL, ref string HasloSQL, ref bool WinAuth, ref ZapiszWybranaBazeEnum ZapiszWybranaBaze)
		{
			string[] Argumenty = Environment.GetCommandLineArgs();
			string Parametr = "";
			string Serwer = "";
			string Login = "";
			bool Windows = false;
			XmlNode Ustawienia;
			fmResult = false;
			com_dll = false;
			NazwaXml = NazwaPlikuXml;
			ZapiszBaze = ZapiszWybranaBaze;
			this.Text = "Wybór podmiotu - " + NazwaProgramu;
			if (Argumenty.Length > 1)
			{
				Parametr = Argumenty[1].Replace("\"", "").Trim();
			}
			if (Parametr.EndsWith(ZnacznikCom, StringComparison.Ordinal))
			{
				return InitCom(Parametr);
			}
			Ustawienia = UstawieniaOdczytaj(NazwaXml, XmlKonfiguracja);
			Wspolne_RALSAZA.FindDataXmlType(Ustawienia, "Serwer", ref Serwer);
			Wspolne_RALSAZA.FindDataXmlType(Ustawienia, "WinAuth", ref Windows);
			Wspolne_RALSAZA.FindDataXmlType(Ustawienia, "Login", ref Login);
			if (ZapiszBaze == ZapiszWybranaBazeEnum.ZapiszWybranaBaze)
			{
				Wspolne_RALSAZA.FindDataXmlType(Ustawienia, "Baza", ref ZapamietanaBaza);
			}
			if (!string.IsNullOrEmpty(SerwerSQL) && SerwerSQL.Trim() != "")
			{
				Serwer = SerwerSQL.Trim();
			}
			if (!string.IsNullOrEmpty(LoginSQL) && LoginSQL.Trim() != "")
			{
				Login = LoginSQL.Trim();
				Windows = false;
			}
			if (WinAuth)
			{
				Windows = true;
			}
			tx_serwer.Text = Serwer;
			tx_login.Text = Login;
			tx_haslo.Text = HasloSQL ?? "";
			rb_windows.Checked = Windows;
			rb_sql.Checked = !Windows;
			UstawPolaLogowania();
			return true;
		}

		// Parametr z wtyczki: Str2Hex(9 pól, każde zakończone Chr(254)) + "TzG3":
		// magazyn, Id operatora, "Nazwisko Imię", hasło operatora, WinAuth 1/0, baza, serwer, login SQL, PassCode(hasło SQL)
		private bool InitCom(string Parametr)
		{
			string[] Pola;
			int UserId = -1;
			object NazwaPodmiotu = "";
			SqlConnection Polaczenie;
			bool Wynik;
			Pola = Wspolne_RALSAZA.Hex2Str(Parametr.Substring(0, Parametr.Length - ZnacznikCom.Length)).Split(Strings.Chr(254));
			if (Pola.Length < 9 || !int.TryParse(Pola[1].Trim(), out UserId) || Pola[5].Trim() == "" || Pola[6].Trim() == "")
			{
				Wspolne_RALSAZA.blad("Błędny parametr uruchomienia programu z Rewizora GT", null);
				return false;
			}
			com_dll = true;
			com_GTUserID = UserId;
			com_GTUserNazwiskoImie = Pola[2];
			com_GTUserPasswd = Pola[3];
			SQLServerWinAuth = Pola[4].Trim() == "1";
			SQLWybranaBaza = Pola[5].Trim();
			SQLServerNazwa = Pola[6].Trim();
			SQLServerLogin = Pola[7].Trim();
			SQLServerHaslo = Wspolne_RALSAZA.PassDeCode(Pola[8]);
			SQLIntWybranyPodmiot = 0;
			Polaczenie = new SqlConnection(PolaczenieStr(SQLServerNazwa, SQLServerWinAuth, SQLServerLogin, SQLServerHaslo, SQLWybranaBaza, 0));
			Wynik = Wspolne_RALSAZA.sql_Select_Value(Polaczenie, true, ref NazwaPodmiotu, "SELECT pd_Nazwa FROM dbo.pd__Podmiot", "pd_Nazwa", "Błąd odczytu podmiotu z bazy danych: " + SQLWybranaBaza);
			Polaczenie.Dispose();
			if (!Wynik)
			{
				return false;
			}
			SQLWybranyPodmiot = Conversions.ToString(NazwaPodmiotu);
			fmResult = true;
			return true;
		}

		// Łańcuch połączenia jak w Wspolne_RALSAZA.UstawSQL
		private static string PolaczenieStr(string Serwer, bool WinAuth, string Login, string Haslo, string Baza, int TimeOut)
		{
			return "server=" + Serwer + ";" + (WinAuth ? "Integrated Security=SSPI" : "uid=" + Login + ";pwd=" + Haslo) + ";Connection Timeout=" + TimeOut.ToString() + ";database=" + Baza;
		}

		private void UstawPolaLogowania()
		{
			tx_login.Enabled = !rb_windows.Checked;
			tx_haslo.Enabled = !rb_windows.Checked;
		}

		private void rb_windows_CheckedChanged(object sender, EventArgs e)
		{
			UstawPolaLogowania();
		}

		// Lista podmiotów: bazy serwera, w których jest dbo.pd__Podmiot
		private void bt_polacz_Click(object sender, EventArgs e)
		{
			DataTable DTBazy = new DataTable();
			DataTable DTPodmiot;
			SqlConnection Polaczenie;
			string Serwer;
			string Baza;
			bool Windows = rb_windows.Checked;
			bool Wynik;
			if (!Wspolne_RALSAZA.konfig_check(tx_serwer, ToolTip1, "Wpisz serwer SQL"))
			{
				return;
			}
			Serwer = tx_serwer.Text.Trim();
			cmb_podmiot.Items.Clear();
			DTPodmioty.Rows.Clear();
			PolaczenieSerwer = null;
			this.Cursor = Cursors.WaitCursor;
			Polaczenie = new SqlConnection(PolaczenieStr(Serwer, Windows, tx_login.Text.Trim(), tx_haslo.Text, "master", 15));
			Wynik = Wspolne_RALSAZA.sql_Select(Polaczenie, true, ref DTBazy, "SELECT name FROM master.sys.databases", "Błąd połączenia z serwerem SQL: " + Serwer);
			Polaczenie.Dispose();
			if (Wynik)
			{
				foreach (DataRow Wiersz in DTBazy.Rows)
				{
					Baza = Wiersz["name"].ToString();
					DTPodmiot = new DataTable();
					Polaczenie = new SqlConnection(PolaczenieStr(Serwer, Windows, tx_login.Text.Trim(), tx_haslo.Text, Baza, 15));
					if (Wspolne_RALSAZA.sql_Select(Polaczenie, true, ref DTPodmiot, "SELECT pd_Nazwa FROM dbo.pd__Podmiot", null) && DTPodmiot.Rows.Count > 0)
					{
						DTPodmioty.Rows.Add(Baza, DTPodmiot.Rows[0]["pd_Nazwa"].ToString());
						cmb_podmiot.Items.Add(DTPodmiot.Rows[0]["pd_Nazwa"].ToString());
						if (ZapiszBaze == ZapiszWybranaBazeEnum.ZapiszWybranaBaze && string.Equals(Baza, ZapamietanaBaza, StringComparison.OrdinalIgnoreCase))
						{
							cmb_podmiot.SelectedIndex = cmb_podmiot.Items.Count - 1;
						}
					}
					Polaczenie.Dispose();
				}
				PolaczenieSerwer = Serwer;
				PolaczenieWinAuth = Windows;
				PolaczenieLogin = tx_login.Text.Trim();
				PolaczenieHaslo = tx_haslo.Text;
			}
			this.Cursor = Cursors.Default;
			if (Wynik && DTPodmioty.Rows.Count == 0)
			{
				Wspolne_RALSAZA.TipShowUni(cmb_podmiot, ToolTip1, "Brak podmiotów na serwerze", false);
			}
		}

		private void bt_ok_Click(object sender, EventArgs e)
		{
			int Indeks;
			if (!Wspolne_RALSAZA.konfig_check(tx_serwer, ToolTip1, "Wpisz serwer SQL"))
			{
				return;
			}
			if (!Wspolne_RALSAZA.konfig_check(cmb_podmiot, ToolTip1, "Wybierz podmiot"))
			{
				return;
			}
			Indeks = cmb_podmiot.SelectedIndex;
			SQLServerNazwa = PolaczenieSerwer;
			SQLServerWinAuth = PolaczenieWinAuth;
			SQLServerLogin = PolaczenieLogin;
			SQLServerHaslo = PolaczenieHaslo;
			SQLWybranaBaza = DTPodmioty.Rows[Indeks]["Baza"].ToString();
			SQLWybranyPodmiot = DTPodmioty.Rows[Indeks]["pd_Nazwa"].ToString();
			SQLIntWybranyPodmiot = Indeks;
			if (ZapiszBaze == ZapiszWybranaBazeEnum.ZapiszWybranaBaze)
			{
				UstawieniaZapisz(NazwaXml, XmlKonfiguracja, new string[,] { { "Serwer", SQLServerNazwa }, { "WinAuth", SQLServerWinAuth ? "1" : "0" }, { "Login", SQLServerLogin }, { "Baza", SQLWybranaBaza } });
			}
			else
			{
				UstawieniaZapisz(NazwaXml, XmlKonfiguracja, new string[,] { { "Serwer", SQLServerNazwa }, { "WinAuth", SQLServerWinAuth ? "1" : "0" }, { "Login", SQLServerLogin } });
			}
			fmResult = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void bt_anuluj_Click(object sender, EventArgs e)
		{
			fmResult = false;
			this.Close();
		}

		// Plik ustawień programu: <katalog danych aplikacji>\<NazwaXml>.xml
		internal static string UstawieniaPlik(string NazwaPlikuXml)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), NazwaPlikuXml + ".xml");
		}

		// Element pliku ustawień; null, gdy brak pliku lub plik uszkodzony
		internal static XmlNode UstawieniaOdczytaj(string NazwaPlikuXml, string Element)
		{
			XmlDocument Dokument = new XmlDocument();
			try
			{
				Dokument.Load(UstawieniaPlik(NazwaPlikuXml));
			}
			catch (Exception ex)
			{
				return null;
			}
			return Wspolne_RALSAZA.FindDataSubXml(Dokument.DocumentElement, Element);
		}

		// Zapisuje Element z podelementami {nazwa, wartość}; pozostałe elementy pliku zostają bez zmian.
		// Błąd zapisu ustawień nie przerywa pracy programu.
		internal static void UstawieniaZapisz(string NazwaPlikuXml, string Element, string[,] Wartosci)
		{
			string Plik = UstawieniaPlik(NazwaPlikuXml);
			XmlDocument Dokument = new XmlDocument();
			XmlElement Nowy;
			XmlElement Pole;
			XmlNode Stary;
			try
			{
				Dokument.Load(Plik);
			}
			catch (Exception ex)
			{
				Dokument = new XmlDocument();
			}
			if (Dokument.DocumentElement == null || Dokument.DocumentElement.Name != XmlGlowny)
			{
				Dokument = new XmlDocument();
				Dokument.AppendChild(Dokument.CreateXmlDeclaration("1.0", "utf-8", null));
				Dokument.AppendChild(Dokument.CreateElement(XmlGlowny));
			}
			Nowy = Dokument.CreateElement(Element);
			for (int i = 0; i <= Wartosci.GetUpperBound(0); i++)
			{
				Pole = Dokument.CreateElement(Wartosci[i, 0]);
				Pole.InnerText = Wartosci[i, 1] ?? "";
				Nowy.AppendChild(Pole);
			}
			Stary = Wspolne_RALSAZA.FindDataSubXml(Dokument.DocumentElement, Element);
			if (Stary != null)
			{
				Dokument.DocumentElement.ReplaceChild(Nowy, Stary);
			}
			else
			{
				Dokument.DocumentElement.AppendChild(Nowy);
			}
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Plik)));
				Dokument.Save(Plik);
			}
			catch (Exception ex)
			{
			}
		}

		[AccessedThroughProperty("ToolTip1")]
		private ToolTip _ToolTip1;
		[AccessedThroughProperty("lb_serwer")]
		private Label _lb_serwer;
		[AccessedThroughProperty("tx_serwer")]
		private TextBox _tx_serwer;
		[AccessedThroughProperty("gb_autoryzacja")]
		private GroupBox _gb_autoryzacja;
		[AccessedThroughProperty("rb_windows")]
		private RadioButton _rb_windows;
		[AccessedThroughProperty("rb_sql")]
		private RadioButton _rb_sql;
		[AccessedThroughProperty("lb_login")]
		private Label _lb_login;
		[AccessedThroughProperty("tx_login")]
		private TextBox _tx_login;
		[AccessedThroughProperty("lb_haslo")]
		private Label _lb_haslo;
		[AccessedThroughProperty("tx_haslo")]
		private TextBox _tx_haslo;
		[AccessedThroughProperty("bt_polacz")]
		private Button _bt_polacz;
		[AccessedThroughProperty("lb_podmiot")]
		private Label _lb_podmiot;
		[AccessedThroughProperty("cmb_podmiot")]
		private ComboBox _cmb_podmiot;
		[AccessedThroughProperty("bt_ok")]
		private Button _bt_ok;
		[AccessedThroughProperty("bt_anuluj")]
		private Button _bt_anuluj;

		internal virtual ToolTip ToolTip1
		{
			get
			{
				return this._ToolTip1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ToolTip1 = value;
			}
		}
		internal virtual Label lb_serwer
		{
			get
			{
				return this._lb_serwer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lb_serwer = value;
			}
		}
		internal virtual TextBox tx_serwer
		{
			get
			{
				return this._tx_serwer;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._tx_serwer = value;
			}
		}
		internal virtual GroupBox gb_autoryzacja
		{
			get
			{
				return this._gb_autoryzacja;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._gb_autoryzacja = value;
			}
		}
		internal virtual RadioButton rb_windows
		{
			get
			{
				return this._rb_windows;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.rb_windows_CheckedChanged);
				if (this._rb_windows != null)
				{
					this._rb_windows.CheckedChanged -= handler;
				}
				this._rb_windows = value;
				if (this._rb_windows != null)
				{
					this._rb_windows.CheckedChanged += handler;
				}
			}
		}
		internal virtual RadioButton rb_sql
		{
			get
			{
				return this._rb_sql;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._rb_sql = value;
			}
		}
		internal virtual Label lb_login
		{
			get
			{
				return this._lb_login;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lb_login = value;
			}
		}
		internal virtual TextBox tx_login
		{
			get
			{
				return this._tx_login;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._tx_login = value;
			}
		}
		internal virtual Label lb_haslo
		{
			get
			{
				return this._lb_haslo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lb_haslo = value;
			}
		}
		internal virtual TextBox tx_haslo
		{
			get
			{
				return this._tx_haslo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._tx_haslo = value;
			}
		}
		internal virtual Button bt_polacz
		{
			get
			{
				return this._bt_polacz;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.bt_polacz_Click);
				if (this._bt_polacz != null)
				{
					this._bt_polacz.Click -= handler;
				}
				this._bt_polacz = value;
				if (this._bt_polacz != null)
				{
					this._bt_polacz.Click += handler;
				}
			}
		}
		internal virtual Label lb_podmiot
		{
			get
			{
				return this._lb_podmiot;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lb_podmiot = value;
			}
		}
		internal virtual ComboBox cmb_podmiot
		{
			get
			{
				return this._cmb_podmiot;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._cmb_podmiot = value;
			}
		}
		internal virtual Button bt_ok
		{
			get
			{
				return this._bt_ok;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.bt_ok_Click);
				if (this._bt_ok != null)
				{
					this._bt_ok.Click -= handler;
				}
				this._bt_ok = value;
				if (this._bt_ok != null)
				{
					this._bt_ok.Click += handler;
				}
			}
		}
		internal virtual Button bt_anuluj
		{
			get
			{
				return this._bt_anuluj;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = new EventHandler(this.bt_anuluj_Click);
				if (this._bt_anuluj != null)
				{
					this._bt_anuluj.Click -= handler;
				}
				this._bt_anuluj = value;
				if (this._bt_anuluj != null)
				{
					this._bt_anuluj.Click += handler;
				}
			}
		}
	}
}
