/*
 * Defines the request for API/StornoPlatby.ashx, which names the transaction by id, amount and
 * variable symbol and carries a duplicate-check flag and print settings. XmlSerializer names its
 * root element StornoPlatby instead of the class name. Two Newtonsoft.Json attributes shape the
 * JSON form.
 */
using System;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.Tran;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Request for API/StornoPlatby.ashx. The response is read as BramelinPosTerminalStatus, not a
    /// status type of its own.
    /// </summary>
    [XmlRoot("StornoPlatby")]
    public class BramelinStornoPlatbyParams : IRestApiParams
    {
        private string idTransakcie;
        private decimal suma;
        private string varSymbol;
        private string idStornoTransakcie;
        private bool overujDuplicitu;
        private TlacVystup tlacVystup;
        private string printer;
        private PrintParams printParams;
       
        /// <summary>
        /// Nothing is initialised here, so OverujDuplicitu starts false, Suma starts at 0 and the
        /// strings start null.
        /// </summary>
        public BramelinStornoPlatbyParams()
        {
        }
                
        public string IdTransakcie { get => idTransakcie; set => idTransakcie = value; }        
        public decimal Suma { get => suma; set => suma = value; }        
        public string VarSymbol { get => varSymbol; set => varSymbol = value; }
        public string IdStornoTransakcie { get => idStornoTransakcie; set => idStornoTransakcie = value; }
        public bool OverujDuplicitu { get => overujDuplicitu; set => overujDuplicitu = value; }
        /// <summary>
        /// StringEnumConverter makes Newtonsoft.Json write TlacVystup by its enum name instead of
        /// its number, unlike the offline-receipt query.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public TlacVystup TlacVystup { get => tlacVystup; set => tlacVystup = value; }
        /// <summary>
        /// Written as printer in JSON, matching the offline-receipt query.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("printer")]
        public string Printer { get => printer; set => printer = value; }
        public PrintParams PrintParams { get => printParams; set => printParams = value; }

        public string GetRestAction() => "API/StornoPlatby.ashx";
        public Type GetResponseType() => typeof(BramelinPosTerminalStatus);        
    }
}
