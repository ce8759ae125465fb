using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PrzeksiegowanieKosztowWynik;

namespace RalsaZa_VBN.GlobalneFunkcje
{

	//
	//   Logowanie operatora Insert GT (pd_Uzytkownik) hasłem z bazy podmiotu.
	//
	// Ostatnio wybrany operator (uz_Id) jest pamiętany w pliku ustawień programu
	// (fm_konfiguracja_bazy.UstawieniaPlik): <Ustawienia><Logowanie><UzytkownikId/></Logowanie></Ustawienia>

	public class GT_Login : Form
	{
		public GT_Login() : base()
		{
			fmResult = -1;
			GTUserId = -1;
			GTNazwiskoImie = "";
			GTHaslo = "";
			GTMagazynId = -1;
			GTKasaId = -1;
			NazwaXml = "";
			DTUzytkownicy = new DataTable();
			this.InitializeComponent();
		}

		public const string XmlLogowanie = "Logowanie";

		public int fmResult;
		public int GTUserId;
		public string GTNazwiskoImie;
		public string GTHaslo;
		public int GTMagazynId;
		public int GTKasaId;

		private string NazwaXml;
		private DataTable DTUzytkownicy;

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
			this.lb_uzytkownik = new System.Windows.Forms.Label();
			this.cmb_uzytkownik = new System.Windows.Forms.ComboBox();
			this.lb_haslo = new System.Windows.Forms.Label();
			this.tx_haslo = new System.Windows.Forms.TextBox();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_anuluj = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//ToolTip1
			//
			this.ToolTip1.IsBalloon = true;
			//
			//lb_uzytkownik
			//
			this.lb_uzytkownik.AutoSize = true;
			this.lb_uzytkownik.Location = new System.Drawing.Point(12, 15);
			this.lb_uzytkownik.Name = "lb_uzytkownik";
			this.lb_uzytkownik.Size = new System.Drawing.Size(51, 13);
			this.lb_uzytkownik.TabIndex = 0;
			this.lb_uzytkownik.Text = "Operator:";
			//
			//cmb_uzytkownik
			//
			this.cmb_uzytkownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_uzytkownik.FormattingEnabled = true;
			this.cmb_uzytkownik.Location = new System.Drawing.Point(90, 12);
			this.cmb_uzytkownik.Name = "cmb_uzytkownik";
			this.cmb_uzytkownik.Size = new System.Drawing.Size(232, 21);
			this.cmb_uzytkownik.TabIndex = 1;
			//
			//lb_haslo
			//
			this.lb_haslo.AutoSize = true;
			this.lb_haslo.Location = new System.Drawing.Point(12, 45);
			this.lb_haslo.Name = "lb_haslo";
			this.lb_haslo.Size = new System.Drawing.Size(39, 13);
			this.lb_haslo.TabIndex = 2;
			this.lb_haslo.Text = "Hasło:";
			//
			//tx_haslo
			//
			this.tx_haslo.Location = new System.Drawing.Point(90, 42);
			this.tx_haslo.Name = "tx_haslo";
			this.tx_haslo.PasswordChar = '*';
			this.tx_haslo.Size = new System.Drawing.Size(232, 20);
			this.tx_haslo.TabIndex = 3;
			//
			//bt_ok
			//
			this.bt_ok.Location = new System.Drawing.Point(166, 80);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(75, 23);
			this.bt_ok.TabIndex = 4;
			this.bt_ok.Text = "&OK";
			this.bt_ok.UseVisualStyleBackColor = true;
			//
			//bt_anuluj
			//
			this.bt_anuluj.Location = new System.Drawing.Point(247, 80);
			this.bt_anuluj.Name = "bt_anuluj";
			this.bt_anuluj.Size = new System.Drawing.Size(75, 23);
			this.bt_anuluj.TabIndex = 5;
			this.bt_anuluj.Text = "&Anuluj";
			this.bt_anuluj.UseVisualStyleBackColor = true;
			//
			//GT_Login
			//
			this.AcceptButton = this.bt_ok;
			this.CancelButton = this.bt_anuluj;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 115);
			this.Controls.Add(this.bt_anuluj);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.tx_haslo);
			this.Controls.Add(this.lb_haslo);
			this.Controls.Add(this.cmb_uzytkownik);
			this.Controls.Add(this.lb_uzytkownik);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GT_Login";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Logowanie operatora Rewizora GT";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// Wczytuje operatorów podmiotu. CzyWyborMagazynu, MagazynId, KasaSymbol: wybór magazynu i kasy
		// (ten program ich nie używa: GTMagazynId i GTKasaId zostają -1).
		public bool Init(SqlConnection SqlConn, string NazwaPlikuXml, bool CzyWyborMagazynu, int MagazynId, string KasaSymbol)
		{
			int OstatniId = -1;
			int Indeks = 0;
			fmResult = -1;
			NazwaXml = NazwaPlikuXml;
			if (!Wspolne_RALSAZA.sql_Select(SqlConn, true, ref DTUzytkownicy, "SELECT uz_Id, uz_Identyfikator, uz_Nazwisko, uz_Imie, uz_Haslo FROM dbo.pd_Uzytkownik ORDER BY uz_Nazwisko, uz_Imie", "Błąd odczytu listy operatorów"))
			{
				if (SqlConn == null)
				{
					Wspolne_RALSAZA.blad("Brak połączenia z bazą danych podmiotu", null);
				}
				return false;
			}
			if (DTUzytkownicy.Rows.Count == 0)
			{
				Wspolne_RALSAZA.blad("Brak operatorów w bazie danych podmiotu", null);
				return false;
			}
			Wspolne_RALSAZA.FindDataXmlType(fm_konfiguracja_bazy.UstawieniaOdczytaj(NazwaXml, XmlLogowanie), "UzytkownikId", ref OstatniId);
			cmb_uzytkownik.Items.Clear();
			for (int i = 0; i < DTUzytkownicy.Rows.Count; i++)
			{
				cmb_uzytkownik.Items.Add(NazwiskoImie(DTUzytkownicy.Rows[i]));
				if (Pole(DTUzytkownicy.Rows[i], "uz_Id") == OstatniId.ToString())
				{
					Indeks = i;
				}
			}
			cmb_uzytkownik.SelectedIndex = Indeks;
			tx_haslo.Text = "";
			this.ActiveControl = tx_haslo;
			return true;
		}

		private static string Pole(DataRow Wiersz, string Kolumna)
		{
			return Information.IsDBNull(Wiersz[Kolumna]) ? "" : Wiersz[Kolumna].ToString();
		}

		// "Nazwisko Imię" jak we wtyczce Rewizora
		private static string NazwiskoImie(DataRow Wiersz)
		{
			return Pole(Wiersz, "uz_Nazwisko") + " " + Pole(Wiersz, "uz_Imie");
		}

		private void bt_ok_Click(object sender, EventArgs e)
		{
			DataRow Operator;
			if (!Wspolne_RALSAZA.konfig_check(cmb_uzytkownik, ToolTip1, "Wybierz operatora"))
			{
				return;
			}
			Operator = DTUzytkownicy.Rows[cmb_uzytkownik.SelectedIndex];
			if (!string.Equals(tx_haslo.Text, Pole(Operator, "uz_Haslo"), StringComparison.Ordinal))
			{
				Wspolne_RALSAZA.TipShowUni(tx_haslo, ToolTip1, "Błędne hasło", false);
				tx_haslo.Focus();
				tx_haslo.SelectAll();
				return;
			}
			GTUserId = Conversions.ToInteger(Operator["uz_Id"]);
			GTNazwiskoImie = NazwiskoImie(Operator);
			GTHaslo = Pole(Operator, "uz_Haslo");
			GTMagazynId = -1;
			GTKasaId = -1;
			fmResult = cmb_uzytkownik.SelectedIndex;
			fm_konfiguracja_bazy.UstawieniaZapisz(NazwaXml, XmlLogowanie, new string[,] { { "UzytkownikId", GTUserId.ToString() } });
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void bt_anuluj_Click(object sender, EventArgs e)
		{
			fmResult = -1;
			this.Close();
		}

		[AccessedThroughProperty("ToolTip1")]
		private ToolTip _ToolTip1;
		[AccessedThroughProperty("lb_uzytkownik")]
		private Label _lb_uzytkownik;
		[AccessedThroughProperty("cmb_uzytkownik")]
		private ComboBox _cmb_uzytkownik;
		[AccessedThroughProperty("lb_haslo")]
		private Label _lb_haslo;
		[AccessedThroughProperty("tx_haslo")]
		private TextBox _tx_haslo;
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
		internal virtual Label lb_uzytkownik
		{
			get
			{
				return this._lb_uzytkownik;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lb_uzytkownik = value;
			}
		}
		internal virtual ComboBox cmb_uzytkownik
		{
			get
			{
				return this._cmb_uzytkownik;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._cmb_uzytkownik = value;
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
