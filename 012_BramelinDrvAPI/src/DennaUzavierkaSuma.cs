/*
 * Holds a cash register's daily closing totals: one decimal total each for PokladnicnyDoklad,
 * UhradaFaktury, Vklad, Vyber and Oprava, plus a tender breakdown over P1 to P5 for each of these
 * and for PlatidlaZamena. The breakdowns are filled by DennaUzavierkaSumaPlatidiel.Pripocitaj from
 * MessageStamp objects, and the two GetSumaPohybov overloads read the data back: one adds the five
 * decimal totals, the other adds one tender across all six breakdowns. Each property maps to a
 * short XML element name through XmlElement.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Suma na pokladni z denej uzavierky.
    /// </summary>
    [Serializable]
    public class DennaUzavierkaSuma
    {
        /// <summary>
        /// Creates all six breakdowns so GetSumaPohybov(TypPlatidla) can read their fields without
        /// null checks.
        /// </summary>
        public DennaUzavierkaSuma()
            : base()
        {
            PlatidlaPokladnicnyDoklad = new DennaUzavierkaSumaPlatidiel();
            PlatidlaUhradaFaktury = new DennaUzavierkaSumaPlatidiel();
            PlatidlaVklad = new DennaUzavierkaSumaPlatidiel();
            PlatidlaVyber = new DennaUzavierkaSumaPlatidiel();
            PlatidlaOprava = new DennaUzavierkaSumaPlatidiel();
            PlatidlaZamena = new DennaUzavierkaSumaPlatidiel();
        }

        /// <summary>
        /// Platby na pokladničný doklad (P1+P2+P3+P4+P5)
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("PD")]
        public decimal PokladnicnyDoklad { get; set; }

        /// <summary>
        /// Pokladnično disntribution.
        /// </summary>
        [XmlElement("PPD")]
        public DennaUzavierkaSumaPlatidiel PlatidlaPokladnicnyDoklad { get; set; }

        /// <summary>
        /// Úhrada faktúry (P1+P2+P3+P4+P5)
        /// </summary>
        [XmlElement("UF")]
        [DefaultValue(0)]
        public decimal UhradaFaktury { get; set; }

        /// <summary>
        /// Distribúcia platidiel UF.
        /// </summary>
        [XmlElement("PUF")]
        public DennaUzavierkaSumaPlatidiel PlatidlaUhradaFaktury { get; set; }

        /// <summary>
        /// Vklady (V)
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("VK")]
        public decimal Vklad { get; set; }

        [XmlElement("PVK")]
        public DennaUzavierkaSumaPlatidiel PlatidlaVklad { get; set; }

        [DefaultValue(0)]
        [XmlElement("VY")]
        public decimal Vyber { get; set; }

        [XmlElement("PVY")]
        public DennaUzavierkaSumaPlatidiel PlatidlaVyber { get; set; }

        [XmlElement("O")]
        [DefaultValue(0)]
        public decimal Oprava { get; set; }

        [XmlElement("PO")]
        public DennaUzavierkaSumaPlatidiel PlatidlaOprava { get; set; }

        /// <summary>
        /// This breakdown has no matching decimal total, so it counts in
        /// GetSumaPohybov(TypPlatidla) but not in GetSumaPohybov().
        /// </summary>
        [XmlElement("PZ")]
        public DennaUzavierkaSumaPlatidiel PlatidlaZamena { get; set; }


        /// <summary>
        /// Suma pohybov v pokladni.Pokladničný doklad + Úhrada faktúry + Vklady + Výbery + Opravy
        /// </summary>
        public decimal GetSumaPohybov()
        {
            // Reads only the five decimal totals and none of the breakdown objects, so the two
            // overloads can differ when totals and breakdowns are filled separately.
            return PokladnicnyDoklad + UhradaFaktury + Vklad + Vyber + Oprava;
        }

        public decimal GetSumaPohybov(TypPlatidla platidlo)
        {
            // Sums the chosen tender across all six breakdowns, e.g. P3 of 10 in
            // PlatidlaPokladnicnyDoklad and 5 in PlatidlaUhradaFaktury with the rest 0 gives 15.
            switch (platidlo)
            {
                case TypPlatidla.P1:
                    return PlatidlaPokladnicnyDoklad.Celkom_P1 + PlatidlaUhradaFaktury.Celkom_P1 + PlatidlaVklad.Celkom_P1 + PlatidlaVyber.Celkom_P1 + PlatidlaOprava.Celkom_P1+ PlatidlaZamena.Celkom_P1;
                case TypPlatidla.P2:
                    return PlatidlaPokladnicnyDoklad.Celkom_P2 + PlatidlaUhradaFaktury.Celkom_P2 + PlatidlaVklad.Celkom_P2 + PlatidlaVyber.Celkom_P2 + PlatidlaOprava.Celkom_P2 + PlatidlaZamena.Celkom_P2;
                case TypPlatidla.P3:
                    return PlatidlaPokladnicnyDoklad.Celkom_P3 + PlatidlaUhradaFaktury.Celkom_P3 + PlatidlaVklad.Celkom_P3 + PlatidlaVyber.Celkom_P3 + PlatidlaOprava.Celkom_P3 + PlatidlaZamena.Celkom_P3;
                case TypPlatidla.P4:
                    return PlatidlaPokladnicnyDoklad.Celkom_P4 + PlatidlaUhradaFaktury.Celkom_P4 + PlatidlaVklad.Celkom_P4 + PlatidlaVyber.Celkom_P4 + PlatidlaOprava.Celkom_P4 + PlatidlaZamena.Celkom_P4;
                case TypPlatidla.P5:
                    return PlatidlaPokladnicnyDoklad.Celkom_P5 + PlatidlaUhradaFaktury.Celkom_P5 + PlatidlaVklad.Celkom_P5 + PlatidlaVyber.Celkom_P5 + PlatidlaOprava.Celkom_P5 + PlatidlaZamena.Celkom_P5;
                default:
                    // Any TypPlatidla value other than P1 to P5 returns 0.
                    return 0;
            }
        }
    }

    /// <summary>
    /// Distribúcia pjednotlivých sum podľa typu platidla.
    /// </summary>
    [Serializable]
    public class DennaUzavierkaSumaPlatidiel
    {
        public DennaUzavierkaSumaPlatidiel() : base() { }
        /// <summary>
        /// suma pre platidlo č. 1 (P1) - hotovosť.
        /// </summary>
        [XmlElement("P1")]
        [DefaultValue(0)]
        public decimal Celkom_P1 { get; set; }

        /// <summary>
        /// suma pre platidlo č. 2 (P2) - poukážka.
        /// </summary>
        [XmlElement("P2")]
        [DefaultValue(0)]
        public decimal Celkom_P2 { get; set; }

        /// <summary>
        /// súma pre platidlo č. 3 (P3) - platobná karta.
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("P3")]
        public decimal Celkom_P3 { get; set; }

        /// <summary>
        /// suma pre platidlo č. 4 (P4) - iné.
        /// </summary>
        [XmlElement("P4")]
        [DefaultValue(0)]
        public decimal Celkom_P4 { get; set; }

        /// <summary>
        /// suma pre platidlo č. 5 (P5) - app.
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("P5")]
        public decimal Celkom_P5 { get; set; }

        /// <summary>
        /// Adds one stamp's tender amounts into this breakdown; only P1 is reduced by the stamp's
        /// Vydavok, e.g. Amount_P1 50 and Vydavok 5 add 45.
        /// </summary>
        internal void Pripocitaj(MessageStamp stamp)
        {
            // A null stamp leaves all totals unchanged.
            if (stamp == null)
                return;

            Celkom_P1 += stamp.Amount_P1 - stamp.Vydavok;
            Celkom_P2 += stamp.Amount_P2 ;
            Celkom_P3 += stamp.Amount_P3 ;
            Celkom_P4 += stamp.Amount_P4 ;
            Celkom_P5 += stamp.Amount_P5 ;
        }

        /// <summary>
        /// Alias of Pripocitaj, as is AddSumu below.
        /// </summary>
        internal void AddAmount(MessageStamp stamp)
        {
            Pripocitaj(stamp);
        }

        internal void AddSumu(MessageStamp stamp)
        {
            Pripocitaj(stamp);
        }

    }
}
