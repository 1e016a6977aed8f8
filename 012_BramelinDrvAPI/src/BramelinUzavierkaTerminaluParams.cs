#if !COMPACT_FRAMEWORK
using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje parametre na vytlačenie uzávierky terminálu z platby kartou.
    /// </summary>
    [XmlRoot("TerminalovaUzavierka")]
    public class BramelinUzavierkaTerminaluParams : IRestApiParams
    {
        /// <summary>
        /// Vráti, alebo nastaví identifikátor transakcie.
        /// </summary>
        public string IdTransakcie { get; set; }
        /// <summary>
        /// Vráti alebo nastaví, kam sa vytlačí HTML kód transakcie, ak je príznak TlacAjHTML zapnutý.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TlacVystup TlacVystup { get; set; }
        /// <summary>
        /// Vráti alebo nastaví názov tlačiarne pre tlač (alebo Null pre hlavnú).
        /// </summary>
        [JsonProperty("printer")]
        public string Printer { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, či sa vytvorí predbežná uzávierka.
        /// </summary>
        public bool Predbezna { get; set; }

        /// <summary>
        /// Vráti, alebo nastaví parametre tlače.
        /// </summary>
        public PrintParams PrintParams { get; set; }

        public string GetRestAction() { return "UzavierkaTerminalu"; }
        public Type GetResponseType() { return typeof(BramelinPosTerminalStatus); }
    }
}
#endif
