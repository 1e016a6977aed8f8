/*
 * Converts objects to and from JSON with Newtonsoft.Json and to and from XML strings with
 * XmlSerializer. It also produces a base64 form of the XML and provides a sign-flip helper for
 * amounts. Each Deserialize takes the target type explicitly and returns object, so the caller
 * casts the result.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BramelinDrv.Tools
{
    /// <summary>
    /// JSON serializacia objektov (REST volania BramelinDrvAPI posielaju application/json)
    /// </summary>
    public static class Serializer
    {
        public static string Serialize(object obj)
        {
            // Uses Newtonsoft's default serializer settings.
            return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
        }

        public static object Deserialize(string json, Type type)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type);
        }
    }

    /// <summary>
    /// XML serializacia objektov do retazca
    /// </summary>
    public static class StringSerializer
    {
        public static string Serialize(object obj)
        {
            return Serialize(obj, false);
        }

        public static string Serialize(object obj, bool indent)
        {
            // A null object becomes an empty string, and Deserialize turns an empty string back
            // into null.
            if (obj == null)
                return string.Empty;
            XmlSerializer s = new XmlSerializer(obj.GetType());
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = indent;
            // Leaving out the declaration keeps the StringWriter's UTF-16 label out of the text,
            // so the UTF-8 bytes from SerializeWithBase64 carry no conflicting encoding name.
            settings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), settings))
            {
                s.Serialize(w, obj);
            }
            return sb.ToString();
        }

        public static object Deserialize(string xml, Type type)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            XmlReaderSettings settings = new XmlReaderSettings();
            // A DOCTYPE in the input makes the reader throw an XmlException, and with no resolver
            // set no external resource is fetched.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (XmlReader r = XmlReader.Create(new StringReader(xml), settings))
            {
                return new XmlSerializer(type).Deserialize(r);
            }
        }

        /// <summary>
        /// XML objektu zakodovane do base64 (UTF-8)
        /// </summary>
        public static string SerializeWithBase64(object obj)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Serialize(obj, false)));
        }
    }

    /// <summary>
    /// Pomocne vypocty
    /// </summary>
    public static class ToolsCommon
    {
        /// <summary>
        /// Opacna hodnota sumy (pre vydavkove doklady)
        /// </summary>
        public static decimal MinusMoney(decimal value)
        {
            // For example, 12.50 becomes -12.50, a negative amount becomes positive, and 0 stays
            // 0.
            return -value;
        }
    }
}
