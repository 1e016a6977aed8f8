/*
 * Turns fiscal printer output into files under the CestaHDD root and works out the numbers for the
 * next documents. Receipt text, as NUL-separated records of tab-separated fields, is parsed into
 * one header line appended to BussinessDay.csv and item lines appended to BussinessDayItems.csv.
 * Printed documents are saved as UTF-8 HTML in a year/month/day folder tree. The next receipt
 * number comes from the driver's last-document status, and the next closing number comes from
 * DU.txt, which ZapisBuduce_CisloDU advances. The constructor adds a trailing backslash to
 * CestaHDD, and the HTML path formats depend on it because they concatenate the root without a
 * separator.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using BramelinDrvAPI;
using System.Management;
using System.Windows.Forms;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public partial class FM
    {
        #region "Stara verzia, funkcny CSV export v horiznotalnom trhacku"

        /// <summary>
        /// Builds the CSV output in one pass over the records, collecting totals and item lines,
        /// and writes both files only at the end. The item branches have no try/catch, so a missing
        /// or unparsable item field throws out of the method and neither file is appended for that
        /// receipt.
        /// </summary>
        private void CSVPridajBlocek(string Obsah)
        {

            // Both journals sit in the Journal subfolder of CestaHDD, and CSVVymaz uses the same
            // two names.
            FileInfo CSVSubor = new FileInfo(Path.Combine(CestaHDD, "Journal\\" + "BussinessDay.csv"));
            FileInfo CSVSuborPolozky = new FileInfo(Path.Combine(CestaHDD, "Journal\\" + "BussinessDayItems.csv"));

            string Text = "";
            string TextPolozky = "";
            string PoznamkaBlok = "";
            // Every total starts at 0.0, so a receipt without RT or VGS records still writes a
            // complete header line with zeros in those columns.
            var Suma = 0.0;
            var DPHSuma = 0.0;
            var DPH00 = 0.0;
            var DPH00Suma = 0.0;
            var DPH00SumaDPH = 0.0;
            var DPH10 = 0.0;
            var DPH10Suma = 0.0;
            var DPH10SumaDPH = 0.0;
            var DPH20 = 0.0;
            var DPH20Suma = 0.0;
            var DPH20SumaDPH = 0.0;
            var DPHSuma0419 = 0.0;

            // Used when the receipt has no RDT record or its date or time cannot be parsed.
            DateTime DatumCasParagonuRn = DateAndTime.Now;
            int CisloBlokuRN = 0;

            // Records are split on NUL, and each record's tab-separated field 0 selects its kind.
            // Keywords are compared upper-cased, so their case in the input does not matter.
            foreach (var Riadok in Obsah.Split('\0')) {
                // Journal
                switch (CSVPridajBlocekRiadokParameterUpper(Riadok, 0)) {
                    // Field 4 of this record becomes the note that starts every later item line
                    // and ends the header line. A later record of the same kind overwrites it for
                    // the items that follow.
                    case "BFR": {
                            PoznamkaBlok = CSVPridajBlocekRiadokParameterUpper(Riadok, 4);
                            break;
                        }

                    // Field 1 picks one of three rate groups. Fields 6, 5 and 4 are parsed with
                    // the invariant culture into that group's three values, and any parse or index
                    // failure sets all three to zero. If a group number repeats, the last record
                    // wins.
                    case "VGS": {
                            switch (CSVPridajBlocekRiadokParameterUpper(Riadok, 1)) {
                                case "1": {
                                        try {
                                            DPH00 = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 6), System.Globalization.CultureInfo.InvariantCulture);
                                            DPH00Suma = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 5), System.Globalization.CultureInfo.InvariantCulture);
                                            DPH00SumaDPH = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 4), System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch (Exception sTordelixBrameLin_Err1) {
                                            DPH00 = 0;
                                            DPH00Suma = 0;
                                            DPH00SumaDPH = 0;
                                        }

                                        break;
                                    }
                                case "2": {
                                        try {
                                            DPH10 = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 6), System.Globalization.CultureInfo.InvariantCulture);
                                            DPH10Suma = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 5), System.Globalization.CultureInfo.InvariantCulture);
                                            DPH10SumaDPH = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 4), System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch (Exception sTordelixBrameLin_Err2) {
                                            DPH10 = 0;
                                            DPH10Suma = 0;
                                            DPH10SumaDPH = 0;
                                        }

                                        break;
                                    }
                                case "3": {
                                        try {
                                            DPH20 = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 6), System.Globalization.CultureInfo.InvariantCulture);
                                            DPH20Suma = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 5), System.Globalization.CultureInfo.InvariantCulture);
                                            DPH20SumaDPH = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 4), System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch (Exception sTordelixBrameLin_Err3) {
                                            DPH20 = 0;
                                            DPH20Suma = 0;
                                            DPH20SumaDPH = 0;
                                        }

                                        break;
                                    }

                                // For any other group number, only field 4 is kept, in
                                // DPHSuma0419, and a later such record overwrites an earlier one.
                                default: {
                                        try {
                                            DPHSuma0419 = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 4), System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                        catch (Exception sTordelixBrameLin_Err4) {
                                            DPHSuma0419 = 0;
                                        }

                                        break;
                                    }
                            }

                            break;
                        }

                    // Field 1 is stored in Suma and field 3 in DPHSuma. If either fails to parse,
                    // both are zeroed together.
                    case "RT": {
                            try {
                                Suma = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 1), System.Globalization.CultureInfo.InvariantCulture);
                                DPHSuma = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 3), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch (Exception sTordelixBrameLin_Err7) {
                                Suma = 0;
                                DPHSuma = 0;
                            }

                            break;
                        }

                    // Field 1 holds the date as two-digit day, two-digit month and four-digit
                    // year, and field 2 holds the time as HHmmss. Substrings at 4, 2 and 0 give
                    // the year, month and day, and substrings at 0, 2 and 4 give the hours,
                    // minutes and seconds.
                    case "RDT": {
                            string Datum = CSVPridajBlocekRiadokParameterUpper(Riadok, 1);
                            string Cas = CSVPridajBlocekRiadokParameterUpper(Riadok, 2);
                            try {
                                DatumCasParagonuRn = new DateTime(Convert.ToInt32(Datum.Substring(0 + 4, 4)), Convert.ToInt32(Datum.Substring(0 + 2, 2)), Convert.ToInt32(Datum.Substring(0 + 0, 2)), Convert.ToInt32(Cas.Substring(0 + 0, 2)), Convert.ToInt32(Cas.Substring(0 + 2, 2)), Convert.ToInt32(Cas.Substring(0 + 4, 2)));
                            }
                            catch (Exception sTordelixBrameLin_Err9) {
                                DatumCasParagonuRn = DateAndTime.Now;
                            }

                            break;
                        }

                    // A non-numeric receipt number is written to the header as 0.
                    case "RN": {
                            try {
                                CisloBlokuRN = Convert.ToInt32(CSVPridajBlocekRiadokParameterUpper(Riadok, 1), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch (Exception sTordelixBrameLin_Err10) {
                                CisloBlokuRN = 0;
                            }

                            break;
                        }

                    // All four item keywords share one column layout, so one line goes to the
                    // items file per record.
                    case "PRI":
                    case "PRIV":
                    case "PRIR":
                    case "PRIRV": {
                            // Tranzakcia
                            // Zaznam
                            // Nazov
                            // Mnozstvo
                            // Cena
                            // Sadzba
                            string PoznamkaBlokValue = PoznamkaBlok;
                            // Field 0 is the record keyword itself, so the second item column
                            // holds values such as PRI or PRIRV, upper-cased.
                            string EANICValue = CSVPridajBlocekRiadokParameterUpper(Riadok, 0);
                            // The name is read without upper-casing so its original case reaches
                            // the CSV.
                            string NazovValue = CSVPridajBlocekRiadokParameter(Riadok, 1);
                            // Quantity, price and the last amount are parsed with the invariant
                            // culture, so the input must use a dot as the decimal separator. The
                            // rate in field 4 is parsed with Convert.ToInt32 and must be a whole
                            // number.
                            double MnozstvoValue = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 2), System.Globalization.CultureInfo.InvariantCulture);
                            double CenaValue = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 3), System.Globalization.CultureInfo.InvariantCulture);
                            int SadzbaValue = Convert.ToInt32(CSVPridajBlocekRiadokParameterUpper(Riadok, 4));
                            double CenaSDPHValue = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 5), System.Globalization.CultureInfo.InvariantCulture);

                            // Each value is wrapped in quotes and followed by a semicolon, and the
                            // last column has no trailing separator. Quotes inside a value are not
                            // escaped.
                            TextPolozky += string.Format("\"{0}\";", PoznamkaBlokValue);
                            TextPolozky += string.Format("\"{0}\";", EANICValue);
                            TextPolozky += string.Format("\"{0}\";", NazovValue);
                            TextPolozky += string.Format("\"{0}\";", MnozstvoValue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                            TextPolozky += string.Format("\"{0}\";", CenaValue.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
                            TextPolozky += string.Format("\"{0}\";", SadzbaValue);
                            TextPolozky += string.Format("\"{0}\"", CenaSDPHValue.ToString("F4", System.Globalization.CultureInfo.InvariantCulture));
                            TextPolozky += "\r\n";
                            break;
                        }

                    // For these two record kinds, field 1 is joined to the keyword to form the
                    // second column, the name moves to field 2, and no quantity field is read.
                    case "PRIA":
                    case "PRIAV": {
                            // Tranzakcia
                            // Zaznam
                            // Nazov
                            // Cena
                            // Sadzba
                            string PoznamkaBlokValue = PoznamkaBlok;
                            string EANICValue = CSVPridajBlocekRiadokParameterUpper(Riadok, 0) + CSVPridajBlocekRiadokParameterUpper(Riadok, 1);
                            string NazovValue = CSVPridajBlocekRiadokParameter(Riadok, 2);
                            double CenaValue = Convert.ToDouble(CSVPridajBlocekRiadokParameterUpper(Riadok, 3), System.Globalization.CultureInfo.InvariantCulture);
                            int SadzbaValue = Convert.ToInt32(CSVPridajBlocekRiadokParameterUpper(Riadok, 4));
                            TextPolozky += string.Format("\"{0}\";", PoznamkaBlokValue);
                            TextPolozky += string.Format("\"{0}\";", EANICValue);
                            TextPolozky += string.Format("\"{0}\";", NazovValue);
                            // The fourth column gets the price with two decimals and the fifth
                            // gets the constant 1 as "1.000". The same price is repeated with four
                            // decimals in the last column.
                            TextPolozky += string.Format("\"{0}\";", CenaValue.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
                            TextPolozky += string.Format("\"{0}\";", 1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture));
                            TextPolozky += string.Format("\"{0}\";", SadzbaValue);
                            TextPolozky += string.Format("\"{0}\"", CenaValue.ToString("F4", System.Globalization.CultureInfo.InvariantCulture));
                            TextPolozky += "\r\n";
                            break;
                        }
                }
            }

            // Hlavicka
            Text += string.Format("\"{0}\";\"{1}\";\"{2}\";", DatumCasParagonuRn.ToString(System.Globalization.CultureInfo.InvariantCulture), CisloBlokuRN, Paragon_CisloDU);
            // After the date/time, receipt number and Paragon_CisloDU, the header lists both
            // totals, the three value triples for groups 1 to 3 in field order 4, 5, 6, and then
            // DPHSuma0419 and the note. All numbers are formatted F2 with the invariant culture.
            Text += string.Format("\"{0}\";", DPHSuma.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", Suma.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH00SumaDPH.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH00Suma.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH00.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH10SumaDPH.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH10Suma.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH10.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH20SumaDPH.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH20Suma.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPH20.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\";", DPHSuma0419.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
            Text += string.Format("\"{0}\"", PoznamkaBlok);
            Text += "\r\n";
            // Both writes append. A receipt whose item records produce no lines still appends a
            // header line and an empty string to the items file.
            Ostatne.StrToFile(Text, CSVSubor.FullName, true);
            Ostatne.StrToFile(TextPolozky, CSVSuborPolozky.FullName, true);
        }

        /// <summary>
        /// Upper-cased variant, used for keywords and numeric fields, where case does not matter.
        /// </summary>
        private string CSVPridajBlocekRiadokParameterUpper(string Riadok, int Poradie)
        {
            return CSVPridajBlocekRiadokParameter(Riadok, Poradie).ToUpper();
        }

        /// <summary>
        /// Re-splits the whole record on every call. An index beyond the last tab throws
        /// IndexOutOfRangeException, which only the try-wrapped branches absorb.
        /// </summary>
        private string CSVPridajBlocekRiadokParameter(string Riadok, int Poradie)
        {
            return Riadok.Split('\t')[Poradie];
        }

        /// <summary>
        /// Empties both journal files by writing an empty string without appending, using the same
        /// paths as CSVPridajBlocek.
        /// </summary>
        private void CSVVymaz()
        {
            FileInfo CSVSubor = new FileInfo(Path.Combine(CestaHDD, "Journal\\" + "BussinessDay.csv"));
            FileInfo CSVSuborPolozky = new FileInfo(Path.Combine(CestaHDD, "Journal\\" + "BussinessDayItems.csv"));
            Ostatne.StrToFile("", CSVSubor.FullName, false);
            Ostatne.StrToFile("", CSVSuborPolozky.FullName, false);

        }
        #endregion

        /// <summary>
        /// Returns false for empty content, an unhandled document type or a folder that cannot be
        /// created. Otherwise it returns the result of Ostatne.StrToFileUTF8, which overwrites any
        /// existing file.
        /// </summary>
        private bool UlozDokladNaDisk(string pObsah, int Rok, int Mesiac, int Den, int CisloParagon, int CisloDU, eDokladTyp TypDokladu)
        {
            if (string.IsNullOrEmpty(pObsah)) {
                return false;
            }

            // This flag marks a failure here, and the method turns that into a false return.
            var lvReturn = default(Boolean); // true => chyba
            FileInfo lvSubor;
            switch (TypDokladu) {
                case eDokladTyp.Paragon: {
                        // Receipts go to Printer\YYYY\MM\DD\NNNN_PD.html. For example, receipt 7
                        // becomes 0007_PD.html, since the number is padded to four digits.
                        lvSubor = new FileInfo(string.Format("{0}Printer\\{1:0000}\\{2:00}\\{3:00}\\{4:0000}_PD.html", CestaHDD, Rok, Mesiac, Den, CisloParagon));
                        // Only receipts and invoice payments have their first center block removed
                        // before saving.
                        pObsah = UlozDokladNaDiskOdstranQR(pObsah);
                        break;
                    }
                case eDokladTyp.DennaUzavierka: {
                        // Daily closings are filed per year only, under a name built from CisloDU,
                        // so that closing number must be set for this type.
                        lvSubor = new FileInfo(string.Format("{0}Printer\\{1:0000}\\DU_{2:0000}.html", CestaHDD, Rok, CisloDU));
                        break;
                    }
                case eDokladTyp.Vklad: {
                        lvSubor = new FileInfo(string.Format("{0}Printer\\{1:0000}\\{2:00}\\{3:00}\\{4:0000}_VK.html", CestaHDD, Rok, Mesiac, Den, CisloParagon));
                        break;
                    }
                case eDokladTyp.Vyber: {
                        lvSubor = new FileInfo(string.Format("{0}Printer\\{1:0000}\\{2:00}\\{3:00}\\{4:0000}_VY.html", CestaHDD, Rok, Mesiac, Den, CisloParagon));
                        break;
                    }
                case eDokladTyp.UhradaFa: {
                        lvSubor = new FileInfo(string.Format("{0}Printer\\{1:0000}\\{2:00}\\{3:00}\\{4:0000}_UF.html", CestaHDD, Rok, Mesiac, Den, CisloParagon));
                        pObsah = UlozDokladNaDiskOdstranQR(pObsah);
                        break;
                    }

                default: {
                        lvSubor = null;
                        break;
                    }
            }

            if (lvSubor == null) {
                return false;
            }

            // Creates the whole missing folder chain. A failure there aborts the save without
            // throwing.
            if (!My.MyProject.Computer.FileSystem.DirectoryExists(lvSubor.DirectoryName)) {
                try {
                    My.MyProject.Computer.FileSystem.CreateDirectory(lvSubor.DirectoryName);
                }
                catch (Exception sTordelixBrameLin_Err) {
                    lvReturn = true;
                }

                if (lvReturn) {
                    return false;
                }
            }

            return Ostatne.StrToFileUTF8(pObsah, lvSubor.FullName, false);
        }

        /// <summary>
        /// Removes the text from the first "&lt;center&gt;" up to and including the first
        /// "&lt;/center&gt;", and returns the input unchanged when either tag is absent or the
        /// closing tag comes first.
        /// </summary>
        private string UlozDokladNaDiskOdstranQR(string pObsah)
        {
            int Pos1, Pos2, Velkost;
            Pos1 = pObsah.IndexOf("<center>");
            Pos2 = pObsah.IndexOf("</center>");
            if (Pos1 < 0 || Pos2 < 0) {
                // Ak nie je co, vrat povodny obsah
                return pObsah;
            }
            if (Pos2 <= Pos1) {
                return pObsah;
            }
            // The 9 is the length of "</center>". For example, with tags at 10 and 50, Remove(10,
            // 49) deletes indices 10 through 58, which ends exactly after the closing tag.
            Velkost = (Pos2 - Pos1) + 9;
            return pObsah.Remove(Pos1, Velkost);
        }

        #region Period registered cashier *** FDMTordelixBrameLin.070412.000.005 section 6.4.1 ***

        private bool GetJournalLines(eZurnalTyp Typ, int OdRiadku, int PocetRiadkov, ref string Navrat)
        {
            int X;
            Navrat = "";
            {
                // Coveral file content
                for (X = OdRiadku; X <= OdRiadku + PocetRiadkov - 1; X += 10) {
                    string Vrat = "";
                    if (GetJournalLine10(Typ, X, ref Vrat)) {
                        Navrat += Vrat;
                    }
                }
            }

            return true;
        }

        private bool GetJournalLine10(eZurnalTyp Typ, int Riadok, ref string Navrat)
        {
            Navrat = "";
            return true;
        }

        private bool ExportJournal(eZurnalTyp Typ)
        {
            return true;
        }

        private bool ClearJournal(eZurnalTyp Typ)
        {
            return true;
        }
        #endregion

        #region Retrieve file records *** FDMTordelixBrameLin.070412.000.005 section 6.4.2 ***
        private bool RetrieveRecBoundary(int Rok, int Mesiac, int Den, int Cislo, ref string OdRiadku, ref string PoRiadok)
        {
            OdRiadku = "1";
            PoRiadok = "20";
            return true;
        }

        private bool GetJournalStorageInfoLineCount(eZurnalTyp Zurnal, ref string Navrat)
        {
            Navrat = string.Empty;
            return true;
        }
        #endregion

        #region "*** FDMTordelixBrameLin.070412.000.005 section [6.2.3] and [4. - 5. Numbering] ***"


        /// <summary>
        /// Asks the driver client for the last document's number and date. Any exception is treated
        /// as "no previous document", and the core logic then restarts numbering at 1.
        /// </summary>
        private void NacitajBuduce_ParagonCislo_CisloDU()
        {
            int PosledneCislo;
            DateTime PoslednyDokladDatum;
            try {
                BramelinInfoStatus _status = Client.BramelinInfo();
                PosledneCislo = _status.PosledneCisloDokladu;
                PoslednyDokladDatum = _status.DatumPoslednehoDokladu;
            }
            catch (Exception sTordelixBrameLin_Err) {
                PosledneCislo = 0;
                PoslednyDokladDatum = System.DateTime.MinValue;
            }
            NacitajBuduce_ParagonCislo_CisloDU_Core(PosledneCislo, PoslednyDokladDatum);
        }

        /// <summary>
        /// Same as the overload above, but uses a status the caller already has. A null status
        /// gives the same defaults as a failed query.
        /// </summary>
        private void NacitajBuduce_ParagonCislo_CisloDU(BramelinInfoStatus pStatus)
        {
            int PosledneCislo = 0;
            DateTime PoslednyDokladDatum = DateTime.MinValue;

            if (pStatus is object) {
                PosledneCislo = pStatus.PosledneCisloDokladu;
                PoslednyDokladDatum = pStatus.DatumPoslednehoDokladu;
            }

            NacitajBuduce_ParagonCislo_CisloDU_Core(PosledneCislo, PoslednyDokladDatum);
        }

        /// <summary>
        /// The last number carries on only while the last document falls in the current calendar
        /// month. For example, 41 this month gives 42, while 41 last month, or MinValue from a
        /// failed query, gives 1.
        /// </summary>
        private void NacitajBuduce_ParagonCislo_CisloDU_Core(int pPosledneCislo, DateTime pPoslednyDokladDatum)
        {
            // ak bol posledny doklad v tomto mesiaci, tak cislo pouzit v aktualnom poradi
            // novy doklad dostane o 1 car
            // ak bol posledny doklad v inom mesiaci ako aktualnom, cislo sa zacina znova od 1
            if (pPoslednyDokladDatum.Year != DateAndTime.Now.Year | pPoslednyDokladDatum.Month != DateAndTime.Now.Month) {
                pPosledneCislo = 0;
            }

            // Sets the next receipt number. The closing number is then reloaded and the stored
            // block string cleared on every call.
            _Paragon_Cislo = pPosledneCislo + 1;

            // Cisla zdanovacich uzavierok upravit
            _Paragon_CisloDU = VratBuduce_CisloDU();
            _Paragon_BlokCHDU = string.Empty;
        }

        /// <summary>
        /// Defaults to month and day read as one integer. For example, month 3 day 7 formats as
        /// "0307", which becomes 307. A positive number from DU.txt, after Ostatne.IbaCisla, takes
        /// precedence, while zero, a missing file or unparsable text keeps the default.
        /// </summary>
        private int VratBuduce_CisloDU()
        {
            int vrat = Convert.ToInt32(string.Format("{0:00}{1:00}", DateAndTime.Now.Month, DateAndTime.Now.Day));
            FileInfo Subor = new FileInfo(Path.Combine(CestaHDD, "DU.txt"));
            int pomCislo = 0;
            if (Subor.Exists && int.TryParse(Ostatne.IbaCisla(Ostatne.FileToStr(Subor.FullName)), out pomCislo) && pomCislo > 0) {
                vrat = pomCislo;
            }

            return vrat;
        }

        /// <summary>
        /// Overwrites DU.txt with Paragon_CisloDU plus one, so the next VratBuduce_CisloDU returns
        /// it. It must run after the current closing number is final.
        /// </summary>
        private void ZapisBuduce_CisloDU()
        {
            FileInfo Subor;
            int pomCislo = Paragon_CisloDU + 1;
            Subor = new FileInfo(Path.Combine(CestaHDD, "DU.txt"));
            Ostatne.StrToFile(pomCislo.ToString(), Subor.FullName, false);
        }
        #endregion

        /// <summary>
        /// Joins up to 6 characters from a GUID, up to 6 from a random file name and 4 random
        /// letters, for at most 16 characters. Each source is repeated three times before
        /// Ostatne.IbaPismena and upper-casing, which gives Strings.Left more characters to take 6
        /// from.
        /// </summary>
        private string VratUnikatneID16()
        {
            var lv = Strings.Left(Ostatne.IbaPismena(string.Format("{0}{0}{0}", Guid.NewGuid())).ToUpper(), 6);
            var lv2 = Strings.Left(Ostatne.IbaPismena(string.Format("{0}{0}{0}", Path.GetRandomFileName())).ToUpper(), 6);
            string lv3 = "";
            int X = 1;
            do {
                lv3 += VratNahodnePismeno();
                X += 1;
            }
            while (X <= 4);
            return string.Format("{0}{1}{2}", lv, lv2, lv3);
        }

        private string VratNahodnePismeno()
        {
            VBMath.Randomize();
            // Rnd returns a value in [0, 1). Scaled by 25 and rounded, it gives 0 to 25, and
            // adding 65 maps that to character codes for A to Z.
            return Conversions.ToString(Strings.Chr(System.Convert.ToInt32(System.Math.Round(VBMath.Rnd() * 25f)) + 65));
        }

        /// <summary>
        /// Requests a preliminary closure with fiscal print output. Any exception is swallowed, and
        /// the method returns null instead of the closure.
        /// </summary>
        private DennaUzavierka VratUzavierkaPriebezna()
        {
            PredbeznaUzavierkaStatus lvStatus = null;
            PredbeznaUzavierkaPars pCalldataStatus = new PredbeznaUzavierkaPars();
            pCalldataStatus.TlacVystup = TlacVystup.FiskalnaTlac;
            try {
                lvStatus = Client.PredbeznaUzavierka(pCalldataStatus);
            }
            catch (Exception sTordelixBrameLin_Err11) {
            }
            return lvStatus is object ? lvStatus.DennaUzavierka : null;
        }

        // Nacitaj posledne uzavierkove obdobie vratane TJ
        private IntervalovaUzavierka VratUzavierkaZmenovaPosledna()
        {
            // Requests a copy of the shift closure up to the current moment without the recap. A
            // failed call gives null.
            BramelinKopiaZmenovejUzavierkyParams pCalldata = new BramelinKopiaZmenovejUzavierkyParams();
            pCalldata.TlacVystup = TlacVystup.FiskalnaTlac;
            pCalldata.RekapitulaciaND = false;
            pCalldata.DatumPo = (DateAndTime.Now);
            BramelinZmenovaUzavierkaStatus lvStatus;
            try {
                lvStatus = Client.KopiaZmenovejUzavierky(pCalldata);
            }
            catch (Exception sTordelixBrameLin_Err12) {
                lvStatus = null;
            }

            return lvStatus is object ? lvStatus.Uzavierka : null;
        }

        /// <summary>
        /// Opens a modal editor on CestaHDD\&lt;pSubor&gt;.txt, the same file that
        /// VratParagonTextCore reads.
        /// </summary>
        private void NastavParagonTextCore(string pSubor, string pNadpis)
        {
            FileInfo OtherFileInfo = new FileInfo(Path.Combine(CestaHDD, string.Format("{0}.txt", pSubor)));
            TextyNaBlocku lvFrm = new TextyNaBlocku(OtherFileInfo, pNadpis);
            lvFrm.ShowDialog();
        }

        private string VratParagonTextHeader()
        {
            return VratParagonTextCore(SuborParagonHeader);
        }

        private string VratParagonTextFooter()
        {
            return VratParagonTextCore(SuborParagonFooter);
        }

        /// <summary>
        /// Card payments open the drawer unless the marker file exists, so creating the file
        /// disables opening and deleting it enables it again. Its content is never read.
        /// </summary>
        private bool VratZasuvkaSaBudeOtvaratPriPlatbeKartou()
        {
            return !My.MyProject.Computer.FileSystem.FileExists(Path.Combine(CestaHDD, "zasuvka_neotvarat_karta.cfg"));
        }

        /// <summary>
        /// Returns an empty string for a missing file, and otherwise at most the first 1024
        /// characters of the header or footer text.
        /// </summary>
        private string VratParagonTextCore(string pSubor)
        {
            string Navrat = string.Empty;
            FileInfo OtherFileInfo = new FileInfo(Path.Combine(CestaHDD, string.Format("{0}.txt", pSubor)));
            if (OtherFileInfo.Exists) {
                Navrat = Ostatne.FileToStr(OtherFileInfo.FullName);
                Navrat = Strings.Left(Navrat, 1024);
            }
            return Navrat;
        }

        /// <summary>
        /// Throws before storing anything when CestaHDD or DKP is empty. Paths get a trailing
        /// backslash from Ostatne.AddBs, which the HTML save paths depend on.
        /// </summary>
        public FM(string pCestaHDD, string pCestaPrintDefinitions, int pPort, int pLCDPort, string pDKP, string pHeslo, int pTimeOut, bool pVypnutVarovanieInternet, string pRestServer, int pRestPort) : base()
        {
            if (string.IsNullOrEmpty(pCestaHDD)) {
                throw new Exception("Cesta HDD nie je zadaná!");
            }

            if (string.IsNullOrEmpty(pDKP)) {
                throw new Exception("DKP nie je zadané!");
            }

            _CestaHDD = Ostatne.AddBs(pCestaHDD);
            _CestaPrintDefinitions = pCestaPrintDefinitions;
            // A port of three or more digits starting with 99 loses that prefix and sets _RDP. For
            // example, 995 becomes COM5 and 9905 also gives 5, while 99 stays COM99.
            if (pPort.ToString().Length >= 3 && pPort.ToString().StartsWith("99")) {
                pPort = Convert.ToInt32(pPort.ToString().Substring(2));
                _RDP = true;
            }

            _ComPort = $"COM{pPort}";
            _LCDComPort = $"COM{pLCDPort}";
            _DKP = pDKP;
            _Heslo = pHeslo;
            // Timeouts below 2000 are raised to 2000. For example, 500 becomes 2000, while 3000 is
            // kept.
            TimeOut = pTimeOut >= 2000 ? pTimeOut : 2000;
            _VypnutVarovanieInternet = pVypnutVarovanieInternet;
            // The REST base URL is built only when both a server and a positive port are given.
            // Otherwise it is empty.
            if (!string.IsNullOrEmpty(pRestServer) && pRestPort > 0) {
                _RestUrl = $"http://{pRestServer}:{pRestPort}/taxisapi/v1/";
            }
            else {
                _RestUrl = string.Empty;
            }

            Uspora = new UspornyRezim();
            // Parsed with the Version constructor, which throws when the constant is not a valid
            // version string.
            _ProtokolVyzadovanyVersion = new Version(constProtokolVyzadovany);
        }
    }
}
