namespace BramelinDrvAPI
{
    /// <summary>
    /// Režim automatického overovania či je bezpečnostný modul pripojený.
    /// </summary>
    public enum EAutoConnectChduMode
    {
        /// <summary>
        /// Neoveruje.
        /// </summary>
        Disable = 0,
        /// <summary>
        /// Pri zapisovaní správy.
        /// </summary>
        OnWriteMessage = 1,
        /// <summary>
        /// Takmer každý prístup na sériový port.
        /// </summary>
        OnComunicationPort = 2,
        /// <summary>
        /// Pri zápise na sériový port.
        /// </summary>
        OnWriteOnPort = 3,
        // names the fiscal module (ObneDor.FiscalModul) uses
        AutoConnectChduModeDisabled = Disable, AutoConnectChduModeLastActive = OnWriteMessage
    }
}
