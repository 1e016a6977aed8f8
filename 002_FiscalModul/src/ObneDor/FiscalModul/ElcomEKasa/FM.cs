/*
 * Declares an internal class holding only a private version string and version date.
 */
using System.Xml.Serialization;

namespace ObneDor.FiscalModul.ElcomEKasa
{
    internal class FM
    {
        private const string VerziaFM = "1.05.22";
        private const string VerziaFMDatum = "30.12.2024";
    }
}
