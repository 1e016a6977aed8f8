namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda nastavení Print serever služby
    /// <remarks>Toto slúži pre automatickú tvorbu portov BX660 tlačiarní bez ovládačov</remarks>
    /// </summary>
    public class BramelinDrvPrintServerSettings
    {
        /// <summary>
        /// This class has no constructor, so Url starts as null and Timeout as 0 unless a caller
        /// sets them.
        /// </summary>
        public string Url { get; set; }

        private int timeout;

        public int Timeout
        {
            get => timeout;
            set => timeout = value;
        }
    }
}
