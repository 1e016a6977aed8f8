/*
 * Holds a taxpayer's identification data: tax numbers, company name, an organization unit with its
 * own address and cash register details, the company's own address, and payer and register-type
 * flags. The converting constructor reads all of it from an IdentityData object. It fills the
 * nested BramelinOrganizationUnit and BramelinPhysicalAddress objects and also flat string fields
 * that repeat the same address parts. The valid property checks the required values and delegates
 * to the nested objects' own valid checks.
 */
using Talterix.BramelinLib;
using System;
using BramelinDrv.WebClient;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda iu objektu
    /// </summary>
    public class BramelinIdentityData
    {
        /// <summary>
        /// konstruktor tejto triedy
        /// </summary>
        public BramelinIdentityData()
        {

        }

        /// <summary>
        /// Konverzný konštruktor z oficiálneho API
        /// </summary>
        /// <param name="iu"></param>
        public BramelinIdentityData(IdentityData iu)
        {
            // Each value is read through the source object's getter at construction time. Later
            // changes to that source object are not reflected here.
            dic = iu.getDic();
            ico = iu.getIco();
            icDph = iu.getIcDph();
            corporateBodyFullName = iu.getCorporateBodyFullName();

            // The organization unit gets its own address, built from the OrganizationUnit-prefixed
            // getters. It is separate from the company address built further down.
            organizationUnit = new BramelinOrganizationUnit()
            {
                cashRegisterCode = iu.getCashRegisterCode(),
                organizationUnitName = iu.getOrganizationUnitName(),
                physicalAddress = new BramelinPhysicalAddress()
                {
                    buildingNumber = iu.getOrganizationUnitBuildingNumber(),
                    country = iu.getOrganizationUnitCountry(),
                    municipality = iu.getOrganizationUnitMunicipality(),
                    streetName = iu.getOrganizationUnitStreetName(),
                    propertyRegistrationNumber = iu.getOrganizationUnitPropertyRegistrationNumber(),
                    deliveryAddress = new BramelinDeliveryAddress()
                    {
                        postalCode = iu.getOrganizationUnitPostalCode()
                    }
                }
            };

            // The register type is set through a method call after the object initializer has run,
            // so organizationUnit must already exist at this point.
            organizationUnit.SetCashRegisterType(iu.getCashRegisterType());

            // The company's own address is built from the unprefixed getters. It is the second
            // address that valid requires.
            physicalAddress = new BramelinPhysicalAddress()
            {
                buildingNumber = iu.getBuildingNumber(),
                country = iu.getCountry(),
                municipality = iu.getMunicipality(),
                propertyRegistrationNumber = iu.getPropertyRegistrationNumber(),
                streetName = iu.getStreetName(),
                deliveryAddress = new BramelinDeliveryAddress()
                {
                    postalCode = iu.getPostalCode()
                }
            };

            // The flat fields repeat values already placed in the nested objects. They are
            // separate stored strings, not views, so setting a nested object's property later does
            // not change them.
            nazovFirmy = iu.getCorporateBodyFullName();
            nazovOrganizacnejJednotky = iu.getOrganizationUnitName();
            mesto = iu.getMunicipality();
            ulica = iu.getStreetName();
            supisneCislo = iu.getPropertyRegistrationNumber();
            orientacneCislo = iu.getBuildingNumber();
            psc = iu.getPostalCode();
            // The orgJednotka fields mirror organizationUnit.physicalAddress as it was built
            // above.
            orgJednotkaMesto = iu.getOrganizationUnitMunicipality();
            orgJednotkaUlica = iu.getOrganizationUnitStreetName();
            orgJednotkaSupineCislo = iu.getOrganizationUnitPropertyRegistrationNumber();
            orgJednotkaOrientacneCislo = iu.getOrganizationUnitBuildingNumber();
            orgJednotkaPsc = iu.getOrganizationUnitPostalCode();
            jeNeplatca = iu.JeNeplatca;
            jePlatca = iu.JePlatca;
            // jePlatcaDph is filled from the same source flag as jePlatca, so right after this
            // constructor the two are equal.
            jePlatcaDph = iu.JePlatca;
            // jeMobilna and jeStacionarna are copied independently from the source. No rule
            // between them is enforced here.
            jeMobilna = iu.JeMobilna;
            jeStacionarna = iu.JeStacionarna;
        }

        private String _dic;

        /// <summary>
        /// The dic value is required by valid, which rejects null or empty values.
        /// </summary>
        public String dic
        {
            get
            {
                return _dic;
            }

            set
            {
                _dic = value;
            }
        }

        private String _ico;

        public String ico
        {
            get
            {
                return _ico;
            }

            set
            {
                _ico = value;
            }
        }

        private String _icDph;

        public String icDph
        {
            get
            {
                return _icDph;
            }

            set
            {
                _icDph = value;
            }
        }

        private String _corporateBodyFullName;

        /// <summary>
        /// The same source getter also fills nazovFirmy, so the two start out equal.
        /// corporateBodyFullName is the one valid checks.
        /// </summary>
        public String corporateBodyFullName
        {
            get
            {
                return _corporateBodyFullName;
            }

            set
            {
                _corporateBodyFullName = value;
            }
        }

        private BramelinOrganizationUnit _organizationUnit;

        /// <summary>
        /// Required by valid, which calls its valid property. The parameterless constructor leaves
        /// it null.
        /// </summary>
        public BramelinOrganizationUnit organizationUnit
        {
            get
            {
                return _organizationUnit;
            }

            set
            {
                _organizationUnit = value;
            }
        }

        private BramelinPhysicalAddress _physicalAddress;

        /// <summary>
        /// This is the company address, not the organization unit's address. Like organizationUnit,
        /// it must be set before valid is read.
        /// </summary>
        public BramelinPhysicalAddress physicalAddress
        {
            get
            {
                return _physicalAddress;
            }

            set
            {
                _physicalAddress = value;
            }
        }

        private String _nazovFirmy;

        /// <summary>
        /// Filled from getCorporateBodyFullName, the same source as corporateBodyFullName.
        /// </summary>
        public String nazovFirmy
        {
            get
            {
                return _nazovFirmy;
            }

            set
            {
                _nazovFirmy = value;
            }
        }

        private String _nazovOrganizacnejJednotky;

        public String nazovOrganizacnejJednotky
        {
            get
            {
                return _nazovOrganizacnejJednotky;
            }

            set
            {
                _nazovOrganizacnejJednotky = value;
            }
        }

        private String _mesto;

        /// <summary>
        /// Starts as a copy of physicalAddress.municipality.
        /// </summary>
        public String mesto
        {
            get
            {
                return _mesto;
            }

            set
            {
                _mesto = value;
            }
        }

        private String _ulica;

        public String ulica
        {
            get
            {
                return _ulica;
            }

            set
            {
                _ulica = value;
            }
        }

        private String _supisneCislo;

        /// <summary>
        /// Starts as a copy of physicalAddress.propertyRegistrationNumber.
        /// </summary>
        public String supisneCislo
        {
            get
            {
                return _supisneCislo;
            }

            set
            {
                _supisneCislo = value;
            }
        }

        private String _orientacneCislo;

        /// <summary>
        /// Starts as a copy of physicalAddress.buildingNumber.
        /// </summary>
        public String orientacneCislo
        {
            get
            {
                return _orientacneCislo;
            }

            set
            {
                _orientacneCislo = value;
            }
        }

        private String _psc;

        /// <summary>
        /// Starts as a copy of the company address's postal code, not the organization unit's.
        /// </summary>
        public String psc
        {
            get
            {
                return _psc;
            }

            set
            {
                _psc = value;
            }
        }

        private String _orgJednotkaMesto;

        /// <summary>
        /// Starts as a copy of organizationUnit.physicalAddress.municipality.
        /// </summary>
        public String orgJednotkaMesto
        {
            get
            {
                return _orgJednotkaMesto;
            }

            set
            {
                _orgJednotkaMesto = value;
            }
        }

        private String _orgJednotkaUlica;

        public String orgJednotkaUlica
        {
            get
            {
                return _orgJednotkaUlica;
            }

            set
            {
                _orgJednotkaUlica = value;
            }
        }

        private String _orgJednotkaSupineCislo;

        public String orgJednotkaSupineCislo
        {
            get
            {
                return _orgJednotkaSupineCislo;
            }

            set
            {
                _orgJednotkaSupineCislo = value;
            }
        }

        private String _orgJednotkaOrientacneCislo;

        public String orgJednotkaOrientacneCislo
        {
            get
            {
                return _orgJednotkaOrientacneCislo;
            }

            set
            {
                _orgJednotkaOrientacneCislo = value;
            }
        }

        private String _orgJednotkaPsc;

        /// <summary>
        /// Starts as a copy of organizationUnit.physicalAddress.deliveryAddress.postalCode.
        /// </summary>
        public String orgJednotkaPsc
        {
            get
            {
                return _orgJednotkaPsc;
            }

            set
            {
                _orgJednotkaPsc = value;
            }
        }

        private Boolean _jeNeplatca;

        /// <summary>
        /// This flag is copied directly from the source object's JeNeplatca.
        /// </summary>
        public Boolean jeNeplatca
        {
            get
            {
                return _jeNeplatca;
            }

            set
            {
                _jeNeplatca = value;
            }
        }

        private Boolean _jePlatca;

        public Boolean jePlatca
        {
            get
            {
                return _jePlatca;
            }

            set
            {
                _jePlatca = value;
            }
        }

        private Boolean _jePlatcaDph;

        public Boolean jePlatcaDph
        {
            get
            {
                return _jePlatcaDph;
            }

            set
            {
                _jePlatcaDph = value;
            }
        }

        private Boolean _jeMobilna;

        public Boolean jeMobilna
        {
            get
            {
                return _jeMobilna;
            }

            set
            {
                _jeMobilna = value;
            }
        }

        private Boolean _jeStacionarna;

        public Boolean jeStacionarna
        {
            get
            {
                return _jeStacionarna;
            }

            set
            {
                _jeStacionarna = value;
            }
        }
        public bool valid
        {
            get
            {
                // The result is true only when dic and corporateBodyFullName are non-empty and
                // both nested objects report valid. If organizationUnit or physicalAddress is
                // null, as after the parameterless constructor, reading this throws a
                // NullReferenceException. For example, a filled dic with an empty
                // corporateBodyFullName gives false before any nested check runs.
                return !String.IsNullOrEmpty(dic) && !String.IsNullOrEmpty(corporateBodyFullName) && organizationUnit.valid && physicalAddress.valid;
            }
            // Assignments are discarded, so the value is always computed from the other fields.
            set { }
        }
    }
}
