/*
 * Read-only view of a licence reply. Each property reads a named value from the BosSetDataResponse
 * held by the base class. Nothing is copied at construction, and each read goes back to that
 * response.
 */
using Talterix;
using static Talterix.BosConnector;
using System;

namespace BramelinDrvAPI
{
    public class BramelinDrvLicencia : BosSiteResponse
    {
        public BramelinDrvLicencia(BosSetDataResponse response) : base(response)
        {
        }

        /// <summary>
        /// Identfikátor licencie
        /// </summary>
        public String LicenciaId
        {
            get { return bosResponse.GetValue("Licencia"); }
        }

        /// <summary>
        /// Stav licencie L-Licencia E-Expiracia
        /// </summary>
        public String Status
        {
            get{ return bosResponse.GetValue("Status"); }
        }

        /// <summary>
        /// Dátum aktivácie licencie
        /// </summary>
        public DateTime DatumAktivacie
        {
            // The value is parsed to a DateTime by GetValueDT on every read.
            get{ return bosResponse.GetValueDT("DatumAktivacie"); }
        }
    }
}
