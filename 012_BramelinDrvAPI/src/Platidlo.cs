/*
 * Validates and completes the payment entries of a document. Platidla holds an array of Platidlo
 * and an optional Vydavok. FixPlatidla walks the entries and calls Platidlo.FixPlatidlo on each
 * one to normalize its sign, check its decimal places against its PaymentDef and fill a missing
 * Hodnota or Kurz from HodnotaM. Only after that are the Hodnota values summed and compared with
 * the document total: strictly for cTYP_RACUN and cTYP_STORNO, and with overpayment turned into
 * Vydavok for other types. Every failure is a BramelinDrvException with code -1.
 */
using System;
using BramelinDrv;
using BramelinDrv.Print.PrintSettings;
using BramelinDrv.WebClient;
using BramelinDrv.Tools;
namespace BramelinDrvAPI {
    public class Platidla {
        Platidlo[] fPouzitePlatidla;

        public Platidlo[] PouzitePlatidla {
            get { return fPouzitePlatidla; }
            set { fPouzitePlatidla = value; }
        }
        /// <summary>
        /// Null means no Vydavok was given or computed; GetVydavok maps that to 0.
        /// </summary>
        decimal? fVydavok;

        public decimal? Vydavok {
            get { return fVydavok; }
            set { fVydavok = value; }
        }

        /// <summary>
        /// Vracia hodnotu vydavku. Ak je null, tak vraciame 0.
        /// </summary>
        /// <returns>hodnota vydavku</returns>
        public decimal GetVydavok() {
            decimal? x = this.Vydavok;

            // For example, after FixPlatidla on a cTYP_RACUN document, which never sets Vydavok,
            // this returns 0.
            return (x == null) ? 0 : (decimal)this.Vydavok;
        }

        public Platidla() { }
        /// <summary>
        /// Doplní a skontroluje platidlá dokladu podľa jeho typu a ceny.
        /// </summary>
        internal void setDefaultPaymentsForDocType(bool fix, decimal totalPrice, string wType, PaymentDefs paymentDefs) {
            // Only forwards to FixPlatidla, so the same rules and exceptions apply.
            FixPlatidla(fix, totalPrice, wType, paymentDefs);
        }

