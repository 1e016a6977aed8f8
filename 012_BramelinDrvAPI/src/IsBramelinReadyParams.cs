using System;

namespace BramelinDrvAPI {
    /// <summary>
    /// Defaults: the date is not changed, Datum is the current time, and Printer is string.Empty,
    /// which by the note below means the default Windows printer rather than no printing.
    /// </summary>
    public class IsBramelinReadyParams {
        public IsBramelinReadyParams() {
            ZmenitDatum = false;
            Datum = DateTime.Now;
            // The unit of this limit is not stated here; 4200 is the default when the caller does
            // not set one.
            MaxRozdielDatumov = 4200;
            Printer = string.Empty;
        }

        bool fZmenitDatum;

        public bool ZmenitDatum {
            get { return fZmenitDatum; }
            set { fZmenitDatum = value; }
        }

        int fMaxRozdielDatumov;

        public int MaxRozdielDatumov {
            get { return fMaxRozdielDatumov; }
            set { fMaxRozdielDatumov = value; }
        }

        DateTime fDatum;

        public DateTime Datum {
            get { return fDatum; }
            set { fDatum = value; }
        }

        /// <summary>
        /// Tato vlastnost je nepovinna a vnastavuje tlaciarm, na ktorej sa budu tlacit
        /// vypisy ako napriklad zostavy z denika, intervalove uzavierky atd..
        /// Ak je to nastavene na null, vypisy sa netlacia.
        /// 
        /// Ak je to nastavene na string.Empty, BRAMELIN pouzije standardnu Windowsovsku 
        /// tlaciaren
        /// </summary>
        public string Printer {
            get { return fPrinter; }
            set { fPrinter = value; }
        }
        string fPrinter;

    }
}
