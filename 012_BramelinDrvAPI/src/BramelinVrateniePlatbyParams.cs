using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje parametre na vrátenie platby z platobného terminálu.
    /// </summary>
    [XmlRoot("VrateniePlatby")]
    public class BramelinVrateniePlatbyParams : IRestApiParams
    {
        /// <summary>
        /// Vráti, alebo nastaví, identifikátor transakcie.
        /// </summary>
        public string IdTransakcie { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, sumu, ktorá sa má vrátiť.
        /// </summary>
        public decimal Suma { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví variabilný symbol pôvodnej platby.
        /// </summary>
        public string VarSymbol { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, či sa má skontrolovať duplicita.
        /// </summary>
        public bool OverujDuplicitu { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví ako sa má vytlačiť HTML.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public TlacVystup TlacVystup { get; set; }
        /// <summary>
        /// Vráti alebo nastaví názov tlačiarne pre tlač (alebo Null pre hlavnú).
        /// </summary>
        [JsonProperty("printer")]
        public string Printer { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví parametre tlače.
        /// </summary>
        public PrintParams PrintParams { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, či sa tlačí len neúspešná transakcia.
        /// </summary>
        public bool TlacIbaNeuspesne { get; set; }

        /// <summary>
        /// This action name is not the class name; the string is what the request is sent as, so
        /// renaming either side alone breaks the call.
        /// </summary>
        public string GetRestAction() { return "VratenieKartovejPlatby"; }
        /// <summary>
        /// A refund reports back in the same status type as the card-terminal closing, so both
        /// results are read the same way.
        /// </summary>
        public Type GetResponseType() { return typeof(BramelinPosTerminalStatus); }

    }
}
