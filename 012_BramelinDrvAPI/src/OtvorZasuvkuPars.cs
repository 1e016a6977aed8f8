/*
 * Request for /command/otvorzasuvku whose response is read as OtvorZasuvkuStatus; the public Typ
 * field is its only payload.
 */
using System;
using Newtonsoft.Json;

namespace BramelinDrvAPI
{
    public class OtvorZasuvkuPars : IRestApiParams
    {
        public TypZasuvky Typ;
        public OtvorZasuvkuPars()
        {
        }
        public string GetRestAction()
        {
            return "/command/otvorzasuvku";
        }

        public Type GetResponseType()
        {
            return typeof(OtvorZasuvkuStatus);
        }
    }
}
