using Talterix.BramelinDrvServer;
using Newtonsoft.Json;
using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda pre kopiu zmenovej uzavierky
    /// </summary>
    public class BramelinKopiaZmenovejUzavierkyParams : IRestApiParams
    {
        public BramelinKopiaZmenovejUzavierkyParams()
        {
        }

        private TlacVystup tlacVystup;

        public TlacVystup TlacVystup
        {
            get { return tlacVystup; }
            set { tlacVystup = value; }
        }

        private string printer;

        [JsonProperty("printer")]
        public string Printer
        {
            get { return printer; }
            set { printer = value; }
        }

        /// <summary>
        /// Names the block to copy. It is passed through without any checks here.
        /// </summary>
        private string uniqueBlockIdentifier;

        public string UniqueBlockIdentifier
        {
            get { return uniqueBlockIdentifier; }
            set { uniqueBlockIdentifier = value; }
        }

        /// <summary>
        /// Serves as the end date for the copy. The default DateTime.MinValue is sent if a caller
        /// never sets it.
        /// </summary>
        private DateTime datumPo;

        /// <summary>
        /// Dátum do kedy
        /// </summary>
        public DateTime DatumPo
        {
            get { return datumPo; }
            set { datumPo = value; }
        }

        private bool rekapitulaciaND;
        /// <summary>
        /// Vytlacit rekapitulaciu nemeniych dokladov
        /// </summary>
        public bool RekapitulaciaND
        {
            get { return rekapitulaciaND; }
            set { rekapitulaciaND = value; }
        }

        public string GetRestAction()
        {
            // The route for printing a copy of the shift closing; the reply is read as a
            // BramelinZmenovaUzavierkaStatus.
            return "chdu/print/kopiazmenovejuzavierky";
        }

        public Type GetResponseType()
        {
            return typeof(BramelinZmenovaUzavierkaStatus);
        }
    }
}
