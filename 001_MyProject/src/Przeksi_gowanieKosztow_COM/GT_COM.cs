using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZestManLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using System.Data;
using System.Security.Cryptography;
using Microsoft.Win32;
using PrzeksiegowanieKosztowWynik;

namespace PrzeksięgowanieKosztow_COM
{
    public class GT_COM
    {
        public struct StructBazaSQL
        {
            public string SqlBaza;    // nazwa używanej BazyDanych
            public string SqlLogin;   // nazwa użytkownika bazy,
            public string SqlHaslo;   // hasło do bazy danych,
            public string ConnectionString;
            public string SqlSrv;     // nazwa serwera,
            public bool WinAuth;      // True - uwierzytelnianie windows,
            public SqlConnection SqlConn;  // zmienna połączenia z bazą danych,
            public int GTUserId;            // id usera
            public string GTUserNazwiskoImie; // Nazwisko i Imię usera w(bez przecinka)
            public string GTUserHaslo;        // Hasło usera z bazy danych
            public int GTMagazynId;          // mgz_SymbolMag użytkownika
            public IZestawienieComDane GTZestawienieDane; // dane z Symfoni
            public int GTWersja; // wersja bazy danych
            public bool InitOK;  // false - nie udalo sie zainicjowac, true - Init poprawny
        }

        public static bool Czy_Jest_Szef(StructBazaSQL stc)
        {
            bool retVal = (bool)Interaction.IIf(stc.GTUserId == 1, true, false);
            return retVal;
        }

        public static StructBazaSQL GTConnection(IZestawienieComDane pzest)
        {
            StructBazaSQL GTDane = new StructBazaSQL();
            Connection conPolaczenieSF = default;
            Recordset rst = new Recordset();
            string strZestManCnn; // string połączenia SF

            try
            {
                GTDane.GTZestawienieDane = pzest;
                GTDane.InitOK = false;

                conPolaczenieSF = (Connection)pzest.Connection;
                if (conPolaczenieSF.State != (int)ObjectStateEnum.adStateOpen)
                {
                    Wspolne_RALSAZA.blad("Nie otwarte połączenie z bazą danych", null, null, null);
                    return GTDane;
                }

                strZestManCnn = conPolaczenieSF.ConnectionString;

                rst.Open("SELECT uz_id, uz_Nazwisko, uz_Imie, uz_Haslo FROM dbo.pd_Uzytkownik WHERE uz_Identyfikator='" + (pzest.PersonelIdentyfikator ?? "").Replace("'", "''") + "'", conPolaczenieSF, CursorTypeEnum.adOpenUnspecified, LockTypeEnum.adLockUnspecified, -1);
                if (rst.RecordCount == 0)
                {
                    Wspolne_RALSAZA.blad("Brak podanego użytkownika w bazie danych", null, null, null);
                    return GTDane;
                }

                GTDane.GTUserHaslo = Conversions.ToString(rst.Fields["uz_Haslo"].Value);
                GTDane.GTUserId = Conversions.ToInteger(rst.Fields["uz_id"].Value);
                GTDane.GTUserNazwiskoImie = Conversions.ToString(Operators.AddObject(Operators.AddObject(rst.Fields["uz_Nazwisko"].Value, " "), rst.Fields["uz_imie"].Value));

                GTDane.SqlBaza = InitStringValue(strZestManCnn, "Initial Catalog=");
                GTDane.SqlSrv = InitStringValue(strZestManCnn, "Source=");

                GTDane.SqlLogin = "";
                GTDane.SqlHaslo = "";
                if (strZestManCnn.IndexOf("Trusted_Connection=Yes", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    GTDane.WinAuth = true;
                }
                else
                {
                    GTDane.WinAuth = false;
                    GTDane.SqlHaslo = InitStringValue(strZestManCnn, "Password=");
                    GTDane.SqlLogin = InitStringValue(strZestManCnn, "User ID=");
                }

                if (pzest.Program == 1)
                {
                    GTDane.GTMagazynId = pzest.MagazynId;
                }
                else
                {
                    GTDane.GTMagazynId = 0;
                }

                SqlConnection cnnSQLConnection = new SqlConnection(Conversions.ToString(Operators.AddObject(Operators.AddObject(Operators.AddObject("server=" + GTDane.SqlSrv + ";", Interaction.IIf(GTDane.WinAuth, "Integrated Security=SSPI", "uid=" + GTDane.SqlLogin + ";pwd=" + GTDane.SqlHaslo)), ";Connection Timeout=0;database="), GTDane.SqlBaza)));

                if (cnnSQLConnection.State != ConnectionState.Open)
                {
                    cnnSQLConnection.Open();
                }

                string[] zap = new string[] { "SET LANGUAGE ENGLISH" };
                if (!Wspolne_RALSAZA.sql_Exec(cnnSQLConnection, true, zap, "Błąd inicjalizacji połączenia SQL", null, null))
                {
                    return GTDane;
                }

                GTDane.SqlConn = cnnSQLConnection;
                GTDane.InitOK = true; // Za pomyślną inicjalizację uznajemy 
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception exerr = ex;
                Wspolne_RALSAZA.blad("Błąd połączenia z bazą danych", exerr, null, null);
                ProjectData.ClearProjectError();
                return new StructBazaSQL();
            }

            string[] tabWersja = new string[] { };
            tabWersja = pzest.WersjaBazyDanych.Split(new char[] { '.' });
            GTDane.GTWersja = -1;
            if (tabWersja.Length > 2)
            {
                if (Versioned.IsNumeric(tabWersja[1]))
                {
                    try
                    {
                        GTDane.GTWersja = checked((int)Math.Round(Conversion.Val(tabWersja[1])));
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception exerr = ex;
                        ProjectData.ClearProjectError();
                    }
                }
            }

            return GTDane;
        }

        public static String InitStringValue(String ConStr, String OptStr)
        {
            int PozOptSQL;
            String CurrentCon;
            String retVal;
            String ouStrval = "";

            // Pobieranie z Connection String bloku po OptStr do znaku ';'
            PozOptSQL = ConStr.IndexOf(OptStr, StringComparison.OrdinalIgnoreCase);
            if (PozOptSQL >= 0 & ConStr.Length >= (PozOptSQL + OptStr.Length))
            {
                CurrentCon = ConStr.Substring(PozOptSQL + OptStr.Length);
                PozOptSQL = CurrentCon.IndexOf(";");
                if (PozOptSQL >= 0)
                {
                    ouStrval = Strings.Left(CurrentCon, PozOptSQL);
                }
                else
                {
                    ouStrval = CurrentCon;
                }
            }

            retVal = ouStrval.Trim();
            return retVal;
        }

        public static string DllFileName(string regklucz)
        {
            string retVal;
            RegistryKey k;
            string tmpname = "";
            try
            {
                k = Registry.CurrentUser.OpenSubKey("SOFTWARE\\\\InsERT Sp. z o.o.\\\\WlasneCOM\\\\" + regklucz, false);
                tmpname = Conversions.ToString(k.GetValue("Plik", "__!__"));
                k.Close();
                if ((Operators.CompareString(tmpname.Trim(), "__!__", false) == 0))
                {
                    tmpname = "";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                tmpname = "";
                ProjectData.ClearProjectError();
            }
            retVal = tmpname;
            return retVal;
        }
    }
}
