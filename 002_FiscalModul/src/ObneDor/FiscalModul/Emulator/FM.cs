/*
 * Declares an internal class that holds only a private version number and version date constant.
 */
using System.Xml.Serialization;
using BramelinDrvAPI;

namespace ObneDor.FiscalModul.Emulator
{
    internal class FM
    {
        private const string VerziaFM = "1.00.01";
        private const string VerziaFMDatum = "06.03.2023";
    }
}
