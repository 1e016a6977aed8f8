using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace BramelinDrv.Print
{
    /// <summary>
    /// Doplnenie premennych do sablony: {NAZOV} nahradi hodnotou, blok {#ZOZNAM}...{/ZOZNAM}
    /// sa zopakuje pre kazdy riadok zoznamu. Riadok, ktoreho prvu premennu volajuci neodovzdal, sa vynecha
    /// (doklad bez textov pokladnicneho programu sa vytlaci ako predtym); dalsie nezname premenne ostanu prazdne.
    /// </summary>
    internal static class TemplateRenderer
    {
        private static readonly Regex blockRegex = new Regex(@"\{#([A-Za-z0-9_]+)\}(.*?)\{/\1\}", RegexOptions.Singleline);
        private static readonly Regex varRegex = new Regex(@"\{([A-Za-z0-9_]+)\}");
        private static readonly Regex lineRegex = new Regex(@"^[^\n{]*\{([A-Za-z0-9_]+)\}[^\n]*(\n|$)", RegexOptions.Multiline);

        internal static string Render(string template, IDictionary<string, string> values, IDictionary<string, List<Dictionary<string, string>>> lists, bool html)
        {
            string text = blockRegex.Replace(template, m =>
            {
                List<Dictionary<string, string>> rows;
                if (lists == null || !lists.TryGetValue(m.Groups[1].Value, out rows))
                    return string.Empty;
                StringBuilder sb = new StringBuilder();
                foreach (Dictionary<string, string> row in rows)
                    sb.Append(Replace(m.Groups[2].Value, row, values, html));
                return sb.ToString();
            });
            text = lineRegex.Replace(text, line => values.ContainsKey(line.Groups[1].Value) ? line.Value : string.Empty);
            return Replace(text, values, null, html);
        }

        private static string Replace(string text, IDictionary<string, string> first, IDictionary<string, string> second, bool html)
        {
            return varRegex.Replace(text, m =>
            {
                string value;
                if (!first.TryGetValue(m.Groups[1].Value, out value) && (second == null || !second.TryGetValue(m.Groups[1].Value, out value)))
                    value = string.Empty;
                return html ? Encode(value ?? string.Empty) : value;
            });
        }

        /// <summary>
        /// Znaky s vyznamom v HTML (stranka je v UTF-8, ostatne znaky ostavaju)
        /// </summary>
        internal static string Encode(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Textovy vystup zabaleny do HTML stranky
        /// </summary>
        internal static string TextToHtml(string text)
        {
            return "<html><head><meta charset=\"utf-8\"/></head><body><pre>" + Encode(text) + "</pre></body></html>";
        }
    }
}
