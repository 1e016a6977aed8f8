namespace BramelinDrvAPI
{
    /// <summary>
    /// Režim pokusu o reparáciu CHDU v prípade, že KeyStatusu = NotInitChduMessage.
    /// </summary>
    public enum ERepairChduMode
    {
        /// <summary>
        /// Posiela prvú správu.
        /// </summary>
        NotFinishedMessage = 1,

        /// <summary>
        /// Posiela kompletne inicializáciu.
        /// </summary>
        AllMessage = 2
    }
}
