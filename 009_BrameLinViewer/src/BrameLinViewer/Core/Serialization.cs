/*
 * Converts objects to and from XML text held in a string or a file, using XmlSerializer.
 * Serializing uses the object's runtime type, so a derived instance is written with its own
 * members. Deserializing builds the serializer from the requested type T and casts the result to
 * it.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;


namespace BrameLinViewer.Core
{
    public static class Serialization
    {
        public static string SerializeObjectToString<T>(T ToSerialize)
        {
            var result = string.Empty;
            // Calling GetType on a null argument throws before anything is written.
            var serializer = new XmlSerializer(ToSerialize.GetType());
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, ToSerialize);
                result = writer.ToString();
            }
            return result;
        }

        public static void SerializeObjectToFile<T>(T ToSerialize, string FileName)
        {
            var serializer = new XmlSerializer(ToSerialize.GetType());
            // FileMode.Create overwrites any existing file. A UTF8Encoding created with no
            // arguments writes no byte order mark.
            using (TextWriter writer = new StreamWriter(new FileStream(FileName, FileMode.Create), new UTF8Encoding()))
            {
                serializer.Serialize(writer, ToSerialize);
            }
        }

        public static T DeserializeStringToObject<T>(string Data)
            where T : class
        {
            T result = default(T);
            var deserializer = new XmlSerializer(typeof(T));
            using (TextReader textReader = new StringReader(Data))
            {
                result = (T)deserializer.Deserialize(textReader);
            }
            return result;
        }

        public static T DeserializeFileToObject<T>(string FileName)
            where T : class
        {
            T result = default(T);
            var deserializer = new XmlSerializer(typeof(T));
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8,
            // which matches what SerializeObjectToFile writes.
            using (StreamReader r = new StreamReader(FileName))
            {
                result = (T)deserializer.Deserialize(r);
            }
            return result;
        }

    }
}
