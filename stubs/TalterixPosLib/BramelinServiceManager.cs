// Stand-in for TalterixPosLib.Rest: the client of the vendor's remote job queue ("ServisUrl" in web.config).
// Requests for a register are fetched from <url>checkqueue and answers posted to <url>completed as JSON.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace TalterixPosLib.Rest
{
    public enum ERequestSide
    {
        Client,
        Server
    }

    public static class HttpMethods
    {
        public const string Get = "GET";
        public const string Post = "POST";
        public const string Delete = "DELETE";
    }

    public static class RestParamNames
    {
        public const string Action = "action";
        public const string ExtId = "extid";
        public const string DKP = "DKP:";
    }

    public static class ApiRemoteResults
    {
        public const string AlreadyRequested = "AlreadyRequested";
    }

    /// <summary>
    /// Client of the remote job queue: fetches the next request for this register and acknowledges its result.
    /// </summary>
    public class BramelinServiceManager
    {
        private readonly string url;
        private readonly string dkp;
        private readonly int timeout;
        private int idleTimeout;

        public class BramelinCheckQueueCompletedParams
        {
            public int StateCode { get; set; }
            public string Message { get; set; }
            public string PK { get; set; }
            public string Action { get; set; }
            public string Content { get; set; }
        }

        public class SetCompletedResult
        {
            public int StateCode { get; set; }
            public string Message { get; set; }
        }

        public BramelinServiceManager(string url, string dkp, int timeout)
        {
            this.url = url.EndsWith("/") ? url : url + "/";
            this.dkp = dkp;
            this.timeout = timeout;
        }

        public void SetIdleTimeout(int seconds)
        {
            idleTimeout = seconds;
        }

        public int GetRetryCount()
        {
            return 3;
        }

        public string GetNewPK()
        {
            return Guid.NewGuid().ToString("N");
        }

        public BramelinCheckQueueCompletedParams SetCheckRequest()
        {
            return SetCheckRequest(dkp);
        }

        public BramelinCheckQueueCompletedParams SetCheckRequest(string target)
        {
            try
            {
                string json = Post("checkqueue", JsonConvert.SerializeObject(new { dkp = target, idleTimeout = idleTimeout }));
                return JsonConvert.DeserializeObject<BramelinCheckQueueCompletedParams>(json);
            }
            catch (Exception ex)
            {
                return new BramelinCheckQueueCompletedParams() { StateCode = 999, Message = ex.Message };
            }
        }

        public SetCompletedResult SetCompleted(string pk, object result, string target)
        {
            try
            {
                string json = Post("completed", JsonConvert.SerializeObject(new { pk = pk, dkp = target, result = result }));
                return JsonConvert.DeserializeObject<SetCompletedResult>(json);
            }
            catch (Exception ex)
            {
                return new SetCompletedResult() { StateCode = 2, Message = ex.Message };
            }
        }

        private string Post(string action, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + action);
            request.Method = HttpMethods.Post;
            request.ContentType = "application/json; charset=UTF-8";
            if (timeout > 0)
            {
                request.Timeout = timeout;
            }
            byte[] data = Encoding.UTF8.GetBytes(body);
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
