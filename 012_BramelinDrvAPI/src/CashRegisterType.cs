namespace BramelinDrvAPI
{
    /// <summary>
    /// Typ pokladnice.
    /// </summary>
    public enum CashRegisterType
    {
        /// <summary>
        /// Štandardná pokladnica.
        /// </summary>
        STANDARD = 0,
        /// <summary>
        /// Prenosná pokladnica.
        /// </summary>
        PORTABLE = 1,
        /// <summary>
        /// Neznámy typ.
        /// </summary>
        UNKNOWN = 2
    }
}
