namespace PrzeksiegowanieKosztowWynik
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;


    public class fm_wybor_opcji : Form
    {

        public fm_wybor_opcji()
        {
            base.FormClosing += new FormClosingEventHandler(this.fm_wybor_opcji_close);
            this.InitOK = false;
            this.CloseOK = false;
            this.Max_ilosc_pozycji = 20;
        }
        
        private void InitializeComponent()
        {
            this.chl_opcje = new CheckedListBox();
            this.lb_zaznaczwszystkie = new LinkLabel();
            this.lb_odznaczwszystkie = new LinkLabel();
            this.bt_ok = new Button();
            this.bt_zamknij = new Button();
            this.SuspendLayout();
            this.chl_opcje.FormattingEnabled = true;
            CheckedListBox box1 = this.chl_opcje;
            Point point1 = new Point(4, 13);
            box1.Location = point1;
            this.chl_opcje.Name = "chl_opcje";
            CheckedListBox box2 = this.chl_opcje;
            Size size1 = new Size(0x184, 0x14e);
            box2.Size = size1;
            this.chl_opcje.TabIndex = 0;
            this.chl_opcje.CheckOnClick = true;
            this.chl_opcje.HorizontalScrollbar = true;
            this.lb_zaznaczwszystkie.AutoSize = true;
            LinkLabel label1 = this.lb_zaznaczwszystkie;
            Point point2 = new Point(13, 0x162);
            label1.Location = point2;
            this.lb_zaznaczwszystkie.Name = "lb_zaznaczwszystkie";
            LinkLabel label2 = this.lb_zaznaczwszystkie;
            Size size2 = new Size(0x63, 13);
            label2.Size = size2;
            this.lb_zaznaczwszystkie.TabIndex = 1;
            this.lb_zaznaczwszystkie.TabStop = true;
            this.lb_zaznaczwszystkie.Text = "Zaznacz Wszystkie";
            this.lb_odznaczwszystkie.AutoSize = true;
            LinkLabel label3 = this.lb_odznaczwszystkie;
            Point point3 = new Point(0x9a, 0x162);
            label3.Location = point3;
            this.lb_odznaczwszystkie.Name = "lb_odznaczwszystkie";
            LinkLabel label4 = this.lb_odznaczwszystkie;
            Size size3 = new Size(100, 13);
            label4.Size = size3;
            this.lb_odznaczwszystkie.TabIndex = 2;
            this.lb_odznaczwszystkie.TabStop = true;
            this.lb_odznaczwszystkie.Text = "Odznacz Wszystkie";
            Button button1 = this.bt_ok;
            Point point4 = new Point(0xc7, 0x180);
            button1.Location = point4;
            this.bt_ok.Name = "bt_ok";
            Button button2 = this.bt_ok;
            Size size4 = new Size(0x4b, 0x17);
            button2.Size = size4;
            this.bt_ok.TabIndex = 3;
            this.bt_ok.Text = "&OK";
            this.bt_ok.UseVisualStyleBackColor = true;
            Button button3 = this.bt_zamknij;
            Point point5 = new Point(0x13d, 0x180);
            button3.Location = point5;
            this.bt_zamknij.Name = "bt_zamknij";
            Button button4 = this.bt_zamknij;
            Size size5 = new Size(0x4b, 0x17);
            button4.Size = size5;
            this.bt_zamknij.TabIndex = 4;
            this.bt_zamknij.Text = "&Zamknij";
            this.bt_zamknij.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            Size size6 = new Size(0x194, 420);
            this.ClientSize = size6;
            base.Controls.Add(this.bt_zamknij);
            base.Controls.Add(this.bt_ok);
            base.Controls.Add(this.lb_odznaczwszystkie);
            base.Controls.Add(this.lb_zaznaczwszystkie);
            base.Controls.Add(this.chl_opcje);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_wybor_opcji";
            this.Text = "Wybór Opcji";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void lb_zaznaczwszystkie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.InitOK)
            {
                int num2 = this.DTDane.Rows.Count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    if (Operators.ConditionalCompareObjectEqual(this.DTDane.Rows[i][this.IDPole], -1, false))
                    {
                        this.chl_opcje.SetItemChecked(i, false);
                    }
                    else
                    {
                        this.chl_opcje.SetItemChecked(i, true);
                    }
                }
            }
        }

        private void lb_odznaczwszystkie_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.InitOK)
            {
                int num2 = this.DTDane.Rows.Count - 1;
                for (int i = 0; i <= num2; i++)
                {
                    this.chl_opcje.SetItemChecked(i, false);
                }
            }
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            this.ArPolaWybrane = new int[0];
            int num2 = this.DTDane.Rows.Count - 1;
            for (int i = 0; i <= num2; i++)
            {
                if (this.chl_opcje.GetItemChecked(i))
                {
                    int num3 = this.ArPolaWybrane.Length;
                    Array.Resize(ref this.ArPolaWybrane, (int)(num3 + 1));
                    this.ArPolaWybrane[num3] = Conversions.ToInteger(this.DTDane.Rows[i][this.IDPole]);
                }
            }
            this.StrPolaWybrane = this.ZrobString();
            this.CloseOK = true;
            this.Close();
        }

        private string ZrobString()
        {
            string StrPolaWybrane = "";
            int num2 = this.ArPolaWybrane.Length - 1;
            for (int i = 0; i <= num2; i++)
            {
                foreach (DataRow row in DTDane.Rows)
                {
                    if (Operators.ConditionalCompareObjectEqual(row[IDPole], ArPolaWybrane[i], false))
                    {
                        StrPolaWybrane = Conversions.ToString(RuntimeHelpers.GetObjectValue(Operators.AddObject((object)StrPolaWybrane, RuntimeHelpers.GetObjectValue(Operators.AddObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(StrPolaWybrane.Length > 0, ", ", "")), RuntimeHelpers.GetObjectValue(row[NazwaPole]))))));
                    }
                }
            }
            if (StrPolaWybrane.Length == 0)
            {
                StrPolaWybrane = "Wybierz";
            }
            string str = StrPolaWybrane;
            return str;
        }

        private void chl_opcje_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.InitOK)
            {
                if (Operators.ConditionalCompareObjectEqual(this.DTDane.Rows[e.Index][this.IDPole], -1, false))
                {
                    if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                    {
                        int num2 = this.DTDane.Rows.Count - 1;
                        for (int i = 0; i <= num2; i++)
                        {
                            if (Operators.ConditionalCompareObjectNotEqual(this.DTDane.Rows[i][this.IDPole], -1, false))
                            {
                                this.chl_opcje.SetItemChecked(i, false);
                            }
                        }
                    }
                }
                else if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                {
                    int num2 = this.chl_opcje.Items.Count - 1;
                    for (int i = 0; i <= num2; i++)
                    {
                        if (Conversions.ToBoolean(Operators.AndObject(RuntimeHelpers.GetObjectValue(Operators.CompareObjectEqual(RuntimeHelpers.GetObjectValue(this.DTDane.Rows[i][this.IDPole]), RuntimeHelpers.GetObjectValue((int)-1), false)), RuntimeHelpers.GetObjectValue(this.chl_opcje.GetItemChecked(i)))))
                        {
                            this.chl_opcje.SetItemChecked(i, false);
                        }
                    }
                }
            }
        }

        private void bt_zamknij_Click(object sender, EventArgs e)
        {
            this.CloseOK = true;
            this.StrPolaWybrane = this.ZrobString();
            this.Close();
        }

        private void fm_wybor_opcji_close(object sender, EventArgs e)
        {
            if (!this.CloseOK)
            {
                this.StrPolaWybrane = this.ZrobString();
            }
        }

        public void InitForm(string Nazwa_Formy, DataTable DT_TabelaWejsciowaDanych, string DT_NazwaPolaID, string DT_NazwaPolaName, int[] AR_TabelaZaznaczonychID)
        {
            int num2;
            int num6;
            this.InitOK = false;
            this.InitializeComponent();
            this.Text = Nazwa_Formy;
            this.chl_opcje.Items.Clear();
            this.DTDane = DT_TabelaWejsciowaDanych;
            this.IDPole = DT_NazwaPolaID;
            this.NazwaPole = DT_NazwaPolaName;
            this.ArPolaWybrane = AR_TabelaZaznaczonychID;
            int num4 = this.DTDane.Rows.Count - 1;
            for (int i = 0; i <= num4; i++)
            {
                this.chl_opcje.Items.Add(this.DTDane.Rows[i][this.NazwaPole].ToString().Trim());
                int num5 = Conversions.ToInteger(this.DTDane.Rows[i][this.IDPole]);
                foreach (int num7 in this.ArPolaWybrane)
                {
                    if (num7 == num5)
                    {
                        this.chl_opcje.SetItemChecked(i, true);
                    }
                }
            }
            if (this.DTDane.Rows.Count > 0)
            {
                num2 = this.chl_opcje.GetItemHeight(0);
                if (this.DTDane.Rows.Count == 1)
                {
                    num2 += 8;
                }
                if ((this.DTDane.Rows.Count == 2) | (this.DTDane.Rows.Count == 3))
                {
                    num2 += 4;
                }
                if (this.DTDane.Rows.Count >= 4)
                {
                    num2 += 3;
                }
            }
            else
            {
                num2 = this.lb_odznaczwszystkie.Height + 10;
            }
            this.chl_opcje.Size = new System.Drawing.Size(388, Conversions.ToInteger(Operators.MultiplyObject(RuntimeHelpers.GetObjectValue(Interaction.IIf(this.DTDane.Rows.Count <= this.Max_ilosc_pozycji, RuntimeHelpers.GetObjectValue(this.DTDane.Rows.Count), RuntimeHelpers.GetObjectValue(this.Max_ilosc_pozycji))), RuntimeHelpers.GetObjectValue(num2))));
            num6 = this.chl_opcje.Location.Y;
            num6 += this.chl_opcje.Size.Height;
            if (this.DTDane.Rows.Count <= 5)
            {
                num6 += 10;
            }
            if ((this.DTDane.Rows.Count > 5) & (this.DTDane.Rows.Count <= 12))
            {
                num6 += 5;
            }
            if (this.DTDane.Rows.Count > 12)
            {
                num6 += 3;
            }

            this.lb_zaznaczwszystkie.Location = new System.Drawing.Point(13, num6);

            this.lb_odznaczwszystkie.Location = new System.Drawing.Point(0x9a, num6);

            this.bt_ok.Location = new System.Drawing.Point(0xc7, this.lb_odznaczwszystkie.Location.Y + 20);

            this.bt_zamknij.Location = new System.Drawing.Point(0x13d, this.lb_odznaczwszystkie.Location.Y + 20);

            this.ClientSize = new System.Drawing.Size(0x194, this.bt_zamknij.Location.Y + 30);
            this.InitOK = true;
        }


        [AccessedThroughProperty("chl_opcje")]
        private CheckedListBox _chl_opcje;
        [AccessedThroughProperty("lb_zaznaczwszystkie")]
        private LinkLabel _lb_zaznaczwszystkie;
        [AccessedThroughProperty("lb_odznaczwszystkie")]
        private LinkLabel _lb_odznaczwszystkie;
        [AccessedThroughProperty("bt_ok")]
        private Button _bt_ok;
        [AccessedThroughProperty("bt_zamknij")]
        private Button _bt_zamknij;
        public DataTable DTDane;
        public string IDPole;
        public string NazwaPole;
        public int[] ArPolaWybrane;
        public int[] PolaTMP;
        public bool InitOK;
        public bool CloseOK;
        public string StrPolaWybrane;
        public int Max_ilosc_pozycji;
        internal virtual CheckedListBox chl_opcje
        {
            get
            {
                return this._chl_opcje;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ItemCheckEventHandler handler = new ItemCheckEventHandler(this.chl_opcje_ItemCheck);
                if (this._chl_opcje != null)
                {
                    this._chl_opcje.ItemCheck -= handler;
                }
                this._chl_opcje = value;
                if (this._chl_opcje != null)
                {
                    this._chl_opcje.ItemCheck += handler;
                }
            }
        }
        internal virtual LinkLabel lb_zaznaczwszystkie
        {
            get
            {
                return this._lb_zaznaczwszystkie;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(this.lb_zaznaczwszystkie_LinkClicked);
                if (this._lb_zaznaczwszystkie != null)
                {
                    this._lb_zaznaczwszystkie.LinkClicked -= handler;
                }
                this._lb_zaznaczwszystkie = value;
                if (this._lb_zaznaczwszystkie != null)
                {
                    this._lb_zaznaczwszystkie.LinkClicked += handler;
                }
            }
        }
        internal virtual LinkLabel lb_odznaczwszystkie
        {
            get
            {
                return this._lb_odznaczwszystkie;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = new LinkLabelLinkClickedEventHandler(this.lb_odznaczwszystkie_LinkClicked);
                if (this._lb_odznaczwszystkie != null)
                {
                    this._lb_odznaczwszystkie.LinkClicked -= handler;
                }
                this._lb_odznaczwszystkie = value;
                if (this._lb_odznaczwszystkie != null)
                {
                    this._lb_odznaczwszystkie.LinkClicked += handler;
                }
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
        internal virtual Button bt_zamknij
        {
            get
            {
                return this._bt_zamknij;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.bt_zamknij_Click);
                if (this._bt_zamknij != null)
                {
                    this._bt_zamknij.Click -= handler;
                }
                this._bt_zamknij = value;
                if (this._bt_zamknij != null)
                {
                    this._bt_zamknij.Click += handler;
                }
            }
        }
    }
}
