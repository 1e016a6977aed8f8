/*
 * Sends fiscal documents and commands either to a remote service as JSON over HTTP POST, when tj
 * is set, or to the local driver st, and reads back stored messages from the CHDU block store. A
 * typed SendOrSendSlpServ overload first normalizes what it must, such as the sign of an amount,
 * and then forwards to SendRemote or falls through to the RegisterReceiptRequest overload. That
 * overload checks readiness, builds the XML, optionally opens the drawer, checks the clock through
 * GetDateStatus, sends through st.SendReceipt, reports to BOS, traces, and may resend offline
 * documents. The lookup methods walk CHDU blocks backwards from the newest used block, jumping by
 * each block's BlockNumber, and use a binary search by date to pick the starting block. Trace
 * lines buffered by WriteToTrace reach the file only when WriteTrace runs with ti set.
 */
using System;
using System.IO;
using System.Text;
using BramelinDrv;
using BramelinDrvAPI.Common;
using System.Net;
using static Talterix.BosConnector;
using System.Xml.Serialization;
using System.Xml;
using BramelinDrv.WebClient;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;
using System.Linq;
using BramelinDrv.Tools;
using TalterixPosLib.Rest;

namespace BramelinDrvAPI
{
    public partial class BramelinDrvAPI
    {
        /// <summary>
        /// Serializes data with Serializer, posts it as a UTF-8 body to tj.Url plus action, reads
        /// the whole reply as text and deserializes it to expectedResponseType. Any failure while
        /// writing, reading or deserializing is traced with its message and stack trace and
        /// rethrown as BramelinDrvAPIException with the original as inner exception. The finally
        /// block flushes the trace on both success and failure. Request creation and header setup
        /// run before the try, so their exceptions reach the caller unwrapped.
        /// </summary>
        private object Send(object data, string action, Type expectedResponseType)
        {
            HttpWebRequest srv_request = (HttpWebRequest)WebRequest.Create(tj.Url + action);
            // The timeout is applied only when positive; zero or a negative value leaves the
            // HttpWebRequest default of 100 seconds in place.
            if(tj.Timeout > 0)
            {
                srv_request.Timeout = tj.Timeout;
            }
            
            string dataJson = Serializer.Serialize(data);

            string receivedJson = string.Empty;

            // The outgoing JSON is traced before any network call, so the payload is logged even
            // when the connection later fails.
            WriteToTrace(Local.GetString("CommunicationTalterix") + dataJson);

            // The header value is a resource prefix plus Base64 of ASCII bytes. With the DKP
            // authorization type it encodes DKP, a resource separator and Heslo; otherwise it
            // encodes a resource token prefix followed by DKP. Encoding.ASCII turns any non-ASCII
            // character into '?' before encoding.
            if (tj.AuthorizationType == EAuthorizationType.DKP)
            {
                srv_request.Headers.Add(Local.GetString("httpRequestHeader"), Local.GetString("httpRequestBasic") + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(DKP + Local.GetString("httpRequestDKP") + Heslo)));
            }
            else
            {
                srv_request.Headers.Add(Local.GetString("httpRequestHeader"), Local.GetString("httpRequestBasic") + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(Local.GetString("httpRequestHeaderValueToken") + DKP)));
            }
            
            srv_request.Method = Local.GetString("httpRequestTypPost");
            
            Object receivedData = null;

            try
            {
                // ContentLength must be the byte count of the UTF-8 body, not the string length.
                // For example, a two-character string whose second character takes two UTF-8 bytes
                // gives a length of 3.
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(dataJson);
                srv_request.ContentType = Local.GetString("httpRequestHeaderJson");
                srv_request.ContentLength = byteArray.Length;

                // Disposing the request stream completes the body, which HttpWebRequest needs
                // before GetResponse is called.
                using (Stream dataStream = srv_request.GetRequestStream())
                {
                    dataStream.Write(byteArray, 0, byteArray.Length);
                }

                // GetResponse throws WebException for non-success HTTP status codes, so such
                // replies go to the catch block and are never deserialized.
                using (HttpWebResponse srv_response = (HttpWebResponse)srv_request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(srv_response.GetResponseStream()))
                    {
                        receivedJson = reader.ReadToEnd();
                    }
                }

                WriteToTrace(Local.GetString("CommunicationEDaneSluzby") + receivedJson);
                
