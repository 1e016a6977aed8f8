/*
 * Status type whose internal constructor copies OK, ErrorCode and Message from a
 * BramelinDrvResult.
 */
namespace BramelinDrvAPI
{
    public class OtvorZasuvkuStatus : BramelinStatus
    {

        public OtvorZasuvkuStatus() { }
        internal OtvorZasuvkuStatus(BramelinDrv.BramelinDrvResult result) {
            OK = result.OK;
            ErrorCode = result.ErrorCode;
            Message = result.Message;
        }
    }
}
