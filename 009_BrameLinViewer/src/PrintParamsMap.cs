/*
 * Holds print-function parameters as string pairs whose keys must start with a letter and contain
 * only letters and digits. Every add path except ToPrintParams goes through AddValidated. The map
 * converts to and from BramelinDrv.PrintParams and can write itself as one XML element with an
 * attribute per entry.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

public sealed class PrintParamsMap : XmlStringDictionary {
    public PrintParamsMap() {
    }

    private void ValidateName(string value) {
        // "width2" passes; "2width", "font-size" and the empty string throw.
        if (!Regex.IsMatch(value, @"^(?:[a-zA-Z][a-zA-Z0-9]*)$")) {
            throw new System.Exception("PrintFunction Parameter '" + value + "' enthält am Wortanfang nicht gültige Zeichen");
        }
    }

    /// <summary>
    /// Returns the number of pairs added. On the first invalid key it throws, and pairs added
    /// before that stay in the map.
    /// </summary>
    public int AddAll(System.Collections.Generic.IDictionary<string, string> dictionary) {
        int i = 0;

        foreach (System.Collections.Generic.KeyValuePair<string, string> pair in dictionary) {
            this.AddValidated(pair.Key, pair.Value);
            i++;
        }

        return i;
    }

    public void AddValidated(string key, string value) {
        this.ValidateName(key);
        Add(key, value);
    }

    /// <summary>
    /// Returns the same instance so that calls can be chained.
    /// </summary>
    public PrintParamsMap WithEntry(string key, string value) {
        this.AddValidated(key, value);
        return this;
    }

    public void WriteXml2(XmlWriter writer, string localname) {
        // An empty map writes nothing at all, not even an empty element, and entries with null
        // values are left out.
        if (this.Count > 0) {
            writer.WriteStartElement(localname);

            foreach (System.Collections.Generic.KeyValuePair<string, string> pair in this) {
                if (pair.Value != null) {
                    writer.WriteAttributeString(pair.Key, pair.Value);
                }
            }

            writer.WriteEndElement();
        }
    }

    internal BramelinDrv.PrintParams ToPrintParams() {
        BramelinDrv.PrintParams arg = new BramelinDrv.PrintParams();

        foreach (System.Collections.Generic.KeyValuePair<string, string> pair in this) {
            // Copies the pairs without checking the names again.
            arg.Add(pair.Key, pair.Value);
        }

        return arg;
    }

    internal static PrintParamsMap FromPrintParams(BramelinDrv.PrintParams arg) {
        PrintParamsMap arg2 = new PrintParamsMap();

        foreach (System.Collections.Generic.KeyValuePair<string, string> pair in arg) {
            // Names coming from PrintParams are validated, so an invalid name throws and no map is
            // returned.
            arg2.AddValidated(pair.Key, pair.Value);
        }

        return arg2;
    }
}
