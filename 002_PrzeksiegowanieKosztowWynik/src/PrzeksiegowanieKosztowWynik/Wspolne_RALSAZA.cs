using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace PrzeksiegowanieKosztowWynik
{
	public class Wspolne_RALSAZA
	{
		public enum Daty2StrEnum
		{
			Dt2StrPolska,
			DT2StrPolskaCzas = 7,
			Dt2StrSQLAmerykanski = 1,
			Dt2StrEPP = 2,
			Dt2StrSQL = 3,
			Dt2StrNimiecki = 4,
			Dt2StrSQLCzas = 5,
			yyMMdd_kropka = 6
		}

		public enum EnumSlownikGT
		{
			CechaTw,
			GrupaTw,
			CechaKh,
			GrupaKh,
			Kategoria,
			FormaPlatnosci,
			Rabat,
			Personel,
			Panstwo,
			Region,
			Branza,
			GrupaPr,
			CechaPr,
			Wojewodztwo,
			Gimna,
			UrzadSkarbowy,
			StanowiskoPr,
			DzialPr,
			ZestawPlacowy
		}

		public enum OkresyEnum
		{
			Dzien,
			Tydzien,
			Miesiac,
			Kwartal,
			PolRocze,
			Rok
		}

		public enum OkresyPodsumowanie
		{
			BrakPodsumowania,
			PodsumowanieNaPoczatku,
			PodsumowanieNaKoncu
		}

		public struct OkresyStructure
		{
			public int Id;

			public DateTime DataOd;

			public DateTime DataDo;

			public string Nazwa;
		}

		public struct SlownikRezultat
		{
			public int ID;

			public string Nazwa;
		}

		public enum Str2DateEnum
		{
			yyyymmdd,
			yymmdd,
			ddmmyy,
			ddmmyyyy,
			mmddyy,
			mmddyyyy
		}

		public struct StructBazaSQL_NonCOM
		{
			public string SqlBaza;

			public string SqlLogin;
			public string SqlHaslo;

			public string ConnectionString;

			public string SqlSrv;

			public bool WinAuth;

			public SqlConnection SqlConn;

			public string GTNazwaPodmiotu;

			public int GTUserId;

			public string GTUserNazwiskoImie;

			public string GTUserHaslo;

			public int GTMagazynId;

			public int GTKasaId;

			public int GTWersja;

			public int GTPodmiotIdx;

			public bool InitOK;
		}

		public enum pdSesjaApplicationId
		{
			Subiekt = 8,
			Rachmistrz,
			mikroGratyfikant,
			Kasiarz = 12,
			Rewizor = 19,
			Gratyfikant,
			Gestor = 50
		}

		public static short[] relacja_dok_typ_fl_grupy = new short[22]
		{
			-1,
			10,
			4,
			10,
			4,
			11,
			5,
			-1,
			-1,
			12,
			13,
			12,
			13,
			12,
			7,
			9,
			8,
			-1,
			-1,
			-1,
			-1,
			6
		};

		public static string blad(string opis_par, Exception ex = null, SqlConnection mycon = null, string db = null)
		{
			string result = "";
			bool WersjaPelnaBladu = true;
			if (opis_par != null)
			{
				if (opis_par.Length > 1 && Operators.CompareString(Strings.Left(opis_par, 1), "~", false) == 0)
				{
					opis_par = opis_par.Substring(1);
					WersjaPelnaBladu = false;
				}
				result = blad_opis(opis_par, ex, mycon, db, WersjaPelnaBladu);
				Interaction.MsgBox(result, MsgBoxStyle.Critical, Form1.reg_proj.Replace("_", " ").Trim());
			}
			return result;
		}

		public static string blad_opis(string opis_par, Exception ex = null, SqlConnection mycon = null, string db = null, bool WersjaPelnaBladu = true)
		{
			string result = "";
			bool flag = true;
			string text = "";
			string text2 = "";
			if (ex != null)
			{
				if (ex.Source.ToUpper().Contains("INSERT") && Operators.CompareString(ex.GetType().ToString(), typeof(COMException).ToString(), false) == 0)
				{
					COMException ex2 = (COMException)ex;
					switch (ex2.ErrorCode)
					{
					case -2147023174:
						text = "Zamknięto lub utracono połączenie z Insert GT.";
						break;
					case -2147217636:
						text = "Zapis spowodowałby naruszenie integralności danych.";
						break;
					case -2147217635:
						text = "Dostęp zabroniony";
						break;
					case -2147217634:
						text = "Operacja nie powiodła się. Należy ponowić próbę.";
						break;
					case -2147217628:
						text = "Dokument pochodzi z zablokowanego okresu. Nie można go modyfikować.";
						break;
					case -2147217618:
						text = "Okres jest zablokowany.";
						break;
					case -2147217617:
						text = "Brak bieżącego rekordu.";
						break;
					case -2147217608:
						text = "Nie można nadać identyfikatora.";
						break;
					case -2147217599:
						text = "Błąd bazy danych. Nie udało się rozpocząć transakcji.";
						break;
					case -2147217598:
						text = "Błąd bazy danych. Nie udało się zatwierdzić transakcji.";
						break;
					case -2147217592:
						text = "Parametr nie został odnaleziony.";
						break;
					case -2147217657:
						text = "Błąd połączenia. Program zakończy działanie.";
						break;
					case -2147217653:
						text = "Nie można odczytać informacji o licencji. Informacje są nieprawidłowe.";
						break;
					case -2147217651:
						text = "Data instalacji jest niezgodna z ustawieniami systemowymi. Skoryguj datę systemową.";
						break;
					case -2147217650:
						text = "Program nie obsługuje podmiotu.";
						break;
					case -2147217649:
						text = "Kod rozszerzający został już wykorzystany.";
						break;
					case -2147217648:
						text = "Nie ma drukarki w systemie.";
						break;
					case -2147217647:
						text = "Nie wybrano żadnej drukarki.";
						break;
					case -2147217645:
						text = "Znaleziono niepoprawny numer licencji. Nie odpowiada informacjom rejestracyjnym.";
						break;
					case -2147217642:
						text = "Dostęp zabroniony. Użytkownik nie ma prawa do podmiotu.";
						break;
					case -2147217641:
						text = "Baza danych jest w wersji BETA. Poprawnie mogą z nią działać tylko wersje BETA programów.";
						break;
					case -2147217640:
						text = "Wersja bazy danych jest nowsza od wersji programu. Dalsza praca nie jest możliwa.";
						break;
					case -2147217638:
						text = "Dane zostały zmienione w tle.";
						break;
					case -2147217633:
						text = "Zapis danych nie powiódł się. Proszę spróbować jeszcze raz.";
						break;
					case -2147217627:
						text = "Dokument unieważniony może być edytowany w ograniczonym zakresie.";
						break;
					case -2147217577:
						text = "Brak danych adresowych kontrahenta.";
						break;
					case -2147217568:
						text = "Brak towaru w magazynie.";
						break;
					case -2147217567:
						text = "Dokument nie może zostać usunięty, ponieważ dostawy dla niektórych pozycji zostały zmodyfikowane.";
						break;
					case -2147217566:
						text = "Dokument został usunięty z danych.";
						break;
					case -2147217565:
						text = "Nie można przeprowadzić inwentaryzacji. Jest wykonywana przez operatora";
						break;
					case -2147217564:
						text = "Okres jest zablokowany.";
						break;
					case -2147217563:
						text = "Nie wybrano kontrahenta.";
						break;
					case -2147217562:
						text = "Nie wybrano magazynu docelowego.";
						break;
					case -2147217561:
						text = "Brak zdefiniowanej drukarki fiskalnej.";
						break;
					case -2147217560:
						text = "Nie udało się zainicjować obsługi wydruków fiskalnych.";
						break;
					case -2147217559:
						text = "Nie udało się zafiskalizować dokumentu.";
						break;
					case -2147217542:
						text = "Dokument %1 został unieważniony. Nie można wystawić faktury do tego dokumentu.";
						break;
					case -2147217541:
						text = "Dokument %1 został unieważniony. Nie można go korygować.";
						break;
					case -2147217540:
						text = "Dokument wywołał już skutek magazynowy.";
						break;
					case -2147217539:
						text = "Dla dokumentu został już cofnięty skutek magazynowy.";
						break;
					case -2147217538:
						text = "Dokument został już unieważniony.";
						break;
					case -2147217537:
						text = "Ten typ dokumentu nie wywołuje skutku magazynowego.";
						break;
					case -2147217536:
						text = "Dla tego typu dokumentu nie można wycofać skutku magazynowego.";
						break;
					case -2147217534:
						text = "Kontrola wartości dokumentu. Wartość netto dokumentu jest mniejsza niż wymagana.";
						break;
					case -2147217533:
						text = "Kontrola wartości dokumentu. Wartość brutto dokumentu jest mniejsza niż wymagana.";
						break;
					case -2147217532:
						text = "Kontrola wartości dokumentu. Wartość netto w stawce jest mniejsza niż wymagana.";
						break;
					case -2147217531:
						text = "Data otrzymania dokumentu nie może być wcześniejsza niż data wystawienia.";
						break;
					case -2147217530:
						text = "Data sprzedaży nie może być późniejsza niż data wystawienia dokumentu.";
						break;
					case -2147217527:
						text = "Podany numer jest niepoprawny.";
						break;
					case -2147217526:
						text = "Należy podać numer oryginalnego dokumentu.";
						break;
					case -2147217524:
						text = "Wprowadzona kwota zapłacono kartą jest większa od wartości do zapłaty.";
						break;
					case -2147217512:
						text = "Data spoza wybranego okresu obrachunkowego.";
						break;
					case -2147217128:
						text = "Aby dodać element kartoteki powiązanej należy wybrać konto powiązane lub kartotekowe.";
						break;
					case -2147217127:
						text = "Brak konta w planie kont.";
						break;
					case -2147217126:
						text = "Niepoprawny numer konta.";
						break;
					case -2147217122:
						text = "Konto o podanym numerze już istnieje.";
						break;
					case -2147217120:
						text = "Zbyt długi numer analityki.";
						break;
					case -2147217116:
						text = "Rozrachunki można prowadzić tylko dla kartotek dostawców, odbiorców, pracowników i instytucji.";
						break;
					case -2147217115:
						text = "Konto nie istnieje, bądź nie jest powiązane z kartoteką.";
						break;
					case -2147217114:
						text = "Nie można wprowadzać zapisów na konta posiadające kolejne poziomy analityki.";
						break;
					case -2147217104:
						text = "Kwoty Wn i Ma na niektórych pozycjach mają jednocześnie wartości różne od zera.";
						break;
					case -2147217103:
						text = "Kwoty Wn i Ma na niektórych pozycjach mają jednocześnie wartości równe zero.";
						break;
					case -2147217102:
						text = "Dekret nie bilansuje się.";
						break;
					case -2147217101:
						text = "Niektóre grupy na dekrecie nie bilansują się.";
						break;
					case -2147217068:
						text = "Dla pozycji dekretu nie istnieje rozrachunek. Każdy zapis na konto rozrachunkowe musi mieć skojarzony zapis w rozrachunkach.";
						break;
					case -2147216952:
						text = "Nie podano kwoty lub kwota ma wartość 0 dla pozycji dekretu.";
						break;
					case -2147216929:
						text = "Nie masz uprawnień do wystawiania dokumentów KP.";
						break;
					case -2147216928:
						text = "Nie masz uprawnień do wystawiania dokumentów KW. ";
						break;
					case -2147216943:
						text = "Brak uprawnień do sprzedaży poniżej minimalnej marży. Proszę skorygować zaznaczone pozycje i zapisać dokument.";
						break;
					case -2147216527:
						text = "Nie masz uprawnień do wystawiania dokumentów wpłata bankowa.";
						break;
					case -2147216526:
						text = "Nie masz uprawnień do wystawiania dokumentów wypłata bankowa.";
						break;
					case -2147216597:
						text = "Wybrany użytkownik nie znajduje się w bazie danych podmiotu.";
						break;
					case -2147216616:
						text = "Należy podać wszystkie wymagane wartości pól własnych.";
						break;
					case -2147216602:
						text = "Występują grupy z pozycjami o różnych znakach. Należy zmienić kontrolę bilansowania na 'bilansowanie całości dekretu' w schemacie importu.";
						break;
					case -2147216599:
						text = "Nieudana próba zalogowania do serwera.";
						break;
					case -2147216600:
						text = "Nie można nawiązać połączenia z bazą danych podmiotu.";
						break;
					case -2147216628:
						text = "W dekretowanym dokumencie występuje różnica zaokrągleń. Automatyczne dodanie różnicy nie powiodło się gdyż nie podano domyślnego konta różnic zaokrągleń w parametrach planu kont.";
						break;
					case -2147216598:
						text = "Struktura bazy danych jest nieprawidłowa.";
						break;
					case -2147216594:
						text = "Istnieje już użytkownik o danym identyfikatorze.";
						break;
					case -2147216590:
						text = "Wartość z poza dozwolonego zakresu.";
						break;
					case -2147216575:
						text = "Co najmniej jeden z rozrachunków biorących udział w rozliczeniu jest powiązany z bilansem otwarcia. Nie można wycofać rozliczenia, ponieważ spowodowałoby to zmianę wartości bilansowej tego rozrachunku (tych rozrachunków), a tym samym zmianę bilansu otwarcia.";
						break;
					case -2147216570:
						text = "Nie można utworzyć zapisu na koncie rozrachunkowym, ponieważ naruszyłoby to reguły integralności.";
						break;
					case -2147216566:
						text = "Brak Sfery dla danego typu dokumentu.";
						break;
					case -2147216564:
						text = "Edycja obiektu jest ograniczona.";
						break;
					case -2147216563:
						text = "W dekretowanym dokumencie występuje różnica zaokrągleń.";
						break;
					case -2147216562:
						text = "Rozrachunek został utworzony przez dekret, nie można go rozłączyć.";
						break;
					case -2147216561:
						text = "Rozrachunek jest powiązany z innym kontrahentem, pracownikiem, instytucją lub wspólnikiem.";
						break;
					case -2147216560:
						text = "Wartość początkowa rozrachunku jest różna od wartości zapisu na koncie.";
						break;
					case -2147216559:
						text = "Waluta rozrachunku jest różna od waluty zapisu na koncie.";
						break;
					case -2147216558:
						text = "Kurs rozrachunku jest różny od kursu zapisu na koncie.";
						break;
					case -2147216557:
						text = "Nie można zmienić danych rozrachunku utworzonego przez dekret. Należy najpierw wycofać rozliczenia rozrachunku.";
						break;
					case -2147216556:
						text = "Spłata powstała w wyniku realizacji kompensaty. Aby ją usunąc należy wycofać kompensatę.";
						break;
					case -2147216553:
						text = "Należy podać numer dokumentu.";
						break;
					case -2147216706:
						text = "Zostało osiągnięte ograniczenie licencji Sfery na liczbę stanowisk.";
						if (mycon != null && !string.IsNullOrEmpty(db) && db != null)
						{
							text = text + "\r\n\r\n" + lic_Sfera_SGT_Wykorzystane(mycon, db);
							flag = false;
						}
						break;
					case -2147216427:
						text = "Nie można zalogować wybranego użytkownika, ponieważ został przekroczony limit wykupionych licencji.";
						break;
					case -2147216423:
						text = "Nie można zapisać danych kontrahenta. Użytkownik nie ma uprawnień do planu kont.";
						break;
					case -2147216255:
						text = "Brak uprawnień do zmiany flagi własnej.";
						break;
					case -2147216254:
						text = "Brak flagi własnej o podanej nazwie.";
						break;
					case -2147216226:
						text = "Towar jest zablokowany.";
						break;
					case -2147216214:
						text = "Dla kontrahenta zablokowanego nie można wystawić dokumentu.";
						break;
					case -2147216192:
						text = "Istnieje już kontrahent o podanym numerze NIP.";
						break;
					case -2147216138:
						text = "Nieprawidłowe ustawienia strony kodowej w systemie. Do prawidłowej pracy programu niezbędna jest domyślnie ustawiona w opcjach regionalnych strona 1250 ANSI - Europa środkowa.";
						break;
					case -2147216137:
						text = "Konfiguracja opcji regionalnych w systemie jest nieprawidłowa, co uniemożliwia poprawną pracę programu. W celu naprawy tego problemu należy wybrać w ustawieniach regionalnych język inny niż język polski, a następnie przywrócić ustawienia dla języka polskiego (pamiętając o każdorazowym zatwierdzeniu wyboru przyciskiem OK lub Zastosuj).";
						break;
					case -2147216116:
						text = "Jeden z rachunków bankowych nie ma podanej nazwy banku.";
						break;
					case -2147216115:
						text = "Brak uprawnień do dodawania dokumentów PW lub RW. Dokument nie został zatwierdzony.";
						break;
					case -2147216114:
						text = "Brak uprawnień do poprawiania/usuwania dokumentów PW lub RW. Dokument nie został usunięty.";
						break;
					case -2147216113:
						text = "Należy podać datę zdarzenia gospodarczego.";
						break;
					case -2147216109:
						text = "Brak wzorca o podanym identyfikatorze.";
						break;
					case -2147216107:
						text = "Uprawnienie Kontrahenci - Dostęp do kontrahentów, których opiekunem jest inny użytkownik nie jest dostępne dla zalogowanego użytkownika. Skontaktuj się z administratorem programu, by je uzyskać.";
						break;
					default:
						text = ex2.Message;
						break;
					}
					text = "Błąd Sfera GT: " + text + "\r\n";
				}
				if ((WersjaPelnaBladu & !Information.IsDBNull(ex.StackTrace)) && !string.IsNullOrEmpty(ex.StackTrace))
				{
					text2 = "\r\n\r\nOpis błędu programistyczny: " + ex.StackTrace + "\r\n";
				}
			}
			result = text;
			if (flag)
			{
				result = result + opis_par;
				if (ex != null)
				{
					result = result + "\r\nOpis błędu: " + ex.Message;
				}
			}
			result = result + text2;
			return result;
		}

		public static string lic_Sfera_SGT_Wykorzystane(SqlConnection myconnection, string db)
		{
			DataTable DataTbl = new DataTable();
			string result = "";
			result = "Licencje sfery wykorzystane na komputerach: \r\n";
			string Sql = "";
			Sql = "SELECT SUBSTRING (LTRIM (RTRIM (hostname)), CHARINDEX ('@',LTRIM (RTRIM (hostname)))+1,CHARINDEX ('#',LTRIM (RTRIM (hostname)))-CHARINDEX ('@',LTRIM (RTRIM (hostname)))-1) as 'komputer', SUBSTRING (LTRIM (RTRIM (hostname)), CHARINDEX ('%',LTRIM (RTRIM (hostname)))+1,10) as prgid ";
			Sql = Sql + "FROM master.dbo.sysprocesses WHERE dbid=db_id('" + str2sql(db) + "') AND LEN (LTRIM (RTRIM (hostname)))>40 AND RIGHT (RTRIM (hostname),3)='%31' GROUP BY hostname";
			if (sql_Select(myconnection, true, ref DataTbl, Sql, "Błąd sprawdzania licencji Sfery", null))
			{
				foreach (DataRow row in DataTbl.Rows)
				{
					result = Conversions.ToString(Operators.AddObject(result, Operators.AddObject(row["komputer"], "\r\n")));
				}
			}
			else
			{
				result += "Błąd pobierania danych o licencji";
			}
			return result;
		}

		public static string LosoweHaslo(byte Dlugosc)
		{
			const string znaki = "1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
			string text = "";
			using (RandomNumberGenerator generator = RandomNumberGenerator.Create())
			{
				for (int i = 1; i <= Dlugosc; i++)
				{
					text += Conversions.ToString(znaki[LosowyIndeks(generator, znaki.Length - 1)]);
				}
			}
			return text;
		}

		private static int LosowyIndeks(RandomNumberGenerator generator, int zakres)
		{
			byte[] bufor = new byte[4];
			generator.GetBytes(bufor);
			return (int)(BitConverter.ToUInt32(bufor, 0) % (uint)zakres);
		}

		public static string ip_adress_return()
		{
			string text = "";
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			checked
			{
				for (int i = 0; i < allNetworkInterfaces.Length; i++)
				{
					NetworkInterface networkInterface = allNetworkInterfaces[i];
					if (networkInterface.OperationalStatus != OperationalStatus.Up)
					{
						continue;
					}
					foreach (UnicastIPAddressInformation unicastAddress in networkInterface.GetIPProperties().UnicastAddresses)
					{
						if (Operators.CompareString(unicastAddress.Address.ToString(), "127.0.0.1", false) != 0)
						{
							if (!string.IsNullOrEmpty(text))
							{
								text += ", ";
							}
							text += unicastAddress.Address.ToString();
						}
					}
				}
				return text;
			}
		}

		public static bool sql_Select_Value(SqlConnection myConnection, bool DotychczasowyWynik, ref object Wynik, string Sql, string Pole, string BladStr = "Błąd odczytu danych z bazy SQL.", SqlTransaction Trans = null, int TimeOutSec = 1500)
		{
			SqlDataAdapter sqlDataAdapter = null;
			DataTable dataTable = new DataTable();
			if (DotychczasowyWynik)
			{
				if (myConnection.State != ConnectionState.Open)
				{
					try
					{
						myConnection.Open();
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						if (BladStr != null)
						{
							blad(BladStr, ex2);
						}
						bool result = false;
						ProjectData.ClearProjectError();
						return result;
					}
				}
				sqlDataAdapter = new SqlDataAdapter(Sql, myConnection);
				sqlDataAdapter.SelectCommand.CommandTimeout = TimeOutSec;
				if (Trans != null)
				{
					sqlDataAdapter.SelectCommand.Transaction = Trans;
				}
				try
				{
					sqlDataAdapter.Fill(dataTable);
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					Exception ex4 = ex3;
					if (BladStr != null)
					{
						blad(BladStr, ex4);
					}
					DotychczasowyWynik = false;
					ProjectData.ClearProjectError();
				}
				if (dataTable.Rows.Count > 0 && DotychczasowyWynik)
				{
					try
					{
						if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dataTable.Rows[0][Pole])))
						{
							Wynik = RuntimeHelpers.GetObjectValue(dataTable.Rows[0][Pole]);
						}
					}
					catch (Exception ex5)
					{
						ProjectData.SetProjectError(ex5);
						Exception ex6 = ex5;
						if (BladStr != null)
						{
							blad("Błąd odczytu pola: " + Pole, ex6);
						}
						Wynik = null;
						DotychczasowyWynik = false;
						ProjectData.ClearProjectError();
					}
				}
				sqlDataAdapter.Dispose();
			}
			return DotychczasowyWynik;
		}

		public static bool sql_Select(SqlConnection myConnection, bool DotychczasowyWynik, ref DataTable DataTbl, string Sql, string BladStr = "Błąd odczytu danych z bazy SQL.", SqlTransaction Trans = null, int TimeOutSec = 1500)
		{
			SqlDataAdapter sqlDataAdapter = null;
			DataTable dataTable = new DataTable();
			if (myConnection == null)
			{
				return false;
			}
			if (DotychczasowyWynik)
			{
				if (myConnection.State != ConnectionState.Open && DotychczasowyWynik)
				{
					try
					{
						myConnection.Open();
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						if (BladStr != null)
						{
							blad(BladStr, ex2);
						}
						bool result = false;
						ProjectData.ClearProjectError();
						return result;
					}
				}
				sqlDataAdapter = new SqlDataAdapter(Sql, myConnection);
				sqlDataAdapter.SelectCommand.CommandTimeout = TimeOutSec;
				if (Trans != null)
				{
					sqlDataAdapter.SelectCommand.Transaction = Trans;
				}
				try
				{
					sqlDataAdapter.Fill(dataTable);
					DataTbl = dataTable;
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					Exception ex4 = ex3;
					if (BladStr != null)
					{
						blad(BladStr, ex4);
					}
					DotychczasowyWynik = false;
					ProjectData.ClearProjectError();
				}
				sqlDataAdapter.Dispose();
			}
			return DotychczasowyWynik;
		}

		public static bool sql_Exec(SqlConnection myconn, bool dotychczasowy_wynik, string[] sql, string blad_opis = "Błąd wykonania skryptu SQL.", SqlTransaction trans = null, SqlParameter[] SqlParams = null)
		{
			SqlCommand sqlCommand = new SqlCommand();
			if (dotychczasowy_wynik)
			{
				try
				{
					if (myconn.State != ConnectionState.Open && dotychczasowy_wynik)
					{
						myconn.Open();
					}
					sqlCommand.Connection = myconn;
					sqlCommand.CommandTimeout = 1500;
					sqlCommand.CommandType = CommandType.Text;
					if (SqlParams != null)
					{
						sqlCommand.Parameters.AddRange(SqlParams);
					}
					if (trans != null)
					{
						sqlCommand.Transaction = trans;
					}
					int num = checked(sql.Length - 1);
					int i = 0;
					while (true)
					{
						if (i > num)
						{
							break;
						}
						if (!Information.IsNothing(sql[i]) && !string.IsNullOrEmpty(sql[i].Trim()))
						{
							sqlCommand.CommandText = sql[i].Trim();
							sqlCommand.ExecuteNonQuery();
						}
						checked
						{
							i++;
							continue;
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					blad(blad_opis, ex2);
					dotychczasowy_wynik = false;
					ProjectData.ClearProjectError();
				}
				sqlCommand.Dispose();
			}
			return dotychczasowy_wynik;
		}

		public static bool sql_Exec(SqlConnection myconn, bool dotychczasowy_wynik, string sql, string blad_opis = "Błąd wykonania skryptu SQL.", SqlTransaction trans = null, SqlParameter[] SqlParams = null)
		{
			SqlCommand sqlCommand = new SqlCommand();
			if (dotychczasowy_wynik)
			{
				try
				{
					if (myconn.State != ConnectionState.Open)
					{
						myconn.Open();
					}
					sqlCommand.Connection = myconn;
					sqlCommand.CommandTimeout = 1500;
					sqlCommand.CommandType = CommandType.Text;
					if (SqlParams != null)
					{
						sqlCommand.Parameters.AddRange(SqlParams);
					}
					if (trans != null)
					{
						sqlCommand.Transaction = trans;
					}
					if (!string.IsNullOrEmpty(sql.Trim()))
					{
						sqlCommand.CommandText = sql.Trim();
						sqlCommand.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					blad(blad_opis, ex2);
					dotychczasowy_wynik = false;
					ProjectData.ClearProjectError();
				}
				sqlCommand.Dispose();
			}
			return dotychczasowy_wynik;
		}

		public static bool sql_Insert_ID_Identity(SqlConnection myconn, bool dotychczasowy_wynik, ref int DodaneId, string nazwa_pola_ID, string sql, string blad_opis = "Błąd wykonania skryptu SQL Insert", SqlTransaction trans = null, SqlParameter[] SqlParams = null)
		{
			SqlCommand sqlCommand = new SqlCommand();
			DodaneId = -1;
			if (dotychczasowy_wynik)
			{
				string text = "DECLARE @tmp_ralsaza_Inserted_tbl TABLE (ID INT)\r\n";
				if (sql.Contains("VALUES"))
				{
					text = text + sql.Replace("VALUES", " OUTPUT Inserted." + nazwa_pola_ID + " INTO @tmp_ralsaza_Inserted_tbl VALUES ") + "\r\n";
					text += "SELECT ID FROM @tmp_ralsaza_Inserted_tbl";
					try
					{
						if (myconn.State != ConnectionState.Open)
						{
							myconn.Open();
						}
						sqlCommand.Connection = myconn;
						sqlCommand.CommandTimeout = 1500;
						sqlCommand.CommandType = CommandType.Text;
						if (SqlParams != null)
						{
							sqlCommand.Parameters.AddRange(SqlParams);
						}
						if (trans != null)
						{
							sqlCommand.Transaction = trans;
						}
						if (!string.IsNullOrEmpty(sql.Trim()))
						{
							sqlCommand.CommandText = text.Trim();
							SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
							while (sqlDataReader.Read())
							{
								DodaneId = sqlDataReader.GetInt32(0);
							}
							sqlDataReader.Close();
						}
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						blad(blad_opis, ex2);
						dotychczasowy_wynik = false;
						ProjectData.ClearProjectError();
					}
				}
			}
			sqlCommand.Dispose();
			return dotychczasowy_wynik;
		}

		public static int tbl_insIdent_max_id(SqlConnection myconn, string tabela, int ile, SqlTransaction trans = null)
		{
			DataTable dataTable = new DataTable();
			if (sql_Select(myconn, true, ref dataTable, "SELECT ido_nazwa FROM [dbo].[ins_ident] WHERE ido_nazwa='" + str2sql(tabela.Trim()) + "'", "Błąd sprawdzania istnienia wpisu w tabeli ID", trans) && dataTable.Rows.Count == 0)
			{
				string sql = "INSERT INTO [dbo].[ins_ident] (ido_wartosc, ido_nazwa, ido_minIdValue) VALUES (1, '" + str2sql(tabela.Trim()) + "', 0)";
				if (!sql_Exec(myconn, true, sql, "Błąd dodawania tabeli do ins_ident", trans))
				{
					return -1;
				}
			}
			SqlCommand sqlCommand = new SqlCommand();
			int result;
			try
			{
				sqlCommand.Connection = myconn;
				sqlCommand.CommandTimeout = 1000;
				sqlCommand.Parameters.Add("@nazwa", SqlDbType.VarChar).Value = tabela.Trim();
				sqlCommand.Parameters["@nazwa"].Direction = ParameterDirection.Input;
				sqlCommand.Parameters.Add("@liczba", SqlDbType.Int).Value = ile;
				sqlCommand.Parameters["@liczba"].Direction = ParameterDirection.Input;
				sqlCommand.Parameters.Add("@wynik", SqlDbType.Int);
				sqlCommand.Parameters["@wynik"].Direction = ParameterDirection.Output;
				sqlCommand.CommandType = CommandType.StoredProcedure;
				sqlCommand.CommandText = "spIdentyfikator";
				if (trans != null)
				{
					sqlCommand.Transaction = trans;
				}
				sqlCommand.ExecuteScalar();
				result = Conversions.ToInteger(sqlCommand.Parameters["@wynik"].Value);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				blad("Błąd uzyskania ID dla tabeli: " + tabela, ex2);
				result = -1;
				ProjectData.ClearProjectError();
			}
			sqlCommand.Dispose();
			return result;
		}

		public static string str2sql(string str)
		{
			return str.Replace("'", "''");
		}

		public static string str2sqlQuot(string str)
		{
			return "N'" + str.Replace("'", "''") + "'";
		}

		public static string dt2str(object dt, Daty2StrEnum sposob = Daty2StrEnum.Dt2StrPolska)
		{
			string result = "";
			if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(dt)) && !Information.IsNothing(RuntimeHelpers.GetObjectValue(dt)) && Operators.CompareString(dt.GetType().ToString(), "System.DateTime", false) == 0 && Operators.ConditionalCompareObjectGreater(dt, Conversions.ToDate("1900/01/01"), false))
			{
				DateTime dateTime = Conversions.ToDate(dt);
				switch (sposob)
				{
				case Daty2StrEnum.Dt2StrPolska:
					result = dateTime.ToString("yyyy/MM/dd");
					break;
				case Daty2StrEnum.DT2StrPolskaCzas:
					result = dateTime.ToString("yyyy/MM/dd hh:mm:ss");
					break;
				case Daty2StrEnum.Dt2StrSQLAmerykanski:
					result = dateTime.ToString("MM/dd/yyyy");
					break;
				case Daty2StrEnum.Dt2StrEPP:
					result = dateTime.ToString("yyyyMMdd") + "000000";
					break;
				case Daty2StrEnum.Dt2StrSQL:
					result = "'" + dateTime.Year.ToString("0000") + "/" + dateTime.Month.ToString("00") + "/" + dateTime.Day.ToString("00") + "'";
					break;
				case Daty2StrEnum.Dt2StrNimiecki:
					result = dateTime.ToString("dd.MM.yy");
					break;
				case Daty2StrEnum.Dt2StrSQLCzas:
					result = "'" + dateTime.Year.ToString("0000") + "/" + dateTime.Month.ToString("00") + "/" + dateTime.Day.ToString("00") + " " + dateTime.Hour.ToString("00") + ":" + dateTime.Minute.ToString("00") + ":" + dateTime.Second.ToString("00") + "'";
					break;
				case Daty2StrEnum.yyMMdd_kropka:
					result = dateTime.ToString("yy.MM.dd");
					break;
				}
			}
			return result;
		}

		internal static bool CopySqlParameters(ref SqlParameter[] ParamSrc, ref SqlParameter[] ParamDst)
		{
			int num = 0;
			bool result = true;
			checked
			{
				ParamDst = new SqlParameter[0];
				SqlParameter[] paramSrc = ParamSrc;
				foreach (SqlParameter sqlParameter in paramSrc)
				{
					Array.Resize(ref ParamDst, num + 1);
					ParamDst[num] = new SqlParameter(sqlParameter.ParameterName, RuntimeHelpers.GetObjectValue(sqlParameter.Value));
					ParamDst[num].SqlDbType = sqlParameter.SqlDbType;
					num++;
				}
				return result;
			}
		}

		public static bool SprawdzNipyPoprawne(string NIPstr)
		{
			byte[] array = new byte[9] { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
			bool result = true;
			checked
			{
				if (NIPstr.Trim().Length > 1)
				{
					char[] anyOf = new char[1] { ',' };
					string[] array2 = NIPstr.Split(anyOf);
					foreach (string text in array2)
					{
						string text2 = text.Trim().Replace(" ", "").Replace("-", "");
						long num = 0L;
						if (Versioned.IsNumeric(text2) && text2.Length == 10)
						{
							byte b = 1;
							do
							{
								num += array[b - 1] * Conversions.ToInteger(Strings.Mid(text2, b, 1));
								b = (byte)unchecked(b + 1);
							}
							while (b <= 9);
							if (num % 11 != Conversions.ToInteger(Strings.Right(text2, 1)))
							{
								return false;
							}
						}
						else
						{
							return false;
						}
					}
				}
				bool result2 = result;
				return result2;
			}
		}

		public static bool SprawdzNip(SqlConnection myConn, string NIPstr, bool LicencjaBiuroRachunkowe = false)
		{
			DataTable dataTable = new DataTable();
			bool result = false;
			checked
			{
				if (NIPstr.Trim().Length > 1)
				{
					char[] anyOf = new char[1] { ',' };
					string[] array = NIPstr.Split(anyOf);
					if (sql_Select(myConn, true, ref dataTable, Conversions.ToString(Interaction.IIf(LicencjaBiuroRachunkowe, "SELECT ISNULL (pd_LicNIP,'') as adr_NIP FROM dbo.pd__Podmiot", "SELECT adr_NIP FROM dbo.adr__Ewid WHERE adr_typAdresu=8")), "Błąd odczytu danych NIPu") && dataTable.Rows.Count == 1)
					{
						int num = array.Length - 1;
						for (int i = 0; i <= num; i++)
						{
							if (Operators.CompareString(array[i].Trim().Replace("-", "").Replace(" ", ""), dataTable.Rows[0]["adr_nip"].ToString().Trim().Replace("-", "").Replace(" ", ""), false) == 0)
							{
								result = true;
							}
						}
					}
				}
				dataTable.Dispose();
				return result;
			}
		}

		public static string PassDeCode(string ps)
		{
			string result = "";
			try
			{
				checked
				{
					if (ps.Length < 3)
					{
						return "";
					}
					byte dlugosc = (byte)(Strings.Asc(ps.Substring(1, 1)) - Strings.Asc(ps.Substring(0, 1)));
					short pozycja = 2;
					if (ps.Length < dlugosc * 2 + 2)
					{
						return "";
					}
					while (result.Length < dlugosc)
					{
						byte znak = (byte)Strings.Asc(ps.Substring(pozycja, 1));
						byte przesuniecieZnak = (byte)Strings.Asc(ps.Substring(pozycja + 1, 1));
						byte przesuniecie = (byte)(przesuniecieZnak - 32);
						byte odkodowany = (byte)(znak - 32 + przesuniecie);
						result += Conversions.ToString(Strings.Chr(odkodowany));
						pozycja = (short)(pozycja + 2);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				result = "";
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static string PassCode(string ps)
		{
			Random random = new Random();
			if (ps.Length > 250)
			{
				ps = ps.Substring(0, 250);
			}
			checked
			{
				short num = (short)random.Next(65, 70);
				string text = Conversions.ToString(Strings.Chr(num)) + Conversions.ToString(Strings.Chr(num + ps.Length));
				while (ps.Length < 20)
				{
					ps += Conversions.ToString(Strings.Chr(random.Next(65, 90)));
				}
				int num2 = 0;
				short num3 = checked((short)(ps.Length - 1));
				for (num = (short)num2; num <= num3; num = (short)checked(num + 1))
				{
					byte b = (byte)Strings.Asc(ps.Substring(num, 1));
					byte b3 = 0;
					if (b < 32)
					{
						b3 = 0;
					}

					if (b >= 32 && b < 65)
					{
						b3 = (byte)random.Next(0, 30);
					}

					if (b >= 65 && b < 90)
					{
						b3 = (byte)random.Next(33, 57);
					}

					if (b >= 90)
					{
						b3 = (byte)random.Next(65, 90);
					}

					byte c = (byte)(32 + b - b3);
					byte c2 = (byte)(32 + b3);
					text += Conversions.ToString(Strings.Chr(c));
					text += Conversions.ToString(Strings.Chr(c2));
				}
				return text;
			}
		}

		public static string Str2Hex(string str)
		{
			string text = "";
			int num = 0;
			checked
			{
				int num2 = str.Length - 1;
				for (int i = num; i <= num2; i++)
				{
					text += Conversion.Hex(Strings.Asc(str.Substring(i, 1)));
				}
				return text;
			}
		}

		public static string Hex2Str(string str)
		{
			int num = 0;
			string result;
			checked
			{
				string text = str.ToUpper();
				int num2 = text.Length;
				for (int i = 0; i < num2; i++)
				{
					char c = text[i];
					if (Strings.Asc(c) < 48 || Strings.Asc(c) > 57)
					{
						if (Strings.Asc(c) >= 65)
						{
							if (Strings.Asc(c) <= 70)
							{
								continue;
							}
						}
						num = -1;
						break;
					}
				}
				if (num == 0)
				{
					result = "";
					string text2 = default(string);
					try
					{
						while (num < str.Length - 1)
						{
							text2 = str.Substring(num, 2);
							byte b = byte.Parse(text2, NumberStyles.HexNumber);
							result += Conversions.ToString(Strings.Chr(b));
							num += 2;
						}
						return result;
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						result = "";
						ProjectData.ClearProjectError();
						return result;
					}
				}
				result = "";
				return result;
			}
		}

		public static bool ReadLicense(string pth = "")
		{
			string sciezka = "";
			bool result = true;
			bool flag = false;
			int wersjaUprawenien = 0;
			if (Operators.CompareString(pth.Trim(), "", false) == 0)
			{
				try
				{
					sciezka = Path.GetDirectoryName(Path.GetFullPath(Environment.GetCommandLineArgs()[0].Replace("\"", ""))) + "\\license.lic";
					if (sciezka.Length > 250)
					{
						sciezka = ".";
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					ProjectData.ClearProjectError();
				}
			}
			else
			{
				sciezka = pth.Trim();
			}
			if (File.Exists(sciezka))
			{
				string[] linie = File.ReadAllLines(sciezka, Encoding.GetEncoding(1250));
				for (int i = 0; i < linie.Length; i++)
				{
					linie[i] = PassDeCodeLic(linie[i]);
				}
				if (linie.Length >= 4 && linie[0].Length >= 8)
				{
					if (Operators.CompareString(Strings.Left(linie[0], 6), "TRGTv2", false) == 0 && linie.Length == 7)
					{
						if (linie[0].Length == 14 && linie[1].Length == 13 && linie[2].Length >= 3 && linie[3].Length >= 5 && linie[6].Length >= 4)
						{
							string numerProgramuStr = linie[0].Substring(6, 4);
							string wersjaStr = linie[0].Substring(10, 4);
							string dataStr = linie[1].Substring(0, 8);
							string numerLicencjiStr = linie[1].Substring(8, 5);
							string demoStr = linie[2].Substring(0, 1);
							string serwisStr = linie[2].Substring(1, 1);
							string stanowiskaStr = linie[6].Substring(0, 4);
							if (Versioned.IsNumeric(numerProgramuStr) && Versioned.IsNumeric(wersjaStr) && Versioned.IsNumeric(numerLicencjiStr) && Versioned.IsNumeric(demoStr) && Versioned.IsNumeric(serwisStr) && Versioned.IsNumeric(dataStr) && Versioned.IsNumeric(stanowiskaStr))
							{
								try
								{
									int numerProgramu = checked((int)Conversions.ToUInteger(numerProgramuStr));
									wersjaUprawenien = checked((int)Conversions.ToUInteger(wersjaStr));
									int numerLicencji = checked((int)Conversions.ToUInteger(numerLicencjiStr));
									int demo = checked((int)Conversions.ToUInteger(demoStr));
									int serwis = checked((int)Conversions.ToUInteger(serwisStr));
									DateTime dataDemo = Str2Date(dataStr.Substring(0, 2) + "/" + dataStr.Substring(2, 2) + "/" + dataStr.Substring(4, 4), Str2DateEnum.ddmmyyyy);
									if (numerProgramu == Form1.ProgramNumer)
									{
										Form1.licnazwa = Strings.Left(linie[3].Trim(), 100);
										Form1.oknip = Strings.Left(linie[2].Substring(2).Trim(), 50);
										Form1.Login_Serwis = Strings.Left(linie[5].Substring(8).Trim().ToUpper(), 20);
										flag = true;
										Form1.Licencja_Numer = numerLicencji;
										Form1.demo = Conversions.ToBoolean(Interaction.IIf(demo == 0, false, true));
										Form1.SerwisInsert = Conversions.ToBoolean(Interaction.IIf(serwis == 0, false, true));
										Form1.DemoData = dataDemo;
										Form1.Haslo_Serwis = Strings.Left(linie[6].Substring(4).Trim().ToUpper(), 50);
										Form1.Master_Haslo_Serwis = Strings.Left(linie[4].Trim(), 50);
										dataStr = linie[5].Substring(0, 8);
										Form1.Data_Waznosci_Hasla = Str2Date(dataStr.Substring(0, 2) + "/" + dataStr.Substring(2, 2) + "/" + dataStr.Substring(4, 4), Str2DateEnum.ddmmyyyy);
										Form1.Liczba_Stanowisk = checked((int)Conversions.ToUInteger(stanowiskaStr));
									}
								}
								catch (Exception ex3)
								{
									ProjectData.SetProjectError(ex3);
									Exception ex4 = ex3;
									ProjectData.ClearProjectError();
								}
							}
						}
					}
					else if (linie[0].Length == 8 && linie[1].Length == 13 && linie[2].Length > 2 && linie[3].Length == 50)
					{
						string numerProgramuStr = linie[0].Substring(0, 4);
						string wersjaStr = linie[0].Substring(4, 4);
						string dataStr = linie[1].Substring(0, 8);
						string numerLicencjiStr = linie[1].Substring(8, 5);
						string demoStr = linie[2].Substring(0, 1);
						string serwisStr = linie[2].Substring(1, 1);
						if (Versioned.IsNumeric(numerProgramuStr) && Versioned.IsNumeric(wersjaStr) && Versioned.IsNumeric(numerLicencjiStr) && Versioned.IsNumeric(demoStr) && Versioned.IsNumeric(serwisStr) && Versioned.IsNumeric(dataStr))
						{
							try
							{
								int numerProgramu = checked((int)Conversions.ToUInteger(numerProgramuStr));
								wersjaUprawenien = checked((int)Conversions.ToUInteger(wersjaStr));
								int numerLicencji = checked((int)Conversions.ToUInteger(numerLicencjiStr));
								int demo = checked((int)Conversions.ToUInteger(demoStr));
								int serwis = checked((int)Conversions.ToUInteger(serwisStr));
								DateTime dataDemo = Str2Date(dataStr.Substring(0, 2) + "/" + dataStr.Substring(2, 2) + "/" + dataStr.Substring(4, 4), Str2DateEnum.ddmmyyyy);
								if (numerProgramu == Form1.ProgramNumer)
								{
									Form1.licnazwa = linie[3].Substring(0, 40).Trim();
									Form1.oknip = linie[2].Substring(2).Trim();
									Form1.Login_Serwis = linie[3].Substring(40, 10).Trim().ToUpper();
									flag = true;
									Form1.Licencja_Numer = numerLicencji;
									Form1.demo = Conversions.ToBoolean(Interaction.IIf(demo == 0, false, true));
									Form1.SerwisInsert = Conversions.ToBoolean(Interaction.IIf(serwis == 0, false, true));
									Form1.DemoData = dataDemo;
								}
							}
							catch (Exception ex5)
							{
								ProjectData.SetProjectError(ex5);
								Exception ex6 = ex5;
								ProjectData.ClearProjectError();
							}
						}
					}
				}
			}
			else
			{
				flag = true;
				Form1.demo = true;
				wersjaUprawenien = Form1.WersjaUprawenien;
			}
			if (flag)
			{
				if (!Form1.demo && wersjaUprawenien < Form1.WersjaUprawenien)
				{
					blad("Wersja uprawnień zbyt niska aby uruchomić program. Należy wykupić upgrade programu.");
					result = false;
				}
			}
			else
			{
				blad("Błędny plik licencji lub nie od tego programu !");
				result = false;
			}
			if (result)
			{
				Form1.WersjaUprawenien = wersjaUprawenien;
			}
			return result;
		}

		public static string PassDeCodeLic(string ps)
		{
			string result = "";
			try
			{
				checked
				{
					if (ps.Length < 4)
					{
						return "";
					}
					byte baza = (byte)Strings.Asc(ps.Substring(0, 1));
					byte setki = (byte)(Strings.Asc(ps.Substring(1, 1)) - baza);
					byte dziesiatki = (byte)(Strings.Asc(ps.Substring(3, 1)) - baza);
					byte jednosci = (byte)(Strings.Asc(ps.Substring(2, 1)) - baza);
					byte dlugosc = (byte)(setki * 100 + dziesiatki * 10 + jednosci);
					short pozycja = 4;
					if (ps.Length < dlugosc * 2 + 4)
					{
						return "";
					}
					while (result.Length < dlugosc)
					{
						byte znak = (byte)Strings.Asc(ps.Substring(pozycja, 1));
						byte przesuniecieZnak = (byte)Strings.Asc(ps.Substring(pozycja + 1, 1));
						byte przesuniecie = (byte)(przesuniecieZnak - 32);
						byte odkodowany = (byte)(znak - 32 + przesuniecie);
						result += Conversions.ToString(Strings.Chr(odkodowany));
						pozycja = (short)(pozycja + 2);
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				result = "";
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static bool UstawComboBoxGTMagazyn(SqlConnection MySQLConnection, ref DataTable DTMagazyn, int AktualnyMagazynId, ref ComboBox CmbBox, SqlTransaction trans = null)
		{
			int selectedIndex = -1;
			bool result = false;
			checked
			{
				if (sql_Select(MySQLConnection, true, ref DTMagazyn, "SELECT mag_Id, mag_Symbol+' - '+mag_Nazwa as Nazwa, mag_Nazwa, mag_Symbol FROM dbo.sl_Magazyn ORDER BY mag_symbol", "Błąd odczytu danych magazynu", trans))
				{
					CmbBox.Items.Clear();
					int num = DTMagazyn.Rows.Count - 1;
					for (int i = 0; i <= num; i++)
					{
						DataRow dataRow = DTMagazyn.Rows[i];
						CmbBox.Items.Add(dataRow["Nazwa"].ToString().Trim());
						if (Operators.ConditionalCompareObjectEqual(dataRow["mag_id"], AktualnyMagazynId, false))
						{
							selectedIndex = i;
						}
					}
					CmbBox.SelectedIndex = selectedIndex;
					result = true;
				}
				return result;
			}
		}

		public static bool kopiuj_grid_do_schowka(DataGridView grid, bool z_formatowaniem = false)
		{
			DataObject dataObject = null;
			string[] kolumny = null;
			string text = "";
			string text2 = "";
			string[] formaty = null;
			checked
			{
				bool result = true;
				DataGridViewCell currentCell;
				if (grid.CurrentCell != null)
				{
					currentCell = grid.CurrentCell;
				}
				else
				{
					currentCell = null;
				}
				DataGridViewCell dataGridViewCell = currentCell;
				bool multiSelect = grid.MultiSelect;
				DataGridViewSelectionMode selectionMode = grid.SelectionMode;
				try
				{
					grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
					if (!z_formatowaniem)
					{
						int num2 = 0;
						foreach (DataGridViewColumn column in grid.Columns)
						{
							if (column.Visible && (column.ValueType.ToString().Contains("System.Int") || Operators.CompareString(column.ValueType.ToString(), "System.Decimal", false) == 0))
							{
								num2++;
								Array.Resize(ref kolumny, num2);
								Array.Resize(ref formaty, num2);
								kolumny[num2 - 1] = column.Name;
								formaty[num2 - 1] = column.DefaultCellStyle.Format;
								column.DefaultCellStyle.Format = "0.00";
							}
						}
					}
					grid.MultiSelect = true;
					grid.SelectAll();
					if (grid.SelectedRows.Count > 0)
					{
						grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
						text = Conversions.ToString(grid.GetClipboardContent().GetData(DataFormats.UnicodeText));
						text2 = Conversions.ToString(grid.GetClipboardContent().GetData(DataFormats.Text));
						dataObject = new DataObject(DataFormats.UnicodeText, text);
						dataObject.SetData(DataFormats.Text, text2);
						Clipboard.SetDataObject(dataObject);
					}
					if (!z_formatowaniem && kolumny != null)
					{
						int num3 = 0;
						int num4 = kolumny.Length - 1;
						for (int i = num3; i <= num4; i++)
						{
							grid.Columns[kolumny[i]].DefaultCellStyle.Format = formaty[i];
						}
					}
					grid.ClearSelection();
					grid.MultiSelect = multiSelect;
					grid.SelectionMode = selectionMode;
					if (dataGridViewCell != null)
					{
						grid.CurrentCell = dataGridViewCell;
					}
					result = true;
					grid.Focus();
					Application.DoEvents();
					return result;
				}
				catch (ExternalException ex)
				{
					ProjectData.SetProjectError(ex);
					ExternalException ex2 = ex;
					result = false;
					ProjectData.ClearProjectError();
					return result;
				}
			}
		}

		public static string FindDataXml(XmlNode xml, string co)
		{
			string result = "";
			try
			{
				if (xml != null && xml.ChildNodes.Count > 0)
				{
					checked
					{
						IEnumerator enumerator = default(IEnumerator);
						try
						{
							enumerator = xml.ChildNodes.GetEnumerator();
							while (enumerator.MoveNext())
							{
								XmlNode xmlNode = (XmlNode)enumerator.Current;
								if (Operators.CompareString(xmlNode.Name.ToUpper(), co.ToUpper(), false) == 0)
								{
									result = xmlNode.InnerText;
									break;
								}
							}
							return result;
						}
						finally
						{
							if (enumerator is IDisposable)
							{
								(enumerator as IDisposable).Dispose();
							}
						}
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
				return result;
			}
		}

		public static string FindDataXmlAttribute(XmlNode xml, string co)
		{
			string result = "";
			try
			{
				if (xml != null && xml.Attributes.Count > 0)
				{
					checked
					{
						IEnumerator enumerator = default(IEnumerator);
						try
						{
							enumerator = xml.Attributes.GetEnumerator();
							while (enumerator.MoveNext())
							{
								XmlAttribute xmlAttribute = (XmlAttribute)enumerator.Current;
								if (Operators.CompareString(xmlAttribute.Name.ToUpper(), co.ToUpper(), false) == 0)
								{
									result = xmlAttribute.Value;
									break;
								}
							}
							return result;
						}
						finally
						{
							if (enumerator is IDisposable)
							{
								(enumerator as IDisposable).Dispose();
							}
						}
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				ProjectData.ClearProjectError();
				return result;
			}
		}

		public static bool FindDataXmlAttributeType(XmlNode xml, string XmlName, ref int Result)
		{
			bool result = false;
			string text = FindDataXmlAttribute(xml, XmlName).Trim();
			if (string.IsNullOrEmpty(text))
			{
				Result = -1;
				return false;
			}
			if (!Versioned.IsNumeric(text))
			{
				Result = -1;
				return false;
			}
			try
			{
				Result = Conversions.ToInteger(text);
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Result = -1;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static bool FindDataXmlAttributeType(XmlNode xml, string XmlName, ref decimal Result)
		{
			bool result = false;
			string text = FindDataXmlAttribute(xml, XmlName).Trim().Replace(".", ",");
			if (string.IsNullOrEmpty(text))
			{
				Result = -1m;
				return false;
			}
			if (!Versioned.IsNumeric(text))
			{
				Result = -1m;
				return false;
			}
			try
			{
				Result = Conversions.ToDecimal(text);
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Result = -1m;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static bool FindDataXmlAttributeType(XmlNode xml, string XmlName, ref bool Result)
		{
			bool result = false;
			string text = FindDataXmlAttribute(xml, XmlName).Trim();
			if (string.IsNullOrEmpty(text))
			{
				Result = false;
				return false;
			}
			if (Operators.CompareString(text, "Y", false) == 0 || Operators.CompareString(text, "T", false) == 0 || Operators.CompareString(text, "1", false) == 0)
			{
				Result = true;
				result = true;
			}
			if (Operators.CompareString(text, "N", false) == 0 || Operators.CompareString(text, "F", false) == 0 || Operators.CompareString(text, "0", false) == 0)
			{
				Result = false;
				result = true;
			}
			return result;
		}

		public static bool FindDataXmlAttributeType(XmlNode xml, string XmlName, ref DateTime Result, Str2DateEnum DataType = Str2DateEnum.yyyymmdd)
		{
			string text = FindDataXmlAttribute(xml, XmlName).Trim();
			if (string.IsNullOrEmpty(text))
			{
				Result = default(DateTime);
				return false;
			}
			Result = Str2Date(text, DataType);
			return Conversions.ToBoolean(Interaction.IIf(DateTime.Compare(Result, DateTime.MinValue) == 0, false, true));
		}

		public static bool FindDataXmlAttributeType(XmlNode xml, string XmlName, ref string Result)
		{
			Result = FindDataXmlAttribute(xml, XmlName).Trim();
			return !string.IsNullOrEmpty(Result);
		}

		public static bool FindDataXmlType(XmlNode xml, string XmlName, ref int Result)
		{
			bool result = false;
			string text = FindDataXml(xml, XmlName).Trim();
			if (string.IsNullOrEmpty(text))
			{
				Result = -1;
				return false;
			}
			if (!Versioned.IsNumeric(text))
			{
				Result = -1;
				return false;
			}
			try
			{
				Result = Conversions.ToInteger(text);
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Result = -1;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static bool FindDataXmlType(XmlNode xml, string XmlName, ref decimal Result)
		{
			bool result = false;
			string text = FindDataXml(xml, XmlName).Trim().Replace(".", ",");
			if (string.IsNullOrEmpty(text))
			{
				Result = -1m;
				return false;
			}
			if (!Versioned.IsNumeric(text))
			{
				Result = -1m;
				return false;
			}
			try
			{
				Result = Conversions.ToDecimal(text);
				result = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception ex2 = ex;
				Result = -1m;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public static bool FindDataXmlType(XmlNode xml, string XmlName, ref bool Result)
		{
			bool result = false;
			string text = FindDataXml(xml, XmlName).Trim();
			if (string.IsNullOrEmpty(text))
			{
				Result = false;
				return false;
			}
			if (Operators.CompareString(text, "Y", false) == 0 || Operators.CompareString(text, "T", false) == 0 || Operators.CompareString(text, "1", false) == 0)
			{
				Result = true;
				result = true;
			}
			if (Operators.CompareString(text, "N", false) == 0 || Operators.CompareString(text, "F", false) == 0 || Operators.CompareString(text, "0", false) == 0)
			{
				Result = false;
				result = true;
			}
			return result;
		}

		public static bool FindDataXmlType(XmlNode xml, string XmlName, ref DateTime Result, Str2DateEnum DataType = Str2DateEnum.yyyymmdd)
		{
			string text = FindDataXml(xml, XmlName).Trim();
			if (string.IsNullOrEmpty(text))
			{
				Result = default(DateTime);
				return false;
			}
			Result = Str2Date(text, DataType);
			return Conversions.ToBoolean(Interaction.IIf(DateTime.Compare(Result, DateTime.MinValue) == 0, false, true));
		}

		public static bool FindDataXmlType(XmlNode xml, string XmlName, ref string Result)
		{
			Result = FindDataXml(xml, XmlName).Trim();
			return !string.IsNullOrEmpty(Result);
		}

		public static XmlNode FindDataSubXml(XmlNode xml, string co)
		{
			XmlNode result = null;
			checked
			{
				try
				{
					if (xml != null && xml.ChildNodes.Count >= 1)
					{
						int num = xml.ChildNodes.Count - 1;
						for (int i = 0; i <= num; i++)
						{
							if (Operators.CompareString(xml.ChildNodes[i].Name.ToUpper(), co.ToUpper(), false) == 0)
							{
								result = xml.ChildNodes[i];
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					ProjectData.ClearProjectError();
				}
				return result;
			}
		}

		public static string InitStringValue(string ConStr, string OptStr)
		{
			string text = "";
			checked
			{
				int num = ConStr.IndexOf(OptStr, StringComparison.OrdinalIgnoreCase);
				if (num >= 0 && ConStr.Length >= num + OptStr.Length)
				{
					string text2 = ConStr.Substring(num + OptStr.Length);
					num = text2.IndexOf(";");
					if (num >= 0)
					{
						text = Strings.Left(text2, num);
					}
					else
					{
						text = text2;
					}
				}
				return text.Trim();
			}
		}

		public static void TipShowUni(Control obj, ToolTip tooltp, string tekst, bool PodzielSlowa = false)
		{
			string[] array = null;
			string text = tekst;
			checked
			{
				if (PodzielSlowa)
				{
					text = tekst.Replace("\r", " ").Replace("\n", " ");
					array = text.Split(' ');
					text = "";
					string[] array2 = array;
					foreach (string text2 in array2)
					{
						if (!string.IsNullOrEmpty(text2.Trim()))
						{
							text = text + text2 + "\r\n";
						}
					}
				}
				tooltp.Show(text, obj.Parent, (int)Math.Round((double)obj.Location.X + (double)obj.Size.Width / 2.0), (int)Math.Round((double)obj.Location.Y + (double)obj.Size.Height * 1.5), 1);
				tooltp.Show(text, obj.Parent, (int)Math.Round((double)obj.Location.X + (double)obj.Size.Width / 2.0), (int)Math.Round((double)obj.Location.Y + (double)obj.Size.Height * 1.5), 5000);
			}
		}

		public static void TipShowUni(Control obj, ToolTip tooltp, string tekst, int DodajX, int DodajY, bool PodzielSlowa = false)
		{
			string[] array = null;
			string text = tekst;
			checked
			{
				if (PodzielSlowa)
				{
					text = tekst.Replace("\r", " ").Replace("\n", " ");
					array = text.Split(' ');
					text = "";
					string[] array2 = array;
					foreach (string text2 in array2)
					{
						if (!string.IsNullOrEmpty(text2.Trim()))
						{
							text = text + text2 + "\r\n";
						}
					}
				}
				tooltp.Show(text, obj.Parent, obj.Location.X + DodajX, obj.Location.Y + DodajY, 1);
				tooltp.Show(text, obj.Parent, obj.Location.X + DodajX, obj.Location.Y + DodajY, 5000);
			}
		}

		public static bool StrIsLastCharWhite(string strText)
		{
			bool result = false;
			if (strText.Length >= 1)
			{
				char c = Conversions.ToChar(Strings.Right(strText, 1));
				if (Operators.CompareString(Conversions.ToString(c), ".", false) == 0 || Operators.CompareString(Conversions.ToString(c), ",", false) == 0 || Operators.CompareString(Conversions.ToString(c), ";", false) == 0 || Operators.CompareString(Conversions.ToString(c), "-", false) == 0)
				{
					result = true;
				}
			}
			return result;
		}

		public static string[] StrSplitWhiteCharacters(string strTmp)
		{
			List<string> list = new List<string>();
			char[] separator = new char[0];
			string[] array = strTmp.Split(separator);
			list.Clear();
			checked
			{
				int num = array.Length - 1;
				for (int i = 0; i <= num; i++)
				{
					string text = array[i].Trim();
					if (text.Length > 0)
					{
						int num2 = 0;
						string text2 = "";
						while (num2 <= text.Length - 1)
						{
							char c = text[num2];
							text2 += Conversions.ToString(c);
							if (Operators.CompareString(Conversions.ToString(c), ".", false) == 0 || Operators.CompareString(Conversions.ToString(c), ",", false) == 0 || Operators.CompareString(Conversions.ToString(c), ";", false) == 0 || Operators.CompareString(Conversions.ToString(c), "-", false) == 0)
							{
								list.Add(text2);
								text2 = "";
							}
							num2++;
						}
						list.Add(text2);
					}
				}
				if (list.Count == 0)
				{
					list.Add("");
				}
				string[] array2 = list.ToArray();
				return array2;
			}
		}

		public static DateTime Str2Date(string StrDate, Str2DateEnum RodzajDaty = Str2DateEnum.yyyymmdd)
		{
			DateTime minValue = DateTime.MinValue;
			string[] array = Strings.Left(StrDate.Trim(), 10).Replace(".", "/").Replace("-", "/")
				.Split(new char[1] { '/' });
			checked
			{
				if (array.Length == 3)
				{
					int num;
					int num2;
					int num3;
					try
					{
						num = (int)Math.Round(Conversion.Val(array[0]));
						num2 = (int)Math.Round(Conversion.Val(array[1]));
						num3 = (int)Math.Round(Conversion.Val(array[2]));
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						Exception ex2 = ex;
						minValue = DateTime.MinValue;
						ProjectData.ClearProjectError();
						return minValue;
					}
					Str2DateEnum str2DateEnum;
					if (RodzajDaty == Str2DateEnum.yyyymmdd)
					{
						if (num >= 1900 && num <= 2199 && num2 > 0 && num2 <= 12 && num3 > 0 && num3 <= 31)
						{
							str2DateEnum = Str2DateEnum.yyyymmdd;
						}
						else if (num3 >= 1900 && num3 <= 2199 && num2 > 0 && num2 <= 12 && num > 0 && num <= 31)
						{
							str2DateEnum = Str2DateEnum.ddmmyyyy;
						}
						else if (num > 31 && num < 99 && num2 > 0 && num2 <= 12 && num3 > 0 && num3 <= 31)
						{
							str2DateEnum = Str2DateEnum.yymmdd;
						}
						else if (num3 >= 31 && num3 <= 99 && num2 > 0 && num2 <= 12 && num > 0 && num <= 31)
						{
							str2DateEnum = Str2DateEnum.ddmmyy;
						}
						else if (num3 >= 0 && num3 <= 99 && num2 > 0 && num2 <= 12 && num > 12 && num <= 31)
						{
							str2DateEnum = Str2DateEnum.ddmmyy;
						}
						else if (num >= 0 && num <= 99 && num2 > 0 && num2 <= 12 && num3 > 12 && num3 <= 31)
						{
							str2DateEnum = Str2DateEnum.yymmdd;
						}
						else if (num > 0 && num <= 12 && num2 > 12 && num2 <= 31 && num3 >= 0 && num3 <= 99)
						{
							str2DateEnum = Str2DateEnum.mmddyy;
						}
						else if (num > 0 && num <= 12 && num2 > 12 && num2 <= 31 && num3 >= 1900 && num3 <= 2199)
						{
							str2DateEnum = Str2DateEnum.mmddyyyy;
						}
						else
						{
							str2DateEnum = Str2DateEnum.yymmdd;
						}
					}
					else
					{
						str2DateEnum = RodzajDaty;
					}
					try
					{
						switch (str2DateEnum)
						{
						case Str2DateEnum.yyyymmdd:
							minValue = new DateTime(num, num2, num3);
							break;
						case Str2DateEnum.yymmdd:
							num = Conversions.ToInteger(Operators.AddObject(num, Interaction.IIf(num > 30, 1900, 2000)));
							minValue = new DateTime(num, num2, num3);
							break;
						case Str2DateEnum.ddmmyy:
							num3 = Conversions.ToInteger(Operators.AddObject(num3, Interaction.IIf(num3 > 30 && num3 <= 99, 1900, 2000)));
							minValue = new DateTime(num3, num2, num);
							break;
						case Str2DateEnum.ddmmyyyy:
							minValue = new DateTime(num3, num2, num);
							break;
						case Str2DateEnum.mmddyy:
							num3 = Conversions.ToInteger(Operators.AddObject(num3, Interaction.IIf(num3 > 30 && num3 <= 99, 1900, 2000)));
							minValue = new DateTime(num3, num, num2);
							break;
						case Str2DateEnum.mmddyyyy:
							minValue = new DateTime(num3, num, num2);
							break;
						}
					}
					catch (Exception ex3)
					{
						ProjectData.SetProjectError(ex3);
						Exception ex4 = ex3;
						minValue = DateTime.MinValue;
						ProjectData.ClearProjectError();
					}
				}
				return minValue;
			}
		}

		public static OkresyStructure[] PodajOkresy(DateTime DataOd, DateTime DataDo, OkresyEnum Przedzial, OkresyPodsumowanie Podsumowanie = OkresyPodsumowanie.BrakPodsumowania)
		{
			checked
			{
				OkresyStructure[] array = new OkresyStructure[0];
				if (DateTime.Compare(DataDo, DataOd) < 0)
				{
					return null;
				}
				int num = 0;
				if (Podsumowanie == OkresyPodsumowanie.PodsumowanieNaPoczatku)
				{
					Array.Resize(ref array, 1);
					array[0].DataOd = DataOd;
					array[0].DataDo = DataDo;
					array[0].Nazwa = "Razem okres";
					array[0].Id = num;
					num++;
				}
				DateTime dateTime = DataOd;
				DateTime dateTime2 = DataOd.AddDays(-1.0);
				string text = "";
				while (DateTime.Compare(dateTime2, DataDo) < 0)
				{
					switch (Przedzial)
					{
					case OkresyEnum.Dzien:
						dateTime2 = dateTime;
						text = dt2str(dateTime2);
						break;
					case OkresyEnum.Tydzien:
						if (dateTime.DayOfWeek == DayOfWeek.Sunday)
						{
							dateTime2 = dateTime;
						}
						else
						{
							dateTime2 = dateTime.AddDays(7 - (int)dateTime.DayOfWeek);
						}
						text = dt2str(dateTime) + " - " + dt2str(dateTime2);
						break;
					case OkresyEnum.Miesiac:
						dateTime2 = new DateTime(dateTime.Year, dateTime.Month, DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
						text = dateTime.Year.ToString() + "." + dateTime.Month.ToString("00");
						break;
					case OkresyEnum.Kwartal:
						if (dateTime.Month >= 1 && dateTime.Month <= 3)
						{
							dateTime2 = new DateTime(dateTime.Year, 3, 31);
							text = "I kw. " + dateTime.Year.ToString("0000");
						}
						if (dateTime.Month >= 4 && dateTime.Month <= 6)
						{
							dateTime2 = new DateTime(dateTime.Year, 6, 30);
							text = "II kw. " + dateTime.Year.ToString("0000");
						}
						if (dateTime.Month >= 7 && dateTime.Month <= 9)
						{
							dateTime2 = new DateTime(dateTime.Year, 9, 30);
							text = "III kw. " + dateTime.Year.ToString("0000");
						}
						if (dateTime.Month >= 10 && dateTime.Month <= 12)
						{
							dateTime2 = new DateTime(dateTime.Year, 12, 31);
							text = "IV kw. " + dateTime.Year.ToString("0000");
						}
						break;
					case OkresyEnum.PolRocze:
						if (dateTime.Month <= 6)
						{
							dateTime2 = new DateTime(dateTime.Year, 6, 30);
							text = "I pol." + dateTime.Year.ToString();
						}
						else
						{
							dateTime2 = new DateTime(dateTime.Year, 12, 31);
							text = "II pol." + dateTime.Year.ToString();
						}
						break;
					case OkresyEnum.Rok:
						dateTime2 = new DateTime(dateTime.Year, 12, 31);
						text = "Rok " + dateTime.Year.ToString();
						break;
					}
					if (DateTime.Compare(dateTime2, DataDo) > 0)
					{
						dateTime2 = DataDo;
					}
					Array.Resize(ref array, num + 1);
					array[num].Id = num;
					array[num].DataOd = dateTime;
					array[num].DataDo = dateTime2;
					array[num].Nazwa = text;
					num++;
					dateTime = dateTime2.AddDays(1.0);
				}
				if (Podsumowanie == OkresyPodsumowanie.PodsumowanieNaKoncu)
				{
					Array.Resize(ref array, num + 1);
					array[num].DataOd = DataOd;
					array[num].DataDo = DataDo;
					array[num].Nazwa = "Razem okres";
					array[num].Id = num;
				}
				return array;
			}
		}

		public static bool UstawSQL(ref StructBazaSQL_NonCOM MyConn, [Optional] [DefaultParameterValue("")] string RegProject, [Optional] [DefaultParameterValue(null)] ref Form OknoForm)
		{
			bool result = true;
			if (MyConn.SqlConn != null)
			{
				try
				{
					if (MyConn.SqlConn.State != ConnectionState.Closed)
					{
						MyConn.SqlConn.Close();
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					ProjectData.ClearProjectError();
				}
				try
				{
					MyConn.SqlConn.Dispose();
				}
				catch (Exception ex3)
				{
					ProjectData.SetProjectError(ex3);
					Exception ex4 = ex3;
					ProjectData.ClearProjectError();
				}
			}
			if (OknoForm != null)
			{
				OknoForm.Text = RegProject + " - " + MyConn.GTNazwaPodmiotu;
			}
			checked
			{
				MyConn.SqlConn = new SqlConnection(Conversions.ToString(Operators.AddObject(Operators.AddObject(Operators.AddObject("server=" + MyConn.SqlSrv + ";", Interaction.IIf(MyConn.WinAuth, "Integrated Security=SSPI", "uid=" + MyConn.SqlLogin + ";pwd=" + MyConn.SqlHaslo)), ";Connection Timeout=0;database="), MyConn.SqlBaza)));
				if (MyConn.SqlConn.State == ConnectionState.Open)
				{
					try
					{
						MyConn.SqlConn.Open();
					}
					catch (Exception ex5)
					{
						ProjectData.SetProjectError(ex5);
						Exception ex6 = ex5;
						blad("Błąd otwarcia połączenia z wybraną bazą danych: " + MyConn.SqlBaza);
						result = false;
						ProjectData.ClearProjectError();
					}
				}
				if (!sql_Exec(MyConn.SqlConn, result, "SET LANGUAGE ENGLISH", "Błąd ustawiania trybu języka"))
				{
					try
					{
						MyConn.SqlConn.Close();
						SqlConnection.ClearAllPools();
					}
					catch (Exception ex7)
					{
						ProjectData.SetProjectError(ex7);
						Exception ex8 = ex7;
						ProjectData.ClearProjectError();
					}
					result = false;
				}
				return result;
			}
		}

		public static string SendEmail(string Email_From, string Email_To, string Email_Login, string Email_Pass, string Email_SMTP, string Email_Subject, string Email_Body, int Port = 587, List<string> Attachments = null)
		{
			string result = "";
			MailMessage mailMessage = new MailMessage();
			checked
			{
				try
				{
					SmtpClient smtpClient = new SmtpClient();
					char[] anyOf = new char[1] { ',' };
					string[] array = Email_To.Split(anyOf);
					if (Attachments != null)
					{
						List<string>.Enumerator enumerator = default(List<string>.Enumerator);
						try
						{
							enumerator = Attachments.GetEnumerator();
							while (enumerator.MoveNext())
							{
								Attachment attachment = new Attachment(enumerator.Current);
								mailMessage.Attachments.Add(attachment);
							}
						}
						finally
						{
							enumerator.Dispose();
						}
					}
					mailMessage.From = new MailAddress(Email_From);
					int num = array.Length - 1;
					for (int i = 0; i <= num; i++)
					{
						string text = array[i];
						mailMessage.To.Add(text.Trim());
					}
					mailMessage.Subject = Email_Subject;
					mailMessage.Body = Email_Body;
					smtpClient.Host = Email_SMTP;
					smtpClient.Port = Port;
					smtpClient.Credentials = new NetworkCredential(Email_Login, Email_Pass);
					smtpClient.EnableSsl = false;
					smtpClient.Send(mailMessage);
					mailMessage.Dispose();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					result = "Błąd wysłania Emaila. Opis błędu: " + ex2.Message + "\r\n" + ex2.StackTrace;
					mailMessage.Dispose();
					ProjectData.ClearProjectError();
				}
				return result;
			}
		}

		public static bool SetInsertGT_pd_Sesja(int UserId, pdSesjaApplicationId ApplicationId, SqlConnection SqlConn)
		{
			DataTable dataTable = new DataTable();
			bool result = true;
			SqlParameter[] array = new SqlParameter[5]
			{
				new SqlParameter("@P1", UserId),
				new SqlParameter("@P2", Environment.MachineName),
				new SqlParameter("@P3", ApplicationId),
				null,
				null
			};
			if (SqlConn.State != ConnectionState.Open)
			{
				try
				{
					SqlConn.Open();
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					blad("Błąd otwarcia połączenia SQL", ex2);
					bool result2 = false;
					ProjectData.ClearProjectError();
					return result2;
				}
			}
			if (!sql_Select(SqlConn, true, ref dataTable, "SELECT bl_BlokadaSubiekt, bl_BlokadaRew FROM dbo.pd_Blokada WHERE bl_id=1", "Błąd odczytu informacji o blokadzie Subiekt/Rewizor", null) || dataTable.Rows.Count != 1)
			{
				return false;
			}
			checked
			{
				string sql = "DECLARE @uid\t\tAS INT\r\n";
				sql += "DECLARE @hid\t\tAS TNazwa\r\n";
				sql += "DECLARE @apid\t\tAS INT\r\n";
				sql += "DECLARE @dataRew \tAS datetime\r\n";
				sql += "DECLARE @dataSub \tAS datetime\r\n";
				sql += "SET @uid =\t\t@P1\r\n";
				sql += "SET @hid =\t\t@P2\r\n";
				sql += "SET @apid =\t\t@P3\r\n";
				sql += "SET @dataRew =\t@P4\r\n";
				sql += "SET @dataSub =\t@P5\r\n";
				sql += "DELETE FROM pd_Sesja WHERE ss_spid = @@SPID\r\n";
				sql += "DELETE FROM dok_MagDysp WHERE md_spid = @@SPID\r\n";
				sql += "UPDATE pd_Sesja SET ss_uid = @uid, ss_hid = @hid, ss_apid = @apid, ss_data = getdate(), ss_ignore = 0 , ss_data_zamkniecia = @dataSub, ss_data_blokady_rach = @dataRew WHERE ss_spid = @@spid\r\n";
				sql += "IF @@ROWCOUNT<=0\r\n";
				sql += "BEGIN\r\n";
				sql += "\tINSERT INTO pd_Sesja (ss_spid, ss_uid, ss_hid, ss_apid, ss_data_zamkniecia, ss_data_blokady_rach) VALUES (@@spid, @uid, @hid, @apid, @dataSub, @dataRew)\r\n";
				sql += "END\r\n";
				array[0].SqlDbType = SqlDbType.Int;
				array[1].SqlDbType = SqlDbType.VarChar;
				array[2].SqlDbType = SqlDbType.Int;
				array[3] = new SqlParameter("@P4", RuntimeHelpers.GetObjectValue(dataTable.Rows[0]["bl_BlokadaSubiekt"]));
				array[3].SqlDbType = SqlDbType.DateTime;
				array[4] = new SqlParameter("@P5", RuntimeHelpers.GetObjectValue(dataTable.Rows[0]["bl_BlokadaRew"]));
				array[4].SqlDbType = SqlDbType.DateTime;
				result = sql_Exec(SqlConn, true, sql, "Bład ustawienia sesji połączenia z Insert GT", null, array);
				return result;
			}
		}

		public static bool konfig_check(TextBox obj, ToolTip tooltp, string blad_opis = "Parametr musi być wpisany")
		{
			bool result = true;
			checked
			{
				if (string.IsNullOrEmpty(obj.Text.Trim()))
				{
					TipShowUni(obj, tooltp, blad_opis, true);
					obj.Focus();
					result = false;
				}
				return result;
			}
		}

		public static bool konfig_check(ComboBox obj, ToolTip tooltp, string blad_opis = "Parametr musi być wybrany")
		{
			bool result = true;
			checked
			{
				if (obj.SelectedIndex == -1)
				{
					TipShowUni(obj, tooltp, blad_opis, true);
					obj.Focus();
					result = false;
				}
				return result;
			}
		}

		internal static object PrintStringMaxWidth(PrintPageEventArgs ev, string StringToPring, Brush PBrush, Font FontToPrint, int PosX, int PosY, int MaxWidth, bool ShrinkFont, bool CenterString)
		{
			checked
			{
				bool flag = false;
				try
				{
					Font font = FontToPrint;
					if (ShrinkFont)
					{
						while (ev.Graphics.MeasureString(StringToPring, font).Width > (float)MaxWidth)
						{
							font = new Font(FontToPrint.FontFamily, (float)((double)font.Size - 0.25), FontToPrint.Style, FontToPrint.Unit, FontToPrint.GdiCharSet);
						}
					}
					ev.Graphics.DrawString(StringToPring, font, PBrush, (float)PosX + (CenterString ? (((float)MaxWidth - ev.Graphics.MeasureString(StringToPring, font).Width) / 2f) : 0f), PosY, new StringFormat());
					flag = true;
					return flag;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					blad("Bład drukowania", ex2);
					flag = false;
					ProjectData.ClearProjectError();
					return flag;
				}
			}
		}

		public static SlownikRezultat PodajGTSlownik(string Nazwa, EnumSlownikGT CoSzukac, SqlConnection SqlDstCon)
		{
			DataTable dataTable = new DataTable();
			checked
			{
				SlownikRezultat result = default(SlownikRezultat);
				string Sql = "";
				result.ID = -1;
				result.Nazwa = "";
				switch (CoSzukac)
				{
				case EnumSlownikGT.CechaTw:
					Sql = "SELECT ctw_Id as ID, ctw_nazwa as Nazwa FROM dbo.sl_CechaTw WHERE REPLACE (LTRIM (RTRIM (ctw_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.GrupaTw:
					Sql = "SELECT grt_Id as ID, grt_nazwa as Nazwa FROM dbo.sl_GrupaTw WHERE REPLACE (LTRIM (RTRIM (grt_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.CechaKh:
					Sql = "SELECT ckh_Id as ID, ckh_nazwa as Nazwa FROM dbo.sl_CechaKh WHERE REPLACE (LTRIM (RTRIM (ckh_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.GrupaKh:
					Sql = "SELECT grk_Id as ID, grk_nazwa as Nazwa FROM dbo.sl_GrupaKh WHERE REPLACE (LTRIM (RTRIM (grk_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Kategoria:
					Sql = "SELECT kat_Id as ID, kat_nazwa as Nazwa FROM dbo.sl_Kategoria WHERE REPLACE (LTRIM (RTRIM (kat_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.FormaPlatnosci:
					Sql = "SELECT fp_Id as ID, fp_nazwa as Nazwa FROM dbo.sl_FormaPlatnosci WHERE REPLACE (LTRIM (RTRIM (fp_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Rabat:
					Sql = "SELECT rt_Id as ID, rt_nazwa as Nazwa FROM dbo.sl_Rabat WHERE REPLACE (LTRIM (RTRIM (rt_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Personel:
					Sql = "SELECT uz_Id as ID, LTRIM (RTRIM (uz_Nazwisko+' '+uz_Imie)) as Nazwa FROM dbo.pd_uzytkownik WHERE REPLACE (uz_Nazwisko+uz_Imie,' ','')=";
					break;
				case EnumSlownikGT.Panstwo:
					Sql = "SELECT pa_Id as ID, pa_nazwa as Nazwa FROM dbo.sl_Panstwo WHERE REPLACE (LTRIM (RTRIM (pa_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Region:
					Sql = "SELECT reg_id as ID, reg_Nazwa as Nazwa FROM dbo.sl_CrmRegion WHERE REPLACE (LTRIM (RTRIM (reg_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Branza:
					Sql = "SELECT bra_id as ID, bra_Nazwa as Nazwa FROM dbo.sl_CrmBranza WHERE REPLACE (LTRIM (RTRIM (bra_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.CechaPr:
					Sql = "SELECT cpr_Id as ID, cpr_nazwa as Nazwa FROM dbo.sl_CechaPr   WHERE REPLACE (LTRIM (RTRIM (cpr_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.GrupaPr:
					Sql = "SELECT grp_Id as ID, grp_nazwa as Nazwa FROM dbo.sl_GrupaPrac WHERE REPLACE (LTRIM (RTRIM (grp_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Wojewodztwo:
					Sql = "SELECT woj_Id as ID, woj_nazwa as Nazwa FROM dbo.sl_Wojewodztwo WHERE REPLACE (LTRIM (RTRIM (woj_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.Gimna:
					Sql = "SELECT gm_Id as ID, gm_nazwa as Nazwa FROM dbo.sl_Gmina WHERE REPLACE (LTRIM (RTRIM (gm_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.UrzadSkarbowy:
					Sql = "SELECT adr_IdObiektu as ID, adr_Nazwa as Nazwa FROM dbo.adr__Ewid WHERE adr_TypAdresu=5 AND REPLACE (LTRIM (RTRIM (adr_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.DzialPr:
					Sql = "SELECT dzi_Id as ID, dzi_Nazwa as Nazwa FROM dbo.sl_Dzial WHERE REPLACE (LTRIM (RTRIM (dzi_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.StanowiskoPr:
					Sql = "SELECT stn_Id as ID, stn_Nazwa as Nazwa FROM dbo.sl_Stanowisko WHERE REPLACE (LTRIM (RTRIM (stn_nazwa)),' ','')=";
					break;
				case EnumSlownikGT.ZestawPlacowy:
					Sql = "SELECT zpl_Id as ID, zpl_Nazwa as Nazwa FROM dbo.plb_SzablonZP WHERE REPLACE (LTRIM (RTRIM (zpl_nazwa)),' ','')=";
					break;
				default:
					Sql = "SELECT -1 as ID, '' as Nazwa WHERE ''=";
					break;
				}
				Sql += str2sqlQuot(Nazwa.Trim().Replace(" ", ""));
				if (sql_Select(SqlDstCon, true, ref dataTable, Sql, "Błąd sprawdzania danych"))
				{
					if (dataTable.Rows.Count > 0)
					{
						result.ID = Conversions.ToInteger(dataTable.Rows[0]["ID"]);
						result.Nazwa = Conversions.ToString(dataTable.Rows[0]["Nazwa"]);
					}
					return result;
				}
				return result;
			}
		}
	}
}
