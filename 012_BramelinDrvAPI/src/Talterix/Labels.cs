/*
 * Talterix.BosConnector sends requests to one server URL over HTTPS, returning results as response
 * objects rather than throwing for network or HTTP errors. Each request carries the same headers:
 * basic credentials, an auth-method name, the BID string and an action name. SetData posts a
 * request object as JSON, and the server's JSON reply is deserialized into BosSetDataResponse.
 * BinaryDownload and BinaryUpload move raw bytes and use the optional query string. The
 * BramelinDrvAPI classes carry parameters and results for chip-unit operations. ChduInfo is filled
 * from a driver status result and ranks its flags into one ChduStatus value.
 */
using System;
using System.Collections.Generic;
using Talterix;
using BramelinDrv.WebClient;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using BramelinDrv;
using BramelinDrv.CHDU;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Talterix
{
    /// <summary>
    /// Holds the URL, timeout, credentials, auth method and BID that every send method reads when
    /// it builds its request. Set them before calling SetData, BinaryDownload or BinaryUpload.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BosConnector
    {
        /// <summary>
        /// The chosen member goes through BramelinDrvAPI.EnumNazov.Daj, and the result is sent as
        /// the X-AuthMethod header. ValidateUser has the same underlying value as H, so the two
        /// cannot be told apart at runtime.
        /// </summary>
        public enum BosAuthMethod
        { B, H, K, P, ValidateUser = H }
        public enum BosGetDataFormat { json, images }

        private string url;

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        private int timeout;

        /// <summary>
        /// Milliseconds, copied to HttpWebRequest.Timeout by SetData and BinaryDownload. The
        /// WebClient path behind BinaryUpload does not read it.
        /// </summary>
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        private BosAuthMethod authMethod;

        public BosAuthMethod AuthMethod
        {
            get { return authMethod; }
            set { authMethod = value; }
        }

        private string userName;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        private string password;

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string bID;

        /// <summary>
        /// Sent unchanged as the X-BID header on every request.
        /// </summary>
        public string BID
        {
            get { return bID; }
            set { bID = value; }
        }

        /// <summary>
        /// Defaults are a 60000 ms timeout and auth method B. Url stays null, so one of the other
        /// constructors or the Url setter must supply it before sending.
        /// </summary>
        public BosConnector()
        {
            this.Timeout = 60000;
            this.AuthMethod = BosAuthMethod.B;
        }

        public BosConnector(string url) : this()
        {
            this.Url = url;
        }

        public BosConnector(string url, int timeout) : this()
        {
            this.Url = url;
            // A zero or negative timeout is ignored. For example, passing 0 or -5 keeps the 60000
            // ms default from this().
            if (timeout > 0) this.Timeout = timeout;
        }

        public void SetBID(string deviceId, string appId, string appVer)
        {
            // Parts are joined with ';' and not escaped. For example, device "PC1", app "App" and
            // version "2.1" give "PC1;App;2.1".
            this.BID = deviceId + ";" + appId + ";" + appVer;
        }

        public void SetBID(string appId, string appVer)
        {
            // Uses the local machine name as the device part.
            this.SetBID(Environment.MachineName, appId, appVer);
        }

        /// <summary>
        /// Posts to Url with no query string. The X-Talterix-Action header comes from the request's
        /// action, which the BosGetDataRequest and BosSetDataRequest constructors set.
        /// </summary>
        public BosSetDataResponse SetData(BosDataRequest req)
        {
            return SendHttpRequest(req);
        }

        /// <summary> For file downloads. </summary>
        public BosBinaryResponse BinaryDownload(string action, string getParams, object req)
        {
            // A non-null req is serialized to JSON and POSTed. With a null req, no body is written
            // and the request keeps the HttpWebRequest default method, GET.
            return SendHttpMessage(action, getParams, req);
        }

        /// <summary> For file uploads. </summary>
        public BosBinaryResponse BinaryUpload(string action, string getParams, byte[] data)
        {
            // The bytes are sent with WebClient.UploadData, which uses POST by default.
            return SendHttpMessage(action, getParams, data);
        }

        /// <summary> Requests sent to obtain data from the server. </summary>
        private BosBinaryResponse SendHttpMessage(string action, string getParams, object req)
        {
            // ServicePointManager settings apply to the whole process. The validation callback is
            // added only when none is registered, so an existing callback stays in place. TLS 1.2
            // and Expect100Continue are set again on every call.
            if (ServicePointManager.ServerCertificateValidationCallback == null)
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = true;

            BosBinaryResponse binr = new BosBinaryResponse();
            HttpWebRequest httpReq;
            HttpWebResponse httpResp = null;
            int chunk;

            string jsonContent = string.Empty;
            if (req != null) jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(req);

            System.Diagnostics.Stopwatch dt_sw;

            string uri = this.Url;
            // getParams is appended raw after '?', so the caller must URL-encode it. For example,
            // "id=5&x=1" gives Url + "?id=5&x=1".
            if (!string.IsNullOrEmpty(getParams)) uri += "?" + getParams;
            httpReq = (HttpWebRequest)WebRequest.Create(uri);

            httpReq.Timeout = this.Timeout; // default = 100 s
            dt_sw = new System.Diagnostics.Stopwatch();

            httpReq.Headers.Add("UserAgent", "Talterix/JSON1");
            httpReq.Headers.Add("X-Talterix-Action", action);
            httpReq.Headers.Add("X-AuthMethod", BramelinDrvAPI.EnumNazov.Daj(this.AuthMethod));
            // Builds "user:password" and encodes it as ASCII, then as Base64. Characters outside
            // ASCII become '?' before encoding.
            httpReq.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(this.UserName + ":" + this.Password)));
            httpReq.Headers.Add("X-BID", this.BID);

            // POST and the JSON content type are set only when there is a body to write.
            if (!string.IsNullOrEmpty(jsonContent))
            {
                httpReq.ContentType = "application/json";
                httpReq.Method = "POST";
            }

            try
            {
                if (!string.IsNullOrEmpty(jsonContent))
                {
                    byte[] requestData =
                        System.Text.Encoding.UTF8.GetBytes(jsonContent);

                    using (Stream s = httpReq.GetRequestStream())
                        s.Write(requestData, 0, requestData.Length);
                }

                // The stopwatch wraps only GetResponse, and its elapsed time is not stored in the
                // binary response.
                dt_sw.Start();
                httpResp = (HttpWebResponse)httpReq.GetResponse();
                dt_sw.Stop();

                #region Load binary data

                // Reads in 512-byte chunks until Read returns 0. For example, a 1300-byte body
                // arrives as 512, 512 and 276 bytes.
                byte[] buffer = new byte[512];
                chunk = 0;

                Stream stResp = httpResp.GetResponseStream();
                using (MemoryStream objStream = new MemoryStream())
                {
                    while (true)
                    {
                        chunk = stResp.Read(buffer, 0, buffer.Length);
                        if (chunk == 0) break;
                        objStream.Write(buffer, 0, chunk);
                    }
                    binr.Data = objStream.ToArray();
                }

                // The file name is looked for only when the body is non-empty, so an empty
                // download leaves FileName null.
                if (binr.Data != null && binr.Data.Length > 0)
                {
                    string cdisp = httpResp.Headers["Content-Disposition"];
                    if (cdisp != null)
                    {
                        // For 'attachment; filename="a.pdf"', the text after the 9 characters of
                        // "filename=" is '"a.pdf"', and trimming quotes gives a.pdf. Without
                        // "filename=", the whole header value becomes FileName.
                        chunk = cdisp.IndexOf("filename=");

                        if (chunk > -1) 
                            cdisp = cdisp.Substring(chunk + 9).Trim('"');

                        binr.FileName = cdisp;
                    }
                }

                httpResp.Close();
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are returned, not thrown. StateCode is 2 for a WebException and becomes
                // the negated HTTP status on a protocol error, for example 404 gives -404. Any
                // other exception gives 1. On success StateCode keeps its default of 0.
                dt_sw.Stop();
                binr.Message = ex.Message;
                if (ex is WebException)
                {
                    WebException wex = (WebException)ex;
                    binr.StateCode = 2; // communication error
                    if (wex.Status == WebExceptionStatus.ProtocolError)
                    {
                        HttpWebResponse exResponse = wex.Response as HttpWebResponse;
                        if (exResponse != null)
                        {
                            binr.StateCode = -(int)exResponse.StatusCode;
                            exResponse.Close();
                        }
                    }
                }
                else
                    binr.StateCode = 1; // internal error
            }
            finally
            {
                // Makes sure the response is closed even if reading the body threw.
                if (httpResp != null) httpResp.Close();
            }

            return binr;
        }
        
        /// <summary> Upload. </summary>
        private BosBinaryResponse SendHttpMessage(string action, string getParams, byte[] data)
        {
            if (ServicePointManager.ServerCertificateValidationCallback == null)
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = true;

            BosBinaryResponse binr = new BosBinaryResponse();

            string uri = this.Url;
            if (!string.IsNullOrEmpty(getParams)) uri += "?" + getParams;

            // The bytes UploadData returns are not stored, so the result carries only default
            // fields. Exceptions from WebClient propagate to the caller instead of being mapped to
            // StateCode.
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                wc.Headers.Add("UserAgent", "Talterix/JSON1");
                wc.Headers.Add("X-Talterix-Action", action);
                wc.Headers.Add("X-AuthMethod", BramelinDrvAPI.EnumNazov.Daj(this.AuthMethod));
                wc.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(this.UserName + ":" + this.Password)));
                wc.Headers.Add("X-BID", this.BID);
                wc.UploadData(uri, data);
            }

            return binr;
        }

        /// <summary> Compose a JSON string and send an HTTP message. </summary>
        private BosSetDataResponse SendHttpRequest(BosDataRequest dataRequest)
        {
            if (ServicePointManager.ServerCertificateValidationCallback == null)
                ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            ServicePointManager.Expect100Continue = true;

            BosSetDataResponse dataResponse = new BosSetDataResponse();
            HttpWebRequest httpReq;
            BosSetDataResponse httpResp;
            System.Diagnostics.Stopwatch dt_sw;

            // The request body is the JSON of dataRequest; the action travels only in the
            // X-Talterix-Action header because the action field has no public property and is not
            // serialized.
            string jsonContent = Newtonsoft.Json.JsonConvert.SerializeObject(dataRequest);
            // No query string is added; every parameter travels in the JSON body.
            httpReq = (HttpWebRequest)WebRequest.Create(this.Url);

            httpReq.Timeout = this.Timeout; // default = 100 s
            dt_sw = new System.Diagnostics.Stopwatch();

            httpReq.Headers.Add("UserAgent", "Talterix/JSON1");
            httpReq.Headers.Add("X-Talterix-Action", dataRequest.GetAction());
            httpReq.Headers.Add("X-AuthMethod", BramelinDrvAPI.EnumNazov.Daj(this.AuthMethod));
            httpReq.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(this.UserName + ":" + this.Password)));
            httpReq.Headers.Add("X-BID", this.BID);
            httpReq.ContentType = "application/json";
            httpReq.Method = "POST";

            HttpWebResponse exResponse = null;
            try
            {
                byte[] requestData = System.Text.Encoding.UTF8.GetBytes(jsonContent);

                using (Stream s = httpReq.GetRequestStream())
                    s.Write(requestData, 0, requestData.Length);

                // Only the GetResponse call is timed; writing the request body happens before the
                // stopwatch starts.
                dt_sw.Start();
                exResponse = (HttpWebResponse)httpReq.GetResponse();
                dt_sw.Stop();

                StreamReader rd = new StreamReader(exResponse.GetResponseStream());
                dataResponse.ResponseData = rd.ReadToEnd();

                exResponse.Close();

                // Elapsed milliseconds of the timed call.
                dataResponse.Duration = dt_sw.ElapsedMilliseconds;

                #region Process data response

                // An empty body leaves dataResponse as built here: raw text empty, StateCode 0 and
                // Values null.
                if (!string.IsNullOrEmpty(dataResponse.ResponseData))
                {
                    try
                    {
                        // QID, StateCode, Message and Values come from the server's JSON. Duration
                        // and ResponseData are then overwritten with the locally measured time and
                        // the raw text.
                        httpResp = (BosSetDataResponse)Newtonsoft.Json.JsonConvert.DeserializeObject(
                            dataResponse.ResponseData, typeof(BosSetDataResponse));

                        httpResp.Duration = dataResponse.Duration;
                        httpResp.ResponseData = dataResponse.ResponseData;

                        // Guarantees callers a non-null Values after a successful parse.
                        if (httpResp.Values == null)
                            httpResp.Values = new Dictionary<string, string>();

                        dataResponse = httpResp;
                    }
                    catch (Exception dex)
                    {
                        // On a parse failure, the raw text and Duration are kept and Message holds
                        // the parser's error.
                        dataResponse.Message = dex.Message;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Uses the same codes as BinaryDownload: 2 for a WebException, the negated HTTP
                // status on a protocol error, and 1 for anything else.
                dt_sw.Stop();
                dataResponse.Message = ex.Message;
                if (ex is WebException)
                {
                    WebException wex = (WebException)ex;
                    dataResponse.StateCode = 2; // communication error
                    if (wex.Status == WebExceptionStatus.ProtocolError)
                    {
                        exResponse = wex.Response as HttpWebResponse;
                        if (exResponse != null)
                            dataResponse.StateCode = -(int)exResponse.StatusCode;

                        // Tries to keep the server's error body in ResponseData. Any failure while
                        // reading it is ignored, leaving ResponseData empty.
                        if (string.IsNullOrEmpty(dataResponse.ResponseData))
                        {
                            try { dataResponse.ResponseData = new StreamReader(exResponse.GetResponseStream()).ReadToEnd(); }
                            catch (Exception) { }
                        }
                    }
                }
                else
                    dataResponse.StateCode = 1; // internal error
            }
            finally
            {
                if (exResponse != null) exResponse.Close();
            }

            return dataResponse;
        }

        /// <summary>
        /// Accepts the server certificate only when there are no SSL policy errors.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certification, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        { return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None; }

        /// <summary>
        /// Result of BinaryDownload or BinaryUpload. StateCode stays 0 unless the sender recorded
        /// an error.
        /// </summary>
        public class BosBinaryResponse
        {
            private string fileName;
            public string FileName
            {
                get { return fileName; }
                set { fileName = value; }
            }

            private byte[] data;
            public byte[] Data
            {
                get { return data; }
                set { data = value; }
            }

            private string message;
            /// <summary> Human-redable message for the HMI. </summary>
            public string Message
            {
                get { return message; }
                set { message = value; }
            }

            private int stateCode;
            public int StateCode
            {
                get { return stateCode; }
                set { stateCode = value; }
            }
        }

        /// <summary> Request for an action to be executed on the DB server. Can be serialized as JSON. </summary>
        public class BosDataRequest
        {
            /// <summary>
            /// Has no public property, so Json.NET does not serialize it. It reaches the server
            /// only as the X-Talterix-Action header.
            /// </summary>
            private string action;
            
            /// <remarks> Internal use only. Allow only the library to overload. </remarks>
            internal string GetAction() { return this.action; }
            internal void SetAction(string value) { this.action = value; }
            /// <summary>
            /// Sets the action to the module name, the same as SetAction.
            /// </summary>
            internal void InitForModule(string module) { this.SetAction(module); }

            private string query;

            public string Query
            {
                get { return query; }
                set { query = value; }
            }
            
            private BosDataRequestValues values;
            /// <summary>
            /// Serialized as a JSON object of string pairs.
            /// </summary>
            public BosDataRequestValues Values
            {
                get { return values; }
                set { values = value; }
            }

            /// <summary>
            /// Leaves Query and Values null. SetValue needs a non-null Values, which the query
            /// constructor creates or the caller must assign.
            /// </summary>
            public BosDataRequest()
            { }

            public BosDataRequest(string query)
            {
                this.Query = query;
                this.Values = new BosDataRequestValues();
            }

            #region Set value overloads (some types misssing)

            /// <summary>
            /// Returns this so calls can be chained, e.g. new BosSetDataRequest("q").SetValue("a",
            /// "x").SetValue("n", 5). A repeated key makes Dictionary.Add throw ArgumentException.
            /// </summary>
            public BosDataRequest SetValue(string key, string val)
            {
                this.Values.Add(key, val);
                return this;
            }

            public BosDataRequest SetValue(string key, DateTime val)
            {
                // Writes an eight-digit date, 'T', then hours, minutes and seconds separated by
                // ':'. This is the same pattern GetValueDT parses.
                this.Values.Add(key, val.ToString(@"yyyyMMddTHH\:mm\:ss"));
                return this;
            }

            public BosDataRequest SetValue(string key, double val)
            {
                // ToString uses the current culture. Replacing ',' with '.' gives a point decimal,
                // e.g. "3,5" becomes "3.5". The default format adds no group separators.
                this.Values.Add(key, val.ToString().Replace(',', '.'));
                return this;
            }

            public BosDataRequest SetValue(string key, decimal val)
            {
                this.Values.Add(key, val.ToString().Replace(',', '.'));
                return this;
            }

            public BosDataRequest SetValue(string key, int val)
            {
                // int and long are converted with plain ToString.
                this.Values.Add(key, val.ToString());
                return this;
            }

            public BosDataRequest SetValue(string key, long val)
            {
                this.Values.Add(key, val.ToString());
                return this;
            }

            #endregion
        }

        /// <summary>
        /// Adds a DateTime overload on top of the string pairs of Dictionary.
        /// </summary>
        public class BosDataRequestValues : Dictionary<string, string>
        {
            public void Add(string key, DateTime value)
            {
                // This format adds fractional seconds and the K offset, so GetValueDT's shorter
                // pattern would not parse it. SetValue(DateTime) passes a string and never reaches
                // this overload.
                base.Add(key, value.ToString(@"yyyyMMddTHH\:mm\:ss.fffffffK"));
            }
        }

        public class BosGetDataRequest : BosDataRequest
        {
            public BosGetDataRequest()
            {
                // Fixes the action header for data reads.
                this.SetAction("f.GetData");
            }

            private BosGetDataFormat format;

            /// <summary>
            /// Json.NET writes enums as numbers unless configured otherwise, so json is sent as 0
            /// and images as 1.
            /// </summary>
            public BosGetDataFormat Format
            {
                get { return format; }
                set { format = value; }
            }
        }

        public class BosSetDataRequest : BosDataRequest
        {
            public BosSetDataRequest()
            {
                // Fixes the action header for data writes.
                this.SetAction("f.SetData");
            }

            /// <summary>
            /// base(query) also creates an empty Values, so SetValue works immediately.
            /// </summary>
            public BosSetDataRequest(string query) : base(query)
            {
                this.SetAction("f.SetData");
            }
        }

        public class BosSetDataResponse
        {
            /// <summary>
            /// Shared fixed culture, so ParseExact in GetValueDT does not depend on the machine's
            /// culture.
            /// </summary>
            private static System.Globalization.CultureInfo bosCulture = System.Globalization.CultureInfo.GetCultureInfo(1033);

            /// <summary> Time needed to execute the server call, including HTTPS and JSON overhead. </summary>
            private long duration;

            public long Duration
            {
                get { return duration; }
                set { duration = value; }
            }
            
            /// <summary> Server query execution ID </summary>
            private int qid;

            public int QID
            {
                get { return qid; }
                set { qid = value; }
            }

            private int stateCode;

            public int StateCode
            {
                get { return stateCode; }
                set { stateCode = value; }
            }
            
            /// <summary> Human-redable message for the HMI. </summary>
            private string message;

            public string Message
            {
                get { return message; }
                set { message = value; }
            }

            private string responseData;
            public string ResponseData
            {
                get { return responseData; }
                set { responseData = value; }
            }

            private Dictionary<string, string> values;

            public Dictionary<string, string> Values
            {
                get { return values; }
                set { values = value; }
            }

            /// <summary>
            /// Returns null when Values is null or the key is absent, so callers cannot tell a
            /// missing key from no values.
            /// </summary>
            public string GetValue(string key)
            {
                if (this.Values != null && this.Values.ContainsKey(key))
                    return this.Values[key];
                return null;
            }

            /// <summary>
            /// Returns DateTime.MinValue for a missing or empty value.
            /// </summary>
            public DateTime GetValueDT(string key)
            {
                string s = GetValue(key);
                if (string.IsNullOrEmpty(s)) return DateTime.MinValue;
                // Throws FormatException unless the text matches the pattern exactly.
                return DateTime.ParseExact(s, @"yyyyMMddTHH\:mm\:ss", bosCulture);
            }
        }
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BosSiteResponse
    {
        /// <summary>
        /// Message and StateCode read through to this object, so it must not be null when they are
        /// accessed.
        /// </summary>
        protected BosConnector.BosSetDataResponse bosResponse;

        public BosSiteResponse(BosConnector.BosSetDataResponse response)
        {
            this.bosResponse = response;
        }

        /// <summary> Human-redable message for the HMI. </summary>
        public string Message
        { get { return bosResponse.Message; } }

        /// <summary> Numerical representation of the internal BSiteConst[][] error. </summary>
        public int StateCode
        { get { return bosResponse.StateCode; } }
    }
}

