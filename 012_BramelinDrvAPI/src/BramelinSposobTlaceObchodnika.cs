namespace BramelinDrvAPI
{
    /// <summary>
    /// Spôsob tlače časti obchodníka z dokladu (iba podpisovej, vždy, nikdy).
    /// </summary>
    public enum BramelinSposobTlaceObchodnika
    {
        /// <summary>
        /// Nikdy.
        /// </summary>
        Nie = 0,
        /// <summary>
        /// Iba pri podpisovom doklade.
        /// </summary>
        IbaPodpisove = 1,
        /// <summary>
        /// Vždy.
        /// </summary>
        Vzdy = 2
    }
}
