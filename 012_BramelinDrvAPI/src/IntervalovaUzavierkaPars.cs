using Newtonsoft.Json;
using System;

namespace BramelinDrvAPI
{
    public class IntervalovaUzavierkaPars : IRestApiParams
    {
        DateTime fDatumOd;

        public DateTime DatumOd {
            get { return fDatumOd; }
            set { fDatumOd = value; }
        }

        DateTime fDatumDo;

        public DateTime DatumDo {
            get { return fDatumDo; }
            set { fDatumDo = value; }
        }
        /// <summary>
        /// CisloOd and CisloDo are internal, so only this assembly can narrow the number range.
        /// </summary>
        long fCisloOd;

        internal long CisloOd {
            get { return fCisloOd; }
            set { fCisloOd = value; }
        }
        long fCisloDo;

        internal long CisloDo {
            get { return fCisloDo; }
            set { fCisloDo = value; }
        }
        /// <summary>
        /// Defaults leave the number range open from long.MinValue to long.MaxValue, so no document
        /// number is excluded unless a caller narrows it. DatumDo is set to the current time, while
        /// DatumOd stays at DateTime.MinValue unless the caller sets it.
        /// </summary>
        /// <summary>
        /// Blok, za ktorým začína interval (posledná zapísaná uzávierka); bloky po ňom sa nečítajú.
        /// </summary>
        internal long PrsblKoniecIntUz {
            get { return CisloOd; }
        }

        /// <summary>
        /// Najnovší blok, ktorý interval ešte číta.
        /// </summary>
        internal long PsblKoniecIntUz {
            get { return CisloDo; }
        }

        internal void lr(long blok)
        {
            CisloOd = blok;
        }

        public IntervalovaUzavierkaPars()
        {
            CisloOd = long.MinValue;
            CisloDo = long.MaxValue;
            TlacVystup = TlacVystup.Nie;
            RozpisDph = false;
            DatumDo = DateTime.Now;
        }
        bool fRozpisDph;

        public bool RozpisDph {
            get { return fRozpisDph; }
            set { fRozpisDph = value; }
        }

        TlacVystup fTlacVystup;

        public TlacVystup TlacVystup {
            get { return fTlacVystup; }
            set { fTlacVystup = value; }
        }
        /// <summary>
        /// Serialized under the JSON name "printer" rather than the property name.
        /// </summary>
        string fPrinter;

        [JsonProperty("printer")]
        public string Printer {
            get { return fPrinter; }
            set { fPrinter = value; }
        }
        /// <summary>
        /// Relative REST path this request is sent to; the response is read as
        /// IntervalovaUzavierkaStatus.
        /// </summary>
        public string GetRestAction()
        {
            return "/query/intervalovauzavierka";
        }

        public Type GetResponseType()
        {
            return typeof(IntervalovaUzavierkaStatus);
        }
    }
}
