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
        Neplatna,
        // names the manager (007) uses
        Ok = Aktivovana, Warning = Obmedzena, Expired = Neplatna, ExpiredComment = Neaktivovana
    }
}
