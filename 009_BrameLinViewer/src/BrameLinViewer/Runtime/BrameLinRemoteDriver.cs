/*
 * Serves the DriverProxy calls for a cash register that is reached over HTTPS instead of as a
 * local device. SendData posts one JSON request per call to the configured URL, with the action,
 * the DKP and a BID header, and hands back either the body text or the caught exception.
 * ExecuteCommand sends "set" requests and parses the body as a RemoteResponse, and the public
 * overrides take the typed payload from it and map it onto ChduBlockData, ChduMessage and
 * DriverStoredInfo. Device info is cached in _lastBramelinInfo, the last good block in a one-entry
 * cache, and the block -1 message in _lastMessage. Service error codes surface as
 * BramelinDrvException, while the simple info getters fall back to empty values when the info call
 * fails.
 */
using ETypSpravy = BramelinDrv.CHDU.EMessageType;
using System;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Text;


using BramelinDrv;
using BramelinDrv.CHDU;
using BrameLinViewer.RemoteHandlers;

namespace BrameLinViewer.Runtime
{
    internal class BrameLinRemoteDriver : BrameLinViewer.Core.DriverProxy
    {
        /// <summary>
        /// Used only when the application settings have no "RemoteUrl" entry; the setting wins when
        /// present.
        /// </summary>
        internal const string REMOTE_URL = "https://bos.register-service.example/BramelinDrvBos.ashx";

        /// <summary>
        /// Holds at most one block: ReadBlock answers a repeat request for the same id from it, and
        /// any failed read empties it.
        /// </summary>
        private CacheChduBlockData _cacheBlockData = new CacheChduBlockData();
        /// <summary>
        /// ReadMessage writes every result here, but IsCachedMessage always returns false, so no
        /// read is ever answered from it.
        /// </summary>
        private CacheChduMessage _cacheMessage = new CacheChduMessage();

        /// <summary>
        /// Loaded by the first GetChduStoredInfo call and then kept for the life of the driver, so
        /// its stamp-derived fields do not change later; if that load throws it stays null and the
        /// next call tries again.
        /// </summary>
        private ChduMessage _lastMessage = null;
        /// <summary>
        /// Null until the first info request and again after a failed one, which makes the next
        /// GetBrameLinInfo(false) go back to the service.
        /// </summary>
        private RemoteBramelinInfo _lastBramelinInfo = null;

        /// <summary>
        /// The DKP is copied unchanged into the dkp query parameter of every request this driver
        /// sends.
        /// </summary>
        internal BrameLinRemoteDriver(string dkp)
        {
            this.DKP = dkp;
        }

        internal string DKP { get; private set; }

        /// <summary>
        /// Set only when an IsConnected check succeeds; it is null before that and keeps its old
        /// value after a failed check.
        /// </summary>
        internal string IPAddress { get; private set; }

        private string GetBID()
        {
            return Environment.MachineName + '!' + Assembly.GetEntryAssembly().GetName().Name + '!' + Assembly.GetEntryAssembly().GetName().Version;
        }

