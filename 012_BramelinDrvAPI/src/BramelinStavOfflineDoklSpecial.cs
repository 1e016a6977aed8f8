/*
 * Defines the query for API/StavOfflineDokladov.ashx, which takes a date range, a print output and
 * a printer. It also defines the result, which carries the NeprihlaseneDoklady array, a count and
 * an HTML string on top of the BramelinStatus fields.
 */
using System;
using System.Xml.Serialization;
using BramelinDrv;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Request for API/StavOfflineDokladov.ashx; the response is read as
    /// BramelinStavOfflineDoklStatus.
    /// </summary>
    public class BramelinStavOfflineDoklParams : IRestApiParams
    {
        private DateTime datumOd;
        private DateTime datumDo;
        private TlacVystup tlacVystup;
        private string printer;

        public BramelinStavOfflineDoklParams()
        {
            // DatumDo defaults to the local time at construction, while DatumOd stays
            // default(DateTime) unless it is set.
            this.DatumDo = DateTime.Now;
        }

        public DateTime DatumOd { get => datumOd; set => datumOd = value; }
        public DateTime DatumDo { get => datumDo; set => datumDo = value; }        
        public TlacVystup TlacVystup { get => tlacVystup; set => tlacVystup = value; }
        /// <summary>
        /// Newtonsoft.Json writes this property under the name printer. TlacVystup in this class
        /// has no StringEnumConverter, so by Newtonsoft's default it is written as a number.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("printer")]
        public string Printer { get => printer; set => printer = value; }

        public string GetRestAction() => "API/StavOfflineDokladov.ashx";
        public Type GetResponseType() => typeof(BramelinStavOfflineDoklStatus);
    }

    public class BramelinStavOfflineDoklStatus : BramelinStatus
    {
        private BramelinDokladInfo[] neprihlaseneDoklady;
        private int pocetAktualneNeprihlasenych;
        private string hTML;

        public BramelinStavOfflineDoklStatus()
        {
        }

        /// <summary>
        /// A failure built from an exception leaves NeprihlaseneDoklady null and the count at 0.
        /// </summary>
        internal BramelinStavOfflineDoklStatus(Exception ex) : base(ex)
        {
        }

        public BramelinDokladInfo[] NeprihlaseneDoklady { get => neprihlaseneDoklady; set => neprihlaseneDoklady = value; }
        public int PocetAktualneNeprihlasenych { get => pocetAktualneNeprihlasenych; set => pocetAktualneNeprihlasenych = value; }
        public string HTML { get => hTML; set => hTML = value; }
    }
}
