/*
 * Result and request types that the driver's API passes in and out, along with its error and
 * warning code tables. BramelinDrvResult holds OK, an error code and a message, and the init,
 * status and print results extend it; the send result keeps its own error and warning fields
 * instead. SetError turns any exception into a message and a code. Warnings build up by OR-ing bit
 * codes from BramelinDrvWarningCode and joining their texts line by line. BramelinDrvRekap
 * collects the VAT breakdown of a receipt and allows only one row per rate and level.
 */
using System;
using System.Collections.Generic;
using BramelinDrvAPI;

namespace BramelinDrv
{
    /// <summary>
    /// Vysledok jednoduchej operacie driveru
    /// </summary>
    public class BramelinDrvResult
    {
        /// <summary>
        /// A result created this way reports success with an empty message until SetError or the
        /// caller changes it.
        /// </summary>
        public BramelinDrvResult()
        {
            OK = true;
            Message = string.Empty;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so Message comes only from the
        /// exception and WarningCode stays 0.
        /// </summary>
        internal BramelinDrvResult(Exception ex)
        {
            SetError(ex);
        }

        public bool OK { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public int WarningCode { get; set; }

        /// <summary>
        /// Marks the result failed and keeps the exception's message. A BramelinDrvException
        /// supplies its own code, and any other exception maps to VSEOBECNA_CHYBA (1). For example,
        /// a BramelinDrvException carrying CHYBNE_AU gives ErrorCode 102, while an IOException
        /// gives 1.
        /// </summary>
        internal void SetError(Exception ex)
        {
            OK = false;
            Message = ex.Message;
            BramelinDrvException tde = ex as BramelinDrvException;
            ErrorCode = tde != null ? tde.ErrorCode : BramelinDrvErrorCodes.VSEOBECNA_CHYBA;
        }
    }

    /// <summary>
    /// Vysledok inicializacie driveru
    /// </summary>
    public class BramelinDrvInitResult : BramelinDrvResult
    {
        /// <summary>
        /// The base constructor runs first and sets OK to true with an empty Message; this line
        /// turns OK back to false, so an init result reports failure until something sets OK.
        /// </summary>
        public BramelinDrvInitResult()
        {
            OK = false;
        }

        /// <summary>
        /// Prida upozornenie; kody sa skladaju po bitoch, spravy sa spajaju.
        /// </summary>
        public void AddWarning(int warningCode, string message)
        {
            // Bits only accumulate and never clear: adding 16 and then 32 leaves 48, and adding 16
            // twice leaves 16. The first message replaces the empty one, and later non-empty
            // messages follow on new lines; empty ones are ignored.
            WarningCode |= warningCode;
            if (string.IsNullOrEmpty(Message))
                Message = message;
            else if (!string.IsNullOrEmpty(message))
                Message = Message + Environment.NewLine + message;
        }
    }

    /// <summary>
    /// Stav driveru a CHDU
    /// </summary>
    public class BramelinDrvStatusResult : BramelinDrvResult
    {
        public string Version { get; internal set; }
        public bool IsConnectedChdu { get; internal set; }
        public bool IsLockedChdu { get; internal set; }
        public string ChduId { get; internal set; }
        public string ChduExtSN { get; internal set; }
        public string ChduVersion { get; internal set; }
        public string ChduPortName { get; internal set; }
        public long ChduBlocks { get; internal set; }
        public string DKP { get; internal set; }
        public string DIC { get; internal set; }
        public string RegisterKey { get; internal set; }
        public bool ExistsAU { get; internal set; }
        public bool ExistsIU { get; internal set; }
        public bool ExistsBramelinMessage { get; internal set; }
        public bool WriteAU { get; internal set; }
        public bool WriteIU { get; internal set; }
        public bool WriteSU { get; internal set; }
        public DateTime ExpirationDate { get; internal set; }
        public DateTime ExpirationLicense { get; internal set; }
        public LicenciaStatus LicenseState { get; internal set; }
        public bool IsException48 { get; internal set; }
        public string FSServiceUrl { get; internal set; }
        public EFSServiceMode FSServiceMode { get; internal set; }
        public int OfflineCount { get; internal set; }
        public DateTime LastOfflineMessageDate { get; internal set; }
        public DateTime LastReceiptDate { get; internal set; }
        public int LastReceiptNumber { get; internal set; }
        public DateTime LastFinancialStatementDate { get; internal set; }
        public decimal Total { get; internal set; }
        public decimal Total_P2 { get; internal set; }
        public decimal Total_P3 { get; internal set; }
        public decimal Total_P4 { get; internal set; }
        public decimal Total_P5 { get; internal set; }
        public string PrintTemplatesPath { get; internal set; }
    }

    /// <summary>
    /// Rezim komunikacie so sluzbou eKasa
    /// </summary>
    public enum EFSServiceMode
    {
        Online,
        Offline
    }

    /// <summary>
    /// Poziadavka na zaevidovanie dokladu
    /// </summary>
    public class BramelinDrvSendRequest
    {
        public string DataXml { get; set; }
        public TlacVystup Print { get; set; }
        public string Printer { get; set; }
        public BramelinDrvRekap Rekapitulacia { get; set; }
    }

    /// <summary>
    /// Vysledok zaevidovania dokladu
    /// </summary>
    public class BramelinDrvSendResult
    {
        /// <summary>
        /// Both texts start empty rather than null, so AddWarning and callers can append to them
        /// without a null check.
        /// </summary>
        public BramelinDrvSendResult()
        {
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
        }

        public int ErrorCode { get; internal set; }
        public string ErrorMessage { get; internal set; }
        public int WarningCode { get; set; }
        public string WarningMessage { get; set; }
        public string ReceiptId { get; internal set; }
        public string ReceiptNumber { get; internal set; }
        public string OKP { get; internal set; }
        public string QRCode { get; internal set; }
        public int BlockId { get; internal set; }
        public string UniqueBlockIdentifier { get; internal set; }
        public int OfflineCount { get; internal set; }
        public decimal Vydavok { get; internal set; }
        public string HTML { get; internal set; }

        internal void AddWarning(int code, string message)
        {
            // The code is OR-ed in as a bit, so 2 and 32 combine to 34. Unlike
            // BramelinDrvInitResult.AddWarning, a later message is appended after a line break
            // even when it is empty.
            WarningCode |= code;
            WarningMessage = string.IsNullOrEmpty(WarningMessage) ? message : WarningMessage + Environment.NewLine + message;
        }
    }

    /// <summary>
    /// Poziadavka na odoslanie neodoslanych dokladov
    /// </summary>
    public class BramelinDrvSendUnsentRequest
    {
        /// <summary>
        /// Timeout sluzby v ms (0 = podla nastavenia driveru)
        /// </summary>
        public int FsServiceTimeout { get; set; }

        /// <summary>
        /// Kolko sprav odoslat (0 = vsetky)
        /// </summary>
        public int PocetOdosl { get; set; }
    }

    /// <summary>
    /// Vysledok tlace
    /// </summary>
    public class BramelinDrvPrintResult : BramelinDrvResult
    {
        public string HTML { get; internal set; }
    }

    /// <summary>
    /// Volby tlace kopie
    /// </summary>
    public class BramelinDrvPrintOptions
    {
        public BramelinDrvPrintOptions()
        {
            // A new options object asks for Formular output unless the caller sets Vystup.
            Vystup = TlacVystup.Formular;
        }

        public TlacVystup Vystup { get; set; }
    }

    /// <summary>
    /// Polozka rozpisu DPH
    /// </summary>
    public class BramelinDrvPolozkaRozpisuDPH
    {
        public string Identifikator { get; set; }
        public string Uroven { get; set; }
        public double Sadzba { get; set; }
        public double Zaklad { get; set; }
        public double DPH { get; set; }
    }

    /// <summary>
    /// Rekapitulacia DPH dokladu
    /// </summary>
    public class BramelinDrvRekap
    {
        /// <summary>
        /// Rows keep the order in which they were added, with at most one row for each pair of
        /// Sadzba and Uroven.
        /// </summary>
        private readonly List<BramelinDrvPolozkaRozpisuDPH> rozpis = new List<BramelinDrvPolozkaRozpisuDPH>();

        public double Zaokruhlenie { get; set; }

        /// <summary>
        /// Prida polozku; rovnaka sadzba a uroven sa nesmie opakovat.
        /// </summary>
        public void AddRozpisDPH(BramelinDrvPolozkaRozpisuDPH polozka)
        {
            // A second row with the same rate and level throws CHYBNE_DATA (1001) and leaves the
            // list unchanged. For example, adding Sadzba 20 with the same Uroven twice fails on
            // the second call.
            if (najdi(polozka) != null)
                throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_DATA, "Duplicitná sadzba DPH v rozpise: " + polozka.Uroven + " " + polozka.Sadzba);
            rozpis.Add(polozka);
        }

        /// <summary>
        /// Prida polozku, len ak taka sadzba a uroven este nie je v rozpise.
        /// </summary>
        public void AddRozpisDPHQuiet(BramelinDrvPolozkaRozpisuDPH polozka)
        {
            // A duplicate is dropped silently, so the first row for that rate and level stays, and
            // the new row's Zaklad and DPH are not added to it.
            if (najdi(polozka) == null)
                rozpis.Add(polozka);
        }

        public IEnumerable<BramelinDrvPolozkaRozpisuDPH> GetRozpisDPH()
        {
            // Returns the internal list itself rather than a copy, so rows added later also appear
            // through an enumerable already handed out.
            return rozpis;
        }

        private BramelinDrvPolozkaRozpisuDPH najdi(BramelinDrvPolozkaRozpisuDPH polozka)
        {
            // The rate is compared by exact double equality and the level by ordinal,
            // case-sensitive string equality. So 20 and 20.0000001, or "a" and "A", count as
            // different rows.
            return rozpis.Find(p => p.Sadzba == polozka.Sadzba && p.Uroven == polozka.Uroven);
        }
    }

