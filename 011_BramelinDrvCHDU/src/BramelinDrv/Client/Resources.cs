/*
 * Holds the fixed Slovak error texts of the serial CHDU client as static properties, each
 * returning the same literal on every call.
 */
namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Error texts of the serial CHDU client (008_part's BramelinClient reads them as Resources.Str*).
    /// </summary>
    public static class Resources
    {
        public static string StrErrorReadFromSerialPort => "Chyba pri čítaní zo sériového portu.";

        /// <summary>
        /// This and the next four texts describe the device replies that ChduProtocol names
        /// ES_BUSY, BAD_COMMAND, BAD_PARAM, HARDWARE_ERROR and CRC_ERROR, codes 01 to 05.
        /// </summary>
        public static string StrErrorEsBusyResponse => "Zariadenie je zaneprázdnené.";

        public static string StrErrorBadCommandResponse => "Zariadenie nepozná príkaz.";

        public static string StrErrorBadParamResponse => "Chybný parameter príkazu.";

        public static string StrErrorHardwareResponse => "Hardvérová chyba zariadenia.";

        public static string StrErrorCrcResponse => "Chyba CRC.";

        public static string StrErrorUnknownResponseFromSerialPort => "Neznáma odpoveď zo sériového portu.";

        public static string StrErrorSerialPortTimeout => "Vypršal čas čakania na odpoveď zo sériového portu.";

        /// <summary>{0} is the port name, {1} the error.</summary>
        public static string StrErrorOpenSerialPort => "Nie je možné otvoriť sériový port {0}: {1}";

        /// <summary>
        /// This and the next two texts report a failed read of the serial number, the version or
        /// the device configuration.
        /// </summary>
        public static string StrErrorReadSerNumber => "Nie je možné čítať výrobné číslo.";

        public static string StrErrorReadVersion => "Nie je možné čítať verziu.";

        public static string StrErrorReadDeviceConfig => "Nie je možné čítať konfiguráciu zariadenia.";
    }
}