        /// <summary>
        /// Builds the URL as base + "?action=$" + operation + "&amp;dkp=" + DKP, adding
        /// "&amp;wait=true" when wait is set, for example
        /// "...?action=$set&amp;dkp=123&amp;wait=true". Exceptions raised inside the try, HTTP
        /// error statuses included, come back in the Exception property instead of propagating; on
        /// success only Response is set.
        /// </summary>
        private Dradeno.RalnerelResponseData SendData(string operation, RemoteAction action, bool wait)
        {
            string _wait = wait ? "&wait=true" : string.Empty;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create((System.Configuration.ConfigurationManager.AppSettings["RemoteUrl"] ?? REMOTE_URL) + "?action=$" + operation + "&dkp=" + this.DKP + _wait);
            // The callback is process-wide and applies to every HttpWebRequest. It is added only
            // when none is set, so repeated calls do not stack copies and a callback installed
            // elsewhere is kept. It passes a certificate only when there are no policy errors.
            if (ServicePointManager.ServerCertificateValidationCallback == null)
            {
                ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return sslPolicyErrors == SslPolicyErrors.None; };
            }
            request.ContentType = "application/json; charset=utf-8";
            request.Accept = "application/json";
            request.MediaType = "application/json";
            request.Method = "POST";
            request.Headers.Add("BID", this.GetBID());
            HttpWebResponse httpResponse = null;
            try
            {
                // With a null action the body stays empty, as IsConnected and StopDevice send it;
                // the request is still a POST.
                string inputText = string.Empty;
                if (action != null)
                {
                    inputText = new RemoteRequest(action).GetJSon();
                }

                byte[] byteArray = Encoding.UTF8.GetBytes(inputText);
                using (Stream requestStream = request.GetRequestStream())
                {
                    requestStream.Write(byteArray, 0, byteArray.Length);
                }

                // For non-success statuses GetResponse throws a WebException, which the catch
                // below turns into the Exception result.
                httpResponse = (HttpWebResponse)request.GetResponse();

                string responseText = string.Empty;
                using (StreamReader streamReader = new StreamReader((httpResponse.GetResponseStream())))
                {
                    responseText = streamReader.ReadToEnd();
                }

                return new Dradeno.RalnerelResponseData { Response = responseText };
            }
            catch (Exception exe)
            {
                // The error's response holds its pooled connection until it is closed.
                (exe as WebException)?.Response?.Close();
                return new Dradeno.RalnerelResponseData { Exception = exe };
            }
            finally
            {
                // The response is closed on every path, a failed read of the body included.
                httpResponse?.Close();
            }
        }

        /// <summary>
        /// Every command goes out as operation "set". It returns null when the exchange failed or
        /// the body was empty, and otherwise whatever SFunctions makes of the body.
        /// </summary>
        private RemoteResponse ExecuteCommand(RemoteAction action, bool wait)
        {
            Dradeno.RalnerelResponseData response = SendData("set", action, wait);
            if (response != null && !string.IsNullOrEmpty(response.Response))
            {
                return SFunctions.GetObjectFromJson<RemoteResponse>(response.Response);
            }
            return null;
        }

        /// <summary>
        /// With onlineInfo false a cached result is reused, while true always asks the service.
        /// Every caller in this class passes false, so the info is fetched once and then reused
        /// until a failed fetch clears it.
        /// </summary>
        private RemoteBramelinInfo GetBrameLinInfo(bool onlineInfo)
        {
            if (!onlineInfo && this._lastBramelinInfo != null)
            {
                return this._lastBramelinInfo;
            }
            RemoteAction action = new RemoteAction("bramelin_info", null, string.Empty);
            RemoteResponse response = ExecuteCommand(action, true);
            if (response != null)
            {
                _lastBramelinInfo = response.Values.GetResponseObject<RemoteBramelinInfo>();
            }
            else
            {
                // A failed request clears the cached info instead of keeping an older copy.
                _lastBramelinInfo = null;
            }
            return this._lastBramelinInfo;
        }

        //REMOTE COMMANDS

        public override bool IsConnected
        {
            get
            {
                // Each read of this property makes a network round trip, with no body and no wait
                // flag. It is true only when the body deserializes to a RemoteIsAlive, whose
                // address is then stored.
                Dradeno.RalnerelResponseData response = SendData("is_alive", null, false);
                if (response != null && !string.IsNullOrEmpty(response.Response))
                {
                    RemoteIsAlive brameLinAlive = SFunctions.GetObjectFromJson<RemoteIsAlive>(response.Response);
                    if (brameLinAlive != null)
                    {
                        this.IPAddress = brameLinAlive.IPAddress;
                        return true;
                    }
                }
                return false;
            }
        }

