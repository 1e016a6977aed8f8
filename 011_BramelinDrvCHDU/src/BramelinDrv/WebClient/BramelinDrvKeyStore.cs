/*
 * Loads a cash register's authentication data from XML, opens the password-protected certificate
 * inside it, and then signs data with its private key. The constructor is private, so an instance
 * can only come from LoadFromXml. That method checks, in order: the XML is not empty, it is well
 * formed, the required fields are present, the PKCS#12 data opens with the given password, and it
 * holds a private key. Each failed check throws a BramelinDrvException with its own code.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

namespace BramelinDrv.WebClient
{
    /// <summary>
    /// Autentifikacne udaje pokladnice (AU): certifikat s privatnym klucom (PKCS#12, chraneny heslom),
    /// DIC a kod pokladnice. XML:
    /// &lt;AuthData&gt;&lt;Dic/&gt;&lt;CashRegisterCode/&gt;&lt;KeyStoreType&gt;PKCS12&lt;/KeyStoreType&gt;&lt;CertificateAlias/&gt;&lt;Data&gt;base64&lt;/Data&gt;&lt;/AuthData&gt;
    /// (hodnoty mozu byt aj atributy korenoveho elementu).
    /// </summary>
    public class BramelinDrvKeyStore
    {
        private BramelinDrvKeyStore()
        {
        }

        public string DIC { get; private set; }
        public string CashRegisterCode { get; private set; }
        public string KeyStoreType { get; private set; }
        public string CertificateAlias { get; private set; }

        /// <summary>
        /// Obsah uloziska klucov (base64)
        /// </summary>
        public string Data { get; private set; }

        public X509Certificate2 Certificate { get; private set; }

        public DateTime ExpirationDate
        {
            // LoadFromXml always sets Certificate, so this returns its NotAfter; the MinValue
            // branch covers only a null certificate.
            get { return Certificate != null ? Certificate.NotAfter : DateTime.MinValue; }
        }

        /// <summary>
        /// XML, z ktoreho bolo ulozisko nacitane
        /// </summary>
        public string Xml { get; private set; }

        /// <summary>
        /// Nacita AU z XML a otvori ulozisko klucov heslom.
        /// </summary>
        public static BramelinDrvKeyStore LoadFromXml(string xml, string password)
        {
            // Empty or null input is reported as missing data (UDAJE_NEEXISTUJU, 101); every later
            // failure uses CHYBNE_AU (102).
            if (string.IsNullOrEmpty(xml))
                throw new BramelinDrvException(BramelinDrvErrorCodes.UDAJE_NEEXISTUJU, "Autentifikačné údaje sú prázdne.");

            XmlElement root;
            try
            {
                root = MessageUtils.LoadXml(xml).DocumentElement;
            }
            catch (XmlException ex)
            {
                throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "Autentifikačné údaje nie sú platné XML: " + ex.Message);
            }

            BramelinDrvKeyStore ks = new BramelinDrvKeyStore();
            ks.Xml = xml;
            ks.DIC = MessageUtils.GetValue(root, "Dic");
            ks.CashRegisterCode = MessageUtils.GetValue(root, "CashRegisterCode");
            ks.KeyStoreType = MessageUtils.GetValue(root, "KeyStoreType");
            ks.CertificateAlias = MessageUtils.GetValue(root, "CertificateAlias");
            ks.Data = MessageUtils.GetValue(root, "Data");
            // KeyStoreType falls back to PKCS12, and CertificateAlias is read but is not required
            // or checked here.
            if (string.IsNullOrEmpty(ks.KeyStoreType))
                ks.KeyStoreType = "PKCS12";

            if (string.IsNullOrEmpty(ks.DIC) || string.IsNullOrEmpty(ks.CashRegisterCode) || string.IsNullOrEmpty(ks.Data))
                throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "Autentifikačné údaje neobsahujú DIČ, kód pokladnice alebo úložisko kľúčov.");

            try
            {
                // A wrong password, damaged data, or a Data value that is not valid base64 all end
                // up in the catch below, because it catches FormatException along with everything
                // else. A null password is tried as an empty one. Exportable allows the private
                // key to be exported later.
                ks.Certificate = new X509Certificate2(Convert.FromBase64String(ks.Data), password ?? string.Empty, X509KeyStorageFlags.Exportable);
            }
            catch (Exception ex)
            {
                // zle heslo alebo poskodene ulozisko
                throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "Úložisko kľúčov sa nepodarilo otvoriť (heslo?): " + ex.Message);
            }

            // A certificate without its private key cannot sign, so it is rejected at load time
            // rather than on the first call to Sign.
            if (!ks.Certificate.HasPrivateKey)
                throw new BramelinDrvException(BramelinDrvErrorCodes.CHYBNE_AU, "Úložisko kľúčov neobsahuje súkromný kľúč.");

            return ks;
        }

        /// <summary>
        /// Podpise data sukromnym klucom pokladnice (RSA, SHA256)
        /// </summary>
        internal byte[] Sign(string data)
        {
            // Creates and disposes an RSA key object on each call. PKCS#1 v1.5 signing is
            // deterministic, so the same data and key always give the same signature.
            using (RSA rsa = Certificate.GetRSAPrivateKey())
            {
                return rsa.SignData(Encoding.UTF8.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
        }
    }
}
