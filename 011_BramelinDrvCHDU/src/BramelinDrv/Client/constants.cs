namespace BramelinDrv.CHDU
{
    /// <summary>
    /// The CHDU protocol codes (ChduProtocol) under the names the serial CHDU client (008_part) uses.
    /// </summary>
    public static class constants
    {
        public const string SERIAL_PORT_COMMAND_GET_BRAMELIN_VERSION = ChduProtocol.COMMAND_GET_VERSION;
        public const string SERIAL_PORT_COMMAND_GET_BRAMELIN_NUMBER = ChduProtocol.COMMAND_GET_SERIAL_NUMBER;
        public const string SERIAL_PORT_COMMAND_READ_CHDU_BLOCK = ChduProtocol.COMMAND_READ_BLOCK;
        /// <summary>The command whose reply carries data after the header (the block read, "05" in 005_Properties too)</summary>
        public const string SERIAL_PORT_COMMAND_WRITE_BYTE = ChduProtocol.COMMAND_READ_BLOCK;

        public const string SERIAL_PORT_RESPONSE_CODE_OK = ChduProtocol.RESPONSE_OK;
        public const string SERIAL_PORT_RESPONSE_CODE_OK_DUMP = ChduProtocol.RESPONSE_OK_DUMP;
        public const string SERIAL_PORT_RESPONSE_CODE_ES_BUSY = ChduProtocol.RESPONSE_ES_BUSY;
        public const string SERIAL_PORT_RESPONSE_CODE_BAD_COMMAND = ChduProtocol.RESPONSE_BAD_COMMAND;
        public const string SERIAL_PORT_RESPONSE_CODE_BAD_PARAM = ChduProtocol.RESPONSE_BAD_PARAM;
        public const string SERIAL_PORT_RESPONSE_CODE_HARDWARE_ERROR = ChduProtocol.RESPONSE_HARDWARE_ERROR;
        public const string SERIAL_PORT_RESPONSE_CODE_CRC_ERROR = ChduProtocol.RESPONSE_CRC_ERROR;
    }
}
