using System;
using BramelinDrv.CHDU;
using System.Xml.Serialization;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Serializovatelná reprezentace agregačních sum vystavených Deň. uzávierok
    /// </summary>
    [Serializable()]
    public class DennaUzavierkaSuma
    {
        /// <summary>
        /// agregačné sumy Deň. uzávierky
        /// </summary>
        public DennaUzavierkaSuma()
        {
            // All six per-payment objects are created here so that GetSumaPohybov(platidlo) can
            // read their totals without null checks. XmlSerializer calls this constructor before
            // filling elements, so a missing PPD/PUF/PVK/PVY/PO/PZ element leaves a zeroed object
            // rather than null. An element written explicitly as nil can still set the property to
            // null.
            PlatidlaPokladnicnyDoklad = new DennaUzavierkaSumaPlatidiel();
            PlatidlaUhradaFaktury = new DennaUzavierkaSumaPlatidiel();
            PlatidlaVklad = new DennaUzavierkaSumaPlatidiel();
            PlatidlaVyber = new DennaUzavierkaSumaPlatidiel();    
            PlatidlaOprava = new DennaUzavierkaSumaPlatidiel();  
            PlatidlaZamena = new DennaUzavierkaSumaPlatidiel();  
        }
    
        /// <summary>
        /// suma pohybov na PD
        /// </summary>
        [System.Xml.Serialization.XmlElement("PD")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal PokladnicnyDoklad {get; set;}

        /// <summary>
        /// suma pohybov na PD per typ platidla
        /// </summary>
        [System.Xml.Serialization.XmlElement("PPD")]
        public DennaUzavierkaSumaPlatidiel PlatidlaPokladnicnyDoklad { get; set; }

        /// <summary>
        /// suma pohybov na UF
        /// </summary>
        [System.Xml.Serialization.XmlElement("UF")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal UhradaFaktury { get; set; }

        /// <summary>
        /// suma pohybov na UF per typ platidla
        /// </summary>
        [System.Xml.Serialization.XmlElement("PUF")]
        public DennaUzavierkaSumaPlatidiel PlatidlaUhradaFaktury { get; set; }
    
        /// <summary>
        /// suma pohybov na VK
        /// </summary>
        [System.Xml.Serialization.XmlElement("VK")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Vklad { get; set; }

        /// <summary>
        /// suma pohybov na VK per typ platidla
        /// </summary>
        [System.Xml.Serialization.XmlElement("PVK")]
        public DennaUzavierkaSumaPlatidiel PlatidlaVklad { get; set; }    
    
        /// <summary>
        /// suma pohybov na VY
        /// </summary>
        [System.Xml.Serialization.XmlElement("VY")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Vyber { get; set; }

        /// <summary>
        /// suma pohybov na VY per typ platidla
        /// </summary>
        [System.Xml.Serialization.XmlElement("PVY")]
        public DennaUzavierkaSumaPlatidiel PlatidlaVyber { get; set; } 
   
        /// <summary>
        /// suma pohybov na O
        /// </summary>
        [System.Xml.Serialization.XmlElement("O")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Oprava { get; set; }

        /// <summary>
        /// suma pohybov na O per typ platidla
        /// </summary>
        [System.Xml.Serialization.XmlElement("PO")]
        public DennaUzavierkaSumaPlatidiel PlatidlaOprava { get; set; }

        /// <summary>
        /// suma pohybov na Z per typ platidla
        /// </summary>
        [System.Xml.Serialization.XmlElement("PZ")]
        public DennaUzavierkaSumaPlatidiel PlatidlaZamena { get; set; } 
   
        /// <summary>
        /// Overall sum of the five movement totals. It is kept separately from the per-payment
        /// objects, and no Zamena total appears here. So the result need not match the sum of
        /// GetSumaPohybov(platidlo) across all five payment types, since those include
        /// PlatidlaZamena.
        /// </summary>
        public decimal GetSumaPohybov()
        {
            return PokladnicnyDoklad + UhradaFaktury + Vklad + Vyber + Oprava;
        }
    
        /// <summary>
        /// Sum for one payment type across all six movement kinds, including Zamena. Any
        /// MovementType value other than the five listed gives zero.
        /// </summary>
        public decimal GetSumaPohybov(MovementType platidlo)
        {
            switch (platidlo)
            {
                case MovementType.Prvy:
                    // Each case uses the same Celkom_Pn slot from every movement kind. Adding a
                    // movement kind means extending all five cases alongside the constructor.
                    return PlatidlaPokladnicnyDoklad.Celkom_P1 + PlatidlaUhradaFaktury.Celkom_P1 +
                        PlatidlaVklad.Celkom_P1 + PlatidlaVyber.Celkom_P1 + PlatidlaOprava.Celkom_P1 +
                        PlatidlaZamena.Celkom_P1;
                case MovementType.Druhy:
                    return PlatidlaPokladnicnyDoklad.Celkom_P2 + PlatidlaUhradaFaktury.Celkom_P2 +
                        PlatidlaVklad.Celkom_P2 + PlatidlaVyber.Celkom_P2 + PlatidlaOprava.Celkom_P2 +
                        PlatidlaZamena.Celkom_P2;
                case MovementType.Treti:
                    return PlatidlaPokladnicnyDoklad.Celkom_P3 + PlatidlaUhradaFaktury.Celkom_P3 +
                        PlatidlaVklad.Celkom_P3 + PlatidlaVyber.Celkom_P3 + PlatidlaOprava.Celkom_P3 +
                        PlatidlaZamena.Celkom_P3;
                case MovementType.StvrtyFinSpravy:
                    return PlatidlaPokladnicnyDoklad.Celkom_P4 + PlatidlaUhradaFaktury.Celkom_P4 +
                        PlatidlaVklad.Celkom_P4 + PlatidlaVyber.Celkom_P4 + PlatidlaOprava.Celkom_P4 +
                        PlatidlaZamena.Celkom_P4;
                case MovementType.Piaty:
                    return PlatidlaPokladnicnyDoklad.Celkom_P5 + PlatidlaUhradaFaktury.Celkom_P5 +
                        PlatidlaVklad.Celkom_P5 + PlatidlaVyber.Celkom_P5 + PlatidlaOprava.Celkom_P5 +
                        PlatidlaZamena.Celkom_P5;
                default:
                    return decimal.Zero;
            }
        }
    }
    
    /// <summary>
    /// Suma pohybov na typ platidla
    /// </summary>
    [Serializable()]
    public class DennaUzavierkaSumaPlatidiel
    {
        /// <summary>
        /// The public parameterless constructor is required by XmlSerializer. All totals start at
        /// zero, which matches DefaultValue(0). Zero values are therefore left out of the XML and
        /// read back as zero.
        /// </summary>
        public DennaUzavierkaSumaPlatidiel()
        {

        }

        /// <summary>
        /// úhrn pre platidlo 1. domového radu
        /// </summary>
       
        [System.Xml.Serialization.XmlElement("P1")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Celkom_P1 { get; set; }
        
        /// <summary>
        /// úhrn pre platidlo 2. domového radu
        /// </summary>
       
         [System.Xml.Serialization.XmlElement("P2")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Celkom_P2 { get; set; }

        /// <summary>
        /// úhrn pre platidlo 3. domového radu
        /// </summary>
        [System.Xml.Serialization.XmlElement("P3")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Celkom_P3 { get; set; }

        /// <summary>
        /// úhrn pre platidlo 4. domového radu
        /// </summary>
        [System.Xml.Serialization.XmlElement("P4")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Celkom_P4 { get; set; }

        /// <summary>
        /// úhrn pre platidlo 5. domového radu
        /// </summary>
        [System.Xml.Serialization.XmlElement("P5")]
        [System.ComponentModel.DefaultValue(0)]
        public decimal Celkom_P5 { get; set; }

        /// <summary>
        /// Adds one stamp's amounts into the five per-payment totals. A null stamp is ignored and
        /// the totals stay unchanged. Only P1 is reduced by Vydavok. For example, Amount_P1 = 50
        /// and Vydavok = 20 add 30 to Celkom_P1, while the other payment slots take their amounts
        /// as they are.
        /// </summary>
        internal void AddStamp(MessageStamp stamp)
        {
            if (stamp != null)
            {
                this.Celkom_P1 += stamp.Amount_P1 - stamp.Vydavok;
                this.Celkom_P2 += stamp.Amount_P2;
                this.Celkom_P3 += stamp.Amount_P3;
                this.Celkom_P4 += stamp.Amount_P4;
                this.Celkom_P5 += stamp.Amount_P5;
            }
        }
    }
}