        /// <summary>
        /// Builds a single P1 entry with Hodnota and HodnotaM both equal to the amount and Kurz 1,
        /// so FixPlatidlo has nothing left to derive.
        /// </summary>
        internal Platidla(decimal hotovost) {
            PouzitePlatidla = new Platidlo[] {
                new Platidlo() { Typ = TypPlatidla.P1, Hodnota = hotovost, HodnotaM = hotovost, Kurz = 1 }
            };
        }
        /// <summary>
        /// Kontrola a oprava platidiel
        /// </summary>
        /// <param name="fix">Ak sa opravuje, tak true inak false</param>
        /// <param name="totalPrice">cena dokladu</param>
        /// <param name="wType">Typ dokladu</param>
        /// <param name="paymentDefs">nastavenia pouzitia platidel</param>
        internal void FixPlatidla(bool fix, decimal totalPrice, string wType, PaymentDefs paymentDefs) {
            // The first is the sum of every entry's Hodnota. The second is the part of it from
            // entries whose PaymentDef has ChangeMoney, and it caps Vydavok.
            decimal dokladPlatidla = 0;
            decimal MeneniePlatidla = 0;
            // The total is normalized by document type: its absolute value for cTYP_RACUN, and for
            // cTYP_STORNO the absolute value passed through ToolsCommon.MinusMoney. Other types
            // keep the total as given.
            if (wType == Constants.cTYP_RACUN) {
                totalPrice = Math.Abs(totalPrice);
            } else if (wType == Constants.cTYP_STORNO) {
                totalPrice = ToolsCommon.MinusMoney(Math.Abs(totalPrice));
            }

            // One flag per TypPlatidla value, indexed by Typ - 1. A second entry of the same type
            // throws before it is checked or summed.
            bool[] typoveKontrolyPlatidiel = new bool[(int)TypPlatidla.P5];

            foreach (Platidlo aPlatidlo in PouzitePlatidla) {
                //ocheckuj raz kazdy typ platidiel
                if (typoveKontrolyPlatidiel[(int)aPlatidlo.Typ - 1]) {
                    throw new BramelinDrvException(-1, String.Format("Nie je povolene pouzit dva krat to iste platidlo. (polozka na doklade)", aPlatidlo.Typ));
                } else {
                    typoveKontrolyPlatidiel[(int)aPlatidlo.Typ - 1] = true;
                }
                // Without paymentDefs, apd stays null: the decimal-place check is skipped and no
                // entry counts toward MeneniePlatidla, so for non-negative totals of other types
                // Vydavok ends up 0.
                PaymentDef apd = null;
                if (paymentDefs != null) {
                    apd = paymentDefs.GetPayment((int)aPlatidlo.Typ);
                }

                // This must run before GetHodnota below. It fills Hodnota when it is missing, and
                // the sum uses Hodnota, not HodnotaM.
                aPlatidlo.FixPlatidlo(fix, wType, apd);

                //zrataj platidla
                dokladPlatidla += aPlatidlo.GetHodnota();
                if ((apd != null) && apd.ChangeMoney)
                    MeneniePlatidla += aPlatidlo.GetHodnota();
            }

            // For these two types the entries must add up to the total exactly, and Vydavok is
            // left untouched.
            if (wType == Constants.cTYP_RACUN || wType == Constants.cTYP_STORNO) {
                if (dokladPlatidla != totalPrice) {
                    // When fix is false, a mismatch is tolerated. The duplicate-type,
                    // missing-HodnotaM and decimal-place checks still throw regardless.
                    if (fix) {
                        // Picks the summary label shown in the error message.
                        string dt = null;
                        if (wType == Constants.cTYP_RACUN)
                            dt = Constants.cSUMMARY_TYPE_RACUN;
                        else if (wType == Constants.cTYP_STORNO)
                            dt = Constants.cSUMMARY_TYPE_STORNO;
                        else
                            dt = wType;
                        throw new BramelinDrvException(-1, String.Format("Polohy sa nedorovnavaju ceny dokladu. Cena: {0}, polohy: {1}, typ: {2}", totalPrice, dokladPlatidla, dt));
                    }
                }
            } else {
                // Other types with a non-negative total accept overpayment. Example: total 8.50
                // paid with P1 10.00 (def has ChangeMoney) and P2 5.00 (def without it): the sum
                // is 15.00 and Vydavok is 6.50, which is under the 10.00 cap. With only a P2 entry
                // of 10.00 the cap is 0, so Vydavok becomes 0.
                if (totalPrice >= 0) {
                    if (dokladPlatidla >= totalPrice) {
                        if (fix) {
                            Vydavok = dokladPlatidla - totalPrice;
                            if (Vydavok > MeneniePlatidla) {
                                Vydavok = MeneniePlatidla;
                            }
                        }
                    } else {
                        // Underpayment throws only when fix is true; otherwise Vydavok stays as it
                        // was.
                        if (fix) {
                            throw new BramelinDrvException(-1, String.Format("Platidla sa nedorovnavaju ceny dokladu. Cena: {0}, platidla: {1}", totalPrice, dokladPlatidla));
                        }
                    }
                } else {
                    // A negative total must be matched exactly by the entries, and no Vydavok is
                    // computed.
                    if (dokladPlatidla != totalPrice) {
                        if (fix) {
                            //dobropisovy doklad, suma platidiel musi byt zaporna
                            throw new BramelinDrvException(-1, String.Format("Suma platidiel sa nerovna celkovej cene dokladu. Cena: {0}, platidla: {1}", totalPrice, dokladPlatidla));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// One payment entry. HodnotaM is required, while Hodnota and Kurz may be left null for
    /// FixPlatidlo to derive.
    /// </summary>
    public class Platidlo {
        TypPlatidla fTyp;

        public TypPlatidla Typ {
            get { return fTyp; }
            set { fTyp = value; }
        }
        decimal? fHodnota;

        public decimal? Hodnota {
            get { return fHodnota; }
            set { fHodnota = value; }
        }
        decimal? fHodnotaM;

        public decimal? HodnotaM {
            get { return fHodnotaM; }
            set { fHodnotaM = value; }
        }
        decimal? fKurz;

        public decimal? Kurz {
            get { return fKurz; }
            set { fKurz = value; }
        }

        /// <summary>
        /// Vracia hodnotu platidla.
        /// </summary>
        /// <returns>Hodnota platidla</returns>
        public decimal GetHodnota() {
            //aj tak je to nenulovy hodnota
            return (decimal)Hodnota;
        }

        /// <summary>
        /// Vracia hodnotu platidla v mene
        /// </summary>
        /// <returns>Hodnota platidla v mene</returns>
        public decimal GetHodnotaM() {
            //aj tak je to nenulovy hodnota
            return (decimal)HodnotaM;
        }

        /// <summary>
        /// Vracia kurz platidla
        /// </summary>
        /// <returns>kurz platidla</returns>
        public decimal GetKurz() {
            // A missing Kurz reads as 1.
            return Kurz == null ? 1 : (decimal)Kurz;
        }

        /// <summary>
        /// Kontrola platidiel
        /// </summary>
        /// <param name="wType">typ dokladu</param>
        /// <param name="paymentDef">nastavenie pouzitia platidiel</param>
        internal void FixPlatidlo(bool fix, string wType, PaymentDef paymentDef) {

            // HodnotaM is required for every document type, whatever the value of fix.
            if (this.HodnotaM == null) {
                throw new BramelinDrvException(-1, "Platidlo s typom " + (int)Typ + " nema nastavenu hodnotu");
            } else {
                // The sign follows the document type: positive for cTYP_RACUN and negative for
                // cTYP_STORNO, while other types keep the given sign. Hodnota is adjusted only
                // when it is present.
                if (wType == Constants.cTYP_RACUN) {
                    HodnotaM = Math.Abs(HodnotaM.Value);
                    if (Hodnota != null) Hodnota = Math.Abs(Hodnota.Value);
                } else if (wType == Constants.cTYP_STORNO) {
                    HodnotaM = Math.Abs(HodnotaM.Value) * -1;
                    if (Hodnota != null) Hodnota = Math.Abs(Hodnota.Value) * -1;
                }

                //kontrola platidla
                if (paymentDef != null) {
                    // Runs on HodnotaM after the sign change and is skipped when there is no
                    // PaymentDef.
                    if (MessageUtils.getDecimalPlaces((decimal)HodnotaM) > paymentDef.DecimalPlaces) {
                        throw new BramelinDrvException(-1, String.Format("Hodnota platidla ma viac des. miest ({0}) ako je nastavene ({1}) (platidlo typu: {2}).",
                                                                                                                MessageUtils.getDecimalPlaces((decimal)HodnotaM), paymentDef.DecimalPlaces, (int)Typ));
                    }
                }

                // Fills whichever of Hodnota and Kurz is missing. When both are set, they are kept
                // as given and are not checked against HodnotaM.
                if (Kurz == null && Hodnota == null) {
                    // Neither value given: Kurz is 1 and Hodnota equals HodnotaM.
                    Kurz = 1;
                    Hodnota = HodnotaM;
                } else if (Kurz == null && Hodnota != null) {
                    // Kurz is derived as HodnotaM / Hodnota rounded to 3 places; for example,
                    // HodnotaM 25.00 and Hodnota 20.00 give 1.250. A zero Hodnota avoids the
                    // division and is accepted only with a zero HodnotaM.
                    if (((decimal)Hodnota) == 0) {
                        if (((decimal)HodnotaM) == 0) {
                            Kurz = 1;
                        } else {
                            throw new BramelinDrvException(-1, String.Format("Platidlo s typom {0} ma nespravne zadane hodnoty. Hodnota a Hodnota v mene su rozlicne.\r\nNepouzivajte nepovinne parametre platidiel.", (int)Typ));
                        }

                    } else {
                        //Teraz pracujeme s kurzami na 3 miesta
                        Kurz = Math.Round((decimal)HodnotaM / (decimal)Hodnota, 3);
                    }
                } else if (Kurz != null && Hodnota == null) {
                    // A zero Kurz is accepted only with a zero HodnotaM, which sets Hodnota to 0
                    // instead of dividing.
                    if (((decimal)Kurz) == 0) {
                        if (((decimal)HodnotaM) == 0) {
                            Hodnota = HodnotaM;
                        } else {
                            throw new BramelinDrvException(-1, String.Format("Platidlo s typom {0} ma nespravne zadane hodnoty. Hodnota a Hodnota v mene su rozlicne.\r\nNepouzivajte nepovinne parametre platidiel.", (int)Typ));
                        }

                    } else {
                        // Rounded to 2 places; for example, HodnotaM 25.00 with Kurz 1.3 gives
                        // Hodnota 19.23.
                        Hodnota = Math.Round((decimal)HodnotaM / (decimal)Kurz, 2);
                    }

                }

            }
        }
    }
}