namespace BramelinDrvAPI
{   
    /// <summary>
    /// Plain parameter container; no validation happens in these properties.
    /// </summary>
    public class AktivaciaLicenciePars
    {
        private string dkp;
        private string dic;
        private string licencnyKluc;
        
        public AktivaciaLicenciePars()
        { }

        /// <summary> Údaj o dokladovej prideľovacej karte overovateľa. </summary>
        public string Dkp
        {
            get { return dkp; }
            set { dkp = value; }
        }
        
        /// <summary> Identifikačné číslo právnickej alebo fyzickej osoby. </summary>
        public string Dic
        {
            get { return dic; }
            set { dic = value; }
        }
        
        /// <summary> Licenčný kľúč (kód) prideľovaný MDVVS SR. </summary>
        public string LicencnyKluc
        {
            get { return licencnyKluc; }
            set { licencnyKluc = value; }
        }
    }
    
    /// <summary>
    /// Carries the identifier of the chip block written during license activation.
    /// </summary>
    public class AktivaciaLicencieStatus : BramelinStatus
    {
        private string idBlokuChdu;

        public AktivaciaLicencieStatus()
        { }

        /// <summary> Identifikátor záznamu v pamäti.</summary>
        public string IdentifikatorBlokuChdu
        {
            get { return idBlokuChdu; }
            set { idBlokuChdu = value; }
        }
        
