/*
 * Keeps one process-wide session with the Bramelin driver and exposes its state as
 * change-notifying flags for UI binding. Initialize and Reset create or replace the driver and
 * then call RefreshStatus. RefreshStatus reads BramelinInfo once and writes each flag through its
 * setter, so PropertyChanged fires only for values that actually changed. A separate login state,
 * made up of isLoggedIn and the partner ID, is filled by ShowLoginDialog from an HTTP response and
 * checked by IsAuthorized, independently of the driver. The CHDU helpers walk the block store
 * backwards, by date or by block, to find stamp messages and a matching receipt message.
 */
using System;

internal sealed class BramelinSession : System.ComponentModel.INotifyPropertyChanged
{
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Null until Initialize runs; RefreshStatus treats a null driver like a failed read and clears
    /// every flag.
    /// </summary>
    public BramelinDrvAPI.BramelinDrvAPI BramelinDriver { get; private set; }

    private bool isConnected;
    private bool isSuccess;
    /// <summary>
    /// Backing fields of the Exists* properties; writing them directly bypasses PropertyChanged, so
    /// bound controls only see changes made through the properties.
    /// </summary>
    public bool ExistsOfflineValue;
    public bool ExistsAUValue;
    public bool ExistsDecryptAUValue;
    public bool ExistsIUValue;

    /// <summary>
    /// Maps one BramelinInfo snapshot onto the six flags. If the driver is null, BramelinInfo
    /// throws, or it returns null, all six are forced to false, so the UI cannot keep showing a
    /// connected state from an earlier read.
    /// </summary>
    public void RefreshStatus()
    {
        bool refreshed = false;
        if (BramelinDriver != null)
        {
            try
            {
                BramelinDrvAPI.BramelinInfoStatus bramelinInfoStatus = BramelinDriver.BramelinInfo();
                if (bramelinInfoStatus != null)
                {
                    IsConnected = bramelinInfoStatus.Chdu.JePripojene;
                    // ExistsAU and ExistsIU come straight from Chdu, while ExistsDecryptAU and
                    // ExistsOffline also require JePripojene, so they drop to false on disconnect
                    // even if an AU is still reported as loaded.
                    ExistsAU = bramelinInfoStatus.Chdu.JeNahrateAU;
                    ExistsDecryptAU = bramelinInfoStatus.Chdu.JePripojene && bramelinInfoStatus.NacitaneAU;
                    ExistsIU = bramelinInfoStatus.Chdu.JeNahrateIU;
                    // Example: connected, OK, NacitaneAU true and PocetNeprihlasenych 3 gives
                    // true; the same status with PocetNeprihlasenych 0 gives false.
                    ExistsOffline = bramelinInfoStatus.Chdu.JePripojene && bramelinInfoStatus.OK && bramelinInfoStatus.NacitaneAU && bramelinInfoStatus.PocetNeprihlasenych > 0;
                    IsSuccess = bramelinInfoStatus.OK;
                    refreshed = true;
                }
            }
            catch (Exception)
            {
                // Any exception from BramelinInfo is swallowed and handled the same as a null
                // snapshot by the reset below.
                refreshed = false;
            }
        }
        if (!refreshed)
        {
            IsConnected = false;
            ExistsAU = false;
            ExistsIU = false;
            IsSuccess = false;
            ExistsDecryptAU = false;
            ExistsOffline = false;
        }
    }

