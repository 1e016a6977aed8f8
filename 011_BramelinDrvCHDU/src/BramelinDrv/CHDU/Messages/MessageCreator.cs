/*
 * Builds the eKasa registration request XML for one DataMessage and signs it first when a key
 * store is set. setKeyStore must come before createXml for a new PKP and OKP to be computed;
 * otherwise the values already in the DataMessage are written. createXml fills uuid, pkp and okp
 * of the DataMessage in place, writes either a location or a receipt request with XmlWriter, and
 * leaves the text in body. GetPkpSource gives the text that is signed, and ComputeOkp hashes the
 * resulting signature.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using BramelinDrv.WebClient;

namespace BramelinDrv.CHDU.Messages
{
    /// <summary>
    /// Vytvori XML poziadavky eKasa z udajov spravy a podpise ju klucom pokladnice (PKP, OKP).
    /// </summary>
    public class MessageCreator
    {
        public const string EKasaNamespace = "http://financnasprava.sk/ekasa/schema/v2";

        /// <summary>
        /// Null until setKeyStore is called; while null, createXml computes no signature.
        /// </summary>
        private BramelinDrvKeyStore keyStore;

        /// <summary>
        /// XML poziadavky po createXml
        /// </summary>
        public string body { get; private set; }

        public void setKeyStore(BramelinDrvKeyStore keyStore)
        {
            this.keyStore = keyStore;
        }

        /// <summary>
        /// Vytvori XML poziadavky; ak je nastavene ulozisko klucov, vypocita PKP a OKP.
        /// </summary>
        public void createXml(DataMessage data)
        {
            // The generated UUID is stored back into data, so building the same DataMessage again
            // keeps the Header Uuid unchanged.
            if (string.IsNullOrEmpty(data.uuid))
                data.uuid = Guid.NewGuid().ToString();
            if (keyStore != null)
            {
                // Signing happens before any XML is written, because the PKP and OKP elements at
                // the end of the document take their values from data.
                byte[] signature = keyStore.Sign(GetPkpSource(data));
                data.pkp = Convert.ToBase64String(signature);
                // OKP is derived from the raw signature bytes, not from the Base64 text stored in
                // pkp.
                data.okp = ComputeOkp(signature);
            }

            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            // The output starts directly at the root element with no XML declaration;
            // CheckCharacters makes the writer throw on characters not allowed in XML instead of
            // writing them.
            settings.OmitXmlDeclaration = true;
            settings.CheckCharacters = true;
            using (StringWriter sw = new StringWriter(sb, CultureInfo.InvariantCulture))
            using (XmlWriter w = XmlWriter.Create(sw, settings))
            {
                // SpravaHlaseniaPolohy picks the whole shape of the request: a location message
                // gets RegisterLocationRequest with LocationData, anything else
                // RegisterReceiptRequest with ReceiptData.
                w.WriteStartElement(data.SpravaHlaseniaPolohy ? "RegisterLocationRequest" : "RegisterReceiptRequest", EKasaNamespace);
                w.WriteStartElement("Header", EKasaNamespace);
                w.WriteAttributeString("Uuid", data.uuid);
                // The expected send date is the local time at the moment the XML is built, not a
                // value taken from data.
                w.WriteAttributeString("ExpectedSendDate", MessageUtils.getDatetimeAsNormalizedString(DateTime.Now));
                // A missing sendingCount is written as 0.
                w.WriteAttributeString("SendingCount", string.IsNullOrEmpty(data.sendingCount) ? "0" : data.sendingCount);
                w.WriteEndElement();

                if (data.SpravaHlaseniaPolohy)
                {
                    w.WriteStartElement("LocationData", EKasaNamespace);
                    writeAttr(w, "dic", data.dic);
                    writeAttr(w, "cashRegisterCode", data.cashRegisterCode);
                    writeAttr(w, "createDate", data.createDate);
                    // Gps is written when at least one coordinate is set; a missing one is then
                    // simply left out by writeAttr.
                    if (!string.IsNullOrEmpty(data.axisX) || !string.IsNullOrEmpty(data.axisY))
                    {
                        w.WriteStartElement("Gps", EKasaNamespace);
                        writeAttr(w, "axisX", data.axisX);
                        writeAttr(w, "axisY", data.axisY);
                        w.WriteEndElement();
                    }
                    // The address block depends only on municipality: street, numbers and postal
                    // code without a municipality are not written.
                    if (!string.IsNullOrEmpty(data.municipality))
                    {
                        w.WriteStartElement("PhysicalAddress", EKasaNamespace);
                        writeAttr(w, "streetName", data.streetName);
                        writeAttr(w, "buildingNumber", data.buildingNumber);
                        writeAttr(w, "propertyRegistrationNumber", data.propertyRegistrationNumber);
                        writeAttr(w, "municipality", data.municipality);
                        writeAttr(w, "postalCode", data.postalCode);
                        w.WriteEndElement();
                    }
                    if (!string.IsNullOrEmpty(data.locationOther))
                        w.WriteElementString("Other", EKasaNamespace, data.locationOther);
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement("ReceiptData", EKasaNamespace);
                    writeAttr(w, "dic", data.dic);
                    writeAttr(w, "icDph", data.icDph);
                    writeAttr(w, "ico", data.ico);
                    writeAttr(w, "cashRegisterCode", data.cashRegisterCode);
                    writeAttr(w, "receiptType", data.receiptType);
                    writeAttr(w, "receiptNumber", data.receiptNumber);
                    // Unlike the other fields, paragon is always written, as true or false.
                    writeAttr(w, "paragon", data.JeParagon ? "true" : "false");
                    writeAttr(w, "paragonNumber", data.paragonNumber);
                    writeAttr(w, "invoiceNumber", data.invoiceNumber);
                    writeAttr(w, "customerId", data.customerId);
                    writeAttr(w, "amount", data.amount);
                    writeAttr(w, "taxBaseBasic", data.taxBaseBasic);
                    writeAttr(w, "taxBaseReduced", data.taxBaseReduced);
                    writeAttr(w, "basicVatAmount", data.basicVatAmount);
                    writeAttr(w, "reducedVatAmount", data.reducedVatAmount);
                    writeAttr(w, "taxFreeAmount", data.taxFreeAmount);
                    // The VAT rate is written only next to a basic tax base or VAT amount, with
                    // two decimals and a dot, so a rate of 23 becomes 23.00.
                    if (!string.IsNullOrEmpty(data.taxBaseBasic) || !string.IsNullOrEmpty(data.basicVatAmount))
                        writeAttr(w, "vatRateBasic", data.vatRateBasic.ToString("0.00", CultureInfo.InvariantCulture));
                    if (!string.IsNullOrEmpty(data.taxBaseReduced) || !string.IsNullOrEmpty(data.reducedVatAmount))
                        writeAttr(w, "vatRateReduced", data.vatRateReduced.ToString("0.00", CultureInfo.InvariantCulture));
                    writeAttr(w, "issueDate", data.issueDate);
                    writeAttr(w, "createDate", data.createDate);
                    writeAttr(w, "externalId", data.externalId);
                    if (data.items.Count > 0)
                    {
                        w.WriteStartElement("Items", EKasaNamespace);
                        foreach (ReceiptItem item in data.items)
                        {
                            w.WriteStartElement("Item", EKasaNamespace);
                            writeAttr(w, "name", item.name);
                            writeAttr(w, "itemType", item.itemType);
                            writeAttr(w, "quantity", item.quantity);
                            writeAttr(w, "vatRate", item.vatRate);
                            writeAttr(w, "price", item.price);
                            writeAttr(w, "referenceReceiptId", item.referenceReceiptId);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }

                w.WriteStartElement("ValidationCode", EKasaNamespace);
                w.WriteElementString("PKP", EKasaNamespace, data.pkp);
                w.WriteElementString("OKP", EKasaNamespace, data.okp);
                w.WriteEndElement();

                w.WriteEndElement();
            }
            // body is read after the using blocks end, since disposing the XmlWriter flushes its
            // last content into the StringBuilder.
            body = sb.ToString();
        }

        private static void writeAttr(XmlWriter w, string name, string value)
        {
            // Null and empty values produce no attribute at all rather than an empty one.
            if (!string.IsNullOrEmpty(value))
                w.WriteAttributeString(name, value);
        }

        /// <summary>
        /// Udaje podpisovane do PKP
        /// </summary>
        internal static string GetPkpSource(DataMessage data)
        {
            // Fields are joined with | in a fixed order, and string.Join turns a null field into
            // an empty string; dic 1, register A, number 5, type PD, date D and amount 9.99 give
            // 1|A|5|PD|D|9.99.
            return string.Join("|", new string[] { data.dic, data.cashRegisterCode, data.receiptNumber, data.receiptType, data.createDate, data.amount });
        }

        /// <summary>
        /// OKP: SHA1 z PKP, 5 skupin po 8 hexa znakov
        /// </summary>
        internal static string ComputeOkp(byte[] pkp)
        {
            using (SHA1 sha = SHA1.Create())
            {
                // The 20-byte SHA1 hash gives 40 lowercase hex characters once the dashes from
                // BitConverter are removed.
                string hex = BitConverter.ToString(sha.ComputeHash(pkp)).Replace("-", string.Empty).ToLowerInvariant();
                StringBuilder sb = new StringBuilder();
                // Five groups of eight use all 40 characters, giving the form
                // xxxxxxxx-xxxxxxxx-xxxxxxxx-xxxxxxxx-xxxxxxxx.
                for (int i = 0; i < 5; i++)
                {
                    if (i > 0)
                        sb.Append('-');
                    sb.Append(hex.Substring(i * 8, 8));
                }
                return sb.ToString();
            }
        }
    }
}