        public override string GetSerialNumber()
        {
            // Returns "" when the info request fails; the three getters here share one cached info
            // object.
            return GetBrameLinInfo(false)?.Chdu.SerioveCislo ?? string.Empty;
        }

        public override long GetUsedBlockCount()
        {
            // Reports 0 blocks when the info cannot be fetched.
            return GetBrameLinInfo(false)?.Chdu.PocetBlokov ?? 0;
        }

        public override string GetVersion()
        {
            return GetBrameLinInfo(false)?.Chdu.Verzia ?? string.Empty;
        }

        /// <summary>
        /// Sends no reset request: it only checks that the service answers and throws when it does
        /// not.
        /// </summary>
        public override void ResetDevice()
        {
            if (!IsConnected)
            {
                throw new Exception("Nepodarilo sa pripojiť na vzdialenú správu pokladnice " + this.DKP);
            }
        }

        public override void StopDevice()
        {
            // The result, failure included, is discarded, so a stop that does not reach the
            // service goes unnoticed by the caller.
            SendData("stop", null, false);
        }

        /// <summary>
        /// Unlike the getters above, a failed status call throws here instead of returning an
        /// empty value.
        /// </summary>
        public override BrameLinViewer.Core.DriverStoredInfo GetChduStoredInfo()
        {
            var bramelinInfo = GetBrameLinInfo(false);
            if (bramelinInfo == null)
            {
                throw new Exception("Nepodarilo sa pripojiť na vzdialenú správu pokladnice " + this.DKP);
            }
            // Fetched once; the message the service returns for block -1 supplies the
            // stamp-derived fields below.
            if (_lastMessage == null)
            {
                _lastMessage = ReadMessage(-1);
            }

            // Stamp fields fall back to -1 when there is no message or it has no stamp.
            // LastWriteDate, RegisterKey and the last error, warning and message fields are fixed
            // values, not read from the service. LastWriteBlock is the block count minus one, so
            // 120 blocks give 119 and 0 blocks give -1.
            var storedInfo = new BrameLinViewer.Core.DriverStoredInfo
            {
                LastFailBlock = _lastMessage?.Stamp?.LastFailBlock ?? -1,
                FailCounts = bramelinInfo.PocetNeprihlasenych,
                OldestFailBlock = bramelinInfo.DatumNajstarsejSpravyDT,

                LastWriteDate = DateTime.MinValue,
                LastReceiptNumber = bramelinInfo.PosledneCisloDokladu,
                LastReceiptDate = bramelinInfo.DatumPoslednehoDokladuDT,

                IdentificationID = _lastMessage?.Stamp?.IdentificationID ?? -1,
                AutentificationID = _lastMessage?.Stamp?.AutentificationID ?? -1,
                StartChduID = _lastMessage?.Stamp?.StartChduID ?? -1,
                RegisterKey = string.Empty,
                Total = bramelinInfo.Total,

                LastFinancialStatement = _lastMessage?.Stamp?.LastFinancialStatement ?? -1,
                LastFinancialStatementDT = bramelinInfo.DatumPoslednejUzavierkyDT,

                Vynimka48 = bramelinInfo.JeVynimka48,

                LastWriteBlock = bramelinInfo.Chdu.PocetBlokov - 1,
                LastErrorCode = 0,
                LastWarningCode = 0,
                LastMessage = string.Empty,
                SerialNumber = bramelinInfo.Chdu.SerioveCislo,
                ExternalSerialNumber = bramelinInfo.Chdu.ExterneSerioveCislo
            };

            return storedInfo;
        }

