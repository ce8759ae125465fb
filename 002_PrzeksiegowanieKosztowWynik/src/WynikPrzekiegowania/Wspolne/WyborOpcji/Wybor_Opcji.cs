using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace PrzeksiegowanieKosztowWynik
{
    public class Wybor_Opcji
    {
        private LinkLabel lnk;
        private System.Data.DataTable DTDaneOpcji;
        private bool Inited;
        private string StrNazwaOkna;
        private string StrIDPole;
        private string StrNazwaPole;
        private bool BDowolny;
        private bool BBrak;
        private int[] ArWybraneId;
        private string StrLinkTekst;
        private ToolTip TTTip;
        private string StrPoleNazwyLink;
        private string PierwotnyTekstLinka;
        private EventHandler ProcToRunAfterClick;

        public struct StrDaneOpcjiPozycje
        {
            public int OpcId;
            public string OpcNazwa;
        }

        public Wybor_Opcji()
        {
            DTDaneOpcji = new System.Data.DataTable();
            Inited = false;
            ArWybraneId = new int[0];
            StrLinkTekst = "";
            StrPoleNazwyLink = null;
            PierwotnyTekstLinka = "";
            ProcToRunAfterClick = null;
        }

        public bool IsDowolneChecked
        {
            get
            {
                bool rv = false;
                if (Inited)
                {
                    for (int i = 0; i <= (ArWybraneId.Length - 1); i++)
                    {
                        if (ArWybraneId[i] == -1) rv = true;
                    }
                }
                return rv;
            }
        }

        public bool IsBrakChecked
        {
            get
            {
                bool rv = false;
                if (Inited)
                {
                    for (int i = 0; i <= (ArWybraneId.Length - 1); i++)
                    {
                        if (ArWybraneId[i] == 0) rv = true;
                    }
                }
                return rv;
            }
        }

        public int[] ZaznaczoneID
        {
            get
            {
                if (Inited)
                    return ArWybraneId;
                else
                    return null;
            }
        }

        public string ZaznaczoneIdSQLStr
        {
            get
            {
                string rv = "";
                for (int i = 0; i <= (ArWybraneId.Length - 1); i++)
                {
                    rv = (string)(rv + (((string.IsNullOrEmpty(rv) == true) ? "" : ", ") + ArWybraneId[i].ToString()));
                }
                return rv;
            }
        }

        public string WszystkieIdSQLStr
        {
            get
            {
                string rv = "";
                for (int i = 0; i <= (DTDaneOpcji.Rows.Count - 1); i++)
                {
                    rv = (string)(rv + (((string.IsNullOrEmpty(rv) == true) ? "" : ", ") + DTDaneOpcji.Rows[i][StrIDPole].ToString()));
                }
                return rv;
            }
        }
        public string WszystkieIdStrToSplit
        {
            get
            {
                string rv = "";
                for (int i = 0; i <= (DTDaneOpcji.Rows.Count - 1); i++)
                {
                    rv = (string)(rv + (((string.IsNullOrEmpty(rv) == true) ? "" : Strings.Chr(253).ToString()) + DTDaneOpcji.Rows[i][StrIDPole].ToString()));
                }
                return rv;
            }
        }
        public string ZaznaczoneIdStrToSplit
        {
            get
            {
                string rv = "";
                for (int i = 0; i <= (ArWybraneId.Length - 1); i++)
                {
                    rv = (string)(rv + (((string.IsNullOrEmpty(rv) == true) ? "" : Strings.Chr(253).ToString()) + ArWybraneId[i].ToString()));
                }
                return rv;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("ZaznaczoneNazwyStrToSplit")]
        public string this[bool WedlugNazwyDoLinka = false]
        {
            get
            {
                string rv = "";
                string pole = "";
                if (WedlugNazwyDoLinka)
                {
                    pole = StrPoleNazwyLink;
                }
                else
                {
                    pole = StrNazwaPole;
                }
                for (int i = 0; i <= (ArWybraneId.Length - 1); i++)
                {
                    foreach (System.Data.DataRow row in DTDaneOpcji.Rows)
                    {
                        if (Convert.ToInt32(row[StrIDPole]) == ArWybraneId[i])
                        {
                            rv = (string)(rv + (((rv.Length > 0) ? Strings.Chr(253).ToString() : "") + row[pole].ToString().Trim()));
                        }
                    }
                }
                return rv;
            }
        }


        public string LinkTekst
        {
            get
            {
                if (Inited)
                    return StrLinkTekst;
                else
                    return "";
            }
        }

        public System.Data.DataTable DT_DaneOpcji
        {
            get
            {
                if (Inited)
                    return DTDaneOpcji;
                else
                    return null;
            }
        }

        public bool Init(LinkLabel LinkLabelWinForm, string NazwaOkna, System.Data.DataTable DtOpcjeWyboru, string NazwaPolaId, string NazwaPolaOpcji, bool OpcjaDowolna = false, string NazwaOpcjiDowolna = "dowolna", bool OpcjaBrak = false, ToolTip TTToolTip = null)
        {
            bool rv = false;
            try
            {
                StrDaneOpcjiPozycje[] StrOpcje = new StrDaneOpcjiPozycje[0];
                for (int i = 0; i <= (DtOpcjeWyboru.Rows.Count - 1); i++)
                {
                    Array.Resize(ref StrOpcje, i + 1);
                    StrOpcje[i].OpcId = Convert.ToInt32(DtOpcjeWyboru.Rows[i][NazwaPolaId]);
                    StrOpcje[i].OpcNazwa = Convert.ToString(DtOpcjeWyboru.Rows[i][NazwaPolaOpcji]);
                }
                rv = Init(LinkLabelWinForm, NazwaOkna, StrOpcje, OpcjaDowolna, NazwaOpcjiDowolna, OpcjaBrak, TTToolTip);
            }
            catch (Exception ex)
            {
                Wspolne_RALSAZA.blad("Błąd inicjalizacji " + LinkLabelWinForm.Name, ex, null, null);
                rv = false;
            }
            return rv;
        }

        public bool Init(LinkLabel LinkLabelWinForm, string NazwaOkna, StrDaneOpcjiPozycje[] OpcjeWyboru, bool OpcjaDowolna = false, string NazwaOpcjiDowolna = "dowolna", bool OpcjaBrak = false, ToolTip TTToolTip = null)
        {
            bool rv = false;
            StrDaneOpcjiPozycje pozycja = new StrDaneOpcjiPozycje();
            System.Data.DataRow DtNowyWiersz;
            StrNazwaOkna = NazwaOkna;
            if (TTToolTip != null)
            {
                TTTip = TTToolTip;
            }
            PierwotnyTekstLinka = LinkLabelWinForm.Text;
            DTDaneOpcji.Clear();
            DTDaneOpcji.Rows.Clear();
            DTDaneOpcji.Columns.Clear();
            DTDaneOpcji.Columns.Add("Id", System.Type.GetType("System.Int32"));
            DTDaneOpcji.Columns.Add("Nazwa", System.Type.GetType("System.String"));
            DTDaneOpcji.Columns.Add("TekstLinka", System.Type.GetType("System.String"));
            StrIDPole = "ID";
            StrNazwaPole = "Nazwa";
            StrPoleNazwyLink = "Nazwa";
            if (OpcjaDowolna)
            {
                DtNowyWiersz = DTDaneOpcji.NewRow();
                DtNowyWiersz["ID"] = -1;
                DtNowyWiersz["Nazwa"] = "(" + NazwaOpcjiDowolna + ")";
                DtNowyWiersz["TekstLinka"] = "(" + NazwaOpcjiDowolna + ")";
                DTDaneOpcji.Rows.Add(DtNowyWiersz);
            }
            if (OpcjaBrak)
            {
                DtNowyWiersz = DTDaneOpcji.NewRow();
                DtNowyWiersz["ID"] = 0;
                DtNowyWiersz["Nazwa"] = "(brak)";
                DtNowyWiersz["TekstLinka"] = "(brak)";
                DTDaneOpcji.Rows.Add(DtNowyWiersz);
            }
            foreach (StrDaneOpcjiPozycje pozycja_loopVariable in OpcjeWyboru)
            {
                pozycja = pozycja_loopVariable;
                DtNowyWiersz = DTDaneOpcji.NewRow();
                DtNowyWiersz["ID"] = pozycja.OpcId;
                DtNowyWiersz["Nazwa"] = pozycja.OpcNazwa;
                DtNowyWiersz["TekstLinka"] = pozycja.OpcNazwa;
                DTDaneOpcji.Rows.Add(DtNowyWiersz);
            }
            lnk = LinkLabelWinForm;
            lnk.LinkClicked -= lnk_click;
            lnk.LinkClicked += lnk_click;
            if (OpcjaDowolna)
            {
                StrLinkTekst = "(" + NazwaOpcjiDowolna + ")";
                ArWybraneId = new int[] { -1 };
            }
            else
            {
                StrLinkTekst = "Wybierz";
                ArWybraneId = new int[0];
            }
            lnk.Text = StrLinkTekst;
            rv = true;
            lnk.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            Inited = rv;
            return rv;
        }

        public bool Init(LinkLabel LinkLabelWinForm, string NazwaOkna, System.Data.SqlClient.SqlConnection SqlConn, string SqlString, bool SqlNameSort = false, bool OpcjaDowolna = false, string NazwaOpcjiDowolna = "dowolna", bool OpcjaBrak = false, ToolTip TTToolTip = null, string PoleNazwyDoLinka = null)
        {
            System.Data.DataTable dtTmpPozycje = new System.Data.DataTable();

            bool rv = false;
            string StrSQL = null;
            StrNazwaOkna = NazwaOkna;
            if (TTToolTip != null)
            {
                TTTip = TTToolTip;
            }
            try
            { if (SqlConn.State != System.Data.ConnectionState.Open) { SqlConn.Open(); } }
            catch (Exception) { return false; }
            PierwotnyTekstLinka = LinkLabelWinForm.Text;
            if (Wspolne_RALSAZA.sql_Select(SqlConn, true, ref dtTmpPozycje, SqlString, "Błąd odczytu danych dla opcji: " + NazwaOkna, null, 1500))
            {
                StrIDPole = dtTmpPozycje.Columns[0].ColumnName;
                StrNazwaPole = dtTmpPozycje.Columns[1].ColumnName;
                if (String.IsNullOrEmpty(PoleNazwyDoLinka))
                {
                    StrPoleNazwyLink = StrNazwaPole.Trim();
                }
                else
                {
                    StrPoleNazwyLink = PoleNazwyDoLinka.Trim();
                }
                StrSQL = "SELECT * FROM (SELECT " + StrIDPole + "," + StrNazwaPole + ", " + StrPoleNazwyLink + " as TekstLinka FROM (" + SqlString + ") AS GTMP";
                if (OpcjaDowolna)
                {
                    StrSQL = StrSQL + " UNION SELECT -1, '(" + NazwaOpcjiDowolna.Trim().Replace("'", "''") + ")', '(" + NazwaOpcjiDowolna.Trim().Replace("'", "''") + ")'";
                }
                if (OpcjaBrak)
                {
                    StrSQL = StrSQL + "  UNION SELECT 0, '(brak)', '(brak)' ";
                }
                StrSQL = StrSQL + ") GT ORDER BY CASE WHEN " + StrIDPole + "<0 THEN " + StrIDPole + " ELSE 1 END";
                if (SqlNameSort)
                {
                    StrSQL = StrSQL + ", " + StrNazwaPole;
                }
                if (Wspolne_RALSAZA.sql_Select(SqlConn, true, ref DTDaneOpcji, StrSQL, "Błąd odczytu danych dla opcji: " + NazwaOkna, null, 1500))
                {
                    lnk = LinkLabelWinForm;
                    lnk.LinkClicked -= lnk_click;
                    lnk.LinkClicked += lnk_click;
                    if (OpcjaDowolna)
                    {
                        StrLinkTekst = "(" + NazwaOpcjiDowolna + ")";
                        ArWybraneId = new int[] { -1 };
                    }
                    else
                    {
                        StrLinkTekst = "Wybierz";
                        ArWybraneId = new int[0];
                    }
                    lnk.Text = StrLinkTekst;
                    rv = true;
                    lnk.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
                }
            }
            dtTmpPozycje.Dispose();
            Inited = rv;
            StrPoleNazwyLink = "TekstLinka";
            return rv;
        }

        public void Zakoncz()
        {
            if (Inited)
            {
                lnk.Text = PierwotnyTekstLinka;
                lnk.LinkClicked -= lnk_click;
                DTDaneOpcji.Dispose();
            }
        }

        public bool ZaznaczNazwy(string NazwySplitString, bool WedlugNazwyDoLinka = false)
        {
            string[] arNazwyNaSplity = new string[0];
            int[] arIdPoNazwach = new int[0];
            string pole = "";
            if (Inited)
            {
                if (WedlugNazwyDoLinka)
                {
                    pole = StrPoleNazwyLink;
                }
                else
                {
                    pole = StrNazwaPole;
                }
                arNazwyNaSplity = NazwySplitString.Split(Strings.Chr(253));
                for (int i = 0; i <= (arNazwyNaSplity.Length - 1); i++)
                {
                    if (!String.IsNullOrEmpty(arNazwyNaSplity[i]))
                    {
                        foreach (System.Data.DataRow row in DTDaneOpcji.Rows)
                        {
                            if (Convert.ToString(row[pole]) == arNazwyNaSplity[i])
                            {
                                Array.Resize(ref arIdPoNazwach, arIdPoNazwach.Length + 1);
                                arIdPoNazwach[arIdPoNazwach.Length - 1] = Convert.ToInt32(row[StrIDPole]);
                            }
                        }
                    }
                }
                ArWybraneId = arIdPoNazwach;
                SprawdzIstnienieId();
                ZrobTekstLinka();
            }
            return true;
        }

        public bool ZaznaczID(string IDSplitString)
        {
            if (Inited)
            {
                ArWybraneId = Str2Id(IDSplitString);
                SprawdzIstnienieId();
                ZrobTekstLinka();
            }
            return true;
        }

        public bool ZaznaczID(int[] WybraneId)
        {
            if (Inited)
            {
                ArWybraneId = WybraneId;
                SprawdzIstnienieId();
                ZrobTekstLinka();
            }
            return true;
        }

        public bool ZaznaczID(System.Data.SqlClient.SqlConnection SqlConn, string SqlString)
        {
            System.Data.DataTable rv_tmp = new System.Data.DataTable();
            int[] arIdPoNazwach = new int[0];
            bool rv = false;
            if (Inited)
            {
                if (Wspolne_RALSAZA.sql_Select(SqlConn, true, ref rv_tmp, SqlString, "Błąd odczytu danych dla zaznaczonych pozycji.\r\nDla: " + StrNazwaOkna, null, 1500))
                {
                    for (int i = 0; i <= (rv_tmp.Rows.Count - 1); i++)
                    {
                        Array.Resize(ref arIdPoNazwach, i + 1);
                        arIdPoNazwach[i] = Convert.ToInt32(rv_tmp.Rows[i][0]);
                    }
                    ArWybraneId = arIdPoNazwach;
                    SprawdzIstnienieId();
                    ZrobTekstLinka();
                    rv = true;
                }
            }
            return rv;
        }

        private void SprawdzIstnienieId()
        {
            int[] arIdPoNazwach = new int[0];
            for (int idw = 0; idw <= (ArWybraneId.Length - 1); idw++)
            {
                bool istnieje = false;
                foreach (System.Data.DataRow row in DTDaneOpcji.Rows)
                {
                    if (Convert.ToInt32(row[StrIDPole]) == ArWybraneId[idw])
                    {
                        istnieje = true;
                    }
                }
                if (istnieje)
                {
                    int n = arIdPoNazwach.Length;
                    Array.Resize(ref arIdPoNazwach, n + 1);
                    arIdPoNazwach[n] = ArWybraneId[idw];
                }
            }
            ArWybraneId = arIdPoNazwach;
        }

        public void DodajUruchomienieProceduryPoKliknieciu(EventHandler AddressOfProcedure)
        {
            ProcToRunAfterClick = AddressOfProcedure;
        }

        private void ZrobTekstLinka()
        {
            string linkstr = "";
            string ttstr = "";
            foreach (int w in ArWybraneId)
            {
                foreach (System.Data.DataRow row in DTDaneOpcji.Rows)
                {
                    if (Convert.ToInt32(row[StrIDPole]) == w)
                    {
                        linkstr = linkstr + (((linkstr.Length > 0) ? ", " : "") + row[StrPoleNazwyLink].ToString().Trim());
                        ttstr = ttstr + (((ttstr.Length > 0) ? "\r\n" : "") + row[StrNazwaPole].ToString().Trim());
                    }
                }
            }
            if (ArWybraneId.Length == 0)
            {
                linkstr = "Wybierz";
                ttstr = "";
            }
            System.Drawing.Size msd;
            if (lnk.MaximumSize.Width > 0)
            {
                msd = lnk.MaximumSize;
                lnk.MaximumSize = new System.Drawing.Size(0, 0);
                lnk.Text = linkstr;
                if (lnk.Width > msd.Width)
                {
                    linkstr = "Wybrano: " + ArWybraneId.Length.ToString();
                }
                lnk.MaximumSize = msd;
            }
            if (TTTip != null)
            {
                TTTip.SetToolTip(lnk, ttstr);
            }
            StrLinkTekst = linkstr;
            lnk.Text = linkstr;
        }

        private void lnk_click(System.Object sender, LinkLabelLinkClickedEventArgs e)
        {
            fm_wybor_opcji fWybierzOpcje = new fm_wybor_opcji();
            fWybierzOpcje.InitForm(StrNazwaOkna, DTDaneOpcji, StrIDPole, StrNazwaPole, ArWybraneId);
            fWybierzOpcje.ShowDialog();

            ArWybraneId = fWybierzOpcje.ArPolaWybrane;
            StrLinkTekst = fWybierzOpcje.StrPolaWybrane;
            fWybierzOpcje.Close();
            fWybierzOpcje.Dispose();
            ZrobTekstLinka();
            if (ProcToRunAfterClick != null)
            {
                ProcToRunAfterClick(this, null);
            }
        }

        public static int[] Str2Id(string IDSplitString)
        {
            int nrw;
            string[] arid = new string[0];
            int[] arrv = new int[0];
            arid = IDSplitString.Split(Strings.Chr(253));
            for (int i = 0; i <= (arid.Length - 1); i++)
            {
                if (Microsoft.VisualBasic.Information.IsNumeric(arid[i]))
                {
                    try
                    {
                        nrw = checked((int)Math.Round(Conversion.Val(arid[i])));
                        Array.Resize(ref arrv, i + 1);
                        arrv[i] = nrw;
                    }
                    catch (Exception) { }
                }
            }
            return arrv;
        }

        public static string Str2IdSQL(string IDSplitString)
        {
            int nrw;
            string[] arid = new string[0];
            string rv = "";
            arid = IDSplitString.Split(Strings.Chr(253));
            for (int i = 0; i <= (arid.Length - 1); i++)
            {
                if (Microsoft.VisualBasic.Information.IsNumeric(arid[i]))
                {
                    try
                    {
                        nrw = checked((int)Math.Round(Conversion.Val(arid[i])));
                        if (rv.Length > 0)
                        {
                            rv = rv + ", " + nrw;
                        }
                        else
                        {
                            rv = rv + nrw;
                        }
                    }
                    catch (Exception) { }
                }
            }
            return rv;
        }
    }
}
