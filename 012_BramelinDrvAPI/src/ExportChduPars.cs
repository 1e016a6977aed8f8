using System;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI 
{
    /// <summary>
    /// Parametre exportu do ChDU SD karty a naopak.
    /// </summary>
    public class ExportChduPars
    {
        /// <summary>
        /// The defaults select everything: dates and block IDs span their full type range, with all
        /// message groups and an empty type list.
        /// </summary>
        public ExportChduPars()
        {
            DatumOd = DateTime.MinValue;
            DatumDo = DateTime.MaxValue;
            BlockIdOd = long.MinValue;
            BlockIdDo = long.MaxValue;
            SkupinaSprav = SkupinaSprav.Vsetky;
            TypSpravy = new TypSpravy[] { };
            TypExportu = TypExportuChdu.Spravy;
        }

        private DateTime datumOd;
        /// <summary>
        /// Export od dátumu.
        /// </summary>
        public DateTime DatumOd
        {
            get { return datumOd; }
            set { datumOd = value; }
        }

        private DateTime datumDo;
        /// <summary>
        /// Export do dátumu.
        /// </summary>
        public DateTime DatumDo
        {
            get { return datumDo; }
            set { datumDo = value; }
        }

        /// <summary>
        /// Od hlavičky.
        /// </summary>
        public long BlockIdOd
        {
            get { return id_hlavicka_od; }
            set { id_hlavicka_od = value; }
        }
        /// <summary>
        /// This initializer is overwritten by the constructor with long.MinValue.
        /// </summary>
        private long id_hlavicka_od = 0;

        /// <summary>
        /// Do hlavičky.
        /// </summary>
        public long BlockIdDo
        {
            get { return id_hlavicka_do; }
            set { id_hlavicka_do = value; }
        }
        private long id_hlavicka_do;

        /// <summary>
        /// Skupina správ, ktoré sa majú exportovať na SD.
        /// </summary>
        public SkupinaSprav SkupinaSprav
        {
            get { return skupinasprav; }
            set { skupinasprav = value; }
        }
        private SkupinaSprav skupinasprav;

        /// <summary>
        /// Typ spravy,ktoré sa maju exktortovať do SD.
        /// </summary>
        public TypSpravy[] TypSpravy
        {
            get { return typy_sprav; }
            set { typy_sprav = value; }
        }
        private TypSpravy[] typy_sprav;

        /// <summary>
        /// Typ exportu.
        /// </summary>
        public TypExportuChdu TypExportu
        {
            get { return typ_exportu; }
            set { typ_exportu = value; }
        }
        private TypExportuChdu typ_exportu;

        /// <summary>
        /// Súbor z ktorého sa majú čítať správy, ak súbor nie je zadaný kopírujú sa správy zo SD karty na hard.
        /// </summary>
        public string Subor
        {
            get { return subor; }
            set { subor = value; }
        }
        private string subor;

        public bool Dradeno
        {
            get { return dradeno; }
            set { dradeno = value; }
        }
        private bool dradeno;
    }
}
