/*
 * Holds an address for a location report and writes it as an 'adresa' XML element;
 * HlaseniePolohyParams forwards its Validuj to this Validuj and calls ZapisXml from its ToXml.
 */
using System;
using System.Xml;

namespace BramelinDrvAPI
{
    public class HlaseniePolohyAdresa
    {
        string mesto;
        string psc;
        string ulica;
        string cisloOrientacne;
        string cisloSupisne;

        public HlaseniePolohyAdresa()
        {
        }

        public string Mesto
        {
            get { return mesto; }
            set { mesto = value; }
        }

        public string PSC
        {
            get { return psc; }
            set { psc = value; }
        }

        public string Ulica
        {
            get { return ulica; }
            set { ulica = value; }
        }

        public string CisloOrientacne
        {
            get { return cisloOrientacne; }
            set { cisloOrientacne = value; }
        }

        public string CisloSupisne
        {
            get { return cisloSupisne; }
            set { cisloSupisne = value; }
        }

        internal void ZapisXml(XmlTextWriter writer)
        {
            writer.WriteStartElement("adresa");
            // CisloOrientacne and CisloSupisne are written only when non-empty, while Mesto, PSC
            // and Ulica are written every time.
            if (!string.IsNullOrEmpty(CisloOrientacne))
                writer.WriteAttributeString("cislo_orientacne", CisloOrientacne);
            writer.WriteAttributeString("mesto", Mesto);
            writer.WriteAttributeString("psc", PSC);
            if (!string.IsNullOrEmpty(CisloSupisne))
                writer.WriteAttributeString("cislo_supisne", CisloSupisne);
            writer.WriteAttributeString("ulica", Ulica);
            writer.WriteEndElement();
        }

        internal void Validuj()
        {
            // A null or empty PSC skips the check.
            if (!string.IsNullOrEmpty(PSC))
            {
                // The pattern is not anchored, so IsMatch succeeds for any PSC that contains a
                // space, such as '94765 25'.
                if (!System.Text.RegularExpressions.Regex.IsMatch(PSC, @"[\d]* [\d]*"))
                    throw new Exception("PSC je tvaru medzera medzi dvoma slabikami. ex: '94765 25'");
            }
        }
    }
}
