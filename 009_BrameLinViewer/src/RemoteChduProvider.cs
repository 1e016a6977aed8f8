/*
 * Reads a remote CHDU device through an HTTP JSON service by turning each ChduMessageReader call
 * into a POST to the base URL plus an action name. requestSynch sends the request with Basic
 * authorization and a client-info header, and returns either the body text or the caught
 * exception. requestProcessData wraps a non-empty body in a NamedObjectRef, and each public method
 * maps the status read from it onto driver types. Device info from the "tax" action is kept in
 * mBramelinInfo, and the last block and the last message sit in one-entry caches that are reset
 * before any failure is thrown. Failures raise BramelinDrvException with the server's error code,
 * or 4018 when no usable reply came.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BramelinDrv.CHDU;
using BramelinDrv;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Net.Security;
using System.Reflection;
using BrameLinViewer.RemoteHandlers;

#region remote tax

internal sealed class RemoteChduProvider : ChduMessageReader
{
    /// <summary>
    /// Device info from the last "tax" request, or null if that request failed; getSnapShotID and
    /// getSerialNumber reuse it, while getBlockCount and getStampBlockData always refresh it.
    /// </summary>
    private RemoteBramelinInfo mBramelinInfo;

    private string mUrlAdress;
    private string mUserName, mPassword;

    /// <summary>
    /// Last block fetched by getChduBlockData; every failure sets it to index -1 with no data, so
    /// the next call asks the server again.
    /// </summary>
    private BlockCache mCacheStorage = new BlockCache();
    /// <summary>
    /// Last message fetched by block index, stored with its start block and block count; it is
    /// reset to -1, 0 and null whenever such a fetch fails.
    /// </summary>
    private MessageCursor mCacheServiceStorage = new MessageCursor();

    public RemoteChduProvider()
    { }

    /// <summary>
    /// Stores the address and credentials used by every request; the parameterless constructor
    /// leaves them null.
    /// </summary>
    public RemoteChduProvider(string urlAdress, string username, string pwd)
    {
        this.SetBaseAddress(urlAdress);
        this.SetUserName(username);
        this.SetPassword(pwd);
    }

    public string GetBaseAddress()
    {
        return this.mUrlAdress;
    }

    private void SetBaseAddress(string value)
    {
        this.mUrlAdress = value;
    }

    /// <summary>
    /// Adds a trailing slash so the action name forms the next path segment: base "svc" becomes
    /// "svc/", and action "isalive" then goes to "svc/isalive". A null or empty address is returned
    /// unchanged.
    /// </summary>
    public string GetServiceUrl()
    {
        if ((string.IsNullOrEmpty(this.mUrlAdress) == false) && (this.mUrlAdress.EndsWith("/") == false))
            return this.mUrlAdress + "/";

        return this.mUrlAdress;
    }

    public string GetUserName()
    {
        return this.mUserName;
    }

    private void SetUserName(string value)
    {
        this.mUserName = value;
    }

    public string GetPassword()
    {
        return this.mPassword;
    }

    private void SetPassword(string value)
    {
        this.mPassword = value;
    }

    /// <summary>
    /// getSnapShotID and getSerialNumber pass this as forceRecheck, so returning false makes them
    /// reuse the cached device info once it exists.
    /// </summary>
    public bool UsesCache()
    {
        return false;
    }
    #region sprostredkovacie metody pre komunikaciu s servicou

    /// <summary>
    /// Joins the machine name, the entry assembly name and its version with '$'; a missing version
    /// leaves the last part empty.
    /// </summary>
    private string getClientAppInfo()
    {
        return Environment.MachineName + "$" + Assembly.GetEntryAssembly().GetName().Name + "$" + Assembly.GetEntryAssembly().GetName().Version?.ToString();
    }

    /// <summary>
    /// Reports the outcome instead of throwing: Response holds the body text, or an empty string
    /// when the body was streamed to request.Out, and Exception holds what sending or receiving
    /// raised. A keep-alive failure is retried while attemptCount is below 2, so a call starting at
    /// 0 makes at most three attempts.
    /// </summary>
    private RemoteResponse2 requestSynch(RemoteRequest request, int attemptCount)
    {
        HttpWebRequest httprequest = (HttpWebRequest)WebRequest.Create(this.GetServiceUrl() + request.Action);
        // 2147483647 ms is int.MaxValue, about 24.8 days, so in practice the timeout never cuts
        // off a download to a file.
        if (!string.IsNullOrEmpty(request.Out))
            httprequest.Timeout = 2147483647; //cakat, kým sa nestiahne cely subor

        httprequest.UseDefaultCredentials = true;

        //overenie certif.
        if (ServicePointManager.ServerCertificateValidationCallback == null)
        {
            // ServicePointManager makes this callback process-wide, and it is installed only when
            // no callback exists; it accepts a certificate only when SSL reported no policy
            // errors.
            ServicePointManager.ServerCertificateValidationCallback += (o, a, b, c) =>
            { 
                return c == SslPolicyErrors.None; 
            };

        }
       
        httprequest.ContentType = "application/json";
        httprequest.Accept = "application/json";
        httprequest.MediaType = "application/json";
        httprequest.Method = "POST"; //iba POST
        httprequest.Headers.Add("UCAST", this.getClientAppInfo());

        // The Basic credential is the base64 of the UTF-8 text "user:password"; a null user name
        // or password is concatenated as empty.
        string authinfo = Convert.ToBase64String(Encoding.UTF8.GetBytes(this.GetUserName() + ":" + this.GetPassword()));
        httprequest.Headers[HttpRequestHeader.Authorization] = "Basic " + authinfo;

        HttpWebResponse response = null;
        try
        {
            //parametre
            string parsToSend = string.Empty;
            if (request != null)
                parsToSend = request.Data;

            byte[] dataToParsStream = Encoding.UTF8.GetBytes(parsToSend);
            using (Stream writer = httprequest.GetRequestStream())
            {
                writer.Write(dataToParsStream, 0, dataToParsStream.Length);
            }

            //odoslanie poziadavky na service
            response = (HttpWebResponse)httprequest.GetResponse();

            string responseMessage = string.Empty;
            // Without an Out path the body is read as text for the caller to parse; otherwise it
            // is copied into a newly created file, which replaces any file already at that path.
            if (string.IsNullOrEmpty(request.Out))
            {
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    responseMessage = reader.ReadToEnd();
                }
            }
            else
            {
                using (FileStream file = File.Create(request.Out))
                using (Stream responseStream = response.GetResponseStream())
                {
                    responseStream.CopyTo(file);
                }
            }

            response.Close();
            return new RemoteResponse2() { Response = responseMessage, Exception = null };
        }
        catch (WebException ex)
        {
            if (ex.Response != null)
                ex.Response.Close();

            //socket bol pouzity poslednu minutu, tak skusim aspon raz zaslat poziadavu na server (nova vymena prav)
            if ((ex.Status == WebExceptionStatus.KeepAliveFailure) && (attemptCount < 2))
                return this.requestSynch(request, attemptCount + 1);

            return new RemoteResponse2() { Response = null, Exception = ex };
        }
        catch (Exception e)
        {
            return new RemoteResponse2() { Response = null, Exception = e };
        }
        finally
        {
            if (response != null)
                response.Close();
        }
    }

    /// <summary>
    /// Returns null when the request failed or the body was empty, so callers learn only that no
    /// reply arrived, not why.
    /// </summary>
    private NamedObjectRef requestProcessData(RemoteRequest request)
    {
        RemoteResponse2 serPress = this.requestSynch(request, 0);
        if ((serPress != null) && (string.IsNullOrEmpty(serPress.Response) == false))
        {
            NamedObjectRef letterCompressResult = new NamedObjectRef(serPress.Response);
            return letterCompressResult;
        }

        return null;
    }

    /// <summary>
    /// With forceRecheck false and info already held, no request is made; otherwise "tax" is
    /// requested again, and a failed reply clears the stored info to null.
    /// </summary>
    private RemoteBramelinInfo processBramelinInfo(bool forceRecheck)
    {
        if ((forceRecheck == false) && (this.mBramelinInfo != null))
            return this.mBramelinInfo;          

        NamedObjectRef letterCompressResult =
        this.requestProcessData(new RemoteRequest("tax", null, typeof(RemoteBramelinInfo), string.Empty));

        if (letterCompressResult != null)
            this.mBramelinInfo = letterCompressResult.GetName<RemoteBramelinInfo>();
        else
            this.mBramelinInfo = null;

        return this.mBramelinInfo;
    }
    #endregion
    //isalive
    public override bool isAlive()
    {
        // True only when the "isalive" reply is non-empty and RemoteIsAlive.FromString yields an
        // object; any transport failure gives false.
        RemoteResponse2 res =
         this.requestSynch(new RemoteRequest("isalive", null, typeof(RemoteIsAlive), string.Empty), 0);

        if ((res != null) && (string.IsNullOrEmpty(res.Response) == false))
        {
            RemoteIsAlive alive =
            RemoteIsAlive.FromString(res.Response);

            if (alive != null)
                return true;
        }

        return false;
    }

    public override void close()
    {
    }

    /// <summary>
    /// Turns an unreachable service into a plain Exception that names the base address.
    /// </summary>
    public override void CheckError()
    {
        if (this.isAlive() == false)
        {
            throw new Exception("Nedostupný externý portál: " + this.GetBaseAddress());
        }
    }

    public override string getSnapShotID()
    {
        RemoteBramelinInfo info = this.processBramelinInfo(this.UsesCache());
        if (info != null)
            return info.Chdu.Verzia;

        return string.Empty;
    }

    public override string getSerialNumber()
    {
        RemoteBramelinInfo info = this.processBramelinInfo(this.UsesCache());
        if (info != null)
            return info.Chdu.SerioveCislo;

        return string.Empty;
    }

    /// <summary>
    /// Forces a fresh "tax" request so the count never comes from stored info; a failed request
    /// reports 0.
    /// </summary>
    public override long getBlockCount()
    {
        RemoteBramelinInfo info = this.processBramelinInfo(true);
        if (info != null)
            return info.Chdu.PocetBlokov;

        return 0;
    }

    /// <summary>
    /// Combines fresh device info with the stamp of the message at block index -1. Stamp fields
    /// fall back to -1 when the message or its stamp is null, and the rest are fixed at empty
    /// strings, zero or DateTime.MinValue.
    /// </summary>
    public override BlockCursor getStampBlockData()
    {
        RemoteBramelinInfo info = this.processBramelinInfo(true);
        if (info == null)
            throw new BramelinDrvException(4018, "Poziadavka na informacie o zariadeni zlyhala.");

        // This call can itself throw BramelinDrvException, because getChduMessage(long) throws
        // rather than returning null when its fetch fails.
        ChduMessage stampMess = this.getChduMessage(-1);
        BlockCursor stampBlockData = new BlockCursor();
        stampBlockData.casStavChkLastBlock = stampMess?.Stamp?.LastFailBlock ?? -1;
        // A failed info request has already thrown above, so info is set here.
        stampBlockData.pocetNeprihlasenychOdberatelov = info.PocetNeprihlasenych;
        stampBlockData.datumNajstarsejNeprihlSpravyDtiz = info.DatumNajstarsejSpravyDT;
        stampBlockData.datumNajstarsejNeprihlSpravyEet = DateTime.MinValue;
        stampBlockData.last_reg_overall_sn = info.PosledneCisloDokladu;
        stampBlockData.last_reg_overall_datetime = info.DatumPoslednehoDokladuDT;
        stampBlockData.last_applicant_sn = stampMess?.Stamp?.IdentificationID ?? -1;
        stampBlockData.last_applicant_datetime = stampMess?.Stamp?.AutentificationID ?? -1;
        stampBlockData.chduStartTime = stampMess?.Stamp?.StartChduID ?? -1;
        stampBlockData.chduRezim = string.Empty;
        stampBlockData.chduPocetPrip = info.Total;
        stampBlockData.lastfailtime = stampMess?.Stamp?.LastFinancialStatement ?? -1;
        stampBlockData.datumPoslednejUzavierky = info.DatumPoslednejUzavierkyDT;
        stampBlockData.jeVynimka48 = info.JeVynimka48;
        // The last block index is the count minus one, so 100 blocks give 99.
        stampBlockData.poslednyNeopisatelnyBlok = info.Chdu.PocetBlokov - 1;
        stampBlockData.casterPrip = 0;
        stampBlockData.casterNeslen = 0;
        stampBlockData.licencia = string.Empty;
        stampBlockData.sn_interne = info.Chdu.SerioveCislo;
        stampBlockData.sn_externe = info.Chdu.ExterneSerioveCislo;
        return stampBlockData;
    }
    
    /// <summary>
    /// A request for the cached index returns the cached data without a network call. Otherwise the
    /// "blockchdudata" reply is mapped into ChduBlockData and cached. A server error code is thrown
    /// with the server's message, and a missing or unreadable reply throws code 4018.
    /// </summary>
    public override ChduBlockData getChduBlockData(long blockIndex)
    {
        if (this.mCacheStorage.getBlockIndex() == blockIndex)
            return this.mCacheStorage.getBlockData();

        NamedObjectRef letterCompressResult = 
            this.requestProcessData(new RemoteRequest("blockchdudata", new RemoteBramelinBlokChduParams() { CisloBloku = blockIndex }, typeof(RemoteBramelinBlokChduStatus), string.Empty)); //POST JSON

        if (letterCompressResult != null)
        {
            RemoteBramelinBlokChduStatus status = 
                letterCompressResult.GetName<RemoteBramelinBlokChduStatus>();
            if (status != null)
            {
                if (status.ErrorCode == 0)
                {
                    ChduBlockData blockData = null;
                    // A non-zero IndexBloku is taken as a raw index value cast to uint; zero means
                    // the index is built from the message type and the default message part
                    // instead.
                    if (status.IndexBloku != 0)
                    {
                        blockData =
                            new ChduBlockData(blockIndex, new ChduBlockIndex((uint)status.IndexBloku, status.JeTlaceny), status.DataAray);
                    }
                    else
                    {
                        blockData =
                            new ChduBlockData(blockIndex, new ChduBlockIndex(true, status.TypSpravy , default(EMessagePart), 0, status.JeTlaceny), status.DataAray);
                    }
                    // Only a successful block replaces the cache; each failure path below resets
                    // it first.
                    this.mCacheStorage.set(blockIndex, blockData);
                    return blockData;
                }
                else
                {
                    this.mCacheStorage.set(-1, null);
                    throw new BramelinDrvException(status.ErrorCode, status.Message);
                }
            }

            this.mCacheStorage.set(-1, null);
            throw new BramelinDrvException(4018, string.Format("Poziadavka na subor pre blok '{0}' zlyhala.", blockIndex));
        }

        this.mCacheStorage.set(-1, null);
        throw new BramelinDrvException(4018, string.Format("Poziadavka na subor pre blok '{0}' zlyhala.", blockIndex));
    }

    /// <summary>
    /// The types go in the filter and one message from block -1 is requested, so the newest
    /// message of those types comes back; the result is not cached.
    /// </summary>
    public override ChduMessage getChduMessage(EMessageType[] messTypes)
    {
        string action = "chdumessage"; //vsetky spravy
        BrameLinViewer.RemoteHandlers.RemoteBramelinSpravaChduParams pars =
            new BrameLinViewer.RemoteHandlers.RemoteBramelinSpravaChduParams() { CisloBloku = -1, CisloSpravy = 1 };
        MessageFilter filter = new MessageFilter();
        filter.SetTypes(messTypes);
        pars.Filter = filter;

        NamedObjectRef letterCompressResult =
            this.requestProcessData(new RemoteRequest(action, pars, typeof(RemoteBramelinSpravaChduStatus), string.Empty)); 

        if (letterCompressResult != null)
        {
            BrameLinViewer.RemoteHandlers.RemoteBramelinSpravaChduStatus status =
                letterCompressResult.GetName<RemoteBramelinSpravaChduStatus>();

            if (status != null)
            {
                if (status.ErrorCode == 0)
                {
                    ChduBlockIndex chduBlockIndex = null;
                    // Same index mapping as in getChduBlockData, using the JeTlacena flag.
                    if (status.IndexBloku != 0)
                    {
                        chduBlockIndex =
                            new ChduBlockIndex((uint)status.IndexBloku, status.JeTlacena);
                    }
                    else
                    {
                        chduBlockIndex = 
                            new ChduBlockIndex(true, status.TypSpravy, default(EMessagePart), 0, status.JeTlacena);
                    }

                    // The message starts at block ZaciatokSpravy; the request, response, print and
                    // service texts, the stamp and the block count are copied from the status.
                    ChduMessage mess = 
                        new ChduMessage(status.ZaciatokSpravy, chduBlockIndex);

                    mess.Request = status.Request;
                    mess.Response = status.Response;
                    mess.PrintMessage = status.PrintParams;
                    mess.ServiceMessage = status.ServiceMessage;
                    mess.StampText = status.Stamp;
                    mess.BlockCount = status.PocetBlokov;
                    return mess;
                }
                else
                {
                    throw new BramelinDrvException(status.ErrorCode, status.Message);
                }
            }
            // Reached when a reply came but GetName yielded no status; the throw after it covers
            // the case where no reply came at all.
            throw new BramelinDrvException(4018, string.Format("Poziadavka na spravu pre vsetky bloky zlyhala (wcfservice)."));
        }
        throw new BramelinDrvException(4018, string.Format("Poziadavka na spravu pre vsetky bloky zlyhala."));
    }

    /// <summary>
    /// readMode is ignored; only the type filter shapes the request.
    /// </summary>
    public override ChduMessage getChduMessage(EMessageType[] messType, EReadMessageMode readMode)
    {
        return this.getChduMessage(messType);
    }

    /// <summary>
    /// Served from the message cache when IsAt matches the block index. Otherwise asks
    /// "chdumessage" for that block with a filter that lets only TlacVY through. The result is
    /// cached, and any failure resets the cache before throwing.
    /// </summary>
    public override ChduMessage getChduMessage(long blockIndex)
    {
        if (this.mCacheServiceStorage.IsAt(blockIndex))
        {
            return this.mCacheServiceStorage.Message();
        }

        string action = "chdumessage"; //vsetky spravy
        BrameLinViewer.RemoteHandlers.RemoteBramelinSpravaChduParams pars =
            new BrameLinViewer.RemoteHandlers.RemoteBramelinSpravaChduParams() { CisloBloku = blockIndex, CisloSpravy = 0 };
        MessageFilter _filter = new MessageFilter();
        _filter.SetTypes(new BrameLinViewer.RemoteHandlers.ETypSpravy[]
        { BrameLinViewer.RemoteHandlers.ETypSpravy.TlacVY });

        pars.Filter = _filter;
        NamedObjectRef letterCompressResult =
            this.requestProcessData(new RemoteRequest(action, pars, typeof(RemoteBramelinSpravaChduStatus), string.Empty)); //POST JSON
        if (letterCompressResult != null)
        {
            BrameLinViewer.RemoteHandlers.RemoteBramelinSpravaChduStatus status =
                letterCompressResult.GetName<RemoteBramelinSpravaChduStatus>();

            if (status != null)
            {
                if (status.ErrorCode == 0)
                {
                    ChduBlockIndex chduBlockIndex = null;
                    if (status.IndexBloku != 0)
                    {
                        chduBlockIndex =
                            new ChduBlockIndex((uint)status.IndexBloku, status.JeTlacena);
                    }
                    else
                    {
                        chduBlockIndex =
                            new ChduBlockIndex(true, status.TypSpravy, default(EMessagePart), 0, status.JeTlacena);
                    }

                    ChduMessage mess = 
                        new ChduMessage(status.ZaciatokSpravy, chduBlockIndex);

                    mess.Request = status.Request;
                    mess.Response = status.Response;
                    mess.PrintMessage = status.PrintParams;
                    mess.ServiceMessage = status.ServiceMessage;
                    mess.StampText = status.Stamp;
                    mess.BlockCount = status.PocetBlokov;
                   
                    // Cached under the start block and block count from the reply, not under the
                    // requested index.
                    this.mCacheServiceStorage.Assign(status.ZaciatokSpravy, status.PocetBlokov, mess);
                    return mess;
                }
                else
                {
                    this.mCacheServiceStorage.Assign(-1, 0, null);
                    throw new BramelinDrvException(status.ErrorCode, status.Message);
                }
            }

            this.mCacheServiceStorage.Assign(-1, 0, null);
            throw new BramelinDrvException(4018, string.Format("Poziadavka na spravu pre blok '{0}' zlyhala.", blockIndex));
        }

        this.mCacheServiceStorage.Assign(-1, 0, null);
        throw new BramelinDrvException(4018, string.Format("Poziadavka na spravu pre blok '{0}' zlyhala.", blockIndex));
    }

    public override ChduMessage getChduMessage(long blockIndex, EReadMessageMode readMode)
    {
        return this.getChduMessage(blockIndex);
    }

    /// <summary>
    /// Expects one '#' between serial number and message ID: "SN1#120" fetches block 120 when the
    /// device serial is "SN1". A wrong serial, a non-numeric ID, any other number of parts or an
    /// empty key gives null.
    /// </summary>
    public override ChduMessage getMessageBeginning(string keyStr) //"SN#IDspravy"
    {
        if (string.IsNullOrEmpty(keyStr) == false)
        {
            string[] pars = keyStr.Split(new char[] { '#' });
            if (pars.Length == 2)
            {
                if (pars[0] != this.getSerialNumber())
                    return null;

                long messBeginID;
                if (long.TryParse(pars[1], out messBeginID))
                {
                    return this.getChduMessage(messBeginID);
                }
            }
        }

        return null;
    }

    public override ChduMessage getMessageBeginning(int blockFirst, int blockLast, int messIndex)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Goes through getChduMessage(long), so it shares that method's cache and exceptions.
    /// </summary>
    public override ChduBlockIndex getChduBlockIndex(long blockIndex)
    {
        return this.getChduMessage(blockIndex).BlockIndex;
    }

    public override ChduMessage getChduMessage(string tlacovaZprava, EMessageType[] tlacoveSpravy)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Loads the whole message at that block index, through the cache, just to return its stamp.
    /// </summary>
    public override MessageStamp getChduMessageStamp(long blockIndex)
    {
        ChduMessage mess = this.getChduMessage(blockIndex);
        if (mess != null)
            return mess.Stamp;

        return null;
    }

    public override bool isLargeFile()
    {
        return true;
    }

    /// <summary>
    /// A ".dat" extension, in any letter case, exports the raw file; every other extension requests
    /// gzip. The response body is written straight to the given path and a failure throws a
    /// BramelinDrvException.
    /// </summary>
    public override void exportFiltredChdu(string file, ChduFilterMessages filter)
    {
        BrameLinViewer.RemoteHandlers.RemoteExportChduPars pars = new RemoteExportChduPars(filter);
        if (Path.GetExtension(file).ToLower() == ".dat")
            pars.ExportMode = EExportMode.FILE;
        else
            pars.ExportMode = EExportMode.GZIP;
        // The target file is passed as the request's Out path, so requestSynch streams the body
        // into it instead of returning text.
        RemoteResponse2 res = this.requestSynch(new RemoteRequest("exportchdu", pars, typeof(void), file), 0);
        // The exception's text is appended when there is one; a null reply leaves that part empty.
        if ((res == null) || (res.Exception != null))
            throw new BramelinDrvException(4018, string.Format("Export do suboru '{0}' zlyhal: {1}", file, res?.Exception?.Message));


    }
    #endregion
}
