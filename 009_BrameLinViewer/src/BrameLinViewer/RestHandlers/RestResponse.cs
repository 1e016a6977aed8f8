/*
 * Holds a raw response string and turns it into an object of a requested class type through
 * SFunctions on each call.
 */
namespace BrameLinViewer.RestHandlers
{
    public class RestResponse
    {
        public RestResponse(string response)
        {
            this.ResponseData = response;
        }

        public string ResponseData { get; private set; }

        public T GetResponseObj<T>() where T : class
        {
            return SFunctions.GetObjectFromJson<T>(this.ResponseData);
        }
    }
}
