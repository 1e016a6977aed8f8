/*
 * Converts between raw CHDU bytes and .NET values: little-endian integers of any byte count, UTF-8
 * text, hex dumps, and objects stored as XML through XmlSerializer. The byte helpers pair up, so a
 * non-negative value written with LongToBytes(v, n) reads back through BytesToLong as v whenever
 * it fits in n bytes. The parsing helpers do not throw on bad text; each falls back to a
 * caller-given default, DateTime.MinValue or null. The List and array overloads only convert their
 * argument and forward to one core method, so behaviour changes belong in that core.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace BramelinDrv.CHDU
{
    /// <summary>
    /// Prevody medzi bajtmi, textom, cislami a objektmi, ako ich pouziva CHDU (little-endian, UTF-8, XML objekty)
    /// </summary>
    public static class BConvert
    {
        /// <summary>
        /// Bajty ako hexadecimalny text oddeleny separatorom
        /// </summary>
        public static string BytesToHex(byte[] data, string separator)
        {
            // A null array gives an empty string instead of an exception, and so does an empty
            // one; with separator "-" the bytes {0x0A, 0xFF} give "0A-FF", and a null separator
            // joins with nothing.
            if (data == null)
            {
                return string.Empty;
            }
            return string.Join(separator ?? string.Empty, data.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Cislo z bajtov v poradi little-endian
        /// </summary>
        public static long BytesToLong(IList<byte> data)
        {
            long result = 0;
            // Walks from the last byte down, so the last byte ends up most significant: {0x34,
            // 0x12} gives 0x12 after the first step and 0x1234 after the second. An empty list
            // gives 0.
            for (int i = data.Count - 1; i >= 0; i--)
            {
                result = (result << 8) | data[i];
            }
            return result;
        }

        public static long BytesToLong(List<byte> data)
        {
            return BytesToLong((IList<byte>)data);
        }

        public static long BytesToLong(byte[] data)
        {
            return BytesToLong((IList<byte>)data);
        }

        /// <summary>
        /// Cislo ako count bajtov v poradi little-endian
        /// </summary>
        public static IEnumerable<byte> LongToBytes(long value, int count)
        {
            // Takes the lowest byte first, so 0x1234 with count 2 gives {0x34, 0x12}. A smaller
            // count drops the high bytes, and a larger one pads with 0x00, or with 0xFF for
            // negative values because >>= keeps the sign.
            byte[] result = new byte[count];
            for (int i = 0; i < count; i++)
            {
                result[i] = (byte)(value & 0xFF);
                value >>= 8;
            }
            return result;
        }

        public static string BytesToString(byte[] data, Encoding encoding)
        {
            if (data == null)
            {
                return string.Empty;
            }
            return encoding.GetString(data);
        }

        public static string BytesToString(byte[] data)
        {
            // Without an explicit encoding the bytes are read as UTF-8.
            return BytesToString(data, new UTF8Encoding(false));
        }

        public static string BytesToString(List<byte> data)
        {
            return data == null ? string.Empty : BytesToString(data.ToArray());
        }

        public static string BytesToString(List<byte> data, Encoding encoding)
        {
            return data == null ? string.Empty : BytesToString(data.ToArray(), encoding);
        }

        /// <summary>
        /// Objekt serializovany do XML (UTF-8)
        /// </summary>
        public static byte[] GetObjectBytes(object value)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                // No byte-order mark and no indentation, so the output is just the XML bytes.
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = false }))
                {
                    serializer.Serialize(writer, value);
                }
                // ToArray runs after the writer's using block, when the writer has been disposed
                // and has flushed all output into the stream.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Objekt z XML bajtov; null ak sa neda nacitat
        /// </summary>
        public static object GetObject(byte[] data, Type type)
        {
            // Null or empty input counts as no object rather than as an error.
            if (data == null || data.Length == 0)
            {
                return null;
            }
            try
            {
                XmlSerializer serializer = new XmlSerializer(type);
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document with a DTD makes the reader throw XmlException, which the catch below
                // turns into null; with no resolver, external resources are not fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(new MemoryStream(data), settings))
                {
                    return serializer.Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                // XmlSerializer reports XML that does not match the type as
                // InvalidOperationException, so a wrong or damaged payload also yields null.
                return null;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        public static object GetObject(List<byte> data, Type type)
        {
            return data == null ? null : GetObject(data.ToArray(), type);
        }

        public static T GetObject<T>(byte[] data) where T : class
        {
            // as T also maps a null result to null, so callers need only one null check.
            return GetObject(data, typeof(T)) as T;
        }

        public static T GetObject<T>(List<byte> data) where T : class
        {
            return GetObject(data, typeof(T)) as T;
        }

        public static T ConvertToEnum<T>(object value, T defaultValue) where T : struct
        {
            if (value == null)
            {
                return defaultValue;
            }
            T result;
            // Matching ignores case. IsDefined rejects numbers that parse but name no member, so
            // "99" on an enum without a member of value 99 returns defaultValue.
            if (Enum.TryParse<T>(value.ToString(), true, out result) && Enum.IsDefined(typeof(T), result))
            {
                return result;
            }
            return defaultValue;
        }

        public static DateTime StringToDateTime(string value, string format, DateTime defaultValue)
        {
            DateTime result;
            // The text must match format exactly and is read with the invariant culture.
            if (!string.IsNullOrEmpty(value) && DateTime.TryParseExact(value, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static DateTime ToDateTime(string value)
        {
            DateTime result;
            // Null or unparsable text gives DateTime.MinValue, which callers can test for.
            if (DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }
            return DateTime.MinValue;
        }

        public static decimal StringToDecimal(string value, decimal defaultValue)
        {
            decimal result;
            // Commas are taken as decimal points and the invariant culture is used, so "12,50" and
            // "12.50" both give 12.50.
            if (!string.IsNullOrEmpty(value) && decimal.TryParse(value.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return defaultValue;
        }

        public static int StringToInt(string value, int defaultValue)
        {
            int result;
            // Null, empty or non-integer text, including numbers beyond the int range, gives
            // defaultValue.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static long StringToLong(string value, long defaultValue)
        {
            long result;
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        /// <summary>
        /// Verzia z textu; pripadny nenumericky prefix sa vynecha. Null ak sa neda nacitat
        /// </summary>
        public static Version StringToVersion(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            int start = 0;
            // Skips every leading non-digit, so "v1.2.3" is parsed as "1.2.3"; text with no digit
            // leaves an empty string, which fails to parse and gives null.
            while (start < value.Length && !char.IsDigit(value[start]))
            {
                start++;
            }
            Version result;
            return Version.TryParse(value.Substring(start), out result) ? result : null;
        }
    }
}
