/*
 * Imports a cash-register document or command from an XML file, sends it through a BramelinDrvAPI
 * instance, writes a result XML file, then moves or deletes the input. ImportujDoklad reads the
 * file with one XmlTextReader and passes header, item and payment elements to ReadHeader,
 * ReadPolozky and ReadPlatidla, which fill a request object. Header totals and per-level VAT rates
 * sit in static fields that FillRozpisDPH turns into the VAT breakdown. So the header must come
 * before the items, and both must be read before FillRozpisDPH runs. The ag class derives a cached
 * 64-bit value from the assembly's identity and metadata tokens for callers in this assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Globalization;

namespace BramelinDrvAPI
{
    internal sealed class XmlDoklady
    {
        /// <summary>
        /// Header totals from the most recent ReadHeader call. They are static and shared by every
        /// call, and hold their values until the next header overwrites them.
        /// </summary>
        private static double suma;
        private static double zakladH;
        private static double zakladD1;
        private static double danH;
        private static double danD1;
        private static double sumaBezDPH;
        private static double zakladD2;
        private static double danD2;
        /// <summary>
        /// Sum of the prices of zero-rate items marked as packaging. ReadHeader resets it to 0,
        /// ReadPolozky adds to it, and FillRozpisDPH splits it out of sumaBezDPH.
        /// </summary>
        private static double sumaObal;
        public XmlDoklady()
        {
        }
        /// <summary>
        /// First non-zero rate met for each VAT level, where 0 means not yet seen. ReadPolozky
        /// fills them and checks later items against them, and FillRozpisDPH adds a row only for
        /// levels whose rate is above 0. Nothing in this class sets them back to 0.
        /// </summary>
        internal static double sadzbaH = 0;
        internal static double sadzbaD1 = 0;
        internal static double sadzbaD2 = 0;
        /// <summary>
        /// A missing or empty attribute reads as 0. Parsing uses BramelinDrvAPI.tg, so numbers must be
        /// written in that culture's format. Invalid text throws FormatException.
        /// </summary>
        internal static double ReadDouble(XmlReader reader, string attributeName)
        {
            string value = reader.GetAttribute(attributeName);
            if (!String.IsNullOrEmpty(value))
            {
                return Convert.ToDouble(value, BramelinDrvAPI.tg);
            }
            return 0;
        }
        /// <summary>
        /// Called with the reader on the payments container's start element. It reads forward until
        /// that container's end element, so on return the reader sits there and the caller's next
        /// Read moves past it. An empty container element returns at once and leaves
        /// request.Platidla untouched.
        /// </summary>
        private static void ReadPlatidla(XmlReader reader, RegisterReceiptRequest request)
        {
            // Payments are collected first and attached only at the end, so a container with no
            // matching child elements leaves request.Platidla as it was.
            System.Collections.Generic.List<Platidlo> platidla = new System.Collections.Generic.List<Platidlo>();
            if (reader.IsEmptyElement)
            {
                return;
            }
            while (true)
            {
                // The loop exits only on an end element named like the container that
                // ImportujDoklad matched. On the first pass the reader is on the container's start
                // element itself, which matches neither test.
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == t.db(-527494636))
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == t.db(-527494553))
                {
                    Platidlo platidlo = new Platidlo();
                    // The amount is read as a double and converted to decimal. HodnotaM and
                    // Hodnota get the same value, and Kurz is fixed at 1.
                    platidlo.HodnotaM = Convert.ToDecimal(ReadDouble(reader, t.db(-527468526)));
                    platidlo.Hodnota = platidlo.HodnotaM;
                    platidlo.Kurz = 1;
                    // A missing type attribute, or a value matching none of the five strings,
                    // leaves Typ as the Platidlo constructor set it.
                    string typ = reader.GetAttribute(t.db(-527494551));
                    if (typ != null)
                    {
                        if (typ == t.db(-527494585))
                        {
                            platidlo.Typ = TypPlatidla.P1;
                        }
                        else if (typ == t.db(-527494580))
                        {
                            platidlo.Typ = TypPlatidla.P2;
                        }
                        else if (typ == t.db(-527494571))
                        {
                            platidlo.Typ = TypPlatidla.P3;
                        }
                        else if (typ == t.db(-527494566))
                        {
                            platidlo.Typ = TypPlatidla.P4;
                        }
                        else if (typ == t.db(-527494749))
                        {
                            platidlo.Typ = TypPlatidla.P5;
                        }
                    }
                    platidla.Add(platidlo);
                }
                // Advances one node per pass, so child elements with other names and text nodes
                // are passed over.
                reader.Read();
            }
            if (platidla.Count > 0)
            {
                // Platidla is built from request.aji() converted to decimal, and the collected
                // list becomes PouzitePlatidla as an array.
                request.Platidla = new Platidla(Convert.ToDecimal(request.aji()));
                request.Platidla.PouzitePlatidla = platidla.ToArray();
            }
        }
        /// <summary>
        /// Reads item elements inside the items container into doklad, with the same loop shape as
        /// ReadPlatidla. Besides filling each item, it derives the VAT level from the rate, records
        /// the first rate seen per level in the static sadzba fields, and adds packaging prices to
        /// sumaObal.
        /// </summary>
        private static void ReadPolozky(XmlReader reader, PokladnicnyDokladParams doklad)
        {
            if (reader.IsEmptyElement)
            {
                return;
            }
            while (true)
            {
                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == t.db(-527468791))
                {
                    break;
                }
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == t.db(-527467330))
                {
                    PokladnicnyDokladPolozka polozka = new PokladnicnyDokladPolozka();
                    polozka.Nazov = reader.GetAttribute(t.db(-527467372));
                    polozka.RefId = reader.GetAttribute(t.db(-527467306));
                    // Enum.Parse is case-sensitive here. A missing type attribute throws
                    // ArgumentNullException and an unknown name throws ArgumentException, and
                    // ImportujDoklad's general catch turns either into an error status.
                    polozka.TypPolozky = (PokladnicnyDokladTypPolozky)Enum.Parse(typeof(PokladnicnyDokladTypPolozky), reader.GetAttribute(t.db(-527467387)));
                    polozka.Pocet = ReadDouble(reader, t.db(-527467321));
                    polozka.SadzbaDPH = ReadDouble(reader, t.db(-527467841));
                    polozka.Cena = ReadDouble(reader, t.db(-527467277));
                    // A missing voucher number becomes an empty string rather than null.
                    polozka.CisloPoukazu = reader.GetAttribute(t.db(-527467473)) ?? String.Empty;
                    // The print parameter uses the attribute's own name and raw value, which is
                    // null when the attribute is absent.
                    polozka.AddPrintParam(t.db(-527467740), reader.GetAttribute(t.db(-527467740)));
                    if (polozka.SadzbaDPH != 0)
                    {
                        // The level is looked up for the current date and the item's rate. An
                        // empty result means that rate is not allowed at that date, and the item
                        // is rejected with the rate in the message.
                        string uroven = BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.GetUrovenS(GetCurrentDate(), polozka.SadzbaDPH);
                        if (String.IsNullOrEmpty(uroven))
                        {
                            throw new BramelinDrvAPIException(t.db(-527494744) + polozka.SadzbaDPH);
                        }
                        polozka.UrovenDPH = (UrovenDPH)Enum.Parse(typeof(UrovenDPH), uroven);
                        // Example: the first H item has rate 20, so sadzbaH becomes 20. A later H
                        // item at 10 throws with its name unless its type is OZ or VP, which may
                        // carry a different rate without changing sadzbaH.
                        switch (polozka.UrovenDPH)
                        {
                            case UrovenDPH.H:
                                if (sadzbaH == 0)
                                {
                                    sadzbaH = polozka.SadzbaDPH;
                                }
                                else
                                    if ((polozka.SadzbaDPH != sadzbaH) && (polozka.TypPolozky != PokladnicnyDokladTypPolozky.OZ) && (polozka.TypPolozky != PokladnicnyDokladTypPolozky.VP))
                                    {
                                        throw new BramelinDrvAPIException(t.db(-527494771) + polozka.Nazov);
                                    }
                                break;
                            case UrovenDPH.D1:
                                if (sadzbaD1 == 0)
                                {
                                    sadzbaD1 = polozka.SadzbaDPH;
                                }
                                else
                                    if ((polozka.SadzbaDPH != sadzbaD1) && (polozka.TypPolozky != PokladnicnyDokladTypPolozky.OZ) && (polozka.TypPolozky != PokladnicnyDokladTypPolozky.VP))
                                    {
                                        throw new BramelinDrvAPIException(t.db(-527494886) + polozka.Nazov);
                                    }
                                break;
                            case UrovenDPH.D2:
                                if (sadzbaD2 == 0)
                                {
                                    sadzbaD2 = polozka.SadzbaDPH;
                                }
                                else
                                    if ((polozka.SadzbaDPH != sadzbaD2) && (polozka.TypPolozky != PokladnicnyDokladTypPolozky.OZ) && (polozka.TypPolozky != PokladnicnyDokladTypPolozky.VP))
                                    {
                                        throw new BramelinDrvAPIException(t.db(-527494935) + polozka.Nazov);
                                    }
                                break;
                            // Any level other than H, D1 or D2 returned for a non-zero rate is
                            // rejected with the rate in the message.
                            default:
                                throw new BramelinDrvAPIException(t.db(-527495100) + polozka.SadzbaDPH);
                        }
                    }
                    else
                    {
                        // A zero rate means level B, unless the packaging attribute, lowercased,
                        // equals the same string used as the true value for paragon and for a
                        // successful status.
                        polozka.UrovenDPH = UrovenDPH.B;
                        string obal = reader.GetAttribute(t.db(-527495260));
                        if (!String.IsNullOrEmpty(obal) && (obal.ToLower() == t.db(-527468589)))
                        {
                            polozka.UrovenDPH = UrovenDPH.OBAL;
                            // The running total is rounded to RegisterReceiptRequest.pz decimals
                            // after each addition, so it never carries more digits than that.
                            sumaObal = Math.Round(sumaObal + polozka.Cena, RegisterReceiptRequest.pz);
                        }
                    }
                    doklad.PridajPolozku(polozka);
                }
                reader.Read();
            }
        }
        /// <summary>
        /// Builds an output or archive path from a pattern. When the pattern has no file-name part,
        /// for example out\ with input C:\in\a.xml, the input's file name is appended to give
        /// out\a.xml. Four fixed substrings are then replaced in turn with okp, id, the current
        /// DateTime ticks and the input's file name. A null replacement value removes its
        /// substring.
        /// </summary>
        private static string CreateFileName(string inputFile, string pattern, string id, string okp)
        {
            string fileName = pattern;
            if (String.IsNullOrEmpty(Path.GetFileName(pattern)))
            {
                fileName = Path.Combine(fileName, Path.GetFileName(inputFile));
            }
            fileName = fileName.Replace(t.db(-527495243), okp);
            fileName = fileName.Replace(t.db(-527495289), id);
            fileName = fileName.Replace(t.db(-527495274), DateTime.Now.Ticks.ToString());
            fileName = fileName.Replace(t.db(-527495272), Path.GetFileName(inputFile));
            return fileName;
        }
        /// <summary>
        /// Reads the document header attributes, with the reader on the header element. Totals go
        /// into the static fields, and sumaObal is reset here, so items must follow the header in
        /// the file for their packaging amounts to count.
        /// </summary>
        private static void ReadHeader(XmlReader reader, RegisterReceiptRequest request)
        {
            suma = ReadDouble(reader, t.db(-527468526));
            zakladH = ReadDouble(reader, t.db(-527468240));
            zakladD1 = ReadDouble(reader, t.db(-527468273));
            danH = ReadDouble(reader, t.db(-527468084));
            danD1 = ReadDouble(reader, t.db(-527468071));
            sumaBezDPH = ReadDouble(reader, t.db(-527468048));
            zakladD2 = ReadDouble(reader, t.db(-527495189));
            danD2 = ReadDouble(reader, t.db(-527495227));
            sumaObal = 0;
            // Hands the total to request.qz, while the other totals stay in the static fields for
            // FillRozpisDPH.
            request.qz(suma);
            string extId = reader.GetAttribute(t.db(-527495203));
            if (!String.IsNullOrEmpty(extId))
            {
                request.AddPrintParam(t.db(-527495203), extId);
                request.ExtId = extId;
            }
            // A missing or empty rounding attribute reads as 0. Only a non-zero amount is also
            // added as a print parameter, using the raw attribute text.
            request.RoundAmount = ReadDouble(reader, t.db(-527495383));
            if (request.RoundAmount != 0)
            {
                request.AddPrintParam(t.db(-527495383), reader.GetAttribute(t.db(-527495383)));
            }
            // The invoice number is set through a cast to UhradaFakturyParams, so this attribute
            // is accepted only on that request type. On any other request the cast throws
            // InvalidCastException.
            string cisloFaktury = reader.GetAttribute(t.db(-527468555));
            if (!String.IsNullOrEmpty(cisloFaktury))
            {
                ((UhradaFakturyParams)request).CisloFaktury = cisloFaktury;
            }
            // The receipt number and date are read only when paragon equals the fixed string. The
            // two request types that accept them get the same values, and any other type ignores
            // them.
            string paragon = reader.GetAttribute(t.db(-527468607));
            if (!String.IsNullOrEmpty(paragon))
            {
                if (paragon == t.db(-527468589))
                {
                    // The date is parsed with a fixed format and the invariant culture. A missing
                    // date attribute throws ArgumentNullException and a mismatched one throws
                    // FormatException.
                    if (request is PokladnicnyDokladParams)
                    {
                        ((PokladnicnyDokladParams)request).CisloParagonu = reader.GetAttribute(t.db(-527468762));
                        ((PokladnicnyDokladParams)request).Datum = DateTime.ParseExact(reader.GetAttribute(t.db(-527495368)), t.db(-527495402), CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        if (request is UhradaFakturyParams)
                        {
                            ((UhradaFakturyParams)request).CisloParagonu = reader.GetAttribute(t.db(-527468762));
                            ((UhradaFakturyParams)request).Datum = DateTime.ParseExact(reader.GetAttribute(t.db(-527495368)), t.db(-527495402), CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Local time of the call, used as the date at which a VAT rate is checked against the
        /// allowed rates.
        /// </summary>
        internal static DateTime GetCurrentDate()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// Rebuilds doklad.RozpisDPH from the header totals and per-level rates, so it must run
        /// after ReadHeader and ReadPolozky for the same document. Levels H, D1 and D2 get a row
        /// only when their rate is above 0, and the zero-rate part always gets a row.
        /// </summary>
        internal static void FillRozpisDPH(PokladnicnyDokladParams doklad)
        {
            doklad.RozpisDPH = new RozpisDPH();
            if (sadzbaH > 0)
            {
                doklad.RozpisDPH.Add(zakladH, danH, sadzbaH, UrovenDPH.H);
            }
            if (sadzbaD1 > 0)
            {
                doklad.RozpisDPH.Add(zakladD1, danD1, sadzbaD1, UrovenDPH.D1);
            }
            if (sadzbaD2 > 0)
            {
                doklad.RozpisDPH.Add(zakladD2, danD2, sadzbaD2, UrovenDPH.D2);
            }
            if (sumaObal != 0)
            {
                // Example: sumaBezDPH 10.00 and sumaObal 0.30 give a B row of 9.70 and an OBAL row
                // of 0.30, both with zero tax and rate. With no packaging, the whole 10.00 goes to
                // B.
                doklad.RozpisDPH.Add(Math.Round(sumaBezDPH - sumaObal, RegisterReceiptRequest.pz), 0, 0, UrovenDPH.B);
                doklad.RozpisDPH.Add(sumaObal, 0, 0, UrovenDPH.OBAL);
            }
            else
            {
                doklad.RozpisDPH.Add(sumaBezDPH, 0, 0, UrovenDPH.B);
            }
        }
        /// <summary>
        /// Writes the result file for a sent document. It has a root element; a child with the OK
        /// flag, error code, id and two fixed attributes; a second child with the receipt id and
        /// OKP; and the message as a comment. Any exception while writing is caught and dropped, so
        /// the caller gets no sign of a failed write.
        /// </summary>
        private static void WriteResult(string fileName, string id, BramelinDrvAPISendStatus status)
        {
            try
            {
                using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
                {
                    writer.Namespaces = true;
                    writer.WriteStartElement(t.db(-527472495), t.db(-527495316), t.db(-527495346));
                    writer.WriteStartElement(t.db(-527472495), t.db(-527495545), t.db(-527495346));
                    if (status.OK)
                    {
                        // The string written for success is the same one ReadHeader compares
                        // paragon against.
                        writer.WriteAttributeString(t.db(-527495544), t.db(-527468589));
                    }
                    else
                    {
                        writer.WriteAttributeString(t.db(-527495544), t.db(-527495526));
                    }
                    writer.WriteAttributeString(t.db(-527495442), status.ErrorCode.ToString());
                    writer.WriteAttributeString(t.db(-527495429), id);
                    writer.WriteAttributeString(t.db(-527495479), t.db(-527495461));
                    writer.WriteAttributeString(t.db(-527495647), t.db(-527495618));
                    writer.WriteEndElement();
                    writer.WriteStartElement(t.db(-527472495), t.db(-527468490), t.db(-527495346));
                    writer.WriteAttributeString(t.db(-527495579), status.ReceiptId);
                    writer.WriteAttributeString(t.db(-527495574), status.OKP);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    // The comment is written after the root element closes, so it follows the root
                    // at the end of the file.
                    writer.WriteComment(t.db(-527495568) + status.Message);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads one input file, then either runs a command or sends a document, and finally moves
        /// or deletes the input. It returns the status from the API call or from a caught
        /// exception. For a command file, status stays null, so null is returned unless handling
        /// the input file fails.
        /// </summary>
        internal static BramelinDrvAPISendStatus ImportujDoklad(BramelinDrvAPI api, BramelinDrvAPI.ImportujDokladParams pars)
        {
            // A missing input returns error 8013 before the try/finally, so nothing is written,
            // moved or deleted.
            if (!File.Exists(pars.VstupnySubor))
            {
                return new BramelinDrvAPISendStatus
                {
                    OK = false,
                    ErrorCode = 8013,
                    Message = t.db(-527495593) + pars.VstupnySubor + t.db(-527495592)
                };
            }
            RegisterReceiptRequest request = null;
            PokladnicnyDokladParams doklad = null;
            VkladParams vklad = null;
            VyberParams vyber = null;
            UhradaFakturyParams uhrada = null;
            // spracovany records that a result file was written and decides whether the input goes
            // to SpracovanySubor or ChybnySubor. Setting spracovatSubor to false leaves the input
            // where it is.
            BramelinDrvAPISendStatus status = null;
            bool spracovany = false;
            string id = String.Empty;
            string okp = String.Empty;
            string prikaz = String.Empty;
            string typDokladu = String.Empty;
            bool spracovatSubor = true;
            try
            {
                try
                {
                    try
                    {
                        using (XmlTextReader reader = new XmlTextReader(pars.VstupnySubor))
                        {
                            // With no resolver set, external entities and DTDs referenced by the
                            // input are not fetched.
                            reader.XmlResolver = null;
                            while (reader.Read())
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    if (reader.LocalName == t.db(-527468490))
                                    {
                                        // The type attribute picks one of four request classes.
                                        // Any other value leaves request null, and then nothing is
                                        // sent.
                                        typDokladu = reader.GetAttribute(t.db(-527468540));
                                        if (typDokladu == t.db(-527466783))
                                        {
                                            doklad = new PokladnicnyDokladParams();
                                            request = doklad;
                                            ReadHeader(reader, request);
                                        }
                                        else if (typDokladu == t.db(-527481905))
                                        {
                                            vklad = new VkladParams();
                                            request = vklad;
                                            ReadHeader(reader, request);
                                        }
                                        else if (typDokladu == t.db(-527481900))
                                        {
                                            vyber = new VyberParams();
                                            request = vyber;
                                            ReadHeader(reader, request);
                                        }
                                        else if (typDokladu == t.db(-527468750))
                                        {
                                            uhrada = new UhradaFakturyParams();
                                            request = uhrada;
                                            ReadHeader(reader, request);
                                        }
                                    }
                                    else if (reader.LocalName == t.db(-527468791))
                                    {
                                        // doklad is set only for one document type, and items are
                                        // added to it in the order they appear.
                                        ReadPolozky(reader, doklad);
                                    }
                                    else if (reader.LocalName == t.db(-527494636))
                                    {
                                        ReadPlatidla(reader, request);
                                    }
                                    else if (reader.LocalName == t.db(-527495545))
                                    {
                                        // The id goes into the result files and into the names
                                        // built by CreateFileName.
                                        id = reader.GetAttribute(t.db(-527495753));
                                    }
                                    else if (reader.LocalName == t.db(-527495750))
                                    {
                                        // Skips forward to the first node with the command name,
                                        // or to the end of the file. The node after it, normally
                                        // its text, supplies the command string.
                                        while (true)
                                        {
                                            reader.Read();
                                            if ((reader.LocalName == t.db(-527495799)) || reader.EOF)
                                            {
                                                break;
                                            }
                                        }
                                        if (reader.LocalName == t.db(-527495799))
                                        {
                                            reader.Read();
                                            prikaz = reader.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (IOException ioException)
                    {
                        // On a read I/O error the input stays in place. The cleared flag stops the
                        // finally block from moving or deleting it, and the status built from the
                        // exception is returned.
                        spracovatSubor = false;
                        return new BramelinDrvAPISendStatus(ioException);
                    }
                    // A command takes precedence, so any document read from the same file is not
                    // sent.
                    if (!String.IsNullOrEmpty(prikaz))
                    {
                        string sprava = String.Empty;
                        bool prikazOK = false;
                        // Each known command calls one API method and takes its OK flag and
                        // message. An unrecognised command leaves prikazOK false with an empty
                        // message, and the last branch reports success without calling anything.
                        if (prikaz == t.db(-527495781))
                        {
                            OtvorZasuvkuPars zasuvkaPars = new OtvorZasuvkuPars();
                            zasuvkaPars.Typ = TypZasuvky.X;
                            OtvorZasuvkuStatus zasuvkaStatus = api.OtvorZasuvku(zasuvkaPars);
                            prikazOK = zasuvkaStatus.OK;
                            sprava = zasuvkaStatus.Message;
                        }
                        else if (prikaz == t.db(-527495703))
                        {
                            BramelinDrvAPIKopiaPars kopiaPars = new BramelinDrvAPIKopiaPars();
                            kopiaPars.TlacVystup = TlacVystup.Tlacit;
                            BramelinDrvAPIKopiaStatus kopiaStatus = api.KopiaDokladu(kopiaPars);
                            prikazOK = kopiaStatus.OK;
                            sprava = kopiaStatus.Message;
                        }
                        else if ((prikaz == t.db(-527495743)) || (prikaz == t.db(-527495718)))
                        {
                            PredbeznaUzavierkaPars uzavierkaPars = new PredbeznaUzavierkaPars();
                            uzavierkaPars.TlacVystup = TlacVystup.Tlacit;
                            PredbeznaUzavierkaStatus uzavierkaStatus = api.PredbeznaUzavierka(uzavierkaPars);
                            prikazOK = uzavierkaStatus.OK;
                            sprava = uzavierkaStatus.Message;
                        }
                        else if ((prikaz == t.db(-527495881)) || (prikaz == t.db(-527495931)))
                        {
                            // The result of OdosliNeodoslane is not checked, so this branch always
                            // reports success.
                            api.OdosliNeodoslane(new BramelinDrvAPIOdosliNeodoslaneParams());
                            prikazOK = true;
                            sprava = String.Empty;
                        }
                        else if (prikaz == t.db(-527495911))
                        {
                            prikazOK = true;
                            sprava = String.Empty;
                        }
                        // Without an output pattern no result is written and spracovany stays
                        // false, so the input is handled as failed in the finally block.
                        if (!String.IsNullOrEmpty(pars.VystupnySubor))
                        {
                            // Command results have no OKP, so an empty string replaces that
                            // substring in the name.
                            string vystup = CreateFileName(pars.VstupnySubor, pars.VystupnySubor, id, String.Empty);
                            using (XmlTextWriter writer = new XmlTextWriter(vystup, Encoding.UTF8))
                            {
                                writer.Namespaces = true;
                                writer.WriteStartElement(t.db(-527472495), t.db(-527495821), t.db(-527495346));
                                writer.WriteStartElement(t.db(-527472495), t.db(-527495545), t.db(-527495346));
                                if (prikazOK)
                                {
                                    writer.WriteAttributeString(t.db(-527495544), t.db(-527468589));
                                }
                                else
                                {
                                    writer.WriteAttributeString(t.db(-527495544), t.db(-527495526));
                                }
                                // The error code written here is a fixed string, not taken from
                                // any status.
                                writer.WriteAttributeString(t.db(-527495442), t.db(-527492350));
                                writer.WriteAttributeString(t.db(-527495429), id);
                                writer.WriteAttributeString(t.db(-527495479), t.db(-527495461));
                                writer.WriteAttributeString(t.db(-527495647), t.db(-527495618));
                                writer.WriteEndElement();
                                writer.WriteEndElement();
                                writer.WriteComment(t.db(-527495854) + sprava);
                            }
                            spracovany = true;
                        }
                    }
                    else
                    {
                        // Every request is sent with TlacVystup.Tlacit, set once before the
                        // per-type call.
                        if (request != null)
                        {
                            request.TlacVystup = TlacVystup.Tlacit;
                        }
                        if (doklad != null)
                        {
                            // The VAT breakdown is built from the static totals and rates before
                            // the receipt is sent.
                            FillRozpisDPH(doklad);
                            status = api.PokladnicnyDoklad(doklad);
                        }
                        else if (vklad != null)
                        {
                            status = api.Vklad(vklad);
                        }
                        else if (vyber != null)
                        {
                            status = api.Vyber(vyber);
                        }
                        else if (uhrada != null)
                        {
                            status = api.UhradaFaktury(uhrada);
                        }
                        if (status != null)
                        {
                            // Kept in okp so the archive name in the finally block can include it.
                            okp = status.OKP;
                        }
                        // As with commands, spracovany becomes true only when a result file is
                        // written, whatever status.OK says.
                        if (!String.IsNullOrEmpty(pars.VystupnySubor))
                        {
                            string vystup = CreateFileName(pars.VstupnySubor, pars.VystupnySubor, id, status.OKP);
                            WriteResult(vystup, id, status);
                            spracovany = true;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // A status already returned by the API is kept, so an error after the call
                    // still reports that status.
                    if (status == null)
                    {
                        status = new BramelinDrvAPISendStatus(exception);
                    }
                    if (!String.IsNullOrEmpty(pars.VystupnySubor))
                    {
                        // When the file had no id, the current ticks are used so the error result
                        // file still gets a name.
                        if (String.IsNullOrEmpty(id))
                        {
                            id = DateTime.Now.Ticks.ToString();
                        }
                        string vystup = CreateFileName(pars.VstupnySubor, pars.VystupnySubor, id, status.OKP);
                        // spracovany is not set here, so the input is later moved to ChybnySubor
                        // or deleted.
                        WriteResult(vystup, id, status);
                    }
                }
            }
            finally
            {
                // Runs after every path inside the try, including its returns, but skips file
                // handling when a read I/O error cleared spracovatSubor.
                if (spracovatSubor)
                {
                    bool presun = false;
                    string cielovySubor = String.Empty;
                    try
                    {
                        // With a target pattern the input is moved to the name built by
                        // CreateFileName, and with an empty pattern it is deleted. File.Move
                        // throws if the target already exists, which lands in the catch below.
                        if (spracovany)
                        {
                            if (String.IsNullOrEmpty(pars.SpracovanySubor))
                            {
                                File.Delete(pars.VstupnySubor);
                            }
                            else
                            {
                                presun = true;
                                cielovySubor = CreateFileName(pars.VstupnySubor, pars.SpracovanySubor, id, okp);
                                File.Move(pars.VstupnySubor, cielovySubor);
                            }
                        }
                        else
                        {
                            if (String.IsNullOrEmpty(pars.ChybnySubor))
                            {
                                File.Delete(pars.VstupnySubor);
                            }
                            else
                            {
                                presun = true;
                                cielovySubor = CreateFileName(pars.VstupnySubor, pars.ChybnySubor, id, okp);
                                File.Move(pars.VstupnySubor, cielovySubor);
                            }
                        }
                    }
                    catch (Exception moveException)
                    {
                        // status can be null here when the file had no document, or held a
                        // command; a new status is created then.
                        if (status == null)
                        {
                            status = new BramelinDrvAPISendStatus();
                        }
                        status.OK = false;
                        status.ErrorCode = 8013;
                        // presun shows whether the failing step was a move, whose message names
                        // both paths, or a delete, whose message names only the input.
                        if (presun)
                        {
                            status.Message = String.Format(t.db(-527496021), pars.VstupnySubor, cielovySubor) + moveException.Message;
                        }
                        else
                        {
                            status.Message = String.Format(t.db(-527495996), pars.VstupnySubor) + moveException.Message;
                        }
                        // As a last step the input is renamed by appending a fixed suffix. If that
                        // name is taken, a suffix with the current ticks is used instead. A
                        // failure here is ignored, and the status set above is returned.
                        try
                        {
                            if (!File.Exists(pars.VstupnySubor + t.db(-527496177)))
                            {
                                File.Move(pars.VstupnySubor, pars.VstupnySubor + t.db(-527496177));
                            }
                            else
                            {
                                File.Move(pars.VstupnySubor, pars.VstupnySubor + t.db(-527496173) + DateTime.Now.Ticks.ToString() + t.db(-527496165));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return status;
        }
    }
    internal static partial class ag
    {
        private sealed partial class ah
        {
            private int eu;
            private int ev;
            internal ah()
            {
                ew(0);
            }
        }
        private sealed class ai
        {
            public ai()
            {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ey()
            {
                // Passes the metadata tokens of ai, ao, ak and am, the last XORed with a fixed
                // constant, together with ao.fg(), through aj.fa, aj.fb and aj.ez, and returns the
                // result.
                return aj.ez(GetMetadataToken(typeof(ai)), aj.fb(aj.fa(GetMetadataToken(typeof(ao)), GetMetadataToken(typeof(ak))), aj.fb(GetMetadataToken(typeof(am)) ^ unchecked(-~-~-~~-~-1076630010), ao.fg())));
            }
        }
        private sealed partial class ak
        {
            public ak()
            {
            }
        }
        private sealed class al
        {
            public al()
            {
            }
        }
        private sealed class am
        {
            public am()
            {
            }
        }
        private sealed class an
        {
            public an()
            {
            }
        }
        private sealed partial class ao
        {
            public ao()
            {
            }
        }
        /// <summary>
        /// Single shared instance that es locks on, whose ew() result es checks, and to which es
        /// passes a newly computed value.
        /// </summary>
        private static ah er = new ah();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long es()
        {
            // GetCallingAssembly depends on NoInlining, since inlining could change which assembly
            // counts as the caller.
            if (System.Reflection.Assembly.GetCallingAssembly() != typeof(ag).Assembly || !IsCallerTrusted())
            {
                return 0;
            }
            long key;
            ah lockObject;
            // Entering the monitor before the try and exiting in finally keeps the lock held
            // through the computation, so only one thread computes at a time.
            System.Threading.Monitor.Enter(lockObject = er);
            try
            {
                key = er.ew();
                if (key == 0)
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                    System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
                    System.Reflection.AssemblyName assemblyName;
                    try
                    {
                        assemblyName = assembly.GetName();
                    }
                    catch
                    {
                        assemblyName = new System.Reflection.AssemblyName(assembly.FullName);
                    }
                    // An empty token is treated like no token, so token bytes lead the input only
                    // for an assembly that has a non-empty token.
                    byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
                    if (publicKeyToken != null && publicKeyToken.Length == 0)
                    {
                        publicKeyToken = null;
                    }
                    if (publicKeyToken != null)
                    {
                        bytes.AddRange(publicKeyToken);
                    }
                    // The assembly's simple name follows as UTF-16 little-endian bytes.
                    bytes.AddRange(System.Text.Encoding.Unicode.GetBytes(assemblyName.Name));
                    int typeToken = GetMetadataToken(typeof(ag));
                    int markerToken = ak.fc();
                    // Both 32-bit tokens are split into bytes and interleaved in a fixed order:
                    // bits 16–23 of typeToken, 8–15 of markerToken, 0–7 of typeToken, and so on,
                    // eight bytes in all.
                    bytes.Add((byte) (typeToken >> 16));
                    bytes.Add((byte) (markerToken >> 8));
                    bytes.Add((byte) typeToken);
                    bytes.Add((byte) (markerToken >> 16));
                    bytes.Add((byte) (typeToken >> 24));
                    bytes.Add((byte) (markerToken >> 24));
                    bytes.Add((byte) (typeToken >> 8));
                    bytes.Add((byte) markerToken);
                    int count = bytes.Count;
                    ulong hash = 0;
                    // Each byte is added to the running 64-bit hash, which is then mixed by a
                    // shift-add and an xor-shift. ulong arithmetic wraps on overflow, and each
                    // list entry is cleared to 0 after use.
                    for (int index = 0; index != count; index++)
                    {
                        hash += bytes[index];
                        hash += hash << 20;
                        hash ^= hash >> 12;
                        bytes[index] = 0;
                    }
                    // A final three-step mix spreads the last bytes through all 64 bits before the
                    // result is XORed with a fixed constant.
                    hash += hash << 6;
                    hash ^= hash >> 22;
                    hash += hash << 30;
                    key = (long) hash ^ -4412794752695046674;
                    er.ew(key);
                }
                return key;
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsCallerTrusted()
        {
            if (!IsCallerFromThisAssembly())
            {
                return false;
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsCallerFromThisAssembly()
        {
            // Frame 0 is this method, 1 is IsCallerTrusted and 2 is es, so frame 3 is the method
            // that called es. Its declaring type decides the result.
            System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
            System.Type callerType = stackTrace.GetFrame(3)?.GetMethod()?.DeclaringType;
            // A RuntimeMethodHandle frame means the runtime's method-invocation code called es, as
            // happens with reflection calls, and this returns false.
            if (callerType == typeof(System.RuntimeMethodHandle))
            {
                return false;
            }
            // If there is no frame 3, or its method has no declaring type, the result is also
            // false.
            if (callerType == null)
            {
                return false;
            }
            if (callerType.Assembly != typeof(ag).Assembly)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Metadata tokens are fixed per type within a built assembly, so the values fed into the
        /// hash stay the same between runs of that assembly.
        /// </summary>
        private static int GetMetadataToken(System.Type type)
        {
            return type.MetadataToken;
        }
    }
}