        public override ChduBlockData ReadBlock(long blockId)
        {
            // Only an exact id match hits. The empty cache also has id -1, so ReadBlock(-1) then
            // returns null without sending a request.
            if (_cacheBlockData.BlockId == blockId)
            {
                return _cacheBlockData.BlockData;
            }

            RemoteBramelinBlokChduParams Params = new RemoteBramelinBlokChduParams
            {
                CisloBloku = blockId
            };
            RemoteAction action = new RemoteAction("daj_blok_chdu", Params, string.Empty);
            RemoteResponse response = ExecuteCommand(action, true);
            if (response != null)
            {
                RemoteBramelinBlokChduStatus blokChduStatus = response.Values.GetResponseObject<RemoteBramelinBlokChduStatus>();
                if (blokChduStatus != null)
                {
                    if (blokChduStatus.ErrorCode == 0)
                    {
                        ChduBlockData blockData = null;
                        // A nonzero IndexBloku is passed on as the raw index value with the print
                        // flag. Zero means the index is built from TypSpravy and the print flag,
                        // with the default EMessagePart and 0.
                        if (blokChduStatus.IndexBloku != 0)
                        {
                            blockData = new ChduBlockData(blockId, new ChduBlockIndex((uint)blokChduStatus.IndexBloku,
                                blokChduStatus.JeTlaceny), blokChduStatus.DataAray);
                        }
                        else
                        {
                            blockData = new ChduBlockData(blockId, new ChduBlockIndex(
                                true, blokChduStatus.TypSpravy, default(EMessagePart), 0, blokChduStatus.JeTlaceny),
                                blokChduStatus.DataAray);
                        }

                        // Only successful reads are cached, and each one replaces the previous
                        // block.
                        _cacheBlockData.CacheBlock(blockId, blockData);

                        return blockData;
                    }

                    // A service error empties the cache before throwing BramelinDrvException with
                    // the service's own code and message.
                    _cacheBlockData.CacheBlock(-1, null);

                    throw new BramelinDrvException(blokChduStatus.ErrorCode, blokChduStatus.Message);
                }
                else
                {
                    _cacheBlockData.CacheBlock(-1, null);

                    // Code 4018 is used both when the payload is missing and when the whole
                    // request failed, so callers cannot tell these cases apart by code.
                    throw new BramelinDrvException(4018, string.Format("Nie je možné čítať blok {0}", blockId));
                }
            }
            else
            {
                _cacheBlockData.CacheBlock(-1, null);

                throw new BramelinDrvException(4018, string.Format("Nie je možné čítať blok {0}", blockId));
            }
        }

        /// <summary>
        /// The filter is sent with the message types (none = any type), and block -1 with one
        /// message asks for the newest message of those types. The result is not cached.
        /// </summary>
        public override ChduMessage ReadLastMessage(EMessageType[] types)
        {
            RemoteBramelinFilterSpravy Filter = new RemoteBramelinFilterSpravy();
            
            // ETypSpravy is an alias of EMessageType, so this is the same array rather than a
            // copy; a null array is sent as it is.
            ETypSpravy[] typySpravy = types;
            Filter.TypySprav = typySpravy;

            RemoteBramelinSpravaChduParams Params = new RemoteBramelinSpravaChduParams
            {
                CisloBloku = -1,
                CisloSpravy = 1,
                Filter = Filter
            };
            RemoteAction action = new RemoteAction("daj_spravu_chdu", Params, string.Empty);
            RemoteResponse response = ExecuteCommand(action, true);
            if (response != null)
            {
                RemoteBramelinSpravaChduStatus spravaStatus = response.Values.GetResponseObject<RemoteBramelinSpravaChduStatus>();
                if (spravaStatus != null)
                {
                    if (spravaStatus.ErrorCode == 0)
                    {
                        ChduBlockIndex blockIndex = null;
                        if (spravaStatus.IndexBloku != 0)
                        {
                            blockIndex = new ChduBlockIndex((uint)spravaStatus.IndexBloku, spravaStatus.JeTlacena);
                        }
                        else
                        {
                            blockIndex = new ChduBlockIndex(true, spravaStatus.TypSpravy, default(EMessagePart), 0, spravaStatus.JeTlacena);
                        }
                        
                        // Built the same way as in ReadMessage(long), but neither cache nor
                        // _lastMessage is updated.
                        return new ChduMessage(spravaStatus.ZaciatokSpravy, blockIndex)
                        {
                            Request = spravaStatus.Request,
                            Response = spravaStatus.Response,
                            PrintMessage = spravaStatus.PrintParams,
                            ServiceMessage = spravaStatus.ServiceMessage,
                            StampText = spravaStatus.Stamp,
                            BlockCount = spravaStatus.PocetBlokov
                        };
                    }
                    else
                    {
                        throw new BramelinDrvException(spravaStatus.ErrorCode, spravaStatus.Message);
                    }
                }
                else
                {
                    throw new BramelinDrvException(4018, string.Format("Nie je možné čítať správu"));
                }
            }
            else
            {
                throw new BramelinDrvException(4018, string.Format("Nie je možné čítať správu "));
            }
        }

