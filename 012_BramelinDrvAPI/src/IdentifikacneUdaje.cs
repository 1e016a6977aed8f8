/*
 * Exposes a register's identification values (Dic, Ico, IcDph, two names, DKP, TypPokladne, two
 * flags and two sets of address fields) from one of two sources. When built through the internal
 * constructor with IdentityData, every getter returns the matching IdentityData value and ignores
 * the private fields; when built through the public constructor, the getters return whatever was
 * set. Setters write only the private fields, so on an IdentityData-backed instance a set value is
 * stored but never read back.
 */
using BramelinDrv.WebClient;

namespace BramelinDrvAPI
{
    public class IdentifikacneUdaje
    {
        /// <summary>
        /// Null after the public constructor; when non-null it takes over reading for every
        /// property below.
        /// </summary>
        private IdentityData identityData;
        private string dic;
        private string ico;
        private string icDph;
        private string nazovFirmy;
        private string nazovOrgJednotky;
        private string cashRegisterCode;
        private string cashRegisterType;
        private bool jePlatcaDph;
        private bool isMovable;
        private string krajina;
        private string mesto;
        private string ulica;
        private string orientacneCislo;
        private string supisneCislo;
        private string psc;
        private string orgJednotkaMesto;
        private string orgJednotkaUlica;
        private string orgJednotkaOrientacneCislo;
        private string orgJednotkaSupisneCislo;
        private string orgJednotkaPsc;
        private string orgJednotkaKrajina;

        /// <summary>
        /// Leaves identityData null, so every property acts as a plain field holder and unset
        /// strings read as null.
        /// </summary>
        public IdentifikacneUdaje()
        {
        }

        internal IdentifikacneUdaje(IdentityData data)
        {
            // Only the data object is kept and no values are copied, so each getter calls
            // IdentityData on every read.
            identityData = data;
        }

        public string Dic
        {
            get
            {
                // Same order in every property: IdentityData first, the private field only when no
                // IdentityData is attached.
                if (this.identityData != null)
                    return identityData.getDic();
                return dic;
            }
            set { dic = value; }
        }

        public string Ico
        {
            get {
                if (this.identityData != null)
                    return identityData.getIco();
                return ico; }
            set { ico = value; }
        }

        public string IcDph
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getIcDph();
                return icDph;
            }
            set { icDph = value; }
        }

        public string NazovFirmy
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getCorporateBodyFullName();
                return nazovFirmy;
            }
            set { 
                nazovFirmy = value; }
        }

        public string NazovOrganizacnejJednotky
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitName();
                return nazovOrgJednotky;
            }
            set { 
                nazovOrgJednotky = value; 
            }
        }

        public string DKP
        {
            get
            {
                // DKP reads getCashRegisterCode and TypPokladne reads getCashRegisterType; the
                // private fields carry those getter names rather than the property names.
                if (this.identityData != null)
                    return identityData.getCashRegisterCode();
                return cashRegisterCode;
            }
            set { cashRegisterCode = value; }
        }

        public string TypPokladne
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getCashRegisterType();
                return cashRegisterType;
            }
            set { cashRegisterType = value; }
        }

        public bool JePlatcaDph
        {
            get
            {
                // The two flags read the IdentityData properties JePlatca and JeMobilna instead of
                // getter methods; without IdentityData they stay false until set.
                if (identityData != null)
                    return identityData.JePlatca;
                return jePlatcaDph;
            }
            set
            {
                jePlatcaDph = value;
            }
        }

        public bool JeMobilna
        {
            get
            {
                if (this.identityData != null)
                    return identityData.JeMobilna;
                return isMovable;
            }
            // Setting JeMobilna stores isMovable, which is read only when no IdentityData is
            // attached.
            set { isMovable = value; }
        }

        public string Krajina
        {
            get
            {
                // Krajina and the address properties up to Psc read the registered-address
                // getters, while the OrgJednotka properties below read the matching organization
                // unit getters.
                if (this.identityData != null)
                    return identityData.getCountry();
                return krajina; }
            set { krajina = value; }
        }

        public string Mesto
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getMunicipality();
                return mesto;
            }
            set { mesto = value; }
        }

        public string Ulica
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getStreetName();
                return ulica;
            }
            set { ulica = value; }
        }

        public string OrientacneCislo
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getBuildingNumber();
                return orientacneCislo;
            }
            set { orientacneCislo = value; }
        }

        public string SupisneCislo
        {
            get
            {
                // SupisneCislo reads getPropertyRegistrationNumber; OrgJednotkaSupineCislo below
                // reads the organization unit form of the same value.
                if (this.identityData != null)
                    return identityData.getPropertyRegistrationNumber();
                return supisneCislo;
            }
            set { supisneCislo = value; }
        }

        public string Psc
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getPostalCode();
                return psc;
            }
            set { psc = value; }
        }

        public string OrgJednotkaMesto
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitMunicipality();
                return orgJednotkaMesto;
            }
            set { orgJednotkaMesto = value; }
        }

        public string OrgJednotkaUlica
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitStreetName();
                return orgJednotkaUlica;
            }
            set { orgJednotkaUlica = value; }
        }

        public string OrgJednotkaOrientacneCislo
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitBuildingNumber();
                return orgJednotkaOrientacneCislo;
            }
            set { orgJednotkaOrientacneCislo = value; }
        }

        public string OrgJednotkaSupineCislo
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitPropertyRegistrationNumber();
                // Without IdentityData this returns the orgJednotkaSupisneCislo field written by
                // the setter.
                return orgJednotkaSupisneCislo;
            }
            set { orgJednotkaSupisneCislo = value; }
        }

        public string OrgJednotkaPsc
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitPostalCode();
                return orgJednotkaPsc;
            }
            set { orgJednotkaPsc = value; }
        }

        public string OrgJednotkaKrajina
        {
            get
            {
                if (this.identityData != null)
                    return identityData.getOrganizationUnitCountry();
                // Without IdentityData and with no value set, this reads as null, like every other
                // string property here.
                return orgJednotkaKrajina;
            }
            set { orgJednotkaKrajina = value; }
        }
    }
}
