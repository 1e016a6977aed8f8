using System;

namespace BramelinDrv.WebClient
{
    /// <summary>
    /// Chyba pri praci so spravou eKasa (udaje, sadzby DPH, komunikacia)
    /// </summary>
    public class BramelinDrvWebClientException : Exception
    {
        public BramelinDrvWebClientException(string message) : base(message)
        {
        }

        public BramelinDrvWebClientException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
