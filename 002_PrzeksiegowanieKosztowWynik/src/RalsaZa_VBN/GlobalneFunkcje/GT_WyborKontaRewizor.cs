using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PrzeksiegowanieKosztowWynik;

namespace RalsaZa_VBN.GlobalneFunkcje
{

	//
	//   Wybór konta (lub kilku kont przy Multiwybor) z planu kont Rewizora GT.
	//
	// DTPlanKont: kolumny Wybrane, ko_id, ko_Nr, ko_Nazwa, ko_Poziom, ko_JestLisciem, ko_Bilansowe, ko_Wynikowe,
	// ko_Pozabilansowe, ko_Kartotekowe. Okno pokazuje przefiltrowaną kopię, DTPlanKont zostaje bez zmian.
	// Wynik: KontaWynik i WybraneKonta (wybrane wiersze z kolumnami DTPlanKont).

	public class GT_WyborKontaRewizor : Form
	{
		public GT_WyborKontaRewizor() : base()
		{
			Load += new System.EventHandler(GT_WyborKontaRewizor_Load);
			DTPlanKont = null;
			CzyTylkoLisc = false;
			CzyBilansowe = false;
			CzyWynikowe = false;
			CzyKartotekowe = true;
			CzySyntetyczne = true;
			Multiwybor = false;
			KontaWynik = false;
			WybraneKonta = new DataTable();
			DTKonta = new DataTable();
			this.InitializeComponent();
			this.dg_konta.AutoGenerateColumns = false;
		}

		public DataTable DTPlanKont;
		public bool CzyTylkoLisc;
		public bool CzyBilansowe;
		public bool CzyWynikowe;
		public bool CzyKartotekowe;
		public bool CzySyntetyczne;
		public bool Multiwybor;
		public bool KontaWynik;
		public DataTable WybraneKonta;

