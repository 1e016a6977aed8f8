/*
 * Holds print parameters as string pairs whose names pass a pattern check before entry. It
 * converts them to the driver's own PrintParams and back, and writes them as attributes of one XML
 * element. Every insert goes through Add(string, string), so building from a dictionary or from
 * driver parameters also checks each name.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace BramelinDrvAPI
{
    using Param = KeyValuePair<String, String>;

    public class PrintParams : SerializableDictionary
    {
        private void validateKey(string key)
        {

            // The pattern has no anchors, so IsMatch succeeds when any character is a letter,
            // underscore or colon: "1a" passes, while "123" or an empty name throws.
            if (!Regex.IsMatch(key, "[a-zA-Z_:]([a-zA-Z0-9_:.])*"))
                throw new Exception(string.Format("Nepodporované meno tlačového parametru '{0}'", key));

        }

        /// <summary>
        /// Returns how many pairs were added; a duplicate name throws from the base Add partway,
        /// leaving earlier pairs in place.
        /// </summary>
        public int Add(IDictionary<String, String> dic)
        {
            int c = 0;
            foreach (Param p in dic)
            {
                Add(p.Key, p.Value);
                c++;
            }
            return c;
        }

        public void Add(string key, string value)
        {
            validateKey(key);
            base.Add(key, value);
        }

        public PrintParams AddPrintParam(string key, string value)
        {
            Add(key, value);
            return this;
        }

        public void ToXml(XmlWriter xtw, string itemName)
        {
            // An empty set writes no element at all, and pairs with a null value are skipped.
            if (this.Count == 0) return;

            xtw.WriteStartElement(itemName);
            foreach (var prm in this)
            {
                if (prm.Value != null)
                    xtw.WriteAttributeString(prm.Key, prm.Value);
            }
            xtw.WriteEndElement();
        }

        internal BramelinDrv.PrintParams ToDriverParams()
        {
            BramelinDrv.PrintParams result = new BramelinDrv.PrintParams();

            foreach (var prm in this)
                ((Dictionary<string, string>)result).Add(prm.Key, prm.Value);

            return result;

        }

        /// <summary>
        /// Goes through this class's Add, so a driver name failing the pattern check throws here.
        /// </summary>
        internal static BramelinDrvAPI.PrintParams CreatePrintParams(BramelinDrv.PrintParams prms)
        {
            PrintParams result = new PrintParams();

            foreach (var prm in (Dictionary<string, string>)prms)
                result.Add(prm.Key, prm.Value);

            return result;

        }
    }
}
