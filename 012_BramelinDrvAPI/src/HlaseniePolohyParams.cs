/*
 * Describes a location report in one of three forms, coordinates, an address or a free-text
 * description, and converts it to and from the XML sent to the hlasenie_polohy REST action. ToXml
 * writes a 'popis_polohy' root holding one form, choosing coordinates when either is non-zero,
 * then the address, then the text, and throws when none is set. FromXml reads the same shape back
 * by element name, and GetFromRequest wraps it for a possibly empty request. PovolUNemobilnej is
 * neither written to nor read from the XML.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Globalization;

namespace BramelinDrvAPI
{
    public class HlaseniePolohyParams : IRestApiParams
    {
        bool povolUNemobilnej;
        float lat;
        float lon;
        HlaseniePolohyAdresa adresa;
        string popisPolohy;

        public HlaseniePolohyParams()
        {
        }

        /// <summary>
        /// If both values are 0, ToXml treats the coordinates as absent.
        /// </summary>
        public HlaseniePolohyParams(float lat, float lon)
        {
            Lon = lon;
            Lat = lat;
        }

        public HlaseniePolohyParams(string popisPolohy)
        {
            PopisPolohy = popisPolohy;
        }

        public HlaseniePolohyParams(HlaseniePolohyAdresa adresa)
        {
            Adresa = adresa;
        }

        /// <summary>
        /// Parses with LCID 0x0409 (en-US), so '1.5' reads as 1.5 whatever the thread culture; a
        /// missing attribute becomes 0.
        /// </summary>
        private static float ParseFloat(string s)
        {
            if (string.IsNullOrEmpty(s))
                return 0f;
            return Convert.ToSingle(s, CultureInfo.GetCultureInfo(0x0409));
        }

        internal static HlaseniePolohyParams FromXml(string xml)
        {
            HlaseniePolohyParams result = new HlaseniePolohyParams();

            using (StringReader stringReader = new StringReader(xml))
            {
                using (XmlTextReader reader = new XmlTextReader(stringReader))
                {
                    // DTDs are ignored and no resolver is set, so no external resources are
                    // fetched while reading.
                    reader.DtdProcessing = DtdProcessing.Ignore;
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            switch (reader.LocalName)
                            {
                                // Both coordinates sit as attributes on the 'lat' element,
                                // matching what ToXml writes.
                                case "lat":
                                    result.Lon = ParseFloat(reader.GetAttribute("lon"));
                                    result.Lat = ParseFloat(reader.GetAttribute("lat"));
                                    break;
                                case "adresa":
                                    result.Adresa = new HlaseniePolohyAdresa();
                                    // Missing address attributes become empty strings rather than
                                    // null.
                                    result.Adresa.CisloOrientacne = reader.GetAttribute("cislo_orientacne") ?? string.Empty;
                                    result.Adresa.Mesto = reader.GetAttribute("mesto") ?? string.Empty;
                                    result.Adresa.PSC = reader.GetAttribute("psc") ?? string.Empty;
                                    result.Adresa.CisloSupisne = reader.GetAttribute("cislo_supisne") ?? string.Empty;
                                    result.Adresa.Ulica = reader.GetAttribute("ulica") ?? string.Empty;
                                    break;
                                // The outer element is also named popis_polohy: only the inner
                                // one carries the description.
                                case "popis_polohy":
                                    if (reader.Depth > 0)
                                    {
                                        // Moves to the text node inside the inner element; for an
                                        // empty element this lands on its end tag and Value is
                                        // empty.
                                        reader.Read();
                                        result.PopisPolohy = reader.Value;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public bool PovolUNemobilnej
        {
            get { return povolUNemobilnej; }
            set { povolUNemobilnej = value; }
        }

        public float Lat
        {
            get { return lat; }
            set { lat = value; }
        }

        public float Lon
        {
            get { return lon; }
            set { lon = value; }
        }

        public HlaseniePolohyAdresa Adresa
        {
            get { return adresa; }
            set { adresa = value; }
        }

        public string PopisPolohy
        {
            get { return popisPolohy; }
            set { popisPolohy = value; }
        }

        internal string DajXml()
        {
            return ToXml();
        }

        /// <summary>
        /// The location from the request of the last location message; null when there is none yet.
        /// </summary>
        internal static HlaseniePolohyParams GetFromRequest(string request)
        {
            // A null or empty request gives null, anything else a parsed instance.
            if (string.IsNullOrEmpty(request))
            {
                return null;
            }
            return FromXml(request);
        }

        internal string ToXml()
        {
            StringBuilder builder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(builder))
            {
                using (XmlTextWriter xml = new XmlTextWriter(stringWriter))
                {
                    xml.WriteStartElement("popis_polohy");
                    // Coordinates win over Adresa and PopisPolohy whenever either is non-zero; Lat
                    // 1.5 and Lon 2.25 give a lat element with lon="2.250000" and lat="1.500000".
                    if (Lat != 0 || Lon != 0)
                    {
                        CultureInfo ci = CultureInfo.GetCultureInfo(0x0409);

                        xml.WriteStartElement("lat");
                        xml.WriteAttributeString("lon", Lon.ToString("0.000000", ci));
                        xml.WriteAttributeString("lat", Lat.ToString("0.000000", ci));
                        xml.WriteEndElement();
                    }
                    else if (Adresa != null)
                    {
                        Adresa.ZapisXml(xml);
                    }
                    else if (!string.IsNullOrEmpty(PopisPolohy))
                    {
                        // The text goes into an inner popis_polohy element, which FromXml tells
                        // apart from the root by its depth.
                        xml.WriteElementString("popis_polohy", PopisPolohy);
                    }
                    else
                        throw new Exception("neboli zadane udaje o polohe");
                    xml.WriteEndElement();
                }
            }
            return builder.ToString();
        }

        public string GetRestAction()
        {
            // Relative action path; the reply is read as the type from GetResponseType.
            return "bet/Service.REST/x-www-form-urlencoded/hlasenie_polohy/2";
        }

        public Type GetResponseType()
        {
            return typeof(BramelinDrvAPISendStatus);
        }

        /// <summary>
        /// Only the address has checks; coordinates and text are accepted as given.
        /// </summary>
        internal void Validuj()
        {
            if (Adresa != null)
                Adresa.Validuj();
        }


    }
}
