/*
 * Describes one tender-exchange request: the payment type to take from, the one to put into, the
 * amount, a reason and print output, with GetRestAction and GetResponseType naming the REST action
 * and the reply type.
 */
using System;
using BramelinDrv;
using BramelinDrvAPI.APIData;
using BramelinDrv.CHDU.Messages;
using BramelinDrv.CHDU;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje parametre zámeny platidla.
    /// </summary>
    public class BramelinZamenaPlatidlaParams : IRestApiParams
    {
        /// <summary>
        /// Defaults give P1 as both source and target, a zero amount and an empty rather than null
        /// reason.
        /// </summary>
        public BramelinZamenaPlatidlaParams()
        {
            ZobratZ = TypPlatidla.P1;
            VlozitDo = TypPlatidla.P1;
            Hodnota = 0;
            Dovod = string.Empty;
        }

        public TypPlatidla ZobratZ { get; set; }
        public TypPlatidla VlozitDo { get; set; }
        public decimal Hodnota { get; set; }
        public string Dovod { get; set; }
        /// <summary>
        /// Not set in the constructor, so it stays Nie (0) and nothing prints unless a caller sets
        /// it.
        /// </summary>
        public TlacVystup TlacVystup { get; set; }
        /// <summary>
        /// Vráti alebo nastaví názov tlačiarne pre tlač (alebo Null pre hlavnú).
        /// </summary>
        [JsonProperty("printer")]
        public string Printer { get; set; }

        public string GetRestAction() { return "ZamenaPlatidla"; }
        public Type GetResponseType() { return typeof(BramelinZamenaPlatidlaStatus); }
    }
}
