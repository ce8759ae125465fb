// Stand-in for the host program Rewizor GT (InsERT GT), which can't be had here: it does Rewizor's part for
// the plug-in and no more. Registers the plug-in's file as Rewizor does when the plug-in is added, opens the
// ADO connection to the podmiot, lists the plug-in (Nazwa, Opis, Programy) and calls Wykonaj. Not part of the product.
// Use: mono RewizorGT.exe <server> <database> <login> <password> <operator uz_Identyfikator>
using System;
using Microsoft.Win32;
using PrzeksięgowanieKosztow_COM;
using ZestManLib;

namespace RewizorGT
{
	class ZestawienieComDane : IZestawienieComDane
	{
		public object Connection { get; set; }
		public string PersonelIdentyfikator { get; set; }
		public int MagazynId { get; set; }
		public int Program { get; set; }
		public string WersjaBazyDanych { get; set; }
	}

	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 5)
			{
				Console.WriteLine("RewizorGT.exe <serwer> <baza> <login> <hasło> <operator>");
				return 2;
			}
			IZestawienieWlasne Zestawienie = new PrzeksiegowanieKosztowClass();
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\InsERT Sp. z o.o.\WlasneCOM\" + Zestawienie.GetType().FullName))
			{
				k.SetValue("Plik", Zestawienie.GetType().Assembly.Location);
			}
			ADODB.Connection Polaczenie = new ADODB.Connection();
			Polaczenie.Open("Provider=SQLOLEDB.1;Persist Security Info=True;Data Source=" + args[0] + ";Initial Catalog=" + args[1] + ";User ID=" + args[2] + ";Password=" + args[3]);
			Console.WriteLine(Zestawienie.Nazwa);
			Console.WriteLine(Zestawienie.Opis);
			Console.WriteLine("Programy: " + Zestawienie.Programy);
			Zestawienie.Wykonaj(new ZestawienieComDane { Connection = Polaczenie, PersonelIdentyfikator = args[4], MagazynId = 0, Program = Zestawienie.Programy, WersjaBazyDanych = "1.58.0" });
			return 0;
		}
	}
}