		// konta spełniające warunki, pokazane w siatce
		private DataTable DTKonta;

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
			this.lb_konta = new System.Windows.Forms.Label();
			this.dg_konta = new System.Windows.Forms.DataGridView();
			this.kol_wybrane = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.kol_konto = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.kol_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.kol_bilansowe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.kol_wynikowe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.kol_pozabilansowe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.kol_kartotekowe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.bt_ok = new System.Windows.Forms.Button();
			this.bt_anuluj = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg_konta)).BeginInit();
			this.SuspendLayout();
			//
			//ToolTip1
			//
			this.ToolTip1.IsBalloon = true;
			//
			//lb_konta
			//
			this.lb_konta.AutoSize = true;
			this.lb_konta.Location = new System.Drawing.Point(12, 9);
			this.lb_konta.Name = "lb_konta";
			this.lb_konta.Size = new System.Drawing.Size(55, 13);
			this.lb_konta.TabIndex = 0;
			this.lb_konta.Text = "Plan kont:";
			//
			//dg_konta
			//
			this.dg_konta.AllowUserToAddRows = false;
			this.dg_konta.AllowUserToDeleteRows = false;
			this.dg_konta.AllowUserToResizeRows = false;
			this.dg_konta.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.dg_konta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dg_konta.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.kol_wybrane, this.kol_konto, this.kol_nazwa, this.kol_bilansowe, this.kol_wynikowe, this.kol_pozabilansowe, this.kol_kartotekowe });
			this.dg_konta.Location = new System.Drawing.Point(12, 27);
			this.dg_konta.MultiSelect = false;
			this.dg_konta.Name = "dg_konta";
			this.dg_konta.RowHeadersVisible = false;
			this.dg_konta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dg_konta.Size = new System.Drawing.Size(736, 390);
			this.dg_konta.TabIndex = 1;
			//
			//kol_wybrane
			//
			this.kol_wybrane.DataPropertyName = "Wybrane";
			this.kol_wybrane.HeaderText = "Wybierz";
			this.kol_wybrane.Name = "Wybrane";
			this.kol_wybrane.Width = 55;
			//
			//kol_konto
			//
			this.kol_konto.DataPropertyName = "ko_Nr";
			this.kol_konto.HeaderText = "Konto";
			this.kol_konto.Name = "ko_Nr";
			this.kol_konto.ReadOnly = true;
			this.kol_konto.Width = 110;
			//
			//kol_nazwa
			//
			this.kol_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.kol_nazwa.DataPropertyName = "ko_Nazwa";
			this.kol_nazwa.HeaderText = "Nazwa konta";
			this.kol_nazwa.Name = "ko_Nazwa";
			this.kol_nazwa.ReadOnly = true;
			//
			//kol_bilansowe
			//
			this.kol_bilansowe.DataPropertyName = "ko_Bilansowe";
			this.kol_bilansowe.HeaderText = "Bilansowe";
			this.kol_bilansowe.Name = "ko_Bilansowe";
			this.kol_bilansowe.ReadOnly = true;
			this.kol_bilansowe.Width = 65;
			//
			//kol_wynikowe
			//
			this.kol_wynikowe.DataPropertyName = "ko_Wynikowe";
			this.kol_wynikowe.HeaderText = "Wynikowe";
			this.kol_wynikowe.Name = "ko_Wynikowe";
			this.kol_wynikowe.ReadOnly = true;
			this.kol_wynikowe.Width = 65;
			//
			//kol_pozabilansowe
			//
			this.kol_pozabilansowe.DataPropertyName = "ko_Pozabilansowe";
			this.kol_pozabilansowe.HeaderText = "Pozabilansowe";
			this.kol_pozabilansowe.Name = "ko_Pozabilansowe";
			this.kol_pozabilansowe.ReadOnly = true;
			this.kol_pozabilansowe.Width = 85;
			//
			//kol_kartotekowe
			//
			this.kol_kartotekowe.DataPropertyName = "ko_Kartotekowe";
			this.kol_kartotekowe.HeaderText = "Kartotekowe";
			this.kol_kartotekowe.Name = "ko_Kartotekowe";
			this.kol_kartotekowe.ReadOnly = true;
			this.kol_kartotekowe.Width = 75;
			//
			//bt_ok
			//
			this.bt_ok.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bt_ok.Location = new System.Drawing.Point(592, 425);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(75, 23);
			this.bt_ok.TabIndex = 2;
			this.bt_ok.Text = "&OK";
			this.bt_ok.UseVisualStyleBackColor = true;
			//
			//bt_anuluj
			//
			this.bt_anuluj.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bt_anuluj.Location = new System.Drawing.Point(673, 425);
			this.bt_anuluj.Name = "bt_anuluj";
			this.bt_anuluj.Size = new System.Drawing.Size(75, 23);
			this.bt_anuluj.TabIndex = 3;
			this.bt_anuluj.Text = "&Anuluj";
			this.bt_anuluj.UseVisualStyleBackColor = true;
			//
			//GT_WyborKontaRewizor
			//
			this.CancelButton = this.bt_anuluj;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 460);
			this.Controls.Add(this.bt_anuluj);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.dg_konta);
			this.Controls.Add(this.lb_konta);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "GT_WyborKontaRewizor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wybór konta";
			((System.ComponentModel.ISupportInitialize)(this.dg_konta)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// Wartość bitu konta; brak kolumny lub NULL = false
		private static bool Bit(DataRow Wiersz, string Kolumna)
		{
			if (!Wiersz.Table.Columns.Contains(Kolumna) || Information.IsDBNull(Wiersz[Kolumna]))
			{
				return false;
			}
			return Convert.ToBoolean(Wiersz[Kolumna]);
		}

		private bool KontoPasuje(DataRow Wiersz)
		{
			if (CzyTylkoLisc && !Bit(Wiersz, "ko_JestLisciem"))
			{
				return false;
			}
			if ((CzyBilansowe || CzyWynikowe) && !((CzyBilansowe && Bit(Wiersz, "ko_Bilansowe")) || (CzyWynikowe && Bit(Wiersz, "ko_Wynikowe"))))
			{
				return false;
			}
			if (!CzyKartotekowe && Bit(Wiersz, "ko_Kartotekowe"))
			{
				return false;
			}
			if (!CzySyntetyczne && Wiersz.Table.Columns.Contains("ko_Poziom") && !Information.IsDBNull(Wiersz["ko_Poziom"]) && Convert.ToInt32(Wiersz["ko_Poziom"]) == 0)
			{
				return false;
			}
			return true;
		}

		private void GT_WyborKontaRewizor_Load(object sender, EventArgs e)
		{
			KontaWynik = false;
			WybraneKonta = new DataTable();
			DTKonta = DTPlanKont == null ? new DataTable() : DTPlanKont.Clone();
			if (!DTKonta.Columns.Contains("Wybrane"))
			{
				DTKonta.Columns.Add("Wybrane", typeof(bool));
			}
			DTKonta.Columns["Wybrane"].ReadOnly = false;
			if (DTPlanKont != null)
			{
				foreach (DataRow Wiersz in DTPlanKont.Rows)
				{
					if (Wiersz.RowState != DataRowState.Deleted && KontoPasuje(Wiersz))
					{
						DTKonta.ImportRow(Wiersz);
					}
				}
			}
			foreach (DataRow Wiersz in DTKonta.Rows)
			{
				Wiersz["Wybrane"] = false;
			}
			DTKonta.AcceptChanges();
			this.Text = Multiwybor ? "Wybór kont" : "Wybór konta";
			kol_wybrane.Visible = Multiwybor;
			kol_wybrane.ReadOnly = !Multiwybor;
			// szerokość kolumny nazwy liczona od nowa po ukryciu kolumny Wybrane
			kol_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			kol_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dg_konta.DataSource = DTKonta;
		}

		// Dodaje wiersz konta do WybraneKonta (kolumny DTPlanKont)
		private void DodajWybrane(DataRow Wiersz)
		{
			DataRow Nowy = WybraneKonta.NewRow();
			foreach (DataColumn Kolumna in WybraneKonta.Columns)
			{
				if (Wiersz.Table.Columns.Contains(Kolumna.ColumnName))
				{
					Nowy[Kolumna.ColumnName] = Wiersz[Kolumna.ColumnName];
				}
			}
			WybraneKonta.Rows.Add(Nowy);
		}

		private void bt_ok_Click(object sender, EventArgs e)
		{
			DataRowView Widok;
			dg_konta.CommitEdit(DataGridViewDataErrorContexts.Commit);
			dg_konta.EndEdit();
			this.BindingContext[DTKonta].EndCurrentEdit();
			WybraneKonta = DTPlanKont == null ? DTKonta.Clone() : DTPlanKont.Clone();
			if (Multiwybor)
			{
				foreach (DataGridViewRow Wiersz in dg_konta.Rows)
				{
					Widok = Wiersz.DataBoundItem as DataRowView;
					if (Widok != null && Bit(Widok.Row, "Wybrane"))
					{
						DodajWybrane(Widok.Row);
					}
				}
			}
			else if (dg_konta.CurrentRow != null)
			{
				Widok = dg_konta.CurrentRow.DataBoundItem as DataRowView;
				if (Widok != null)
				{
					DodajWybrane(Widok.Row);
				}
			}
			if (WybraneKonta.Rows.Count == 0)
			{
				Wspolne_RALSAZA.TipShowUni(lb_konta, ToolTip1, Multiwybor ? "Zaznacz konta w kolumnie Wybierz" : "Wybierz konto", false);
				return;
			}
			KontaWynik = true;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void bt_anuluj_Click(object sender, EventArgs e)
		{
			KontaWynik = false;
			this.Close();
		}

		[AccessedThroughProperty("ToolTip1")]
		private ToolTip _ToolTip1;
		[AccessedThroughProperty("lb_konta")]
		private Label _lb_konta;
		[AccessedThroughProperty("dg_konta")]
		private DataGridView _dg_konta;
		[AccessedThroughProperty("kol_wybrane")]
		private DataGridViewCheckBoxColumn _kol_wybrane;
		[AccessedThroughProperty("kol_konto")]
		private DataGridViewTextBoxColumn _kol_konto;
		[AccessedThroughProperty("kol_nazwa")]
		private DataGridViewTextBoxColumn _kol_nazwa;
		[AccessedThroughProperty("kol_bilansowe")]
		private DataGridViewCheckBoxColumn _kol_bilansowe;
		[AccessedThroughProperty("kol_wynikowe")]
		private DataGridViewCheckBoxColumn _kol_wynikowe;
		[AccessedThroughProperty("kol_pozabilansowe")]
		private DataGridViewCheckBoxColumn _kol_pozabilansowe;
		[AccessedThroughProperty("kol_kartotekowe")]
		private DataGridViewCheckBoxColumn _kol_kartotekowe;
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
		internal virtual Label lb_konta
		{
			get
			{
				return this._lb_konta;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._lb_konta = value;
			}
		}
		internal virtual DataGridView dg_konta
		{
			get
			{
				return this._dg_konta;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._dg_konta = value;
			}
		}
		internal virtual DataGridViewCheckBoxColumn kol_wybrane
		{
			get
			{
				return this._kol_wybrane;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_wybrane = value;
			}
		}
		internal virtual DataGridViewTextBoxColumn kol_konto
		{
			get
			{
				return this._kol_konto;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_konto = value;
			}
		}
		internal virtual DataGridViewTextBoxColumn kol_nazwa
		{
			get
			{
				return this._kol_nazwa;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_nazwa = value;
			}
		}
		internal virtual DataGridViewCheckBoxColumn kol_bilansowe
		{
			get
			{
				return this._kol_bilansowe;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_bilansowe = value;
			}
		}
		internal virtual DataGridViewCheckBoxColumn kol_wynikowe
		{
			get
			{
				return this._kol_wynikowe;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_wynikowe = value;
			}
		}
		internal virtual DataGridViewCheckBoxColumn kol_pozabilansowe
		{
			get
			{
				return this._kol_pozabilansowe;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_pozabilansowe = value;
			}
		}
		internal virtual DataGridViewCheckBoxColumn kol_kartotekowe
		{
			get
			{
				return this._kol_kartotekowe;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._kol_kartotekowe = value;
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
