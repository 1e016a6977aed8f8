using System;

namespace BramelinDrvAPI
{
    /// <summary>
    /// The Bramelin DRV API base class for resend API Pars.
    /// </summary>
    public class BramelinDrvAPIOdosliNeodoslaneParams : IRestApiParams
    {
        private int mTimeout;

        public BramelinDrvAPIOdosliNeodoslaneParams()
        {
            // Default pause of 2000 between resends, used unless the caller sets another value.
            Timeout = 2000;
        }
        /// <summary>
        /// The timeout between each individual resend.
        /// </summary>
        public int Timeout { get => mTimeout; set => mTimeout = value; }

        public string GetRestAction()
        {
            return "ODOSLINEODOSLANE";
        }

        public Type GetResponseType()
        {
            // The response is an array with one send status for each resent receipt.
            return typeof(BramelinDrvAPISendStatus[]);
        }
    }
}
