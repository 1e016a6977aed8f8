#if !COMPACT_FRAMEWORK
using System;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje požiadavok na tlač zmenovej uzávierky.
    /// </summary>
    public class BramelinZmenovaUzavierkaParams : IRestApiParams
    {
        /// <summary>
        /// Vráti, alebo nastaví, typ tlače
        /// </summary>
        public TlacVystup TlacVystup { get; set; }
        /// <summary>
        /// Vráti alebo nastaví názov tlačiarne pre tlač (alebo Null pre hlavnú).
        /// </summary>
        [JsonProperty("printer")]
        public string Printer { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, či sa má vytlačiť výpis po jednotlivých sadzbách.
        /// </summary>
        public bool RozpisDph { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, či sa má rekapitulácia v záznamoch nedoručených dokladov.
        /// </summary>
        public bool RekapitulaciaND { get; set; }
        /// <summary>
        /// Vráti, alebo nastaví, či sa tlačí predbežná uzávierka.
        /// </summary>
        public bool Predbezna { get; set; }

        /// <summary>
        /// Vytvorí novú inštanciu parametrov požiadavku na tlač zmenovej uzávierky.
        /// </summary>
        public BramelinZmenovaUzavierkaParams()
        {
            this.RozpisDph = true;
            this.RekapitulaciaND = true;
        }
        
        public string GetRestAction() { return "TlacZmenovejUzavierky"; }
        public Type GetResponseType() { return typeof(BramelinZmenovaUzavierkaStatus); }
    }
}
#endif
