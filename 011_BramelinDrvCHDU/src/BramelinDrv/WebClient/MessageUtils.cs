/*
 * Shared helpers for eKasa message values: fixed-format dates, lenient and strict number parsing,
 * two-decimal amounts, and case-insensitive XML lookups used by DataMessage and IdentityData. The
 * lenient helpers return DateTime.MinValue, 0 or "" for missing or bad input. getDoubleFromString,
 * getFloatFromString and getIntFromString throw instead. FindElement and GetValue ignore
 * namespaces and letter case, so they accept both attribute-based and element-based XML.
 */
using System;
using System.Globalization;
using System.Xml;

namespace BramelinDrv.WebClient
{
    /// <summary>
    /// Prevody hodnot sprav eKasa (datumy, cisla)
    /// </summary>
    public static class MessageUtils
    {
        /// <summary>
        /// Format datumu v spravach eKasa
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        public static string getDatetimeAsNormalizedString(DateTime date)
        {
            // Invariant culture keeps separators and digits the same on every system locale.
            return date.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime getDatetimeFromNormalizedString(string date)
        {
            // An empty input and an unparsable one both yield MinValue, which callers such as
            // DataMessage.issueDateDT use as the "no date" marker.
            if (string.IsNullOrEmpty(date))
                return DateTime.MinValue;
            DateTime dt;
            if (DateTime.TryParseExact(date, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            // Falls back to general invariant parsing, which also accepts forms such as a date
            // without a time.
            if (DateTime.TryParse(date, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;
            return DateTime.MinValue;
        }

        public static decimal getDecimalFromString(string value)
        {
            decimal d;
            // A comma is turned into a dot, so "12,50" gives 12.50. Thousands separators are not
            // allowed, so "1,234.5" becomes "1.234.5" and returns 0.
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return 0M;
        }

        /// <summary>
        /// Cislo z textu; text, ktory nie je cislom (aj prazdny), vyhodi FormatException (tak ho citaju volajuci, napr. hladanie dokladov)
        /// </summary>
        public static double getDoubleFromString(string value)
        {
            // Null becomes "", which double.Parse rejects with FormatException.
            return double.Parse((value ?? string.Empty).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static float getFloatFromString(string value)
        {
            return (float)getDoubleFromString(value);
        }

        public static int getIntFromString(string value)
        {
            // No comma handling and no decimals: "1.0" or "1,0" throws FormatException.
            return int.Parse(value ?? string.Empty, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Pocet desatinnych miest hodnoty (1.50 -> 2)
        /// </summary>
        public static int getDecimalPlaces(decimal value)
        {
            // Element 3 of decimal.GetBits stores the scale in bits 16 to 23. The scale keeps
            // trailing zeros, so 1.50m gives 2 while 1.5m gives 1.
            return (decimal.GetBits(value)[3] >> 16) & 0xFF;
        }

        internal static string FormatAmount(decimal value)
        {
            // Always two decimals with a dot separator: 5 gives "5.00".
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        internal static XmlDocument LoadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the document loads without fetching any external resources it
            // references.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// Prvy element s danym lokalnym nazvom (bez ohladu na namespace a velkost pismen)
        /// </summary>
        internal static XmlElement FindElement(XmlNode parent, string localName)
        {
            // A null parent returns null, so calls on missing elements can be chained without
            // checks.
            if (parent == null)
                return null;
            foreach (XmlNode node in parent.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e == null)
                    continue;
                if (string.Equals(e.LocalName, localName, StringComparison.OrdinalIgnoreCase))
                    return e;
                // The search is depth-first in document order: a match nested inside an earlier
                // sibling is returned before a direct child that appears later.
                XmlElement found = FindElement(e, localName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Hodnota atributu alebo vnoreneho elementu s danym nazvom
        /// </summary>
        internal static string GetValue(XmlElement element, string name)
        {
            if (element == null)
                return string.Empty;
            // Attributes are checked before child elements, so an attribute wins over a child
            // element with the same name. Attribute values are returned untrimmed; element text is
            // trimmed.
            foreach (XmlAttribute a in element.Attributes)
            {
                if (string.Equals(a.LocalName, name, StringComparison.OrdinalIgnoreCase))
                    return a.Value;
            }
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e != null && string.Equals(e.LocalName, name, StringComparison.OrdinalIgnoreCase))
                    return e.InnerText.Trim();
            }
            return string.Empty;
        }
    }
}
