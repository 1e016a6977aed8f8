namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public partial class FM
    {
        /// <summary>
        /// Document kind a saved copy is filed under (UlozDokladNaDisk picks the file name by it).
        /// </summary>
        private enum eDokladTyp
        {
            Paragon,
            DennaUzavierka,
            Vklad,
            Vyber,
            UhradaFa
        }

        /// <summary>
        /// The two journals of the device: the text one (JOURNAL.LGT) and the binary one (JOURNAL).
        /// </summary>
        private enum eZurnalTyp
        {
            Text,
            Binary
        }

        /// <summary>
        /// What JeKontrolaDatumovChyba checks: a daily closure is due (CHDU date after the computer
        /// date) or the computer date was moved back (CHDU date before it).
        /// </summary>
        private enum eKontrolaDatumov
        {
            JePotrebnaDU,
            JePosunutyDatum
        }
    }
}