    public bool IsConnected
    {
        get { return isConnected; }
        private set
        {
            // Equal values raise nothing; a change raises PropertyChanged for IsConnected and for
            // ExistsPassword, since ExistsPassword is computed from this field and has no setter
            // of its own.
            if (isConnected != value)
            {
                isConnected = value;
                // The delegate is copied to a local so an unsubscribe between the null check and
                // the call cannot leave a null delegate to invoke.
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsConnected)));
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ExistsPassword)));
                }
                // Sits outside the handler check, so ExistsPasswordChanged fires even when
                // PropertyChanged has no subscribers.
                ExistsPasswordChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The name the main window's bindings use for the connected state. Mono's bindings follow the
    /// ExistsPasswordChanged event rather than PropertyChanged.
    /// </summary>
    public event EventHandler ExistsPasswordChanged;

    /// <summary>
    /// Read-only alias of IsConnected; its change notifications come only from the IsConnected
    /// setter.
    /// </summary>
    public bool ExistsPassword
    {
        get { return IsConnected; }
    }

    /// <summary>
    /// Mirrors the OK field of the last successful BramelinInfo read; the private setter means only
    /// RefreshStatus changes it.
    /// </summary>
    public bool IsSuccess
    {
        get { return isSuccess; }
        private set
        {
            if (isSuccess != value)
            {
                isSuccess = value;
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(IsSuccess)));
            }
        }
    }

    /// <summary>
    /// Unlike IsConnected and IsSuccess, this and the next three setters are public, but the next
    /// RefreshStatus overwrites whatever a caller sets.
    /// </summary>
    public bool ExistsOffline
    {
        get { return ExistsOfflineValue; }
        set
        {
            if (ExistsOfflineValue != value)
            {
                ExistsOfflineValue = value;
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ExistsOffline)));
            }
        }
    }

    public bool ExistsAU
    {
        get { return ExistsAUValue; }
        set
        {
            if (ExistsAUValue != value)
            {
                ExistsAUValue = value;
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ExistsAU)));
            }
        }
    }

    public bool ExistsDecryptAU
    {
        get { return ExistsDecryptAUValue; }
        set
        {
            if (ExistsDecryptAUValue != value)
            {
                ExistsDecryptAUValue = value;
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ExistsDecryptAU)));
            }
        }
    }

    public bool ExistsIU
    {
        get { return ExistsIUValue; }
        set
        {
            if (ExistsIUValue != value)
            {
                ExistsIUValue = value;
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ExistsIU)));
            }
        }
    }

    /// <summary>
    /// Queries the driver afresh instead of using the cached flags, and dereferences BramelinDriver
    /// directly, so Initialize must have run; a null snapshot gives false.
    /// </summary>
    public bool HasValidBramelinInfo()
    {
        BramelinDrvAPI.BramelinInfoStatus bramelinInfoStatus = BramelinDriver.BramelinInfo();
        return bramelinInfoStatus != null && IsValidDicDkp(bramelinInfoStatus.Dic, bramelinInfoStatus.Dkp);
    }

    /// <summary>
    /// True only when both arguments equal the fixed literals exactly; string equality here is
    /// ordinal and case-sensitive, and a null argument gives false.
    /// </summary>
    public bool IsValidDicDkp(string dic, string dkp)
    {
        if (dic == "2023315489" && dkp == "44445621")
            return true;
        else
            return false;
    }
    #region "Singleton" 
    static BramelinSession instance = null;

    /// <summary>
    /// Creates the session on the first call and returns that same object afterwards; it starts
    /// with no driver and every flag false.
    /// </summary>
    internal static BramelinSession GetInstance()
    {
        if (instance == null)
        {
            instance = new BramelinSession();
        }
        return instance;
    }

    /// <summary>
    /// Reads a static member of BramelinDrv.BramelinDrv rather than anything held by this session.
    /// </summary>
    internal BramelinDrv.CHDU.ChduDriver GetChduDriver()
    {
        return BramelinDrv.BramelinDrv.ChduDriver;
    }
    #endregion


    /// <summary>
    /// Hold the values from the last Initialize call, or the password accepted by
    /// LoadAuthorization; ShowInitializeDialog feeds PrintDefinitionPath and PortName back into the
    /// next initialization.
    /// </summary>
    public string Password { get; private set; }
    public string DKP { get; private set; }
    public string PrintDefinitionPath { get; private set; }
    public string PortName { get; private set; }

    /// <summary>
    /// Reuses the current driver unless resetBramelinDriver is set. In that case the old one is closed
    /// before it is replaced, so the port is released first. The credentials are stored before
    /// Init, so they are kept even when Init fails.
    /// </summary>
    public BramelinDrvAPI.BramelinDrvAPIInitResult Initialize(string dkp, string password, string printDefinitionPath, string portName, bool resetBramelinDriver)
    {
        BramelinDrvAPI.BramelinDrvAPIInitResult initStatus = new BramelinDrvAPI.BramelinDrvAPIInitResult();
        if (BramelinDriver == null)
            BramelinDriver = new BramelinDrvAPI.BramelinDrvAPI();
        else if (resetBramelinDriver)
        {
            BramelinDriver.Close();
            BramelinDriver = new BramelinDrvAPI.BramelinDrvAPI();
        }
        Password = password;
        DKP = dkp;
        PrintDefinitionPath = printDefinitionPath;
        PortName = portName;
        BramelinDrvAPI.BramelinDrvAPISettings settings = new BramelinDrvAPI.BramelinDrvAPISettings()
        {
            DKP = "44445621",
            Heslo = password,
            PrintTemplatesPath = printDefinitionPath
        };
        // A null or empty portName leaves the ChduSettings port as the settings object created it.
        if (!string.IsNullOrEmpty(portName))
        {
            settings.ChduSettings.PortName = portName;
        }

        initStatus = BramelinDriver.Init(settings);
        // Runs whether Init succeeded or not, so the flags reflect the driver after the attempt.
        this.RefreshStatus();
        // Notifies listeners under the name ConfigDir after every initialization attempt.
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("ConfigDir"));
        return initStatus;
    }

    /// <summary>
    /// Requires Initialize to have run, because BramelinDriver is dereferenced directly. The stored
    /// password changes only when the driver reports OK.
    /// </summary>
    public BramelinDrvAPI.BramelinDrvAPIInitResult LoadAuthorization(string filePath, string password, bool resetAU)
    {
        BramelinDrvAPI.BramelinDrvAPIInitResult initStatus;
        // resetAU selects ResetAU, which receives filePath in its Xml field, instead of NahrajAU;
        // either way the driver result is returned as is, and RefreshStatus is not called, so the
        // Exists* flags keep their old values until the next refresh.
        if (resetAU)
        {
            initStatus = BramelinDriver.ResetAU(new BramelinDrvAPI.ResetAuParams() { 
                Xml = filePath,
                Heslo = password
            });
            if (!initStatus.OK)
            {
                return initStatus;
            }
            Password = password;
            return initStatus;
        }
        else
        {
            initStatus = BramelinDriver.NahrajAU(filePath, password);
            if (!initStatus.OK)
            {
                return initStatus;
            }
            Password = password;
            return initStatus;
        }
    }

    /// <summary>
    /// Passes an empty DKP and never forces a new driver, so an existing driver is reused and only
    /// reinitialized.
    /// </summary>
    public BramelinDrvAPI.BramelinDrvAPIInitResult InitializeDefault(string password, string printDefinitionPath, string portName)
    {
        return Initialize(string.Empty, password, printDefinitionPath, portName, false);
    }

    /// <summary>
    /// Clears Password and DKP but keeps PrintDefinitionPath and PortName, closes the current
    /// driver, swaps in a fresh uninitialized one and refreshes the flags from it. BramelinDriver
    /// must already exist, and the result is always true.
    /// </summary>
    public bool Reset()
    {
        Password = string.Empty;
        DKP = string.Empty;
        BramelinDriver.Close();
        BramelinDriver = new BramelinDrvAPI.BramelinDrvAPI();
        this.RefreshStatus();
        return true;
    }

    /// <summary>
    /// Login state written only by ShowLoginDialog; Reset does not touch it, and a partner ID of 0
    /// means no usable login.
    /// </summary>
    private bool isLoggedIn;
    private string meno, partnerName;
    private int pokCialServicemanID = 0;

    /// <summary>
    /// With Ias set, only partner ID 101 passes; otherwise any nonzero ID passes. Both cases also
    /// require a completed login.
    /// </summary>
    internal bool IsAuthorized(bool Ias)
    {
        if (Ias)
            return isLoggedIn && pokCialServicemanID == 101;
        return isLoggedIn && pokCialServicemanID != 0;
    }

    internal string GetUserName()
    {
        return meno;
    }

    internal string GetPartnerName()
    {
        return partnerName;
    }

    internal int GetPartnerId()
    {
        return pokCialServicemanID;
    }

    /// <summary>
    /// Converts the string to UTF-16 bytes so DataContractJsonSerializer can read it from a stream;
    /// any parse exception, or a result that is not a T, yields null instead of throwing.
    /// </summary>
    private T ParseJsonAsType<T>(string jsonString) where T : class
    {
        T obj = default(T);
        try
        {
            System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(T));
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(jsonString)))
            {
                obj = serializer.ReadObject(stream) as T;
            }
        }
        catch (Exception)
        {
            obj = default(T);
        }
        return obj;
    }

    /// <summary>
    /// Returns true at once if the current login already qualifies. Otherwise it shows LoginDialog,
    /// posts the encoded credentials and stores the partner from a valid reply. The result is
    /// IsAuthorized evaluated after the attempt, so a cancelled dialog or a failed login returns
    /// false.
    /// </summary>
    internal bool ShowLoginDialog(System.Windows.Forms.IWin32Window owner, bool Ias)
    {
        if (IsAuthorized(Ias))
        {
            return true;
        }
        using (LoginDialog frmBobLog = new LoginDialog())
        {
            if (frmBobLog.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
            {
                BrameLinViewer.Dradeno.LoginResponse oLor = null;
                ErrorReport oLogSoap = HttpTransport.PostWithProtocolRestore(HttpTransport.EncodeCredentials(frmBobLog.GetName(), frmBobLog.GetPassword()), "POS-162", "DesktopClient");
                if (!string.IsNullOrEmpty(oLogSoap.Message))
                {
                    oLor = this.ParseJsonAsType<BrameLinViewer.Dradeno.LoginResponse>(oLogSoap.Message);
                }
                // A reply with a nonzero State, or with zero or several Data entries, counts as
                // failure and falls through to the error messages.
                if (oLor != null && oLor.State == 0 && oLor.Data != null && oLor.Data.Length == 1)
                {                            
                    string sServicemanID = oLor.Data[0].PartnerID;
                    // The partner ID can arrive as decimal text. For example, "101.0" fails the
                    // first TryParse, is cut at the dot to "101" and parses to 101; "7,0" is cut
                    // at the comma the same way. Text that still fails leaves 0, which
                    // IsAuthorized rejects.
                    if (!int.TryParse(sServicemanID, out pokCialServicemanID))
                    {
                        if (sServicemanID.IndexOf('.') >= 0)
                            sServicemanID = sServicemanID.Substring(0, sServicemanID.IndexOf('.'));
                        if (sServicemanID.IndexOf(',') >= 0)
                            sServicemanID = sServicemanID.Substring(0, sServicemanID.IndexOf(','));
                        if (!int.TryParse(sServicemanID, out pokCialServicemanID))
                            pokCialServicemanID = 0;
                    }

                    partnerName = oLor.Data[0].PartnerName;
                    meno = oLor.Data[0].Meno;
                    // Set even when the partner lacks permission, so the warning below appears and
                    // IsAuthorized still returns false for this Ias.
                    isLoggedIn = true;

                    if (!IsAuthorized(Ias))
                    {
                        System.Windows.Forms.MessageBox.Show(owner, "Prihlásený obchodný partner nemá oprávnenie používať SW Sprostredkovateľ KASA.", "Dradeno prihlásenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    }
                }
                else if (oLogSoap != null && oLogSoap.Error != null)
                {
                    // A transport error is shown with its own message; any other failure,
                    // including a reply that did not parse, gets the generic message below.
                    System.Windows.Forms.MessageBox.Show(owner, "Pri prihlasovaní došlo ku chybe." + Environment.NewLine + oLogSoap.Error.Message, "Dradeno prihlásenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(owner, "Nepodarilo sa overiť prihlasovacie údaje.", "Dradeno prihlásenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }
        return IsAuthorized(Ias);
    }

    /// <summary>
    /// Initializes with the password from PasswordForm and the stored print path and port, and
    /// shows any driver message. An exception is shown without detail and returns false, as does a
    /// cancelled dialog.
    /// </summary>
    internal bool ShowInitializeDialog(System.Windows.Forms.IWin32Window owner)
    {
        using (PasswordForm PrihlasenieF = new PasswordForm())
        {
            if (PrihlasenieF.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    BramelinDrvAPI.BramelinDrvAPIInitResult initStatus = InitializeDefault(PrihlasenieF.GetPassword(), this.PrintDefinitionPath, this.PortName);
                    ShowStatusMessage(owner, initStatus, string.Empty);
                    // && binds tighter than ||, so this accepts OK, or an error code of 0 together
                    // with an empty Message.
                    if (initStatus.OK || initStatus.ErrorCode == 0 && string.IsNullOrEmpty(initStatus.Message))
                        return true;
                }
                catch (Exception ex)
                {
                    ShowException(owner, ex, false, false);
                }
            }
        }
        return false;
    }



    /// <summary>
    /// Parses the block as a stamp message; if that yields null, it decodes the bytes as UTF-8
    /// without BOM, renames the element and parses once more, returning null when both attempts
    /// fail.
    /// </summary>
    private BramelinDrv.CHDU.MessageStamp GetStampMessage(BramelinDrv.CHDU.ChduDriver chdu, long blockID)
    {
        BramelinDrv.CHDU.ChduBlockData blockData = chdu.ReadBlock(blockID);
        BramelinDrv.CHDU.MessageStamp stampMessage = BramelinDrv.CHDU.MessageStamp.CreateMessageStamp(blockData.Data);

        if (stampMessage == null)
        {//nepodarilo sa precitat data, mozno su ulozene v UTF8 kodovani, tak to skusime precitat
            string data = ConvertHelper.BytesToString(blockData.Data, new System.Text.UTF8Encoding(false));
            // Opening and closing tags are both renamed so the XML stays well-formed for the
            // second parse.
            data = data.Replace("<CisloDokladu>", "<CisloDv>").Replace("</CisloDokladu>", "</CisloDv>");
            stampMessage = BramelinDrv.CHDU.MessageStamp.CreateMessageStamp(System.Text.Encoding.UTF8.GetBytes(data));
        }
        return stampMessage;
    }

    /// <summary>
    /// Walks back from blockID to the block holding a stamp message. BlockNumber is the step to the
    /// message start, and 0 is treated as 1. After two jumps it falls back to a linear scan down to
    /// block 0. Returns null with stampChduID -1 when no stamp is found.
    /// </summary>
    private BramelinDrv.CHDU.ChduBlockIndex GetStampChduBlock(BramelinDrv.CHDU.ChduDriver chdu, long blockID, out long stampChduID)
    {
        BramelinDrv.CHDU.ChduBlockIndex chduBlockIndex = chdu.ReadBlockIndex(blockID);
        if (!chduBlockIndex.IsStampMessage)
        {
            // Example: blockID 10 with BlockNumber 3 jumps to block 7; if block 7 is not a stamp
            // and has BlockNumber 0, the next jump goes to block 6.
            long lastStampChduID = blockID - (chduBlockIndex.BlockNumber == 0 ? 1 : chduBlockIndex.BlockNumber);
            // A jump below block 0 ends the search with null at once, without the linear scan.
            if (lastStampChduID < 0)
            {
                chduBlockIndex = null;
                stampChduID = -1;
            }
            else
            {
                chduBlockIndex = chdu.ReadBlockIndex(lastStampChduID);
                if (!chduBlockIndex.IsStampMessage)
                {
                    lastStampChduID -= chduBlockIndex.BlockNumber == 0 ? 1 : chduBlockIndex.BlockNumber;
                    if (lastStampChduID < 0)
                    {
                        chduBlockIndex = null;
                        stampChduID = -1;
                    }
                    else
                    {
                        chduBlockIndex = chdu.ReadBlockIndex(lastStampChduID);
                        if (!chduBlockIndex.IsStampMessage)
                        {
                            chduBlockIndex = null;
                            stampChduID = -1;
                            // The scan restarts from blockID - 1, not from the last jump target,
                            // and stops at the first stamp found going down.
                            for (long i = blockID - 1; i >= 0; i--)
                            {
                                BramelinDrv.CHDU.ChduBlockIndex tmpChduBlockIndex = chdu.ReadBlockIndex(i);
                                if (tmpChduBlockIndex.IsStampMessage)
                                {
                                    chduBlockIndex = tmpChduBlockIndex;
                                    stampChduID = i;
                                    break;
                                }
                            }
                        }
                        else
                            stampChduID = lastStampChduID;
                    }
                }
                else
                    stampChduID = lastStampChduID;
            }
        }
        else
            stampChduID = blockID;
        return chduBlockIndex;
    }

    /// <summary>
    /// Binary search over stamp dates for the stamp of the latest message dated no later than
    /// dateTill. dateFrom is used only for the order check below.
    /// </summary>
    private long FindStampChduByDate(BramelinDrv.CHDU.ChduDriver chdu, DateTime dateFrom, DateTime dateTill)
    {
        if (dateTill < dateFrom)
            return -1;

        long i;
        long lowerBound = 0;
        long upperBound = chdu.GetUsedBlockCount() - 1;
        // With no used blocks, upperBound is -1, both the shortcut and the loop are skipped, and
        // -2 is returned.
        i = upperBound - 1;

        BramelinDrv.CHDU.MessageStamp stampMessage;
        bool skipSearch = false;
        // Shortcut: if the stamp nearest the last block is already dated on or before dateTill,
        // that newest stamp is the answer and the binary search is skipped.
        if (upperBound >= 0)
        {
            long stampChduID = 0;
            if (GetStampChduBlock(chdu, upperBound, out stampChduID) != null)
            {
                stampMessage = GetStampMessage(chdu, stampChduID);
                if (stampMessage != null && stampMessage.Date <= dateTill)
                { //posledna zaznamenana doba vo vstupnom subore je mensia alebo rovna dobe, za ktoru hladame suborovy blok
                    i = stampChduID;
                    skipSearch = true;
                }
            }
        }

        if (!skipSearch)
        {
            long stampChduID = 0;
            while (lowerBound <= upperBound)
            {
                // Taking the midpoint as lowerBound plus half the span avoids overflowing
                // lowerBound + upperBound.
                i = lowerBound + ((upperBound - lowerBound) / 2);

                BramelinDrv.CHDU.ChduBlockIndex chduBlockIndex = GetStampChduBlock(chdu, i, out stampChduID);
                if (chduBlockIndex == null)
                {//v subore sa vyskytuju len doklady s pecatou, a teda tento by v takom pripade nemal existovat
                    // A probe with no stamp at or below it narrows the search to the lower half;
                    // if that empties the range, -1 is returned.
                    upperBound = i - 1;
                    if (lowerBound > upperBound)
                        i = -1;
                    continue;
                }

                stampMessage = GetStampMessage(chdu, stampChduID);
                if (stampMessage == null)
                {//v subore sa vyskytuju len doklady s pecatou, a teda tento by v takom pripade nemal existovat
                    // Also narrows downward, but i keeps the probe position here, so if the range
                    // empties, the probe's block index is returned.
                    upperBound = i - 1;
                    continue;
                }

                // Stamps dated on or before dateTill move the search up and later ones move it
                // down, so the range converges on the last stamp not after dateTill.
                if (stampMessage.Date <= dateTill)
                    lowerBound = i + 1;
                else
                    upperBound = i - 1;

                if (lowerBound > upperBound)
                {
                    // When the last probe is later than dateTill, the result is its stamp's block
                    // moved back by that stamp's BlockNumber, the preceding message's stamp.
                    if (stampMessage.Date <= dateTill)
                    {
                        i = stampChduID;
                    }
                    else
                    {
                        i = stampChduID - chduBlockIndex.BlockNumber;
                    }
                    break;
                }
            }
        }
        return i;
    }

    /// <summary>
    /// Starts at the last used block, or at the stamp found for dateTill when dateTill is set. It
    /// walks back message by message, returning the first receipt of the two UCT types whose
    /// number, month and year match. Reaching a stamp dated before dateFrom, or StartChduID,
    /// returns null.
    /// </summary>
    internal BramelinDrv.CHDU.ChduMessage FindReceiptMessage(BramelinDrv.CHDU.ChduDriver chdu, int idDokladu, int rok, int mesiac, DateTime dateFrom, DateTime dateTill)
    {
        long item = chdu.GetUsedBlockCount() - 1;

        if (dateTill != DateTime.MaxValue)
        {
            item = this.FindStampChduByDate(chdu, dateFrom, dateTill);
        }

        BramelinDrv.CHDU.ChduStoredInfo chduStoredInfo = chdu.GetChduStoredInfo();
        long j = item;
        // The bound is exclusive, so the block at StartChduID itself is never read.
        while (j > chduStoredInfo.StartChduID)
        {
            BramelinDrv.CHDU.ChduBlockData chduMsg = chdu.ReadBlock(j);
            if (chduMsg.BlockIndex.MessageType == BramelinDrv.CHDU.EMessageType.UCTTRNarocek || chduMsg.BlockIndex.MessageType == BramelinDrv.CHDU.EMessageType.UCTvlastnyNarocek)
            {
                BramelinDrv.CHDU.MessageStamp stampMsg = BramelinDrv.CHDU.MessageStamp.CreateMessageStamp(chduMsg.Data);
                if (stampMsg != null)
                {
                    if (stampMsg.Date < dateFrom)
                    { // prechod za hranicu obdobia
                        return null;
                    }
                    // Month and year are compared against LastReceiptDate, while the period bound
                    // above uses the stamp's Date.
                    if ((stampMsg.ReceiptNumber == idDokladu) && (stampMsg.LastReceiptDate.Month == mesiac) && (stampMsg.LastReceiptDate.Year == rok))
                    {
                        return chdu.ReadMessage(chduMsg.ID);
                    }  
                }
            }
            // Steps back by BlockNumber, treating 0 as 1 so the walk always moves; for example,
            // block 20 with BlockNumber 4 moves to block 16.
            j -= chduMsg.BlockIndex.BlockNumber == 0 ? 1 : chduMsg.BlockIndex.BlockNumber;
        }            
        return null;
    }

    


    /// <summary>
    /// Shows the driver message as an error for a failed status, or the notice as information for a
    /// successful one, and reports whether a box was shown; a failed status with an empty message
    /// shows nothing and returns false.
    /// </summary>
    internal static bool ShowStatusMessage(System.Windows.Forms.IWin32Window owner, BramelinDrvAPI.BramelinStatus bramelinStatus, string notice)
    {
        if (!bramelinStatus.OK)
        {
            if (!string.IsNullOrEmpty(bramelinStatus.Message))
            {
                System.Windows.Forms.MessageBox.Show(owner, bramelinStatus.Message, "Chyba " + bramelinStatus.ErrorCode, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return true;
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(notice))
            {
                System.Windows.Forms.MessageBox.Show(owner, notice, "Informácia", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return true;
            }
        }
        return false;
    }

    internal static void ShowException(System.Windows.Forms.IWin32Window owner, Exception ex, bool showDetail, bool quittedByConfig)
    {
        BramelinDrv.BramelinDrvException taxDrvEx = ex as BramelinDrv.BramelinDrvException;
        if (taxDrvEx != null)
        {
            // Driver exceptions with code 4025, or with code 1000 when quittedByConfig is set, are
            // shown only when showDetail is set; other driver codes are always shown.
            if (showDetail || (taxDrvEx.ErrorCode != 4025 && !(quittedByConfig && taxDrvEx.ErrorCode == 1000)))
            {
                System.Windows.Forms.MessageBox.Show(owner, "INFORMÁCIA o chybe:" + Environment.NewLine + ex.Message, "Chyba " + taxDrvEx.ErrorCode, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        else if (ex != null)
        {
            // Any other non-null exception gets a box; a null ex shows nothing.
            System.Windows.Forms.MessageBox.Show(owner, "INFORMÁCIA o chybe:" + Environment.NewLine + ex.Message, "Dradeno prihlásenie", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
