/*
 * Posts a JSON payload to an address looked up from StringResources and returns either the
 * response body or the caught exception in an ErrorReport. Both posting methods build the same
 * request: an Authorization header of "Basic", a looked-up header carrying the formatted token, a
 * nonce header, and a user agent. Each installs a certificate-validation callback only if none is
 * set. PostWithProtocolRestore also changes the process-wide SecurityProtocol for the call and
 * restores it in finally.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Text;

internal static class HttpTransport
{
    /// <summary>
    /// The two values are joined with a colon and the UTF-8 bytes are Base64-encoded. For example,
    /// "a" and "b" become "a:b", which encodes to "YTpi".
    /// </summary>
    internal static string EncodeCredentials(string userId, string systemId)
    {
        return Convert.ToBase64String(System.Text.ASCIIEncoding.UTF8.GetBytes($"{userId}:{systemId}"));
    }

    private static string GetUserAgent()
    {
        // The user agent is machine name, entry assembly name and version, separated by colons. A
        // null Version leaves the last segment empty.
        return System.Environment.MachineName + ":"
            + System.Reflection.Assembly.GetEntryAssembly().GetName().Name + ":"
            + System.Reflection.Assembly.GetEntryAssembly().GetName().Version?.ToString();
    }

    internal static ErrorReport PostWithProtocolRestore(string token, string nonce, string payload)
    {
        // The process-wide setting is saved so that the finally block can restore it even when the
        // request fails or throws.
        var oldProtocol = System.Net.ServicePointManager.SecurityProtocol;
        try
        {
            // Two numeric protocol values are combined with Tls. ServicePointManager is global, so
            // other requests made during this call see the same setting.
            System.Net.ServicePointManager.SecurityProtocol = (SecurityProtocolType)3072 | (SecurityProtocolType)768 | SecurityProtocolType.Tls;


            var request = (HttpWebRequest)WebRequest.Create(StringResources.Lookup(1497171855));

            // An existing global callback is kept as it is. The callback installed here accepts a
            // certificate only when there are no SSL policy errors, and Expect100Continue is set
            // only in this branch.
            if (System.Net.ServicePointManager.ServerCertificateValidationCallback == null)
            {
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.ServerCertificateValidationCallback += (s, c, p, errors) => errors == SslPolicyErrors.None;

            }

            request.ContentType = "application/json";
            request.Accept = "application/json";
            request.MediaType = "application/json";
            request.Method = "POST";
            request.Headers.Add("Authorization", "Basic");
            request.Headers.Add(StringResources.Lookup(1497171719), string.Format(StringResources.Lookup(1497171755), token));
            request.UserAgent = $"{GetUserAgent()}";
            request.Headers.Add("nonce", nonce);
            var body = payload;

            HttpWebResponse httpResponse = null;

            try
            {
                byte[] requestPayload = Encoding.UTF8.GetBytes(body);

                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(requestPayload, 0, requestPayload.Length);
                }

                // GetResponse throws a WebException for error status codes. That exception, like
                // any failure while writing or reading, is returned in Error rather than thrown.
                httpResponse = (HttpWebResponse)request.GetResponse();
                var response = "";
                using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream())) // stream is automatically closed
                {
                    response = reader.ReadToEnd();
                }

                httpResponse.Close();
                return new ErrorReport { Message = response, Error = null };
            }
            catch (Exception ex)
            {
                return new ErrorReport { Message = null, Error = ex };
            }
        }
        finally
        {
            System.Net.ServicePointManager.SecurityProtocol = oldProtocol;
        }
    }

    /// <summary>
    /// This builds the same request as PostWithProtocolRestore but leaves SecurityProtocol and
    /// Expect100Continue untouched.
    /// </summary>
    internal static ErrorReport PostRequest(string token, string nonce, string payload)
    {


        // Creating and configuring the request happens outside the try, so exceptions from this
        // part reach the caller instead of an ErrorReport.
        var request = (HttpWebRequest)WebRequest.Create(StringResources.Lookup(1497171855));

        if (System.Net.ServicePointManager.ServerCertificateValidationCallback == null)
        {
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (s, c, p, errors) => errors == SslPolicyErrors.None;

        }

        request.ContentType = "application/json";
        request.Accept = "application/json";
        request.MediaType = "application/json";
        request.Method = "POST";
        request.Headers.Add("Authorization", "Basic");
        request.Headers.Add(StringResources.Lookup(1497171719), string.Format(StringResources.Lookup(1497171755), token));
        request.UserAgent = $"{GetUserAgent()}";
        request.Headers.Add("nonce", nonce);
        var body = payload;

        HttpWebResponse httpResponse = null;

        try
        {
            byte[] requestPayload = Encoding.UTF8.GetBytes(body);

            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(requestPayload, 0, requestPayload.Length);
            }


            httpResponse = (HttpWebResponse)request.GetResponse();
            var response = "";
            using (StreamReader reader = new StreamReader(httpResponse.GetResponseStream())) // stream is automatically closed
            {
                response = reader.ReadToEnd();
            }

            httpResponse.Close();
            return new ErrorReport { Message = response, Error = null };
        }
        catch (Exception ex)
        {
            return new ErrorReport { Message = null, Error = ex };
        }
    }
}
