/*
 * Sends one JSON action to a remote HTTP endpoint and returns either the response body or the
 * exception. GetAuthorizationString builds the Basic credential that callers pass into SendData.
 * GetBID adds a header naming the machine, the entry assembly and its version. The endpoint comes
 * from the DradenoUrl app setting, with a built-in fallback address when that key is absent.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Principal;

namespace BrameLinViewer.Dradeno
{
    /// <summary>
    /// Result of SendData: on success Response holds the body and Exception is null; on failure it
    /// is the other way round.
    /// </summary>
    public class RalnerelResponseData
    {
        public string Response;
        public Exception Exception;
    }

    static class DradenoInterface
    {   
        /// <summary>
        /// Joins name and password with a colon and Base64-encodes the UTF-8 bytes; for example,
        /// name "a" and password "b" give "a:b" and then "YTpi".
        /// </summary>
        internal static string GetAuthorizationString(string name, string password)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(name + ":" + password));
        }
        static string GetBID()
        {
            // The fields are separated by '!'; a null version adds nothing after the last '!'.
            return Environment.MachineName + "!" + System.Reflection.Assembly.GetEntryAssembly().GetName().Name + "!" + System.Reflection.Assembly.GetEntryAssembly().GetName().Version?.ToString();
        }
        internal static RalnerelResponseData SendData(string authorizationString, string action, string data)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["DradenoUrl"] ?? "https://bos.service.example/bos.ashx");
            request.ContentType = "application/json; charset=utf-8";
            request.Accept = "application/json";
            request.MediaType = "application/json";
            request.Method = "POST";
            request.Headers.Add("Auth-Method", "B");
            request.Headers.Add("Authorization", string.Format("Basic {0}", authorizationString));
            request.Headers.Add("BID", GetBID());
            request.Headers.Add("Action", action);

            HttpWebResponse response = null;
            try
            {
                // Errors while writing the body, getting the response or reading it are caught
                // below and returned, not thrown; request setup above the try is outside that
                // catch.
                byte[] byteArray = Encoding.UTF8.GetBytes(data);
                using (var writer = request.GetRequestStream())
                {
                    writer.Write(byteArray, 0, byteArray.Length);
                }

                response = (HttpWebResponse)request.GetResponse();

                string result = string.Empty;
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    result = sr.ReadToEnd();
                }

                return new RalnerelResponseData { Response = result, Exception = null };
            }
            catch(Exception ex)
            {
                // The error's response holds its pooled connection until it is closed.
                (ex as WebException)?.Response?.Close();
                return new RalnerelResponseData { Response = null, Exception = ex };
            }
            finally
            {
                // The response is closed on every path, a failed read of the body included.
                response?.Close();
            }
        }
    }
}
