/*
 * Carries out the CHDU driver operations by calling a REST service instead of a device. Every
 * request is an HTTP POST of a JSON body to the base URL plus an action name, with Basic
 * credentials and a BID header that identifies the calling machine and program. SendData is the
 * only transport. ExecuteCommand wraps its text into a RestResponse, and the read methods turn the
 * decoded status objects into ChduBlockData or ChduMessage, throwing BramelinDrvException when the
 * service reports an error or nothing usable comes back. Three caches cut repeat calls: the last
 * device info, the last block and the last message read. Lookups by receipt number or external id
 * throw NotSupportedException, and export streams the response body into a file.
 */
using ETypSpravy = BramelinDrv.CHDU.EMessageType;
namespace BrameLinViewer.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Security;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using BramelinDrv;
    using BramelinDrv.CHDU;
    using BrameLinViewer.Dradeno;
    using BrameLinViewer.Core;
    using BrameLinViewer.RemoteHandlers;
    using BrameLinViewer.RestHandlers;

    internal class BramelinRestDriver : DriverProxy
    {
        /// <summary>
        /// Last device info fetched; reused only by calls that accept cached info, and reset to
        /// null when a fetch fails.
        /// </summary>
        private RemoteBramelinInfo _lastBramelinInfo;
        /// <summary>
        /// One-entry cache of the last block read; set to id -1 with no data whenever a block read
        /// fails.
        /// </summary>
        private CacheChduBlockData _cacheBlockData = new CacheChduBlockData();
        /// <summary>
        /// Cache of the last message read, stored with its start block and block count.
        /// </summary>
        private CacheChduMessage _cacheMessage = new CacheChduMessage();
        public BramelinRestDriver()
        {
        }

        /// <summary>
        /// Stores the base URL and the credentials that every request later sends as Basic
        /// authorization.
        /// </summary>
        public BramelinRestDriver(string restUrl, string name, string password)
        {
            this.RestUrl = restUrl;
            this.AuthorizationName = name;
            this.AuthorizationPassword = password;
        }

        public string RestUrl { get; private set; }

        /// <summary>
        /// Adds a missing trailing slash so action names append as a path segment: "base" plus
        /// "bramelin_info" becomes "base/bramelin_info".
        /// </summary>
        public string GetRestUrl()
        {
            if (!string.IsNullOrEmpty(this.RestUrl) && !this.RestUrl.EndsWith("/"))
            {
                return this.RestUrl + "/";
            }

            return this.RestUrl;
        }
        public string AuthorizationName { get; private set; }
        public string AuthorizationPassword { get; private set; }

        /// <summary>
        /// Fixed at false, so version and serial-number reads reuse cached info once it has been
        /// loaded.
        /// </summary>
        public bool OnlyOnlineInfo { get => false; }

        private string GetBID()
        {
            return Environment.MachineName + "!" + Assembly.GetEntryAssembly().GetName().Name + "!" + Assembly.GetEntryAssembly().GetName().Version?.ToString();
        }

        /// <summary>
        /// Posts action.CONTENT as UTF-8 JSON and returns the body text, or an empty Response when
        /// the body was written to action.FILE_NAME instead. Failures come back in Exception with a
        /// null Response rather than being thrown. count tracks keep-alive retries.
        /// </summary>
        private RalnerelResponseData SendData(RestAction action, int count = 0)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(GetRestUrl() + action.ACTION);

            if (!string.IsNullOrEmpty(action.FILE_NAME))
            {
                // Downloads into a file get no practical time limit.
                httpWebRequest.Timeout = int.MaxValue;
            }

            httpWebRequest.UseDefaultCredentials = true;

            // The certificate callback is process-wide, so it is installed only when no other code
            // has set one; it accepts a server certificate only when there are no TLS policy
            // errors.
            if (ServicePointManager.ServerCertificateValidationCallback == null)
            {
                ServicePointManager.ServerCertificateValidationCallback +=
                   (sender, cert, chain, sslPolicyErrors) =>
                   {
                       return sslPolicyErrors == SslPolicyErrors.None;
                   };
            }

            httpWebRequest.ContentType = "application/json; charset=utf-8";
            httpWebRequest.Accept = "application/json";
            httpWebRequest.MediaType = "application/json";
            httpWebRequest.Method = "POST";

            httpWebRequest.Headers.Add("BID", GetBID());

            // Basic scheme: Base64 of "name:password" encoded as UTF-8.
            var authToken = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{AuthorizationName}:{AuthorizationPassword}"));
            httpWebRequest.Headers[HttpRequestHeader.Authorization] = $"Basic {authToken}";

            HttpWebResponse httpResponse = null;

            try
            {
                string bodyText = string.Empty;

                if (action != null)
                {
                    bodyText = action.CONTENT;
                }

                var data = Encoding.UTF8.GetBytes(bodyText);

                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                // Non-success HTTP statuses surface here as a WebException.
                httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                string result = string.Empty;

                // With a file name, the body is copied byte for byte into a new or truncated file,
                // and result stays empty.
                if (!string.IsNullOrEmpty(action.FILE_NAME))
                {
                    using (var fileStream = System.IO.File.Create(action.FILE_NAME))
                    {
                        using (var stream = httpResponse.GetResponseStream())
                        {
                            stream.CopyTo(fileStream);
                        }
                    }
                }
                else
                {
                    using (var streamReader = new System.IO.StreamReader(httpResponse.GetResponseStream()))
                    {
                        result = streamReader.ReadToEnd();
                    }
                }

                return new RalnerelResponseData() { Response = result, Exception = null };
            }
            catch (WebException ex)
            {
                // The error's response holds its pooled connection until it is closed.
                ex.Response?.Close();

                // A dropped keep-alive connection is retried with count raised by one, so calls
                // with count 0, 1 and 2 give at most three attempts before the error is returned.
                if (ex.Status == WebExceptionStatus.KeepAliveFailure && count < 2)
                {
                    return this.SendData(action, count + 1);
                }
                else
                {
                    return new RalnerelResponseData { Response = null, Exception = ex };
                }
            }
            catch (Exception ex)
            {
                return new RalnerelResponseData() { Response = null, Exception = ex };
            }
            finally
            {
                // The response is closed on every path, a failed read of the body or of the output
                // file included.
                httpResponse?.Close();
            }
        }

        /// <summary>
        /// Returns null both when the request failed and when the body was empty, so callers treat
        /// the two alike.
        /// </summary>
        private RestResponse ExecuteCommand(RestAction action)
        {
            var data = this.SendData(action);
            if (data != null && !string.IsNullOrEmpty(data.Response))
            {
                return new RestResponse(data.Response);
            }

            return null;
        }

        /// <summary>
        /// With onlineInfo false and a cached value present, no request is made. Otherwise the info
        /// is fetched again and the cache replaced, with null on failure so the next call tries
        /// again.
        /// </summary>
        private RemoteBramelinInfo GetBrameLinInfo(bool onlineInfo)
        {
            if (!onlineInfo && _lastBramelinInfo != null)
            {
                return _lastBramelinInfo;
            }

            var data = this.ExecuteCommand(new RestAction("bramelin_info", null, typeof(RemoteBramelinInfo)));
            if (data != null)
            {
                _lastBramelinInfo = data.GetResponseObj<RemoteBramelinInfo>();
            }
            else
            {
                _lastBramelinInfo = null;
            }

            return _lastBramelinInfo;
        }

        /// <summary>
        /// Sends an is_alive request on every read of the property; true only when the body parses
        /// into a non-null RemoteIsAlive.
        /// </summary>
        public override bool IsConnected
        {
            get
            {
                var data = this.SendData(new RestAction("is_alive", null, typeof(RemoteIsAlive)));
                if (data != null && !string.IsNullOrEmpty(data.Response))
                {
                    RemoteIsAlive obj = SFunctions.GetObjectFromJson<RemoteIsAlive>(data.Response);
                    if (obj != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Makes no request.
        /// </summary>
        public override void StopDevice()
        {
        }

        /// <summary>
        /// Only checks that the service answers, and throws when is_alive fails.
        /// </summary>
        public override void ResetDevice()
        {
            if (!this.IsConnected)
            {
                throw new Exception("Nepodarilo sa pripojiť na rest adresu " + this.RestUrl);
            }
        }

        public override string GetVersion()
        {
            return this.GetBrameLinInfo(this.OnlyOnlineInfo)?.Chdu.Verzia ?? string.Empty;
        }

        public override string GetSerialNumber()
        {
            return this.GetBrameLinInfo(this.OnlyOnlineInfo)?.Chdu.SerioveCislo ?? string.Empty;
        }

        /// <summary>
        /// Always fetches the info again; 0 when it cannot be read.
        /// </summary>
        public override long GetUsedBlockCount()
        {
            return this.GetBrameLinInfo(true)?.Chdu.PocetBlokov ?? 0;
        }

        /// <summary>
        /// Combines freshly fetched info with the stamp of the message read for block -1, so a
        /// failed message read throws here. Stamp-based fields fall back to -1 when there is no
        /// stamp; write date, register key, error and warning codes and last message are set to
        /// constants. LastWriteBlock is the block count minus one: 120 blocks gives 119.
        /// </summary>
        public override DriverStoredInfo GetChduStoredInfo()
        {
            var info = this.GetBrameLinInfo(true);
            var lastMessage = this.ReadMessage(-1);
            var driverStored = new DriverStoredInfo()
            {
                LastFailBlock = lastMessage?.Stamp?.LastFailBlock ?? -1,
                FailCounts = info.PocetNeprihlasenych,
                OldestFailBlock = info.DatumNajstarsejSpravyDT,

                LastWriteDate = DateTime.MinValue,
                LastReceiptNumber = info.PosledneCisloDokladu,
                LastReceiptDate = info.DatumPoslednehoDokladuDT,

                IdentificationID = lastMessage?.Stamp?.IdentificationID ?? -1,
                AutentificationID = lastMessage?.Stamp?.AutentificationID ?? -1,

                StartChduID = lastMessage?.Stamp?.StartChduID ?? -1,
                RegisterKey = string.Empty,

                Total = info.Total,
                LastFinancialStatement = lastMessage?.Stamp?.LastFinancialStatement ?? -1,
                LastFinancialStatementDT = info.DatumPoslednejUzavierkyDT,

                Vynimka48 = info.JeVynimka48,
                LastWriteBlock = info.Chdu.PocetBlokov - 1,
                LastErrorCode = 0,
                LastWarningCode = 0,

                LastMessage = string.Empty,
                SerialNumber = info.Chdu.SerioveCislo,
                ExternalSerialNumber = info.Chdu.ExterneSerioveCislo
            };

            return driverStored;
        }

        /// <summary>
        /// A matching id returns the cached block without a request.
        /// </summary>
        public override ChduBlockData ReadBlock(long blockId)
        {
            if (_cacheBlockData.BlockId == blockId)
            {
                return _cacheBlockData.BlockData;
            }

            var data = this.ExecuteCommand(new RestAction("daj_blok_chdu", new RemoteBramelinBlokChduParams() { CisloBloku = blockId }, typeof(RemoteBramelinBlokChduStatus)));
            if (data != null)
            {
                var restStatus = data.GetResponseObj<RemoteBramelinBlokChduStatus>();
                if (restStatus != null)
                {
                    if (restStatus.ErrorCode == 0)
                    {
                        ChduBlockData result = null;
                        // A nonzero IndexBloku is used as the raw block index; zero means the
                        // index is built from the message type instead, with 0 as its second
                        // argument.
                        if (restStatus.IndexBloku != 0)
                        {
                            result = new ChduBlockData(blockId, new ChduBlockIndex((uint)restStatus.IndexBloku, restStatus.JeTlaceny), restStatus.DataAray);
                        }
                        else
                        {
                            result = new ChduBlockData(blockId, new ChduBlockIndex((global::BramelinDrv.CHDU.EMessageType)restStatus.TypSpravy, 0, restStatus.JeTlaceny), restStatus.DataAray);
                        }

                        // Only successful reads are cached.
                        _cacheBlockData.CacheBlock(blockId, result);
                        return result;
                    }
                    else
                    {
                        // Error paths clear the cache, so the failed id is requested again next
                        // time.
                        _cacheBlockData.CacheBlock(-1, null);
                        throw new BramelinDrvException(restStatus.ErrorCode, restStatus.Message);
                    }
                }
                else
                {
                    // A body that does not decode and a failed request both end as TDS_READ_ERROR
                    // naming the block.
                    _cacheBlockData.CacheBlock(-1, null);
                    throw new BramelinDrvException(StateCode.TDS_READ_ERROR, $"Nie je možné čítať blok {blockId}");
                }
            }

            _cacheBlockData.CacheBlock(-1, null);
            throw new BramelinDrvException(StateCode.TDS_READ_ERROR, $"Nie je možné čítať blok {blockId}");
        }

        /// <summary>
        /// Block -1 with one message is requested with the types as the filter (none = any type),
        /// so the newest message of those types comes back. The result is not cached.
        /// </summary>
        public override ChduMessage ReadLastMessage(global::BramelinDrv.CHDU.EMessageType[] types)
        {
            RemoteBramelinFilterSpravy filter = new RemoteBramelinFilterSpravy() { TypySprav = types };

            var data = this.ExecuteCommand(new RestAction("daj_spravu_chdu", new RemoteBramelinSpravaChduParams()
            {
                CisloBloku = -1,
                CisloSpravy = 1,
                Filter = filter
            }, typeof(RemoteBramelinSpravaChduStatus)));

            if (data != null)
            {
                var restStatus = data.GetResponseObj<RemoteBramelinSpravaChduStatus>();
                if (restStatus != null)
                {
                    if (restStatus.ErrorCode == 0)
                    {
                        ChduBlockIndex index = null;
                        // The index is chosen as in ReadBlock, with the printed flag taken from
                        // JeTlacena.
                        if (restStatus.IndexBloku != 0)
                        {
                            index = new ChduBlockIndex((uint)restStatus.IndexBloku, restStatus.JeTlacena);
                        }
                        else
                        {
                            index = new ChduBlockIndex((EMessageType)restStatus.TypSpravy, 0, restStatus.JeTlacena);
                        }

                        return new ChduMessage(restStatus.ZaciatokSpravy, index)
                        {
                            Request = restStatus.Request,
                            Response = restStatus.Response,
                            PrintMessage = restStatus.PrintParams,
                            ServiceMessage = restStatus.ServiceMessage,
                            StampText = restStatus.Stamp,
                            BlockCount = restStatus.PocetBlokov
                                

                        };
                    }
                    else
                    {
                        throw new BramelinDrvException(restStatus.ErrorCode, restStatus.Message);
                    }
                }
                else
                {
                    throw new BramelinDrvException(StateCode.TDS_READ_ERROR, $"Nie je možné čítať správu");
                }
            }

            throw new BramelinDrvException(StateCode.TDS_READ_ERROR, $"Nie je možné čítať správu ");
        }

        /// <summary>
        /// mode is ignored; the service call is the same for every mode.
        /// </summary>
        public override ChduMessage ReadLastMessage(global::BramelinDrv.CHDU.EMessageType[] types, global::BramelinDrv.CHDU.EReadMessageMode mode)
        {
            return this.ReadLastMessage(types);
        }

        /// <summary>
        /// IsCachedMessage decides whether the requested id is served from the cache. On a miss,
        /// the message at that block is requested with message number 0 and an empty type filter.
        /// </summary>
        public override ChduMessage ReadMessage(long blockId)
        {
            if (_cacheMessage.IsCachedMessage(blockId))
            {
                return _cacheMessage.ChduMessage;
            }

            var data = this.ExecuteCommand(new RestAction("daj_spravu_chdu", new RemoteBramelinSpravaChduParams()
            {
                CisloBloku = blockId,
                CisloSpravy = 0,
                Filter = new RemoteBramelinFilterSpravy() { TypySprav = new ETypSpravy[0] }
            }, typeof(RemoteBramelinSpravaChduStatus)));

            if (data != null)
            {
                var restStatus = data.GetResponseObj<RemoteBramelinSpravaChduStatus>();
                if (restStatus != null)
                {
                    if (restStatus.ErrorCode == 0)
                    {
                        ChduBlockIndex index = null;
                        if (restStatus.IndexBloku != 0)
                        {
                            index = new ChduBlockIndex((uint)restStatus.IndexBloku, restStatus.JeTlacena);
                        }
                        else
                        {
                            index = new ChduBlockIndex((EMessageType)restStatus.TypSpravy, 0, restStatus.JeTlacena);
                        }

                        ChduMessage result = new ChduMessage(restStatus.ZaciatokSpravy, index);
                        result.Request = restStatus.Request;
                        result.Response = restStatus.Response;
                        result.PrintMessage = restStatus.PrintParams;
                        result.ServiceMessage = restStatus.ServiceMessage;
                        result.StampText = restStatus.Stamp;
                        result.BlockCount = restStatus.PocetBlokov;
                        // Stored under the message's start block and block count rather than under
                        // the requested id.
                        _cacheMessage.CacheMessage(restStatus.ZaciatokSpravy, restStatus.PocetBlokov, result);

                        return result;
                    }
                    else
                    {
                        // Failures clear the message cache.
                        _cacheMessage.CacheMessage(-1, 0, null);
                        throw new BramelinDrvException(restStatus.ErrorCode, restStatus.Message);
                    }
                }
                else
                {
                    _cacheMessage.CacheMessage(-1, 0, null);
                    throw new BramelinDrvException(StateCode.TDS_READ_ERROR, $"Nie je možné čítať správu na bloku {blockId}");
                }
            }

            _cacheMessage.CacheMessage(-1, 0, null);
            throw new BramelinDrvException(StateCode.TDS_READ_ERROR, $"Nie je možné čítať správu na bloku {blockId}");
        }

        /// <summary>
        /// mode is ignored.
        /// </summary>
        public override ChduMessage ReadMessage(long blockId, global::BramelinDrv.CHDU.EReadMessageMode mode)
        {
            return ReadMessage(blockId);
        }

        /// <summary>
        /// Expects "serial#block": "ABC123#42" reads block 42 only when ABC123 equals the current
        /// serial number. Any other shape, a different serial or a non-numeric block gives null.
        /// </summary>
        public override ChduMessage ReadMessage(string chduIdentifikator)
        {
            if (!string.IsNullOrEmpty(chduIdentifikator))
            {
                string[] items = chduIdentifikator.Split(new char[] { '#' });
                if (items.Length == 2)
                {
                    string serial = items[0];
                    string blockIds = items[1];

                    // May come from cached info; see OnlyOnlineInfo.
                    var curSerial = this.GetSerialNumber();
                    if (serial != curSerial)
                    {
                        return null;
                    }

                    long blockId = 0;
                    if (long.TryParse(blockIds, out blockId))
                    {
                        return ReadMessage(blockId);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The service has no action that finds a message by receipt number or external id.
        /// </summary>
        public override ChduMessage ReadMessage(int receiptNumber, int year, int month)
        {
            throw new NotSupportedException("Vyhľadanie správy podľa čísla dokladu nie je pri tomto pripojení podporované.");
        }

        public override ChduMessage ReadMessageFromExternalId(string externalId, global::BramelinDrv.CHDU.EMessageType[] messageTypes)
        {
            throw new NotSupportedException("Vyhľadanie správy podľa externého identifikátora nie je pri tomto pripojení podporované.");
        }

        /// <summary>
        /// Goes through ReadBlock, so the block cache applies and read errors arrive as exceptions.
        /// </summary>
        public override ChduBlockIndex ReadBlockIndex(long blockId)
        {
            return this.ReadBlock(blockId).BlockIndex;
        }

        /// <summary>
        /// Goes through ReadMessage and shares its cache; null when the message has no stamp.
        /// </summary>
        public override MessageStamp ReadMessageStamp(long blockId)
        {
            var message = this.ReadMessage(blockId);
            return message?.Stamp;
        }

        /// <summary>
        /// Export is always offered through the service.
        /// </summary>
        public override bool ExistsDriverExport()
        {
            return true;
        }

        /// <summary>
        /// The export format follows the file extension, compared case-insensitively: "x.CHDU"
        /// gives FILE mode, and any other extension, or none, gives GZIP.
        /// </summary>
        public override void ExportChdu(string fileName, ChduFilterMessages filter)
        {
            var pars = new RemoteExportChduPars(filter);

            if (System.IO.Path.GetExtension(fileName).ToLower() == ".chdu")
            {
                pars.ExportMode = EExportMode.FILE;
            }
            else
            {
                pars.ExportMode = EExportMode.GZIP;
            }

            // The response body is written straight to fileName; a refusal reaches the caller.
            var data = this.SendData(new RestAction("export/chdu/bytes", pars, typeof(void), fileName));
            // Any failure, including a keep-alive error left after the retries, is rethrown here.
            if (data.Exception != null)
                throw data.Exception;
        }
    }
}
