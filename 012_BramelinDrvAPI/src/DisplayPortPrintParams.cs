namespace BramelinDrvAPI
{
    /// <summary>
    /// Input for DisplayPort.SendData. data_hex must be a non-empty string of hex digits with even
    /// length.
    /// </summary>
    public class DisplayPortPrintParams
    {
        private string uri;
        private string dataHex;

        /// <summary>
        /// Adresa na ktorú sa vypíše textový výstup.
        /// </summary>
        public string URI
        {
            get { return uri; }
            set { uri = value; }
        }

        /// <summary>
        /// Dáta v hexa tvare.
        /// </summary>
        public string data_hex
        {
            get { return dataHex; }
            set { dataHex = value; }
        }

    }
}