        /// <summary>
        /// The read mode is ignored.
        /// </summary>
        public override ChduMessage ReadLastMessage(EMessageType[] types, EReadMessageMode mode)
        {
            return this.ReadLastMessage(types);
        }

        public override ChduMessage ReadMessage(long blockId)
        {
            // This is never true, so every call goes to the service.
            if (_cacheMessage.IsCachedMessage(blockId))
            {
                return _cacheMessage.ChduMessage;
            }

            // Asks for block blockId with message number 0, unlike ReadLastMessage, which sends
            // block -1, message 1 and a filter.
            RemoteBramelinSpravaChduParams Params = new RemoteBramelinSpravaChduParams
            {
                CisloBloku = blockId,
                CisloSpravy = 0
            };
            RemoteAction action = new RemoteAction("daj_spravu_chdu", Params, string.Empty);
            RemoteResponse response = ExecuteCommand(action, true);
            if (response != null)
            {
                RemoteBramelinSpravaChduStatus spravaStatus = response.Values.GetResponseObject<RemoteBramelinSpravaChduStatus>();
                if (spravaStatus != null)
                {
                    if (spravaStatus.ErrorCode == 0)
                    {
                        ChduBlockIndex blockIndex = null;
                        if (spravaStatus.IndexBloku != 0)
                        {
                            blockIndex = new ChduBlockIndex((uint)spravaStatus.IndexBloku, spravaStatus.JeTlacena);
                        }
                        else
                        {
                            blockIndex = new ChduBlockIndex(true, spravaStatus.TypSpravy, default(EMessagePart), 0, spravaStatus.JeTlacena);
                        }

                        ChduMessage message = new ChduMessage(spravaStatus.ZaciatokSpravy, blockIndex)
                        {
                            Request = spravaStatus.Request,
                            Response = spravaStatus.Response,
                            PrintMessage = spravaStatus.PrintParams,
                            ServiceMessage = spravaStatus.ServiceMessage,
                            StampText = spravaStatus.Stamp,
                            BlockCount = spravaStatus.PocetBlokov
                        };

                        // Stored under ZaciatokSpravy, not the requested blockId, together with
                        // the block count.
                        _cacheMessage.CacheMessage(spravaStatus.ZaciatokSpravy, spravaStatus.PocetBlokov, message);

                        return message;
                    }
                    else
                    {
                        // Each failure path clears the message cache before throwing.
                        _cacheMessage.CacheMessage(-1, 0, null);

                        throw new BramelinDrvException(spravaStatus.ErrorCode, spravaStatus.Message);
                    }
                }
                else
                {
                    _cacheMessage.CacheMessage(-1, 0, null);

                    throw new BramelinDrvException(4018, string.Format("Nie je možné čítať správu na bloku {0}", blockId));
                }
            }
            else
            {
                _cacheMessage.CacheMessage(-1, 0, null);

                throw new BramelinDrvException(4018, string.Format("Nie je možné čítať správu na bloku {0}", blockId));
            }
        }

