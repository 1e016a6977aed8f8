#if !COMPACT_FRAMEWORK
using System;
using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje požiadavok na tlač uzávierky.
    /// </summary>
    public class TlacUzavierkyPars : IRestApiParams
    {
        /// <summary>
        /// Vytvorí novú inštanciu triedy TlacUzavierkyPars.
        /// </summary>
        public TlacUzavierkyPars()
        {
        }

        /// <summary>
        /// Vráti, alebo nastaví dátum za ktorý je požadovaná uzávierka.
        /// </summary>
        public DateTime Datum { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví či vytlačiť poslednú uzávierku za deň.
        /// </summary>
        public bool VytlacPoslednu { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, typ tlače
        /// </summary>
        public TlacVystup TlacVystup { get; set; }
        /// <summary>
        /// Vráti alebo nastaví názov tlačiarne pre tlač (alebo Null pre hlavnú).
        /// </summary>
        [JsonProperty("printer")]
        public string Printer { get; set; }

        /// <inheritdoc />
        public string GetRestAction() { return "TlacUzavierky"; }
        /// <inheritdoc />
        public Type GetResponseType() { return typeof(TlacUzavierkyStatus); }
    }
}
#endif
