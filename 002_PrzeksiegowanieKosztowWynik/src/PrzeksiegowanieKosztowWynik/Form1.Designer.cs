using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PrzeksiegowanieKosztowWynik
{
	[DesignerGenerated()]
	public partial class Form1 : System.Windows.Forms.Form
	{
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
			this.pgtxt = new System.Windows.Forms.ToolStripStatusLabel();
			this.pg1 = new System.Windows.Forms.ToolStripProgressBar();
			this.MenuStrip1 = new System.Windows.Forms.MenuStrip();
			this.ProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ZmienPodmiotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.KoniecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InstrukcjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.OProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lk_konta_4x = new System.Windows.Forms.LinkLabel();
			this.lk_konta_5x = new System.Windows.Forms.LinkLabel();
			this.lk_konta_6x = new System.Windows.Forms.LinkLabel();
			this.lk_konta_7x = new System.Windows.Forms.LinkLabel();
			this.Dane = new System.Windows.Forms.DataGridView();
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.tx_kont_rozl = new System.Windows.Forms.TextBox();
			this.tx_konto_wynik = new System.Windows.Forms.TextBox();
			this.bt_konto_przegladaj_wynik = new System.Windows.Forms.Button();
			this.bt_konto_przegladaj_rozl = new System.Windows.Forms.Button();
			this.cmb_rok = new System.Windows.Forms.ComboBox();
			this.lb_dane = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.lb_demo = new System.Windows.Forms.Label();
			this.bt_wyczysc = new System.Windows.Forms.Button();
			this.bt_usun = new System.Windows.Forms.Button();
			this.bt_dodaj = new System.Windows.Forms.Button();
			this.bt_zakoncz = new System.Windows.Forms.Button();
			this.bt_generuj = new System.Windows.Forms.Button();
			this.StatusStrip1.SuspendLayout();
			this.MenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Dane).BeginInit();
			this.SuspendLayout();
			//
			//ToolTip1
			//
			this.ToolTip1.IsBalloon = true;
			//
			//StatusStrip1
			//
			this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.pgtxt,
				this.pg1
			});
			this.StatusStrip1.Location = new System.Drawing.Point(0, 663);
			this.StatusStrip1.Name = "StatusStrip1";
			this.StatusStrip1.Size = new System.Drawing.Size(1004, 22);
			this.StatusStrip1.TabIndex = 21;
			this.StatusStrip1.Text = "StatusStrip1";
			//
			//pgtxt
			//
			this.pgtxt.Name = "pgtxt";
			this.pgtxt.Size = new System.Drawing.Size(73, 17);
			this.pgtxt.Text = "Zalogowano";
			//
			//pg1
			//
			this.pg1.Name = "pg1";
			this.pg1.Size = new System.Drawing.Size(200, 16);
			this.pg1.Visible = false;
			//
			//MenuStrip1
			//
			this.MenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ProgramToolStripMenuItem,
				this.PomocToolStripMenuItem
			});
			this.MenuStrip1.Location = new System.Drawing.Point(0, 0);
			this.MenuStrip1.Name = "MenuStrip1";
			this.MenuStrip1.Size = new System.Drawing.Size(1004, 24);
			this.MenuStrip1.TabIndex = 0;
			this.MenuStrip1.Text = "MenuStrip1";
			//
			//ProgramToolStripMenuItem
			//
			this.ProgramToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ZmienPodmiotToolStripMenuItem,
				this.ToolStripSeparator2,
				this.KoniecToolStripMenuItem
			});
			this.ProgramToolStripMenuItem.Name = "ProgramToolStripMenuItem";
			this.ProgramToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.ProgramToolStripMenuItem.Text = "&Program";
			//
			//ZmienPodmiotToolStripMenuItem
			//
			this.ZmienPodmiotToolStripMenuItem.Name = "ZmienPodmiotToolStripMenuItem";
			this.ZmienPodmiotToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.ZmienPodmiotToolStripMenuItem.Text = "Zmień podmiot";
			//
			//ToolStripSeparator2
			//
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(154, 6);
			//
			//KoniecToolStripMenuItem
			//
			this.KoniecToolStripMenuItem.Name = "KoniecToolStripMenuItem";
			this.KoniecToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.KoniecToolStripMenuItem.Text = "&Koniec";
			//
			//PomocToolStripMenuItem
			//
			this.PomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.InstrukcjaToolStripMenuItem,
				this.ToolStripSeparator1,
				this.OProgramieToolStripMenuItem
			});
			this.PomocToolStripMenuItem.Name = "PomocToolStripMenuItem";
			this.PomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.PomocToolStripMenuItem.Text = "P&omoc";
			//
			//InstrukcjaToolStripMenuItem
			//
			this.InstrukcjaToolStripMenuItem.Name = "InstrukcjaToolStripMenuItem";
			this.InstrukcjaToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.InstrukcjaToolStripMenuItem.Text = "&Instrukcja";
			//
			//ToolStripSeparator1
			//
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(138, 6);
			//
			//OProgramieToolStripMenuItem
			//
			this.OProgramieToolStripMenuItem.Name = "OProgramieToolStripMenuItem";
			this.OProgramieToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.OProgramieToolStripMenuItem.Text = "O p&rogramie";
			//
			//lk_konta_4x
			//
			this.lk_konta_4x.AutoSize = true;
			this.lk_konta_4x.Location = new System.Drawing.Point(600, 43);
			this.lk_konta_4x.Name = "lk_konta_4x";
			this.lk_konta_4x.Size = new System.Drawing.Size(132, 13);
			this.lk_konta_4x.TabIndex = 9;
			this.lk_konta_4x.TabStop = true;
			this.lk_konta_4x.Text = "Dodaj wszystkie konta 4xx";
			//
			//lk_konta_5x
			//
			this.lk_konta_5x.AutoSize = true;
			this.lk_konta_5x.Location = new System.Drawing.Point(600, 71);
			this.lk_konta_5x.Name = "lk_konta_5x";
			this.lk_konta_5x.Size = new System.Drawing.Size(132, 13);
			this.lk_konta_5x.TabIndex = 10;
			this.lk_konta_5x.TabStop = true;
			this.lk_konta_5x.Text = "Dodaj konta wszystkie 5xx";
			//
			//lk_konta_6x
			//
			this.lk_konta_6x.AutoSize = true;
			this.lk_konta_6x.Location = new System.Drawing.Point(754, 43);
			this.lk_konta_6x.Name = "lk_konta_6x";
			this.lk_konta_6x.Size = new System.Drawing.Size(132, 13);
			this.lk_konta_6x.TabIndex = 11;
			this.lk_konta_6x.TabStop = true;
			this.lk_konta_6x.Text = "Dodaj wszystkie konta 6xx";
			//
			//lk_konta_7x
			//
			this.lk_konta_7x.AutoSize = true;
			this.lk_konta_7x.Location = new System.Drawing.Point(754, 71);
			this.lk_konta_7x.Name = "lk_konta_7x";
			this.lk_konta_7x.Size = new System.Drawing.Size(132, 13);
			this.lk_konta_7x.TabIndex = 12;
			this.lk_konta_7x.TabStop = true;
			this.lk_konta_7x.Text = "Dodaj wszystkie konta 7xx";
			//
			//Dane
			//
			this.Dane.AllowUserToAddRows = false;
			this.Dane.AllowUserToDeleteRows = false;
			this.Dane.AllowUserToResizeColumns = false;
			this.Dane.AllowUserToResizeRows = false;
			this.Dane.BackgroundColor = System.Drawing.Color.Honeydew;
			this.Dane.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Dane.Location = new System.Drawing.Point(10, 133);
			this.Dane.MultiSelect = false;
			this.Dane.Name = "Dane";
			this.Dane.ReadOnly = true;
			this.Dane.RowHeadersVisible = false;
			this.Dane.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Dane.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Dane.Size = new System.Drawing.Size(876, 505);
			this.Dane.TabIndex = 13;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(360, 42);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(122, 13);
			this.Label1.TabIndex = 7;
			this.Label1.Text = "Rok Obrotowy Rewizora";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(7, 42);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(127, 13);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "Konto rozliczeń kosztów: ";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(7, 71);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(124, 13);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Konto Wynik Finansowy:";
			//
			//tx_kont_rozl
			//
			this.tx_kont_rozl.Enabled = false;
			this.tx_kont_rozl.Location = new System.Drawing.Point(137, 40);
			this.tx_kont_rozl.Name = "tx_kont_rozl";
			this.tx_kont_rozl.ReadOnly = true;
			this.tx_kont_rozl.Size = new System.Drawing.Size(103, 20);
			this.tx_kont_rozl.TabIndex = 2;
			//
			//tx_konto_wynik
			//
			this.tx_konto_wynik.Location = new System.Drawing.Point(137, 68);
			this.tx_konto_wynik.Name = "tx_konto_wynik";
			this.tx_konto_wynik.Size = new System.Drawing.Size(103, 20);
			this.tx_konto_wynik.TabIndex = 5;
			//
			//bt_konto_przegladaj_wynik
			//
			this.bt_konto_przegladaj_wynik.Location = new System.Drawing.Point(251, 66);
			this.bt_konto_przegladaj_wynik.Name = "bt_konto_przegladaj_wynik";
			this.bt_konto_przegladaj_wynik.Size = new System.Drawing.Size(89, 23);
			this.bt_konto_przegladaj_wynik.TabIndex = 6;
			this.bt_konto_przegladaj_wynik.Text = "Wybierz konto";
			this.bt_konto_przegladaj_wynik.UseVisualStyleBackColor = true;
			//
			//bt_konto_przegladaj_rozl
			//
			this.bt_konto_przegladaj_rozl.Enabled = false;
			this.bt_konto_przegladaj_rozl.Location = new System.Drawing.Point(251, 37);
			this.bt_konto_przegladaj_rozl.Name = "bt_konto_przegladaj_rozl";
			this.bt_konto_przegladaj_rozl.Size = new System.Drawing.Size(89, 23);
			this.bt_konto_przegladaj_rozl.TabIndex = 3;
			this.bt_konto_przegladaj_rozl.Text = "Wybierz konto";
			this.bt_konto_przegladaj_rozl.UseVisualStyleBackColor = true;
			this.bt_konto_przegladaj_rozl.Visible = false;
			//
			//cmb_rok
			//
			this.cmb_rok.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_rok.FormattingEnabled = true;
			this.cmb_rok.Location = new System.Drawing.Point(363, 59);
			this.cmb_rok.Name = "cmb_rok";
			this.cmb_rok.Size = new System.Drawing.Size(218, 21);
			this.cmb_rok.TabIndex = 8;
			//
			//lb_dane
			//
			this.lb_dane.AutoSize = true;
			this.lb_dane.Location = new System.Drawing.Point(12, 117);
			this.lb_dane.Name = "lb_dane";
			this.lb_dane.Size = new System.Drawing.Size(225, 13);
			this.lb_dane.TabIndex = 19;
			this.lb_dane.Text = "Wybrane konta księgowe do przeksięgowania";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label5.ForeColor = System.Drawing.Color.Red;
			this.Label5.Location = new System.Drawing.Point(69, 641);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(749, 16);
			this.Label5.TabIndex = 20;
			this.Label5.Text = "UWAGA ! Kona niższych poziomów będą uwzględnione automatycznie. Wystarczy podac kon" + "to syntetyczne !";
			//
			//lb_demo
			//
			this.lb_demo.AutoSize = true;
			this.lb_demo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lb_demo.ForeColor = System.Drawing.Color.Red;
			this.lb_demo.Location = new System.Drawing.Point(756, 97);
			this.lb_demo.Name = "lb_demo";
			this.lb_demo.Size = new System.Drawing.Size(141, 24);
			this.lb_demo.TabIndex = 22;
			this.lb_demo.Text = "Wersja DEMO";
			this.lb_demo.Visible = false;
			//
			//bt_wyczysc
			//
			this.bt_wyczysc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_wyczysc.Location = new System.Drawing.Point(902, 462);
			this.bt_wyczysc.Name = "bt_wyczysc";
			this.bt_wyczysc.Size = new System.Drawing.Size(96, 49);
			this.bt_wyczysc.TabIndex = 16;
			this.bt_wyczysc.Text = "Wyczyść wybrane konta";
			this.bt_wyczysc.UseVisualStyleBackColor = true;
			//
			//bt_usun
			//
			this.bt_usun.Image = (System.Drawing.Image)My.Resources.Resources.Delete_16x16;
			this.bt_usun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_usun.Location = new System.Drawing.Point(902, 314);
			this.bt_usun.Name = "bt_usun";
			this.bt_usun.Size = new System.Drawing.Size(96, 25);
			this.bt_usun.TabIndex = 15;
			this.bt_usun.Text = "Usuń";
			this.bt_usun.UseVisualStyleBackColor = true;
			//
			//bt_dodaj
			//
			this.bt_dodaj.Image = (System.Drawing.Image)My.Resources.Resources.Add_16x16;
			this.bt_dodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_dodaj.Location = new System.Drawing.Point(902, 274);
			this.bt_dodaj.Name = "bt_dodaj";
			this.bt_dodaj.Size = new System.Drawing.Size(96, 25);
			this.bt_dodaj.TabIndex = 14;
			this.bt_dodaj.Text = "Dodaj";
			this.bt_dodaj.UseVisualStyleBackColor = true;
			//
			//bt_zakoncz
			//
			this.bt_zakoncz.Image = (System.Drawing.Image)resources.GetObject("bt_zakoncz.Image");
			this.bt_zakoncz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_zakoncz.Location = new System.Drawing.Point(902, 613);
			this.bt_zakoncz.Name = "bt_zakoncz";
			this.bt_zakoncz.Size = new System.Drawing.Size(96, 25);
			this.bt_zakoncz.TabIndex = 18;
			this.bt_zakoncz.Text = "Zakończ";
			this.bt_zakoncz.UseVisualStyleBackColor = true;
			//
			//bt_generuj
			//
			this.bt_generuj.Image = (System.Drawing.Image)My.Resources.Resources.Send_16x16;
			this.bt_generuj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_generuj.Location = new System.Drawing.Point(902, 582);
			this.bt_generuj.Name = "bt_generuj";
			this.bt_generuj.Size = new System.Drawing.Size(96, 25);
			this.bt_generuj.TabIndex = 17;
			this.bt_generuj.Text = "Generuj";
			this.bt_generuj.UseVisualStyleBackColor = true;
			//
			//Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Honeydew;
			this.ClientSize = new System.Drawing.Size(1004, 685);
			this.Controls.Add(this.bt_wyczysc);
			this.Controls.Add(this.lb_demo);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.lb_dane);
			this.Controls.Add(this.cmb_rok);
			this.Controls.Add(this.bt_konto_przegladaj_rozl);
			this.Controls.Add(this.bt_konto_przegladaj_wynik);
			this.Controls.Add(this.tx_konto_wynik);
			this.Controls.Add(this.tx_kont_rozl);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Dane);
			this.Controls.Add(this.lk_konta_7x);
			this.Controls.Add(this.lk_konta_6x);
			this.Controls.Add(this.lk_konta_5x);
			this.Controls.Add(this.lk_konta_4x);
			this.Controls.Add(this.bt_usun);
			this.Controls.Add(this.bt_dodaj);
			this.Controls.Add(this.bt_zakoncz);
			this.Controls.Add(this.bt_generuj);
			this.Controls.Add(this.StatusStrip1);
			this.Controls.Add(this.MenuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MainMenuStrip = this.MenuStrip1;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Przeksięgowanie Kosztów na Wynik Finansowy dla Rewizora GT";
			this.StatusStrip1.ResumeLayout(false);
			this.StatusStrip1.PerformLayout();
			this.MenuStrip1.ResumeLayout(false);
			this.MenuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.Dane).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		internal virtual System.Windows.Forms.ToolTip ToolTip1
		{
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}
		private System.Windows.Forms.ToolTip _ToolTip1;
		internal virtual System.Windows.Forms.StatusStrip StatusStrip1
		{
			get { return _StatusStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _StatusStrip1 = value; }
		}
		private System.Windows.Forms.StatusStrip _StatusStrip1;
		internal virtual System.Windows.Forms.MenuStrip MenuStrip1
		{
			get { return _MenuStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _MenuStrip1 = value; }
		}
		private System.Windows.Forms.MenuStrip _MenuStrip1;
		internal virtual System.Windows.Forms.ToolStripMenuItem ProgramToolStripMenuItem
		{
			get { return _ProgramToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ProgramToolStripMenuItem = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _ProgramToolStripMenuItem;
		internal virtual System.Windows.Forms.ToolStripMenuItem KoniecToolStripMenuItem
		{
			get { return _KoniecToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_KoniecToolStripMenuItem_Click = new EventHandler(KoniecToolStripMenuItem_Click);
				if (_KoniecToolStripMenuItem != null) {
					_KoniecToolStripMenuItem.Click -= var_KoniecToolStripMenuItem_Click;
				}
				_KoniecToolStripMenuItem = value;
				if (_KoniecToolStripMenuItem != null) {
					_KoniecToolStripMenuItem.Click += var_KoniecToolStripMenuItem_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _KoniecToolStripMenuItem;
		internal virtual System.Windows.Forms.ToolStripMenuItem PomocToolStripMenuItem
		{
			get { return _PomocToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _PomocToolStripMenuItem = value; }
		}
		private System.Windows.Forms.ToolStripMenuItem _PomocToolStripMenuItem;
		internal virtual System.Windows.Forms.ToolStripMenuItem OProgramieToolStripMenuItem
		{
			get { return _OProgramieToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_OProgramieToolStripMenuItem_Click = new EventHandler(OProgramieToolStripMenuItem_Click);
				if (_OProgramieToolStripMenuItem != null) {
					_OProgramieToolStripMenuItem.Click -= var_OProgramieToolStripMenuItem_Click;
				}
				_OProgramieToolStripMenuItem = value;
				if (_OProgramieToolStripMenuItem != null) {
					_OProgramieToolStripMenuItem.Click += var_OProgramieToolStripMenuItem_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _OProgramieToolStripMenuItem;
		internal virtual System.Windows.Forms.Button bt_generuj
		{
			get { return _bt_generuj; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_generuj_Click = new EventHandler(bt_generuj_Click);
				if (_bt_generuj != null) {
					_bt_generuj.Click -= var_bt_generuj_Click;
				}
				_bt_generuj = value;
				if (_bt_generuj != null) {
					_bt_generuj.Click += var_bt_generuj_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_generuj;
		internal virtual System.Windows.Forms.Button bt_zakoncz
		{
			get { return _bt_zakoncz; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_zakoncz_Click = new EventHandler(bt_zakoncz_Click);
				if (_bt_zakoncz != null) {
					_bt_zakoncz.Click -= var_bt_zakoncz_Click;
				}
				_bt_zakoncz = value;
				if (_bt_zakoncz != null) {
					_bt_zakoncz.Click += var_bt_zakoncz_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_zakoncz;
		internal virtual System.Windows.Forms.Button bt_dodaj
		{
			get { return _bt_dodaj; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_dodaj_Click = new EventHandler(bt_dodaj_Click);
				if (_bt_dodaj != null) {
					_bt_dodaj.Click -= var_bt_dodaj_Click;
				}
				_bt_dodaj = value;
				if (_bt_dodaj != null) {
					_bt_dodaj.Click += var_bt_dodaj_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_dodaj;
		internal virtual System.Windows.Forms.Button bt_usun
		{
			get { return _bt_usun; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_usun_Click = new EventHandler(bt_usun_Click);
				if (_bt_usun != null) {
					_bt_usun.Click -= var_bt_usun_Click;
				}
				_bt_usun = value;
				if (_bt_usun != null) {
					_bt_usun.Click += var_bt_usun_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_usun;
		internal virtual System.Windows.Forms.LinkLabel lk_konta_4x
		{
			get { return _lk_konta_4x; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler var_lk_konta_4x_LinkClicked = new LinkLabelLinkClickedEventHandler(lk_konta_4x_LinkClicked);
				if (_lk_konta_4x != null) {
					_lk_konta_4x.LinkClicked -= var_lk_konta_4x_LinkClicked;
				}
				_lk_konta_4x = value;
				if (_lk_konta_4x != null) {
					_lk_konta_4x.LinkClicked += var_lk_konta_4x_LinkClicked;
				}
			}
		}
		private System.Windows.Forms.LinkLabel _lk_konta_4x;
		internal virtual System.Windows.Forms.LinkLabel lk_konta_5x
		{
			get { return _lk_konta_5x; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler var_lk_konta_5x_LinkClicked = new LinkLabelLinkClickedEventHandler(lk_konta_5x_LinkClicked);
				if (_lk_konta_5x != null) {
					_lk_konta_5x.LinkClicked -= var_lk_konta_5x_LinkClicked;
				}
				_lk_konta_5x = value;
				if (_lk_konta_5x != null) {
					_lk_konta_5x.LinkClicked += var_lk_konta_5x_LinkClicked;
				}
			}
		}
		private System.Windows.Forms.LinkLabel _lk_konta_5x;
		internal virtual System.Windows.Forms.LinkLabel lk_konta_6x
		{
			get { return _lk_konta_6x; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler var_lk_konta_6x_LinkClicked = new LinkLabelLinkClickedEventHandler(lk_konta_6x_LinkClicked);
				if (_lk_konta_6x != null) {
					_lk_konta_6x.LinkClicked -= var_lk_konta_6x_LinkClicked;
				}
				_lk_konta_6x = value;
				if (_lk_konta_6x != null) {
					_lk_konta_6x.LinkClicked += var_lk_konta_6x_LinkClicked;
				}
			}
		}
		private System.Windows.Forms.LinkLabel _lk_konta_6x;
		internal virtual System.Windows.Forms.LinkLabel lk_konta_7x
		{
			get { return _lk_konta_7x; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				LinkLabelLinkClickedEventHandler var_lk_konta_7x_LinkClicked = new LinkLabelLinkClickedEventHandler(lk_konta_7x_LinkClicked);
				if (_lk_konta_7x != null) {
					_lk_konta_7x.LinkClicked -= var_lk_konta_7x_LinkClicked;
				}
				_lk_konta_7x = value;
				if (_lk_konta_7x != null) {
					_lk_konta_7x.LinkClicked += var_lk_konta_7x_LinkClicked;
				}
			}
		}
		private System.Windows.Forms.LinkLabel _lk_konta_7x;
		internal virtual System.Windows.Forms.DataGridView Dane
		{
			get { return _Dane; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Dane = value; }
		}
		private System.Windows.Forms.DataGridView _Dane;
		internal virtual System.Windows.Forms.Label Label1
		{
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.Label Label2
		{
			get { return _Label2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label2 = value; }
		}
		private System.Windows.Forms.Label _Label2;
		internal virtual System.Windows.Forms.Label Label3
		{
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label3 = value; }
		}
		private System.Windows.Forms.Label _Label3;
		internal virtual System.Windows.Forms.TextBox tx_kont_rozl
		{
			get { return _tx_kont_rozl; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tx_kont_rozl = value; }
		}
		private System.Windows.Forms.TextBox _tx_kont_rozl;
		internal virtual System.Windows.Forms.TextBox tx_konto_wynik
		{
			get { return _tx_konto_wynik; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _tx_konto_wynik = value; }
		}
		private System.Windows.Forms.TextBox _tx_konto_wynik;
		internal virtual System.Windows.Forms.Button bt_konto_przegladaj_wynik
		{
			get { return _bt_konto_przegladaj_wynik; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_konto_przegladaj_wynik_Click = new EventHandler(bt_konto_przegladaj_wynik_Click);
				if (_bt_konto_przegladaj_wynik != null) {
					_bt_konto_przegladaj_wynik.Click -= var_bt_konto_przegladaj_wynik_Click;
				}
				_bt_konto_przegladaj_wynik = value;
				if (_bt_konto_przegladaj_wynik != null) {
					_bt_konto_przegladaj_wynik.Click += var_bt_konto_przegladaj_wynik_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_konto_przegladaj_wynik;
		internal virtual System.Windows.Forms.Button bt_konto_przegladaj_rozl
		{
			get { return _bt_konto_przegladaj_rozl; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_konto_przegladaj_rozl_Click = new EventHandler(bt_konto_przegladaj_rozl_Click);
				if (_bt_konto_przegladaj_rozl != null) {
					_bt_konto_przegladaj_rozl.Click -= var_bt_konto_przegladaj_rozl_Click;
				}
				_bt_konto_przegladaj_rozl = value;
				if (_bt_konto_przegladaj_rozl != null) {
					_bt_konto_przegladaj_rozl.Click += var_bt_konto_przegladaj_rozl_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_konto_przegladaj_rozl;
		internal virtual System.Windows.Forms.ComboBox cmb_rok
		{
			get { return _cmb_rok; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_cmb_rok_SelectedIndexChanged = new EventHandler(cmb_rok_SelectedIndexChanged);
				if (_cmb_rok != null) {
					_cmb_rok.SelectedIndexChanged -= var_cmb_rok_SelectedIndexChanged;
				}
				_cmb_rok = value;
				if (_cmb_rok != null) {
					_cmb_rok.SelectedIndexChanged += var_cmb_rok_SelectedIndexChanged;
				}
			}
		}
		private System.Windows.Forms.ComboBox _cmb_rok;
		internal virtual System.Windows.Forms.Label lb_dane
		{
			get { return _lb_dane; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lb_dane = value; }
		}
		private System.Windows.Forms.Label _lb_dane;
		internal virtual System.Windows.Forms.Label Label5
		{
			get { return _Label5; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label5 = value; }
		}
		private System.Windows.Forms.Label _Label5;
		internal virtual System.Windows.Forms.Label lb_demo
		{
			get { return _lb_demo; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _lb_demo = value; }
		}
		private System.Windows.Forms.Label _lb_demo;
		internal virtual System.Windows.Forms.Button bt_wyczysc
		{
			get { return _bt_wyczysc; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_bt_wyczysc_Click = new EventHandler(bt_wyczysc_Click);
				if (_bt_wyczysc != null) {
					_bt_wyczysc.Click -= var_bt_wyczysc_Click;
				}
				_bt_wyczysc = value;
				if (_bt_wyczysc != null) {
					_bt_wyczysc.Click += var_bt_wyczysc_Click;
				}
			}
		}
		private System.Windows.Forms.Button _bt_wyczysc;
		internal virtual System.Windows.Forms.ToolStripStatusLabel pgtxt
		{
			get { return _pgtxt; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pgtxt = value; }
		}
		private System.Windows.Forms.ToolStripStatusLabel _pgtxt;
		internal virtual System.Windows.Forms.ToolStripProgressBar pg1
		{
			get { return _pg1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _pg1 = value; }
		}
		private System.Windows.Forms.ToolStripProgressBar _pg1;
		internal virtual System.Windows.Forms.ToolStripMenuItem InstrukcjaToolStripMenuItem
		{
			get { return _InstrukcjaToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_InstrukcjaToolStripMenuItem_Click = new EventHandler(InstrukcjaToolStripMenuItem_Click);
				if (_InstrukcjaToolStripMenuItem != null) {
					_InstrukcjaToolStripMenuItem.Click -= var_InstrukcjaToolStripMenuItem_Click;
				}
				_InstrukcjaToolStripMenuItem = value;
				if (_InstrukcjaToolStripMenuItem != null) {
					_InstrukcjaToolStripMenuItem.Click += var_InstrukcjaToolStripMenuItem_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _InstrukcjaToolStripMenuItem;
		internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
		{
			get { return _ToolStripSeparator1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator1 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
		internal virtual System.Windows.Forms.ToolStripMenuItem ZmienPodmiotToolStripMenuItem
		{
			get { return _ZmienPodmiotToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				EventHandler var_ZmienPodmiotToolStripMenuItem_Click = new EventHandler(ZmienPodmiotToolStripMenuItem_Click);
				if (_ZmienPodmiotToolStripMenuItem != null) {
					_ZmienPodmiotToolStripMenuItem.Click -= var_ZmienPodmiotToolStripMenuItem_Click;
				}
				_ZmienPodmiotToolStripMenuItem = value;
				if (_ZmienPodmiotToolStripMenuItem != null) {
					_ZmienPodmiotToolStripMenuItem.Click += var_ZmienPodmiotToolStripMenuItem_Click;
				}
			}
		}
		private System.Windows.Forms.ToolStripMenuItem _ZmienPodmiotToolStripMenuItem;
		internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2
		{
			get { return _ToolStripSeparator2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripSeparator2 = value; }
		}
		private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
	}

}
