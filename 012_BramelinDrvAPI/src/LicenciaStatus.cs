namespace BramelinDrvAPI
{
    /// <summary>
    /// Aktuálny stav licencie fiškálnej pokladnice.
    /// </summary>
    public enum LicenciaStatus
    {
        /// <summary>
        /// Pokladnica je neaktivovaná.
        /// </summary>
        Neaktivovana,
        /// <summary>
        /// Pokladnica je aktivovaná len obmedzená.
        /// </summary>
        Obmedzena,
        /// <summary>
        /// Pokladnica je aktívna.
        /// </summary>
        Aktivovana,
        /// <summary>
        /// Licencia vypršala.
        /// </summary>
        Neplatna
    }
}