    /// <summary>
    /// Chyba pri komunikacii so servisnou sluzbou
    /// </summary>
    public class BramelinDrvSvcException : Exception
    {
        public BramelinDrvSvcException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Chybove kody driveru
    /// </summary>
    public static class BramelinDrvErrorCodes
    {
        /// <summary>
        /// These are int constants rather than an enum, so they fit directly into the int ErrorCode
        /// fields. They lie in the ranges 0 to 20, 101 to 104 and 1001 to 1003, plus 2001 and 3001.
        /// </summary>
        public const int OK = 0;
        public const int VSEOBECNA_CHYBA = 1;
        public const int NIE_JE_INICIALIZOVANY = 10;
        public const int CHDU_NEPRIPOJENE = 20;
        public const int UDAJE_NEEXISTUJU = 101;
        public const int CHYBNE_AU = 102;
        public const int CHYBNE_IU = 103;
        public const int AU_EXPIROVANE = 104;
        public const int CHYBNE_DATA = 1001;
        public const int SPRAVA_NEEXISTUJE = 1002;
        public const int SABLONA_NEEXISTUJE = 1003;
        public const int LICENCIA = 2001;
        public const int CHYBA_SLUZBY = 3001;
    }

    /// <summary>
    /// Kody upozorneni driveru (bitove)
    /// </summary>
    public static class BramelinDrvWarningCode
    {
        /// <summary>
        /// Each code is a distinct power of two, so several warnings fit into one WarningCode. Test
        /// a single one with (code &amp; TAXISDRVAPI_AU_EXPIRUJE) != 0; for example, 2 | 64 = 66
        /// means both the first and the last code are set.
        /// </summary>
        public const int TAXISDRVAPI_SLUZBA_VYPNUTA = 2;
        public const int TAXISDRVAPI_VERZIA_API_NEODPOVEDA = 4;
        public const int TAXISDRVAPI_WATCHDOG_CHYBA = 8;
        public const int TAXISDRVAPI_AU_EXPIRUJE = 16;
        public const int TAXISDRVAPI_SLUZBA_NEDOSTUPNA = 32;
        public const int TAXISDRVAPI_UPOZORNENIE_TKZ_BLOKADA = 64;
    }
}
