using System;

namespace PrzeksięgowanieKosztow_COM
{
	public class Form1
	{
		// Rejestracja Numery Licencji dla GET IT 

		public const string reg_proj = "Numery Licencji dla GET IT";


		public static DateTime Data_Waznosci_Hasla;


		public static int Liczba_Stanowisk;


		public static string Haslo_Serwis;


		public static string Master_Haslo_Serwis;


		public static string reg_proj_Wersja = "1.0 05.11.2012";


		public static string oknip = "111-11-11-111";


		public static string licnazwa = "Wersja Demonstracyjna";


		public static bool demo = false;


		public static DateTime demodata = new DateTime(2011, 9, 30);


		public static int Licencja_Numer = 0;


		public static int WersjaUprawenien = 100;


		public static bool SerwisInsert = false;


		public static string Login_Serwis = "";


		public static byte ProgramNumer = 7;

		public Form1()
		{
		}
	}
}
