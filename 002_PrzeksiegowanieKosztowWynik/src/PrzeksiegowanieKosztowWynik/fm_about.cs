using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using global::PrzeksiegowanieKosztowWynik.My.Resources;

namespace PrzeksiegowanieKosztowWynik
{
	public class fm_about : System.Windows.Forms.Form
	{
		public bool SplashScreen;
		public int SplashTime;
		public bool LicenseLoaded;
		public fm_about()
		{
			Load += new System.EventHandler(Form_Load);
			Shown += new System.EventHandler(Form_Load_s);
			SplashScreen = true;
			SplashTime = 0;
			LicenseLoaded = false;
		}
		private void InitializeComponent()
		{
			this.OK_Button = new System.Windows.Forms.Button();
			this.lb_program_nazwa = new System.Windows.Forms.Label();
			this.lb_program_wersja = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lictxt = new System.Windows.Forms.Label();
			this.lb_nazwa = new System.Windows.Forms.Label();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.lic_numer = new System.Windows.Forms.Label();
			this.lb_nip = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			//OK_Button
			//
			this.OK_Button.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None);
			this.OK_Button.Location = new System.Drawing.Point(355, 162);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(67, 23);
			this.OK_Button.TabIndex = 0;
			this.OK_Button.Text = "OK";
			//
			//lb_program_nazwa
			//
			this.lb_program_nazwa.AutoSize = true;
			this.lb_program_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(238));
			this.lb_program_nazwa.Location = new System.Drawing.Point(140, 22);
			this.lb_program_nazwa.Name = "lb_program_nazwa";
			this.lb_program_nazwa.Size = new System.Drawing.Size(125, 16);
			this.lb_program_nazwa.TabIndex = 2;
			this.lb_program_nazwa.Text = "Nazwa Programu";
			//
			//lb_program_wersja
			//
			this.lb_program_wersja.AutoSize = true;
			this.lb_program_wersja.Location = new System.Drawing.Point(140, 38);
			this.lb_program_wersja.Name = "lb_program_wersja";
			this.lb_program_wersja.Size = new System.Drawing.Size(88, 13);
			this.lb_program_wersja.TabIndex = 3;
			this.lb_program_wersja.Text = "Wersja Programu";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(238));
			this.Label3.Location = new System.Drawing.Point(140, 142);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(183, 16);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "SoftHouse Jan Kowalski";
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(140, 159);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(73, 13);
			this.Label4.TabIndex = 5;
			this.Label4.Text = "ul. Przykładowa 1";
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(140, 172);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(87, 13);
			this.Label5.TabIndex = 6;
			this.Label5.Text = "00-000 Miasto";
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(140, 196);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(87, 13);
			this.Label6.TabIndex = 7;
			this.Label6.Text = "tel. 000-00-00-00";
			//
			//LinkLabel1
			//
			this.LinkLabel1.AutoSize = true;
			this.LinkLabel1.Location = new System.Drawing.Point(140, 209);
			this.LinkLabel1.Name = "LinkLabel1";
			this.LinkLabel1.Size = new System.Drawing.Size(90, 13);
			this.LinkLabel1.TabIndex = 8;
			this.LinkLabel1.TabStop = true;
			this.LinkLabel1.Text = "http://www.softhouse.example";
			//
			//lictxt
			//
			this.lictxt.AutoSize = true;
			this.lictxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(238));
			this.lictxt.Location = new System.Drawing.Point(140, 71);
			this.lictxt.Name = "lictxt";
			this.lictxt.Size = new System.Drawing.Size(80, 13);
			this.lictxt.TabIndex = 9;
			this.lictxt.Text = "Licencja dla:";
			//
			//lb_nazwa
			//
			this.lb_nazwa.AutoSize = true;
			this.lb_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(238));
			this.lb_nazwa.Location = new System.Drawing.Point(140, 84);
			this.lb_nazwa.Name = "lb_nazwa";
			this.lb_nazwa.Size = new System.Drawing.Size(80, 16);
			this.lb_nazwa.TabIndex = 10;
			this.lb_nazwa.Text = "Nazwa firmy";
			//
			//PictureBox1
			//
			this.PictureBox1.ErrorImage = null;
			this.PictureBox1.Image = global::PrzeksiegowanieKosztowWynik.My.Resources.Resources.logo_biale;
			this.PictureBox1.InitialImage = null;
			this.PictureBox1.Location = new System.Drawing.Point(17, 105);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(105, 28);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 1;
			this.PictureBox1.TabStop = false;
			//
			//lic_numer
			//
			this.lic_numer.AutoSize = true;
			this.lic_numer.Location = new System.Drawing.Point(140, 116);
			this.lic_numer.Name = "lic_numer";
			this.lic_numer.Size = new System.Drawing.Size(54, 13);
			this.lic_numer.TabIndex = 12;
			this.lic_numer.Text = "Numer lic.";
			//
			//lb_nip
			//
			this.lb_nip.AutoSize = true;
			this.lb_nip.Location = new System.Drawing.Point(140, 100);
			this.lb_nip.Name = "lb_nip";
			this.lb_nip.Size = new System.Drawing.Size(25, 13);
			this.lb_nip.TabIndex = 13;
			this.lb_nip.Text = "NIP";
			//
			//fm_about
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(449, 234);
			this.Controls.Add(this.lb_nip);
			this.Controls.Add(this.lic_numer);
			this.Controls.Add(this.lb_nazwa);
			this.Controls.Add(this.lictxt);
			this.Controls.Add(this.LinkLabel1);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.lb_program_wersja);
			this.Controls.Add(this.lb_program_nazwa);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.OK_Button);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MaximumSize = new System.Drawing.Size(449, 274);
			this.Size = new System.Drawing.Size(449, 274);
			this.Name = "fm_about";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.CenterToScreen();
			this.Text = "O programie";
			((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private Button _OK_Button;

		internal virtual Button OK_Button
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _OK_Button;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler obj_OK_Button_Click = OK_Button_Click;
				if (_OK_Button != null)
				{
					_OK_Button.Click -= obj_OK_Button_Click;
				}

				_OK_Button = value;
				if (_OK_Button != null)
				{
					_OK_Button.Click += obj_OK_Button_Click;
				}

			}
		}
		private PictureBox _PictureBox1;

		internal virtual PictureBox PictureBox1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _PictureBox1;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_PictureBox1 = value;
			}
		}
		private Label _lb_program_nazwa;

		internal virtual Label lb_program_nazwa
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lb_program_nazwa;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lb_program_nazwa = value;
			}
		}
		private Label _lb_program_wersja;

		internal virtual Label lb_program_wersja
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lb_program_wersja;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lb_program_wersja = value;
			}
		}
		private Label _Label3;

		internal virtual Label Label3
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label3;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label3 = value;
			}
		}
		private Label _Label4;

		internal virtual Label Label4
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label4;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label4 = value;
			}
		}
		private Label _Label5;

		internal virtual Label Label5
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label5;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label5 = value;
			}
		}
		private Label _Label6;

		internal virtual Label Label6
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _Label6;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label6 = value;
			}
		}
		private LinkLabel _LinkLabel1;

		internal virtual LinkLabel LinkLabel1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _LinkLabel1;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				LinkLabelLinkClickedEventHandler obj_LinkLabel1_LinkClicked = LinkLabel1_LinkClicked;
				if (_LinkLabel1 != null)
				{
					_LinkLabel1.LinkClicked -= obj_LinkLabel1_LinkClicked;
				}

				_LinkLabel1 = value;
				if (_LinkLabel1 != null)
				{
					_LinkLabel1.LinkClicked += obj_LinkLabel1_LinkClicked;
				}

			}
		}
		private Label _lictxt;

		internal virtual Label lictxt
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lictxt;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lictxt = value;
			}
		}
		private Label _lb_nazwa;

		internal virtual Label lb_nazwa
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lb_nazwa;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lb_nazwa = value;
			}
		}
		private ToolTip _ToolTip1;

		internal virtual ToolTip ToolTip1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ToolTip1;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ToolTip1 = value;
			}
		}
		private Label _lic_numer;

		internal virtual Label lic_numer
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lic_numer;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lic_numer = value;
			}
		}
		private Label _lb_nip;

		internal virtual Label lb_nip
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lb_nip;
			}

			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lb_nip = value;
			}
		}
		private void OK_Button_Click(object sender, EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		private void Form_Load(object sendes, EventArgs e)
		{
			double size = 9.75;
			if (SplashScreen)
			{
				if (!LicenseLoaded)
				{
					InitializeComponent();
					if (!Wspolne_RALSAZA.ReadLicense(""))
						return;
				}

				FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				OK_Button.Visible = false;
				Text = "";
				ControlBox = false;
			}

			if (Operators.CompareString(Form1.licnazwa, "", false) == 0)
			{
				lictxt.Visible = false;
				lb_nazwa.Visible = false;
			}
			else
			{
				lb_nazwa.Text = Strings.Replace(Strings.Replace(Form1.licnazwa, "\n", " ", 1, -1, Constants.vbTextCompare), "\r", " ", 1, -1, Constants.vbTextCompare);
			}

			lb_program_nazwa.Text = Form1.reg_proj;
			lb_program_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, Conversions.ToByte(238));
			Application.DoEvents();
			while (lb_program_nazwa.Width > 300 & size > 5d)
			{
				size = size - 0.25;
				lb_program_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)size, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold));
				Refresh();
				Application.DoEvents();
			}

			lb_program_wersja.Text = "Wersja: " + Form1.Reg_Proj_Wersja;
			if (Form1.Licencja_Numer > 0)
			{
				lic_numer.Visible = true;
			}
			else
			{
				lic_numer.Visible = false;
			}

			lb_nip.Text = "NIP: " + Form1.oknip.Trim();
			lic_numer.Text = "Numer Licencji: " + Conversions.ToString(Form1.Licencja_Numer);
			while (lb_nazwa.Width > 300 & size > 5d)
			{
				size = size - 0.25;
				lb_nazwa.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)size);
				Refresh();
				Application.DoEvents();
			}
		}

		private void Form_Load_s(object sendes, EventArgs e)
		{
			if (SplashScreen & SplashTime > 0)
			{
				Int32 i;
				var loopTo = checked((float)System.Math.Round(SplashTime / 100d));
				for (i = 1; i <= loopTo; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}

				Close();
			}
		}

		private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel1.LinkVisited = true;
			System.Diagnostics.Process.Start("http://www.softhouse.example");
		}

		public void init(bool FormSplashScreen = false)
		{
			SplashScreen = FormSplashScreen;
			InitializeComponent();
			ShowDialog();
		}
	}
}
