namespace BramelinDrvAPI
{
    /// <summary>
    /// Režim overovania pripojenia sériového portu.
    /// </summary>
    public enum ECheckConnectionMode
    {
        /// <summary>
        /// Port je otvorený.
        /// </summary>
        IsOpen = 0,
        /// <summary>
        /// Signál CD.
        /// </summary>
        CD = 1,
        /// <summary>
        /// Signál CTS.
        /// </summary>
        CTS = 2,
        /// <summary>
        /// Signál DSR.
        /// </summary>
        DSR = 3
    }
}
