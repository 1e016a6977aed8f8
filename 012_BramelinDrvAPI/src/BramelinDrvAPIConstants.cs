/*
 * Collects the API's fixed strings in three static classes: print-parameter keys and receipt type
 * names, error texts with service settings, and a key-to-text table whose lookup falls back to the
 * key itself. The remaining types are small data holders. There are two enums, a daily-closing
 * parameter class and a payment definition with its result class. DennaUzavierkaPars implements
 * IRestApiParams by pairing a REST action name with the type named for its response.
 * DefiniciaPlatidielStatus extends BramelinStatus with an array of DefiniciaPlatidla. Apart from
 * the read-only text table, nothing here holds shared state.
 */
using System;
using System.Collections.Generic;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Konštanty API: kľúče tlačových parametrov, typy dokladov a texty hlásení.
    /// </summary>
    internal static class Constants
    {
        // Typy dokladov tak, ako ich nesie RegisterReceiptRequest (docType).
        internal const string cTYP_RACUN = "PokladnicnyDoklad";
        /// <summary>
        /// The cTYP_ values are identifier-style, with no spaces or accented letters. The two
        /// cSUMMARY_TYPE_ values below are readable texts with both, so the two sets are not
        /// interchangeable when matching a docType.
        /// </summary>
        internal const string cTYP_STORNO = "StornoDoklad";
        internal const string cTYP_NEPLATNY = "NeplatnyDoklad";
        internal const string cSUMMARY_TYPE_RACUN = "Pokladničný doklad";
        internal const string cSUMMARY_TYPE_STORNO = "Storno doklad";

        /// <summary>
        /// DKP, ktorým sa inicializuje vytvorenie AU (makeAU); správca (007) ním inicializuje pokladnicu.
        /// </summary>
        internal const string StornoDKP = "44445621";
        internal const string BramelinServiceUrl = "https://bramelin.invalid/service/";
        /// <summary>
        /// Ends in a colon and a space, so text appended after it reads as the error detail.
        /// </summary>
        internal const string ProblemWithSvcConnection = "Problém s pripojením na službu: ";

        /// <summary>
        /// Two-digit day and month come before a four-digit year, followed by a 24-hour clock with
        /// seconds. Because HH is used rather than hh, there is no AM/PM marker, so 2 pm appears as
        /// 14:00:00.
        /// </summary>
        internal const string BramelinDateTimeFormat = "dd.MM.yyyy HH:mm:ss";

        // Kľúče tlačových parametrov šablóny s informáciou o výsledkoch spracovania.
        internal const string InfOVysledkochSpracovaniaStr = "InfoOVysledkochSpracovania";
        internal const string PocetNeprihlasenychStr = "PocetNeprihlasenych";
        internal const string DatumNajstarsiehoNeprihlasenehoHlSpravyStr = "DatumNajstarsejNeprihlasenej";
        internal const string StatusV48 = "StatusV48";
        /// <summary>
        /// InyStatus48 and DeklaraciaStatus48 hold readable texts with spaces. They are not
        /// identifier-style keys like the rest of this group, so they fit as displayed values
        /// rather than as parameter names.
        /// </summary>
        internal const string InyStatus48 = "Výnimka 48 hodín";
        internal const string DeklaraciaStatus48 = "Bez výnimky";
        internal const string ChduVerzia = "ChduVerzia";
        internal const string ChduSerioveCislo = "ChduSerioveCislo";
        internal const string ChduExterneSerioveCislo = "ChduExterneSerioveCislo";
        internal const string ChduPocetBlokov = "ChduPocetBlokov";
        internal const string DodatocnyKodMessage = "DodatocnyKod";
        internal const string BramelinDrvVerzia = "BramelinDrvVerzia";
        internal const string ChduPoslednyDatumDokladu = "ChduPoslednyDatumDokladu";
        internal const string ChduPoslednyTlcDokladu = "ChduPoslednyTlcDokladu";
        internal const string UhrnTrzbyNarastajuceStr = "UhrnTrzbyNarastajuce";
        internal const string ChduPoslednyDatumFS = "ChduPoslednyDatumFS";
    }

    /// <summary>
    /// Texty chýb a nastavenia API.
    /// </summary>
    internal static class BramelinDrvAPIConsts
    {
        /// <summary>
        /// ChybaPriListovaniRegCDK and NespravnyLokalnyCas end in a colon and a space, so a detail
        /// is appended after them. NiesNaimplSetting carries a {0} placeholder to be filled through
        /// string.Format.
        /// </summary>
        internal const string ChybaIdentifikacnychUdajov = "Chýbajú autentifikačné údaje pokladnice.";
        internal const string ChybaKluca = "Chybný kľúč: v XML chýba DIČ alebo kód pokladnice.";
        internal const string ChybaPrepojeniaNaCHDU = "Chyba prepojenia na CHDÚ.";
        internal const string ChybaPriListovaniRegCDK = "Chyba pri čítaní registračných údajov: ";
        /// <summary>
        /// Has the same value as the namespace prefix used in DICXPath and DKPXPath.
        /// </summary>
        internal const string IxvivikShortName = "ekasa";
        /// <summary>
        /// Equal to the requestUrl entry in Local. The ekasa prefix in the XPath expressions below
        /// only resolves through an XmlNamespaceManager that binds it to this namespace, and
        /// evaluating them without such a binding throws.
        /// </summary>
        internal const string SvcNs = "http://financnasprava.sk/ekasa/schema/v2";
        /// <summary>
        /// The leading // searches the whole document, and text() selects the element's text node.
        /// An empty element therefore gives no match at all rather than an empty string.
        /// </summary>
        internal const string DICXPath = "//ekasa:Dic/text()";
        internal const string DKPXPath = "//ekasa:CashRegisterCode/text()";
        internal const string DKPJeNull = "Kód pokladnice (DKP) nie je zadaný.";
        internal const string MaPlatnuAU = "Pokladnica má platné autentifikačné údaje.";
        internal const string NeodpovedajuceVerzieApi = "Verzia BramelinDrvAPI nezodpovedá verzii BramelinDrv.";
        internal const string NespravnyLokalnyCas = "Nesprávny lokálny čas: ";
        internal const string NiesNaimplSetting = "Nastavenie {0} nie je implementované.";
        internal const string PreNahradneDKP = "Autentifikačné údaje na serveri patria inému DKP.";
        internal const string PrinterController = "printer/status";
        internal const string Skusobnost = "Skúšobná";
        internal const string ZleIdentifikacneUdaje = "Identifikačné údaje nezodpovedajú údajom pokladnice.";
    }

    /// <summary>
    /// Lokálne texty a hodnoty podľa kľúča. Neznámy kľúč sa vráti sám.
    /// </summary>
    internal static class Local
    {
        /// <summary>
        /// Built once, when Local is first used. Keys are compared case-sensitively, and a
        /// duplicate key in this initializer makes Add throw, which breaks the type initializer for
        /// every later call. As C# literals, backslashBefore is two backslashes and backslashAfter
        /// is one. Both unicodeEscape entries are the same two characters, a backslash followed by
        /// u. The two NewLine entries append Environment.NewLine when the table is built, so their
        /// line ending is the platform's.
        /// </summary>
        private static readonly Dictionary<string, string> texty = new Dictionary<string, string>()
        {
            { "CommunicationTalterix", "Odosielané: " },
            { "CommunicationEDaneSluzby", "Prijaté: " },
            { "CommunicationExceptionMessage", "Chyba komunikácie: " },
            { "CommunicationExceptionStackTrace", " " },
            { "DeviceNotConnected", "Zariadenie CHDÚ nie je pripojené." },
            { "actionGetChduInfo", "chdu_info" },
            { "actionGetStatus", "get_status" },
            { "actionPrintCurrentUnsent", "tlac_neodoslane" },
            { "actionPrintFilteredUnsent", "tlac_neodoslane_spravy" },
            { "actionReprintLastNonFiscalReceiptWithToken", "tlac_textu_sablona" },
            { "anyNetworkTimeProvidersNotAvailable", "Žiadny server času nie je dostupný." },
            { "backslashBefore", "\\\\" },
            { "backslashAfter", "\\" },
            { "unicodeEscapeBefore", "\\u" },
            { "unicodeEscapeAfter", "\\u" },
            { "bosServiceSendAmountResult", " - " },
            { "datetimeFormat2", "yyyyMMddHHmmss" },
            { "datumOutOfScope", "Dátum pokladnice je mimo povoleného rozsahu: " },
            { "datumOutOfScopeDaySkew", " dní: {0}" },
            { "datumOutOfScopeHourSkew", " hodín: {0}" },
            { "datumOutOfScopeMinuteSkew", " minút: {0}" },
            { "datumOutOfScopeSecondSike", " sekúnd: {0}" },
            { "httpRequestHeader", "Authorization" },
            { "httpRequestBasic", "Basic " },
            { "httpRequestDKP", ":" },
            { "httpRequestHeaderValueToken", "DKP:" },
            { "httpRequestHeaderJson", "application/json; charset=UTF-8" },
            { "httpRequestTypPost", "POST" },
            { "lastDokladDateTimeKey", "lastDoklad" },
            { "lastSendMessage", "lastSendMessage" },
            { "xmlFileExtension", ".xml" },
            { "messageBufferDataPollutedInternal", "Poškodené dáta správy." },
            { "messageNotFoundInCHDU", "Správa sa v CHDÚ nenašla." },
            { "okpTrace", ", OKP: " },
            { "qrCodeTrace", ", QR: " },
            { "receiptIdTrace", ", ID: " },
            { "receiptNumberTrace", "Doklad č.: " },
            { "uniqueBlockIdTrace", ", blok: " },
            { "remoteRequestAsXML", "<request>" },
            { "remoteRequestAsXMLNewLine", "</request>" + Environment.NewLine },
            { "remoteResultAsXML", "<result>" },
            { "remoteResultAsXMLNewLine", "</result>" + Environment.NewLine },
            { "tracaTyp", "Typ: " },
            { "tracaCelkRoz", ", suma: " },
            { "tracaCislo", ", číslo: " },
            { "user", "používateľ" },
            { "bramelinUrl", "Bramelin" },
            { "metaDisabledWatchDog", "vypnuté" },
            { "metaTraceLevel", ", úroveň: " },
            { "deklaraciaNazov", "soapenv" },
            { "deklaraciaUrl", "http://schemas.xmlsoap.org/soap/envelope/" },
            { "requestNazov", "ekasa" },
            { "requestUrl", "http://financnasprava.sk/ekasa/schema/v2" },
            { "fsOkpNode", "//ekasa:OKP/text()" },
            { "clientIsNotLockedOffGetMissedOffInto", "Pokladnica nemá rozpracovaný offline doklad." },
            { "offlineMessageNotFound\uB9DDCheck", "Poškodený offline doklad sa nenašiel." },
        };

        /// <summary>
        /// Returns the mapped text for a known key: GetString("user") gives "používateľ". An
        /// unknown key comes back unchanged: GetString("abc") gives "abc".
        /// </summary>
        internal static string GetString(string key)
        {
            string text;
            // The null check makes a null key return null instead of letting TryGetValue throw
            // ArgumentNullException.
            if (key != null && texty.TryGetValue(key, out text))
            {
                return text;
            }
            // The entry lastSendMessage maps to itself, so a result equal to the key does not
            // prove the key is missing.
            return key;
        }
    }

    /// <summary>
    /// Dôvod odoslania hlásenia watchdog.
    /// </summary>
    public enum WatchDogReason
    {
        /// <summary>
        /// The members have no explicit values, so Init is 0, OnTimer 1 and Stop 2. Inserting or
        /// reordering members renumbers every member after the change.
        /// </summary>
        Init,
        OnTimer,
        Stop
    }

    /// <summary>
    /// Zdroj používateľskej správy.
    /// </summary>
    public enum EZdrojSpravy
    {
        /// <summary>
        /// Doklad is 0 and therefore the default value of an EZdrojSpravy field.
        /// </summary>
        Doklad,
        Poloha
    }

    /// <summary>
    /// Parametre dennej uzávierky za obdobie.
    /// </summary>
    public class DennaUzavierkaPars : IRestApiParams
    {
        /// <summary>
        /// By default the period covers the whole current local day. DatumOd is today at
        /// 00:00:00.000. DatumDo is the next midnight minus one millisecond, which is 23:59:59.999
        /// today, so inclusive comparisons at both ends take in every moment of the day.
        /// </summary>
        public DennaUzavierkaPars()
        {
            DatumOd = DateTime.Today;
            DatumDo = DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }

        public DateTime DatumOd { get; set; }

        public DateTime DatumDo { get; set; }

        /// <summary>
        /// Works together with GetResponseType through IRestApiParams: this action name is paired
        /// with DennaUzavierkaStatus as its response type.
        /// </summary>
        public string GetRestAction()
        {
            return "denna_uzavierka";
        }

        public Type GetResponseType()
        {
            return typeof(DennaUzavierkaStatus);
        }
    }

    /// <summary>
    /// Definícia platidla (pozícia 1..5 v nastaveniach tlače).
    /// </summary>
    public class DefiniciaPlatidla
    {
        /// <summary>
        /// Leaves Index at 0, and Nazov and Mena null.
        /// </summary>
        public DefiniciaPlatidla()
        {
        }

        public DefiniciaPlatidla(int index)
        {
            Index = index;
            // The default name is P followed by the index, so index 3 gives "P3". No range check
            // is made, so 0 or -1 gives "P0" or "P-1".
            Nazov = "P" + index.ToString();
        }

        public int Index { get; set; }
        public string Nazov { get; set; }
        public string Mena { get; set; }
        public int PocetDesatinnychMiest { get; set; }
        public bool VydavaSa { get; set; }
    }

    /// <summary>
    /// Výsledok načítania definícií platidiel.
    /// </summary>
    public class DefiniciaPlatidielStatus : BramelinStatus
    {
        public DefiniciaPlatidielStatus() : base()
        {
            // Starts as an empty array rather than null, so Platidla can be enumerated or its
            // Length read before any definitions are filled in.
            Platidla = new DefiniciaPlatidla[] { };
        }

        public DefiniciaPlatidla[] Platidla { get; set; }
    }

    /// <summary>
    /// Parametre dekódovania AU.
    /// </summary>
    public class DecodeAuParams
    {
        public string au { get; set; }
        public string pass { get; set; }
    }

    /// <summary>
    /// Parametre dekódovania IU.
    /// </summary>
    public class DecodeIuParams
    {
        public string iu { get; set; }
    }

    /// <summary>
    /// Záznam trasovania API.
    /// </summary>
    public class BramelinDrvAPITraceEvent
    {
        public DateTime Cas { get; set; }
        public string Sprava { get; set; }
    }

    /// <summary>
    /// Cieľ hlásení watchdog (nastavuje sa pri inicializácii).
    /// </summary>
    internal class WatchDogSite
    {
    }
}
