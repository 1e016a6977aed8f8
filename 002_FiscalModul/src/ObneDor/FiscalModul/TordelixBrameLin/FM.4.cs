/*
 * Drives a fiscal printer through the Bramelin driver client: invoice payment receipts, tender
 * entry, copies of earlier documents, daily, monthly and interval closures, journal export,
 * free-text printing and cash deposits and withdrawals. Almost every public method first checks OK
 * and usually TestTlaciarnePredTlacou, shows a message box through MBx or MBv on failure, and
 * returns false or an empty string instead of throwing. A multi-line invoice payment goes
 * ParagonUhradaFaMultiVytvorit, then ParagonUhradaFaMultiPolozkaPridat and the
 * ParagonUhradaFaMulti_Platidla* calls, then ParagonUhradaFaMultiUzatvorit, all sharing the
 * _UhradaFaMulti object; ParagonUhradaFaMultiZahodit is what sets it back to null. Printing
 * methods update the shared _Paragon_Cislo and _Paragon_BlokCHDU and may save a copy to disk when
 * ParagonUlozitTextovuKopiu is set.
 */
using System;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
	public partial class FM
	{
		/// <summary>
		/// Prints a one-line invoice payment receipt in a single call. It is refused when OK is
		/// false, when the printer test fails, or in training mode. The result is the value
		/// returned by PrintSimpleInvoice; the paper check and the disk copy do not change it.
		/// </summary>
		public bool ParagonUhradaFa(string TextUhrady, double Suma, string Poznamka)
		{
			string Obsah = string.Empty;
			string BlokCHDU = string.Empty;
			int Paragon_Cislo_ = default(int);
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else if (TreningovyRezimZapnuty)
			{
				MBx("Je zapnutý tréningový režim, úhrada faktúry nie je možná!");
				result = false;
			}
			else
			{
				NacitajBuduce_ParagonCislo_CisloDU();
				// A fresh multi-invoice object replaces any one in progress, and its Platidla
				// decides whether the drawer opens before printing.
				_UhradaFaMulti = new UhradaFaMulti(VratUnikatneID16(), this);
				if (ZasuvkaMaSaOtvorit(UhradaFaMulti.Platidla.ZasuvkuOtvorit))
				{
					OpenDrawer(1);
				}
				bool bool_ = PrintSimpleInvoice(ref Obsah, ref BlokCHDU, ref Paragon_Cislo_, ParagonUhradaFa_ID, TextUhrady, Suma, Poznamka);
				// BlokCHDU is stored whatever the print result. The receipt number is stored only
				// when it is positive, so a print returning 0 keeps the previous _Paragon_Cislo.
				_Paragon_BlokCHDU = BlokCHDU;
				if (Paragon_Cislo_ > 0)
				{
					_Paragon_Cislo = Paragon_Cislo_;
				}
				// The text copy is saved only when the print succeeded and saving is enabled. It
				// is filed under today's year, month and day and the current receipt and closure
				// numbers.
				if (bool_ & ParagonUlozitTextovuKopiu)
				{
					UlozDokladNaDisk(Obsah, Microsoft.VisualBasic.DateAndTime.Now.Year, Microsoft.VisualBasic.DateAndTime.Now.Month, Microsoft.VisualBasic.DateAndTime.Now.Day, Paragon_Cislo, Paragon_CisloDU, eDokladTyp.UhradaFa);
				}
				// The low-paper warning is shown even after a failed print and does not affect the
				// result.
				if (TestPapierSkoroChyba())
				{
					MBv("V tlačiarni dochádza papier!");
				}
				result = bool_;
			}
			return result;
		}

		/// <summary>
		/// Always returns true and never talks to the printer. Clearing the object is what lets
		/// ParagonUhradaFaMultiVytvorit succeed again.
		/// </summary>
		public bool ParagonUhradaFaMultiZahodit()
		{
			_UhradaFaMulti = null;
			return true;
		}

		/// <summary>
		/// Starts the multi-line invoice payment. It is refused while an object already exists,
		/// when the date check fails, or in training mode.
		/// </summary>
		public bool ParagonUhradaFaMultiVytvorit()
		{
			string Stav = "";
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (UhradaFaMulti != null)
			{
				MBx("Už existuje objekt úhrady faktúry (ParagonUhradaFaMultiVytvorit)!");
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else if (!TestDatumJeRozdiel())
			{
				result = false;
			}
			else if (TreningovyRezimZapnuty)
			{
				MBx("Je zapnutý tréningový režim, úhrada faktúry nie je možná!");
				result = false;
			}
			else
			{
				// Stav is empty here, so the comparison with "OK" always differs and the printer
				// is reset before every new object.
				if (Operators.CompareString(Stav, "OK", TextCompare: false) != 0)
				{
					ResetPrinter();
				}
				NacitajBuduce_ParagonCislo_CisloDU();
				_UhradaFaMulti = new UhradaFaMulti(VratUnikatneID16(), this);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Text must not be null, because Trim is called on it, and must not be blank after
		/// trimming. Cena must be nonzero and at most 999999, so -5 passes, 0 is rejected and
		/// 1000000 is rejected.
		/// </summary>
		public bool ParagonUhradaFaMultiPolozkaPridat(string Text, decimal Cena, string Poznamka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMultiPolozkaPridat)!");
				result = false;
			}
			else if (string.IsNullOrEmpty(Text.Trim()))
			{
				MBx("Chýba názov položky (ParagonUhradaFaMultiPolozkaPridat)!");
				result = false;
			}
			else if (decimal.Compare(Cena, 0m) == 0)
			{
				MBx("Cena nemôže byť nulová (ParagonUhradaFaMultiPolozkaPridat)!");
				result = false;
			}
			else if (decimal.Compare(Cena, 999999m) > 0)
			{
				MBx("Cena nemôže byť väčšia ako 999 999 (ParagonUhradaFaMultiPolozkaPridat)!");
				result = false;
			}
			else
			{
				UhradaFaMulti.PolozkaPridat(Text, Cena, Poznamka);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Requires an object with at least one item. Hlavicka, Pata and Predavac are copied onto
		/// the object before printing, and the rest mirrors ParagonUhradaFa. The object stays set
		/// afterwards.
		/// </summary>
		public bool ParagonUhradaFaMultiUzatvorit(string Hlavicka, string Pata, string Predavac)
		{
			string Obsah = string.Empty;
			string BlokCHDU = string.Empty;
			int Paragon_Cislo_ = default(int);
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMultiUzatvorit)!");
				result = false;
			}
			else if (UhradaFaMulti.PolozkyPocet == 0)
			{
				MBx("Úhrada faktúry neobsahuje žiadne položky (ParagonUhradaFaMultiUzatvorit)!");
				result = false;
			}
			else
			{
				UhradaFaMulti.Hlavicka = Hlavicka;
				UhradaFaMulti.Pata = Pata;
				UhradaFaMulti.Predavac = Predavac;
				NacitajBuduce_ParagonCislo_CisloDU();
				if (ZasuvkaMaSaOtvorit(UhradaFaMulti.Platidla.ZasuvkuOtvorit))
				{
					OpenDrawer(1);
				}
				// Only the first item's text and the decimal total, converted to double, are
				// passed to PrintInvoice together with the object's ID.
				bool bool_ = PrintInvoice(ref Obsah, ref BlokCHDU, ref Paragon_Cislo_, UhradaFaMulti.ID, UhradaFaMulti.Obsah[0].Text, Convert.ToDouble(UhradaFaMulti.SumaCelkom));
				_Paragon_BlokCHDU = BlokCHDU;
				if (Paragon_Cislo_ > 0)
				{
					_Paragon_Cislo = Paragon_Cislo_;
				}
				if (bool_ & ParagonUlozitTextovuKopiu)
				{
					UlozDokladNaDisk(Obsah, Microsoft.VisualBasic.DateAndTime.Now.Year, Microsoft.VisualBasic.DateAndTime.Now.Month, Microsoft.VisualBasic.DateAndTime.Now.Day, Paragon_Cislo, Paragon_CisloDU, eDokladTyp.UhradaFa);
				}
				if (TestPapierSkoroChyba())
				{
					MBv("V tlačiarni dochádza papier!");
				}
				result = bool_;
			}
			return result;
		}

		/// <summary>
		/// This and the next five wrappers only check that the multi-invoice object exists. They
		/// then return whatever its tender collection reports for the amount.
		/// </summary>
		public bool ParagonUhradaFaMulti_PlatidlaPridatHotovost(decimal Ciastka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMulti_PlatidlaPridatHotovost)!");
				result = false;
			}
			else
			{
				result = UhradaFaMulti.Platidla.PridatHotovost(Ciastka);
			}
			return result;
		}

		public bool ParagonUhradaFaMulti_PlatidlaPridatKarta(decimal Ciastka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMulti_PlatidlaPridatKarta)!");
				result = false;
			}
			else
			{
				result = UhradaFaMulti.Platidla.PridatKarta(Ciastka);
			}
			return result;
		}

		public bool ParagonUhradaFaMulti_PlatidlaPridatGastroListok(decimal Ciastka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMulti_PlatidlaPridatGastroListok)!");
				result = false;
			}
			else
			{
				result = UhradaFaMulti.Platidla.PridatGastroListok(Ciastka);
			}
			return result;
		}

		public bool ParagonUhradaFaMulti_PlatidlaPridatPoukazka(decimal Ciastka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMulti_PlatidlaPridatPoukazka)!");
				result = false;
			}
			else
			{
				result = UhradaFaMulti.Platidla.PridatPoukazka(Ciastka);
			}
			return result;
		}

		public bool ParagonUhradaFaMulti_PlatidlaPridatKupon(decimal Ciastka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMulti_PlatidlaPridatKupon)!");
				result = false;
			}
			else
			{
				result = UhradaFaMulti.Platidla.PridatKupon(Ciastka);
			}
			return result;
		}

		public bool ParagonUhradaFaMulti_PlatidlaPridatVydavok(decimal Ciastka)
		{
			bool result;
			if (UhradaFaMulti == null)
			{
				MBx("Neexistuje objekt úhrady faktúry (ParagonUhradaFaMulti_PlatidlaPridatVydavok)!");
				result = false;
			}
			else
			{
				result = UhradaFaMulti.Platidla.PridatVydavok(Ciastka);
			}
			return result;
		}

		/// <summary>
		/// These six wrappers follow the same pattern but work on the current receipt object
		/// Paragon and never touch _UhradaFaMulti.
		/// </summary>
		public bool Paragon_PlatidlaPridatHotovost(decimal Ciastka)
		{
			bool result;
			if (Paragon == null)
			{
				MBx("Neexistuje objekt bločku (ParagonPlatidloPridatHotovost)!");
				result = false;
			}
			else
			{
				result = Paragon.Platidla.PridatHotovost(Ciastka);
			}
			return result;
		}

		public bool Paragon_PlatidlaPridatKarta(decimal Ciastka)
		{
			bool result;
			if (Paragon == null)
			{
				MBx("Neexistuje objekt bločku (ParagonPlatidloPridatKarta)!");
				result = false;
			}
			else
			{
				result = Paragon.Platidla.PridatKarta(Ciastka);
			}
			return result;
		}

		public bool Paragon_PlatidlaPridatGastroListok(decimal Ciastka)
		{
			bool result;
			if (Paragon == null)
			{
				MBx("Neexistuje objekt bločku (ParagonPlatidloPridatGastroListok)!");
				result = false;
			}
			else
			{
				result = Paragon.Platidla.PridatGastroListok(Ciastka);
			}
			return result;
		}

		public bool Paragon_PlatidlaPridatPoukazka(decimal Ciastka)
		{
			bool result;
			if (Paragon == null)
			{
				MBx("Neexistuje objekt bločku (ParagonPlatidloPridatPoukazka)!");
				result = false;
			}
			else
			{
				result = Paragon.Platidla.PridatPoukazka(Ciastka);
			}
			return result;
		}

		public bool Paragon_PlatidlaPridatKupon(decimal Ciastka)
		{
			bool result;
			if (Paragon == null)
			{
				MBx("Neexistuje objekt bločku (ParagonPlatidloPridatKupon)!");
				result = false;
			}
			else
			{
				result = Paragon.Platidla.PridatKupon(Ciastka);
			}
			return result;
		}

		public bool Paragon_PlatidlaPridatVydavok(decimal Ciastka)
		{
			bool result;
			if (Paragon == null)
			{
				MBx("Neexistuje objekt bločku (Paragon_PlatidlaPridatVydavok)!");
				result = false;
			}
			else
			{
				result = Paragon.Platidla.PridatVydavok(Ciastka);
			}
			return result;
		}

		/// <summary>
		/// Asks the driver to print a copy of document Cislo from month Mesiac of year Rok. An
		/// exception or a null status fails, a warning code is only shown, and a nonzero ErrorCode
		/// fails.
		/// </summary>
		public bool DuplikatParagon(int Rok, int Mesiac, int Den, int Cislo)
		{
			bool result;
			BramelinDrvAPI.BramelinDrvAPIKopiaStatus bramelinDrvAPIKopiaStatus = null;
			string Chyba = string.Empty;
			if (!OK)
			{
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else
			{
				BramelinDrvAPI.BramelinDrvAPIKopiaPars bramelinDrvAPIKopiaPars = new BramelinDrvAPI.BramelinDrvAPIKopiaPars();
				bramelinDrvAPIKopiaPars.CisloDokladu = Cislo;
				bramelinDrvAPIKopiaPars.Mesiac = Mesiac;
				bramelinDrvAPIKopiaPars.Rok = Rok;
				bramelinDrvAPIKopiaPars.TlacVystup = BramelinDrvAPI.TlacVystup.Tlac;
				try
				{
					bramelinDrvAPIKopiaStatus = Client.KopiaDokladu(bramelinDrvAPIKopiaPars);
				}
				catch (Exception ex)
				{
					// The VB runtime error state is set and cleared again. Only the message is
					// kept, and the check below uses it to tell a thrown call from a returned
					// status.
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					Chyba = ex2.Message;
					ProjectData.ClearProjectError();
				}
				if (!string.IsNullOrEmpty(Chyba))
				{
					MBx("Tlač kópie zlyhala!", $"Chyba: {Chyba}.");
					result = false;
				}
				else if (bramelinDrvAPIKopiaStatus == null)
				{
					MBx("Tlač kópie zlyhala!", "Status Is Nothing.");
					result = false;
				}
				else
				{
					if (bramelinDrvAPIKopiaStatus.WarningCode != 0)
					{
						MBv("Tlač kópie hlási varovanie!", $"WarningCode: {bramelinDrvAPIKopiaStatus.WarningCode}, Message: {bramelinDrvAPIKopiaStatus.Message}");
					}
					if (bramelinDrvAPIKopiaStatus.ErrorCode != 0)
					{
						MBx("Tlač kópie zlyhala!", $"ErrorCode: {bramelinDrvAPIKopiaStatus.ErrorCode}, Message: {bramelinDrvAPIKopiaStatus.Message}");
					}
					// Success depends only on ErrorCode, so a copy that printed with a warning
					// still counts as true.
					result = bramelinDrvAPIKopiaStatus.ErrorCode == 0;
				}
			}
			return result;
		}

		/// <summary>
		/// Requests the same copy for display, with no printer test. It returns the HTML, or an
		/// empty string after an exception or a null status. With a nonzero ErrorCode the error box
		/// is shown and the HTML received is still returned.
		/// </summary>
		public string DuplikatParagonObsahSuboru(int Rok, int Mesiac, int Den, int Cislo)
		{
			string result;
			string Obsah = string.Empty;
			BramelinDrvAPI.BramelinDrvAPIKopiaStatus bramelinDrvAPIKopiaStatus = null;
			string Chyba = string.Empty;
			if (!OK)
			{
				result = string.Empty;
			}
			else
			{
				BramelinDrvAPI.BramelinDrvAPIKopiaPars bramelinDrvAPIKopiaPars = new BramelinDrvAPI.BramelinDrvAPIKopiaPars();
				bramelinDrvAPIKopiaPars.CisloDokladu = Cislo;
				bramelinDrvAPIKopiaPars.Mesiac = Mesiac;
				bramelinDrvAPIKopiaPars.Rok = Rok;
				bramelinDrvAPIKopiaPars.TlacVystup = BramelinDrvAPI.TlacVystup.Display;
				try
				{
					bramelinDrvAPIKopiaStatus = Client.KopiaDokladu(bramelinDrvAPIKopiaPars);
					// A null status makes the .HTML read throw, so that case is reported through
					// Chyba.
					Obsah = bramelinDrvAPIKopiaStatus.HTML;
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					Chyba = ex2.Message;
					ProjectData.ClearProjectError();
				}
				if (!string.IsNullOrEmpty(Chyba))
				{
					MBx("Zobrazenie kópie zlyhalo!", $"Chyba: {Chyba}.");
					result = string.Empty;
				}
				else if (bramelinDrvAPIKopiaStatus == null)
				{
					MBx("Zobrazenie kópie zlyhalo!", "Status Is Nothing.");
					result = string.Empty;
				}
				else
				{
					if (bramelinDrvAPIKopiaStatus.WarningCode != 0)
					{
						MBv("Zobrazenie kópie hlási varovanie!", $"WarningCode: {bramelinDrvAPIKopiaStatus.WarningCode}, Message: {bramelinDrvAPIKopiaStatus.Message}");
					}
					if (bramelinDrvAPIKopiaStatus.ErrorCode != 0)
					{
						MBx("Zobrazenie kópie zlyhalo!", $"ErrorCode: {bramelinDrvAPIKopiaStatus.ErrorCode}, Message: {bramelinDrvAPIKopiaStatus.Message}");
					}
					result = Obsah;
				}
			}
			return result;
		}

		/// <summary>
		/// An empty string from DuplikatParagonObsahSuboru, whether an error already reported there
		/// or empty HTML, gives false. Otherwise the HTML is shown in a modal viewer.
		/// </summary>
		public bool DuplikatParagonZobrazit(int Rok, int Mesiac, int Den, int Cislo)
		{
			string text = DuplikatParagonObsahSuboru(Rok, Mesiac, Den, Cislo);
			bool result;
			if (string.IsNullOrEmpty(text))
			{
				result = false;
			}
			else
			{
				new ZobrazovacHTML(text).ShowDialog();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// After the gates, the result depends only on whether RetrieveRecBoundary can find the
		/// journal line range for the given date and number.
		/// </summary>
		public bool DuplikatParagonJournal(int Rok, int Mesiac, int Den, int Cislo)
		{
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else
			{
				string Zac = "0";
				string Kon = "0";
				if (!RetrieveRecBoundary(Rok, Mesiac, Den, Cislo, ref Zac, ref Kon))
				{
					MBx("Nie je možné zistiť rozsah riadkov žurnálu (DuplikatParagonJournal)!");
					result = false;
				}
				else
				{
					result = true;
				}
			}
			return result;
		}

		public bool DuplikatDennaUzavierka(int Rok, int Cislo)
		{
			return DuplikatDennaUzavierkaZobrazit(Rok, Cislo);
		}

		public bool DuplikatDennaUzavierkaZobrazit(int Rok, int Cislo)
		{
			bool result;
			// CestaHDD is joined without a separator, so it must end with one. For example, Rok 7
			// and Cislo 15 give "{CestaHDD}Printer\0007\DU_0015.html".
			FileInfo fileInfo = new FileInfo(string.Format("{0}Printer\\{1:0000}\\DU_{2:0000}.html", CestaHDD, Rok, Cislo));
			if (!OK)
			{
				result = false;
			}
			else if (!fileInfo.Exists)
			{
				MBx("Neexistuje súbor kópie dennej uzávierky!", "Súbor: \"" + fileInfo.FullName + "\".");
				result = false;
			}
			else
			{
				new ZobrazovacHTML(fileInfo).ShowDialog();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Prints the Z report. It is refused when DayOpened reports no open day, or when the
		/// current date is earlier than the open business day.
		/// </summary>
		public bool UzavierkaDenna(string Poznamka)
		{
			string Obsah = string.Empty;
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else if (!DayOpened())
			{
				MBv($"{Nazov} neobsahuje žiadne bločky, denná uzávierka nie je potrebná!");
				result = false;
			}
			else if (JeKontrolaDatumovChyba(eKontrolaDatumov.JePosunutyDatum))
			{
				MBx("Aktuálny dátum je menší ako dátum otvoreného obchodného dňa!", "Je potrebné opraviť aktuálny dátum.");
				result = false;
			}
			else
			{
				NacitajBuduce_ParagonCislo_CisloDU();
				bool flag = PrintXZReport(ref Obsah, "Z", Poznamka);
				if (flag)
				{
					// These steps run only after a successful Z report. They allow sales again,
					// persist the next closure number, reload the numbers and clear the CSV data.
					_JeMoznyPredaj = true;
					ZapisBuduce_CisloDU();
					NacitajBuduce_ParagonCislo_CisloDU();
					CSVVymaz();
					if (ParagonUlozitTextovuKopiu)
					{
						// The copy is filed under Paragon_CisloDU − 1, one below the value read
						// back after ZapisBuduce_CisloDU, which is the closure just printed.
						UlozDokladNaDisk(Obsah, Microsoft.VisualBasic.DateAndTime.Now.Year, Microsoft.VisualBasic.DateAndTime.Now.Month, Microsoft.VisualBasic.DateAndTime.Now.Day, Paragon_Cislo, checked(Paragon_CisloDU - 1), eDokladTyp.DennaUzavierka);
					}
				}
				result = flag;
			}
			return result;
		}

		/// <summary>
		/// Prints the X report with the same printer route as the Z report. It skips the day and
		/// date checks and changes no state.
		/// </summary>
		public bool UzavierkaDennaPriebezna(string Poznamka)
		{
			string Obsah = string.Empty;
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else
			{
				NacitajBuduce_ParagonCislo_CisloDU();
				result = PrintXZReport(ref Obsah, "X", Poznamka);
			}
			return result;
		}

		/// <summary>
		/// Builds the first day of the month and parses it, so an invalid Obdobie such as 13
		/// returns false without a message. The last day is found by adding one month and
		/// subtracting one day: Obdobie 4 gives 30, and Obdobie 2 gives 28 or 29 depending on Rok.
		/// The report is not detailed (Podrobna false).
		/// </summary>
		public bool UzavierkaMesacna(int Rok, int Obdobie, string Poznamka)
		{
			string Str = $"{Rok:0000}-{Obdobie:00}-01T00:00:00";
			bool Chyba_ = false;
			DateTime DodaciList_Datum = default(DateTime);
			try
			{
				DodaciList_Datum = Convert.ToDateTime(Str);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Chyba_ = true;
				ProjectData.ClearProjectError();
			}
			bool result;
			if (Chyba_)
			{
				result = false;
			}
			else
			{
				int rok = Rok;
				int obdobie = Obdobie;
				int den = 1;
				int rok2 = Rok;
				int obdobie2 = Obdobie;
				DateTime den2 = DodaciList_Datum.AddMonths(1).AddDays(-1.0);
				result = UzavierkaIntervalova(rok, obdobie, den, rok2, obdobie2, den2.Day, false, Poznamka);
			}
			return result;
		}

		/// <summary>
		/// Both ends are built as ISO-style strings and parsed. Any invalid part, such as DenOd 31
		/// with MesiacOd 4, returns false silently. The order of the two dates is not checked here,
		/// and PrintIUReport receives them as parsed.
		/// </summary>
		public bool UzavierkaIntervalova(int RokOd, int MesiacOd, int DenOd, int RokDo, int MesiacDo, int DenDo, bool Podrobna, string Poznamka)
		{
			string Str = $"{RokOd:0000}-{MesiacOd:00}-{DenOd:00}T00:00:00";
			string Str2 = $"{RokDo:0000}-{MesiacDo:00}-{DenDo:00}T00:00:00";
			bool Chyba_ = false;
			DateTime DodaciList_Datum_Zac = default(DateTime);
			DateTime DodaciList_Datum_Kon = default(DateTime);
			bool result;
			if (!OK)
			{
				result = false;
			}
			else
			{
				try
				{
					DodaciList_Datum_Zac = Convert.ToDateTime(Str);
					DodaciList_Datum_Kon = Convert.ToDateTime(Str2);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Chyba_ = true;
					ProjectData.ClearProjectError();
				}
				if (Chyba_)
				{
					result = false;
				}
				else if (!TestTlaciarnePredTlacou())
				{
					result = false;
				}
				else
				{
					result = PrintIUReport(DodaciList_Datum_Zac, DodaciList_Datum_Kon, Podrobna, Poznamka);
				}
			}
			return result;
		}

		public bool UzavierkaIntervalovaSubor(int RokOd, int MesiacOd, int DenOd, int RokDo, int MesiacDo, int DenDo, bool AjVytlacit, ref string Obsah, ref FileInfo Subor)
		{
			Obsah = string.Empty;
			Subor = null;
			return true;
		}

		/// <summary>
		/// Each journal type is cleared only after its own export succeeds. The binary export runs
		/// even when the text export failed. The result is true only when all four steps succeed.
		/// For example, a failed text export leaves flag2 false, so the result is false even though
		/// the binary journal was exported and cleared.
		/// </summary>
		public bool JournalExportClear()
		{
			bool result;
			bool flag = default(bool);
			bool flag2 = default(bool);
			bool flag3 = default(bool);
			if (!OK)
			{
				result = false;
			}
			else
			{
				bool flag4 = ExportJournal(eZurnalTyp.Text);
				if (flag4)
				{
					flag2 = ClearJournal(eZurnalTyp.Text);
				}
				flag = ExportJournal(eZurnalTyp.Binary);
				if (flag)
				{
					flag3 = ClearJournal(eZurnalTyp.Binary);
				}
				result = flag4 & flag & flag2 & flag3;
			}
			return result;
		}

		public double JournalTextObsadenaPamat()
		{
			string value = "";
			string value2 = "";
			bool flag = default(bool);
			double result = 0.0;
			double result2;
			if (!OK)
			{
				result2 = 0.0;
			}
			else
			{
				// The result is (value − value2) / value × 100 rounded to two decimals by
				// Ostatne.Round. The condition holds because both operands are set just above, so
				// with these values the method returns 1.
				value = "100";
				value2 = "99";
				int num = 1;
				flag = true;
				if ((num & (flag ? 1 : 0)) != 0)
				{
					int num2 = Convert.ToInt32(value);
					int num3 = Convert.ToInt32(value2);
					result = Ostatne.Round((double)(checked(num2 - num3)) / (double)num2 * 100.0, 2);
				}
				result2 = result;
			}
			return result2;
		}

		public double JournalBinaryObsadenaPamat()
		{
			string value = "";
			string value2 = "";
			bool flag = default(bool);
			double result = 0.0;
			double result2;
			if (!OK)
			{
				result2 = 0.0;
			}
			else
			{
				// This uses the same computation as JournalTextObsadenaPamat, so with these values
				// it also returns 1.
				value = "100";
				value2 = "99";
				int num = 1;
				flag = true;
				if ((num & (flag ? 1 : 0)) != 0)
				{
					int num2 = Convert.ToInt32(value);
					int num3 = Convert.ToInt32(value2);
					result = Ostatne.Round((double)(checked(num2 - num3)) / (double)num2 * 100.0, 2);
				}
				result2 = result;
			}
			return result2;
		}

		/// <summary>
		/// Prints Text as a non-fiscal receipt once OK and the printer test pass.
		/// </summary>
		public bool PriamaTlac(string Text)
		{
			bool result;
			if (!OK)
			{
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else
			{
				result = PrintNonFiscalReceipt(Text);
			}
			return result;
		}

		/// <summary>
		/// Registers a cash deposit. It is refused for Suma ≤ 0 and in training mode. The drawer
		/// opens before the driver call, so it opens even if registration then fails.
		/// </summary>
		public bool ZasuvkaVklad(double Suma, string Poznamka)
		{
			bool result;
			BramelinDrvAPI.VkladParams vkladParams = null;
			BramelinDrvAPI.BramelinDrvAPISendStatus bramelinDrvAPISendStatus = null;
			string Chyba = string.Empty;
			if (!OK)
			{
				result = false;
			}
			else if (Suma <= 0.0)
			{
				MBx("Suma nemôže byť menšia alebo rovná nule (ZasuvkaVklad)!");
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else if (TreningovyRezimZapnuty)
			{
				MBx("Je zapnutý tréningový režim, vklad hotovosti nie je možný!");
				result = false;
			}
			else
			{
				NacitajBuduce_ParagonCislo_CisloDU();
				OpenDrawer(1);
				string extId = VratUnikatneID16();
				vkladParams = new BramelinDrvAPI.VkladParams();
				// The driver receives DKP, print-plus-display output, the amount and a unique
				// external ID. The same ID is later used to confirm the document reached CHDU.
				vkladParams.DKP = DKP;
				vkladParams.TlacVystup = BramelinDrvAPI.TlacVystup.Tlac_DisplayKopia;
				vkladParams.Suma = Suma;
				vkladParams.ExtId = extId;
				// PrintParams is created when missing so that AddPrintParam can add the note,
				// which is first passed through Ostatne.IbaPovoleneZnaky.
				if (vkladParams.PrintParams == null)
				{
					vkladParams.PrintParams = new BramelinDrvAPI.PrintParams();
				}
				vkladParams.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Poznamka));
				try
				{
					bramelinDrvAPISendStatus = Client.Vklad(vkladParams);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					Chyba = ex2.Message;
					ProjectData.ClearProjectError();
				}
				if (!string.IsNullOrEmpty(Chyba))
				{
					MBx("Tlač vkladu hotovosti zlyhala!", $"Chyba: {Chyba}.");
					result = false;
				}
				else if (bramelinDrvAPISendStatus == null)
				{
					MBx("Tlač vkladu hotovosti zlyhala!", "Status Is Nothing.");
					result = false;
				}
				else if (bramelinDrvAPISendStatus.ErrorCode != 0)
				{
					MBx("Tlač alebo registrácia vkladu hotovosti zlyhala!", $"ErrorCode: {bramelinDrvAPISendStatus.ErrorCode}, Message: {bramelinDrvAPISendStatus.Message}");
					result = false;
				}
				else
				{
					// Warning codes 0 and 2 are never shown. Code 32 is hidden only when
					// VypnutVarovanieInternet is true, and any other nonzero code is shown. For
					// example, 32 with the flag false produces a warning box.
					if (bramelinDrvAPISendStatus.WarningCode != 0 && bramelinDrvAPISendStatus.WarningCode != 2 && (bramelinDrvAPISendStatus.WarningCode != 32 || !VypnutVarovanieInternet))
					{
						MBv("Tlač alebo registrácia vkladu hotovosti hlási varovanie!", $"WarningCode: {bramelinDrvAPISendStatus.WarningCode}, Message: {bramelinDrvAPISendStatus.Message}");
					}
					if (ParagonUlozitTextovuKopiu)
					{
						UlozDokladNaDisk(bramelinDrvAPISendStatus.HTML, Microsoft.VisualBasic.DateAndTime.Now.Year, Microsoft.VisualBasic.DateAndTime.Now.Month, Microsoft.VisualBasic.DateAndTime.Now.Day, Paragon_Cislo, Paragon_CisloDU, eDokladTyp.Vklad);
					}
					// A zero ErrorCode is not enough for success. The result comes from
					// PresloSkutocneDoCHDU checking the status against the external ID.
					result = PresloSkutocneDoCHDU(bramelinDrvAPISendStatus, extId);
				}
			}
			return result;
		}

		/// <summary>
		/// Mirrors ZasuvkaVklad for a cash withdrawal, using Client.Vyber, VyberParams and
		/// eDokladTyp.Vyber with the same checks, warning filter and CHDU confirmation.
		/// </summary>
		public bool ZasuvkaVyber(double Suma, string Poznamka)
		{
			bool result;
			BramelinDrvAPI.VyberParams vyberParams = null;
			BramelinDrvAPI.BramelinDrvAPISendStatus bramelinDrvAPISendStatus = null;
			string Chyba = string.Empty;
			if (!OK)
			{
				result = false;
			}
			else if (Suma <= 0.0)
			{
				MBx("Suma nemôže byť menšia alebo rovná nule (ZasuvkaVyber)!");
				result = false;
			}
			else if (!TestTlaciarnePredTlacou())
			{
				result = false;
			}
			else if (TreningovyRezimZapnuty)
			{
				MBx("Je zapnutý tréningový režim, výber hotovosti nie je možný!");
				result = false;
			}
			else
			{
				NacitajBuduce_ParagonCislo_CisloDU();
				OpenDrawer(1);
				string extId = VratUnikatneID16();
				vyberParams = new BramelinDrvAPI.VyberParams();
				vyberParams.DKP = DKP;
				vyberParams.TlacVystup = BramelinDrvAPI.TlacVystup.Tlac_DisplayKopia;
				vyberParams.Suma = Suma;
				vyberParams.ExtId = extId;
				if (vyberParams.PrintParams == null)
				{
					vyberParams.PrintParams = new BramelinDrvAPI.PrintParams();
				}
				vyberParams.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Poznamka));
				try
				{
					bramelinDrvAPISendStatus = Client.Vyber(vyberParams);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception ex2 = ex;
					Chyba = ex2.Message;
					ProjectData.ClearProjectError();
				}
				if (!string.IsNullOrEmpty(Chyba))
				{
					MBx("Tlač výberu hotovosti zlyhala!", $"Chyba: {Chyba}.");
					result = false;
				}
				else if (bramelinDrvAPISendStatus == null)
				{
					MBx("Tlač výberu hotovosti zlyhala!", "Status Is Nothing.");
					result = false;
				}
				else if (bramelinDrvAPISendStatus.ErrorCode != 0)
				{
					MBx("Tlač alebo registrácia výberu hotovosti zlyhala!", $"ErrorCode: {bramelinDrvAPISendStatus.ErrorCode}, Message: {bramelinDrvAPISendStatus.Message}");
					result = false;
				}
				else
				{
					if (bramelinDrvAPISendStatus.WarningCode != 0 && bramelinDrvAPISendStatus.WarningCode != 2 && (bramelinDrvAPISendStatus.WarningCode != 32 || !VypnutVarovanieInternet))
					{
						MBv("Tlač alebo registrácia výberu hotovosti hlási varovanie!", $"WarningCode: {bramelinDrvAPISendStatus.WarningCode}, Message: {bramelinDrvAPISendStatus.Message}");
					}
					if (ParagonUlozitTextovuKopiu)
					{
						UlozDokladNaDisk(bramelinDrvAPISendStatus.HTML, Microsoft.VisualBasic.DateAndTime.Now.Year, Microsoft.VisualBasic.DateAndTime.Now.Month, Microsoft.VisualBasic.DateAndTime.Now.Day, Paragon_Cislo, Paragon_CisloDU, eDokladTyp.Vyber);
					}
					result = PresloSkutocneDoCHDU(bramelinDrvAPISendStatus, extId);
				}
			}
			return result;
		}
	}
}
