/*
 * One row of a per-rate VAT breakdown (base, VAT amount, rate, level) plus its conversion to the
 * driver's row type.
 */
using System;
using System.Xml.Serialization;

namespace BramelinDrvAPI
{
    [XmlRootAttribute("PolozkaDPH")]
    public class PolozkaRozpisuDPH
    {
        private double _Zaklad;
        private double _DPH;
        private double _Sadzba;
        private UrovenDPH _Uroven;

        public PolozkaRozpisuDPH()
        {
            // A new row defaults to level B.
            Uroven = UrovenDPH.B;
        }

        /// <summary>
        /// Copies base, VAT and rate, turns the level into its name, and looks up the rate
        /// identifier for the current date rather than a document date.
        /// </summary>
        internal BramelinDrv.BramelinDrvPolozkaRozpisuDPH GetBramelinDrvPolozkaRozpisuDPH()
        {
            BramelinDrv.BramelinDrvPolozkaRozpisuDPH p = new BramelinDrv.BramelinDrvPolozkaRozpisuDPH();
            p.Zaklad = Zaklad;
            p.DPH = DPH;
            p.Sadzba = Sadzba;
            p.Uroven = EnumNazov.Daj(Uroven);
            p.Identifikator = BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.GetIdentifikator(DateTime.Now, EnumNazov.Daj(Uroven), Sadzba);

            return p;
        }

        public double Zaklad
        {
            set { _Zaklad = value; }
            get { return _Zaklad; }
        }
        public double DPH
        {
            set { _DPH = value; }
            get { return _DPH; }
        }
        public double Sadzba
        {
            set { _Sadzba = value; }
            get { return _Sadzba; }
        }
        public UrovenDPH Uroven
        {
            set { _Uroven = value; }
            get { return _Uroven; }
        }
    }
}