        /// <summary>
        /// Only the block identifier is copied from the write result; the base BramelinStatus fields
        /// keep their defaults.
        /// </summary>
        internal AktivaciaLicencieStatus(ChduResultWriteBlock rb)
        {
            this.IdentifikatorBlokuChdu = rb.UniqueBlockIdentifier;
        }
        /// <summary>
        /// Passes the exception to BramelinStatus and sets the block identifier to an empty string.
        /// </summary>
        internal AktivaciaLicencieStatus(Exception ex) : base(ex)
        {
            this.IdentifikatorBlokuChdu = string.Empty;
        }
    }


    public class AuData
    {
        public AuData()
        { }

        /// <summary>
        /// Builds the object from a serialized key-store document, copying three of its fields.
        /// </summary>
        public AuData(string xml)
        {
            // Parses a BramelinDrvKeyStore XML document with DTD processing prohibited and no
            // external resolver.
            BramelinDrvKeyStore ks = null;
            XmlSerializer xmlser = new XmlSerializer(typeof(BramelinDrvKeyStore));

            using (StringReader reader = new StringReader(xml))
            {
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader xr = XmlReader.Create(reader, settings))
                        ks = (BramelinDrvKeyStore)xmlser.Deserialize(xr);
                    // Exceptions other than XML errors that carry no inner exception are not
                    // rethrown.
                    reader.Close();
                }
                catch (Exception ex)
                {
                    // XmlException
                    if (ex is XmlException)
                        throw new BramelinDrvException(1000, "Neplatná štruktúra XML dokumentu -- " + ex.Message + "!");

                    // XmlSerializer wraps parse errors in an InvalidOperationException, so the
                    // inner exception's message is reported here.
                    if (ex.InnerException != null || ex.InnerException is XmlException)
                        throw new BramelinDrvException(1000, "Neplatná štruktúra XML dokumentu -- " + ex.InnerException.Message + "!");
                }
            }

