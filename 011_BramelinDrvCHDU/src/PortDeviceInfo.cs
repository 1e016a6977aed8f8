namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Zoznam USB rozhraní
    /// </summary>
    public class PortDeviceInfo
    {
        /// <summary>
        /// Vytvori objekt, ktory obsahuje informacie o jednom USB zariadeni
        /// </summary>
        public PortDeviceInfo(string deviceID, string pnpDeviceID, string description)
        {
            this.SetDeviceID(deviceID);
            this.SetPnpDeviceID(pnpDeviceID);
            this.SetDescription(description);
        }

        private string deviceID;
        /// <summary>
        /// Identifikator zariadenia
        /// </summary>
        public string DeviceID
        {
            get
            {
                return this.deviceID;
            }
        }

        private void SetDeviceID(string value)
        {
            this.deviceID = value;
        }

        private string pnpDeviceID;
        /// <summary>
        /// Identifikator pripojeného Plug and Play zariadenia.
        /// </summary>
        public string PnpDeviceID
        {
            get
            {
                return this.pnpDeviceID;
            }
        }

        private void SetPnpDeviceID(string value)
        {
            this.pnpDeviceID = value;
        }

        private string description;
        /// <summary>
        /// Popis zariadenia
        /// </summary>
        public string Description
        {
            get
            {
                return this.description;
            }
        }

        private void SetDescription(string value)
        {
            this.description = value;
        }
    }
}
