/*
 * Wraps a cash register's identity XML and answers each getter with a fresh lookup in the parsed
 * tree instead of copying values into fields. The constructor parses the text and caches three
 * elements: OrganizationUnit, that unit's PhysicalAddress, and the first PhysicalAddress directly
 * under the root, which is the business's own address. It then refuses data that lacks either DIC
 * or the cash register code. The VAT payer and portable register flags are built on the same
 * getters, so they reflect the stored XML exactly.
 */
using System;
using System.Xml;

namespace BramelinDrv.WebClient
{
    /// <summary>
    /// Identifikacne udaje pokladnice (IU) podla XML z portalu eKasa:
    /// udaje podnikatela (DIC, IC DPH, ICO, nazov, adresa) a organizacnej jednotky
    /// (nazov, kod pokladnice, typ pokladnice, adresa).
    /// </summary>
    public class IdentityData
    {
        /// <summary>
        /// Typ prenosnej pokladnice
        /// </summary>
        public const string CASH_REGISTER_TYPE_PORTABLE = "PORTABLE";

        /// <summary>
        /// Cached element references; each one may be null, in which case its getters return an
        /// empty string.
        /// </summary>
        private readonly XmlElement root;
        private readonly XmlElement corporateAddress;
        private readonly XmlElement organizationUnit;
        private readonly XmlElement organizationUnitAddress;

        public IdentityData(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                throw new BramelinDrvWebClientException("Identifikačné údaje sú prázdne.");
            try
            {
                root = MessageUtils.LoadXml(xml).DocumentElement;
            }
            catch (XmlException ex)
            {
                throw new BramelinDrvWebClientException("Identifikačné údaje nie sú platné XML: " + ex.Message, ex);
            }
            Xml = xml;
            // Found anywhere below the root. If it is absent, organizationUnitAddress is null too
            // and every OrganizationUnit getter returns "".
            organizationUnit = MessageUtils.FindElement(root, "OrganizationUnit");
            organizationUnitAddress = MessageUtils.FindElement(organizationUnit, "PhysicalAddress");
            // Only direct children of the root are scanned, so the PhysicalAddress nested inside
            // OrganizationUnit is never taken as the business's address.
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e != null && string.Equals(e.LocalName, "PhysicalAddress", StringComparison.OrdinalIgnoreCase))
                {
                    corporateAddress = e;
                    break;
                }
            }
            // This check runs after the lookups because getCashRegisterCode depends on
            // organizationUnit.
            if (string.IsNullOrEmpty(getDic()) || string.IsNullOrEmpty(getCashRegisterCode()))
                throw new BramelinDrvWebClientException("Identifikačné údaje neobsahujú DIČ alebo kód pokladnice.");
        }

        /// <summary>
        /// XML identifikacnych udajov
        /// </summary>
        public string Xml { get; private set; }

        /// <summary>
        /// GetValue checks only attributes and direct children of the root, not deeper elements.
        /// </summary>
        public string getDic() { return MessageUtils.GetValue(root, "Dic"); }
        public string getIcDph() { return MessageUtils.GetValue(root, "IcDph"); }
        public string getIco() { return MessageUtils.GetValue(root, "Ico"); }
        public string getCorporateBodyFullName() { return MessageUtils.GetValue(root, "CorporateBodyFullName"); }

        public string getCountry() { return MessageUtils.GetValue(corporateAddress, "Country"); }
        public string getMunicipality() { return MessageUtils.GetValue(corporateAddress, "Municipality"); }
        public string getStreetName() { return MessageUtils.GetValue(corporateAddress, "StreetName"); }
        public string getBuildingNumber() { return MessageUtils.GetValue(corporateAddress, "BuildingNumber"); }
        public string getPropertyRegistrationNumber() { return MessageUtils.GetValue(corporateAddress, "PropertyRegistrationNumber"); }
        public string getPostalCode() { return MessageUtils.GetValue(corporateAddress, "PostalCode"); }

        public string getOrganizationUnitName() { return MessageUtils.GetValue(organizationUnit, "OrganizationUnitName"); }
        /// <summary>
        /// Without an OrganizationUnit element, the code and type are read from the root instead.
        /// </summary>
        public string getCashRegisterCode() { return MessageUtils.GetValue(organizationUnit ?? root, "CashRegisterCode"); }
        public string getCashRegisterType() { return MessageUtils.GetValue(organizationUnit ?? root, "CashRegisterType"); }
        public string getOrganizationUnitCountry() { return MessageUtils.GetValue(organizationUnitAddress, "Country"); }
        public string getOrganizationUnitMunicipality() { return MessageUtils.GetValue(organizationUnitAddress, "Municipality"); }
        public string getOrganizationUnitStreetName() { return MessageUtils.GetValue(organizationUnitAddress, "StreetName"); }
        public string getOrganizationUnitBuildingNumber() { return MessageUtils.GetValue(organizationUnitAddress, "BuildingNumber"); }
        public string getOrganizationUnitPropertyRegistrationNumber() { return MessageUtils.GetValue(organizationUnitAddress, "PropertyRegistrationNumber"); }
        public string getOrganizationUnitPostalCode() { return MessageUtils.GetValue(organizationUnitAddress, "PostalCode"); }

        /// <summary>
        /// Platca DPH: ma pridelene IC DPH
        /// </summary>
        public bool JePlatca
        {
            // Any non-empty IcDph value, whatever its content, marks a VAT payer.
            get { return !string.IsNullOrEmpty(getIcDph()); }
        }

        public bool JeNeplatca
        {
            get { return !JePlatca; }
        }

        /// <summary>
        /// Prenosna pokladnica: hlasi polohu
        /// </summary>
        public bool JeMobilna
        {
            // Matching ignores case; a missing or different type makes the register count as
            // stationary.
            get { return string.Equals(getCashRegisterType(), CASH_REGISTER_TYPE_PORTABLE, StringComparison.OrdinalIgnoreCase); }
        }

        public bool JeStacionarna
        {
            get { return !JeMobilna; }
        }
    }
}
