/*
 * Gathers several small pieces used by the viewer: a cell painter that fills a rectangle and can
 * draw text over it, a reflection lookup that walks a type's base chain, and a reader that gets
 * CHDU blocks, messages and status from a remote BRAMELIN unit by posting JSON over HTTPS. The
 * remote reader keeps shared state between calls: the unit info, the last block read, the last
 * message read and a stamp message fetched once for status. The last group is a handler that shows
 * errors on the UI thread, a character/style pair, and a binary handler request that carries an
 * optional message start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BramelinDrv;
using BramelinDrv.CHDU;
using BrameLinViewer.RemoteHandlers;

/// <summary>
/// Paints one cell area. The fill brush draws the background, and the text brush, when present,
/// draws text on top of it; with no fill brush nothing is drawn at all.
/// </summary>
public sealed class BrushCellPainter : NotifyingComponent
{
    private Brush _backgroundBrush;

    private Brush _valueBrush;

    /// <summary>
    /// valueBrush may be null, and then Paint fills only the background.
    /// </summary>
    public BrushCellPainter(Brush backgroundBrush, Brush valueBrush = null)
    {
        SetFillBrush(backgroundBrush);
        SetTextBrush(valueBrush);
    }

    public Brush GetFillBrush()
    {
        return _backgroundBrush;
    }

    public void SetFillBrush(Brush value)
    {
        _backgroundBrush = value;
    }

    public Brush GetTextBrush()
    {
        return _valueBrush;
    }

    /// <summary>
    /// The setter is private, so the text brush is fixed at construction, while the fill brush can
    /// be swapped later through SetFillBrush.
    /// </summary>
    private void SetTextBrush(Brush value)
    {
        _valueBrush = value;
    }

    public override bool CreateOptions()
    {
        return false;
    }

    public override void IsActive(bool value)
    {
    }

    /// <summary>
    /// Text drawing is nested inside the fill-brush check, so a painter with a text brush but no
    /// fill brush draws nothing.
    /// </summary>
    public override void Paint(Graphics graphics, Point paginationPoint, CellContext pageInfo)
    {
        if (GetFillBrush() != null)
        {
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // Width is the column span times the character width and height is one total line
            // height; for example columns 3 to 13 with an 8-pixel character give an 80-pixel wide
            // rectangle.
            Rectangle backgroundRectangle = new Rectangle(paginationPoint.X, paginationPoint.Y, (pageInfo.PageBottomRight().Col - pageInfo.PageTopLeft().Col) * pageInfo.LineHeightInfo.CharWidth(), pageInfo.LineHeightInfo.TotalLineHeigth());
            // Equal start and end columns give zero width, and the method returns before either
            // the fill or the text is drawn.
            if (backgroundRectangle.Width == 0)
            {
                return;
            }

            graphics.FillRectangle(GetFillBrush(), backgroundRectangle);

            if (GetTextBrush() != null)
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The right column is clamped to the count of visible block rectangles on the
                // bottom row; a page ending at column 40 with 25 visible rectangles is drawn only
                // up to 25.
                CellContext maximalValuesPageInfo = new CellContext(pageInfo.LineHeightInfo, pageInfo.PageTopLeft().Col, pageInfo.PageTopLeft().Row, Math.Min(pageInfo.LineHeightInfo.VisibleBlockRectangles(pageInfo.PageBottomRight().Row).Count, pageInfo.PageBottomRight().Col), pageInfo.PageBottomRight().Row);
                using (StyledTextRenderer textRenderer = new StyledTextRenderer(GetTextBrush(), null, FontStyle.Regular))
                {
                    // Text starts one pixel above the background's top edge. The renderer is
                    // created and disposed on each paint, so no renderer outlives the call.
                    textRenderer.Draw(graphics, new Point(paginationPoint.X, paginationPoint.Y - 1), maximalValuesPageInfo);
                }
            }
        }
    }
}

public static class PropertyFinder
{
    /// <summary>
    /// Searches every level from classType up to the root of its base chain, and a later hit
    /// overwrites an earlier one, so when several levels expose the same name the property found on
    /// the most basic type is returned. Names compare case-sensitively. The result is null when no
    /// level has a match.
    /// </summary>
    public static PropertyInfo FindProperty(Type classType, string strPropertyName, BindingFlags attributes)
    {
        PropertyInfo prop = null;
        Predicate<PropertyInfo> match = null;
        for (Type t = classType; t != null; t = t.BaseType)
        {
            // The predicate is built on the first pass and reused for every base type after that.
            PropertyInfo localProp = Enumerable.ToList(t.GetProperties(attributes)).Find(match ?? (match = (obj) => obj.Name == strPropertyName));
            if (localProp != null)
            {
                prop = localProp;
            }
        }

        return prop;
    }
}

/// <summary>
/// A ChduMessageReader backed by HTTP POST requests to a unit at a host name. Every reply is JSON
/// that is turned into typed objects. Unit info, the last block and the last message are cached so
/// that repeated reads of the same item cost no round trip.
/// </summary>
internal sealed class BramelinRemoteClient : ChduMessageReader
{
    /// <summary>
    /// Read once, with message number -1, on the first ReadStatus, and reused on every later status
    /// call.
    /// </summary>
    private ChduMessage _endStampMessage;

    /// <summary>
    /// Cached unit info. It is refetched only when GetBramelinInfo is asked to pack data, or when
    /// the last fetch left it null.
    /// </summary>
    private RemoteBramelinInfo _supplementBramelinInfo;

    private string _remoteHost = null;

    /// <summary>
    /// Stays null until CheckConnection gets a parsable reply from the unit.
    /// </summary>
    private string _ipAddress = null;

    private BlockCache _blocksCache = new BlockCache();

    private MessageCursor _messageCache = new MessageCursor();

    internal BramelinRemoteClient(string IPAddress)
    {
        SetRemoteHost(IPAddress);
    }

    internal string GetRemoteHost()
    {
        return _remoteHost;
    }

    private void SetRemoteHost(string value)
    {
        _remoteHost = value;
    }

    internal string GetIpAddress()
    {
        return _ipAddress;
    }

    private void SetIpAddress(string value)
    {
        _ipAddress = value;
    }

    private string createInstanceIdentificator()
    {
        return Environment.MachineName + "\\" + System.Reflection.Assembly.GetEntryAssembly().GetName().Name + "\\" + Assembly.GetEntryAssembly().GetName().Version?.ToString();
    }

    private RemoteResponse2 SendRequest(string remoteAction, RemoteAction RemoteAction, bool printOut)
    {
        HttpWebRequest request;
        HttpWebResponse response;
        Stream newStream;
        string strDataSend;
        byte[] send_buffer;
        string readStream;
        StreamReader _in;
        RemoteResponse2 localResult;
        string print = printOut ? "?print=1" : string.Empty;
        request = (HttpWebRequest)WebRequest.Create(@"https://" + GetRemoteHost() + "/" + remoteAction + print);
        // The callback is set process-wide and only when none exists yet. It accepts a server
        // certificate only when validation reports no policy errors, and it applies to every later
        // HTTPS request in the process.
        if (ServicePointManager.ServerCertificateValidationCallback == null)
        {
            ServicePointManager.ServerCertificateValidationCallback += (srv, cert, chain, errors) => errors == System.Net.Security.SslPolicyErrors.None;
        }

        request.ContentType = "application/jsonp";
        request.Accept = null;
        request.MediaType = null;
        request.Method = "POST";
        request.Headers.Add(@"MachineName", createInstanceIdentificator());
        response = null;
        try
        {
            strDataSend = string.Empty;
            if (RemoteAction != null)
            {
                strDataSend = new RemoteRequest(RemoteAction).GetJSon();
            }

            send_buffer = Encoding.UTF8.GetBytes(strDataSend);
            using (newStream = request.GetRequestStream())
            {
                newStream.Write(send_buffer, 0, send_buffer.Length);
            }

            response = (HttpWebResponse)request.GetResponse();
            readStream = string.Empty;
            using (_in = new StreamReader(response.GetResponseStream()))
            {
                readStream = _in.ReadToEnd();
            }

            localResult = new RemoteResponse2() { Responsestring = readStream, Responseexception = null };
        }
        catch (Exception ex)
        {
            // The error's response holds its pooled connection until it is closed.
            (ex as WebException)?.Response?.Close();
            localResult = new RemoteResponse2() { Responsestring = null, Responseexception = ex };
        }
        finally
        {
            // The response is closed on every path, a failed read of the body included.
            if (response != null)
                response.Close();
        }

        return localResult;
    }

    /// <summary>
    /// Every unit action goes to the same handler page. The result is null both when transport
    /// failed and when the body was empty; the exception detail is dropped here.
    /// </summary>
    private RemoteResponse ExecuteAction(RemoteAction RemoteAction, bool printOut)
    {
        RemoteResponse2 accessResult = SendRequest("RemoteHandlerForm.aspx", RemoteAction, printOut);
        if (accessResult != null && !string.IsNullOrEmpty(accessResult.Responsestring))
        {
            return Converter.GetJSonObjectFromString<RemoteResponse>(accessResult.Responsestring);
        }

        return null;
    }

    /// <summary>
    /// With packData false a cached result is returned as is. Otherwise the info is fetched again,
    /// and a failed fetch clears the cache to null, so the next call retries instead of returning
    /// stale data.
    /// </summary>
    private RemoteBramelinInfo GetBramelinInfo(bool packData)
    {
        if (!packData && _supplementBramelinInfo != null)
        {
            return _supplementBramelinInfo;
        }

        RemoteResponse message = ExecuteAction(new RemoteAction("getBramelinInfo", null, string.Empty), true);
        if (message != null)
        {
            _supplementBramelinInfo = message.Values.GetResponseObject<RemoteBramelinInfo>();
        }
        else
        {
            _supplementBramelinInfo = null;
        }

        return _supplementBramelinInfo;
    }

    /// <summary>
    /// Asks getLocalIp with no body and no print flag. Only a body that parses to RemoteIsAlive
    /// counts as connected, and its IP address is stored as a side effect.
    /// </summary>
    public override bool CheckConnection()
    {
        string strRequestAction = "getLocalIp";
        RemoteResponse2 answer = SendRequest(strRequestAction, null, false);
        if (answer != null && !string.IsNullOrEmpty(answer.Responsestring))
        {
            RemoteIsAlive tAIP = Converter.GetJSonObjectFromString<RemoteIsAlive>(answer.Responsestring);
            if (tAIP != null)
            {
                SetIpAddress(tAIP.IPAddress);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns 0 when the unit info cannot be read; the version and serial getters below fall back
    /// to an empty string in the same case.
    /// </summary>
    public override long getNumberOfUnpackedMessages()
    {
        return (GetBramelinInfo(false))?.Chdu.PocetBlokov ?? 0;
    }

    public override string getProtocolVersion()
    {
        string actionUnknown = string.Empty;
        return GetBramelinInfo(false)?.Chdu.Verzia ?? actionUnknown;
    }

    public override string getSerialNumber()
    {
        return GetBramelinInfo(false)?.Chdu.SerioveCislo ?? string.Empty;
    }

    /// <summary>
    /// Reports failure as a plain Exception naming the host, not as a BramelinDrvException.
    /// </summary>
    public override void Connect()
    {
        if (!CheckConnection())
        {
            throw new Exception("Unable to connect to BRAMELIN unit on IP: " + GetRemoteHost());
        }
    }

    public override void Configure()
    {
        string strRequestAction = "configureIPAddress";
        RemoteResponse2 answer = SendRequest(strRequestAction, null, false);
        if (answer != null && !string.IsNullOrEmpty(answer.Responsestring))
        {
            answer.Responsestring.ToLower();
        }
    }

    /// <summary>
    /// Combines the cached unit info (counts, dates, totals, serial numbers) with the stamp of the
    /// message read once at number -1. Stamp-based fields become -1 when that message or its stamp
    /// is missing. Fields the remote side does not provide are set to fixed defaults:
    /// DateTime.MinValue, 0 or an empty string.
    /// </summary>
    public override BlockCursor ReadStatus()
    {
        RemoteBramelinInfo tRemoteBramelinInfo = GetBramelinInfo(false);
        if (_endStampMessage == null)
        {
            _endStampMessage = ReadMessage(-1);
        }

        BlockCursor status = new BlockCursor();
        status.SetLastFailBlock(_endStampMessage?.Stamp?.LastFailBlock ?? (-1));
        status.SetUnsentCount(tRemoteBramelinInfo.PocetNeprihlasenych);
        status.SetOldestUnsentDate(tRemoteBramelinInfo.DatumNajstarsejSpravyDT);
        status.SetLastSentDate(DateTime.MinValue);
        status.SetLastReceiptNumber(tRemoteBramelinInfo.PosledneCisloDokladu);
        status.SetLastReceiptDate(tRemoteBramelinInfo.DatumPoslednehoDokladuDT);
        status.SetIdentificationId(_endStampMessage?.Stamp?.IdentificationID ?? (-1));
        status.SetAuthenticationId(_endStampMessage?.Stamp?.AutentificationID ?? (-1));
        status.SetStartChduId(_endStampMessage?.Stamp?.StartChduID ?? (-1));
        status.SetUnitCode(string.Empty);
        status.SetTotal(tRemoteBramelinInfo.Total);
        status.SetLastFinancialStatement(_endStampMessage?.Stamp?.LastFinancialStatement ?? (-1));
        status.SetLastClosingDate(tRemoteBramelinInfo.DatumPoslednejUzavierkyDT);
        status.SetException48(tRemoteBramelinInfo.JeVynimka48);
        // Block numbers count from zero, so a unit reporting 100 blocks gives 99, and one with
        // none gives -1.
        status.SetLastBlockNumber(tRemoteBramelinInfo.Chdu.PocetBlokov - 1);
        status.SetFreeBlockCount(0);
        status.SetErrorCount(0);
        status.SetFirmwareVersion(string.Empty);
        status.SetSerialNumber(tRemoteBramelinInfo.Chdu.SerioveCislo);
        status.SetExternalSerialNumber(tRemoteBramelinInfo.Chdu.ExterneSerioveCislo);
        return status;
    }

    /// <summary>
    /// Keeps a single-entry cache, so reading the same block twice in a row asks the unit once.
    /// Every failure resets the cache to -1 and throws BramelinDrvException. The unit's own error
    /// code is used when it reports one, and 4018 is used when the reply is missing or does not
    /// parse.
    /// </summary>
    public override ChduBlockData ReadBlock(long blockNumber)
    {
        if (_blocksCache.GetBlockNumber() == blockNumber)
        {
            return _blocksCache.GetBlock();
        }

        RemoteBramelinBlokChduParams cPar = new RemoteBramelinBlokChduParams() { CisloBloku = blockNumber };
        RemoteResponse message = ExecuteAction(new RemoteAction("getChduBlockData", cPar, string.Empty), true);
        if (message != null)
        {
            RemoteBramelinBlokChduStatus remoteAnswer = message.Values.GetResponseObject<RemoteBramelinBlokChduStatus>();
            if (remoteAnswer != null)
            {
                if (remoteAnswer.ErrorCode == 0)
                {
                    ChduBlockData result = null;
                    // A nonzero IndexBloku is a raw index value passed with the printed flag. Zero
                    // means the index is built from the message type instead, with the default
                    // message part and 0.
                    if (remoteAnswer.IndexBloku != 0)
                    {
                        result = new ChduBlockData(blockNumber, new ChduBlockIndex((uint)remoteAnswer.IndexBloku, remoteAnswer.JeTlaceny), remoteAnswer.DataAray);
                    }
                    else
                    {
                        result = new ChduBlockData(blockNumber, new ChduBlockIndex(true, remoteAnswer.TypSpravy, default(EMessagePart), 0, remoteAnswer.JeTlaceny), remoteAnswer.DataAray);
                    }

                    _blocksCache.Fill(blockNumber, result);
                    return result;
                }
                else
                {
                    _blocksCache.Fill(-1, null);
                    throw new BramelinDrvException(remoteAnswer.ErrorCode, remoteAnswer.Message);
                }
            }
            else
            {
                _blocksCache.Fill(-1, null);
                throw new BramelinDrvException(4018, string.Format("Invalid response for block {0}.", blockNumber));
            }
        }

        _blocksCache.Fill(-1, null);
        throw new BramelinDrvException(4018, string.Format("Invalid response for block {0}.", blockNumber));
    }

    /// <summary>
    /// Sends block -1 and message 1 together with a filter on the accepted types. Neither the
    /// message cache nor the block cache is read or written here. Errors throw as in ReadBlock, but
    /// the text carries no number.
    /// </summary>
    public override ChduMessage ReadMessage(EMessageType[] acceptedMessageTypes)
    {
        string strRequestAction = "getChduMessage";
        RemoteBramelinSpravaChduParams cPar = new RemoteBramelinSpravaChduParams()
        {
            CisloBloku = -1,
            CisloSpravy = 1
        };
        MessageFilter filter = new MessageFilter();
        filter.SetMessageTypes(acceptedMessageTypes);
        cPar.Filter = filter;
        RemoteResponse message = ExecuteAction(new RemoteAction(strRequestAction, cPar, string.Empty), true);
        if (message != null)
        {
            RemoteBramelinSpravaChduStatus remoteAnswer = message.Values.GetResponseObject<RemoteBramelinSpravaChduStatus>();
            if (remoteAnswer != null)
            {
                if (remoteAnswer.ErrorCode == 0)
                {
                    ChduBlockIndex index = null;
                    if (remoteAnswer.IndexBloku != 0)
                    {
                        index = new ChduBlockIndex((uint)remoteAnswer.IndexBloku, remoteAnswer.JeTlacena);
                    }
                    else
                    {
                        index = new ChduBlockIndex(true, remoteAnswer.TypSpravy, default(EMessagePart), 0, remoteAnswer.JeTlacena);
                    }

                    return new ChduMessage(remoteAnswer.ZaciatokSpravy, index)
                    {
                        Request = remoteAnswer.Request,

                        Response = remoteAnswer.Response,

                        PrintMessage = remoteAnswer.PrintParams,

                        ServiceMessage = remoteAnswer.ServiceMessage,

                        StampText = remoteAnswer.Stamp,

                        BlockCount = remoteAnswer.PocetBlokov
                    };

                }
                else
                {
                    throw new BramelinDrvException(remoteAnswer.ErrorCode, remoteAnswer.Message);
                }
            }
            else
            {
                throw new BramelinDrvException(4018, string.Format("Invalid response for message."));
            }
        }
        else
        {
            throw new BramelinDrvException(4018, string.Format("No response for message."));
        }
    }

    /// <summary>
    /// The read mode is ignored and the call behaves like the type-filtered overload.
    /// </summary>
    public override ChduMessage ReadMessage(EMessageType[] acceptedMessageTypes, EReadMessageMode mode)
    {
        return ReadMessage(acceptedMessageTypes);
    }

    /// <summary>
    /// Asks by block number with message 0. A success is stored in the message cache with its start
    /// and block count, and later calls are answered from the cache when IsAt accepts the number.
    /// Any failure clears the cache before throwing.
    /// </summary>
    public override ChduMessage ReadMessage(long messageNumber)
    {
        if (_messageCache.IsAt(messageNumber))
        {
            return _messageCache.Message();
        }

        string strRequestAction = "getChduMessage";
        RemoteBramelinSpravaChduParams cPar = new RemoteBramelinSpravaChduParams()
        {
            CisloBloku = messageNumber,
            CisloSpravy = 0
        };
        RemoteResponse message = ExecuteAction(new RemoteAction(strRequestAction, cPar, string.Empty), true);
        if (message != null)
        {
            RemoteBramelinSpravaChduStatus remoteAnswer = message.Values.GetResponseObject<RemoteBramelinSpravaChduStatus>();
            if (remoteAnswer != null)
            {
                if (remoteAnswer.ErrorCode == 0)
                {
                    ChduBlockIndex index = null;
                    if (remoteAnswer.IndexBloku != 0)
                    {
                        index = new ChduBlockIndex((uint)remoteAnswer.IndexBloku, remoteAnswer.JeTlacena);
                    }
                    else
                    {
                        index = new ChduBlockIndex(true, remoteAnswer.TypSpravy, default(EMessagePart), 0, remoteAnswer.JeTlacena);
                    }

                    ChduMessage result = new ChduMessage(remoteAnswer.ZaciatokSpravy, index);
                    result.Request = remoteAnswer.Request;
                    result.Response = remoteAnswer.Response;
                    result.PrintMessage = remoteAnswer.PrintParams;
                    result.ServiceMessage = remoteAnswer.ServiceMessage;
                    result.StampText = remoteAnswer.Stamp;
                    result.BlockCount = remoteAnswer.PocetBlokov;
                    _messageCache.Assign(remoteAnswer.ZaciatokSpravy, remoteAnswer.PocetBlokov, result);
                    return result;
                }
                else
                {
                    _messageCache.Assign(-1, 0, null);
                    throw new BramelinDrvException(remoteAnswer.ErrorCode, remoteAnswer.Message);
                }
            }
            else
            {
                _messageCache.Assign(-1, 0, null);
                throw new BramelinDrvException(4018, string.Format("Invalid response for message {0}.", messageNumber));
            }
        }
        else
        {
            _messageCache.Assign(-1, 0, null);
            throw new BramelinDrvException(4018, string.Format("Invalid response for message {0}.", messageNumber));
        }
    }

    /// <summary>
    /// The read mode is ignored here as well.
    /// </summary>
    public override ChduMessage ReadMessage(long messageNumber, EReadMessageMode mode)
    {
        return ReadMessage(messageNumber);
    }

    /// <summary>
    /// Accepts "serial#number" with exactly one '#'. The serial must equal the unit's, e.g.
    /// "ABC123#42" reads message 42 only from unit ABC123. An empty string, extra '#', another
    /// serial or a non-numeric number gives null.
    /// </summary>
    public override ChduMessage ReadMessage(string messageNumber)
    {
        if (!string.IsNullOrEmpty(messageNumber))
        {
            string[] parts = messageNumber.Split('#');
            bool spPolice = parts.Length == 2;
            if (spPolice)
            {
                // getSerialNumber may use the cached unit info, so this check costs a request only
                // when no info is cached.
                if (parts[0] != getSerialNumber())
                {
                    return null;
                }

                long number = 0;
                if (long.TryParse(parts[1], out number))
                {
                    return ReadMessage(number);
                }
            }
        }

        return null;
    }

    public override ChduBlockIndex ReadBlockIndex(long messageNumber)
    {
        return ReadMessage(messageNumber).BlockIndex;
    }

    public override MessageStamp ReadStamp(long messageNumber)
    {
        return ReadMessage(messageNumber)?.Stamp;
    }

    public override bool IsDirectConnection()
    {
        return false;
    }
}

/// <summary>
/// Carries a HandlerState alongside the ProxyBase members and forwards error messages to the
/// channel.
/// </summary>
internal sealed class ControlUpdateHandler : ProxyBase
{
    private HandlerState _handlerState;

    public ControlUpdateHandler(MainForm mainForm, ChduMessageReader reader, ClientState clientState, HandlerState handlerState) : base(mainForm, reader, clientState)
    {
        SetHandlerState(handlerState);
    }

    public HandlerState GetHandlerState()
    {
        return _handlerState;
    }

    private void SetHandlerState(HandlerState value)
    {
        _handlerState = value;
    }

    /// <summary>
    /// Off the UI thread the display is marshalled through Invoke, which waits until ShowError has
    /// run. The return then stops the message from being shown a second time on the calling thread.
    /// </summary>
    public void DispatchUpdate(ReceiptContext message)
    {
        if (GetChannel().InvokeRequired)
        {
            GetChannel().Invoke((MethodInvoker)(() => GetChannel().ShowError(message)));
            return;
        }

        GetChannel().ShowError(message);
    }
}

/// <summary>
/// Pairs one character with a text-box style index. The constructor starts every character
/// unstyled.
/// </summary>
public struct StyledChar
{
    public char Symbol;
    public FastColoredTextBoxNS.StyleIndex Style;

    public StyledChar(char c)
    {
        Symbol = c;
        Style = FastColoredTextBoxNS.StyleIndex.None;
    }
}

/// <summary>
/// A binary handler request that also carries the start of a message, which may be absent.
/// </summary>
internal sealed class OptionalValueBinaryHandler : BinaryHandlerRequest
{
    private readonly long? _messageStart;

    public OptionalValueBinaryHandler(string data, bool reading, IList<byte> messageBytes, EBinaryHandlerMode binaryHandler, long messageTagType, bool printOut, BinaryContext binaryContext, long? messageStart) : base(data, reading, messageBytes, binaryHandler, messageTagType, printOut, binaryContext)
    {
        _messageStart = messageStart;
    }

    /// <summary>
    /// Maps an absent start to -1, so a null start returns -1 and a start of 512 returns 512.
    /// </summary>
    public long GetOptionalValue()
    {
        if (_messageStart == null)
        {
            return -1;
        }

        return _messageStart.Value;
    }
}
