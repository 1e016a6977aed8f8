/*
 * Models one receipt: header and footer text, a payment object, its line items, and a
 * per-VAT-index breakdown with a grand total. Items are added through PolozkaPridat. It builds a
 * Polozka, whose DphIndex setter checks the letter against the set valid for today's date, then
 * appends it and calls SumaPocitaj. SumaPocitaj rebuilds PolozkyDph and SumaCelkom from every
 * item. Each PolozkaDph group keeps only a gross total and derives its VAT and base from it. Items
 * added straight to the Polozky list are not counted until the next PolozkaPridat call.
 */
using System;
using System.Linq;

using System.Collections.Generic;
using Platidla = ObneDor.FiscalModul.TordelixBrameLin.Platidla;

namespace ObneDor.FiscalModul.ElcomEKasa
{
    /// <summary>
    /// paragon
    /// </summary>
    public class Paragon
    {
        private string _Predavac;
        /// <summary>
        /// predavac 
        /// </summary>
        public string Predavac
        {
            get { return _Predavac; }
            set { _Predavac = value; }
        }

        /// <summary>
        /// Stays 0 until set, and JeParagon treats 0 as no receipt number.
        /// </summary>
        private int _ParagonCislo;
        /// <summary>
        /// Cislo paragonu
        /// </summary>
        public int ParagonCislo
        {
            get { return _ParagonCislo; }
            set { _ParagonCislo = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue until set, which JeParagon reads as no receipt date.
        /// </summary>
        private DateTime _ParagonDatum;
        /// <summary>
        /// Datum paragonu
        /// </summary>
        public DateTime ParagonDatum
        {
            get { return _ParagonDatum; }
            set { _ParagonDatum = value; }
        }

        /// <summary>
        /// Datum od ktoreho platia nove sadzby DPH
        /// </summary>
        public static readonly DateTime constDatumNoveSadzbyDph = new DateTime(2025, 1, 1);


        /// <summary>
        /// One line item. Its VAT index is validated when set and again whenever the rate or id is
        /// read, because the valid set of letters depends on today's date at each call.
        /// </summary>
        public class Polozka
        {
            private string _ID;
            /// <summary>
            /// ID polozky
            /// </summary>
            public string ID
            {
                get { return _ID; }
                set { _ID = value; }
            }

            private string _Nazov;
            /// <summary>
            /// Nazov poloazky
            /// </summary>
            public string Nazov
            {
                get { return _Nazov; }
                set { _Nazov = value; }
            }

            private decimal _Mnozstvo;
            /// <summary>
            /// Mnozstvo polozky
            /// </summary>
            public decimal Mnozstvo
            {
                get { return _Mnozstvo; }
                set { _Mnozstvo = value; }
            }

            private decimal _CenaJednotkova;
            /// <summary>
            /// Cena za jednotkovu polozku
            /// </summary>
            public decimal CenaJednotkova
            {
                get { return _CenaJednotkova; }
                set { _CenaJednotkova = value; }
            }

            /// <summary>
            /// Cena spolu za polozky
            /// </summary>
            public decimal CenaSpolu
            {
                // Computed on every read and rounded to two decimals by Ostatne.Round, for example
                // quantity 2.5 at unit price 1.20 gives 3.00.
                get { return Ostatne.Round(_CenaJednotkova * _Mnozstvo, 2); }
            }

            private string _MJ;
            /// <summary>
            /// MJ polozky
            /// </summary>
            public string MJ
            {
                get { return _MJ; }
                set { _MJ = value; }
            }

            private string _Poznamka;
            /// <summary>
            /// Poznamka k polozke
            /// </summary>
            public string Poznamka
            {
                get { return _Poznamka; }
                set { _Poznamka = value; }
            }

            private string _ReferenciaVratenie;
            /// <summary>
            /// Referencia pre vratenie polozky
            /// </summary>
            public string ReferenciaVratenie
            {
                get { return _ReferenciaVratenie; }
                set { _ReferenciaVratenie = value; }
            }

            /// <summary>
            /// Overi ci je platny DphIndex
            /// </summary>
            private bool VratDphIndexJeOK(char pDphIndex)
            {
                // Returns false for any character outside the set for today. The check is
                // case-sensitive, so lowercase letters are rejected.
                bool vOvereny = false;

                //overim nove sadzby
                if (VratDphSuNoveSadzby())
                {
                    // From the cutoff date on, the eight letters A to H are accepted.
                    if (new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H' }.Contains(pDphIndex))
                        vOvereny = true;
                }
                else
                {
                    // Before the cutoff date only A to E are accepted, so F, G and H fail.
                    if (new char[] { 'A', 'B', 'C', 'D', 'E' }.Contains(pDphIndex))
                        vOvereny = true;
                }

                return vOvereny;
            }

            /// <summary>
            /// Defaults to '\0', which neither set accepts. Reading DphPercento or DphId on an item
            /// whose index was never set therefore throws.
            /// </summary>
            private char _DphIndex;
            /// <summary>
            /// DphIndex, povolene: A, B, C, D, E pre staru sadzbu dph, alebo A, B, C, D, E, F, G, H pre novu sadzbu dph.
            /// </summary>
            public char DphIndex
            {
                get { return _DphIndex; }
                set
                {
                    // An invalid value throws before it is stored, so the item keeps its previous
                    // index.
                    if (!VratDphIndexJeOK(value))
                        throw new Polozka.ExceptionDphIndex();

                    _DphIndex = value;
                }
            }

            public class ExceptionDphIndex : Exception
            {
                public ExceptionDphIndex()
                    : base("Chybný DphIndex!")
                { }
            }

            /// <summary>
            /// Ci su nove sadzby DPH uz platne
            /// </summary>
            private bool VratDphSuNoveSadzby()
            {
                // DateTime.Today is the local date with no time part. On the cutoff day itself
                // Compare returns 0, so the new rates already apply that day.
                return DateTime.Compare(DateTime.Today, constDatumNoveSadzbyDph) >= 0;
            }

            public decimal DphPercento
            {
                get
                {
                    decimal vDph = new decimal(0);

                    // Re-validates at read time, which catches the default '\0' and any letter not
                    // valid for today's set.
                    if (!VratDphIndexJeOK(DphIndex))
                        throw new Polozka.ExceptionDphIndex();

                    //overim nove sadzby
                    if (VratDphSuNoveSadzby())
                    {
                        // For example, index 'A' gives 23 from the cutoff on and 20 before it.
                        // 'C', 'D' and 'E' give 0 in both periods.
                        switch (DphIndex)
                        {
                            case 'A': vDph = new decimal(23); break;
                            case 'B': vDph = new decimal(5); break;
                            case 'C': vDph = new decimal(0); break;
                            case 'D': vDph = new decimal(0); break;
                            case 'E': vDph = new decimal(0); break;
                            case 'F': vDph = new decimal(19); break;
                            case 'G': vDph = new decimal(20); break;
                            case 'H': vDph = new decimal(10); break;
                        }
                    }
                    else
                    {
                        switch (DphIndex)
                        {
                            case 'A': vDph = new decimal(20); break;
                            case 'B': vDph = new decimal(10); break;
                            case 'C': vDph = new decimal(0); break;
                            case 'D': vDph = new decimal(0); break;
                            case 'E': vDph = new decimal(0); break;
                        }
                    }

                    return vDph;
                }
            }

            /// <summary>
            /// Maps A to 1 through H to 8. The numbering is the same in both periods; the periods
            /// differ only in which letters are accepted.
            /// </summary>
            public int DphId
            {
                get
                {
                    int vDphID = 0;

                    if (!VratDphIndexJeOK(DphIndex))
                        throw new Polozka.ExceptionDphIndex();

                    //overim nove sadzby
                    if (VratDphSuNoveSadzby())
                    {
                        switch (DphIndex)
                        {
                            case 'A': vDphID = 1; break;
                            case 'B': vDphID = 2; break;
                            case 'C': vDphID = 3; break;
                            case 'D': vDphID = 4; break;
                            case 'E': vDphID = 5; break;
                            case 'F': vDphID = 6; break;
                            case 'G': vDphID = 7; break;
                            case 'H': vDphID = 8; break;
                        }
                    }
                    else
                    {
                        switch (DphIndex)
                        {
                            case 'A': vDphID = 1; break;
                            case 'B': vDphID = 2; break;
                            case 'C': vDphID = 3; break;
                            case 'D': vDphID = 4; break;
                            case 'E': vDphID = 5; break;
                        }
                    }

                    return vDphID;
                }
            }

            /// <summary>
            /// SumaPocitaj uses this to decide whether the item's CenaSpolu is added to or
            /// subtracted from its VAT group.
            /// </summary>
            private ePolozkaTyp _Typ;
            /// <summary>
            /// Typ polozky
            /// </summary>
            public ePolozkaTyp Typ
            {
                get { return _Typ; }
                set { _Typ = value; }
            }
        }

        /// <summary>
        /// Created empty in the constructor. The getter returns the live list, so adding to it
        /// directly skips the recalculation that PolozkaPridat triggers.
        /// </summary>
        private List<Polozka> _Polozky;
        /// <summary>
        /// Polozky
        /// </summary>
        public List<Polozka> Polozky
        {
            get { return _Polozky; }
        }

        /// <summary>
        /// Totals for one VAT index. Spolu, the gross amount, is the only settable value; Dph and
        /// Zaklad are always derived from it.
        /// </summary>
        public class PolozkaDph
        {
            private decimal _DphPercento;

            public decimal DphPercento
            {
                get { return _DphPercento; }
            }

            private decimal _Zaklad;

            public decimal Zaklad
            {
                get { return _Zaklad; }
            }

            private decimal _Dph;

            public decimal Dph
            {
                get { return _Dph; }
            }

            private decimal _Spolu;

            public decimal Spolu
            {
                get { return _Spolu; }
                // Each assignment recomputes VAT from the gross amount and takes the base as the
                // remainder, so Zaklad plus Dph always equals Spolu exactly. Because SumaPocitaj
                // uses +=, VAT is recalculated on the running group total rather than summed per
                // item. Example: Spolu 12.30 at 23 % gives Dph 12.30 × 23 / 123 = 2.30 and Zaklad
                // 10.00.
                set
                {
                    _Spolu = value;
                    _Dph = PocitajZhora(Spolu, DphPercento);
                    _Zaklad = Spolu - Dph;
                }
            }

            public PolozkaDph(decimal pDphPercento)
            { _DphPercento = pDphPercento; }

            /// <summary>
            /// Rounds the absolute value and then restores the sign. A negative amount therefore
            /// always rounds to the exact negative of the matching positive amount, whatever
            /// midpoint rule Ostatne.Round uses.
            /// </summary>
            private decimal Zaokruhli(decimal pHodnota)
            {
                //Vypocet musi byt pre zaporne suma rovnaky ako pre kladne! (zaciatok)
                decimal vSuma = Ostatne.Round(Math.Abs(pHodnota), 2);
                if (pHodnota < 0)
                    vSuma *= -1;
                //Vypocet musi byt pre zaporne suma rovnaky ako pre kladne! (koniec)

                return vSuma;
            }

            private decimal PocitajZhora(decimal pHodnota, decimal pDphPercento)
            {
                //Vypocet musi byt pre zaporne suma rovnaky ako pre kladne! (zaciatok)
                decimal vSuma = 0;
                // At a zero rate the VAT stays 0 and the whole gross amount becomes the base.
                // Otherwise VAT is the share rate / (100 + rate) of a VAT-inclusive amount.
                if (pDphPercento != 0)
                    vSuma = Zaokruhli(pHodnota * (pDphPercento / (new decimal(100) + pDphPercento)));
                //Vypocet musi byt pre zaporne suma rovnaky ako pre kladne! (koniec)

                return vSuma;
            }

            private decimal PocitajZdola(decimal pHodnota, decimal pDphPercento)
            {
                //Vypocet musi byt pre zaporne suma rovnaky ako pre kladne! (zaciatok)
                decimal vSuma = 0;
                // Computes VAT on a net amount instead: for example 10.00 at 20 % gives 2.00 after
                // rounding.
                if (pDphPercento != 0)
                    vSuma = Zaokruhli(pHodnota * (pDphPercento / new decimal(100)));
                //Vypocet musi byt pre zaporne suma rovnaky ako pre kladne! (koniec)

                return vSuma;
            }

            public override string ToString()
            {
                // Fixed-width columns in the current culture's number format: the rate with no
                // decimals in width 2, base and VAT in width 12, and gross in width 16, each with
                // two decimals.
                return string.Format("{0,2:n0}%{1,12:n2}{2,12:n2}{3,16:n2}", DphPercento, this.Zaklad, Dph, Spolu);
            }

        }

        /// <summary>
        /// Keyed by the VAT index letter. The new indexer hides the base one and returns the base
        /// amount, not the PolozkaDph object. Like Dph and Spolu below, it returns 0 for a missing
        /// key instead of throwing. Code needing the group object must go through a cast to
        /// Dictionary&lt;char, PolozkaDph&gt;.
        /// </summary>
        public class PolozkaDphDictionary : Dictionary<char, PolozkaDph>
        {
            /// <summary>
            /// ziska zaklad podla DPH indexu
            /// </summary>
            [System.Runtime.CompilerServices.IndexerName("Zaklad")]
            public new decimal this[char pDphIndex]
            {
                get
                {
                    if (!this.ContainsKey(pDphIndex))
                        return new decimal(0);

                    return base[pDphIndex].Zaklad;
                }
            }

            /// <summary>
            /// ziska Dph podla DPH indexu
            /// </summary>
            public decimal Dph(char pDphIndex)
            {
                if (!this.ContainsKey(pDphIndex))
                    return new decimal(0);

                return base[pDphIndex].Dph;
            }

            /// <summary>
            /// ziska spolu podla DPH indexu
            /// </summary>
            public decimal Spolu(char pDphIndex)
            {
                if (!this.ContainsKey(pDphIndex))
                    return new decimal(0);

                return base[pDphIndex].Spolu;
            }

            public override string ToString()
            {
                string vString = string.Empty;

                // Groups are listed in letter order, one line each, in the form "A: " followed by
                // the group's ToString. The final newline is trimmed, and an empty dictionary
                // yields an empty string.
                foreach (var vItem in this.OrderBy(x => x.Key))
                    vString += string.Format("{0}: {1}{2}", vItem.Key, vItem.Value, Environment.NewLine);

                return vString.Trim(Environment.NewLine.ToCharArray());
            }
        }

        private PolozkaDphDictionary _PolozkyDph;
        /// <summary>
        /// Polozky DPH
        /// </summary>
        public PolozkaDphDictionary PolozkyDph
        {
            get { return _PolozkyDph; }
        }

        private string _ID;
        /// <summary>
        /// identifikacia paragonu
        /// </summary>
        public string ID
        {
            get { return _ID; }
        }

        private decimal _SumaCelkom;
        /// <summary>
        /// Suma celkom
        /// </summary>
        public decimal SumaCelkom
        {
            get { return _SumaCelkom; }
        }

        private string _Hlavicka;
        /// <summary>
        /// Hlavicka paragonu
        /// </summary>
        public string Hlavicka
        {
            // A null or empty header reads back as an empty string. Leading and trailing CR and LF
            // characters are removed, but spaces are kept.
            get { return string.IsNullOrEmpty(_Hlavicka) ? string.Empty : _Hlavicka.Trim("\r\n".ToCharArray()); }
            set { _Hlavicka = value; }
        }

        private string _Pata;
        /// <summary>
        /// Pata paragonu
        /// </summary>
        public string Pata
        {
            get { return string.IsNullOrEmpty(_Pata) ? string.Empty : _Pata.Trim("\r\n".ToCharArray()); }
            set { _Pata = value; }
        }

        private Platidla _Platidla;
        /// <summary>
        /// Platidla
        /// </summary>
        public Platidla Platidla
        {
            // Created on first read, so callers never receive null.
            get
            {
                if (_Platidla == null)
                    _Platidla = new Platidla();

                return _Platidla;
            }
        }

        public bool JeParagon
        {
            // True only when a positive number and a date later than DateTime.MinValue are both
            // set; the default values make it false.
            get { return ParagonCislo > 0 && DateTime.Compare(this.ParagonDatum, DateTime.MinValue) > 0; }
        }

        /// <summary>
        /// Spocita sumu z poloziek
        /// </summary>
        private void SumaPocitaj()
        {
            // Every call rebuilds all groups from the full item list. Each group takes its rate
            // from the first item found with that index.
            this.PolozkyDph.Clear();
            foreach (Polozka vItem in this.Polozky)
            {
                if (!this.PolozkyDph.ContainsKey(vItem.DphIndex))
                    this.PolozkyDph.Add(vItem.DphIndex, new PolozkaDph(vItem.DphPercento));

                // Normalna, Prirazka and ObalPredaj add to the group; every other ePolozkaTyp
                // value subtracts. Example: a Normalna item of 10.00 and an item of another type
                // of 1.00, both on 'A', leave group A at 9.00.
                switch (vItem.Typ)
                {
                    case ePolozkaTyp.Normalna:
                    case ePolozkaTyp.Prirazka:
                    case ePolozkaTyp.ObalPredaj:
                        ((Dictionary<char, PolozkaDph>)this.PolozkyDph)[vItem.DphIndex].Spolu += vItem.CenaSpolu;
                        break;
                    default:
                        ((Dictionary<char, PolozkaDph>)this.PolozkyDph)[vItem.DphIndex].Spolu -= vItem.CenaSpolu;
                        break;
                }
            }

            // Sums the gross group totals, so the result includes VAT and can be negative if
            // subtracted items outweigh the others.
            this._SumaCelkom = this.PolozkyDph.Sum(x => x.Value.Spolu);
        }

        public Paragon(string pID)
        {
            // ID has no setter, so it is fixed here for the life of the receipt. Both collections
            // start empty and SumaCelkom starts at 0.
            this._ID = pID;
            this._Polozky = new List<Polozka>();
            this._PolozkyDph = new PolozkaDphDictionary();
        }

        /// <summary>
        /// Prida polozku do zoznamu
        /// </summary>
        public void PolozkaPridat(string pID, string pNazov, decimal pMnozstvo, decimal pJednotkovaCena, char pDphIndex, string pMJ, string pPoznamka, string pReferencia, ePolozkaTyp pTyp)
        {
            Polozka vPolozka = new Polozka();
            vPolozka.ID = pID;
            vPolozka.Nazov = pNazov;
            vPolozka.Mnozstvo = pMnozstvo;
            vPolozka.CenaJednotkova = pJednotkovaCena;
            // An invalid index throws ExceptionDphIndex here, before the item is added, so the
            // list and totals stay unchanged. Quantity and price are not checked, so zero or
            // negative values are accepted.
            vPolozka.DphIndex = pDphIndex;
            vPolozka.MJ = pMJ;
            vPolozka.Poznamka = pPoznamka;
            vPolozka.ReferenciaVratenie = pReferencia;
            vPolozka.Typ = pTyp;

            this.Polozky.Add(vPolozka);
            // Recalculates the VAT groups and total after every single addition.
            SumaPocitaj();
        }
    }
}