            // ks is read only after the parse block, so these copies rely on a successful
            // deserialization.
            this.keyStoreType = ks.KeyStoreType;
            this.data = ks.Data;
            this.certificateAlias = ks.CertificateAlias;
        }

        private string _authority;
        /// <summary>
        /// Backed by the field _authority.
        /// </summary>
        public string keyStoreType
        {
            get { return _authority; }
            set { _authority = value; }
        }

        //Certifikát 
        private string _data;
        public string data
        {
            get { return _data; }
            set { _data = value; }
        }

        private string _alias;
        public string certificateAlias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        /// <summary>
        /// True only when keyStoreType, data and certificateAlias are all non-empty.
        /// </summary>
        public bool valid
        {
            get { return !string.IsNullOrEmpty(this.keyStoreType) && !string.IsNullOrEmpty(data) && !string.IsNullOrEmpty(certificateAlias); }
            // The setter discards the assigned value; valid is always computed from the three
            // fields.
            set { }
        }
    }

    /// <summary> Údaje použité v metóde ChduWriteAUandIU(). </summary>
    public class AuIuParams
    {
        private string _au;
        private string _iu;
        private string _pass;
        private string _passOld;
        private bool _kontrolujDkp;

        /// <summary>
        /// Defaults to requesting the check.
        /// </summary>
        public AuIuParams()
        {
            this.kontrolujDkp = true;
        }
        
        /// <summary> AU reťazec. </summary>
        public string au
        {
            get { return _au; }
            set { _au = value; }
        }
        
        /// <summary> IU reťazec. </summary>
        public string iu
        {
            get { return _iu; }
            set { _iu = value; }
        }
        
        /// <summary> Heslo pre IU.sec súbor. </summary>
        public string pass
        {
            get { return _pass; }
            set { _pass = value; }
        }
        
        /// <summary> Nevyužitý atribút. </summary>
        public string passOld
        {
            get { return _passOld; }
            set { _passOld = value; }
        }

        /// <summary> Žiadosť o kontrolu overovateľa elektronických služieb. </summary>
        public bool kontrolujDkp
        {
            get { return _kontrolujDkp; }
            set { _kontrolujDkp = value; }
        }
    }

    /// <summary> Stavové informácie o zapisovaných autorizačných údajoch pre CHDU. </summary>
    public class AuIuStatus : BramelinStatus
    {
        private AuData _au;
        private BramelinAuthKeystore _keystore;
        private BramelinIdentityData _iu;
        /// <summary>
        /// auOk and iuOk are plain flags that the code filling this status sets; they are not
        /// derived from au or iu here.
        /// </summary>
        private bool auOk;
        private bool iuOk;

        public AuIuStatus()
        {}

        public AuIuStatus(Exception ex) : base(ex)
        { }
        /// <summary> Autorizačné údaje. </summary>
        public AuData au
        {
            get { return _au; }
            set { _au = value; }
        }
        /// <summary> Keystore (PFX) </summary>
        public BramelinAuthKeystore keystore
        {
            get { return _keystore; }
            set { _keystore = value; }
        }
        /// <summary> Identitné údaje. </summary>
        public BramelinIdentityData iu
        {
            get { return _iu; }
            set { _iu = value; }
        }
        /// <summary> Platnosť AU. </summary>
        public bool AuOk
        {
            get { return auOk; }
            set { auOk = value; }
        }

        /// <summary> Platnosť IU. </summary>
        public bool IuOk
        {
            get { return iuOk; }
            set { iuOk = value; }
        }
    }

    /// <summary> Stavové informácie o zapisovaných autorizačných údajoch pre CHDU. </summary>
    public class AuStatus : BramelinStatus
    {
        private AuData _au;
        private BramelinAuthKeystore _keystore;
        
        public AuStatus()
        { }

        public AuStatus(Exception ex) : base(ex)
        { }
        
        /// <summary> Autorizačné údaje. </summary>
        public AuData au
        {
            get { return _au; }
            set { _au = value; }
        }
        
        /// <summary> Keystore (PFX) </summary>
        public BramelinAuthKeystore keystore
        {
            get { return _keystore; }
            set { _keystore = value; }
        }
    }

    /// <summary> Základné informácie o identifikácii CHDU (čipovej dátovej jednotky). </summary>
    public class ChduInfo
    {
        private string verzia;
        private string serioveCislo;
        private string externeSerioveCislo;
        private long pocetBlokov;
        private bool jeRegistrovane;
        private bool jePripojene;
        private bool jeNahrateAU;
        private bool jeNahrateIU;
        private bool jePouzivane;
        private bool jeZamknute;
        private string portName;

        public ChduInfo()
        {}

        /// <summary>
        /// Copies the driver status result field by field.
        /// </summary>
        internal ChduInfo(BramelinDrvStatusResult rs)
        {
            this.Verzia = rs.ChduVersion;
            this.SerioveCislo = rs.ChduId;
            this.ExterneSerioveCislo = rs.ChduExtSN;
            this.PocetBlokov = rs.ChduBlocks;
            // JeRegistrovane comes from WriteSU, and JePouzivane comes from ExistsBramelinMessage.
            this.JeRegistrovane = rs.WriteSU;
            this.JePripojene = rs.IsConnectedChdu;
            this.JeNahrateAU = rs.WriteAU;
            this.JeNahrateIU = rs.WriteIU;
            this.JePouzivane = rs.ExistsBramelinMessage;
            this.JeZamknute = rs.IsLockedChdu;
            PortName = rs.ChduPortName;
        }
        
        /// <summary> Verzia použitého chipu. </summary>
        public string Verzia
        {
            get { return verzia; }
            set { verzia = value; }
        }
        
        /// <summary> Sériové číslo karty. </summary>
        public string SerioveCislo
        {
            get { return serioveCislo; }
            set { serioveCislo = value; }
        }
        
        /// <summary> Externé sériové číslo chipu (nemusí sa zhodovať so serioveCislo!). </summary>
        public string ExterneSerioveCislo
        {
            get { return externeSerioveCislo; }
            set { externeSerioveCislo = value; }
        }
        
        /// <summary> Počet podporovaných záznamových blokov. </summary>
        public long PocetBlokov
        {
            get { return pocetBlokov; }
            set { pocetBlokov = value; }
        }
        
        /// <summary> CHDU je registrovaná na HMI zariadení MV SR. </summary>
        public bool JeRegistrovane
        {
            get { return jeRegistrovane; }
            set { jeRegistrovane = value; }
        }
        
        /// <summary> CHDU je pripojená k systému (nie sú blokované systémové komponenty).  </summary>
        public bool JePripojene
        {
            get { return jePripojene; }
            set { jePripojene = value; }
        }
        
        /// <summary> CHDU obsahuje nahraté autorizačné údaje. </summary>
        public bool JeNahrateAU
        {
            get { return jeNahrateAU; }
            set { jeNahrateAU = value; }
        }
        
        /// <summary> CHDU obsahuje nahraté identitné údaje o používateľovi. </summary>
        public bool JeNahrateIU
        {
            get { return jeNahrateIU; }
            set { jeNahrateIU = value; }
        }
        
        /// <summary> CHDU už obsahuje záznamy systému BRAMELIN. </summary>
        public bool JePouzivane
        {
            get { return jePouzivane; }
            set { jePouzivane = value; }
        }
        
        /// <summary> CHDU je zablokovaná pre používanie systémom BRAMELIN (pokúsilo sa zapísať viac povolených záznamov do CHDU). </summary>
        public bool JeZamknute
        {
            get { return jeZamknute; }
            set { jeZamknute = value; }
        }

        #region additional parameters

        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failing one wins. For example, an unregistered
        /// unit reports Neregistrovane regardless of its other flags.
        /// </summary>
        public ChduStatus ChduStatus
        {
            get
            {
                if (!this.JeRegistrovane) return ChduStatus.Neregistrovane;
                if (!this.JeNahrateAU) return ChduStatus.NenahrateAU;
                if (!this.JeNahrateIU) return ChduStatus.NenahrateIU;

                // JeZamknute is looked at only after JePouzivane. A registered unit with AU and IU
                // loaded, no records and the lock flag set therefore reports Inicializovane, not
                // ZablokovaneBrameLin.
                if (!this.JePouzivane) return ChduStatus.Inicializovane;
                if (this.JeZamknute) return ChduStatus.ZablokovaneBrameLin;

                return ChduStatus.PouzivaneBrameLin;
            }
        }
        #endregion
    }

    /// <summary>
    /// Exposes part of a wrapped ChduInfo through read-only properties; each getter reads the
    /// wrapped object at access time.
    /// </summary>
    public class ChduInfoStatus : BramelinStatus
    {
        private ChduInfo chduInfo;

        /// <summary>
        /// info must not be null, because each getter dereferences it.
        /// </summary>
        public ChduInfoStatus(ChduInfo info)
        {
            this.chduInfo = info;
        }

        #region Obsolete
        /// <summary> Verzia použitého chipu. </summary>
        public string Verzia
        {
            get { return chduInfo.Verzia; }
        }
        /// <summary> Sériové číslo karty. </summary>
        public string SerioveCislo
        {
            get { return chduInfo.SerioveCislo; }
        }
        /// <summary> Počet podporovaných záznamových blokov. </summary>
        public long PocetBlokov
        {
            get { return chduInfo.PocetBlokov; }
        }
        /// <summary> CHDU je registrovaná na HMI zariadení MV SR. </summary>
        public bool JeRegistrovane
        {
            get { return chduInfo.JeRegistrovane; }
        }
        /// <summary> CHDU je pripojená k systému (nie sú blokované systémové komponenty).  </summary>
        public bool JePripojene
        {
            get { return chduInfo.JePripojene; }
        }
        /// <summary> CHDU obsahuje nahraté autorizačné údaje. </summary>
        public bool JeNahrateAU
        {
            get { return chduInfo.JeNahrateAU; }
        }
        /// <summary> CHDU obsahuje nahraté identitné údaje o používateľovi. </summary>
        public bool JeNahrateIU
        {
            get { return chduInfo.JeNahrateIU; }
        }
        /// <summary> CHDU už obsahuje záznamy systému BRAMELIN. </summary>
        public bool JePouzivane
        {
            get { return chduInfo.JePouzivane; }
        }
        #endregion
    }
}
