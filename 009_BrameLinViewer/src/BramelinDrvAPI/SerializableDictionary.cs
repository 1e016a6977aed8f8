/*
 * Stores string pairs as the attributes of one XML element, so XmlSerializer reads and writes a
 * flat dictionary without child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace BramelinDrvAPI
{
    [XmlRoot("dictionary")]
    public class SerializableDictionary : Dictionary<string, string>, IXmlSerializable
    {

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            for (int i = 0; i != reader.AttributeCount; ++i)
            {
                reader.MoveToNextAttribute();
                Add(reader.Name, reader.Value);
            }
            // After the attributes are read, Read moves the reader past this element so the caller
            // continues with the next node.
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (string key in Keys)
            {
                writer.WriteAttributeString(key, this[key]);
            }
        }
    }

}
