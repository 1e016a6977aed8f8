/*
 * Holds what the driver needs in order to start: the caller's settings, and a callback through
 * which the driver asks the caller for values such as the licence key. It also holds the XML form
 * of the CHDU initialization message and the named values passed to print templates.
 * InitializationDriverData derives the register key from the CHDU serial number together with its
 * own external serial number and date.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using BramelinDrv.CHDU;
using BramelinDrv.Common;

namespace BramelinDrv
{
    /// <summary>
    /// Nazvy parametrov, ktore si driver vyziada od volajuceho (GetParamValue)
    /// </summary>
    public enum SettingParamNames
    {
        LICENCE_KEY
    }

    /// <summary>
    /// Callback pre hodnotu parametra od volajuceho
    /// </summary>
    public delegate object GetParamValueHandler(SettingParamNames param, object customPar);

    /// <summary>
    /// Udaje pre ziskanie licencneho kluca
    /// </summary>
    public class LicenseKeySettings
    {
        public string RegisterKey { get; internal set; }
        public string ChduId { get; internal set; }
        public string Dic { get; internal set; }
        public string Dkp { get; internal set; }
    }

    /// <summary>
    /// Nastavenia pre inicializaciu driveru
    /// </summary>
    public class Settings
    {
        public Settings()
        {
            // The timeout is 2000 unless the caller sets it; the other properties start as null or
            // false.
            FsServiceTimeout = 2000;
        }

        public string DKP { get; set; }
        public string KeyStorePassword { get; set; }
        public string PrintTemplatesPath { get; set; }
        public string ApiKey { get; set; }
        public int FsServiceTimeout { get; set; }

        /// <summary>
        /// Adresa sluzby eKasa (prijem dokladov); prazdna = FsServiceUrl z nastavenia.xml v priecinku sablon
        /// </summary>
        public string FsServiceUrl { get; set; }

        public bool IsSetupMode { get; set; }
        public ChduDriverSettings ChduSettings { get; set; }
        public GetParamValueHandler GetParamValue { get; set; }
        public CheckPrinterStatusEventHandler CheckPrinterStatus { get; set; }
        public Dictionary<string, List<PolozkaSadzbyDPH>> PovoleneSadzbyDPH { get; set; }
    }

    /// <summary>
    /// Obsah inicializacnej spravy CHDU
    /// </summary>
    [Serializable]
    [XmlRoot("CHDU")]
    public class InitializationDriverData
    {
        public InitializationDriverData()
        {
            Key = string.Empty;
            ExternalSerialNumber = string.Empty;
            DIC = string.Empty;
        }

        /// <summary>
        /// BlockID is left out of the XML, so it is not written by serialization and not restored
        /// by deserialization.
        /// </summary>
        [XmlIgnore]
        public long BlockID { get; set; }

        [XmlElement("KEY")]
        public string Key { get; set; }

        [XmlElement("DT")]
        public DateTime Date { get; set; }

        [XmlElement("ESN")]
        public string ExternalSerialNumber { get; set; }

        /// <summary>
        /// Because of DefaultValue, XmlSerializer omits MODE when it is 0 and DIC when it is empty.
        /// KEY and ESN are initialized to empty rather than null, so they are still written as
        /// empty elements.
        /// </summary>
        [DefaultValue(0)]
        [XmlElement("MODE")]
        public int Mode { get; set; }

        [DefaultValue("")]
        [XmlElement("DIC")]
        public string DIC { get; set; }

        /// <summary>
        /// Registracny kluc pokladne: odvodeny zo serioveho cisla CHDU a datumu inicializacie
        /// </summary>
        public string GetRegisterKey(string serialNumber)
        {
            using (SHA1 sha = SHA1.Create())
            {
                // The hashed input is serial;ESN;date, with a null serial treated as empty and the
                // date given to the second. The same three values always give the same key, and a
                // change in any of them gives a different one.
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes((serialNumber ?? string.Empty) + ";" + ExternalSerialNumber + ";" + Date.ToString("yyyyMMddHHmmss")));
                StringBuilder sb = new StringBuilder();
                // Only the first 10 of the 20 hash bytes are used, written as uppercase hex with a
                // dash before bytes 2, 4, 6 and 8. The result is 5 groups of 4 characters, shaped
                // like 1A2B-3C4D-5E6F-7081-92A3.
                for (int i = 0; i < 10; i++)
                {
                    if (i > 0 && i % 2 == 0)
                        sb.Append('-');
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// Parametre (premenne) pre tlacove sablony
    /// </summary>
    public class PrintParams : IEnumerable<KeyValuePair<string, string>>
    {
        /// <summary>
        /// Keys ignore case, so DATUM and Datum name the same parameter.
        /// </summary>
        private readonly Dictionary<string, string> pars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void Add(string key, string value)
        {
            // A repeated key overwrites the earlier value, and null is stored as empty, so a
            // stored value is never null.
            pars[key] = value ?? string.Empty;
        }

        internal IEnumerable<KeyValuePair<string, string>> Items
        {
            get { return pars; }
        }

        internal bool TryGetValue(string key, out string value)
        {
            return pars.TryGetValue(key, out value);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return pars.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return pars.GetEnumerator();
        }
    }
}
