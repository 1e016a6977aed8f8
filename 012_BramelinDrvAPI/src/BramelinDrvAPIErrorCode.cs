#if !COMPACT_FRAMEWORK
using BramelinDrv.Guard;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Čísla chybových hlásení.
    /// </summary>
    public enum BramelinDrvAPIErrorCode
    {
        /// <summary>
        /// Došlo k chybe pri validácii vstupu.
        /// </summary>
        InputValidationError = 5001,
        /// <summary>
        /// Pokladnica je offline.
        /// </summary>
        IsOffline = 5002,
        /// <summary>
        /// Neplatný dátum a čas v systéme.
        /// </summary>
        InvalidComputerDateTime = 5003,
        /// <summary>
        /// Nedá sa spustiť reparácia CHDU.
        /// </summary>
        InvalidRepairValue = 5004,
        /// <summary>
        /// Chýba heslo.
        /// </summary>
        NoPassword = 5005,
        /// <summary>
        /// Chyba validácie autorizačných údajov: Nie je poskytnutý autorizačný kód.
        /// </summary>
        MissingAuthData = 8001,
        /// <summary>
        /// Chyba validácie autorizačných údajov: Nesprávny tvar autorizačného kódu.
        /// </summary>
        InvalidAuthData = 8002,
        /// <summary>
        /// Chyba validácie autorizačných údajov: Nesprávne DKP.
        /// </summary>
        InvalidDKP = 8003,
        /// <summary>
        /// Chyba validácie autorizačných údajov: Nesprávny autorizačný kód.
        /// </summary>
        InvalidPwd = 8004,
        /// <summary>
        /// Nezadaný názov akcie.
        /// </summary>
        NoAction = 8005,
        /// <summary>
        /// Nesprávny identifikátor sekvencie prevádzkových správ.
        /// </summary>
        InvalidToken = 8010,
        /// <summary>
        /// Expirovaný identifikátor sekvencie prevádzkových správ.
        /// </summary>
        ExpiredToken = 8011,
        /// <summary>
        /// Nevyplnená adresa Finančnej správy.
        /// </summary>
        FMServiceUrl = 8012,
        /// <summary>
        /// Chyba pri importe dát.
        /// </summary>
        Import = 8013,
        /// <summary>
        /// Nesprávne nastavená mena.
        /// </summary>
        InvalidCurrency = 8014,
        /// <summary>
        /// Nesprávny časový limit Finančnej správy.
        /// </summary>
        InvalidFsTimeout = 8015,
        /// <summary>
        /// Neodchytená interná chyba systému.
        /// </summary>
        Other = 8888

    }
}
#endif
