using System;

namespace BramelinDrv
{
    /// <summary>
    /// Chyba ovladaca s ciselnym kodom (StateCode)
    /// </summary>
    [Serializable]
    public class BramelinDrvException : Exception
    {
        public BramelinDrvException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }

    /// <summary>
    /// Stavove kody CHDU (kody chyb BramelinDrvException)
    /// </summary>
    public static class StateCode
    {
        /// <summary>Port sa neda otvorit</summary>
        public const int TDS_OPEN_ERROR = 4000;
        /// <summary>Sprava danych typov v CHDU nie je</summary>
        public const int TDS_MESSAGE_NOT_FOUND = 4002;
        /// <summary>Neznama odpoved zariadenia</summary>
        public const int TDS_UNKNOWN_RESPONSE = 4003;
        /// <summary>Zariadenie je zaneprazdnene</summary>
        public const int TDS_BUSY = 4004;
        /// <summary>Neznamy prikaz</summary>
        public const int TDS_BAD_COMMAND = 4005;
        /// <summary>Chybny parameter (napr. blok mimo zapisanej oblasti)</summary>
        public const int TDS_BAD_PARAM = 4006;
        /// <summary>Chyba hardveru</summary>
        public const int TDS_HARDWARE_ERROR = 4007;
        /// <summary>Chyba CRC</summary>
        public const int TDS_CRC_ERROR = 4008;
        /// <summary>Chyba citania</summary>
        public const int TDS_READ_ERROR = 4011;
        /// <summary>Pamat je plna</summary>
        public const int TDS_FULL = 4012;
        /// <summary>Na pozicii nie je sprava</summary>
        public const int TDS_NO_MESSAGE = 4013;
        /// <summary>Sprava je prilis velka</summary>
        public const int TDS_MESSAGE_TOO_LONG = 4014;
        /// <summary>Subor CHDU nepatri zariadeniu (ine seriove cislo)</summary>
        public const int TDS_CONFIG_ERROR = 4015;
        /// <summary>Port nie je otvoreny</summary>
        public const int TDS_NOT_CONNECTED = 4016;
        /// <summary>Cas odpovede vyprsal</summary>
        public const int TDS_TIMEOUT = 4027;
    }
}
