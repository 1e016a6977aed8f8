using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Informácia o doklade v CHDÚ (pre prehľad neprihlásených dokladov a ich tlač).
    /// Doklad sa páruje s prihlásením podľa prvého bloku prihlásenia, externého čísla alebo poradového čísla a dátumu.
    /// </summary>
    public class BramelinDokladInfo
    {
        private long prvyBlok = -1;

        public BramelinDokladInfo()
        {
        }

        public DateTime DatumVystavenia { get; set; }

        public DateTime? DatumPrihlasenia { get; set; }

        public string ExterneCislo { get; set; }

        public decimal HodnotaDokladu { get; set; }

        public string TypDokladu { get; set; }

        public int PoradoveCislo { get; set; }

        public string IdentifikatorBlokuChdu { get; set; }

        /// <summary>
        /// Nastaví prvý blok prihlásenia dokladu.
        /// </summary>
        public void sr(long blok)
        {
            prvyBlok = blok;
        }

        /// <summary>
        /// Kľúč dokladu podľa prvého bloku prihlásenia.
        /// </summary>
        public string ajj()
        {
            return "B" + prvyBlok.ToString();
        }

        /// <summary>
        /// Kľúč dokladu podľa poradového čísla a dňa vystavenia.
        /// </summary>
        public string ss()
        {
            return "C" + PoradoveCislo.ToString() + "/" + DatumVystavenia.ToString("yyyyMMdd");
        }
    }
}
