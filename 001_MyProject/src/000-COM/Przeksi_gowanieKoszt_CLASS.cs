using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using PrzeksiegowanieKosztowWynik;

namespace PrzeksięgowanieKosztow_COM
{
	public class PrzeksiegowanieKosztowClass : ZestManLib.IZestawienieWlasne
	{

		/// <summary>
		/// Klasa do przeksiegowania różnic jako FA i PA
		/// </summary>
		public string Nazwa
		{
			get { return @"Przeksięgownie Kosztów/Przychodów na wynik finansowy dla Rewizora GT."; }
		}

		public string Opis
		{
			get { return @"Program umożliwia łatwe przeksięgowanie sald kont kosztowych/przychodowych na wynik finansowy. GET IT Jan Nowak http://www.vendor.example 2015"; }
		}

		public int Programy
		{
			get { return 16; }
		}

		public static GT_COM.StructBazaSQL GTStruct;

		public void Wykonaj(ZestManLib.IZestawienieComDane pZestawienieComDane)
		{
			short I;
			string[] TabParam = new string[10];
			string ParamString;
			string ExeFile;
			string ExeFileFull;
			Process P;


			try
			{

                GTStruct = GT_COM.GTConnection(pZestawienieComDane);

                if (GTStruct.InitOK == false)
                {
                    Wspolne_RALSAZA.blad("Bład uruchomienia połączenia z bazą Insert GT");
                    return;
                }

				ExeFile = "PrzeksiegowanieKosztowWynik.exe";

                TabParam[0] = pZestawienieComDane.MagazynId.ToString();
				TabParam[1] = GTStruct.GTUserId.ToString();
				TabParam[2] = GTStruct.GTUserNazwiskoImie;
				TabParam[3] = GTStruct.GTUserHaslo;
                TabParam[4] = (GTStruct.WinAuth ? "1" : "0").ToString();
                TabParam[5] = GTStruct.SqlBaza;
                TabParam[6] = GTStruct.SqlSrv;
                TabParam[7] = GTStruct.SqlLogin;
				TabParam[8] = Wspolne_RALSAZA.PassCode(GTStruct.SqlHaslo);

				//  Parametry 
				ParamString = "";
				for (I = 0; I <= 8; I++)
				{
					ParamString = ParamString +  TabParam[I] +  Strings.Chr(254) .ToString();
				}
				ParamString = Wspolne_RALSAZA.Str2Hex(ParamString);

				//  katalog !!!! jest jeden na .COM
				ExeFileFull = GT_COM.DllFileName("PrzeksięgowanieKosztow_COM.PrzeksiegowanieKosztowClass");
				ExeFileFull =  Path.Combine(Path.GetDirectoryName(ExeFileFull), ExeFile);

				//  Czy na tym stanowisku jest już uruchomiony
                foreach (Process P_loopVariable in Process.GetProcesses())
                {
                    P = P_loopVariable;
                    if (Strings.StrComp(P.ProcessName.Trim().ToUpper(), "PrzeksiegowanieKosztowWynik".ToUpper(), Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                    {
                        Wspolne_RALSAZA.blad("Jest już uruchomiony program na tym stanowisku");
                        return;
                    }
                }

				if (File.Exists(ExeFileFull))
				{
                    Process.Start(ExeFileFull, "\"" + ParamString + "TzG3\"");
				}
				else
				{
					Wspolne_RALSAZA.blad("Brak pliku z programem głównym");
				}
			}
			catch (Exception ex)
			{
				Wspolne_RALSAZA.blad("Błąd w pliku COM", ex);
			}

		}



	}

}
