/*
 * Sends one HTTP GET to a URL with a five-second timeout and measures how long the attempt took.
 * Reachability, a status or error text, and the elapsed time are returned in a CheckConnectResult
 * instead of an exception.
 */
using System;
using System.Diagnostics;
using System.Net;

namespace BramelinDrvAPI.Common
{
    /// <summary>
    /// Test dostupnosti služby na danej adrese (HTTP GET), s dĺžkou trvania.
    /// </summary>
    public static class CheckConnect
    {
        public static CheckConnectResult Test(string url)
        {
            CheckConnectResult result = new CheckConnectResult();
            // Started before the request is created, so the time includes URL parsing, connecting
            // and waiting for the response, whatever the outcome.
            Stopwatch stopwatch = Stopwatch.StartNew();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    result.Ok = true;
                    // The message is the numeric status followed by its description, such as "200
                    // OK".
                    result.Message = ((int)response.StatusCode).ToString() + " " + response.StatusDescription;
                }
            }
            catch (WebException ex)
            {
                // Odpoveď servera s chybovým kódom znamená, že server je dostupný.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                // A timeout or a failed name lookup leaves ex.Response null and Ok false. A 404 or
                // 500 carries a response and sets Ok true.
                result.Ok = response != null;
                result.Message = ex.Message;
            }
            catch (Exception ex)
            {
                // Other failures, such as a malformed or null URL, report Ok false with the
                // exception text.
                result.Ok = false;
                result.Message = ex.Message;
            }
            stopwatch.Stop();
            result.ElapsedMilliseconds = stopwatch.ElapsedMilliseconds;
            return result;
        }
    }

    /// <summary>
    /// Výsledok testu pripojenia.
    /// </summary>
    public class CheckConnectResult
    {
        public CheckConnectResult()
        {
            Message = string.Empty;
        }

        public bool Ok { get; set; }

        public long ElapsedMilliseconds { get; set; }

        public string Message { get; set; }
    }
}
