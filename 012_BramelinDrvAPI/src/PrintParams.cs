using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Rodovou cestou je odvodená od triedy System.Collections.Generic.Dictionary&lt;string, string&gt; 
    /// s [Key] a [Value] = string kde [Key] je povinný neprázdny otvorený reťazec.
    /// Sémantikou použitia [Key] je špecifikácia atribútu, ktorý je potrebné použiť pri
    /// generovaní príslušného grafického výstupu.
    /// </summary>
    public class PrintParams : SerializableDictionary
    {
        public PrintParams()
        {
        }

        private void CheckKey(string key)
        {
            // The rule of the viewer's twin (validateKey): the key must hold a name (A-Z, '_', ':' then
            // A-Z, 0-9, '_', ':', '.'); the VAT breakdown's keys are paths ("//dajZmluvy12T14//oznZaklad/Zaklad_23.00"),
            // which ToXml encodes. An empty key fails; a null key throws from Regex.
            if (!Regex.IsMatch(key, "[a-zA-Z_:]([a-zA-Z0-9_:.])*"))
            {
                throw new Exception(@"The Key '" + key + @"' contains an invalid character. Only A-Z, 0-9, '_', ':' and '.' are allowed!");
            }
        }

        /// <summary>
        /// Returns how many pairs were added; a bad key stops midway, leaving earlier pairs added.
        /// </summary>
        public int Add(IDictionary<string, string> dic)
        {
            int i = 0;
            foreach (KeyValuePair<string, string> kvp in dic)
            {
                Add(kvp.Key, kvp.Value);
                ++i;
            }
            return i;
        }

        public void Add(string key, string value)
        {
            CheckKey(key);

            base.Add(key, value);
        }

        public PrintParams AddPrintParam(string key, string value)
        {
            Add(key, value);

            return this;
        }

        public void ToXml(XmlWriter xtw, string itemName)
        {
            // Nothing is written for an empty set, not even an empty element.
            if (Count > 0)
            {
                xtw.WriteStartElement(itemName);
                foreach (KeyValuePair<string, string> kvp in this)
                {
                    // Null values are skipped, so a key with null disappears from the XML.
                    if (kvp.Value != null)
                    {
                        // a key that is no XML name (the VAT breakdown's paths) travels encoded; the driver decodes it
                        xtw.WriteAttributeString(XmlConvert.EncodeLocalName(kvp.Key), kvp.Value);
                    }
                }
                xtw.WriteEndElement();
            }
        }

        internal BramelinDrv.PrintParams pu()
        {
            return GetBramelinDrvPrintParams();
        }

        internal BramelinDrv.PrintParams GetBramelinDrvPrintParams()
        {
            BramelinDrv.PrintParams printParams = new BramelinDrv.PrintParams();

            foreach (KeyValuePair<string, string> kvp in this)
            {
                printParams.Add(kvp.Key, kvp.Value);
            }

            return printParams;
        }

        /// <summary>
        /// Converted keys go through CheckKey again and may throw.
        /// </summary>
        internal static PrintParams GetPrintParams(BramelinDrv.PrintParams bramelinDrvPrintParams)
        {
            PrintParams printParams = new PrintParams();

            foreach (KeyValuePair<string, string> kvp in bramelinDrvPrintParams)
            {
                printParams.Add(kvp.Key, kvp.Value);
            }

            return printParams;
        }
    }
}
