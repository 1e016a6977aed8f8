/*
 * Tracks the tenders paid against one receipt total, derives the rounded total, change and
 * remaining amount from them, and writes the result into a driver request. A caller first calls
 * Inicializacia with the receipt total, and until then Pridat refuses every tender. Each PridatX
 * call appends an entry with a 1-based order and reruns Prepocet, which recomputes Celkom,
 * Zaokruhlenie, Vydavok and Zostava from the whole list. Spracuj then groups the normal entries by
 * type into BramelinDrvAPI tenders and print parameters. Reset clears the list but keeps the total
 * and the initialized flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BramelinDrvAPI;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class Platidla
    {
        private decimal ParagonCelkom
        {
            get { return _ParagonCelkom; }
        }

        /// <summary>
        /// Set only by Inicializacia; Reset leaves it unchanged, so a reset instance still accepts
        /// tenders.
        /// </summary>
        private bool BolaInicializacia = false;
        private decimal _ParagonCelkom;
        private List<Platidlo> _Zoznam;

        private List<Platidlo> Zoznam
        {
            get { return _Zoznam; }
        }

        private decimal _Celkom;

        public decimal Celkom
        {
            get { return _Celkom; }
        }

        private decimal _Zostava;

        public decimal Zostava
        {
            get { return _Zostava; }
        }

        private decimal _Vydavok;

        public decimal Vydavok
        {
            get { return _Vydavok; }
        }

        private decimal _Zaokruhlenie;

        public decimal Zaokruhlenie
        {
            get { return _Zaokruhlenie; }
        }

        public bool Pouzite
        {
            get { return BolaInicializacia && Zoznam.Count > 0; }
        }

        /// <summary>
        /// All returns true on an empty list, so this and PouziteLenKarta both read true before any
        /// tender is added.
        /// </summary>
        public bool PouziteLenHotovost
        {
            get { return Zoznam.All(x => x.Typ == eTypPlatidla.Hotovost); }
        }

        public bool PouziteLenKarta
        {
            get { return Zoznam.All(x => x.Typ == eTypPlatidla.Karta); }
        }

        /// <summary>
        /// False only when tenders exist, all of them are card and there is no change; for example
        /// a 10.00 receipt paid by one 10.00 card gives false, while any cash entry gives true.
        /// </summary>
        public bool ZasuvkuOtvorit
        {
            get { return !Pouzite || (!PouziteLenKarta || Vydavok != 0); }
        }

        public bool JeZaokruhlenie
        {
            get { return Zaokruhlenie != 0; }
        }

        /// <summary>
        /// A negative receipt total swaps the comparisons Prepocet uses for change and remainder.
        /// </summary>
        private bool Zaporny
        {
            get { return ParagonCelkom < 0; }
        }

        public Platidla()
        {
            Reset();
        }

        /// <summary>
        /// Rebuilds all four derived amounts from scratch out of the list and ParagonCelkom; every
        /// change to the list or total calls it, so they never go stale.
        /// </summary>
        private void Prepocet()
        {
            _Celkom = 0;
            _Zaokruhlenie = 0;
            _Vydavok = 0;
            _Zostava = 0;

            // Only normal cash counts here, in its rounded form; a change entry is cash type, so
            // it falls into neither this sum nor the non-cash one.
            decimal HotovostCentovyCelkom =
                Zoznam.Where(pl => pl.Typ == eTypPlatidla.Hotovost && pl.Druh == eDruhPlatidla.Normalna)
                    .Select(pl => pl.CiastkaNaPatCentov).Sum();
            decimal NeHotovostSkutocnyCelkom = Zoznam.Where(pl => pl.Typ != eTypPlatidla.Hotovost).Select(pl => pl.Ciastka).Sum();
            // Rounding applies only when the normal cash entry was the last one added (its Poradie
            // equals the count) and the instance is initialized. With no cash entry FirstOrDefault
            // gives 0, which matches only an empty list, so an initialized instance emptied by
            // Reset also takes the rounding branch.
            bool JeDorovnane = Zoznam.Where(pl => pl.Typ == eTypPlatidla.Hotovost && pl.Druh == eDruhPlatidla.Normalna)
                .Select(pl => pl.Poradie).FirstOrDefault() == Zoznam.Count && BolaInicializacia;

            // Only the part left after non-cash tenders is rounded; e.g. total 10.02, card 5.00,
            // then cash: 5.02 goes through RoundNaPatCentov and the 5.00 card is added back
            // unchanged. Zaokruhlenie is the resulting difference from the original total.
            _Celkom = JeDorovnane ? Ostatne.RoundNaPatCentov(ParagonCelkom - NeHotovostSkutocnyCelkom) + NeHotovostSkutocnyCelkom : ParagonCelkom;
            _Zaokruhlenie = Celkom - ParagonCelkom;

            // For a non-negative receipt, overpayment becomes change and underpayment becomes the
            // remaining amount; an exact payment leaves both at zero.
            if (!Zaporny)
            {
                if ((HotovostCentovyCelkom + NeHotovostSkutocnyCelkom) > Celkom)
                    _Vydavok = (HotovostCentovyCelkom + NeHotovostSkutocnyCelkom) - Celkom;

		if ((HotovostCentovyCelkom + NeHotovostSkutocnyCelkom) < Celkom)
                    _Zostava = ParagonCelkom - (HotovostCentovyCelkom + NeHotovostSkutocnyCelkom);
            }
            else
            {
                // Mirrored for a negative total: with card tenders against -10.00, tendering
                // -12.00 gives Vydavok -2.00 and tendering -8.00 gives Zostava -2.00.
                if ((HotovostCentovyCelkom + NeHotovostSkutocnyCelkom) < Celkom)
                    _Vydavok = (HotovostCentovyCelkom + NeHotovostSkutocnyCelkom) - Celkom;

                if ((HotovostCentovyCelkom + NeHotovostSkutocnyCelkom) > Celkom)
                    _Zostava = ParagonCelkom - (HotovostCentovyCelkom + NeHotovostSkutocnyCelkom);
            }
                   
        }

        /// <summary>
        /// Returns false before Inicializacia, for a zero amount, or when any cash entry already
        /// exists, normal or change, so the list never holds more than one cash entry.
        /// </summary>
        private bool Pridat(eTypPlatidla pTyp, eDruhPlatidla pDruh, decimal pCiastka)
        {
            if (!BolaInicializacia) return false;
            if (pCiastka == 0) return false;

            if (pTyp == eTypPlatidla.Hotovost && Zoznam.Where(pl => pl.Typ == eTypPlatidla.Hotovost).Any()) return false;

            Platidlo L = new Platidlo();
            // Poradie is 1-based and matches the list position; Prepocet uses it to see whether
            // cash came last, and Vypis sorts by it.
            L.Poradie = Zoznam.Count + 1;
            L.Typ = pTyp;
            L.Druh = pDruh;
            L.Ciastka = pCiastka;
            // Only cash is stored rounded via RoundNaPatCentov; other types keep their exact
            // amount in both fields.
            if (pTyp == eTypPlatidla.Hotovost)
                L.CiastkaNaPatCentov = Ostatne.RoundNaPatCentov(pCiastka);
            else
                L.CiastkaNaPatCentov = pCiastka;
            Zoznam.Add(L);
            Prepocet();
            return true;
        }

        public bool PridatHotovost(decimal pCiastka)
        {
            return this.Pridat(eTypPlatidla.Hotovost, eDruhPlatidla.Normalna, pCiastka);
        }
    
        public bool PridatKarta(decimal pCiastka)
        {
            return this.Pridat(eTypPlatidla.Karta, eDruhPlatidla.Normalna, pCiastka);
        }

        public bool PridatGastroListok(decimal pCiastka)
        {
            return this.Pridat(eTypPlatidla.GastroListok, eDruhPlatidla.Normalna, pCiastka);
        }

        public bool PridatPoukazka(decimal pCiastka)
        {
            return this.Pridat(eTypPlatidla.Poukazka, eDruhPlatidla.Normalna, pCiastka);
        }

        public bool PridatKupon(decimal pCiastka)
        {
            return this.Pridat(eTypPlatidla.Kupon, eDruhPlatidla.Normalna, pCiastka);
        }

        /// <summary>
        /// Adds a cash entry of the change kind; it blocks any later cash tender but is left out of
        /// Prepocet's sums and of Spracuj.
        /// </summary>
        public bool PridatVydavok(decimal pCiastka)
        {
            return this.Pridat(eTypPlatidla.Hotovost, eDruhPlatidla.Vydavok, pCiastka);
        }

        /// <summary>
        /// Prepocet runs before the flag is set, so this recomputation never takes the rounding
        /// branch. The list is not cleared, so earlier tenders still count.
        /// </summary>
        public void Inicializacia(decimal Celkom)
        {
            _ParagonCelkom = Celkom;
            Prepocet();
            BolaInicializacia = true;
        }
        
        /// <summary>
        /// Clears the tenders but keeps ParagonCelkom and the initialized flag; the constructor
        /// relies on it to create the list.
        /// </summary>
        public void Reset()
        {
            _Zoznam = new List<Platidlo>();
            Prepocet();
        }

        /// <summary>
        /// Lists entries in Poradie order, one per line: a two-digit number, the stored amount in
        /// the current culture's currency format, and the type name. Trailing line breaks are
        /// trimmed, and an empty list gives an empty string.
        /// </summary>
        public string Vypis()
        {
            string Out = string.Empty;
            foreach (Platidlo pl in Zoznam.OrderBy(x => x.Poradie))
                Out += string.Format("{0:00}. {1,8:C2} {2}{3}",
                    pl.Poradie, pl.CiastkaNaPatCentov, pl.Typ, "\r\n");
            return Out.Trim("\r\n".ToCharArray());
        }
        
        private enum eTypPlatidla
        {
            Hotovost = 0,
            Karta, GastroListok, Poukazka, Kupon
        }

        private enum eDruhPlatidla
        {
            Normalna = 0,
            Vydavok
        }

        /// <summary>
        /// One tender entry: Ciastka is the amount as passed in, CiastkaNaPatCentov the amount used
        /// for totals and output.
        /// </summary>
        private class Platidlo
        {
            public int Poradie;
            public eTypPlatidla Typ;
            public eDruhPlatidla Druh;
            public decimal Ciastka;
            public decimal CiastkaNaPatCentov;
        }

        /// <summary>
        /// Total of all normal entries of one type, built in Spracuj.
        /// </summary>
        private class PlatidloSumar
        {
            public eTypPlatidla Typ;
            public decimal Suma;
        }

        /// <summary>
        /// Replaces pParams.Platidla with a new object, fills it with one driver tender per type
        /// present, and adds the receipt's print parameters.
        /// </summary>
        public void Spracuj(RegisterReceiptRequest pParams)
        {
            BramelinDrvAPI.Platidlo[] PouzitePlatidla = new BramelinDrvAPI.Platidlo[] { };

            BramelinDrvAPI.Platidlo NovyZaznam;
            string Hotovost = string.Empty;
            string Karta = string.Empty;
            string GastroListok = string.Empty;
            string Poukazka = string.Empty;
            string Kupon = string.Empty;
            string VydavokText = string.Empty;

            // Change entries are excluded; GroupBy keeps the order in which each type first
            // appears, so the driver array follows that order.
            var ZoradenyZoznam = Zoznam.Where(pl => pl.Druh == eDruhPlatidla.Normalna)
                .GroupBy(pl => pl.Typ, (Typ, e) => new { Typ, sku = e }).Select(e =>
                        new PlatidloSumar()
                        {
                            Typ = e.Typ,
                            Suma = e.sku.Sum(x => x.CiastkaNaPatCentov)
                        }).ToList();

            pParams.Platidla = new BramelinDrvAPI.Platidla();

            foreach (var polozka in ZoradenyZoznam)
            {
                NovyZaznam = new BramelinDrvAPI.Platidlo();

                // Each type present maps to its driver code and sets its print label; types not
                // present keep an empty label.
                switch (polozka.Typ)
                {
                    case eTypPlatidla.Hotovost:
                        NovyZaznam.Typ = TypPlatidla._1;
                        Hotovost = "Hotovosť";
                        break;

                    case eTypPlatidla.Karta:
                        NovyZaznam.Typ = TypPlatidla._2;
                        Karta = "Karta";
                        break;

                    case eTypPlatidla.GastroListok:
                        NovyZaznam.Typ = TypPlatidla._3;
                        GastroListok = "Gastro lístok";
                        break;

                    case eTypPlatidla.Poukazka:
                        NovyZaznam.Typ = TypPlatidla._4;
                        Poukazka = "Poukážka";
                        break;

                    case eTypPlatidla.Kupon:
                        NovyZaznam.Typ = TypPlatidla._5;
                        Kupon = "Kupón";
                        break;
                }

                // Rounded to two decimals away from zero, e.g. 1.005 becomes 1.01, and the
                // exchange rate is fixed at 1.
                NovyZaznam.Hodnota = Math.Round(polozka.Suma, 2, MidpointRounding.AwayFromZero);
                NovyZaznam.HodnotaM = NovyZaznam.Hodnota;
                NovyZaznam.Kurz = 1;
                // The array grows by one element per tender type.
                ExtensionsArray.Add(ref PouzitePlatidla, NovyZaznam);
            }

            if (Vydavok != 0)
                VydavokText = "Výdavok";

            pParams.AddPrintParam("PAT_CENT_HOTOVOST", Hotovost);
            pParams.AddPrintParam("PAT_CENT_KARTA", Karta);
            pParams.AddPrintParam("PAT_CENT_GASTROLISTOK", GastroListok);
            pParams.AddPrintParam("PAT_CENT_POUKAZKA", Poukazka);
            pParams.AddPrintParam("PAT_CENT_KUPON", Kupon);
            pParams.AddPrintParam("PAT_CENT_VYDAT", VydavokText);
            // Only when rounding occurred are the original total and the difference printed, and
            // the Suma of the three listed request types is overwritten with the rounded Celkom as
            // a double.
            if (JeZaokruhlenie)
            {
                pParams.AddPrintParam("PAT_CENT_POVODNA", ExtensionsDecimal.ToStringInvariant(ParagonCelkom, 2, 2));
                pParams.AddPrintParam("PAT_CENT_ROZDIEL", ExtensionsDecimal.ToStringInvariant(Zaokruhlenie, 2, 2));
                if (pParams is PokladnicnyDokladParams) ((PokladnicnyDokladParams)pParams).Suma = Convert.ToDouble(Celkom);
                if (pParams is NeplatnyDokladParams) ((NeplatnyDokladParams)pParams).Suma = Convert.ToDouble(Celkom);
                if (pParams is UhradaFakturyParams) ((UhradaFakturyParams)pParams).Suma = Convert.ToDouble(Celkom);
            }
            // This is the change derived by Prepocet, not a change-kind entry.
            pParams.Platidla.Vydavok = Vydavok;
            pParams.Platidla.PouzitePlatidla = PouzitePlatidla;
        }
    }
}
