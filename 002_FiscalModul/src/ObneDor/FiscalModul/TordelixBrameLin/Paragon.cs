/*
 * Models a sales receipt: a list of line items, running totals grouped by VAT index, and
 * fixed-width text for printing. PolozkaPridat builds a Polozka and appends it. SumaPocitaj then
 * rebuilds PolozkyDph from scratch: it creates one PolozkaDph per distinct DphIndex and adds each
 * item's rounded total, with the sign chosen by the item's type. SumaCelkom is the sum of those
 * group totals. Each PolozkaDph splits its gross total into tax and base whenever the total is
 * assigned. An item's rate, printer index and level are looked up from today's date on every
 * access, switching tables at a fixed cutoff, so results depend on the day the code runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    public class Paragon
    {
        #region "Vlastnosti"
        /// <summary>
        /// _Polozky and _PolozkyDph are created once in the constructor, and the getters below hand
        /// out those same instances.
        /// </summary>
        private string _Predavac;
        private int _ParagonCislo;
        private DateTime _ParagonDatum;
        private List<Polozka> _Polozky;
        private PolozkaDphDictionary _PolozkyDph;
        private string _ID;
        private decimal _SumaCelkom;
        private string _Hlavicka;
        private string _Pata;
        private Platidla _Platidla;
        public string Predavac
        {
            get
            {
                return _Predavac;
            }
            set
            {
                _Predavac = value;
            }
        }
        public int ParagonCislo
        {
            get
            {
                return _ParagonCislo;
            }
            set
            {
                _ParagonCislo = value;
            }
        }
        public DateTime ParagonDatum
        {
            get
            {
                return _ParagonDatum;
            }
            set
            {
                _ParagonDatum = value;
            }
        }
        /// <summary>
        /// The list itself is returned, so items added to it directly are not counted until the
        /// next PolozkaPridat call reruns SumaPocitaj.
        /// </summary>
        public List<Polozka> Polozky => _Polozky;
        /// <summary>
        /// Grouped totals that SumaPocitaj rebuilds after each PolozkaPridat.
        /// </summary>
        public PolozkaDphDictionary PolozkyDph => _PolozkyDph;
        public string ID => _ID;
        /// <summary>
        /// Set only by SumaPocitaj; it stays 0 for a receipt with no items.
        /// </summary>
        public decimal SumaCelkom => _SumaCelkom;
        /// <summary>
        /// Null or empty gives an empty string. Otherwise carriage-return and line-feed characters
        /// are stripped from both ends, while spaces and inner line breaks stay.
        /// </summary>
        public string Hlavicka
        {
            get
            {
                return string.IsNullOrEmpty(_Hlavicka) ? string.Empty : _Hlavicka.Trim("\r\n".ToCharArray());
            }
            set
            {
                _Hlavicka = value;
            }
        }
        /// <summary>
        /// Same trimming rule as Hlavicka: null or empty becomes an empty string, and only CR and
        /// LF are stripped from the ends.
        /// </summary>
        public string Pata
        {
            get
            {
                return string.IsNullOrEmpty(_Pata) ? string.Empty : _Pata.Trim("\r\n".ToCharArray());
            }
            set
            {
                _Pata = value;
            }
        }
        /// <summary>
        /// Created on first read, so the getter never returns null. There is no setter; callers
        /// work with the returned instance.
        /// </summary>
        public Platidla Platidla
        {
            get
            {
                if (_Platidla is null)
                    _Platidla = new Platidla();

                return _Platidla;
            }
        }
        /// <summary>
        /// True only when a positive number is set and the date is later than DateTime.MinValue,
        /// the value an unset DateTime holds. A new Paragon with neither assigned fails this test.
        /// </summary>
        public bool JeParagon => ParagonCislo > 0 && DateTime.Compare(ParagonDatum, DateTime.MinValue) > 0;
        #endregion

        #region "Pocitaj sumu celkom, spolu DPH"
        /// <summary>
        /// Recomputes all VAT groups from the whole item list instead of adjusting for the last
        /// item. Clearing first matters: without it, totals from earlier runs would be added again.
        /// </summary>
        private void SumaPocitaj()
        {
            PolozkyDph.Clear();

            foreach (Polozka item in Polozky)
            {
                // The first item seen for an index fixes that group's printer index, rate and
                // level, read at this moment from the date-based tables.
                if (!PolozkyDph.ContainsKey(item.DphIndex))
                {
                    // Groups are keyed by DphIndex, not by printer index or level. After the
                    // cutoff, A and G therefore stay separate groups even though both have level
                    // H.
                    PolozkyDph.Add(item.DphIndex, new PolozkaDph(item.DphIndex, item.DphIndexTordelix, item.DphPercento, item.DphHladina));
                }

                // Normalna, Prirazka and ObalPredaj add to the group, and every other type
                // subtracts, matching CenaSpoluMatematicky. Example: a Normalna item of 10.00 and
                // an item of another type of 4.00 on the same index leave Spolu at 6.00.
                switch (item.Typ)
                {
                    case (ePolozkaTyp.Normalna):
                    case (ePolozkaTyp.Prirazka):
                    case (ePolozkaTyp.ObalPredaj):
                        {
                            // Each += goes through the PolozkaDph.Spolu setter, so Dph and Zaklad
                            // are recomputed from the new running total rather than summed per
                            // item.
                            PolozkyDph[item.DphIndex].Spolu += item.CenaSpolu;
                            break;
                        }

                    default:
                        {
                            // Subtracting can make a group, and so SumaCelkom, negative when
                            // subtracted items outweigh added ones.
                            PolozkyDph[item.DphIndex].Spolu -= item.CenaSpolu;
                            break;
                        }
                }
            }

            // Sum of gross totals over all groups, or 0 when there are no items.
            _SumaCelkom = PolozkyDph.Sum(x => x.Value.Spolu);
        }
        #endregion


        /// <summary>
        /// Only the ID is set here; number, date, header and footer start empty or at their default
        /// values.
        /// </summary>
        public Paragon(string pID)
        {
            _ID = pID;
            _Polozky = new List<Polozka>();
            _PolozkyDph = new PolozkaDphDictionary();
        }

        /// <summary>
        /// Builds and appends one item, then recalculates all totals. This is the only caller of
        /// SumaPocitaj, and so the only place that updates PolozkyDph and SumaCelkom.
        /// </summary>
        public void PolozkaPridat(string pID, string pNazov, decimal pMnozstvo, decimal pJednotkovaCena, char pDphIndex, string pMJ, string pPoznamka, string pReferencia, string pCisloKuponu, ePolozkaTyp pTyp)
        {
            var objPolozka = new Polozka();

            objPolozka.ID = pID;
            objPolozka.Nazov = pNazov;
            objPolozka.Mnozstvo = pMnozstvo;
            objPolozka.CenaJednotkova = pJednotkovaCena;
            // The DphIndex setter throws ExceptionDphIndex for an index not valid on today's date.
            // The exception leaves this method before the Add, so the receipt is unchanged.
            objPolozka.DphIndex = pDphIndex;
            objPolozka.MJ = pMJ;
            objPolozka.Poznamka = pPoznamka;
            objPolozka.ReferenciaVratenie = pReferencia;
            objPolozka.KuponCislo = pCisloKuponu;
            objPolozka.Typ = pTyp;

            Polozky.Add(objPolozka);

            SumaPocitaj();
        }

        #region "Trieda POLOZKA"
        /// <summary>
        /// One receipt line: quantity, unit price, unit, VAT index and type. Its tax data is
        /// derived from the index each time it is read.
        /// </summary>
        public class Polozka
        {
            #region "Vlastnosti"
            private string _ID;
            private string _Nazov;
            private decimal _Mnozstvo;
            private decimal _CenaJednotkova;
            private string _MJ;
            private string _Poznamka;
            private string _ReferenciaVratenie;
            private string _KuponCislo;
            private ePolozkaTyp _Typ;
            private char _DphIndex;
            public string ID
            {
                get
                {
                    return _ID;
                }
                set
                {
                    _ID = value;
                }
            }
            public string Nazov
            {
                get
                {
                    return _Nazov;
                }
                set
                {
                    _Nazov = value;
                }
            }
            public decimal Mnozstvo
            {
                get
                {
                    return _Mnozstvo;
                }
                set
                {
                    _Mnozstvo = value;
                }
            }
            public decimal CenaJednotkova
            {
                get
                {
                    return _CenaJednotkova;
                }
                set
                {
                    _CenaJednotkova = value;
                }
            }
            public string MJ
            {
                get
                {
                    return _MJ;
                }
                set
                {
                    _MJ = value;
                }
            }
            public string Poznamka
            {
                get
                {
                    return _Poznamka;
                }
                set
                {
                    _Poznamka = value;
                }
            }
            public string ReferenciaVratenie
            {
                get
                {
                    return _ReferenciaVratenie;
                }
                set
                {
                    _ReferenciaVratenie = value;
                }
            }
            public string KuponCislo
            {
                get
                {
                    return _KuponCislo;
                }
                set
                {
                    _KuponCislo = value;
                }
            }
            public ePolozkaTyp Typ
            {
                get
                {
                    return _Typ;
                }
                set
                {
                    _Typ = value;
                }
            }
            /// <summary>
            /// Unsigned line total: unit price times quantity, passed to Ostatne.Round with 2
            /// places. For example, 3 × 1.50 gives 4.50.
            /// </summary>
            public decimal CenaSpolu => Ostatne.Round(CenaJednotkova * Mnozstvo, 2);

            /// <summary>
            /// Line total with the sign the receipt applies: positive for Normalna, Prirazka and
            /// ObalPredaj, negated for every other type. ToString prints this value.
            /// </summary>
            public decimal CenaSpoluMatematicky
            {
                get
                {
                    switch (Typ)
                    {
                        case (ePolozkaTyp.Normalna):
                        case (ePolozkaTyp.Prirazka):
                        case (ePolozkaTyp.ObalPredaj):
                            {
                                return CenaSpolu;
                            }

                        default:
                            {
                                return decimal.MinusOne * CenaSpolu;
                            }
                    }
                }
            }
            #endregion

            #region "DPH"
            /// <summary>
            /// Accepts only uppercase letters valid on the current date: A to E before the cutoff,
            /// A to H from it. Lowercase or other characters throw ExceptionDphIndex and keep the
            /// previous value.
            /// </summary>
            public char DphIndex
            {
                get
                {
                    return _DphIndex;
                }
                set
                {
                    if (!VratDphIndexJeOK(value))
                        throw new ExceptionDphIndex();

                    _DphIndex = value;
                }
            }
            /// <summary>
            /// Maps the receipt's VAT index to the letter used in printed lines and in group
            /// ordering. From the cutoff, B becomes D, F becomes B, G becomes Z and H becomes Y;
            /// before it, A to C map to themselves. In both tables D and E give a space, and any
            /// unlisted index leaves default(char).
            /// </summary>
            public char DphIndexTordelix
            {
                get
                {
                    char oRet = default(char);

                    // Evaluated on each read, so the same item can map differently before and
                    // after the cutoff.
                    if (VratDphSuNoveSadzby())
                    {
                        switch (DphIndex)  // new VAT rates
                        {
                            case 'A':
                                {
                                    oRet = 'A';
                                    break;
                                }
                            case 'B':
                                {
                                    oRet = 'D';
                                    break;
                                }
                            case 'C':
                                {
                                    oRet = 'C';
                                    break;
                                }
                            case 'D':
                                {
                                    oRet = ' ';
                                    break;
                                }
                            case 'E':
                                {
                                    oRet = ' ';
                                    break;
                                }
                            case 'F':
                                {
                                    oRet = 'B';
                                    break;
                                }
                            case 'G':
                                {
                                    oRet = 'Z';
                                    break;
                                }
                            case 'H':
                                {
                                    oRet = 'Y';
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (DphIndex)
                        {
                            case 'A':
                                {
                                    oRet = 'A';
                                    break;
                                }
                            case 'B':
                                {
                                    oRet = 'B';
                                    break;
                                }
                            case 'C':
                                {
                                    oRet = 'C';
                                    break;
                                }
                            case 'D':
                                {
                                    oRet = ' ';
                                    break;
                                }
                            case 'E':
                                {
                                    oRet = ' ';
                                    break;
                                }
                        }
                    }

                    return oRet;
                }
            }
            /// <summary>
            /// Rate in percent for the index, from the table in force today. Before the cutoff, A
            /// is 20, B is 10 and C to E are 0. From the cutoff, A is 23, B 5, F 19, G 20, H 10 and
            /// C to E 0. An unlisted index gives 0, which PocitajZhora treats as no tax.
            /// </summary>
            public decimal DphPercento
            {
                get
                {
                    decimal oRet = default;

                    if (VratDphSuNoveSadzby())
                    {
                        switch (DphIndex)  // new VAT rates
                        {
                            case 'A':
                                {
                                    oRet = Conversions.ToDecimal(23);
                                    break;
                                }
                            case 'B':
                                {
                                    oRet = Conversions.ToDecimal(5);
                                    break;
                                }
                            case 'C':
                                {
                                    oRet = Conversions.ToDecimal(0);
                                    break;
                                }
                            case 'D':
                                {
                                    oRet = Conversions.ToDecimal(0);
                                    break;
                                }
                            case 'E':
                                {
                                    oRet = Conversions.ToDecimal(0);
                                    break;
                                }
                            case 'F':
                                {
                                    oRet = Conversions.ToDecimal(19);
                                    break;
                                }
                            case 'G':
                                {
                                    oRet = Conversions.ToDecimal(20);
                                    break;
                                }
                            case 'H':
                                {
                                    oRet = Conversions.ToDecimal(10);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (DphIndex)
                        {
                            case 'A':
                                {
                                    oRet = Conversions.ToDecimal(20);
                                    break;
                                }
                            case 'B':
                                {
                                    oRet = Conversions.ToDecimal(10);
                                    break;
                                }
                            case 'C':
                                {
                                    oRet = Conversions.ToDecimal(0);
                                    break;
                                }
                            case 'D':
                                {
                                    oRet = Conversions.ToDecimal(0);
                                    break;
                                }
                            case 'E':
                                {
                                    oRet = Conversions.ToDecimal(0);
                                    break;
                                }
                        }
                    }

                    return oRet;
                }
            }
            /// <summary>
            /// Level for the index from the same two tables. C and E give B and D gives OBAL in
            /// both; B gives D1 before the cutoff and D2 from it. An unlisted index gives
            /// Nedefinovana.
            /// </summary>
            public eDphHladina DphHladina
            {
                get
                {
                    eDphHladina oRet = eDphHladina.Nedefinovana;

                    if (VratDphSuNoveSadzby())
                    {
                        switch (DphIndex)  // new VAT rates
                        {
                            case 'A':
                                {
                                    oRet = eDphHladina.H;
                                    break;
                                }
                            case 'B':
                                {
                                    oRet = eDphHladina.D2;
                                    break;
                                }
                            case 'C':
                                {
                                    oRet = eDphHladina.B;
                                    break;
                                }
                            case 'D':
                                {
                                    oRet = eDphHladina.OBAL;
                                    break;
                                }
                            case 'E':
                                {
                                    oRet = eDphHladina.B;
                                    break;
                                }
                            case 'F':
                                {
                                    oRet = eDphHladina.D1;
                                    break;
                                }
                            case 'G':
                                {
                                    oRet = eDphHladina.H;
                                    break;
                                }
                            case 'H':
                                {
                                    oRet = eDphHladina.D1;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (DphIndex)
                        {
                            case 'A':
                                {
                                    oRet = eDphHladina.H;
                                    break;
                                }
                            case 'B':
                                {
                                    oRet = eDphHladina.D1;
                                    break;
                                }
                            case 'C':
                                {
                                    oRet = eDphHladina.B;
                                    break;
                                }
                            case 'D':
                                {
                                    oRet = eDphHladina.OBAL;
                                    break;
                                }
                            case 'E':
                                {
                                    oRet = eDphHladina.B;
                                    break;
                                }
                        }
                    }

                    return oRet;
                }
            }
            #endregion

            #region "Datovy typ - Vyctovy typ"
            /// <summary>
            /// Levels that an item's index maps to. Nedefinovana is the fallback DphHladina returns
            /// for an unlisted index.
            /// </summary>
            public enum eDphHladina
            {
                Nedefinovana = 0,
                H = 1,
                D1 = 2,
                D2 = 3,
                B = 4,
                OBAL = 5,
                INE_MIMO_DPH = 6
            }
            #endregion

            #region " Pomocna funkcia "
            /// <summary>
            /// Compares today's local date with a fixed cutoff and returns true on and after it.
            /// Every DPH member calls this on each read, so none of their results are cached.
            /// </summary>
            private bool VratDphSuNoveSadzby()
            {
                return DateTime.Compare(DateTime.Today, new DateTime(2025, 1, 1)) >= 0;
            }
            /// <summary>
            /// Index check used by the DphIndex setter. The allowed set switches at the same cutoff
            /// as the mapping tables, so any accepted index is covered by the table in force on the
            /// day it was set.
            /// </summary>
            private bool VratDphIndexJeOK(char pDphIndex)
            {
                bool oRet = default;

                if (VratDphSuNoveSadzby())
                {
                    if (new[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H' }.Contains(pDphIndex))
                    {
                        oRet = true;
                    }
                }
                else if (new[] { 'A', 'B', 'C', 'D', 'E' }.Contains(pDphIndex))
                {
                    oRet = true;
                }

                return oRet;
            }
            #endregion

            #region "ToString"
            /// <summary>
            /// Fixed-width line: name left-aligned in 20 columns, quantity in 5, unit in 3, signed
            /// total in 11 with two decimals, printer index in 2. Alignment sets only a minimum
            /// width, so a longer name pushes the later columns right.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0,-20}{1,5}{2,3}{3,11:n2}{4,2}", new object[] { Nazov, Mnozstvo, MJ, CenaSpoluMatematicky, DphIndexTordelix });
            }
            #endregion

            #region "Vlastna exception"
            /// <summary>
            /// Thrown by the DphIndex setter for an index outside the set valid today.
            /// </summary>
            public class ExceptionDphIndex : Exception
            {
                public ExceptionDphIndex() : base("Chybný DphIndex!")
                {
                }
            }
            #endregion
        }
        #endregion

        #region "Trieda PolozkyDph dedi z Dictionary"
        /// <summary>
        /// VAT groups keyed by the item's DphIndex, with lookups that default to zero and totals
        /// across all groups.
        /// </summary>
        public class PolozkaDphDictionary : Dictionary<char, PolozkaDph>
        {
            #region "Konstruktor"
            public PolozkaDphDictionary() : base()
            {
            }
            #endregion

            #region "Indexery"
            /// <summary>
            /// Base amount for one index. An absent index gives 0 instead of a
            /// KeyNotFoundException.
            /// </summary>
            public decimal get_Zaklad(char pDphIndex)
            {
                decimal oRet = default;

                if (!ContainsKey(pDphIndex))
                {
                    oRet = decimal.Zero;
                }
                else
                {
                    oRet = this[pDphIndex].Zaklad;
                }

                return oRet;
            }
            /// <summary>
            /// Base summed over all groups, or 0 when the dictionary is empty.
            /// </summary>
            public decimal Zaklad
            {
                get
                {
                    var oRet = this.Sum(x => x.Value.Zaklad);
                    return oRet;
                }
            }
            /// <summary>
            /// Tax for one index, or 0 when the index is absent.
            /// </summary>
            public decimal get_Dph(char pDphIndex)
            {
                var oRet = decimal.Zero;

                if (!ContainsKey(pDphIndex))
                {
                    oRet = decimal.Zero;
                }
                else
                {
                    oRet = this[pDphIndex].Dph;
                }

                return oRet;
            }
            /// <summary>
            /// Tax summed over groups. Each group's tax was rounded on its own, so this is a sum of
            /// rounded values.
            /// </summary>
            public decimal Dph
            {
                get
                {
                    var oRet = this.Sum(x => x.Value.Dph);
                    return oRet;
                }
            }
            /// <summary>
            /// Gross total for one index, or 0 when the index is absent.
            /// </summary>
            public decimal get_Spolu(char pDphIndex)
            {
                var oRet = decimal.Zero;

                if (!ContainsKey(pDphIndex))
                {
                    oRet = decimal.Zero;
                }
                else
                {
                    oRet = this[pDphIndex].Spolu;
                }

                return oRet;
            }
            /// <summary>
            /// Gross total over all groups; after SumaPocitaj it equals Paragon.SumaCelkom.
            /// </summary>
            public decimal Spolu
            {
                get
                {
                    var oRet = this.Sum(x => x.Value.Spolu);
                    return oRet;
                }
            }
            #endregion

            #region "Override"
            /// <summary>
            /// Builds one line per group, ordered by the printer index's position in oPoradie.
            /// Groups whose printer index is not in the list are left out, such as the space that D
            /// and E map to.
            /// </summary>
            public override string ToString()
            {
                var oRet = string.Empty;

                var oPoradie = new List<char>() { 'A', 'B', 'C', 'Z', 'X', 'Y', 'D' };
                // IndexOf gives the sort key; for example, a group printing as Z sorts after A, B
                // and C and before Y and D.
                foreach (KeyValuePair<char, PolozkaDph> item in this.Where(x => oPoradie.Contains(x.Value.DphIndexTordelix)).OrderBy(x => oPoradie.IndexOf(x.Value.DphIndexTordelix)))
                    oRet += string.Format("{0}: {1}{2}", item.Value.DphIndexTordelix, item.Value, Environment.NewLine);

                // Removes the trailing newline. An empty dictionary, or one with no listed groups,
                // yields an empty string.
                return oRet.Trim(Environment.NewLine.ToCharArray());
            }
            #endregion
        }
        #endregion

        #region "Trieda PolozkaDph"
        /// <summary>
        /// Running totals for one VAT index. Spolu is the only settable amount; Dph and Zaklad are
        /// derived from it.
        /// </summary>
        public class PolozkaDph
        {
            #region "Vlastnosti"
            private char _DphIndex;
            private char _DphIndexTordelix;
            private decimal _DphPercento;
            private Polozka.eDphHladina _DphHladina;
            private decimal _Zaklad;
            private decimal _Dph;
            private decimal _Spolu;
            public char DphIndex => _DphIndex;
            public char DphIndexTordelix => _DphIndexTordelix;
            public decimal DphPercento => _DphPercento;
            public Polozka.eDphHladina DphHladina => _DphHladina;
            public decimal Zaklad => _Zaklad;
            public decimal Dph => _Dph;
            /// <summary>
            /// Setting the gross total recomputes tax first and then base; the order matters
            /// because Zaklad reads Dph. Example at 23%: Spolu 123.00 gives Dph 23.00 and Zaklad
            /// 100.00.
            /// </summary>
            public decimal Spolu
            {
                get
                {
                    return _Spolu;
                }
                set
                {
                    _Spolu = value;
                    _Dph = PocitajZhora(Spolu, DphPercento);
                    _Zaklad = decimal.Subtract(Spolu, Dph);
                }
            }
            #endregion

            #region "Konstruktor"
            /// <summary>
            /// Rate, printer index and level are fixed here. Spolu, Dph and Zaklad start at 0 until
            /// Spolu is first assigned.
            /// </summary>
            public PolozkaDph(char pDphIndex, char pDphIndexTordelix, decimal pDphPercento, Polozka.eDphHladina pDphHladina)
            {
                _DphIndex = pDphIndex;
                _DphIndexTordelix = pDphIndexTordelix;
                _DphPercento = pDphPercento;
                _DphHladina = pDphHladina;
            }
            #endregion

            #region " Pomocna funkcia "
            /// <summary>
            /// Rounds the magnitude and then restores the sign, so a negative amount rounds to the
            /// mirror of the positive result.
            /// </summary>
            private decimal Zaokruhli(decimal pHodnota)
            {
                var oRet = Ostatne.Round(Math.Abs(pHodnota), 2);
                if (pHodnota < decimal.Zero)
                    oRet *= decimal.MinusOne;
                return oRet;
            }
            /// <summary>
            /// Extracts the tax contained in a gross amount: gross × rate / (100 + rate). Example:
            /// 123.00 at 23 gives 123 × 23 / 123 = 23.00.
            /// </summary>
            private decimal PocitajZhora(decimal pHodnota, decimal pDphPercento)
            {
                var oRet = default(decimal);

                // Compares by value, so 0.00 also counts as zero and returns 0 without the
                // division.
                if (decimal.Equals(pDphPercento, decimal.Zero))
                {
                    oRet = default;
                }
                else
                {
                    oRet = Zaokruhli(pHodnota * decimal.Divide(pDphPercento, 100 + pDphPercento));
                }

                return oRet;
            }
            #endregion

            #region "ToString"
            /// <summary>
            /// Rate with no decimals in 2 columns followed by %, then base and tax in 10 columns
            /// each and gross in 15, all with two decimals.
            /// </summary>
            public override string ToString()
            {
                return string.Format("{0,2:n0}%{1,10:n2}{2,10:n2}{3,15:n2}", new object[] { DphPercento, Zaklad, Dph, Spolu });
            }
            #endregion
        }
        #endregion
    }
}