        /// <summary>
        /// The read mode is ignored here too.
        /// </summary>
        public override ChduMessage ReadMessage(long blockId, EReadMessageMode mode)
        {
            return this.ReadMessage(blockId);
        }

        /// <summary>
        /// Expects "serial#block": "ABC123#57" reads block 57 when ABC123 equals GetSerialNumber(),
        /// which may itself fetch device info. A null or empty string, any other number of '#'
        /// parts, a different serial or a non-numeric block returns null. Failures of the read
        /// itself still throw.
        /// </summary>
        public override ChduMessage ReadMessage(string chduIdentifikator)
        {
            if (!string.IsNullOrEmpty(chduIdentifikator))
            {
                string[] data = chduIdentifikator.Split('#');
                if (data.Length == 2)
                {
                    if (data[0] != this.GetSerialNumber())
                    {
                        return null;
                    }
                    long blockId;
                    if (long.TryParse(data[1], out blockId))
                    {
                        return ReadMessage(blockId);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fails with the same exceptions as ReadBlock and never returns null.
        /// </summary>
        /// <summary>
        /// The service has no action that finds a message by receipt number or external id.
        /// </summary>
        public override ChduMessage ReadMessage(int receiptNumber, int year, int month)
        {
            throw new NotSupportedException("Vyhľadanie správy podľa čísla dokladu nie je pri tomto pripojení podporované.");
        }

        public override ChduMessage ReadMessageFromExternalId(string externalId, EMessageType[] messageTypes)
        {
            throw new NotSupportedException("Vyhľadanie správy podľa externého identifikátora nie je pri tomto pripojení podporované.");
        }

        /// <summary>
        /// Goes through ReadBlock and its one-entry cache, so reading a block's index and then its
        /// data costs one request; ReadBlock's exceptions pass through.
        /// </summary>
        public override ChduBlockIndex ReadBlockIndex(long blockId)
        {
            return ReadBlock(blockId).BlockIndex;
        }

        public override MessageStamp ReadMessageStamp(long blockId)
        {
            // ReadMessage(long) throws on failure, so service errors surface here as
            // BramelinDrvException.
            ChduMessage message = ReadMessage(blockId);
            if (message != null)
            {
                return message.Stamp;
            }

            return null;
        }

        /// <summary>
        /// This connection offers no driver export.
        /// </summary>
        public override bool ExistsDriverExport()
        {
            return false;
        }
    }

    /// <summary>
    /// Keeps a single entry. Storing null resets the id to -1 whatever id is passed, so the empty
    /// state is id -1 with null data.
    /// </summary>
    internal class CacheChduBlockData
    {
        public CacheChduBlockData()
        {
            this.BlockId = -1;
            this.BlockData = null;
        }

        public long BlockId { get; private set; }

        public ChduBlockData BlockData { get; private set; }

        public void CacheBlock(long blockId, ChduBlockData blockData)
        {
            if (blockData == null)
            {
                this.BlockId = -1;
            }
            else
            {
                this.BlockId = blockId;
            }

            this.BlockData = blockData;
        }
    }

    /// <summary>
    /// Records the start block, block count and message of the last read, but IsCachedMessage
    /// ignores them. Storing null resets the start block to -1 and the count to 0.
    /// </summary>
    internal class CacheChduMessage
    {
        public CacheChduMessage()
        {
            this.BlockId = -1;
            this.BlockCount = 0;
            this.ChduMessage = null;
        }

        public long BlockId { get; private set; }

        public int BlockCount { get; private set; }

        public ChduMessage ChduMessage { get; private set; }

        public bool IsCachedMessage(long blockId)
        {
            return false;
        }

        public void CacheMessage(long blockId, int blockCount, ChduMessage chduMessage)
        {
            if (chduMessage == null)
            {
                this.BlockId = -1;
                this.BlockCount = 0;
            }
            else
            {
                this.BlockId = blockId;
                this.BlockCount = blockCount;
            }

            this.ChduMessage = chduMessage;
        }
    }    
}
