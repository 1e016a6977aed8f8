/*
 * Lets the user choose how to reach a CHDU (serial port, .chdu file, remote cash-register code,
 * REST service or CHDU server), builds a driver for that choice and keeps the driver and its
 * ConnectionParams in BrameLinViewerApp, where every tab page reads them. A connect click runs
 * CreateConnectionParams, then ConnectDriver, which validates the parameters, calls
 * CreateConnection and, on success, fills the info box through SetInfo and swaps the settings
 * panel for it. DisconnectDriver undoes that and tells the reading pages to forget the device.
 * While nothing is connected, or while exporting, the Deselecting handler keeps the tab control
 * from leaving its current page. The remaining methods select a reading page and forward a block
 * number to it, show export and statistics results, and gather or restore per-page settings for
 * the XML configuration files.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using brameLin.FindRest;
using BrameLinViewer.Core;
using BrameLinViewer.Forms;
using BrameLinViewer.Settings.XML;

namespace BrameLinViewer
{
    public partial class FormMain : Form, IDisplayable, ISavable
    {
        /// <summary>
        /// Text shown as the port name in the info box. CreateConnection sets it whenever it builds
        /// a new driver and clears it on failure; CloseDriver also clears it.
        /// </summary>
        private string currentPortName;
        /// <summary>
        /// Backing field for IsExporting. While it is true, sTabControl1_Deselecting cancels every
        /// tab change.
        /// </summary>
        private bool isExporting;

        public FormMain()
        {
            // Must run before Init, which writes into the designer's text boxes.
            InitializeComponent();
            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);

            // Init all components/controls/variables and so..
            Init();
        }

        /// <summary>
        /// Held by BrameLinViewerApp, so every tab page works on the same driver instance. Only this
        /// form replaces it.
        /// </summary>
        public BrameLinViewer.Core.DriverProxy Driver
        {
            get { return BrameLinViewerApp.ChduDriver; }
            private set { BrameLinViewerApp.ChduDriver = value; }
        }

        /// <summary>
        /// Radio buttons are tested in a fixed order and the first checked one wins. If none is
        /// checked the result stays Physical.
        /// </summary>
        private EPortType PortType
        {
            get
            {
                EPortType portType = EPortType.Physical;
                if (rbChduPhysical.Checked)
                    portType = EPortType.Physical;
                else if (rbVirtual.Checked)
                    portType = EPortType.Virtual;
                else if (rbRemote.Checked)
                    portType = EPortType.Remote;
                else if (rbRest.Checked)
                    portType = EPortType.Rest;
                else if (rbChduServer.Checked)
                    portType = EPortType.ChduServer;
                return portType;
            }
        }

        /// <summary>
        /// Only the physical and virtual kinds read their name from here: any choice other than
        /// physical returns the file name box. Remote, REST and CHDU server take their values from
        /// their own boxes inside CreateConnection.
        /// </summary>
        private string PortName
        {
            get
            {
                return rbChduPhysical.Checked ? txtPhysicalPortName.Text : txtVirtualPortName.Text;
            }
        }

        /// <summary>
        /// Null means no connection parameters are in effect; Init, DisconnectDriver, CloseDriver
        /// and a failed CreateConnection all leave it null.
        /// </summary>
        internal ConnectionParams ConnectionParams
        {
            get { return BrameLinViewerApp.ConnectionParams; }
            set { BrameLinViewerApp.ConnectionParams = value; }
        }

        public bool IsExporting
        {
            get { return this.isExporting; }
        }

        /// <summary>
        /// Runs once from the constructor. It resumes auto search and clears connection state, then
        /// pre-fills every connection field from appSettings. A missing key returns null, which a
        /// TextBox shows as empty text.
        /// </summary>
        private void Init()
        {
            isExporting = false;

            BrameLinViewerApp.ResumeAutoSearch();

            isExporting = false;

            this.ConnectionParams = null;
            this.currentPortName = String.Empty;

            this.txtRESTPortName.Text = ConfigurationManager.AppSettings["DefaultRestUrl"];
            this.txtRESTUserName.Text = ConfigurationManager.AppSettings["DefaultRestUserName"];
            this.txtRESTPassword.Text = ConfigurationManager.AppSettings["DefaultRestPassword"];
            this.txtDKP.Text = ConfigurationManager.AppSettings["DefaultRemoteDkp"];
            this.txtPhysicalPortName.Text = ConfigurationManager.AppSettings["DefaultPort"];
            this.txtVirtualPortName.Text = ConfigurationManager.AppSettings["DefaultFileName"];

            // The program version is appended to the caption set by the designer.
            this.Text = this.Text + " verzia " + BrameLinViewer.Core.BramelinViewerInfo.GetBramelinManVersion();
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first so Load subscribers see the form before any command-line
            // connection is attempted.
            base.OnLoad(e);

            // Parameters from other(viewer application..)
            if (!BrameLinViewerApp.Connected)
            {
                // Element 0 is the program path. Every argument ending in ".chdu" is opened as a
                // virtual CHDU. If several match, the later calls find Driver already set, so
                // CreateConnection only resets the first device while ConnectionParams takes the
                // later file.
                var args = Environment.GetCommandLineArgs();
                foreach (var param in args)
                {
                    // Case chdu file
                    if (param.EndsWith(".chdu"))
                    {
                        this.rbChduPhysical.Checked = false;
                        this.rbVirtual.Checked = true;
                        pnlChduVirtualSettings.BringToFront();
                        this.txtVirtualPortName.Text = param;
                        this.ConnectDriver(new ConnectionParams(EPortType.Virtual, param), true);
                    }
                }
            }

            // The CheckedChanged handlers are attached only after the command-line step. Setting
            // rbVirtual.Checked above therefore does not open the file picker in
            // rbPhysicalVirtual_CheckedChanged.
            rbChduPhysical.CheckedChanged += new EventHandler(rbPhysicalVirtual_CheckedChanged);
            rbVirtual.CheckedChanged += new EventHandler(rbPhysicalVirtual_CheckedChanged);
            rbRemote.CheckedChanged += new EventHandler(rbPhysicalVirtual_CheckedChanged);

            rbRest.CheckedChanged += new EventHandler(rbPhysicalVirtual_CheckedChanged);
            rbChduServer.CheckedChanged += new EventHandler(rbPhysicalVirtual_CheckedChanged);

            // DefaultSettings.xml sits beside the executable. It is the same path that
            // btnSaveConfiguration_Click writes in SaveDefault mode, so a saved default is applied
            // on every start.
            FileInfo mainAppFile = new FileInfo(Application.ExecutablePath);
            String defSettingsFile = String.Format("{0}/DefaultSettings.xml", mainAppFile.Directory);
            if (File.Exists(defSettingsFile))
                BrameLinViewerApp.Load(defSettingsFile);
        }

        /// <summary>
        /// Fills the info group shown after connecting. Null clears every value and the port
        /// caption. The type switch only chooses captions; values not in the switch leave the
        /// previous captions in place.
        /// </summary>
        private void SetInfo(ChduInfo Info)
        {
            if (Info != null)
            {
                this.lbVersionVal.Text = Info.Version;
                this.lbSerialNumberValue.Text = Info.SerialNumber;
                this.lbUsedBlocksValue.Text = String.Format("{0}", Info.UsedBlocks);
                switch (Info.PortType)
                {
                    case EPortType.Physical:
                        this.lbPortNameText.Text = "Názov portu:";
                        this.lbDeviceTypeValue.Text = "Fyzické";
                        break;
                    case EPortType.Virtual:
                        this.lbPortNameText.Text = "Názov súboru";
                        this.lbDeviceTypeValue.Text = "Virtuálne";
                        break;
                    case EPortType.Remote:
                        this.lbPortNameText.Text = "IP adresa:";
                        this.lbDeviceTypeValue.Text = "Vzdialené";
                        break;
                    case EPortType.Rest:
                        this.lbPortNameText.Text = "Rest Url:";
                        this.lbDeviceTypeValue.Text = "REST";
                        break;
                    case EPortType.ChduServer:
                        this.lbPortNameText.Text = "Ip adresa:";
                        this.lbDeviceTypeValue.Text = "Tcp";
                        break;
                }
                this.lbPortNameValue.Text = Info.PortName;
            }
            else
            {
                this.lbVersionVal.Text = String.Empty;
                this.lbSerialNumberValue.Text = String.Empty;
                this.lbUsedBlocksValue.Text = String.Empty;
                this.lbDeviceTypeValue.Text = String.Empty;
                this.lbPortNameText.Text = String.Empty;
                this.lbPortNameValue.Text = String.Empty;
            }
        }

        /// <summary>
        /// Entry point for user-driven connects. Parameters are stored app-wide before
        /// ValidateConnection reads them. Driver is a property and cannot be passed by ref, so it
        /// is copied into a local, replaced by CreateConnection and written back. If the connection
        /// fails, that write-back sets Driver to null.
        /// </summary>
        internal void ConnectDriver(ConnectionParams connectionParams, Boolean invalidateUI)
        {
            BrameLinViewerApp.ConnectionParams = connectionParams; // Propagate connection parameters
            if (BrameLinViewerApp.ConnectionParams.ValidateConnection(this))
            {
                BrameLinViewer.Core.DriverProxy tDriver = this.Driver;
                var connParams = this.ConnectionParams;
                // false means a failure shows a message box.
                CreateConnection(ref tDriver, ref connParams, false);
                this.Driver = tDriver;
                // The info box is filled only if the connection holds and the caller asked for a
                // UI update. The displayed type comes from the radio buttons, with CHDU server
                // when none of the first four is checked.
                if (BrameLinViewerApp.Connected & invalidateUI)
                {
                    this.SetInfo(new ChduInfo(
                            Driver.GetVersion(),
                            Driver.GetSerialNumber(),
                            Driver.GetUsedBlockCount(),
                            rbChduPhysical.Checked ? EPortType.Physical : rbRemote.Checked ? EPortType.Remote : rbVirtual.Checked ? EPortType.Virtual : rbRest.Checked ? EPortType.Rest : EPortType.ChduServer,
                            this.currentPortName
                        )
                    );

                    // After a connect the settings panel is hidden, the info group is shown and
                    // the button reads "Odpojiť", so the next click goes to DisconnectDriver. The
                    // save and load configuration buttons are usable only while connected.
                    this.pnlChduSettings.Visible = false;
                    this.gbChdu.Visible = true;
                    this.btnConnect.Text = "Odpojiť";
                    this.flowLayoutPanel1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Silent variant: no validation, no message box and no UI update. A failure leaves Driver
        /// null without telling the user.
        /// </summary>
        internal void ConnectDriver(ConnectionParams connectionParams)
        {
            BrameLinViewer.Core.DriverProxy tDriver = this.Driver;
            CreateConnection(ref tDriver, ref connectionParams, true);
            this.Driver = tDriver;
        }

        private void DisconnectDriver()
        {
            // The device is stopped before the UI and shared state are cleared.
            if (Driver != null)
            {
                Driver.StopDevice();
            }
            this.SetInfo(null);
            // The reading pages forget the CHDU, so they scan the next one again.
            this.tabPageBrameLinMessagesControl1.Disconnect();
            this.tabPageTaxISblocksControl1.Disconnect();
            this.tabPageBlocksControl1.Disconnect();
            //  Switch it back
            this.btnConnect.Text = "Pripojiť";
            // Set Driver to null..
            this.Driver = null;

            // Clearing the shared parameters together with Driver lets btnConnect_Click see the
            // form as disconnected again.
            BrameLinViewerApp.ConnectionParams = null;

            this.pnlChduSettings.Visible = true;
            this.gbChdu.Visible = false;
            this.flowLayoutPanel1.Enabled = false;
        }

        /// <summary>
        /// Acts only on a driver that reports itself connected. Unlike DisconnectDriver it leaves
        /// the UI and the reading pages untouched.
        /// </summary>
        internal void CloseDriver()
        {
            if (this.Driver != null && this.Driver.IsConnected)
            {
                ConnectionParams = null;
                Driver.StopDevice();
                this.Driver = null;
                this.currentPortName = String.Empty;
            }
        }

        /// <summary>
        /// Both arguments are ref because a new driver is written back and, on any exception, both
        /// are set to null. An existing driver is only reset. Checks on the input fields throw
        /// ordinary exceptions, so they take the same catch path as device errors and produce the
        /// same "Pripojenie zlyhalo!" message unless surpressMessage is true.
        /// </summary>
        internal void CreateConnection(ref BrameLinViewer.Core.DriverProxy driver, ref ConnectionParams connectionParameters, Boolean surpressMessage)
        {
            try
            {
                if (driver == null)
                {
                    BramelinDrv.CHDU.IBrameLinPort chduPort = null;
                    // The remote kind uses the cash-register code box, not
                    // connectionParameters.PortName.
                    if (connectionParameters.PortType == EPortType.Remote)
                    {
                        if (String.IsNullOrEmpty(this.txtDKP.Text))
                        {
                            throw new Exception("Nie je zadaný kód pokladnice");
                        }
                        driver = new BrameLinViewer.Runtime.BrameLinRemoteDriver(this.txtDKP.Text);

                    }
                    else if (connectionParameters.PortType == EPortType.Rest)
                    {
                        // URL, then user name, then password are checked in that order. The first
                        // empty one stops the attempt with its own message.
                        if (String.IsNullOrEmpty(this.txtRESTPortName.Text))
                        {
                            throw new Exception("Nie je zadaná url adresa pre REST");
                        }
                        if (String.IsNullOrEmpty(this.txtRESTUserName.Text))
                        {
                            throw new Exception("Nie je zadané meno pre autentifikáciu pripojenia");
                        }
                        if (String.IsNullOrEmpty(this.txtRESTPassword.Text))
                        {
                            throw new Exception("Nie je zadané heslo pre autentifikáciu pripojenia");
                        }
                        driver = new BrameLinViewer.Runtime.BramelinRestDriver(this.txtRESTPortName.Text, this.txtRESTUserName.Text, this.txtRESTPassword.Text);
                    }
                    else if (connectionParameters.PortType == EPortType.ChduServer)
                    {
                        IPAddress tcpAddress;
                        // The address is parsed only to validate it. The raw text of both boxes is
                        // handed to BrameLinChduServerPort.
                        if (!IPAddress.TryParse(this.txtTcpIpAddress.Text, out tcpAddress))
                            throw new Exception("Nesprávny formát ip adresy!");

                        Int32 tcpPort;
                        if (!Int32.TryParse(this.txtTcpPort.Text, out tcpPort))
                            throw new Exception("Nesprávny formát portu!");
                        driver = new BrameLinViewer.Runtime.PhysicalDriver(new BramelinDrv.CHDU.ChduDriver(new BrameLinViewer.Runtime.BrameLinChduServerPort { IpAddress = this.txtTcpIpAddress.Text, PortName = this.txtTcpPort.Text }));
                    }
                    else
                    {
                        if (connectionParameters.PortType == EPortType.Physical)
                        {
                            // A leading "$" selects the native serial class and is stripped from
                            // the name. "$COM3" opens BrameLinSerialNativePort named "COM3"; "COM3"
                            // opens BrameLinSerialPort. An empty name leaves the port's own default.
                            if (connectionParameters.PortName.StartsWith("$"))
                                chduPort = new BrameLinSerialNativePort();
                            else
                                chduPort = new BrameLinSerialPort();
                            if (!String.IsNullOrEmpty(connectionParameters.PortName))
                            {
                                if (connectionParameters.PortName.StartsWith("$")) // To Use native serial port you must insert "$COM.."
                                    chduPort.PortName = connectionParameters.PortName.Substring(1);
                                else
                                    chduPort.PortName = connectionParameters.PortName;
                            }
                        }
                        else
                        {
                            // Virtual kind: the port name is the path of the .chdu file.
                            if (connectionParameters == null)
                                connectionParameters = this.CreateConnectionParams();
                            chduPort = new BrameLinFilePort() { PortName = connectionParameters.PortName };
                        }
                        // Physical and file ports are both wrapped first in ChduDriver and then in
                        // PhysicalDriver.
                        driver = new BrameLinViewer.Runtime.PhysicalDriver(new ChduDriver(chduPort));
                    }
                    // Every new driver is reset once. If the reset throws, the catch block
                    // discards the driver.
                    driver.ResetDevice();
                    // The shown port name depends on the driver: the remote driver's IPAddress,
                    // the REST driver's RestUrl, the server's address and port text joined by a
                    // colon, or otherwise the port object's own name.
                    var remoteDriver = driver as BrameLinViewer.Runtime.BrameLinRemoteDriver;
                    if (remoteDriver != null)
                    {
                        this.currentPortName = remoteDriver.IPAddress;
                    }
                    else
                    {
                        var restDriver = driver as BrameLinViewer.Runtime.BramelinRestDriver;
                        if (restDriver != null)
                        {
                            this.currentPortName = restDriver.RestUrl;
                        }
                        else if (connectionParameters.PortType == EPortType.ChduServer)
                        {
                            this.currentPortName = this.txtTcpIpAddress.Text + ":" + this.txtTcpPort.Text;
                        }
                        else if (chduPort != null)
                        {
                            // For input "$COM3" this is "COM3", the name after the prefix was
                            // stripped.
                            this.currentPortName = chduPort.PortName;
                        }
                    }
                }
                else
                {
                    // A reused driver keeps the previous currentPortName.
                    driver.ResetDevice();
                }
            }
            catch (Exception ex)
            {
                // The caller's driver and parameters are nulled before the message is shown, so
                // nothing half-built survives a failure.
                driver = null;
                connectionParameters = null;
                this.currentPortName = String.Empty;
                if (!surpressMessage)
                    MessageBox.Show(
                        this,
                        "Pripojenie zlyhalo!" + Environment.NewLine + ex.Message,
                        "Chyba",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shown fires after OnLoad has attached the radio handlers, and the designer leaves
        /// rbChduPhysical unchecked. Checking it here therefore raises CheckedChanged, which shows
        /// the physical panel and hides the others the designer left visible.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            if (!BrameLinViewerApp.Connected)
            {
                SetInfo(null);
                this.rbChduPhysical.Checked = true;
            }
        }
      
        private ConnectionParams CreateConnectionParams()
        {
            return new ConnectionParams(this.PortType, this.PortName);
        }

        /// <summary>
        /// Toggles on the app-wide Connected flag rather than on the button text.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (!BrameLinViewerApp.Connected)
            {
                ConnectDriver(CreateConnectionParams(), true);
            }
            else
            {
                DisconnectDriver();
            }
        }

        /// <summary>
        /// One handler serves all five radio buttons. It fires both for the button being unchecked
        /// and for the one being checked, and it branches on the current state instead of on the
        /// sender. The file-only panel branch runs only while disconnected.
        /// </summary>
        private void rbPhysicalVirtual_CheckedChanged(object sender, EventArgs e)
        {
            if (rbChduPhysical.Checked)
            {
                this.pnlChduPhysicalSettings.Visible = true;
                this.pnlChduVirtualSettings.Visible = false;
                this.pnlRemoteSettings.Visible = false;
                this.pnlChduRESTSettings.Visible = false;
                this.pnlChduServerSettings.Visible = false;
            }
            else if (this.rbRemote.Checked)
            {
                this.pnlChduPhysicalSettings.Visible = false;
                this.pnlChduVirtualSettings.Visible = false;
                this.pnlRemoteSettings.Visible = true;
                this.pnlChduRESTSettings.Visible = false;
                this.pnlChduServerSettings.Visible = false;
            }
            else if (this.rbRest.Checked)
            {
                this.pnlChduPhysicalSettings.Visible = false;
                this.pnlChduVirtualSettings.Visible = false;
                this.pnlRemoteSettings.Visible = false;
                this.pnlChduRESTSettings.Visible = true;
                this.pnlChduServerSettings.Visible = true;
            }
            else if (this.rbChduServer.Checked)
            {
                this.pnlChduPhysicalSettings.Visible = false;
                this.pnlChduVirtualSettings.Visible = false;
                this.pnlRemoteSettings.Visible = false;
                this.pnlChduRESTSettings.Visible = false;
                this.pnlChduServerSettings.Visible = true;
            }
            else if (!BrameLinViewerApp.Connected)
            {
                this.pnlChduPhysicalSettings.Visible = false;
                this.pnlChduVirtualSettings.Visible = true;
                this.pnlRemoteSettings.Visible = false;
                this.pnlChduRESTSettings.Visible = false;
                this.pnlChduServerSettings.Visible = false;

                // Testing the sender means the file picker opens once, for the event of rbVirtual
                // itself, and not again for the event of the button that lost its check. When a
                // file is picked the connection starts at once.
                if (this.rbVirtual.Checked && object.ReferenceEquals(sender, this.rbVirtual))
                    if (this.PickVirtualPortName())
                        this.ConnectDriver(this.CreateConnectionParams(), true);
            }
        }

        private void btnVirtualPortNamePicker_Click(object sender, EventArgs e)
        { this.PickVirtualPortName(); }

        /// <summary>
        /// Returns true whenever the dialog closes with OK. The text box changes only if the chosen
        /// file exists, so on true the caller may connect with the name that was there before.
        /// </summary>
        private Boolean PickVirtualPortName()
        {
            using (OpenFileDialog oDialog = new OpenFileDialog())
            {
                oDialog.Title = "Prosím zvoľte obraz chdu súbora.";
                oDialog.Filter = "Chdu súbor (*.chdu)|*.chdu|Všetky súbory (*.*)|*.*";
                oDialog.Multiselect = false;
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(oDialog.FileName) && File.Exists(oDialog.FileName))
                    {
                        this.txtVirtualPortName.Text = oDialog.FileName;
                    }
                    return true;
                }
            }
            return false;
        }

        internal void JumpToMessage(long BlockNumber)
        {
            // Index 2 is tpRead, the third page added to tcMain. JumpToMessage, DisplayMessage and
            // DisplayBrameLinBlock select tabs by index, so reordering the pages in the designer
            // changes where they land.
            this.tcMain.SelectedIndex = 2;
            this.ReadAndJumpToMessage(BlockNumber);
        }

        /// <summary>
        /// Shared by JumpToMessage and OpenMessage. Selecting the tab is left to each caller.
        /// </summary>
        private void ReadAndJumpToMessage(long blockNumber)
        {
            this.tabPageBrameLinMessagesControl1.JumpToMessage(blockNumber);
        }

        /// <summary>
        /// A null state or an InternalError shows a generic error. With null, the ?. operators give
        /// an empty detail and a title of " - Chyba". Otherwise a nonzero State.ErrorCode shows the
        /// state message, and State.OK shows a summary. For example MessageCount 5, BlockCount -1
        /// and an empty Message show only "Počet Exportovaných správ : 5". Code 0 without OK shows
        /// nothing.
        /// </summary>
        internal void ShowExportMessage(ExportStateWraper ExportState)
        {
            if (ExportState == null || ExportState.Error == EChduAsyncStateError.InternalError)
            {
                MessageBox.Show(
                    this,
                    "Chyba exportu dát " + Environment.NewLine + ExportState?.ErrorMessage,
                    String.Format("{0} - Chyba", ExportState?.ErrorCode),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (ExportState.State.ErrorCode != 0)
                {
                    MessageBox.Show(
                        this,
                        ExportState.State.Message,
                        String.Format("{0} - Chyba", ExportState.State.ErrorCode),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                    return;
                }
                if (ExportState.State.OK)
                {
                    MessageBox.Show(
                        this,
                        (ExportState.State.MessageCount > -1 ? String.Format("Počet Exportovaných správ : {0}", ExportState.State.MessageCount) : String.Empty) +
                        (ExportState.State.BlockCount > -1 ? String.Format("\nPočet Exportovaných blokov : {0}", ExportState.State.BlockCount) : String.Empty) + (!String.IsNullOrWhiteSpace(ExportState.State.Message) ? "\n" + ExportState.State.Message : String.Empty),
                        "Dáta boli úspešne exportované!",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Only failures are reported. A non-null state with statistics present shows no box at
        /// all.
        /// </summary>
        internal void ShowStatisticsMessage(StatisticsStateWraper StatisticsState)
        {
            if (StatisticsState == null || StatisticsState.Error == EChduAsyncStateError.InternalError)
            {
                MessageBox.Show(
                    this,
                    "Chyba exportu dát " + Environment.NewLine + StatisticsState?.ErrorMessage,
                    String.Format("{0} - Chyba", StatisticsState?.ErrorCode),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (StatisticsState.Statistics == null)
                {
                    MessageBox.Show(
                        this,
                        "Chyba pri generovaní štatistík",
                        "Chyba",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error,
                        MessageBoxDefaultButton.Button1);
                }
            }

        }

        private void SetWaitCursor(Boolean wait)
        {
            if (wait)
                this.Cursor = Cursors.WaitCursor;
            else
                this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// e.TabPageIndex is the page being left. While disconnected every change is cancelled, and
        /// leaving any page but the first also forces selection back to the connection page. An
        /// export in progress cancels the change even when connected.
        /// </summary>
        private void sTabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (!BrameLinViewerApp.Connected)
            {
                e.Cancel = true;
                if (e.TabPageIndex != 0)
                    this.tcMain.SelectedIndex = 0;
            }
            if (this.IsExporting)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Selects the messages tab by index before asking the page to display the block. Unlike
        /// OpenMessage, it leaves auto search running.
        /// </summary>
        public void DisplayMessage(long blockId)
        {
            //  Switch to Tab
            this.tcMain.SelectedIndex = 2;
            this.tabPageBrameLinMessagesControl1.DisplayMessage(blockId);
        }

        public void DisplayBrameLinBlock(long blockNumber)
        {

            // Auto search is paused while the page jumps. Index 3 is tpReadBrameLinBlocks in the
            // designer's order.
            BrameLinViewerApp.SusspendedAutoSearch();

            this.tabPageTaxISblocksControl1.JumpToBrameLinBlock(blockNumber);
            //  Switch to Tab
            this.tcMain.SelectedIndex = 3;
            BrameLinViewerApp.ResumeAutoSearch();
        }

        /// <summary>
        /// The dialog is modal and is disposed on return.
        /// </summary>
        public void OpenChduBlockIndex(long quickIndex)
        {
            using (FormBlockIndex formBlockIndex = new FormBlockIndex(quickIndex))
            {
                formBlockIndex.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the block index only after the admin connection succeeds. The link text loses its
        /// spaces and is split on '-', and the first part is parsed. For example "12 - 34" becomes
        /// "12-34", then "12", then 12. A non-numeric first part opens nothing.
        /// </summary>
        private void OnQuickIndexDec_value_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var linkLabel = sender as LinkLabel;
            if (linkLabel != null)
            {
                if (BrameLinViewerApp.AdminConnection.Connect(this))
                {
                    var str_index = linkLabel.Text.Replace(" ", string.Empty).Split(new Char[] { '-' });
                    if (str_index.Length > 0)
                    {
                        long quickIndex;
                        if (Int64.TryParse(str_index[0], out quickIndex))
                        {
                            OpenChduBlockIndex(quickIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the tab by reference, so designer reordering does not affect it. Any exception
        /// is caught and no message is shown.
        /// </summary>
        internal void OpenMessage(long blockNumber)
        {
            try
            {
                BrameLinViewerApp.SusspendedAutoSearch();
                ReadAndJumpToMessage(blockNumber);
                this.tcMain.SelectedTab = this.tpRead;
                BrameLinViewerApp.ResumeAutoSearch();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same pattern as OpenMessage, aimed at the BrameLin blocks page.
        /// </summary>
        internal void OpenBrameLinBlock(Int64 blockNumber)
        {
            try
            {
                BrameLinViewerApp.SusspendedAutoSearch();
                this.tabPageTaxISblocksControl1.JumpToBrameLinBlock(blockNumber);
                this.tcMain.SelectedTab = this.tpReadBrameLinBlocks;
                BrameLinViewerApp.ResumeAutoSearch();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same pattern again, aimed at the plain blocks page.
        /// </summary>
        internal void OpenBlock(Int64 blockNumber)
        {
            try
            {
                BrameLinViewerApp.SusspendedAutoSearch();
                this.tabPageBlocksControl1.JumpToBlock(blockNumber);
                this.tcMain.SelectedTab = this.tpReadBlocks;
                BrameLinViewerApp.ResumeAutoSearch();
            }
            catch (Exception)
            {

            }
        }
        #region Implementation of ISavable

        /// <summary>
        /// Only direct children of each tab page are asked to save, so a control nested inside a
        /// panel on a page is not reached. When no page returns a TabSettingSer, Windows is written
        /// as null. The text renderer's settings are saved in every case.
        /// </summary>
        public Object Save()
        {
            ApplicationSettingsSer retVal = new ApplicationSettingsSer();
            retVal.Version = BrameLinViewerApp.Version;
            IList<TabSettingSer> tabSettings = new List<TabSettingSer>();

            foreach (var tab in this.tcMain.TabPages)
            {
                foreach (var control in ((TabPage)tab).Controls)
                {
                    var savableItem = control as ISavable;
                    if (savableItem == null)
                        continue; // Bypass...
                    var savedSetting = savableItem.Save() as TabSettingSer;
                    if (savedSetting != null)
                    {
                        tabSettings.Add(savedSetting);
                    }
                }
            }
            if (tabSettings.Count > 0)
            {
                if (retVal.Windows == null)
                    retVal.Windows = new TabSettingsSer();
                retVal.Windows.Window = tabSettings.ToArray();
            }
            else
                retVal.Windows = null;
            retVal.Renderer = BrameLinViewerApp.TextRenderer.Save() as TextRenderingSettingsSer;
            return retVal;
        }

        /// <summary>
        /// Data that is not ApplicationSettingsSer is ignored. A page gets the first saved entry
        /// whose Id equals its ID. Pages without a match keep their state. The renderer is restored
        /// even when no window settings exist.
        /// </summary>
        public void Restore(Object Data)
        {
            ApplicationSettingsSer applicationSettingsSer = Data as ApplicationSettingsSer;
            if (applicationSettingsSer != null)
            {
                if (applicationSettingsSer.Windows != null && applicationSettingsSer.Windows.Window != null)
                {
                    foreach (var tab in this.tcMain.TabPages)
                    {
                        foreach (var o in ((TabPage)tab).Controls)
                        {
                            var tabpageBase = o as Controls.TabControls.tabPageBase;
                            if (tabpageBase != null)
                            {
                                ISavable tpL = tabpageBase;
                                if (tpL != null)
                                {
                                    TabSettingSer tabSetting = applicationSettingsSer.Windows.Window.FirstOrDefault(w => w.Id == tabpageBase.ID);
                                    if (tabSetting != null)
                                    {
                                        tpL.Restore(tabSetting);
                                    }
                                }
                            }
                        }
                    }
                }
                BrameLinViewerApp.TextRenderer.Restore(applicationSettingsSer.Renderer);
            }
        }
        #endregion

        private void tabPageTaxISblocksControl1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SaveDefault writes DefaultSettings.xml next to the executable, which OnLoad reads at the
        /// next start. Otherwise the user picks a file. FilterIndex is 1-based, so 2 preselects the
        /// all-files filter.
        /// </summary>
        private void btnSaveConfiguration_Click(object sender, EventArgs e)
        {
            using (var saveDialog = new SaveConfigurationForm())
            {
                if (saveDialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (saveDialog.Mode == SaveConfigurationForm.EExportOptionDialogResult.SaveDefault)
                    {
                        FileInfo mainAppFile = new FileInfo(Application.ExecutablePath);
                        BrameLinViewerApp.Save(String.Format("{0}/DefaultSettings.xml", mainAppFile.Directory));
                    }
                    else
                    {
                        // Save file..
                        using (var saveConfiguration = new SaveFileDialog())
                        {
                            saveConfiguration.Filter = "Konfiguračný súbor (*.xml)|*.xml|Všetky súbory (*.*)|*.*";
                            saveConfiguration.FilterIndex = 2;
                            saveConfiguration.RestoreDirectory = true;
                            if (saveConfiguration.ShowDialog(this) == DialogResult.OK)
                            {
                                BrameLinViewerApp.Save(saveConfiguration.FileName);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The dialog result is not checked. A load happens whenever the dialog leaves a file name
        /// that exists, and a cancelled dialog leaves the name empty.
        /// </summary>
        private void btnLoadConfiguration_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog oDialog = new OpenFileDialog())
            {
                oDialog.Title = "Prosím zvoľte obraz chdu súbora.";
                oDialog.Filter = "Konfiguračný súbor (*.xml)|*.xml|Všetky súbory (*.*)|*.*";
                oDialog.Multiselect = false;
                oDialog.ShowDialog(this);
                if (!String.IsNullOrEmpty(oDialog.FileName) && File.Exists(oDialog.FileName))
                {
                    BrameLinViewerApp.Load(oDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Fills the REST fields from a service found by FormFindRest. The handler resolves the
        /// placeholder keys API, DKP, IP and NAZOV_EKASY from the found item and returns empty text
        /// for any other key. The same handler feeds the URL, user name and password templates from
        /// appSettings.
        /// </summary>
        private void btnFindRest_Click(object sender, EventArgs e)
        {
            BramelinRestItem restItem;
            var dlg = FormFindRest.ShowDialog(this, out restItem);
            if (dlg == DialogResult.OK)
            {
                if (restItem != null)
                {
                    GetParamEventHandler handler = delegate (String key)
                    {
                        switch (key)
                        {
                            case "API":
                                return restItem.API;
                            case "DKP":
                                return restItem.DKP;
                            case "IP":
                                return restItem.IP;
                            case "NAZOV_EKASY":
                                return restItem.NazovEKasy;
                        }
                        return String.Empty;
                    };

                    if (String.IsNullOrEmpty(ConfigurationManager.AppSettings["DefaultFindRestUrl"]))
                    {
                        // With no URL template configured, the URL is built from the found IP on
                        // port 8080 with a fixed path.
                        this.txtRESTPortName.Text = "http://" + restItem.IP + ":8080/taxisapi/v1";
                    }
                    else
                    {
                        this.txtRESTPortName.Text = SFunctions.ReplaceUserParamsX(ConfigurationManager.AppSettings["DefaultFindRestUrl"], handler);
                    }
                    this.txtRESTUserName.Text = SFunctions.ReplaceUserParamsX(ConfigurationManager.AppSettings["DefaultFindRestUserName"], handler);
                    this.txtRESTPassword.Text = SFunctions.ReplaceUserParamsX(ConfigurationManager.AppSettings["DefaultFindRestPassword"], handler);
                }
            }
        }

        /// <summary>
        /// The REST user name, or null whenever REST is not the selected kind.
        /// </summary>
        public String UserName
        {
            get
            {
                if (this.rbRest.Checked)
                {
                    return this.txtRESTUserName.Text;
                }
                return null;
            }
        }

        /// <summary>
        /// The REST password, or null whenever REST is not the selected kind.
        /// </summary>
        public String Password
        {
            get
            {
                if (this.rbRest.Checked)
                {
                    return this.txtRESTPassword.Text;
                }
                return null;
            }
        }
    }
}
