/*
 * Holds a per-block status record (failure counters, receipt numbers, IDs of the last identity,
 * auth and start messages, sums, version, license and a hash) and converts it to and from two
 * forms: a '~'-separated token string and XML through XmlSerializer. CreateMessageStamp picks the
 * parser from the first character and records in MessageStampType which form was read, and that
 * type later decides how ComputeHashCode builds its source string. GetMessageString is the only
 * text writer, and the token order it emits is the index order the text parser reads, so the two
 * must change together. GetHashedBytes sets the form, recomputes HashCode and then serializes,
 * while ToBytes writes the short text form with whatever HashCode is already stored. Sentinels (-1
 * for IDs and blocks, 0 for counters and sums, DateTime.MinValue for dates) mean unset and become
 * empty tokens in the short text form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml;
using System.IO;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Tento objekt obsahuje informácie o spracovavaných správach o blokoch
    /// </summary>
    [Serializable]
    [XmlRoot("STAMP")]
    public sealed class MessageStamp
    {
        /// <summary>
        /// Oddelovac udajov v textovej podobe
        /// </summary>
        public const char TOKEN_SEPARATOR = '~';
        /// <summary>
        /// Nahradzovacie znamienko zakazaneho oddelovaca
        /// </summary>
        public const char ALTERNATIVE_FOR_SEPARATOR = '?';
        /// <summary>
        /// Sets each field to the value the short text form treats as unset, so a fresh stamp
        /// writes mostly empty tokens. The token parser starts from an instance built here and
        /// passes each field's current value into its conversion calls. OldestFailBlock and
        /// LastReceiptDate are not assigned and stay default(DateTime), which equals
        /// DateTime.MinValue and is rendered as an empty string by their Str properties.
        /// </summary>
        internal MessageStamp()
        {
            LastFailBlock = -1;
            BeforeFailBlock = -1;
            FailCounts = 0;
            LastReceiptNumber = 0;
            ReceiptNumber = 0;
            // Date is the only date given a real value here, so even a short-mode string always
            // carries a timestamp token.
            Date = DateTime.Now;
            IdentificationID = -1;
            AutentificationID = -1;
            StartChduID = -1;
            Total_P1 = 0.0M;
            Total_P2 = 0.0M;
            Total_P3 = 0.0M;
            Total_P4 = 0.0M;
            Total_P5 = 0.0M;
            Amount = 0.0M;
            Amount_P1 = 0.0M;
            Amount_P2 = 0.0M;
            Amount_P3 = 0.0M;
            Amount_P4 = 0.0M;
            Amount_P5 = 0.0M;
            Vydavok = 0.0M;
            ReceiptType = string.Empty;
            ExternalId = string.Empty;
            BeforeFinancialStatement = -1;
            LastFinancialStatement = -1;
            // Version string built from the prefix key plus br.lx(); GetVersion later strips one
            // leading non-digit character before parsing, so the prefix can be one letter in front
            // of a numeric version.
            Verzia = MessageStamp.GetPrefixVersion() + BramelinDrv.br.lx();
            ErrorCode = 0;
            RepairBlock = -1;
            Vynimka48 = 0;
            License = string.Empty;
            HashCode = string.Empty;
            ServiceMessageType = -1;
            // New stamps count as text stamps, so hashing uses the long text form unless the type
            // is switched to Xml later.
            SetMessageStampType(EMessageStampType.TokenizeText);
            LastTurnsFinancialStatement = -1;
            PrintMode = 0;
            FirstLoginMessageBlock = -1;
            Logo = -1;
        }
        /// <summary>
        /// Vytvori priznak spravy o bloku
        /// </summary>
        /// <param name="mb"></param>
        internal MessageStamp(m mb)
        {
            // Copies the status values from mb. Fields not read from mb get the same unset values
            // as the parameterless constructor, and Amount_P1 to Amount_P5, Vydavok, ReceiptNumber
            // and PrintMode are not assigned at all, so they stay zero.
            LastFailBlock = mb.eu();
            BeforeFailBlock = -1;
            FailCounts = mb.anj();
            OldestFailBlock = mb.ank();
            LastReceiptNumber = mb.anp();
            LastReceiptDate = mb.ew();
            Date = DateTime.Now;
            IdentificationID = mb.anq();
            AutentificationID = mb.ant();
            StartChduID = mb.ey();
            Total_P1 = mb.anm();
            Total_P2 = mb.ans();
            Total_P3 = mb.anu();
            Total_P4 = mb.anx();
            Total_P5 = mb.ez();
            Amount = 0.0M;
            ReceiptType = string.Empty;
            ExternalId = string.Empty;
            BeforeFinancialStatement = -1;
            LastFinancialStatement = mb.aob();
            Verzia = MessageStamp.GetPrefixVersion() + BramelinDrv.br.lx();
            ErrorCode = 0;
            RepairBlock = -1;
            // The bool from mb is stored as an int, 1 for true and 0 for false, so the text and
            // XML forms carry a number.
            Vynimka48 = (mb.ann() ? 1 : 0);
            // License gets a number-based text when the second value isn't -1, otherwise a
            // date-based text, or empty for a min or max date.
            SetLicense(mb.aoc(), mb.fd());
            HashCode = string.Empty;
            ServiceMessageType = -1;
            SetMessageStampType(EMessageStampType.TokenizeText);
            LastTurnsFinancialStatement = mb.fa();
            FirstLoginMessageBlock = -1;
            Logo = mb.fb();
        }
        /// <summary>
        /// One SHA-1 instance shared by all stamps, used only by HashString.
        /// </summary>
        private static SHA1Managed sha1 = new SHA1Managed();

        /// <summary>
        /// Vrati verziu, priradenu k danemu stampu
        /// </summary>
        public static string GetPrefixVersion()
        {
            // Returns the string stored under this key; it prefixes Verzia in both constructors.
            return BramelinDrv.az.kn(1855522066);
        }

        /// <summary>
        /// Vytvori stamp na zaklade udajov (XML)
        /// </summary>
        /// <returns>Ak sa nepodari, tak vrati nullptr</returns>
        public static MessageStamp CreateMessageStamp(string stampData)
        {
            // Picks the parser from the first character: '<' means XML, TOKEN_SEPARATOR means the
            // token form. Any other start, or a null or empty input, returns null.
            MessageStamp stamp;
            string[] tokens;
            MessageStamp result;
            MessageStamp deserialized;

            if (stampData != null && stampData.Length > 0)
            {
                if (stampData[0] == '<') // XML
                {
                    try
                    {
                        XmlSerializer s = new XmlSerializer(typeof(MessageStamp));
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // With DTD processing prohibited and no resolver, input carrying a DOCTYPE
                        // makes the reader throw, and the catch below turns that into a null
                        // result.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        deserialized = s.Deserialize(XmlReader.Create(new StringReader(stampData), settings)) as MessageStamp;
                        if (deserialized != null)
                        {
                            // Marks the stamp as XML so that CheckHash and ComputeHashCode use the
                            // XML hash source for it.
                            deserialized.SetMessageStampType(EMessageStampType.Xml);
                        }
                        result = deserialized;
                    }
                    catch (System.Exception)
                    {
                        // Any failure during deserialization, including a date string that neither
                        // parse in the Str setters accepts, ends as null and not as an exception.
                        result = null;
                    }

                    return result;
                }
                else if (stampData[0] == TOKEN_SEPARATOR)  // Textova forma
                {
                    // The leading separator is cut off before splitting. A full GetMessageString
                    // output, which is '~', 38 fields each followed by '~', splits into 39 tokens:
                    // indices 0 to 37 and an empty last one.
                    tokens = stampData.Substring(1).Split(new char[] { TOKEN_SEPARATOR });
                    // At least 34 tokens are needed to reach HashCode at index 33; shorter input
                    // falls through to the null return.
                    if (tokens.Length > 33)
                    {
                        // The new stamp supplies the starting values; each conversion below
                        // receives the field's current value as its second argument.
                        stamp = new MessageStamp();
                        stamp.SetMessageStampType(EMessageStampType.TokenizeText);

                        stamp.LastFailBlock = BConvert.StringToLong(tokens[0], stamp.LastFailBlock);
                        stamp.BeforeFailBlock = BConvert.StringToLong(tokens[1], stamp.BeforeFailBlock);
                        stamp.FailCounts = BConvert.StringToInt(tokens[2], stamp.FailCounts);
                        // Text dates use this format key, which differs from the key the XML Str
                        // properties and the XML hash source use.
                        stamp.OldestFailBlock = BConvert.StringToDateTime(tokens[3], BramelinDrv.az.kn(1855522074), stamp.OldestFailBlock);
                        stamp.LastReceiptNumber = BConvert.StringToInt(tokens[4], stamp.LastReceiptNumber);
                        stamp.LastReceiptDate = BConvert.StringToDateTime(tokens[5], BramelinDrv.az.kn(1855522074), stamp.LastReceiptDate);
                        stamp.Date = BConvert.StringToDateTime(tokens[6], BramelinDrv.az.kn(1855522074), stamp.Date);
                        stamp.IdentificationID = BConvert.StringToLong(tokens[7], stamp.IdentificationID);
                        stamp.AutentificationID = BConvert.StringToLong(tokens[8], stamp.AutentificationID);
                        stamp.StartChduID = BConvert.StringToLong(tokens[9], stamp.StartChduID);
                        stamp.Total_P1 = BConvert.StringToDecimal(tokens[10], stamp.Total_P1);
                        stamp.Total_P2 = BConvert.StringToDecimal(tokens[11], stamp.Total_P2);
                        stamp.Total_P3 = BConvert.StringToDecimal(tokens[12], stamp.Total_P3);
                        stamp.Total_P4 = BConvert.StringToDecimal(tokens[13], stamp.Total_P4);
                        stamp.Total_P5 = BConvert.StringToDecimal(tokens[14], stamp.Total_P5);
                        stamp.Amount = BConvert.StringToDecimal(tokens[15], stamp.Amount);
                        stamp.Amount_P1 = BConvert.StringToDecimal(tokens[16], stamp.Amount_P1);
                        stamp.Amount_P2 = BConvert.StringToDecimal(tokens[17], stamp.Amount_P2);
                        stamp.Amount_P3 = BConvert.StringToDecimal(tokens[18], stamp.Amount_P3);
                        stamp.Amount_P4 = BConvert.StringToDecimal(tokens[19], stamp.Amount_P4);
                        stamp.Amount_P5 = BConvert.StringToDecimal(tokens[20], stamp.Amount_P5);
                        stamp.Vydavok = BConvert.StringToDecimal(tokens[21], stamp.Vydavok);
                        stamp.ReceiptNumber = BConvert.StringToInt(tokens[22], stamp.ReceiptNumber);
                        // String fields are taken as they stand; a short-mode writer puts them out
                        // unchanged, so no sentinel conversion is needed.
                        stamp.ReceiptType = tokens[23];
                        // Goes through the ExternalId setter, which would replace any separator,
                        // though a token can't hold one after Split.
                        stamp.ExternalId = tokens[24];
                        stamp.BeforeFinancialStatement = BConvert.StringToLong(tokens[25], stamp.BeforeFinancialStatement);
                        stamp.LastFinancialStatement = BConvert.StringToLong(tokens[26], stamp.LastFinancialStatement);
                        // Overwrites the version the constructor computed with the one stored in
                        // the string.
                        stamp.Verzia = tokens[27];
                        stamp.ErrorCode = BConvert.StringToInt(tokens[28], stamp.ErrorCode);
                        stamp.RepairBlock = BConvert.StringToLong(tokens[29], stamp.RepairBlock);
                        stamp.Vynimka48 = BConvert.StringToInt(tokens[30], stamp.Vynimka48);
                        stamp.ServiceMessageType = BConvert.StringToInt(tokens[31], stamp.ServiceMessageType);
                        stamp.License = tokens[32];
                        // HashCode is only read here; CheckHash must be called to compare it
                        // against a recomputed value.
                        stamp.HashCode = tokens[33];
                        // The tail fields are optional. A string with 36 tokens fills indices 34
                        // and 35; 37 tokens add FirstLoginMessageBlock, 38 or more add Logo. With
                        // 35 tokens, for example, the check above passes but index 34 stays at its
                        // constructor value, because 34 and 35 are read only as a pair.
                        if (tokens.Length > 35)
                        {
                            stamp.LastTurnsFinancialStatement = BConvert.StringToLong(tokens[34], stamp.LastTurnsFinancialStatement);
                            stamp.PrintMode = BConvert.StringToInt(tokens[35], stamp.PrintMode);
                        }
                        if (tokens.Length > 36)
                        {
                            stamp.FirstLoginMessageBlock = BConvert.StringToLong(tokens[36], stamp.FirstLoginMessageBlock);
                        }
                        if (tokens.Length > 37)
                        {
                            stamp.Logo = BConvert.StringToLong(tokens[37], stamp.Logo);
                        }
                        return stamp;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Vytvori stamp na zaklade udajov
        /// </summary>
        /// <returns>Ak sa nepodari, tak vrati nullptr</returns>
        public static MessageStamp CreateMessageStamp(byte[] stampData)
        {
            // Decodes the bytes as UTF-8 without a byte order mark and then takes the string path,
            // so the first character still chooses the parser.
            return MessageStamp.CreateMessageStamp(BConvert.BytesToString(stampData, new UTF8Encoding(false)));
        }
        /// <summary>
        /// Vytvori stamp na zaklade udajov
        /// </summary>
        /// <returns>Ak sa nepodari, tak vrati nullptr</returns>
        public static MessageStamp CreateMessageStamp(List<byte> stampData)
        {
            // Copies the list to an array and reuses the byte[] overload.
            return CreateMessageStamp(stampData.ToArray());
        }

        /// <summary>
        /// Posledny blok, ktory vratil interna chyba
        /// </summary>
        [XmlElement("LFB")]
        [DefaultValue(-1)]
        public long LastFailBlock
        {
            // -1 is both the constructor value and the DefaultValue, so the XML form leaves this
            // element out when no failed block is recorded.
            get;
            set;
        }

        /// <summary>
        /// Predchadzajuci blok ako pop bol LastFailBlock
        /// </summary>
        [XmlElement("BFB")]
        [DefaultValue(-1)]
        public long BeforeFailBlock
        {
            get;
            set;
        }

        /// <summary>
        /// Pocet pokusov o predanie udajov
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("FC")]
        public int FailCounts
        {
            get;
            set;
        }

        /// <summary>
        /// Datum a cas poskytnuty serverom od kedy je spojenie nefunkcne
        /// </summary>
        [XmlElement("OFDT")]
        [DefaultValue("")]
        public string OldestFailBlockStr
        {
            get
            {
                // MinValue means unset and serializes as an empty element value; other dates use
                // the format key shared with the XML hash source.
                if (OldestFailBlock == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return OldestFailBlock.ToString(BramelinDrv.az.kn(1855522159));
            }
            set
            {
                // An empty or missing value resets the date to MinValue, mirroring the getter.
                if (string.IsNullOrEmpty(value))
                {
                    OldestFailBlock = DateTime.MinValue;
                    return;
                }

                try
                {
                    // A null provider makes ParseExact use the current culture.
                    OldestFailBlock = DateTime.ParseExact(value, BramelinDrv.az.kn(1855522159), null);
                }
                catch (FormatException)
                {
                    // Fallback for text that doesn't match the exact format; if this parse fails
                    // too, its FormatException leaves the setter.
                    OldestFailBlock = DateTime.Parse(value);
                }
            }
        }
        /// <summary>
        /// Datum a cas poskytnuty serverom od kedy je spojenie nefunkcne
        /// </summary>
        [XmlIgnore]
        public DateTime OldestFailBlock
        {
            // Not serialized directly; the XML element OFDT goes through OldestFailBlockStr.
            get;
            set;
        }

        /// <summary>
        /// Posledne PUID platne na validation key serveru, predane terminalu
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("LRN")]
        public int LastReceiptNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Datum posledneho poctu uctenok
        /// </summary>
        [XmlElement("LRNDT")]
        [DefaultValue("")]
        public string LastReceiptDateStr
        {
            get
            {
                // Same MinValue-to-empty rule and the same two-step parsing as OldestFailBlockStr.
                if (LastReceiptDate == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return LastReceiptDate.ToString(BramelinDrv.az.kn(1855522159));
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    LastReceiptDate = DateTime.MinValue;
                    return;
                }

                try
                {
                    LastReceiptDate = DateTime.ParseExact(value, BramelinDrv.az.kn(1855522159), null);
                }
                catch (FormatException)
                {
                    LastReceiptDate = DateTime.Parse(value);
                }
            }
        }
        /// <summary>
        /// Datum posledneho poctu uctenok
        /// </summary>
        [XmlIgnore]
        public DateTime LastReceiptDate
        {
            get;
            set;
        }

        /// <summary>
        /// Ak je terminal offline, tak je to posledne prectene PUID z poslednej spravy typu validation key blok
        /// Ak je terminal online, tak je to posledne skutocne PUID u terminalu
        /// Orientacne je to PUID dalsej uctenky, ktoru terminal vyprodukuje
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("RN")]
        public int ReceiptNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Nastavi PUID, ak je to treba tak aj datum posledneho poctu uctenok
        /// </summary>
        /// <param name="receiptNumber">Cislo uctenky</param>
        /// <param name="receiptDate">Datum uctenky</param>
        /// <param name="isNext">Ak je dalsia uctenka(teda nie pocet uctenok), tak treba nastavit aj polozky pre datum posledneho poctu uctenok</param>
        public void SetReceiptNumber(string receiptNumber, DateTime receiptDate, bool isNext)
        {
            int puid;

            // Only a string that int.TryParse accepts updates ReceiptNumber. With isNext true,
            // LastReceiptNumber and LastReceiptDate follow it; for example "125" with isNext false
            // sets ReceiptNumber to 125 and leaves both Last fields as they were.
            if (int.TryParse(receiptNumber, out puid))
            {
                ReceiptNumber = puid;
                if (isNext)
                {
                    LastReceiptDate = receiptDate;
                    LastReceiptNumber = puid;
                }
            }
            else
            {
                // An unparsable number, for example "abc", clears LastReceiptNumber but keeps
                // ReceiptNumber and LastReceiptDate.
                LastReceiptNumber = 0;
            }
        }

        /// <summary>
        /// Datum a cas bloku
        /// </summary>
        [XmlIgnore]
        public DateTime Date
        {
            // Carried in XML through DateString and in the text form as token 6.
            get;
            set;
        }
        /// <summary>
        /// Datum a cas spravy o bloku v textovej forme
        /// </summary>
        [XmlElement("DT")]
        [DefaultValue("")]
        public string DateString
        {
            get
            {
                // Same MinValue-to-empty rule and the same two-step parsing as the other date
                // strings.
                if (Date == DateTime.MinValue)
                {
                    return string.Empty;
                }
                return Date.ToString(BramelinDrv.az.kn(1855522159));
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    Date = DateTime.MinValue;
                    return;
                }

                try
                {
                    Date = DateTime.ParseExact(value, BramelinDrv.az.kn(1855522159), null);
                }
                catch (FormatException)
                {
                    Date = DateTime.Parse(value);
                }
            }
        }

        /// <summary>
        /// Identifikacne cislo posledneho uspesne zapisaneho spravy o bloku typu hlavna identifikacna sprava
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("IU")]
        public long IdentificationID
        {
            // -1 marks that no such message has been written; GetMessageBlockId returns this value
            // for IdentityData.
            get;
            set;
        }
        /// <summary>
        /// Identifikacne cislo posledneho uspesne zapisaneho spravy o bloku typu hlavna autentifikacna sprava
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("AU")]
        public long AutentificationID
        {
            get;
            set;
        }
        /// <summary>
        /// Identifikacne cislo posledneho uspesne zapisaneho spravy o bloku typu start chdu sprava
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("SU")]
        public long StartChduID
        {
            get;
            set;
        }

        /// <summary>
        /// Celkova suma poloziek
        /// </summary>
        [XmlElement("T")]
        [DefaultValue(0)]
        public decimal Total
        {
            get
            {
                // Total is only an alias of Total_P1, so the XML element T is how Total_P1 reaches
                // XML; Total_P2 to Total_P5 don't appear in XML at all.
                return Total_P1;
            }
            set
            {
                this.Total_P1 = value;
            }
        }

        /// <summary>
        /// Celkova suma poloziek PKG EET
        /// </summary>
        [XmlIgnore]
        public decimal Total_P1
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKP 1
        /// </summary>
        [XmlIgnore]
        public decimal Total_P2
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKP 2
        /// </summary>
        [XmlIgnore]
        public decimal Total_P3
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKP 3
        /// </summary>
        [XmlIgnore]
        public decimal Total_P4
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek ostatne
        /// </summary>
        [XmlIgnore]
        public decimal Total_P5
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKG EET
        /// </summary>
        [XmlIgnore]
        public decimal Amount_P1
        {
            // The Amount_P fields and Vydavok are XML-ignored and exist only in the text form, as
            // tokens 16 to 21.
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKP 1
        /// </summary>
        [XmlIgnore]
        public decimal Amount_P2
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKP 2
        /// </summary>
        [XmlIgnore]
        public decimal Amount_P3
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek PKP 3
        /// </summary>
        [XmlIgnore]
        public decimal Amount_P4
        {
            get;
            set;
        }
        /// <summary>
        /// Celkova suma poloziek ostatne
        /// </summary>
        [XmlIgnore]
        public decimal Amount_P5
        {
            get;
            set;
        }
        /// <summary>
        /// Vydavok pri sprave typu start
        /// </summary>
        [XmlIgnore]
        public decimal Vydavok
        {
            get;
            set;
        }
        /// <summary>
        /// Zostatok na ucte pri sprave o blokoch typu pokladnicny doklad
        /// </summary>
        [XmlElement("A")]
        [DefaultValue(0)]
        public decimal Amount
        {
            // Unlike the Amount_P fields, Amount is serialized to XML as element A and is also
            // part of the XML hash source.
            get;
            set;
        }

        /// <summary>
        /// Typ blokov pri sprave o bloku v textovej forme
        /// </summary>
        [DefaultValue("")]
        [XmlElement("RT")]
        public string ReceiptType
        {
            // Raw stored text; GetReceiptType and SetReceiptType translate it to and from
            // EReceiptType.
            get;
            set;
        }
        /// <summary>
        /// Typ blokov
        /// </summary>
        public EReceiptType GetReceiptType()
        {
            string a;
            // A null ReceiptType skips the lookup and yields Nedefinovany.
            if ((a = ReceiptType) != null)
            {
                // The lookup table is built on first use and kept in af.hy for later calls. It
                // uses the same key for each type as SetReceiptType, so a value written there
                // reads back as the same enum member.
                if (af.hy == null)
                {
                    Dictionary<string, int> dictionary = new Dictionary<string, int>(8);
                    dictionary.Add(BramelinDrv.az.kn(1855522117), 0);
                    dictionary.Add(BramelinDrv.az.kn(1855522124), 1);
                    dictionary.Add(BramelinDrv.az.kn(1855522139), 2);
                    dictionary.Add(BramelinDrv.az.kn(1855522210), 3);
                    dictionary.Add(BramelinDrv.az.kn(1855522217), 4);
                    dictionary.Add(BramelinDrv.az.kn(1855522224), 5);
                    dictionary.Add(BramelinDrv.az.kn(1855522239), 6);
                    dictionary.Add(BramelinDrv.az.kn(1855522182), 7);
                    af.hy = dictionary;
                }
                int num;
                // A string missing from the table, for example one read from a stamp with an
                // unknown type, gives Nedefinovany.
                if (af.hy.TryGetValue(a, out num))
                {
                    switch (num)
                    {
                        case 0:
                            return EReceiptType.Vklad;
                        case 1:
                            return EReceiptType.Vyber;
                        case 2:
                            return EReceiptType.PokladnicnyDoklad;
                        case 3:
                            return EReceiptType.NeplatnyDoklad;
                        case 4:
                            return EReceiptType.UhradaFaktury;
                        case 5:
                            return EReceiptType.Poloha;
                        case 6:
                            return EReceiptType.OpravaCelkovejSumy;
                        case 7:
                            return EReceiptType.ZamenaPlatidla;
                    }
                }
            }
            return EReceiptType.Nedefinovany;
        }
        /// <summary>
        /// Nastavi typ blokov
        /// </summary>
        public void SetReceiptType(EReceiptType type)
        {
            EReceiptType eReceiptType = type;
            // Writes the stored text for the type; Nedefinovany and any value outside the listed
            // members store an empty string.
            switch (eReceiptType)
            {
                case EReceiptType.Nedefinovany:
                    ReceiptType = string.Empty;
                    return;
                case EReceiptType.Vklad:
                    ReceiptType = BramelinDrv.az.kn(1855522117);
                    return;
                case EReceiptType.Vyber:
                    ReceiptType = BramelinDrv.az.kn(1855522124);
                    return;
                case EReceiptType.PokladnicnyDoklad:
                    ReceiptType = BramelinDrv.az.kn(1855522139);
                    return;
                case EReceiptType.UhradaFaktury:
                    ReceiptType = BramelinDrv.az.kn(1855522217);
                    return;
                case EReceiptType.Poloha:
                    ReceiptType = BramelinDrv.az.kn(1855522224);
                    return;
                case EReceiptType.NeplatnyDoklad:
                    ReceiptType = BramelinDrv.az.kn(1855522210);
                    return;
                case EReceiptType.OpravaCelkovejSumy:
                    ReceiptType = BramelinDrv.az.kn(1855522239);
                    return;
                case EReceiptType.ZamenaPlatidla:
                    ReceiptType = BramelinDrv.az.kn(1855522182);
                    return;
                default:
                    ReceiptType = string.Empty;
                    return;
            }
        }

        /// <summary>
        /// Interne pouziti v aplikacii
        /// </summary>
        private string _externalId;
        /// <summary>
        /// Interny identifikator priradeny k pokladnicnemu dokladu
        /// </summary>
        [XmlElement("EI")]
        [DefaultValue("")]
        public string ExternalId
        {
            get
            {
                return this._externalId;
            }
            set
            {
                // Assigning a value that contains TOKEN_SEPARATOR stores it with
                // ALTERNATIVE_FOR_SEPARATOR instead, so the value can't split the text form; for
                // example "A~B" is stored as "A?B". Null and empty are stored unchanged.
                this._externalId = value;
                if (!string.IsNullOrEmpty(this._externalId))
                {
                    this._externalId = this._externalId.Replace(TOKEN_SEPARATOR, ALTERNATIVE_FOR_SEPARATOR);
                }
            }
        }
        /// <summary>
        /// Porovnanie ExternalId
        /// </summary>
        public bool CompareExternalId(string externalId)
        {
            // For text stamps the argument gets the same replacement the setter applied, so "A~B"
            // matches a stored "A?B". For XML stamps the argument is compared as given.
            if (this.MessageStampType == EMessageStampType.TokenizeText && !string.IsNullOrEmpty(externalId))
            {
                return this.ExternalId == externalId.Replace(TOKEN_SEPARATOR, ALTERNATIVE_FOR_SEPARATOR);
            }
            return this.ExternalId == externalId;
        }
        /// <summary>
        /// Predchadzajuce cislo uctu, nastava iba pri operacii typu vyber
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("PU")]
        public long BeforeFinancialStatement
        {
            get;
            set;
        }
        /// <summary>
        /// Odkatialto zobrat najnovsie stavy uctu
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("U")]
        public long LastFinancialStatement
        {
            // -1 means unset; GetMessageBlockId returns it for FinancialStatement.
            get;
            set;
        }
        /// <summary>
        /// Posledne cislo uctu na ktory sa terminal moze prihlasit pri operacii SendTurnsBlock
        /// </summary>
        [XmlIgnore]
        public long LastTurnsFinancialStatement
        {
            // Text-only field (token 34), returned by GetMessageBlockId for
            // TurnsFinancialStatement.
            get;
            set;
        }
        /// <summary>
        /// Verzia terminalovej aplikacie
        /// </summary>
        [DefaultValue("")]
        [XmlElement("V")]
        public string Verzia
        {
            // Written raw in both the text form and the hash source, so changing it changes the
            // hash.
            get;
            set;
        }
        /// <summary>
        /// Chybovy kod generovany terminalovou aplikaciou
        /// </summary>
        [XmlElement("E")]
        [DefaultValue(0)]
        public int ErrorCode
        {
            get;
            set;
        }
        /// <summary>
        /// Blok, ktory bol spracovany v aplikacii
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("R")]
        public long RepairBlock
        {
            get;
            set;
        }
        /// <summary>
        /// Poradie prvej spravy typu login
        /// </summary>
        [XmlIgnore]
        public long FirstLoginMessageBlock
        {
            // Text-only field (token 36), not serialized to XML.
            get;
            set;
        }
        /// <summary>
        /// Ci LogoBlock je tiez vytvoreny
        /// </summary>
        [XmlIgnore]
        public long Logo
        {
            // Text-only field (token 37), returned by GetMessageBlockId for SendLogo.
            get;
            set;
        }
        [XmlElement("Y")]
        [DefaultValue(0)]
        public int Vynimka48
        {
            // Stored as an int; the mb constructor sets 1 or 0 from a bool.
            get;
            set;
        }
        /// <summary>
        /// Informacia o ktoru tlaciaren sa jedna
        /// </summary>
        [XmlElement("L")]
        [DefaultValue("")]
        public string License
        {
            // Filled by SetLicense; written raw as token 32 and read back unchanged.
            get;
            set;
        }
        /// <summary>
        /// Hash k danemu priznaky
        /// </summary>
        [DefaultValue("")]
        [XmlElement("H")]
        public string HashCode
        {
            // Base64 SHA-1 set by GetHashedBytes; an empty value makes CheckHash succeed.
            get;
            set;
        }
        /// <summary>
        /// Typ servisnej spravy
        /// </summary>
        [DefaultValue(-1)]
        [XmlElement("ST")]
        public int ServiceMessageType
        {
            get;
            set;
        }
        /// <summary>
        /// Tlacovy mod
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("P")]
        public int PrintMode
        {
            get;
            set;
        }
        /// <summary>
        /// Typ spravy pouzity pri vypise stampu
        /// </summary>
        [XmlIgnore]
        public EMessageStampType MessageStampType
        {
            get
            {
                // Read-only from outside; only SetMessageStampType changes it, from the
                // constructors, the XML parser and GetHashedBytes.
                return messageStampType;
            }
        }
        private EMessageStampType messageStampType;
        private void SetMessageStampType(EMessageStampType type)
        {
            messageStampType = type;
        }

        internal void SetLicense(DateTime date, long number)
        {
            // A number other than -1 takes priority over the date. For example number 42 stores
            // the prefix text followed by "42" whatever the date is.
            if (number != -1)
            {
                License = BramelinDrv.az.kn(1855532531) + number;
                return;
            }

            // MinValue and MaxValue are treated as no date and clear the license.
            if (date == DateTime.MaxValue || date == DateTime.MinValue)
            {
                License = string.Empty;
                return;
            }

            License = string.Format(BramelinDrv.az.kn(1855522189), date);
        }

        private Version GetVersion()
        {
            // An empty Verzia falls back to the version from br.lx().
            if (string.IsNullOrEmpty(Verzia))
            {
                return new Version(BramelinDrv.br.lx());
            }

            try
            {
                // Only one leading non-digit character is dropped; two letters in front of the
                // number make Version throw and reach the fallback.
                if (!char.IsDigit(Verzia[0]))
                {
                    return new Version(Verzia.Substring(1));
                }
                return new Version(Verzia);
            }
            catch (System.Exception)
            {
                // Any parse failure also falls back to br.lx().
                return new Version(BramelinDrv.br.lx());
            }
        }

        /// <summary>
        /// Spatna kontrola platnosti hashu
        /// </summary>
        public bool CheckHash()
        {
            // An empty HashCode counts as valid, so only stamps that carry a hash are checked.
            if (string.IsNullOrEmpty(HashCode))
            {
                return true;
            }
            return this.HashCode == this.ComputeHashCode();
        }
        private static string HashString(string text)
        {
            // SHA-1 gives 20 bytes, which Base64 turns into a 28-character string.
            return System.Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }
        /// <summary>
        /// Podstring, ktory sa bude hashovat
        /// </summary>
        private string GetHashSource()
        {
            // The source depends on MessageStampType, so the type must be set before hashing; the
            // same field values give different hashes for text and XML stamps.
            if (MessageStampType == EMessageStampType.Xml)
            {
                // The XML source covers only some fields and ends with a separator. Total stands
                // for Total_P1 alone, so Total_P2 to Total_P5, the Amount_P fields, Vydavok,
                // ReceiptNumber, License and the tail fields don't affect the XML hash.
                // OldestFailBlock uses the default DateTime formatting here, while the two other
                // dates use the format key.
                return LastFailBlock + "" + TOKEN_SEPARATOR + BeforeFailBlock + TOKEN_SEPARATOR + FailCounts + TOKEN_SEPARATOR + OldestFailBlock + TOKEN_SEPARATOR + LastReceiptNumber + TOKEN_SEPARATOR + LastReceiptDate.ToString(BramelinDrv.az.kn(1855522159)) + TOKEN_SEPARATOR + Date.ToString(BramelinDrv.az.kn(1855522159)) + TOKEN_SEPARATOR + IdentificationID + TOKEN_SEPARATOR + AutentificationID + TOKEN_SEPARATOR + StartChduID + TOKEN_SEPARATOR + Total.ToString().Replace(',', '.') + TOKEN_SEPARATOR + Amount.ToString().Replace(',', '.') + TOKEN_SEPARATOR + ReceiptType + TOKEN_SEPARATOR + ExternalId + TOKEN_SEPARATOR + BeforeFinancialStatement + TOKEN_SEPARATOR + LastFinancialStatement + TOKEN_SEPARATOR + Verzia + TOKEN_SEPARATOR + ErrorCode + TOKEN_SEPARATOR + RepairBlock + TOKEN_SEPARATOR + Vynimka48 + TOKEN_SEPARATOR + ServiceMessageType + TOKEN_SEPARATOR;
            }
            // Pouziva sa tam, aby sa vsetky polozky hashovali
            return this.GetMessageString(false, true);
        }
        /// <summary>
        /// Vrati spravu o bloku v dlhej textovej podobe
        /// </summary>
        /// <param name="withHashCode">Tato sprava potrebuje priznak HashCode</param>
        /// <param name="longMode">Dlhsia forma</param>
        public string GetMessageString(bool withHashCode, bool longMode)
        {
            // Emits a leading separator, then 38 fields each followed by a separator, in the order
            // the parser reads them. In short mode sentinel values become empty tokens; long mode
            // writes every value. ReceiptType, ExternalId, Verzia and License are always written
            // raw. Decimal commas become dots, so 12,50 in a comma culture is written 12.50.
            // HashCode is written only when withHashCode is set.
            return
            TOKEN_SEPARATOR + (((LastFailBlock == -1 && !longMode) ? string.Empty : LastFailBlock.ToString()))
            + TOKEN_SEPARATOR + (((BeforeFailBlock == -1 && !longMode) ? string.Empty : BeforeFailBlock.ToString()))
            + TOKEN_SEPARATOR + (((FailCounts == 0 && !longMode) ? string.Empty : FailCounts.ToString()))
            + TOKEN_SEPARATOR + (((OldestFailBlock == DateTime.MinValue && !longMode) ? string.Empty : OldestFailBlock.ToString(BramelinDrv.az.kn(1855522074))))
            + TOKEN_SEPARATOR + (((LastReceiptNumber == 0 && !longMode) ? string.Empty : LastReceiptNumber.ToString()))
            + TOKEN_SEPARATOR + (((LastReceiptDate == DateTime.MinValue && !longMode) ? string.Empty : LastReceiptDate.ToString(BramelinDrv.az.kn(1855522074))))
            + TOKEN_SEPARATOR + (((Date == DateTime.MinValue && !longMode) ? string.Empty : Date.ToString(BramelinDrv.az.kn(1855522074))))
            + TOKEN_SEPARATOR + (((IdentificationID == -1 && !longMode) ? string.Empty : IdentificationID.ToString()))
            + TOKEN_SEPARATOR + (((AutentificationID == -1 && !longMode) ? string.Empty : AutentificationID.ToString()))
            + TOKEN_SEPARATOR + (((StartChduID == -1 && !longMode) ? string.Empty : StartChduID.ToString()))
            + TOKEN_SEPARATOR + (((Total_P1 == 0.0M && !longMode) ? string.Empty : Total_P1.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Total_P2 == 0.0M && !longMode) ? string.Empty : Total_P2.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Total_P3 == 0.0M && !longMode) ? string.Empty : Total_P3.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Total_P4 == 0.0M && !longMode) ? string.Empty : Total_P4.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Total_P5 == 0.0M && !longMode) ? string.Empty : Total_P5.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Amount == 0.0M && !longMode) ? string.Empty : Amount.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Amount_P1 == 0.0M && !longMode) ? string.Empty : Amount_P1.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Amount_P2 == 0.0M && !longMode) ? string.Empty : Amount_P2.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Amount_P3 == 0.0M && !longMode) ? string.Empty : Amount_P3.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Amount_P4 == 0.0M && !longMode) ? string.Empty : Amount_P4.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Amount_P5 == 0.0M && !longMode) ? string.Empty : Amount_P5.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((Vydavok == 0.0M && !longMode) ? string.Empty : Vydavok.ToString().Replace(',', '.')))
            + TOKEN_SEPARATOR + (((ReceiptNumber == 0 && !longMode) ? string.Empty : ReceiptNumber.ToString()))
            + TOKEN_SEPARATOR + ReceiptType
            + TOKEN_SEPARATOR + ExternalId
            + TOKEN_SEPARATOR + (((BeforeFinancialStatement == -1 && !longMode) ? string.Empty : BeforeFinancialStatement.ToString()))
            + TOKEN_SEPARATOR + (((LastFinancialStatement == -1 && !longMode) ? string.Empty : LastFinancialStatement.ToString()))
            + TOKEN_SEPARATOR + Verzia
            + TOKEN_SEPARATOR + (((ErrorCode == 0 && !longMode) ? string.Empty : ErrorCode.ToString()))
            + TOKEN_SEPARATOR + (((RepairBlock == -1 && !longMode) ? string.Empty : RepairBlock.ToString()))
            + TOKEN_SEPARATOR + (((Vynimka48 == 0 && !longMode) ? string.Empty : Vynimka48.ToString()))
            + TOKEN_SEPARATOR + (((ServiceMessageType == -1 && !longMode) ? string.Empty : ServiceMessageType.ToString()))
            + TOKEN_SEPARATOR + License
            + TOKEN_SEPARATOR + ((withHashCode ? HashCode : string.Empty))
            + TOKEN_SEPARATOR + (((LastTurnsFinancialStatement == -1 && !longMode) ? string.Empty : LastTurnsFinancialStatement.ToString()))
            + TOKEN_SEPARATOR + (((PrintMode == 0 && !longMode) ? string.Empty : PrintMode.ToString()))
            + TOKEN_SEPARATOR + (((FirstLoginMessageBlock == -1 && !longMode) ? string.Empty : FirstLoginMessageBlock.ToString()))
            + TOKEN_SEPARATOR + (((Logo == -1 && !longMode) ? string.Empty : Logo.ToString()))
            + TOKEN_SEPARATOR;
        }

        internal string ComputeHashCode()
        {
            // Long mode without the hash field for text stamps, so the stored HashCode never feeds
            // into its own hash.
            return HashString(GetHashSource());
        }
        
        /// <summary>
        /// Vrati blokovy stamp daneho bloku
        /// </summary>
        public long GetMessageBlockId(EMessageType messageType)
        {
            // Maps a message type to the block ID field that records it.
            EMessageType type = messageType;
            switch (type)
            {
                case EMessageType.StartCHDU:
                    return StartChduID;
                case EMessageType.AuthData:
                    return AutentificationID;
                case EMessageType.IdentityData:
                    return IdentificationID;
                case EMessageType.FinancialStatement:
                    return LastFinancialStatement;
                case EMessageType.TurnsFinancialStatement:
                    return LastTurnsFinancialStatement;
                case EMessageType.SendLogo:
                    return Logo;
                // Other message types have no field and return -1, the same value used for unset
                // IDs.
                default:
                    return -1;
            }
        }

        internal MessageStamp Clone()
        {
            // A shallow copy; every instance field is a value type, an enum or a string, so
            // changing the copy's properties leaves the original unchanged.
            return MemberwiseClone() as MessageStamp;
        }

        /// <summary>
        /// Vrati hodnotu stampu v bytovom poli
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // Short text form with the stored HashCode, which is not recomputed here.
            return System.Text.Encoding.UTF8.GetBytes(this.GetMessageString(true, false));
        }

        /// <summary>
        /// Ziska bytove pole, ktore obsahuje hashovany udaj
        /// </summary>
        /// <returns></returns>
        internal byte[] GetHashedBytes(EMessageStampType? type)
        {
            // With no type given, the bytes come from ToBytes and neither the type nor the hash
            // changes.
            if (!type.HasValue)
            {
                return this.ToBytes();
            }

            // Changes this stamp: the type is set first because ComputeHashCode chooses its source
            // by type, and the new hash replaces the stored one.
            SetMessageStampType(type.Value);
            HashCode = this.ComputeHashCode();

            if (type.Value == EMessageStampType.Xml)
            {
                // The XML form is produced by BConvert.GetObjectBytes after the hash is in place,
                // so the H element carries the fresh value.
                return BConvert.GetObjectBytes(this);
            }

            // Any non-XML type writes the short text form carrying the hash computed over the long
            // form.
            return System.Text.Encoding.UTF8.GetBytes(this.GetMessageString(true, false));
        }
    }
}
