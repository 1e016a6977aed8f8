/*
 * Reads and writes the fiscal module's day data through the shared Client driver object and the OK
 * flag, which gates almost every public method before any call goes out. One group checks the
 * journal CSV export under CestaHDD against the day's sales totals, and rebuilds that export from
 * the documents returned by VratDnesneDoklady. Another group covers settings: the VAT table, the
 * quantity precision stored in print_settings.xml, and the receipt header and footer texts. The
 * rest reports and sends unsent documents, reports and reads back the device location, loads
 * authentication data from XML, and lists the documents of today or of a past closed day. Failures
 * are caught, turned into false, zero or an empty list, and shown to the user through MBx or MBv.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using ObneDor.FiscalModul;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public partial class FM
    {
        /// <summary>
        /// Returns true only when both journal CSV files can be read, the header file has as many
        /// rows as TotalZaDenPocetPredaj reports, each row's total matches the signed sum of its
        /// item rows, and the totals together match TotalZaDenPredaj to two decimals. Fields are
        /// split on ';' and stripped of double quotes. Header rows use field 3 as the total and
        /// field 15 as the document number. Item rows use field 0 as the document number, field 1
        /// as a code and field 3 as the amount.
        /// </summary>
        public bool CSVJeKonzistentny()
        {
            var suborCsv = new FileInfo(Path.Combine(CestaHDD, "Journal\\BussinessDay.csv"));
            var polozkyCsv = new FileInfo(Path.Combine(CestaHDD, "Journal\\BussinessDayItems.csv"));
            double CelkovaTrzba = 0;
            double TrzbaVPolozkach = 0;
            double TrzbaVDoklade = 0;
            string[] Riadky = { "" };
            string[] RiadkyPolozky = { "" };
            string CisloDokladu = "";
            string CisloDokladuPolozky = "";
            string StornoPriznak = "";
            bool Chyba = false;
            if (!OK)
            {
                return false;
            }
            // Both files must exist, because each header row is matched against item rows. A
            // missing file returns false before any read is tried.
            if (!suborCsv.Exists | !polozkyCsv.Exists)
            {
                return false;
            }
            try
            {
                Riadky = File.ReadAllLines(suborCsv.FullName);
                RiadkyPolozky = File.ReadAllLines(polozkyCsv.FullName);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                Chyba = true;
                ProjectData.ClearProjectError();
            }
            if (Chyba)
            {
                return false;
            }
            // The row count is checked before any total is parsed. A file with one row more or
            // less than the day's sales count fails at once, whatever its totals are.
            if (Riadky.Length != TotalZaDenPocetPredaj())
            {
                return false;
            }
            string[] array = Riadky;
            for (int i = 0; i < array.Length; i++)
            {
                string Riadok = array[i];
                try
                {
                    // A row that has too few fields or a total that does not parse leaves the
                    // total at 0 and the number empty. That row then skips the item scan below.
                    CelkovaTrzba = Convert.ToDouble(Riadok.Split(new char[] { ';' })[3].Replace("\"", ""), CultureInfo.InvariantCulture);
                    CisloDokladu = Riadok.Split(new char[] { ';' })[15].Replace("\"", "");
                }
                catch (Exception ex3)
                {
                    ProjectData.SetProjectError(ex3);
                    var ex4 = ex3;
                    CelkovaTrzba = 0;
                    CisloDokladu = "";
                    ProjectData.ClearProjectError();
                }
                // Every item row is scanned again for each header row, so the work grows with rows
                // × items. The per-document sum starts from zero for each document that has a
                // number.
                if (!string.IsNullOrEmpty(CisloDokladu))
                {
                    TrzbaVDoklade = 0;
                    string[] array2 = RiadkyPolozky;
                    for (int j = 0; j < array2.Length; j++)
                    {
                        string Riadok2 = array2[j];
                        CisloDokladuPolozky = Riadok2.Split(new char[] { ';' })[0].Replace("\"", "");
                        StornoPriznak = Riadok2.Split(new char[] { ';' })[1].Replace("\"", "");
                        if (CisloDokladu.Equals(CisloDokladuPolozky))
                        {
                            try
                            {
                                // The first four codes add the item amount and the second four
                                // subtract it. Items with any other code match the document but
                                // leave its sum unchanged.
                                switch (StornoPriznak)
                                {
                                    case "PRI":
                                    case "PRIRV":
                                    case "PRIAV1":
                                    case "PRIA2":
                                        {
                                            TrzbaVDoklade += Convert.ToDouble(Riadok2.Split(new char[] { ';' })[3].Replace("\"", ""), CultureInfo.InvariantCulture);
                                            break;
                                        }
                                    case "PRIV":
                                    case "PRIR":
                                    case "PRIA1":
                                    case "PRIAV2":
                                        {
                                            TrzbaVDoklade -= Convert.ToDouble(Riadok2.Split(new char[] { ';' })[3].Replace("\"", ""), CultureInfo.InvariantCulture);
                                            break;
                                        }
                                }
                            }
                            catch (Exception ex5)
                            {
                                ProjectData.SetProjectError(ex5);
                                var ex6 = ex5;
                                TrzbaVDoklade += 0;
                                ProjectData.ClearProjectError();
                            }
                        }
                        // Rounding to six decimals after each item trims floating-point drift from
                        // repeated additions, so the exact comparison below can hold. For example,
                        // items of 10.00 and 0.30 give 10.3, which equals a header total of 10.30.
                        TrzbaVDoklade = Math.Round(TrzbaVDoklade, 6, MidpointRounding.AwayFromZero);
                    }
                }
                // The comparison is exact, not rounded, so a header total and its item sum must
                // agree to the sixth decimal.
                if (CelkovaTrzba != TrzbaVDoklade)
                {
                    return false;
                }
                TrzbaVPolozkach += CelkovaTrzba;
            }
            // Only here is the day's total compared with rounding to two places. Small differences
            // in the third decimal or beyond do not fail this step.
            if (Ostatne.Round(TrzbaVPolozkach, 2) != Ostatne.Round(TotalZaDenPredaj(), 2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the journal export from the receipts of the last business day. If those
        /// receipts cannot be fetched, nothing is cleared and the method returns false.
        /// </summary>
        public bool UlozDokladyPoslednehoObchodnehoDnaDoCsv()
        {
            List<BinaryJournalItem> Paragony = null;
            if (!VratParagonyPoslednehoObchodnehoDna(ref Paragony))
            {
                return false;
            }
            // CreateDirectory does nothing when the folder already exists. This makes sure the
            // Journal folder is there before the export is cleared and written again.
            Directory.CreateDirectory(Path.Combine(CestaHDD, "Journal"));
            CSVVymaz();
            // Each receipt goes to CSVPridajBlocek as the records it reads: its number as the key (BFR) and
            // as RN, the date (RDT), the total (RT) and one item row of the total (PRIA 2), which
            // CSVJeKonzistentny adds up.
            foreach (BinaryJournalItem p in Paragony)
            {
                // The total is formatted with two decimals and a point as separator, whatever the
                // current culture is. For example, 12.5 becomes "12.50", and the same text is used
                // for both RT amounts and the PRIA amount.
                string Suma = p.Sumar.ToString("F2", CultureInfo.InvariantCulture);
                // Records are joined with a NUL character and their fields with tabs. The date is
                // written as ddMMyyyy and the time as HHmmss, so 5 March 2021 14:07:09 gives
                // "05032021" and "140709".
                CSVPridajBlocek(string.Join("\0", "BFR\t\t\t\t" + p.Cislo, "RN\t" + p.Cislo, $"RDT\t{p.DatumCas:ddMMyyyy}\t{p.DatumCas:HHmmss}", $"RT\t{Suma}\t\t{Suma}", $"PRIA\t2\t{p.ID}\t{Suma}\t0"));
            }
            return true;
        }

        /// <summary>
        /// The list is created before any check, so a caller never gets null back, even when the
        /// method returns false.
        /// </summary>
        public bool VratParagonyPoslednehoObchodnehoDna(ref List<BinaryJournalItem> Paragony)
        {
            Paragony = new List<BinaryJournalItem>();
            List<DokladItem> Doklady = null;
            if (!OK || !VratDnesneDoklady(ref Doklady))
            {
                return false;
            }
            // All of the day's documents: their type (the stamp's receipt type) is a hidden string here
            foreach (DokladItem d in Doklady)
            {
                // Both Sumar and SumarHruby take the same document sum. Every entry gets the same
                // CisloDU value, Paragon_CisloDU.
                Paragony.Add(new BinaryJournalItem { DatumCas = d.Datum, Cislo = d.Cislo, CisloDU = Paragon_CisloDU, Sumar = d.Suma, SumarHruby = d.Suma, ID = d.ID });
            }
            return true;
        }

        /// <summary>
        /// Returns true without using its arguments.
        /// </summary>
        public bool FiServUlozNastavenie(int Com, int Tcp, string Typ)
        {
            return true;
        }

        /// <summary>
        /// Changing the VAT rates is refused while a day is open: the user is told to run the daily
        /// closing first. Otherwise the result of SetVatTable is returned.
        /// </summary>
        public bool DPH_Nastavit(double Dan_A, double Dan_B, double Dan_C)
        {
            if (!OK)
            {
                return false;
            }
            if (DayOpened())
            {
                MBv("Pred zmenou výšky DPH hladín je potrebné spustiť dennú uzávierku!", "", "");
                return false;
            }
            return SetVatTable(Dan_A, Dan_B, Dan_C);
        }

        /// <summary>
        /// Returns the OK state and does not use Zapnut.
        /// </summary>
        public bool PlatcaDaneNastavit(bool Zapnut)
        {
            if (!OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true on both paths, whatever the OK state is.
        /// </summary>
        public bool PlatcaDane()
        {
            if (!OK)
            {
                return true;
            }
            bool retval = true;
            return retval;
        }

        public bool PlatcaDaneNastavitServis(bool Zapnut)
        {
            if (!OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks the user for the quantity decimal count and writes it into print_settings.xml. It
        /// then asks the driver to reload the templates with the checksum recalculated. The value
        /// passed in is only the default shown in the input box, and the typed value replaces it.
        /// </summary>
        public bool FormatMnozstvaNastavit(int pPocetDesatin)
        {
            if (!OK)
            {
                return false;
            }
            string NovyPocet = Interaction.InputBox("Nastavenie počtu desatinných miest pre množstvo:", Nazov, pPocetDesatin.ToString());
            // An empty answer, or one that differs from what Ostatne.IbaCisla returns for it, is
            // rejected before Convert.ToInt32 can fail on it.
            if (string.IsNullOrEmpty(NovyPocet) | (NovyPocet ?? "") != (Ostatne.IbaCisla(NovyPocet) ?? ""))
            {
                MBx("Formát množstva nie je možné zmeniť!", "Chybne zadaný údaj.", "");
                return false;
            }
            pPocetDesatin = Convert.ToInt32(NovyPocet);
            // Only 1 to 4 decimals are accepted. For example, "0" or "5" shows the error and
            // nothing is written.
            if (pPocetDesatin < 1 | pPocetDesatin > 4)
            {
                MBx("Formát množstva nie je možné zmeniť!", "Chybne zadaný údaj.", "");
                return false;
            }
            // When Config.PrintTemplatesPath is null, the PrintDefinitions folder next to the
            // application is used.
            string Sablony = Config.PrintTemplatesPath ?? Path.Combine(My.MyProject.Application.Info.DirectoryPath, "PrintDefinitions");
            var soubor = new FileInfo(Path.Combine(Sablony, "print_settings.xml"));
            if (!soubor.Exists)
            {
                MBx("Formát množstva nie je možné zmeniť!", $"Neexistuje súbor: \"{soubor.FullName}!\"", "");
                return false;
            }
            string Obsah = Ostatne.FileToStr(soubor.FullName);
            string Text1 = VratTag(Obsah, "QuantityPrecision");
            if (string.IsNullOrEmpty(Text1))
            {
                MBx("Formát množstva nie je možné zmeniť!", "Nenájdený reťazec: \"QuantityPrecision\"!", "");
                return false;
            }
            // The old attribute text is rebuilt exactly, so Replace changes every occurrence of
            // QuantityPrecision="old". For example, QuantityPrecision="2" becomes
            // QuantityPrecision="3".
            string hladam = $"QuantityPrecision=\"{Text1}\"";
            string nahrad = $"QuantityPrecision=\"{pPocetDesatin}\"";
            Obsah = Obsah.Replace(hladam, nahrad);
            if (!Ostatne.StrToFileUTF8(Obsah, soubor.FullName))
            {
                MBx("Formát množstva nie je možné zmeniť!", $"Nie je možné uložiť súbor: \"{soubor.FullName}!\"", "");
                return false;
            }
            var Params = new BramelinDrvAPI.InicializaciaSablonParams
            {
                PrepocitatKontrolySucet = true
            };
            // The file is already saved when templates are reloaded. A status that is not OK is
            // shown, but the method still returns true.
            var status = Client.InicializaciaSablon(Params);
            if (status is null)
            {
                MBx("Formát množstva nie je možné zmeniť!", "Status Is Nothing.", "");
                return false;
            }
            if (!status.OK)
            {
                MBx("Formát množstva nie je možné zmeniť!", status.Message, "");
            }
            return true;
        }

        /// <summary>
        /// Returns the text between the first two double quotes after the first occurrence of pTag.
        /// For input like QuantityPrecision="3", the first quote follows the '=' and the result is
        /// "3". If the tag or either quote is missing, an empty string is returned.
        /// </summary>
        private string VratTag(string pObsah, string pTag)
        {
            int pozicia1 = pObsah.IndexOf(pTag);
            if (pozicia1 == -1)
            {
                return string.Empty;
            }
            // The search starts one character after the tag start, so it finds the first quote
            // anywhere after it, not only right after the '=' sign.
            int pozicia2 = pObsah.IndexOf("\"", pozicia1 + 1);
            if (pozicia2 == -1)
            {
                return string.Empty;
            }
            int pozicia3 = pObsah.IndexOf("\"", pozicia2 + 1);
            if (pozicia3 == -1)
            {
                return string.Empty;
            }
            return pObsah.Substring(pozicia2 + 1, pozicia3 - pozicia2 - 1);
        }

        /// <summary>
        /// Runs the shared text editor on the header file, then reloads the cached header so later
        /// printing uses the edited text.
        /// </summary>
        public void NastavParagonTextHlavicka()
        {
            if (!OK)
            {
                return;
            }
            NastavParagonTextCore(FM.SuborParagonHeader, "Textová hlavička");
            _ParagonTextHeader = VratParagonTextHeader();
        }

        /// <summary>
        /// Same order as for the header: edit the footer file first, then refresh the cached
        /// footer.
        /// </summary>
        public void NastavParagonTextPaticka()
        {
            if (!OK)
            {
                return;
            }
            NastavParagonTextCore(FM.SuborParagonFooter, "Textová pätička");
            _ParagonTextFooter = VratParagonTextFooter();
        }

        /// <summary>
        /// Turns a two-letter document type code into a Slovak word. Unknown codes come back
        /// unchanged, and a null code comes back as null, because the switch uses an empty string
        /// in its place.
        /// </summary>
        private string VratTypDokladuSlovom(string pTyp)
        {
            string retval = pTyp;
            string typ = pTyp;
            switch (typ ?? "")
            {
                case "PD":
                    {
                        retval = "Bloček";
                        break;
                    }
                case "UF":
                    {
                        retval = "Úhrada faktúry";
                        break;
                    }
                case "VK":
                    {
                        retval = "Vklad hotovosti";
                        break;
                    }
                case "VY":
                    {
                        retval = "Výber hotovosti";
                        break;
                    }
                case "ND":
                    {
                        retval = "Neplatný doklad";
                        break;
                    }
            }
            return retval;
        }

        /// <summary>
        /// Returns 0 when OK is false, when the report call throws, or when the report or its
        /// document array is null. Otherwise it returns the number of unsent documents.
        /// </summary>
        public int VratNeodoslaneDokladyPocet()
        {
            if (!OK)
            {
                return 0;
            }
            BramelinDrvAPI.ReportNeodoslaneStatus status;
            try
            {
                status = Client.ReportNeodoslanych();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                status = null;
                ProjectData.ClearProjectError();
            }
            if (status?.NeodoslaneDokaldy is null)
            {
                return 0;
            }
            return status.NeodoslaneDokaldy.Count();
        }

        /// <summary>
        /// Returns false when OK is false or the report cannot be fetched, always leaving the list
        /// non-null. A report without a document array counts as success with an empty list.
        /// </summary>
        public bool VratNeodoslaneDoklady(ref List<NeodoslanyDokladItem> pDoklady)
        {
            pDoklady = new List<NeodoslanyDokladItem>();
            if (!OK)
            {
                return false;
            }
            BramelinDrvAPI.ReportNeodoslaneStatus status;
            NeodoslanyDokladItem doklad;
            try
            {
                status = Client.ReportNeodoslanych();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                status = null;
                ProjectData.ClearProjectError();
            }
            if (status is null)
            {
                return false;
            }
            var NeodoslaneDoklady = status.NeodoslaneDokaldy;
            if (NeodoslaneDoklady is null)
            {
                return true;
            }
            for (int i = 0; i < NeodoslaneDoklady.Length; i++)
            {
                var pol = NeodoslaneDoklady[i];
                doklad = new NeodoslanyDokladItem();
                doklad.Datum = pol.DatumVytvorenia;
                doklad.Cislo = pol.CisloDokladu;
                // The sum goes through decimal and is rounded half away from zero to two places.
                // For example, 12.345 becomes 12.35.
                doklad.Suma = Math.Round(Convert.ToDecimal(pol.Suma), 2, MidpointRounding.AwayFromZero);
                doklad.Typ = VratTypDokladuSlovom(pol.Typ);
                pDoklady.Add(doklad);
            }
            return true;
        }

        /// <summary>
        /// Asks the driver to send all unsent documents with the module timeout. It gathers the
        /// warning and error lines of every returned status and shows warnings with MBv and errors
        /// with MBx. It returns true only when no status has a warning or an error, so warnings
        /// alone also give false.
        /// </summary>
        public bool OdosliVsetky()
        {
            if (!OK)
            {
                return false;
            }
            var Params = new BramelinDrvAPI.BramelinDrvAPIOdosliNeodoslaneParams();
            Params.Timeout = TimeOut;
            BramelinDrvAPI.BramelinDrvAPISendStatus[] result = null;
            string stext = string.Empty;
            string sWarnings = string.Empty;
            string sErrors = string.Empty;
            try
            {
                result = Client.OdosliNeodoslane(Params);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                stext = ex2.Message;
                ProjectData.ClearProjectError();
            }
            // A thrown exception is known here only by its message text, so the user sees the
            // message and the method returns false.
            if (!string.IsNullOrEmpty(stext))
            {
                MBx("Odoslanie všetkých dokladov zlyhalo!", $"Chyba: {stext}.", "");
                return false;
            }
            if (result is null)
            {
                MBx("Odoslanie všetkých dokladov zlyhalo!", "Status Is Nothing.", "");
                return false;
            }
            var Vysledky = result;
            for (int i = 0; i < Vysledky.Length; i++)
            {
                var status = Vysledky[i];
                if (status.WarningCode != 0)
                {
                    sWarnings += $"WarningCode: {status.WarningCode}, Message: {status.Message}{Constants.vbCrLf}";
                }
                if (status.ErrorCode != 0)
                {
                    sErrors += $"ErrorCode: {status.ErrorCode}, Message: {status.Message}{Constants.vbCrLf}";
                }
            }
            // The CR and LF characters appended after each line are trimmed, so the last message
            // has no trailing line break.
            sWarnings = sWarnings.Trim(Constants.vbCrLf.ToCharArray());
            sErrors = sErrors.Trim(Constants.vbCrLf.ToCharArray());
            if (!string.IsNullOrEmpty(sWarnings))
            {
                MBv("Odoslanie všetkých dokladov zlyhalo!", sWarnings, "");
            }
            if (!string.IsNullOrEmpty(sErrors))
            {
                MBx("Odoslanie všetkých dokladov zlyhalo!", sErrors, "");
            }
            return string.IsNullOrEmpty(sWarnings) && string.IsNullOrEmpty(sErrors);
        }

        /// <summary>
        /// Sends the last unsent document and returns its receipt number through pCislo. A thrown
        /// exception gives false with an empty number.
        /// </summary>
        public bool OdosliPosledny(ref string pCislo)
        {
            pCislo = string.Empty;
            if (!OK)
            {
                return false;
            }
            var Params = new BramelinDrvAPI.BramelinDrvAPIOdosliNeodoslaneParams();
            Params.Timeout = TimeOut;
            BramelinDrvAPI.BramelinDrvAPISendStatus result = null;
            string stext = string.Empty;
            try
            {
                result = Client.OdosliPoslNeodoslany(Params);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                stext = ex2.Message;
                ProjectData.ClearProjectError();
            }
            if (!string.IsNullOrEmpty(stext))
            {
                return false;
            }
            // A null result counts as success and leaves pCislo empty.
            if (result is null)
            {
                return true;
            }
            // The receipt number is set even when the error code makes the method return false.
            pCislo = result.ReceiptNumber;
            return result.ErrorCode == 0;
        }

        /// <summary>
        /// Returns the OK state and sends or prints nothing.
        /// </summary>
        public bool TlacNeodoslaneDoklady()
        {
            if (!OK)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// pTyp picks the kind of location sent: 1 sends the address fields, 2 sends the GPS
        /// coordinates, and 3 sends the free text in pEc. Any other value sends only
        /// PovolUNemobilnej set to false.
        /// </summary>
        public bool HlaseniePolohy(
            int pTyp,
            string pAdresaUlica,
            string pAdresaSupisne,
            string pAdresaOrientacne,
            string pAdresaMesto,
            string pAdresaPSC,
            float pGpsLatitude,
            float pGpsLongitude,
            string pEc
        )
        {
            if (!OK)
            {
                return false;
            }
            var Params = new BramelinDrvAPI.HlaseniePolohyParams();
            Params.PovolUNemobilnej = false;
            int typ = pTyp;
            switch (typ)
            {
                case 1:
                    {
                        var params2 = new BramelinDrvAPI.HlaseniePolohyAdresa();
                        // Trim runs outside the try block, so the address strings for type 1, and
                        // pEc for type 3, must not be null.
                        params2.Ulica = pAdresaUlica.Trim();
                        params2.CisloSupisne = pAdresaSupisne.Trim();
                        params2.CisloOrientacne = pAdresaOrientacne.Trim();
                        params2.Mesto = pAdresaMesto.Trim();
                        params2.PSC = pAdresaPSC.Trim();
                        Params.Adresa = params2;
                        break;
                    }
                case 2:
                    {
                        Params.Lat = pGpsLatitude;
                        Params.Lon = pGpsLongitude;
                        break;
                    }
                case 3:
                    {
                        Params.PopisPolohy = pEc.Trim();
                        break;
                    }
            }
            BramelinDrvAPI.BramelinDrvAPISendStatus result = null;
            string stext = string.Empty;
            try
            {
                result = Client.HlaseniePolohy(Params);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                stext = ex2.Message;
                ProjectData.ClearProjectError();
            }
            if (!string.IsNullOrEmpty(stext))
            {
                MBx("Hlásenie polohy zlyhalo!", $"Chyba: {stext}.", "");
                return false;
            }
            if (result is null)
            {
                MBx("Hlásenie polohy zlyhalo!", "Status Is Nothing.", "");
                return false;
            }
            // A warning is shown but does not decide the result. Only a zero error code makes the
            // method return true.
            if (result.WarningCode != 0)
            {
                MBv("Hlásenie polohy zlyhalo!", $"WarningCode: {result.WarningCode}, Message: {result.Message}", "");
            }
            if (result.ErrorCode != 0)
            {
                MBx("Hlásenie polohy zlyhalo!", $"ErrorCode: {result.ErrorCode}, Message: {result.Message}", "");
            }
            return result.ErrorCode == 0;
        }

        /// <summary>
        /// Every ref output is reset before the driver call, so each failure path leaves zeros and
        /// empty strings. The stored location is read in a fixed order of preference: address
        /// first, then GPS, then the text description. This method does not check OK.
        /// </summary>
        public bool PoslednaPoloha(ref int pTyp, ref string pAdresaUlica, ref string pAdresaSupisne, ref string pAdresaOrientacne, ref string pAdresaMesto, ref string pAdresaPSC, ref float pGpsLatitude, ref float pGpsLongitude, ref string pEc)
        {
            BramelinDrvAPI.HlaseniePolohyParams parametre = null;
            string stext = string.Empty;
            pTyp = 0;
            pAdresaUlica = string.Empty;
            pAdresaSupisne = string.Empty;
            pAdresaOrientacne = string.Empty;
            pAdresaMesto = string.Empty;
            pAdresaPSC = string.Empty;
            pGpsLatitude = 0f;
            pGpsLongitude = 0f;
            pEc = string.Empty;
            try
            {
                parametre = Client.DajPoslednuPolohu();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                stext = ex2.Message;
                ProjectData.ClearProjectError();
            }
            if (!string.IsNullOrEmpty(stext))
            {
                MBx("Zistenie poslednej hlásenej polohy zlyhalo!", $"Chyba: {stext}.", "");
                return false;
            }
            if (parametre is null)
            {
                MBx("Zistenie poslednej hlásenej polohy zlyhalo!", "Status Is Nothing.", "");
                return false;
            }
            if (parametre.Adresa is object)
            {
                pTyp = 1;
                pAdresaUlica = parametre.Adresa.Ulica;
                pAdresaSupisne = parametre.Adresa.CisloSupisne;
                pAdresaOrientacne = parametre.Adresa.CisloOrientacne;
                pAdresaMesto = parametre.Adresa.Mesto;
                pAdresaPSC = parametre.Adresa.PSC;
                return true;
            }
            else if (parametre.Lat * parametre.Lon != 0f)
            {
                pTyp = 2;
                pGpsLatitude = parametre.Lat;
                pGpsLongitude = parametre.Lon;
                return true;
            }
            else if (!string.IsNullOrEmpty(parametre.PopisPolohy))
            {
                pTyp = 3;
                pEc = parametre.PopisPolohy;
                return true;
            }
            // A stored location with no address, with a zero coordinate and with no description
            // gives false and pTyp 0.
            return false;
        }

        /// <summary>
        /// Wraps PoslednaPoloha and turns its result into a type label and one line of text. The
        /// label stays "Neznámy typ" and the text stays empty when no location is found.
        /// </summary>
        public bool PoslednaPolohaString(ref string pTyp, ref string pText)
        {
            int typ = 0;
            string ulica = string.Empty;
            string supisne = string.Empty;
            string orientacne = string.Empty;
            string mesto = string.Empty;
            string psc = string.Empty;
            float gpsLatitude = 0f;
            float gpsLongitude = 0f;
            string ec = string.Empty;
            pTyp = "Neznámy typ";
            pText = string.Empty;
            bool retval = PoslednaPoloha(ref typ, ref ulica, ref supisne, ref orientacne, ref mesto, ref psc, ref gpsLatitude, ref gpsLongitude, ref ec);
            if (retval)
            {
                switch (typ)
                {
                    case 1:
                        {
                            pTyp = "Adresa";
                            // The address parts are joined with single spaces, so an empty part
                            // leaves two spaces next to each other.
                            pText = $"{ulica} {supisne} {orientacne} {mesto} {psc}";
                            break;
                        }
                    case 2:
                        {
                            pTyp = "GPS";
                            // Coordinates are printed with the invariant culture, so they always
                            // use a decimal point, as in 48.1.
                            pText = $"Latitude: {gpsLatitude.ToString(CultureInfo.InvariantCulture)}, Longitude: {gpsLongitude.ToString(CultureInfo.InvariantCulture)}";
                            break;
                        }
                    case 3:
                        {
                            pTyp = "EČ vozidla";
                            pText = ec;
                            break;
                        }
                }
            }
            return retval;
        }

        /// <summary>
        /// Loads authentication data from an XML export only when the alias inside it equals this
        /// device's DKP. Errors return false, while a warning is shown but the method still returns
        /// true. This method does not check OK.
        /// </summary>
        public bool NahrajAU(string pCestaXML, string pHeslo)
        {
            BramelinDrvAPI.BramelinDrvAPIInitResult result = null;
            string stext = string.Empty;
            string export = Ostatne.FileToStr(pCestaXML);
            // An unreadable or empty file returns false without any message.
            if (string.IsNullOrEmpty(export))
            {
                return false;
            }
            string _start = "<eu:CertificateAlias>";
            string _end = "</eu:CertificateAlias>";
            int start = export.IndexOf(_start);
            int end = export.IndexOf(_end);
            string vsebina = string.Empty;
            // The alias is taken only when both tags are found with the start tag after position
            // 0. If neither tag is found, the product (-1)·(-1) is 1. start then becomes -1 plus
            // the tag length, which is not before end, so the alias stays empty.
            if (start * end > 0)
            {
                start += _start.Length;
                if (end > start)
                {
                    vsebina = export.Substring(start, end - start);
                }
            }
            // Null is treated as an empty string on both sides. An empty alias therefore matches
            // only when DKP is empty or null.
            if ((vsebina ?? "") != (DKP ?? ""))
            {
                MBx("Autentifikačné údaje sú určené pre iné DKP!", $"DKP v CHDÚ: \"{DKP}\".", $"DKP v XML súbore: \"{vsebina}\".");
                return false;
            }
            try
            {
                result = Client.NahrajAU(export, pHeslo);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                stext = ex2.Message;
                ProjectData.ClearProjectError();
            }
            if (result is null)
            {
                MBx("Nahratie nových autentifikačných údajov bolo neúspešné!", "Status Is Nothing.", "");
                return false;
            }
            if (!string.IsNullOrEmpty(stext))
            {
                MBx("Nahratie nových autentifikačných údajov bolo neúspešné! (Exception)", stext, "");
                return false;
            }
            if (result.ErrorCode != 0)
            {
                MBx("Nahratie nových autentifikačných údajov skončilo s chybou!", $"ErrorCode: {result.ErrorCode}, Message: {result.Message}", "");
                return false;
            }
            if (result.WarningCode != 0)
            {
                MBv("Nahratie nových autentifikačných údajov skončilo s varovaním!", $"WarningCode: {result.WarningCode}, Message: {result.Message}", "");
            }
            return true;
        }

        /// <summary>
        /// Builds today's documents by stepping from the device's last document number down to 1.
        /// It skips numbers that VratDokladInfo returns no data for and stops at the first document
        /// dated before today. For example, with last number 57, documents 57 to 50 dated today and
        /// 49 dated yesterday, the list ends up as 50 to 57 in ascending order.
        /// </summary>
        public bool VratDnesneDoklady(ref List<DokladItem> pDoklady)
        {
            pDoklady = new List<DokladItem>();
            if (!OK)
            {
                return false;
            }
            BramelinDrvAPI.BramelinInfoStatus status;
            try
            {
                status = Client.BramelinInfo();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                status = null;
                ProjectData.ClearProjectError();
            }
            if (status is null)
            {
                return false;
            }
            DokladItem di;
            // When the last document number is 0 or less, the loop does not run and the result is
            // an empty list with true.
            for (int i = status.PosledneCisloDokladu, loopTo = 1; i >= loopTo; i += -1)
            {
                di = VratDokladInfo(DateAndTime.Now.Date, i);
                if (di is object)
                {
                    if (DateTime.Compare(di.Datum, DateAndTime.Now.Date) < 0)
                    {
                        break;
                    }
                    pDoklady.Add(di);
                }
            }
            // Documents are collected from newest to oldest and reversed here, so callers get them
            // in ascending order.
            pDoklady.Reverse();
            return true;
        }

        /// <summary>
        /// Today's date is handed to VratDnesneDoklady, because a day that is still open has no
        /// closing to read from. Any other date is resolved through its daily closing.
        /// </summary>
        public bool VratZaDatumDoklady(ref List<DokladItem> pDoklady, DateTime pDatum)
        {
            if (DateTime.Compare(pDatum.Date, DateAndTime.Now.Date) == 0)
            {
                return VratDnesneDoklady(ref pDoklady);
            }
            pDoklady = new List<DokladItem>();
            if (!OK)
            {
                return false;
            }
            // The closing query covers the day before through the day after the asked date. The
            // loop below then keeps only the first closing whose date equals it.
            var dnya = new BramelinDrvAPI.DennaUzavierkaPars();
            dnya.DatumOd = pDatum.Date.AddDays(-1d);
            dnya.DatumDo = pDatum.Date.AddDays(1d);
            BramelinDrvAPI.DennaUzavierkaStatus uzavierky;
            try
            {
                uzavierky = Client.DennaUzavierka(dnya);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ex2 = ex;
                uzavierky = null;
                ProjectData.ClearProjectError();
            }
            if (uzavierky?.DenneUzavierky is null)
            {
                return false;
            }
            BramelinDrvAPI.DennaUzavierka uzavierka = null;
            var vsetkyUzavierky = uzavierky.DenneUzavierky;
            for (int i = 0; i < vsetkyUzavierky.Length; i++)
            {
                var uzv = vsetkyUzavierky[i];
                if (DateTime.Compare(uzv.DatumUzavierky.Date, pDatum.Date) == 0)
                {
                    uzavierka = uzv;
                    break;
                }
            }
            // A day without a closing counts as success with an empty list.
            if (uzavierka is null)
            {
                return true;
            }
            int CisloPrvy = VratCisloDokladuChduBlok(uzavierka.PrvyBlok, uzavierka.PoslednyBlok);
            int CisloPoslednyref = VratCisloDokladuChduBlok(uzavierka.PoslednyBlok, uzavierka.PrvyBlok);
            // If either boundary document number resolves to 0, the method fails instead of
            // listing a partial range.
            if (CisloPrvy == 0 | CisloPoslednyref == 0)
            {
                return false;
            }
            DokladItem di;
            int start = CisloPrvy;
            int end = CisloPoslednyref;
            // Both boundaries are included. Numbers for which VratDokladInfo returns nothing are
            // skipped, and when the first number is greater than the last, the list stays empty.
            for (int i = start, loopTo1 = end; i <= loopTo1; i++)
            {
                di = VratDokladInfo(pDatum, i);
                if (di is object)
                {
                    pDoklady.Add(di);
                }
            }
            return true;
        }
    }
}
