/*
 * String dictionary that serialises to and from a single XML element, one attribute per entry.
 */
using System.Xml;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

[XmlRoot("dictionary")]
public class XmlStringDictionary : Dictionary<string, string>, IXmlSerializable
{
    public XmlStringDictionary()
    {
    }

    #region IXmlSerializable Members
    public System.Xml.Schema.XmlSchema GetSchema()
    {
        return null;
    }

    public void ReadXml(System.Xml.XmlReader reader)
    {
        // Each attribute becomes one entry; a key already present makes Add throw.
        for (int read = 0; read != reader.AttributeCount; ++read)
        {
            reader.MoveToNextAttribute();
            Add(reader.Name, reader.Value);
        }
        // Moves past the element so the caller's reader continues with the next node.
        reader.Read();
    }

    public void WriteXml(System.Xml.XmlWriter writer)
    {
        foreach (string name in Keys) writer.WriteAttributeString(name, this[name]);
    }
    #endregion
}
