/*
 * Location data sent with a message: latitude and longitude as floats, plus address parts as
 * strings. Each is a plain field-backed property with no checks.
 */
namespace BramelinDrvAPI
{
    public class Poloha : OdosielanaSprava
    {
        /// <summary>
        /// A float keeps about seven significant digits, so a latitude like 48.148163 keeps roughly
        /// five decimals.
        /// </summary>
        private float _Lat;
        private float _Lon;
        private string _Mesto;
        private string _Ulica;
        /// <summary>
        /// Postal code and house numbers are strings, so leading zeros and letters are kept exactly
        /// as given.
        /// </summary>
        private string _Psc;
        private string _SupisneCislo;
        private string _OrientacneCislo;
        private string _InaAdresa;

        public Poloha()
            : base()
        { }
        
        /// <summary>
        /// Zemepisná šírka
        /// </summary>
        public float Lat 
        {
            get => _Lat;
            set => _Lat = value; 
        }
        /// <summary>
        /// Geografická dĺžka
        /// </summary>
        public float Lon 
        { 
            get => _Lon; 
            set => _Lon = value; 
        }
        /// <summary>
        /// Názov mesta
        /// </summary>
        public string Mesto 
        {
            get => _Mesto;
            set => _Mesto = value; 
        }
        /// <summary>
        /// Názov ulice
        /// </summary>
        public string Ulica 
        { 
            get => _Ulica; 
            set => _Ulica = value; 
        }
        /// <summary>
        /// Poštové smerovacie číslo
        /// </summary>
        public string Psc 
        {
            get => _Psc;
            set => _Psc = value; 
        }
        /// <summary>
        /// Súpisné číslo
        /// </summary>
        public string SupisneCislo 
        {
            get => _SupisneCislo;
            set => _SupisneCislo = value; 
        }
        /// <summary>
        /// Orientačné číslo
        /// </summary>
        public string OrientacneCislo 
        {
            get => _OrientacneCislo;
            set => _OrientacneCislo = value; 
        }
        /// <summary>
        /// Ďalšie informácie o adrese.
        /// </summary>
        public string InaAdresa 
        {
            get => _InaAdresa;
            set => _InaAdresa = value; 
        }
    }
}
