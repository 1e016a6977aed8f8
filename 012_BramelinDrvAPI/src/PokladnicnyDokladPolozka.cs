/*
 * Describes one line of a cash-register document and writes it as a Polozka XML element. The Cena,
 * Pocet and JednotkovaCena setters round their values as they are stored. The RefId and
 * CisloPoukazu setters throw on over-long strings. ToXml enforces the remaining rules while
 * writing: seller id and seller type must be given together, a verbal description needs a zero VAT
 * rate, and packaging or non-VAT levels force MimoDPH to true. Print parameters are written as a
 * nested element.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;

namespace BramelinDrvAPI
{
    [XmlRootAttribute("Polozka")]
    public class PokladnicnyDokladPolozka
    {
        private string _RefId = string.Empty;
        private string _CisloPoukazu = string.Empty;
        private double _Cena;
        private double _Pocet;
        private double _JednotkovaCena;
        private PokladnicnyDokladTypPolozky _TypPolozky;
        private string _Nazov;
        private double _SadzbaDPH;
        private UrovenDPH _UrovenDPH;
        private bool _MimoDPH = false;
        private string _PredavajuciId;
        private TypIdentifikaciePredavajuci _PredavajuciTypId;
        private string _SlovnaInformacia;
        private PrintParams _PrintParams;

        /// <summary>
        /// A new item starts at level B with an empty, non-null PrintParams.
        /// </summary>
        public PokladnicnyDokladPolozka()
        {
            PrintParams = new PrintParams();
            UrovenDPH = UrovenDPH.B;
        }

        public PokladnicnyDokladPolozka(PokladnicnyDokladTypPolozky typPolozky)
        :this()
        {
            TypPolozky = typPolozky;
        }

        public PokladnicnyDokladTypPolozky TypPolozky
        {
            set { _TypPolozky = value; }
            get { return _TypPolozky; }
        }

        public string Nazov
        {
            set { _Nazov = value; }
            get { return _Nazov; }
        }

        public double Cena
        {
            // Rounded through RoundValue to RoundDec places; "Cena" is the name passed along with
            // the value.
            set { _Cena = RegisterReceiptRequest.RoundValue(value, RegisterReceiptRequest.RoundDec, "Cena"); }
            get { return _Cena; }
        }

        public double Pocet
        {
            // Rounded to FormattedQuantityDec places, cast to int for RoundValue.
            set { _Pocet = RegisterReceiptRequest.RoundValue(value, (int)RegisterReceiptRequest.FormattedQuantityDec, "Pocet"); }
            get { return _Pocet; }
        }

        public double SadzbaDPH
        {
            set { _SadzbaDPH = value; }
            get { return _SadzbaDPH; }
        }

        public UrovenDPH UrovenDPH
        {
            set { _UrovenDPH = value; }
            get { return _UrovenDPH; }
        }

        private bool getMimoDPH()
        {
            return _MimoDPH;
        }

        private void setMimoDPH(bool value)
        {
            _MimoDPH = value;
        }

        public double JednotkovaCena
        {
            set { _JednotkovaCena = RegisterReceiptRequest.RoundValue(value, RegisterReceiptRequest.RoundDec, "JednotkovaCena"); }
            get { return _JednotkovaCena; }
        }

        public string RefId
        {
            set
            {
                // Accepts at most 44 characters; a null or empty value is stored without a check.
                if(!string.IsNullOrEmpty(value) && value.Length > 44)
                {
                    throw new BramelinDrvAPIException(5001, "Metóda 'RefID' je dlhá viac ako 44 znakov [" + value + "].");
                }
                _RefId = value;
            }
            get { return _RefId; }
        }

        public string CisloPoukazu
        {
            set 
            { 
                // Accepts at most 50 characters; a null or empty value is stored without a check.
                if(!string.IsNullOrEmpty(value) && value.Length > 50)
                {
                    throw new BramelinDrvAPIException(5001, "Metóda 'CislaPoukazu' je dlhá viac ako 50 znakov [" + value + "].");
                }
                _CisloPoukazu = value; 
            }
            get { return _CisloPoukazu; }
        }

        public string PredavajuciId
        {
            set { _PredavajuciId = value; }
            get { return _PredavajuciId; }
        }
        public TypIdentifikaciePredavajuci PredavajuciTypId
        {
            set { _PredavajuciTypId = value; }
            get { return _PredavajuciTypId; }
        }

        public string SlovnaInformacia
        {
            set { _SlovnaInformacia = value; }
            get { return _SlovnaInformacia; }
        }

        public PrintParams PrintParams
        {
            set
            {
                _PrintParams = value;
            }
            get
            {
                return _PrintParams;
            }
        }

        public PrintParams AddPrintParam(string key, string value)
        {
            return PrintParams.AddPrintParam(key, value);
        }

        /// <summary>
        /// Attributes are written in a fixed order. An exception thrown mid-way comes after the
        /// start element and earlier attributes have already been written.
        /// </summary>
        internal void ToXml(XmlWriter xmlWriter, CultureInfo ci)
        {
            xmlWriter.WriteStartElement("Polozka");

            xmlWriter.WriteAttributeString("TypPolozky", EnumNazov.Daj(TypPolozky));
            if(!string.IsNullOrEmpty(Nazov))
            {
                // The name is cut to 80 characters before '#', '&' and '^' are removed. For
                // example, an 85-character name with two '#' in its first 80 characters comes out
                // 78 long.
                if(Nazov.Length > 80)
                {
                    xmlWriter.WriteAttributeString("Nazov", Nazov.Substring(0, 80).Replace("#", string.Empty).Replace("&", string.Empty).Replace("^", string.Empty));
                }
                else
                {
                    xmlWriter.WriteAttributeString("Nazov", Nazov.Replace("#", string.Empty).Replace("&", string.Empty).Replace("^", string.Empty));
                }
            }
            // Formatted with two decimals in culture ci, so 12.5 becomes "12.50" in the invariant
            // culture and "12,50" in Slovak.
            xmlWriter.WriteAttributeString("Cena", Cena.ToString("0.00", ci));
            xmlWriter.WriteAttributeString("Pocet", RegisterReceiptRequest.FormatQuantity(Pocet));

            if (!string.IsNullOrEmpty(RefId))
            {
                xmlWriter.WriteAttributeString("RefId", RefId);
            }
            if (!string.IsNullOrEmpty(CisloPoukazu))
            {
                // Written under the attribute name CislaPoukazu.
                xmlWriter.WriteAttributeString("CislaPoukazu", CisloPoukazu);
            }
            // Both seller values are written only when both are set; if just one of them is set,
            // an exception is thrown.
            if (PredavajuciTypId != TypIdentifikaciePredavajuci.NEPOUZITE && !string.IsNullOrEmpty(PredavajuciId))
            {
                xmlWriter.WriteAttributeString("PredavajuciId", PredavajuciId);
                xmlWriter.WriteAttributeString("TypIdentifikace", PredavajuciTypId.ToString());
            }
            else if (!string.IsNullOrEmpty(PredavajuciId) || PredavajuciTypId != TypIdentifikaciePredavajuci.NEPOUZITE)
            {
                throw new BramelinDrvAPIException("'PredavajuciId' a 'PredavajuciTypId' musia byť obe zadané spolu!");
            }
            // Once set to true here, MimoDPH stays true on later calls; any other level keeps the
            // earlier value, false by default.
            if(UrovenDPH == UrovenDPH.OBAL || UrovenDPH == UrovenDPH.INE_MIMO_DPH)
            {
                setMimoDPH(true);
            }
            xmlWriter.WriteAttributeString("MimoDPH", getMimoDPH().ToString());
            xmlWriter.WriteAttributeString("UrovenDPH", EnumNazov.Daj(UrovenDPH));
            // A zero unit price is left out of the element.
            if (JednotkovaCena != 0)
            {
                xmlWriter.WriteAttributeString("JednotkovaCena", JednotkovaCena.ToString("0.00", ci));
            }
            if(!string.IsNullOrEmpty(SlovnaInformacia))
            {
                // A verbal description is accepted only when the VAT rate is exactly 0.
                if(SadzbaDPH != 0)
                {
                    throw new BramelinDrvAPIException("Pri použití slovnej informácie (vecné plnenie v PRO) je sadzba DPH 0!");
                }
                xmlWriter.WriteAttributeString("SlovnaInformacia", SlovnaInformacia);
            }
            xmlWriter.WriteAttributeString("SadzbaDPH", SadzbaDPH.ToString("0.00", ci));

            // PrintParams.ToXml writes nothing for an empty collection, so no empty child element
            // appears.
            if (PrintParams != null)
            {
                PrintParams.ToXml(xmlWriter, BramelinRestAPI.Node.PrintParams);
            }

            xmlWriter.WriteEndElement();
        }
    }
}