                // Deserialization sits inside the try, so a reply that does not fit
                // expectedResponseType is traced and wrapped like a network error.
                receivedData = Serializer.Deserialize(receivedJson, expectedResponseType);
            }
            catch (System.Exception ex)
            {
                WriteToTrace(Local.GetString("CommunicationExceptionMessage") + ex.Message + Local.GetString("CommunicationExceptionStackTrace") + ex.StackTrace);
                throw new BramelinDrvAPIException(ex.Message, ex);
            }
            finally
            {
                WriteTrace();
            }

            // This is reached only on success; the value is whatever Deserialize produced, which
            // the callers cast to their own result type.
            return receivedData;
        }

        /// <summary>
        /// With tj set, the whole request goes to SendRemote. Otherwise a fresh recap carrying only
        /// the request's Zaokruhlenie is built, and the same request object, under a second name,
        /// is sent through the two-argument overload.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(UhradaFakturyParams request)
        {
            if (tj != null)
            {
                return (BramelinDrvAPISendStatus)SendRemote(request);
            }

            UhradaFakturyParams request_altered = request;

            BramelinDrvRekap rekap = new BramelinDrvRekap();
            rekap.Zaokruhlenie = request.Zaokruhlenie;

            return SendOrSendSlpServ(request_altered, rekap);
        }

        /// <summary>
        /// The amount is forced positive before either path, so both 25.50 and -25.50 are sent as
        /// 25.50. This changes the caller's request object.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(VkladParams request)
        {
            request.SetAmount(Math.Abs(request.GetAmount()));

            if (tj != null)
            {
                return (BramelinDrvAPISendStatus)SendRemote(request);
            }

            // The cast selects the RegisterReceiptRequest overload; without it, overload
            // resolution would pick this method again and recurse.
            return SendOrSendSlpServ((RegisterReceiptRequest)request);
        }

        private BramelinDrvAPISendStatus SendOrSendSlpServ(VyberParams request)
        {
            // The amount is forced negative whatever sign the caller used, so both 25.50 and
            // -25.50 become -25.50 before sending.
            request.SetAmount(-1 * Math.Abs(request.GetAmount()));

            if (tj != null)
            {
                return (BramelinDrvAPISendStatus)SendRemote(request);
            }

            return SendOrSendSlpServ((RegisterReceiptRequest)request);
        }

        /// <summary>
        /// Both the register key and the CHDU id come from the same status snapshot, and the upload
        /// is refused with DeviceNotConnected when that snapshot reports no CHDU connection.
        /// </summary>
        private BramelinStatus SendDocumentToCHDU(byte[] blockData, string messageType)
        {
            var state = st.GetStatus();

            if (!state.IsConnectedChdu)
            {
                throw new BramelinDrvAPIException(Local.GetString("DeviceNotConnected"));
            }

            return BramelinSite.NahrajChduData(state.RegisterKey, state.ChduId, blockData, messageType);
        }

        /// <summary>
        /// Uses the same connection check as SendDocumentToCHDU, then asks BramelinSite for the
        /// version named in request.Verzia, using the snapshot's register key and CHDU id.
        /// </summary>
        private BramelinDrvAPIVerzia GetVersionAndStatus(BramelinDrvAPIVerziaParams request)
        {
            var state = st.GetStatus();

            if (!state.IsConnectedChdu)
            {
                throw new BramelinDrvAPIException(Local.GetString("DeviceNotConnected"));
            }

            return BramelinSite.DajVerziu(state.RegisterKey, state.ChduId, request.Verzia);
        }
        
        /// <summary>
        /// Unlike the payment and deposit overloads, the local path passes the recap supplied by
        /// the request itself.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(PokladnicnyDokladParams request)
        {
            if (tj != null)
            {
                return (BramelinDrvAPISendStatus)SendRemote(request);
            }

            return SendOrSendSlpServ(request, request.GetRekapitulacia());
        }

        /// <summary>
        /// Unlike the Vklad and Vyber overloads, the amount is passed on with its sign unchanged.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(NeplatnyDokladParams request)
        {
            if (tj != null)
            {
                return (BramelinDrvAPISendStatus)SendRemote(request);
            }

            return SendOrSendSlpServ((RegisterReceiptRequest)request);
        }

        /// <summary>
        /// Sends already-built XML straight through st. It skips the su check, the readiness and
        /// date checks, BOS reporting and tracing done by the RegisterReceiptRequest path.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(string XML, TlacVystup print)
        {
            BramelinDrv.BramelinDrv cli = st;

            BramelinDrvSendRequest request = new BramelinDrvSendRequest();
            request.DataXml = XML;
            request.Print = print;

            BramelinDrvSendResult result = cli.SendReceipt(request);

            return new BramelinDrvAPISendStatus(result);
        }

        /// <summary>
        /// The remote path returns the service's reply cast to bool. The local path opens a type X
        /// drawer first when asked, prints the text, closes the client-side connection and returns
        /// true; exceptions from printing propagate.
        /// </summary>
        private bool TlacTextRemote(BramelinDrvAPITlacTextParams request)
        {
            if (tj != null)
            {
                return (bool)SendRemote(request);
            }

            if(request.OtvorZasuvku)
            {
                OtvorZasuvkuPars paramsOtostav = new OtvorZasuvkuPars();
                paramsOtostav.Typ = TypZasuvky.X;
                OtvorZasuvku(paramsOtostav);
            }

            st.PrintPlainText(request.Text, request.NahraditRiadiaceZnaky, request.Printer);
            
            CloseServerConnectionOnRequestedClientSide(ERequestSide.Client);

            return true;
        }

        /// <summary>
        /// Flushes the buffered trace to file; it does nothing when ti is null.
        /// </summary>
        public void WriteTrace()
        {
            if(ti != null)
            {
                ti.WriteToFile();
            }
        }

        /// <summary>
        /// The remote path calls Send directly with a resource-named action and a string result,
        /// not SendRemote. Locally it opens the drawer when requested and returns st's templated
        /// print result; unlike TlacTextRemote it does not close the client-side connection.
        /// </summary>
        private string ReprintLastNonFiscalReceiptWithTokenRemote(BramelinDrvAPITlacTextParams request)
        {
            if (tj != null)
            {
                return (string)Send(request, Local.GetString("actionReprintLastNonFiscalReceiptWithToken"), typeof(string));
            }

            string strText = request.GetText();

            if (request.OtvorZasuvku)
            {
                OtvorZasuvkuPars paramsOtostav = new OtvorZasuvkuPars();
                paramsOtostav.Typ = TypZasuvky.X;
                OtvorZasuvku(paramsOtostav);
            }

            return st.PrintPlainTextTemplated(strText, request.TlacVystup, request.Printer);
        }
        
        /// <summary>
        /// Sends without a recap; Vklad, Vyber and Neplatny requests reach the main send path
        /// through this overload.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(RegisterReceiptRequest request)
        {
            return SendOrSendSlpServ(request, null);
        }

        /// <summary>
        /// Main local send path, whose order matters: init state, readiness, document generation,
        /// drawer, clock check, driver send, BOS report, trace dump, result trace, then an optional
        /// offline resend. Early failures come back as a status object; exceptions from the clock
        /// check or the driver send propagate to the caller.
        /// </summary>
        private BramelinDrvAPISendStatus SendOrSendSlpServ(RegisterReceiptRequest request, BramelinDrvRekap rekap)
        {
            // When su is false, nothing touches the device; the status carries the message and
            // error code recorded in CurrentInitState.
            if (!su)
            {
                BramelinDrvAPISendStatus error_response = new BramelinDrvAPISendStatus();
                error_response.Message = this.CurrentInitState.Message;
                error_response.ErrorCode = this.CurrentInitState.ErrorCode;
                return error_response;
            }

            BramelinDrvAPISendStatus result;

            try
            {
                // A failed readiness check is turned into a status built from the exception
                // instead of being thrown.
                CheckIfReadyToSend();
            }
            catch (Exception readyCheckEx)
            {
                result = new BramelinDrvAPISendStatus(readyCheckEx);
                return result;
            }

            // Printer, print mode and recap are copied before FillData runs, so they come from the
            // request as the caller passed it.
            BramelinDrvSendRequest remote_request = new BramelinDrvSendRequest();
            remote_request.Printer = request.Printer;
            remote_request.Print = request.TlacVystup;
            remote_request.Rekapitulacia = rekap;

            try
            {
                // FillData gets sv, tc and the payments from st, and must run before
                // GenerateDocument produces the XML. Any failure here flushes the trace and
                // returns ErrorCode 5001 with the exception message, before the drawer is opened.
                request.FillData(sv, tc, st.GetPayments());
                WriteToTrace(Local.GetString("tracaTyp") + request.GetTypDokladu() + Local.GetString("tracaCelkRoz") + request.GetAmount() + Local.GetString("tracaCislo") + request.ExtId);
                remote_request.DataXml = request.GenerateDocument();
            }
            catch(Exception ex)
            {
                WriteTrace();
                return new BramelinDrvAPISendStatus() { OK = false, Message = ex.Message, ErrorCode = 5001 };
            }

            // The drawer opens after the document is generated but before the clock check, so it
            // opens even when the check below stops the send.
            if(request.OtvorZasuvku)
            {
                OtvorZasuvkuPars paramsOtostav = new OtvorZasuvkuPars();
                paramsOtostav.Typ = TypZasuvky.X;
                OtvorZasuvku(paramsOtostav);
            }

            BramelinDrv.BramelinDrvSendResult ws_result = null;

            try
            {
                // With checkOnline true, an unreachable network time is not an error; only a clock
                // skew beyond tb stops the send here, for example with ErrorCode 5003.
                BramelinStatus statusResult = GetDateStatus(true);
                if(statusResult.OK == false)
                {
                    result = new BramelinDrvAPISendStatus(statusResult);
                    return result;
                }

                ws_result = this.st.SendReceipt(remote_request);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The BOS report runs only after the driver send returns. A positive StateCode becomes
            // a warning on the driver result and sets bit 256 of WarningCode while keeping the
            // other bits; for example, 32 becomes 288.
            BosSetDataResponse bosSetDataResult = this.SendBosData(ERequestSide.Client, request.GetAmount(), request.GetTypDokladu());

            if(bosSetDataResult != null && bosSetDataResult.StateCode > 0 && ws_result != null)
            {
                ws_result.WarningMessage = bosSetDataResult.StateCode + Local.GetString("bosServiceSendAmountResult") + bosSetDataResult.Message;
                ws_result.WarningCode |= 256;
            }

            result = new BramelinDrvAPISendStatus(ws_result);
            // UserMessage from this instance is attached to every successful-path result.
            result.UserMessage = this.UserMessage;

            // Above trace level 90, the request, the generated XML and the result are written to a
            // file in the data folder. The name is a resource prefix plus ExtId, or plus the
            // current time when ExtId is empty. File.WriteAllText overwrites, so a repeated ExtId
            // keeps only the latest send.
            if (ti != null && ti.GetTraceLevel() > 90)
            {
                object bosResult = null;
                if(result != null)
                {
                    bosResult = result;
                }

                string dataToSave = Local.GetString("remoteRequestAsXML") + StringSerializer.Serialize(request, true) + Local.GetString("remoteRequestAsXMLNewLine") + 
                    remote_request.DataXml + Local.GetString("remoteResultAsXML") + StringSerializer.Serialize(bosResult, true) + Local.GetString("remoteResultAsXMLNewLine");
            
                string fileFullName = System.IO.Path.Combine(ti.GetDataFolderPath(), Local.GetString("lastSendMessage"));

                if (!string.IsNullOrEmpty(request.ExtId))
                {
                    System.IO.File.WriteAllText(fileFullName + request.ExtId + Local.GetString("xmlFileExtension"), dataToSave);
                }
                else
                {
                    string fileFullNameWithDateTime = fileFullName + DateTime.Now.ToString(Local.GetString("datetimeFormat2")) + Local.GetString("xmlFileExtension");
                    System.IO.File.WriteAllText(fileFullNameWithDateTime, dataToSave);
                }

                if(bosResult is Exception)
                {
                    throw (Exception)bosResult;
                }
            }

            // Logs the identifiers returned for the receipt: number, id, OKP, QR code and unique
            // block identifier.
            WriteToTrace(Local.GetString("receiptNumberTrace") + result.ReceiptNumber + Local.GetString("receiptIdTrace") + result.ReceiptId + Local.GetString("okpTrace") + result.OKP + Local.GetString("qrCodeTrace") + result.QRCode + Local.GetString("uniqueBlockIdTrace") + result.UniqueBlockIdentifier);
            
            UpdateDateTimeCache(Local.GetString("lastDokladDateTimeKey"), result, false);

            // The trace is flushed before the optional offline resend, so this receipt's trace is
            // written regardless of how that resend ends.
            WriteTrace();

            try
            {
                // Because && binds tighter than ||, the resend runs when ErrorCode is 0 and either
                // the auto flag is on with AUTO requested, or YES is requested. It also needs
                // OfflineCount above zero and bit 32 of WarningCode clear. Any exception here is
                // swallowed, so the already sent receipt's status is still returned.
                if (ws_result.ErrorCode == 0 && (AutoLoginOfflineDocuments && request.OdosliNeodoslane == TypOdoslaniaNeodoslanych.AUTO || request.OdosliNeodoslane == TypOdoslaniaNeodoslanych.YES))
                {
                    if (ws_result.OfflineCount > 0 && (ws_result.WarningCode & 32) == 0)
                    {
                        // oneMessageOnly false maps to PocetOdosl 0 in SendUnsent; the returned
                        // statuses are discarded.
                        SendUnsent(new BramelinDrvAPIOdosliNeodoslaneParams(), false, false);
                    }
                }
            }
            catch (Exception)
            { ;}

            return result;
        }

        /// <summary>
        /// Unlike the main send path, a failed readiness check throws here. PocetOdosl is 1 when
        /// oneMessageOnly is set, otherwise 0, and request.Timeout is passed as the service
        /// timeout. Each driver result is wrapped one to one. The client-side connection is closed
        /// only when results exist; a null driver result returns null.
        /// </summary>
        private BramelinDrvAPISendStatus[] SendUnsent(BramelinDrvAPIOdosliNeodoslaneParams request, bool oneMessageOnly, bool filteredMessages)
        {
            if (tj != null)
            {
                return (BramelinDrvAPISendStatus[])SendRemote(request);
            }

            CheckIfReadyToSend();

            BramelinDrv.BramelinDrv cli = st;

            BramelinDrv.BramelinDrvSendResult[] ws_result = cli.SendUnsent(new BramelinDrv.BramelinDrvSendUnsentRequest()
            {
                FsServiceTimeout = request.Timeout,
                PocetOdosl = oneMessageOnly ? 1 : 0
            });

            if (ws_result != null)
            {
                BramelinDrvAPISendStatus[] result = new BramelinDrvAPISendStatus[ws_result.Length];
                for (int iIndex = 0; iIndex != result.Length; iIndex++)
                {
                    result[iIndex] = new BramelinDrvAPISendStatus(ws_result[iIndex]);
                }

                CloseServerConnectionOnRequestedClientSide(ERequestSide.Client);

                return result;
            }

            return null;
        }

        private void PrintUnsentLocal(TlacNeodoslaneSpravyPars request)
        {
            // The remote path sends no payload, only the choice of action, which depends on
            // whether a request was given.
            if(tj != null)
            {
                if(request != null)
                {
                    Send(null, Local.GetString("actionPrintFilteredUnsent"), typeof(void));
                }
                else
                {
                    Send(null, Local.GetString("actionPrintCurrentUnsent"), typeof(void));
                }
                return;
            }

            // A null request prints on the printer named by an empty string, with a filter that
            // has no date bounds set.
            string printer = string.Empty;
            if(request != null)
            {
                printer = request.Printer;
            }

            BramelinDrv.BramelinDrv.UnsentMessagesFilter filter = new BramelinDrv.BramelinDrv.UnsentMessagesFilter();
            if(request != null)
            {
                filter.DateFrom = request.DatumOd;
                filter.DateTo = request.DatumDo;
            }

            st.PrintUnsent(printer, filter);

            CloseServerConnectionOnRequestedClientSide(ERequestSide.Client);
        }

        /// <summary>
        /// Parses a stamp from the block bytes. If that fails, it decodes the bytes as UTF-8
        /// without BOM, applies two replacements whose patterns come from Local resources,
        /// re-encodes and tries once more. The result can still be null.
        /// </summary>
        private MessageStamp ReadBlock(ChduDriver driver, long startID)
        {
            ChduBlockData blockData = driver.ReadBlock(startID);
            MessageStamp stamp = MessageStamp.CreateMessageStamp(blockData.Data);

            if (stamp == null)
            {
                string singleBlockData = BConvert.BytesToString(blockData.Data, new UTF8Encoding(false));
                singleBlockData = singleBlockData.Replace(Local.GetString("unicodeEscapeBefore"), Local.GetString("unicodeEscapeAfter")).Replace(Local.GetString("backslashBefore"), Local.GetString("backslashAfter"));
                stamp = MessageStamp.CreateMessageStamp(System.Text.Encoding.UTF8.GetBytes(singleBlockData));
            }

            return stamp;
        }

        /// <summary>
        /// Returns the stamp block at or before startBlockPos and reports its index through pos, or
        /// null with pos -1. The block indexes read during the two jumps are dereferenced directly,
        /// so the driver must return an index for every position it is asked about.
        /// </summary>
        private ChduBlockIndex ReadMessageStampBlockByIndex(ChduDriver driver, long startBlockPos, out long pos)
        {
            ChduBlockIndex blockIndex = driver.ReadBlockIndex(startBlockPos);

            // When the start block is not a stamp, step back by its BlockNumber (or 1 if zero) at
            // most twice, then fall back to a linear scan down to block 0.
            if(blockIndex.IsStampMessage == false)
            {
                // For example, a start of 100 with BlockNumber 3 jumps to 97; a BlockNumber of 0
                // still moves back one block, to 99.
                long chduBlockNumber = startBlockPos - ((blockIndex.BlockNumber == 0) ? 1 : blockIndex.BlockNumber);

                // A jump below block 0 ends the search with no result, without reading any further
                // index.
                if(chduBlockNumber < 0)
                {
                    blockIndex = null;
                    pos = -1;
                }
                else
                {
                    blockIndex = driver.ReadBlockIndex(chduBlockNumber);

                    if (blockIndex.IsStampMessage == false)
                    {
                        chduBlockNumber -= ((blockIndex.BlockNumber == 0) ? 1 : blockIndex.BlockNumber);

                        if (chduBlockNumber < 0)
                        {
                            blockIndex = null;
                            pos = -1;
                        }
                        else
                        {
                            // With the example, a non-stamp at 97 with BlockNumber 0 leads to 96.
                            // If 96 is not a stamp either, the linear scan restarts at 99, not at
                            // 96.
                            blockIndex = driver.ReadBlockIndex(chduBlockNumber);

                            if (blockIndex.IsStampMessage == false)
                            {
                                blockIndex = null;
                                pos = -1;

                                // The linear fallback runs down to block 0; if no stamp is found the
                                // result stays null with pos -1.
                                for (long i = startBlockPos - 1; i >= 0; i--)
                                {
                                    ChduBlockIndex blockIndexItem = driver.ReadBlockIndex(i);

                                    if (blockIndexItem.IsStampMessage)
                                    {
                                        blockIndex = blockIndexItem;
                                        pos = i;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                pos = chduBlockNumber;
                            }
                        }
                    }
                    else
                    {
                        pos = chduBlockNumber;
                    }
                }
            }
            else
            {
                // The start block is itself a stamp, so it is returned with pos equal to
                // startBlockPos.
                pos = startBlockPos;
            }

            return blockIndex;
        }

        /// <summary>
        /// Vrati poziciu najblizsej spravy predchadzajucej zadanemu casu
        /// </summary>
        private long BinarySearchStartDateMessagePosition(ChduDriver driver, DateTime start, DateTime end)
        {
            // Returns the position of the last stamp dated at or before end, assuming stamp dates
            // rise with block position. start is used only in this guard, so an end before start
            // yields -1.
            if (end < start)
            {
                return -1;
            }

            long start_do_time = 0;
            // For an empty CHDU the used count is 0, so end_do_time is -1. Both the fast test and
            // the loop are then skipped and -2 is returned.
            long end_do_time = driver.GetUsedBlockCount() - 1;
            long return_value = end_do_time - 1;

            bool isExactHit = false;

            ///# fast test
            if (end_do_time >= 0)
            {
                long outPos = 0;
                // Fast path: if the newest stamp is already dated at or before end, its position
                // is the answer and no search runs.
                ChduBlockIndex blockIndex = ReadMessageStampBlockByIndex(driver, end_do_time, out outPos);

                if (blockIndex != null)
                {
                    MessageStamp result = ReadBlock(driver, outPos);

                    if (result != null && result.Date <= end)
                    {
                        return_value = outPos;

                        isExactHit = true;
                    }
                }
            }

            if (isExactHit == false)
            {
                long outPos = 0;

                while (start_do_time <= end_do_time)
                {
                    // For example, bounds 0 and 9 probe 4; the probe is then mapped to the nearest
                    // stamp at or below it.
                    return_value = start_do_time + ((end_do_time - start_do_time) / 2);
                    ChduBlockIndex blockIndex = ReadMessageStampBlockByIndex(driver, return_value, out outPos);

                    // No stamp exists at or below the probe, so the upper bound drops. If the
                    // bounds cross, the result becomes -1.
                    if (blockIndex == null)
                    {
                        end_do_time = return_value - 1;
                        if (start_do_time > end_do_time)
                        {
                            return_value = -1;
                        }

                        continue;
                    }

                    MessageStamp result = ReadBlock(driver, outPos);

                    // An unreadable stamp is treated as too late and the upper bound drops. If the
                    // bounds cross here, return_value is left at this probe's index.
                    if (result == null)
                    {
                        end_do_time = return_value - 1;
                        continue;
                    }

                    // Stamps in range move the lower bound up to look for a later match; later
                    // stamps move the upper bound down.
                    if (result.Date <= end)
                    {
                        start_do_time = return_value + 1;
                    }
                    else
                    {
                        end_do_time = return_value - 1;
                    }

                    // When the bounds cross, the last probe decides the result: its stamp position
                    // if it was in range, else that stamp's position moved back by its BlockNumber.
                    if (start_do_time > end_do_time)
                    {
                        //if and only if element was found 
                        if (result.Date <= end)
                        {
                            return_value = outPos;
                        }
                        else
                        {
                            // For example, a stamp at 40 with BlockNumber 3 gives 37.
                            return_value = outPos - blockIndex.BlockNumber;
                        }
                    }
                }
            }

            return return_value;

        }

        /// <summary>
        /// Linearny scan
        /// </summary>
        private ChduMessage SearchLastReceiptByExternalId(ChduDriver driver, string externalId, EMessageType[] types, DateTime start, DateTime end)
        {
            // Walks backwards from the newest block, or, when end is bounded, from the binary
            // search result. Matching-type stamps dated before start end the search with null, and
            // the first stamp whose external id matches returns the full message. Every other
            // block steps back by its BlockNumber, or by one when that is 0.
            long startBlockPosition = driver.GetUsedBlockCount() - 1;

            // DateTime.MaxValue means no upper date, so the search starts at the newest used block
            // without a binary search.
            if (end != DateTime.MaxValue)
            {
                startBlockPosition = BinarySearchStartDateMessagePosition(driver, start, end);
            }

            ChduStoredInfo state = driver.GetChduStoredInfo();

            // The comparison is strict, so the block at StartChduID itself is never examined.
            while (startBlockPosition > state.StartChduID)
            {
                ChduBlockIndex blockIndex = driver.ReadBlockIndex(startBlockPosition);

                if (blockIndex != null && blockIndex.IsStampMessage)
                {
                    // A null types array accepts every message type; block data is read only for
                    // stamps that pass this filter.
                    if (types == null || types.Contains(blockIndex.MessageType))
                    {
                        ChduBlockData blockData = driver.ReadBlock(startBlockPosition);

                        if (blockData != null)
                        {
                            MessageStamp stamp = MessageStamp.CreateMessageStamp(blockData.Data);

                            if (stamp != null)
                            {
                                // Relies on stamps being met newest first: once one is older than
                                // start, no earlier block can be in range.
                                if (stamp.Date < start)
                                {
                                    return null;
                                }
                                else
                                {
                                    if (stamp.CompareExternalId(externalId))
                                    {
                                        return driver.ReadMessage(startBlockPosition);
                                    }
                                    else
                                    {
                                        startBlockPosition -= (blockIndex.BlockNumber == 0) ? 1 : blockIndex.BlockNumber;
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }

                if (blockIndex != null && blockIndex.BlockNumber != 0)
                {
                    startBlockPosition -= blockIndex.BlockNumber;
                }
                else
                {
                    startBlockPosition--;
                }
            }

            return null;
        }

        private ChduMessage FindLastReceiptByDocNumber(ChduDriver driver, int cislo, int rok, int mesiac)
        {
            // Walks newest first, so when several months or years reuse the same number, the
            // newest message with that number, month and year is returned. Each ReadBlock result
            // is dereferenced, so the driver must return data for every visited position.
            long startBlockPosition = driver.GetUsedBlockCount() - 1;
            ChduStoredInfo state = driver.GetChduStoredInfo();

            while (startBlockPosition > state.StartChduID)
            {
                ChduBlockData blockData = driver.ReadBlock(startBlockPosition);

                // Vklad and Vyber messages and the driver's receipts (kind in the stamp: registered, offline,
                // registered later) are matched by number, month and year here.
                if (blockData.BlockIndex.MessageType == EMessageType.Vklad ||
                   blockData.BlockIndex.MessageType == EMessageType.Vyber ||
                   blockData.BlockIndex.MessageType == EMessageType.LoginDocumentSuccess ||
                   blockData.BlockIndex.MessageType == EMessageType.LoginDocumentFail ||
                   blockData.BlockIndex.MessageType == EMessageType.ReLoginDocumentSuccess)
                {
                    MessageStamp stamp = MessageStamp.CreateMessageStamp(blockData.Data);
                    
                    // The month and year come from LastReceiptDate, not Date. For example, number
                    // 15 with month 3 skips a stamp numbered 15 whose LastReceiptDate has month 3
                    // but a different year.
                    if (stamp!= null && stamp.ReceiptNumber == cislo)
                    {
                        
                        DateTime lastReceiptDate = stamp.LastReceiptDate;
                        if (lastReceiptDate.Month == mesiac)
                        {
                            if (stamp.LastReceiptDate.Year == rok)
                            {
                                return driver.ReadMessage(blockData.ID);
                            }
                        }
                    }
                }

                // Steps back over the whole message using the block count in its index, and by one
                // block when that count is 0.
                startBlockPosition -= blockData.BlockIndex.BlockNumber == 0 ? 1 : blockData.BlockIndex.BlockNumber;
            }


            return null;
        }


        private ChduMessage FindDocument(BramelinDrvAPIDokladInfoPars request)
        {
            // Only one criterion is used, in this priority: CHDU identifier, BlockId above 0,
            // external id, then document number. For example, a request with BlockId 120 and an
            // ExterneId is looked up by block 120 only.
            if (!string.IsNullOrEmpty(request.ChduIdentifikator))
            { //hladaj podla jedinecneho identifikatora
                return GetChduDriver().ReadMessage(request.ChduIdentifikator);
            }
            else if (request.BlockId > 0)
            {
                //hladaj podla startovaciehop bloku spravy
                return GetChduDriver().ReadMessage(request.BlockId);
            }
            else if (!string.IsNullOrEmpty(request.ExterneId))
            {
                // External id search covers only receipt messages within DatumOd..DatumDo: Vklad,
                // Neplatny, Vyber and Paragon, and the driver's receipts (kind in the stamp) registered,
                // offline and registered later.
                return SearchLastReceiptByExternalId(GetChduDriver(), request.ExterneId, new EMessageType[]
                {
                        EMessageType.Vklad,
                        EMessageType.Neplatny,
                        EMessageType.Vyber,
                        EMessageType.Paragon,
                        EMessageType.LoginDocumentSuccess,
                        EMessageType.LoginDocumentFail,
                        EMessageType.ReLoginDocumentSuccess
                }, request.DatumOd, request.DatumDo);
            }
            else //ani jedno z predoslych kriterii sa nenaplnilo
            {
                return FindLastReceiptByDocNumber(GetChduDriver(), request.CisloDokladu, request.Rok, request.Mesiac);
            }
        }

        private BramelinDrvAPIDokladInfoStatus GetDocumentInfoByNumber(BramelinDrvAPIDokladInfoPars request)
        {
            // Maps lookup outcomes to statuses: a found message without a stamp gives 4010, no
            // message gives 4002, and any exception from the lookup becomes a status built from
            // it.
            try
            {
                ChduMessage chduMessage = FindDocument(request);

                if (chduMessage != null)
                {
                    if (chduMessage.Stamp != null)
                    {
                        string qrCode = string.Empty;
                        string okp = string.Empty;
                        string receiptId = string.Empty;

                        // QR code, OKP and receipt id are best effort: any failure leaves them
                        // empty, and the status below is still OK.
                        try
                        {
                            DataMessage dm = DataMessage.GetDataMessage(chduMessage.Request, chduMessage.Response, chduMessage.PrintMessage, chduMessage.Stamp);

                            if (dm != null)
                            {
                                qrCode = dm.createQrCode();
                                okp = dm.getOkp();
                                receiptId = dm.getReceiptId();

                                // When the DataMessage gives no OKP, it is read from the stored
                                // request XML with an XPath and two namespaces, all taken from
                                // Local resources; errors there are ignored.
                                if (string.IsNullOrEmpty(okp) && !string.IsNullOrEmpty(chduMessage.Request))
                                {
                                    try
                                    {
                                        XmlDocument xdoc = new XmlDocument();
                                        xdoc.LoadXml(chduMessage.Request);

                                        XmlNamespaceManager sn_nsmgr = new XmlNamespaceManager(xdoc.NameTable);
                                        sn_nsmgr.AddNamespace(Local.GetString("deklaraciaNazov"), Local.GetString("deklaraciaUrl"));
                                        sn_nsmgr.AddNamespace(Local.GetString("requestNazov"), Local.GetString("requestUrl"));

                                        XmlNode x = xdoc.SelectSingleNode(Local.GetString("fsOkpNode"), sn_nsmgr);
                                        if (x != null)
                                        {
                                            okp = x.Value;
                                        }
                                    }
                                    catch (System.Exception)
                                    {  ;  }
                                }
                            }
                        }
                        catch (System.Exception)
                        {  ;  }


                        return new BramelinDrvAPIDokladInfoStatus() { 
                            OK = true, ErrorCode = 0, Message = string.Empty, CisloDokladu = chduMessage.Stamp.ReceiptNumber, 
                            Datum = chduMessage.Stamp.Date, ExterneCislo = chduMessage.Stamp.ExternalId,
                            HodnotaDokladu = chduMessage.Stamp.Amount, Total = chduMessage.Stamp.Total, 
                            TypDokladu = chduMessage.Stamp.ReceiptType, 
                            UniqueBlockIdentifier = chduMessage.GetUniqueBlockIdentifier(GetChduDriver(), true), 
                            QRCode = qrCode,
                            Okp = okp,
                            ReceiptId = receiptId
                        };
                    }
                    else
                    {
                        return new BramelinDrvAPIDokladInfoStatus() { OK = false, ErrorCode = 4010, Message = Local.GetString("messageBufferDataPollutedInternal") };
                    }
                }
                else
                {
                    return new BramelinDrvAPIDokladInfoStatus() { OK = false, ErrorCode = 4002, Message = Local.GetString("messageNotFoundInCHDU") };
                }
            }
            catch (Exception ex)
            {
                return new BramelinDrvAPIDokladInfoStatus(ex);
            }
        }


        /// <summary>
        /// The remote path returns SendRemote's result. Locally, A maps to Type_A and B to Type_B;
        /// any other value, such as X, opens the drawer in Normal mode.
        /// </summary>
        private OtvorZasuvkuStatus otvorZasuvku(OtvorZasuvkuPars request)
        {
            if (tj != null)
            {
                return (OtvorZasuvkuStatus)SendRemote(request);
            }

            BramelinDrv.CHDU.ECashDrawerMode typOtvorenia = BramelinDrv.CHDU.ECashDrawerMode.Normal;

            if (request.Typ == TypZasuvky.A)
            {
                typOtvorenia = BramelinDrv.CHDU.ECashDrawerMode.Type_A;
            }
            else if (request.Typ == TypZasuvky.B)
            {
                typOtvorenia = BramelinDrv.CHDU.ECashDrawerMode.Type_B;
            }

            OtvorZasuvkuStatus result = new OtvorZasuvkuStatus(st.OpenCashDrawer(typOtvorenia));

            return result;
        }

        private BramelinInfoStatus DajBramelinInfo()
        {
            if(tj != null)
            {
                // The remote path fetches the whole status from the service; none of the fields
                // set below are filled locally in that case.
                return (BramelinInfoStatus)Send(null, Local.GetString("actionGetStatus"), typeof(BramelinInfoStatus));
            }

            var cli_status = st.GetStatus();
            var result = new BramelinInfoStatus(cli_status);

            result.AutoLoginOfflineDocuments = this.AutoLoginOfflineDocuments;

            // CheckWatchDogMode is called again for each branch. CustomUrl with no settings or an
            // empty URL falls through to the generic user label.
            if (CheckWatchDogMode() == BramelinDrvAPIWatchDogMode.None)
            {
                result.WatchDog = Local.GetString("metaDisabledWatchDog");
            }
            else if (CheckWatchDogMode() == BramelinDrvAPIWatchDogMode.BramelinUrl)
            {
               result.WatchDog = Local.GetString("bramelinUrl");
            }
            else if (CheckWatchDogMode() == BramelinDrvAPIWatchDogMode.CustomUrl && BramelinSite.WatchDogSvcSettings != null && !string.IsNullOrEmpty(BramelinSite.WatchDogSvcSettings.Url))
            {
                result.WatchDog = BramelinSite.WatchDogSvcSettings.Url;
            }
            else
            {
                result.WatchDog = Local.GetString("user");
            }

            // With ti null, Trace gets the same resource label as a disabled watchdog; otherwise
            // it shows the trace folder and level.
            if(ti == null)
            {
                result.Trace = Local.GetString("metaDisabledWatchDog");
            }
            else
            {
                result.Trace = ti.GetFolderPath() + Local.GetString("metaTraceLevel") + ti.GetTraceLevel();
            }
            
            // For example, with tb 60, a last receipt 30 seconds ago reports the local clock,
            // while one 2 minutes ago reports network time. A tb of 0 or less always asks the
            // network, unless the difference is exactly 0 seconds.
            if(Math.Abs((DateTime.Now - cli_status.LastReceiptDate).TotalSeconds) <= tb) 
            {
                result.DatumServera = DateTime.Now;
            }
            else
            {
                result.DatumServera = NetworkTime.GetNetworkTime();
            }

            result.IdEKasy = IdEKasy;
            result.NazovEKasy = NazovEKasy;

            return result;
        }

        private ChduInfoStatus GetChduInfo()
        {
            if (tj != null)
            {
                return (ChduInfoStatus)Send(null, Local.GetString("actionGetChduInfo"), typeof(ChduInfoStatus));
            }

            // The local path wraps the current status snapshot from st in ChduInfo.
            var cli_status = st.GetStatus();
            return new ChduInfoStatus(new ChduInfo(cli_status));
        }

        private IdentifikacneUdaje GetIdentityData()
        {
            // Both driver and other exceptions are rethrown as BramelinDrvAPIException with their
            // message only; the inner exception is not kept.
            try
            {
                return new IdentifikacneUdaje(st.GetIdentityData(false));
            }
            catch (BramelinDrv.BramelinDrvException tdex)
            {
                throw new BramelinDrvAPIException(tdex.Message);
            }
            catch (Exception ex)
            {
                throw new BramelinDrvAPIException(ex.Message);
            }
        }

        ///Zapise servisnu spravu do CHD
        private ServisnyZapisStatus AddServiceData(ServisnyZapisPars request)
        {
            // Always writes an Informacia-type record with the caller's code and text directly
            // through the CHDU driver, with no tj check. The write result is dereferenced, so the
            // driver must return one.
            ServiceMessage serviceMessage = new ServiceMessage(EServiceMessage.Informacia, request.Kod, request.Sprava);

            ChduResultWriteBlock r = null;
            r = GetChduDriver().WriteServiceMessage(serviceMessage);

            ServisnyZapisStatus result = new ServisnyZapisStatus();
            result.BlockId = r.StartBlockID;
            result.Pocet = r.Count;
            result.Identifikator = r.UniqueBlockIdentifier;

            return result;
        }


        private PoskodenyOfflineDokladStatus GetMissedOfflineMessage()
        {
            // Works only while the client holds the CHDU lock. Otherwise it returns OK false with
            // a resource message and no error code.
            var cliState = st.GetStatus();
            if (!cliState.IsLockedChdu) //check ci nema klient otvoreny pokus o fiskalny doklad v offline rezime
            {
                return new PoskodenyOfflineDokladStatus() { OK = false, Message = Local.GetString("clientIsNotLockedOffGetMissedOffInto") };
            }

            try
            {
                // Takes the latest stored message of the listed types, its start block, request
                // XML and service response. The returned message is dereferenced without a null
                // check.
                ChduMessage result = st.GetLastMessage(new EMessageType[] {
                    EMessageType.OrderCsv,
                    EMessageType.OrderText,
                    EMessageType.Vyber,
                    EMessageType.Paragon,
                    EMessageType.PodaNeplatny,
                    EMessageType.PodaParagon,
                    EMessageType.PodaVklad,
                    EMessageType.PodaVyber,
                    EMessageType.PodaOrderCsv,
                    EMessageType.PodaOrderText
                });

                PoskodenyOfflineDokladStatus ws_result = new PoskodenyOfflineDokladStatus();
                ws_result.BlockId = result.StartBlockID;
                ws_result.XML = result.Request;
                ws_result.OdpovedFS = result.Response;
                ws_result.OK = true;
                ws_result.ErrorCode = 0;
                ws_result.Message = string.Empty;

                return ws_result;
            }
            catch (BramelinDrv.BramelinDrvException tdex)
            {
                string message = tdex.Message;
                // Error 4002 from the driver gets a resource message in place of the driver text.
                // Other driver errors keep their own message and code, and exceptions that are not
                // driver exceptions propagate.
                if(tdex.ErrorCode == 4002)
                {
                    message = Local.GetString("offlineMessageNotFound망Check");
                }

                return new PoskodenyOfflineDokladStatus() { OK = false, ErrorCode = tdex.ErrorCode, Message = message };
            }
        }

        

        private BramelinStatus GetDateStatus(bool checkOnline)
        {
            // A tb of 0 or less skips every check and reports success.
            if (tb > 0)
            {
                try
                {
                    //#1 get date from CHDU
                    try
                    {
                        ChduDriver driver = GetChduDriver();
                        if (driver != null)
                        {
                            ChduStoredInfo info = driver.GetChduStoredInfo();
                            // When the CHDU's last receipt date lies within tb seconds of the
                            // local clock, the check passes without asking network time. Any
                            // failure while reading the CHDU is ignored and the network check runs
                            // instead.
                            TimeSpan timespan = DateTime.Now - info.LastReceiptDate;
                            if (Math.Abs(timespan.TotalSeconds) <= tb)
                            {
                                return new BramelinStatus();
                            }
                        }
                    }
                    catch (Exception)
                    { ; }

                    DateTime tempValue = NetworkTime.GetNetworkTime();

                    // DateTime.MinValue marks that no network time could be obtained. Only
                    // checkOnline false turns this into error 5002; with true, the send goes on.
                    if (tempValue == DateTime.MinValue)
                    {
                        if (checkOnline == false)
                        {
                            return new BramelinStatus() { OK = false, ErrorCode = 5002, Message = Local.GetString("anyNetworkTimeProvidersNotAvailable") };
                        }
                        else
                        {
                            return new BramelinStatus();
                        }
                    }

                    // The skew is network time minus local time; the absolute value makes a fast
                    // or slow local clock equally out of range.
                    TimeSpan timeSpanWithoutSkew = tempValue - DateTime.Now;
                    if (Math.Abs(timeSpanWithoutSkew.TotalSeconds) > tb)
                    {
                        string message = Local.GetString("datumOutOfScope");

                        // The message names only the largest whole unit. For example, a skew of
                        // -2.5 hours gives TotalDays -0.10, which truncates to 0, so the hour text
                        // with 2 is appended.
                        if (Math.Abs((int)timeSpanWithoutSkew.TotalDays) > 0)
                        {
                            message += string.Format(Local.GetString("datumOutOfScopeDaySkew"), Math.Abs((int)timeSpanWithoutSkew.TotalDays));
                        }
                        else if (Math.Abs((int)timeSpanWithoutSkew.TotalHours) > 0)
                        {
                            message += string.Format(Local.GetString("datumOutOfScopeHourSkew"), Math.Abs((int)timeSpanWithoutSkew.TotalHours));
                        }
                        else if (Math.Abs((int)timeSpanWithoutSkew.TotalMinutes) > 0)
                        {
                            message += string.Format(Local.GetString("datumOutOfScopeMinuteSkew"), Math.Abs((int)timeSpanWithoutSkew.TotalMinutes));
                        }
                        else if (Math.Abs((int)timeSpanWithoutSkew.TotalSeconds) > 0)
                        {
                            message += string.Format(Local.GetString("datumOutOfScopeSecondSike"), Math.Abs((int)timeSpanWithoutSkew.TotalSeconds));
                        }

                        return new BramelinStatus() { OK = false, ErrorCode = 5003, Message = message };
                    }
                }
                catch (Exception)
                { ; }
            }

            return new BramelinStatus();
        }
        
    }
}
