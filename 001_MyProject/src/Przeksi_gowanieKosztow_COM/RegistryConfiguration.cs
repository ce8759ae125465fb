using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using PrzeksięgowanieKosztow_COM;

namespace PrzeksięgowanieKosztow_COM
{
    public class RegistryConfiguration
    {
        // 'Tutaj wpisujemy unikatową nazwę programu jakiego ustawienia będziemy tym sposobem przechowywać w rejestrze
        bool Inited; // sprawdza czy zainicjowano komponent.
        string Projekt;
        bool RegHKLM;
        public RegistryConfiguration(string NazwaProjektuKrotka = "", bool HKLM = false)
        {
            this.Inited = false;
            if ((NazwaProjektuKrotka.Trim().Length > 0))
            {
                this.Init(NazwaProjektuKrotka, HKLM);
            };
        }
        public void Init(string NazwaProjektuKrotka, bool HKLM)
        {
            if ((NazwaProjektuKrotka.Length > 0))
            {
                this.Projekt = NazwaProjektuKrotka;
                this.RegHKLM = HKLM;
                this.Inited = true;
            };
        }
        public bool WriteRegConfigKey(string RegistryKey, object RegValue)
        {
            RegistryKey key;
            RegistryKey k;
            bool retVal;
            retVal = false;
            if (this.Inited)
            {
                try
                {
                    if (!(this.CheckRegKey("SOFTWARE\\\\GET IT\\\\" + this.Projekt)))
                    {
                        if (this.RegHKLM)
                        {
                            k = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                        }
                        else
                        {
                            k = Registry.CurrentUser.OpenSubKey("SOFTWARE", true);
                        };
                        key = k.CreateSubKey("GET IT");
                        key.Close();
                        k.Close();
                        if (this.RegHKLM)
                        {
                            k = Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\GET IT", true);
                        }
                        else
                        {
                            k = Registry.CurrentUser.OpenSubKey("SOFTWARE\\\\GET IT", true);
                        };
                        key = k.CreateSubKey(this.Projekt);
                        key.SetValue(RegistryKey, RegValue);
                        key.Close();
                        k.Close();
                    }
                    else
                    {
                        if (this.RegHKLM)
                        {
                            k = Registry.LocalMachine.OpenSubKey("Software\\\\GET IT\\\\" + this.Projekt, true);
                        }
                        else
                        {
                            k = Registry.CurrentUser.OpenSubKey("Software\\\\GET IT\\\\" + this.Projekt, true);
                        };
                        k.SetValue(RegistryKey, RegValue);
                        k.Close();
                    };
                    retVal = true;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    ProjectData.ClearProjectError();
                };
            };
            return retVal;
        }
        public string ReadRegConfigKey(string RegistryKey, string DefaultValue)
        {
            string retVal = null;
            if (this.Inited)
            {
                try
                {
                    RegistryKey key;
                    if (this.RegHKLM)
                    {
                        key = Registry.LocalMachine.OpenSubKey("Software\\\\GET IT\\\\" + this.Projekt, false);
                    }
                    else
                    {
                        key = Registry.CurrentUser.OpenSubKey("Software\\\\GET IT\\\\" + this.Projekt, false);
                    };
                    retVal = Conversions.ToString(key.GetValue(RegistryKey, "1__!__1"));
                    key.Close();
                    if ((Operators.CompareString(retVal.ToString().Trim(), "1__!__1", false) == 0))
                    {
                        this.WriteRegConfigKey(RegistryKey, DefaultValue);
                        retVal = DefaultValue;
                    };
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    ProjectData.ClearProjectError();
                };
            };
            return retVal;
        }
        public int ReadRegConfigKey(string RegistryKey, int DefaultValue)
        {
            int retVal = 0;
            if (this.Inited)
            {
                try
                {
                    RegistryKey key;
                    if (this.RegHKLM)
                    {
                        key = Registry.LocalMachine.OpenSubKey("Software\\\\GET IT\\\\" + this.Projekt, false);
                    }
                    else
                    {
                        key = Registry.CurrentUser.OpenSubKey("Software\\\\GET IT\\\\" + this.Projekt, false);
                    };
                    retVal = Conversions.ToInteger(key.GetValue(RegistryKey, 987576931));
                    key.Close();
                    if ((retVal == 987576931))
                    {
                        this.WriteRegConfigKey(RegistryKey, DefaultValue);
                        retVal = DefaultValue;
                    };
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    retVal = DefaultValue;
                    ProjectData.ClearProjectError();
                };
            };
            return retVal;
        }
        public bool CheckRegKey(string RegistryKey)
        {
            bool retVal = false;
            try
            {
                RegistryKey key;
                if (this.RegHKLM)
                {
                    key = Registry.LocalMachine.OpenSubKey(RegistryKey, false);
                }
                else
                {
                    key = Registry.CurrentUser.OpenSubKey(RegistryKey, false);
                };
                string tmp = Conversions.ToString(key.GetValue("Wartosc", "brak"));
                key.Close();
                retVal = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Exception ex2 = ex;
                ProjectData.ClearProjectError();
            };
            return retVal;
        }
    }
}
