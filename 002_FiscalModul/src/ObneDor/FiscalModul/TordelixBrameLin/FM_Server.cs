/*
 * Turns the current Paragon into driver parameter objects and sends them through Client. It also
 * reads device status, checks dates, prints X and Z summaries from a template and prints plain
 * text. Each method catches driver exceptions itself, shows failures with MBx and warnings with
 * MBv, and reports success as a bool. TreningovyRezimZapnuty is shared state: for receipts it
 * decides whether the PokladnicnyDoklad or the NeplatnyDoklad call is made. For Z summaries it
 * refuses the step outright. Paragon, DKP, Nazov and the header and footer texts feed the
 * documents built here.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using BramelinDrvAPI;
using ObneDor.FiscalModul.TordelixBrameLin;
namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public partial class FM
    {
        /// <summary>
        /// Asks the driver for its status and returns true when the caller should treat it as a
        /// problem, with pTyp and pChyba filled in. False means either no problem or warning code
        /// 2. In both of those cases pTyp stays Nedefinovane and pChyba stays empty.
        /// </summary>
        private bool TestTlaciarenJeChyba(ref eMessageTyp pTyp, ref string pChyba)
        {
            BramelinDrvAPI.BramelinDrvAPIStatus Status = null;
            // Outputs are reset first, so a caller never sees values left over from an earlier
            // call.
            pTyp = eMessageTyp.Nedefinovane;
            pChyba = string.Empty;
            bool result;
            try
            {
                Status = Client.GetStatus();
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Exception ex = e;
                pTyp = eMessageTyp.Exception;
                pChyba = string.Format("Počas zisťovania stavu CHDÚ a tlačiarne došlo ku chybe!{0}Exception: {1}.", "\r\n", ex.Message);
                ProjectData.ClearProjectError();
            }
            // Checks run in the order missing status, error, warning. A status carrying both an
            // error and a warning code is therefore reported as an error.
            if (Status == null)
            {
                pTyp = eMessageTyp.Nothing;
                pChyba = "CHDÚ alebo tlačiareň neodpovedá!";
                result = true;
            }
            else if (Status.ErrorCode != 0)
            {
                pTyp = eMessageTyp.Error;
                pChyba = string.Format("CHDÚ alebo tlačiareň hlási chybu!{0}Error: {1}.", "\r\n", Status.Message);
                result = true;
            }
            else if (Status.WarningCode != 0)
            {
                // Warning code 2 is passed over silently and returns false. PrintFiscalReceipt
                // likewise shows no message for code 2.
                if (Status.WarningCode == 2)
                {
                    result = false;
                }
                else
                {
                    pTyp = eMessageTyp.Warning;
                    pChyba = string.Format("CHDÚ alebo tlačiareň hlási upozornenie!{0}Warning: {1}.", "\r\n", Status.Message);
                    result = true;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Gate before printing. Exception, Nothing or Error types are shown with MBx and give
        /// false. A Warning is shown with MBv but still gives true, so work can go on.
        /// </summary>
        private bool TestTlaciarnePredTlacou()
        {
            eMessageTyp Typ = eMessageTyp.Nedefinovane;
            string Chyba = string.Empty;
            bool JeOK = true;
            if (TestTlaciarenJeChyba(ref Typ, ref Chyba))
            {
                if (Typ != eMessageTyp.Warning)
                {
                    if (Typ == eMessageTyp.Exception || Typ == eMessageTyp.Nothing || Typ == eMessageTyp.Error)
                    {
                        MBx(Chyba, "", "");
                        JeOK = false;
                    }
                }
                else
                {
                    MBv(Chyba, "", "");
                }
            }
            return JeOK;
        }
        private bool TestOtvorenyKryt()
        {
            return false;
        }
        private bool TestPapierChyba()
        {
            return false;
        }
        private bool TestPapierSkoroChyba()
        {
            return false;
        }
        /// <summary>
        /// Compares ChduDate with the computer's date-time. A MinValue ChduDate is treated as
        /// unknown and passes. A different calendar day blocks further work by returning false. The
        /// same day with a gap of an hour or more only warns and returns true. Example: 23:50 and
        /// 00:10 the next day are 20 minutes apart but on different dates, so the result is false.
        /// 10:00 and 11:30 on the same day give 5400 seconds, a warning and true.
        /// </summary>
        private bool TestDatumJeRozdiel()
        {
            DateTime ChduDate = DateAndTime.Now;
            DateTime PocitacDate = DateAndTime.Now;
            bool result;
            if (DateTime.Compare(ChduDate, DateTime.MinValue) == 0)
            {
                result = true;
            }
            else if (DateTime.Compare(ChduDate.Date, PocitacDate.Date) != 0)
            {
                MBv(string.Format("Nastavený dátum v {0} ({1}.{2}.{3}) a v počítači ({4}.{5}.{6}) je rozdielny!", 
                    Nazov, ChduDate.Day, ChduDate.Month, ChduDate.Year,
                    PocitacDate.Day, PocitacDate.Month, PocitacDate.Year), "", "Bez opravy dátumu nie sú povolené ďalšie operácie.");
                result = false;
            }
            else
            {
                // Math.Abs makes the check symmetric, so either clock may be the one ahead.
                if (Math.Abs((ChduDate - PocitacDate).TotalSeconds) >= 3600.0)
                {
                    MBv(string.Format("Rozdiel medzi nastaveným časom v {0} a časom v počítači je viac ako hodina!", Nazov), "", "");
                }
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Returns true when the check named by Typ finds a mismatch. For JePotrebnaDU that means
        /// ChduDate's day is after the computer's. For JePosunutyDatum it means ChduDate's day is
        /// before. Only whole days are compared, times are ignored. A false DayOpened, a MinValue
        /// date on either side or any other Typ all give false.
        /// </summary>
        private bool JeKontrolaDatumovChyba(eKontrolaDatumov Typ)
        {
            bool result;

            bool KontrolaJeOK = false;
            DateTime ChduDate = DateAndTime.Now;
            DateTime PocitacDate = DateAndTime.Now;
            if (!DayOpened())
            {
                result = false;
            }
            else if (DateTime.Compare(ChduDate, DateTime.MinValue) == 0 || DateTime.Compare(PocitacDate, DateTime.MinValue) == 0)
            {
                result = false;
            }
            else
            {
                switch (Typ)
                {
                    case eKontrolaDatumov.JePotrebnaDU:
                        if (DateTime.Compare(ChduDate.Date, PocitacDate.Date) > 0)
                        {
                            KontrolaJeOK = true;
                        }
                        break;
                    case eKontrolaDatumov.JePosunutyDatum:
                        if (DateTime.Compare(ChduDate.Date, PocitacDate.Date) < 0)
                        {
                            KontrolaJeOK = true;
                        }
                        break;
                }
                result = KontrolaJeOK;
            }
            return result;
        }
        private bool DayOpened()
        {
            return true;
        }
        private BramelinDrvAPI.UrovenDPH Hladina2Uroven(Paragon.Polozka.eDphHladina pHladina)
        {
            BramelinDrvAPI.UrovenDPH result = default(BramelinDrvAPI.UrovenDPH);
            switch (pHladina)
            {
                // Each app VAT level goes to the driver's level of the same name (the driver names
                // the level it is given in the VAT identifier). An unlisted level returns the enum default.
                case Paragon.Polozka.eDphHladina.H:
                    result = UrovenDPH.H;
                    break;
                case Paragon.Polozka.eDphHladina.D1:
                    result = UrovenDPH.D1;
                    break;
                case Paragon.Polozka.eDphHladina.D2:
                    result = UrovenDPH.D2;
                    break;
                case Paragon.Polozka.eDphHladina.B:
                    result = UrovenDPH.B;
                    break;
                case Paragon.Polozka.eDphHladina.OBAL:
                    result = UrovenDPH.OBAL;
                    break;
                case Paragon.Polozka.eDphHladina.INE_MIMO_DPH:
                    result = UrovenDPH.INE_MIMO_DPH;
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Decides whether the receipt really reached the CHDÚ. When pStatus.OK is set the answer
        /// is true. Otherwise the answer is the result of GetBlocekByID. GetBlocekByID is called
        /// whenever pParagonID is non-empty, even when the status is already OK. A null or empty ID
        /// with a failed status gives false.
        /// </summary>
        private bool PresloSkutocneDoCHDU(BramelinDrvAPI.BramelinDrvAPISendStatus pStatus, string pParagonID)
        {
            bool result;

            bool TransfereRetazcaJeOK = false;
            if (!string.IsNullOrEmpty(pParagonID))
            {
                TransfereRetazcaJeOK = GetBlocekByID(pParagonID);
            }
            if (!pStatus.OK)
            {
                result = TransfereRetazcaJeOK;
            }
            else
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Builds both a valid document (Doklad) and a training one (TreningovyDoklad) from
        /// Paragon. Only the one chosen by TreningovyRezimZapnuty gets payments and items and is
        /// sent. Outputs are reset first, so on every failure path pHTML and pBlokCHDU stay empty
        /// and pSkutocneCislo stays 0. On success they are filled from the driver status, and the
        /// return value is PresloSkutocneDoCHDU's verdict.
        /// </summary>
        private bool PrintFiscalReceipt(ref string pHTML, ref string pBlokCHDU, ref int pSkutocneCislo)
        {
            bool result;
            PokladnicnyDokladParams Doklad;
            NeplatnyDokladParams TreningovyDoklad;
            PokladnicnyDokladPolozka PokladnicnaPolozka;

            BramelinDrvAPISendStatus Status = null;
            string ChybaExceptionMessage = string.Empty;
            pHTML = string.Empty;
            pBlokCHDU = string.Empty;
            pSkutocneCislo = 0;
            // With five-cent rounding on and no tender entered yet, the whole total is booked as
            // cash so the document carries a payment. Tenders already entered are left as they
            // are.
            if (JeZaokruhlovanieNaPatCentov && !Paragon.Platidla.Pouzite)
            {
                Paragon.Platidla.Inicializacia(Paragon.SumaCelkom);
                Paragon.Platidla.PridatHotovost(Paragon.SumaCelkom);
            }
            TlaceneLogoZapnut();
            // Suma is the decimal total converted to double. Datum is now, unless it is overridden
            // for a Paragon below.
            Doklad = new PokladnicnyDokladParams
            {
                ExtId = Paragon.ID,
                Suma = Conversions.ToDouble(Paragon.SumaCelkom),
                Datum = DateAndTime.Now,
                DKP = DKP,
                TlacVystup = TlacVystup.TlacStandardna
            };
            // One VAT breakdown row is added per PolozkyDph entry: base, tax, rate and the driver
            // level from Hladina2Uroven. The same rows are added again to TreningovyDoklad further
            // down.
            foreach (KeyValuePair<char, Paragon.PolozkaDph> current in Paragon.PolozkyDph)
            {
                Doklad.RozpisDPH.Add(Conversions.ToDouble(current.Value.Zaklad), Conversions.ToDouble(current.Value.Dph), Conversions.ToDouble(current.Value.DphPercento), Hladina2Uroven(current.Value.DphHladina));
            }
            // Payments go only into the document that will be sent, never into both.
            if (TreningovyRezimZapnuty == false)
            {
                Paragon.Platidla.Spracuj(Doklad);
            }
            // For a Paragon entry the document carries the paragon number as text and the
            // paragon's own date in place of now. DokladX refers to the same object as Doklad.
            if (Paragon.JeParagon)
            {
                PokladnicnyDokladParams DokladX = Doklad;
                int ParagonCislo = Paragon.ParagonCislo;
                DokladX.CisloParagonu = ParagonCislo.ToString();
                Doklad.Datum = Paragon.ParagonDatum;
            }
            if (Doklad.PrintParams == null)
            {
                Doklad.PrintParams = new PrintParams();
            }
            // Header, footer (sent under the key Poznamka), seller and the two extra texts pass
            // through IbaPovoleneZnaky before being added as print parameters.
            Doklad.AddPrintParam("Hlavicka", Ostatne.IbaPovoleneZnaky(Paragon.Hlavicka));
            Doklad.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Paragon.Pata));
            Doklad.AddPrintParam("Predavac", Ostatne.IbaPovoleneZnaky(Paragon.Predavac));
            Doklad.AddPrintParam("TextHlavicka", Ostatne.IbaPovoleneZnaky(ParagonTextHeader));
            Doklad.AddPrintParam("TextPaticka", Ostatne.IbaPovoleneZnaky(ParagonTextFooter));
            // Mirrors Doklad field for field, except that the output is set to (TlacVystup)2
            // instead of TlacStandardna.
            TreningovyDoklad = new NeplatnyDokladParams
            {
                ExtId = Paragon.ID,
                Suma = Conversions.ToDouble(Paragon.SumaCelkom),
                Datum = DateAndTime.Now,
                DKP = DKP,
                TlacVystup = (TlacVystup)2
            };
            foreach (KeyValuePair<char, Paragon.PolozkaDph> current in Paragon.PolozkyDph)
            {
                TreningovyDoklad.RozpisDPH.Add(Conversions.ToDouble(current.Value.Zaklad), Conversions.ToDouble(current.Value.Dph), Conversions.ToDouble(current.Value.DphPercento), Hladina2Uroven(current.Value.DphHladina));
            }
            if (TreningovyRezimZapnuty)
            {
                Paragon.Platidla.Spracuj(TreningovyDoklad);
            }
            if (Paragon.JeParagon)
            {
                NeplatnyDokladParams TreningovyDokladX = TreningovyDoklad;
                int ParagonCislo = Paragon.ParagonCislo;
                TreningovyDokladX.CisloParagonu = ParagonCislo.ToString();
                TreningovyDoklad.Datum = Paragon.ParagonDatum;
            }
            if (TreningovyDoklad.PrintParams == null)
            {
                TreningovyDoklad.PrintParams = new PrintParams();
            }
            TreningovyDoklad.AddPrintParam("Hlavicka", Ostatne.IbaPovoleneZnaky(Paragon.Hlavicka));
            TreningovyDoklad.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Paragon.Pata));
            TreningovyDoklad.AddPrintParam("Predavac", Ostatne.IbaPovoleneZnaky(Paragon.Predavac));
            TreningovyDoklad.AddPrintParam("TextHlavicka", Ostatne.IbaPovoleneZnaky(ParagonTextHeader));
            TreningovyDoklad.AddPrintParam("TextPaticka", Ostatne.IbaPovoleneZnaky(ParagonTextFooter));
            // Each item is converted once and added to just one of the two documents, chosen by
            // the same training flag.
            foreach (Paragon.Polozka pol in Paragon.Polozky)
            {
                PokladnicnaPolozka = new PokladnicnyDokladPolozka();
                if (PokladnicnaPolozka.PrintParams == null)
                {
                    PokladnicnaPolozka.PrintParams = new PrintParams();
                }
                // Normalna, Prirazka and ObalPredaj become K. OpravaPriBlokovani, Zaporna and
                // Zlava become O. Storno becomes V, ObalVratenie VO, Kupon VP and Zaloha OZ. A
                // kind not listed keeps the new item's default type.
                switch (pol.Typ)
                {
                    case ePolozkaTyp.Normalna:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.K;
                        break;
                    case ePolozkaTyp.OpravaPriBlokovani:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.O;
                        break;
                    case ePolozkaTyp.Prirazka:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.K;
                        break;
                    case ePolozkaTyp.Storno:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.V;
                        break;
                    case ePolozkaTyp.ObalVratenie:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.VO;
                        break;
                    case ePolozkaTyp.Zaporna:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.O;
                        break;
                    case ePolozkaTyp.Zlava:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.O;
                        break;
                    case ePolozkaTyp.ObalPredaj:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.K;
                        break;
                    case ePolozkaTyp.Kupon:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.VP;
                        break;
                    case ePolozkaTyp.Zaloha:
                        PokladnicnaPolozka.TypPolozky = PokladnicnyDokladTypPolozky.OZ;
                        break;
                }
                // Only a Storno carries a reference (ReferenciaVratenie), and only a Kupon carries
                // a voucher number. Every other item gets empty strings for both.
                if (pol.Typ == ePolozkaTyp.Storno)
                {
                    PokladnicnaPolozka.RefId = pol.ReferenciaVratenie;
                }
                else
                {
                    PokladnicnaPolozka.RefId = string.Empty;
                }
                if (pol.Typ == ePolozkaTyp.Kupon)
                {
                    PokladnicnaPolozka.CisloPoukazu = pol.KuponCislo;
                }
                else
                {
                    PokladnicnaPolozka.CisloPoukazu = string.Empty;
                }
                PokladnicnaPolozka.Nazov = Ostatne.IbaPovoleneZnaky(pol.Nazov);
                // The listed kinds are sent with their total and unit price negated. Example: a
                // Zlava with CenaSpolu 2.50 and CenaJednotkova 1.25 gives Cena -2.5 and JEDN_CENA
                // "-1.25". F2 with the invariant culture always gives a dot and two decimals,
                // whatever the machine's culture.
                switch (pol.Typ)
                {
                    case ePolozkaTyp.Storno:
                    case ePolozkaTyp.Zaporna:
                    case ePolozkaTyp.Zlava:
                    case ePolozkaTyp.ObalVratenie:
                    case ePolozkaTyp.OpravaPriBlokovani:
                    case ePolozkaTyp.Kupon:
                    case ePolozkaTyp.Zaloha:
                        PokladnicnaPolozka.Cena = Conversions.ToDouble(decimal.Multiply(decimal.MinusOne, pol.CenaSpolu));
                        PokladnicnaPolozka.AddPrintParam("JEDN_CENA", decimal.Multiply(decimal.MinusOne, pol.CenaJednotkova).ToString("F2", CultureInfo.InvariantCulture));
                        break;
                    default:
                        PokladnicnaPolozka.Cena = Conversions.ToDouble(pol.CenaSpolu);
                        PokladnicnaPolozka.AddPrintParam("JEDN_CENA", pol.CenaJednotkova.ToString("F2", CultureInfo.InvariantCulture));
                        break;
                }
                PokladnicnaPolozka.AddPrintParam("MJ", Ostatne.IbaPovoleneZnaky(pol.MJ));
                PokladnicnaPolozka.Pocet = Conversions.ToDouble(pol.Mnozstvo);
                PokladnicnaPolozka.SadzbaDPH = Conversions.ToDouble(pol.DphPercento);
                PokladnicnaPolozka.UrovenDPH = Hladina2Uroven(pol.DphHladina);
                PokladnicnaPolozka.AddPrintParam("PoznamkaPolozka", Ostatne.IbaPovoleneZnaky(pol.Poznamka));
                // Outside training the item goes to Doklad, and continue skips the training add
                // below.
                if (TreningovyRezimZapnuty == false)
                {
                    Doklad.Polozky.Add(PokladnicnaPolozka);
                    continue;
                }
                TreningovyDoklad.Polozky.Add(PokladnicnaPolozka);
            }
            TlaceneLogoVypnut();
            // Exactly one driver call is made, matching the document that received the items.
            try
            {
                if (TreningovyRezimZapnuty == false)
                {
                    Status = Client.PokladnicnyDoklad(Doklad);
                }
                else
                {
                    Status = Client.NeplatnyDoklad(TreningovyDoklad);
                }
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Exception ex = e;
                ChybaExceptionMessage = ex.Message;
                ProjectData.ClearProjectError();
            }
            // Results are checked in order: exception, missing status, nonzero ErrorCode. Each of
            // these shows MBx and returns false with the outputs still empty.
            if (!string.IsNullOrEmpty(ChybaExceptionMessage))
            {
                MBx("Tlač bločku zlyhala!", string.Format("Chyba: {0}.", ChybaExceptionMessage), "");
                result = false;
            }
            else if (Status == null)
            {
                MBx("Tlač bločku zlyhala!", "Status Is Nothing.", "");
                result = false;
            }
            else if (Status.ErrorCode != 0)
            {
                MBx("Tlač alebo registrácia bločku zlyhala!", string.Format("ErrorCode: {0}, Message: {1}", Status.ErrorCode, Status.Message), "");
                result = false;
            }
            else
            {
                // A warning is shown unless its code is 2, or it is 32 while
                // VypnutVarovanieInternet is set. Example: code 32 is shown with the flag off and
                // hidden with it on. A warning never changes the result.
                if (Status.WarningCode != 0 && Status.WarningCode != 2 && (Status.WarningCode != 32 | !VypnutVarovanieInternet))
                {
                    MBv("Tlač alebo registrácia bločku hlási varovanie!", string.Format("WarningCode: {0}, Message: {1}", Status.WarningCode, Status.Message), "");
                }
                // HTML and UniqueBlockIdentifier are handed back as returned, even if
                // PresloSkutocneDoCHDU then yields false.
                pHTML = Status.HTML;
                pBlokCHDU = Status.UniqueBlockIdentifier;
                // ReceiptNumber is converted only when IsNumeric accepts it; otherwise
                // pSkutocneCislo stays 0.
                if (Information.IsNumeric(Status.ReceiptNumber))
                {
                    pSkutocneCislo = Convert.ToInt32(Status.ReceiptNumber);
                }
                result = PresloSkutocneDoCHDU(Status, Paragon.ID);
            }
            return result;
        }
        /// <summary>
        /// Prints an X or Z summary. Both fetch the same PredbeznaUzavierka data and print it
        /// through the UZAV template. Typ only chooses the heading, and for Z in training mode the
        /// method returns false with no message and no driver call. A Typ other than X or Z,
        /// including null, prints with an empty heading. Returns true only when the template call
        /// returned non-empty HTML, which is handed back in pHTML.
        /// </summary>
        private bool PrintXZReport(ref string pHTML, string Typ, string Poznamka)
        {
            bool result;
            PredbeznaUzavierkaPars Params;
            PredbeznaUzavierkaStatus Status = null;
            BramelinDrvAPITlacTextParams TlacTextuSablonaParams2 = new BramelinDrvAPITlacTextParams();

            string ChybaExceptionMessage = string.Empty;
            string Nadpis = string.Empty;
            pHTML = string.Empty;
            string VP = Typ;
            string VP2 = VP;
            if (VP2 != null)
            {
                if (!(VP2 == "X"))
                {
                    if (VP2 == "Z")
                    {
                        if (TreningovyRezimZapnuty == true)
                        {
                            result = false;
                            return result;
                        }
                        Nadpis = $"Uzávierka SHOP č.: {Paragon_CisloDU}";
                    }
                }
                else
                {
                    Nadpis = $"Prehľadová uzávierka SHOP č.: {Paragon_CisloDU}";
                }
            }
            // The request uses output (TlacVystup)0. Its status only supplies the figures for the
            // template call below.
            Params = new PredbeznaUzavierkaPars
            {
                TlacVystup = (TlacVystup)0
            };
            try
            {
                Status = Client.PredbeznaUzavierka(Params);
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Exception ex = e;
                ChybaExceptionMessage = ex.Message;
                ProjectData.ClearProjectError();
            }
            if (!string.IsNullOrEmpty(ChybaExceptionMessage))
            {
                MBx("Tlač uzávierky zlyhala!", $"Chyba: {ChybaExceptionMessage}.", "");
                result = false;
            }
            else if (Status?.DennaUzavierka == null)
            {
                MBx("Tlač uzávierky zlyhala!", "Status Is Nothing.", "");
                result = false;
            }
            else
            {
                // Each count and sum is sent as an online/offline pair, taken from the Prihlasene
                // and Neprihlasene parts of DennaUzavierka. Sums use F2 in the invariant culture,
                // so 1234.5 becomes "1234.50". The timestamp is day.month.year with 24-hour time.
                TlacTextuSablonaParams2.TlacVystup = TlacVystup.TlacStandardna;
                TlacTextuSablonaParams2.SablonaId = "UZAV";
                TlacTextuSablonaParams2.PrintParams = new PrintParams();
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_NADPIS", Nadpis);
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_DATUM_CAS", $"{DateAndTime.Now:dd.MM.yyyy HH:mm}");
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_PD_POCET_ONLINE", Status.DennaUzavierka.PocetPrihlasene.PokladnicnyDoklad.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_PD_POCET_OFFLINE", Status.DennaUzavierka.PocetNeprihlasene.PokladnicnyDoklad.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_UF_POCET_ONLINE", Status.DennaUzavierka.PocetPrihlasene.UhradaFaktury.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_UF_POCET_OFFLINE", Status.DennaUzavierka.PocetNeprihlasene.UhradaFaktury.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VK_POCET_ONLINE", Status.DennaUzavierka.PocetPrihlasene.Vklad.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VK_POCET_OFFLINE", Status.DennaUzavierka.PocetNeprihlasene.Vklad.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VY_POCET_ONLINE", Status.DennaUzavierka.PocetPrihlasene.Vyber.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VY_POCET_OFFLINE", Status.DennaUzavierka.PocetNeprihlasene.Vyber.ToString());
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_PD_SUMA_ONLINE", Status.DennaUzavierka.SumaPrihlasene.PokladnicnyDoklad.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_PD_SUMA_OFFLINE", Status.DennaUzavierka.SumaNeprihlasene.PokladnicnyDoklad.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_UF_SUMA_ONLINE", Status.DennaUzavierka.SumaPrihlasene.UhradaFaktury.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_UF_SUMA_OFFLINE", Status.DennaUzavierka.SumaNeprihlasene.UhradaFaktury.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VK_SUMA_ONLINE", Status.DennaUzavierka.SumaPrihlasene.Vklad.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VK_SUMA_OFFLINE", Status.DennaUzavierka.SumaNeprihlasene.Vklad.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VY_SUMA_ONLINE", Status.DennaUzavierka.SumaPrihlasene.Vyber.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_VY_SUMA_OFFLINE", Status.DennaUzavierka.SumaNeprihlasene.Vyber.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_SUMA_PZ", Status.DennaUzavierka.PociatocnyZostatok.ToString("F2", CultureInfo.InvariantCulture));
                TlacTextuSablonaParams2.PrintParams.AddPrintParam("DFU_SUMA_KZ", Status.DennaUzavierka.KonecnyZostatok.ToString("F2", CultureInfo.InvariantCulture));
                // Poznamka is added only when given, so otherwise the template receives no such
                // key.
                if (!string.IsNullOrEmpty(Poznamka))
                {
                    TlacTextuSablonaParams2.PrintParams.AddPrintParam("Poznamka", Ostatne.IbaPovoleneZnaky(Poznamka));
                }
                // Reused to catch an exception from the template call.
                ChybaExceptionMessage = string.Empty;
                try
                {
                    pHTML = Client.TlacTextuSablona(TlacTextuSablonaParams2);
                }
                catch (Exception e2)
                {
                    ProjectData.SetProjectError(e2);
                    Exception ex2 = e2;
                    ChybaExceptionMessage = ex2.Message;
                    ProjectData.ClearProjectError();
                }
                // An exception leaves pHTML empty, so both message boxes appear. An empty return
                // without an exception shows only the second box.
                if (!string.IsNullOrEmpty(ChybaExceptionMessage))
                {
                    MBx("Tlač uzávierky zlyhala!", $"Chyba: {ChybaExceptionMessage}.", "");
                }
                if (string.IsNullOrEmpty(pHTML))
                {
                    MBx("Tlač uzávierky zlyhala!", "TlacTextuSablona Is Nothing.", "");
                }
                result = !string.IsNullOrEmpty(pHTML);
            }
            return result;
        }
        /// <summary>
        /// Prints free text with output (TlacVystup)2. The text passes through IbaPovoleneZnaky, a
        /// CRLF and a &lt;strih/&gt; tag are appended, and NahraditRiadiaceZnaky is set. Returns
        /// TlacTextu's result. An exception returns false with no message box, unlike the other
        /// print methods here.
        /// </summary>
        private bool PrintNonFiscalReceipt(string Text)
        {
            BramelinDrvAPITlacTextParams TlacTextuSablonaParams2 = new BramelinDrvAPITlacTextParams();
            TlacTextuSablonaParams2.TlacVystup = (TlacVystup)2;
            TlacTextuSablonaParams2.Text = $"{Ostatne.IbaPovoleneZnaky(Text)}{"\r\n"}<strih/>";
            TlacTextuSablonaParams2.NahraditRiadiaceZnaky = true;
            try
            {
                return Client.TlacTextu(TlacTextuSablonaParams2);
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Exception ex = e;
                bool result = false;
                ProjectData.ClearProjectError();
                return result;
            }
        }
    }
}
