using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU.Messages;
using BramelinDrvAPI.APIData;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Trieda, ktorá reprezentuje Vklad.
    /// </summary>
    [XmlRoot("Vklad")]
    public class VkladParams : RegisterReceiptRequest
    {
        /// <summary>
        /// Passes the same name as the REST action below.
        /// </summary>
        public VkladParams() : base("Vklad")
        {
        }

        /// <summary>
        /// Vráti, alebo nastaví sumu.
        /// </summary>
        public double Suma
        {
            // No own storage. The amount is held by the base class as a single-rate amount.
            get { return this.GetSumaVStupnejSadzbe(); }
            set { this.SetSumaVStupnejSadzbe(value); }
        }

        /// <summary>
        /// Vráti akciu.
        /// </summary>
        /// <returns>Akcia.</returns>
        public override string GetRestAction()
        {
            return "Vklad";
        }
    }
}
