namespace BramelinDrvAPI
{
    /// <summary>
    /// Stav odosielania neodoslaných správ.
    /// </summary>
    public enum TypOdoslaniaNeodoslanych
    {
        /// <summary>
        /// Predvolené nastavenie systému.
        /// </summary>
        DEFAULT = 0,
        /// <summary>
        /// Aktívny.
        /// </summary>
        YES = 1,
        /// <summary>
        /// Neaktívny.
        /// </summary>
        NO = 2,
        AUTO = DEFAULT
    }
}
