using System;
using System.Collections.Generic;
using System.Globalization;
using BramelinDrv.WebClient;

namespace BramelinDrv.Common
{
    /// <summary>
    /// Povolena sadzba DPH: identifikator (tlaci sa pri polozke), uroven a sadzba v %
    /// </summary>
    public class PolozkaSadzbyDPH
    {
        public PolozkaSadzbyDPH(string identifikator, string uroven, double sadzba)
        {
            Identifikator = identifikator;
            Uroven = uroven;
            Sadzba = sadzba;
        }

        public string Identifikator { get; private set; }
        public string Uroven { get; private set; }
        public double Sadzba { get; private set; }
    }

    /// <summary>
    /// Povolene sadzby DPH podla datumu (zmena sadzieb 1. 1. 2025) a urovne DPH
    /// (H = zakladna, D1/D2 = znizene, B = oslobodene, OBAL/INE_MIMO_DPH = mimo DPH; ako ich cita BramelinDrvAPI).
    /// Volajuci moze nastavit vlastne sadzby pod klucom (Settings.PovoleneSadzbyDPH).
    /// </summary>
    public static class BramelinDrvPovoleneSadzbyDPH
    {
        private static readonly DateTime datumZmenyDPH = new DateTime(2025, 1, 1);
        private static Dictionary<string, List<PolozkaSadzbyDPH>> vlastneSadzby;

        private static readonly PolozkaSadzbyDPH[] sadzbyDo2024 = new PolozkaSadzbyDPH[]
        {
            new PolozkaSadzbyDPH("A", "H", 20),
            new PolozkaSadzbyDPH("B", "D1", 10),
            new PolozkaSadzbyDPH("C", "D2", 5),
            new PolozkaSadzbyDPH("D", "B", 0),
            new PolozkaSadzbyDPH("E", "OBAL", 0),
            new PolozkaSadzbyDPH("F", "INE_MIMO_DPH", 0)
        };

        private static readonly PolozkaSadzbyDPH[] sadzbyOd2025 = new PolozkaSadzbyDPH[]
        {
            new PolozkaSadzbyDPH("A", "H", 23),
            new PolozkaSadzbyDPH("B", "D1", 19),
            new PolozkaSadzbyDPH("C", "D2", 5),
            new PolozkaSadzbyDPH("D", "B", 0),
            new PolozkaSadzbyDPH("E", "OBAL", 0),
            new PolozkaSadzbyDPH("F", "INE_MIMO_DPH", 0)
        };

        internal static void NastavVlastneSadzby(Dictionary<string, List<PolozkaSadzbyDPH>> sadzby)
        {
            vlastneSadzby = sadzby;
        }

        public static DateTime GetDatumZmenyDPH()
        {
            return datumZmenyDPH;
        }

        /// <summary>
        /// Povolene sadzby k datumu; kluc vyberie vlastnu sadu sadzieb (prazdny = zakonne sadzby)
        /// </summary>
        public static IEnumerable<PolozkaSadzbyDPH> GetPovoleneSadzby(DateTime datum, string kluc)
        {
            List<PolozkaSadzbyDPH> vlastne;
            if (!string.IsNullOrEmpty(kluc) && vlastneSadzby != null && vlastneSadzby.TryGetValue(kluc, out vlastne))
                return vlastne;
            return datum < datumZmenyDPH ? sadzbyDo2024 : sadzbyOd2025;
        }

        /// <summary>
        /// Identifikator sadzby pre uroven a sadzbu; nepovolena sadzba vrati prazdny retazec
        /// </summary>
        public static string GetIdentifikator(DateTime datum, string uroven, double sadzba)
        {
            foreach (PolozkaSadzbyDPH p in GetPovoleneSadzby(datum, string.Empty))
            {
                if (p.Uroven == uroven && p.Sadzba == sadzba)
                    return p.Identifikator;
            }
            return string.Empty;
        }

        /// <summary>
        /// Uroven DPH pre sadzbu (prva povolena uroven s touto sadzbou)
        /// </summary>
        public static string GetUrovenS(DateTime datum, double sadzba)
        {
            foreach (PolozkaSadzbyDPH p in GetPovoleneSadzby(datum, string.Empty))
            {
                if (p.Sadzba == sadzba)
                    return p.Uroven;
            }
            throw new BramelinDrvWebClientException(string.Format(CultureInfo.InvariantCulture, "Sadzba DPH {0} % nie je k {1:d} povolená.", sadzba, datum));
        }

        /// <summary>
        /// Overi, ze sadzba je pre uroven k datumu povolena; inak vyhodi BramelinDrvWebClientException
        /// </summary>
        public static void JeValidnaSadzaPreUroven(DateTime datum, double sadzba, string uroven, string kluc)
        {
            foreach (PolozkaSadzbyDPH p in GetPovoleneSadzby(datum, kluc))
            {
                if (p.Uroven == uroven && p.Sadzba == sadzba)
                    return;
            }
            throw new BramelinDrvWebClientException(string.Format(CultureInfo.InvariantCulture, "Sadzba DPH {0} % nie je pre úroveň {1} k {2:d} povolená.", sadzba, uroven, datum));
        }
    }
}
