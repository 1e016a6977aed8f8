#if !COMPACT_FRAMEWORK
using System;
using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Parametre pre tlač neodoslaných správ.
    /// </summary>
    public class TlacNeodoslaneSpravyPars : IRestApiParams
    {
        /// <summary>
        /// Vytvorí nové parametre pre tlač neodoslaných správ.
        /// </summary>
        public TlacNeodoslaneSpravyPars()
        {
            this.DatumOd = DateTime.MinValue;
            this.DatumDo = DateTime.MaxValue;
        }

        /// <summary>
        /// Vráti alebo nastaví názov tlačiarne pre tlač (alebo Null pre hlavnú).
        /// </summary>
        [JsonProperty("printer")]
        public string Printer { get; set; }

        /// <summary>
        /// Vráti alebo nastaví začiatok intervalu.
        /// </summary>
        public DateTime DatumOd { get; set; }
        /// <summary>
        /// Vráti alebo nastaví koniec intervalu.
        /// </summary>
        public DateTime DatumDo { get; set; }

        public string GetRestAction() { return "TlacNeodoslaneSpravy"; }
        public Type GetResponseType() { return typeof(void); }
    }
}
#endif
