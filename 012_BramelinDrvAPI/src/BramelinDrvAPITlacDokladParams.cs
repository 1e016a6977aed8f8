/*
 * Request parameters for printing a receipt. The class inherits everything from the text-print
 * request, including the route and the "TlacTextu" XML root name, and adds only the
 * PokladnicnyDokladParams to print.
 */
using Talterix.BramelinDrvServer;
using Talterix.BramelinLib;
using Newtonsoft.Json;
using BramelinDrv.BramelinObject;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda pre tlac dokladu
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute("TlacTextu")]
    public class BramelinDrvAPITlacDokladParams: BramelinDrvAPITlacTextParams
    {
        private PokladnicnyDokladParams doklad;

        public BramelinDrvAPITlacDokladParams()
        {
        }

        public PokladnicnyDokladParams Doklad
        {
            get { return doklad; }
            set { doklad = value; }
        }


    }
}
