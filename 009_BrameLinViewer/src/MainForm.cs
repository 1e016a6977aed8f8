/*
 * Runs the viewer's main window. The connection tab lets the user pick one of five connection
 * kinds: serial, file, remote client, remote provider or network. OpenConnection then builds and
 * connects a ChduMessageReader. The reader and the chosen ClientState are both kept in AppState,
 * which every other method reads, so the form holds no copy of them. A typical connect goes from
 * ConnectWith(state, true) through the confirm step and OpenConnection to storing the reader and
 * filling the device info box, and Disconnect undoes each of those steps. The other tabs are
 * reached through the Show… methods, and settings are gathered from or pushed into the tab
 * controls through GetSettings and ApplySettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Configuration;
using BramelinDrv.CHDU;
using System.Collections.Generic;
using System.Linq;
using BrameLinViewer.Settings.XML;

/// <summary>
/// This form is the mainform of BrameLinViewer.
/// </summary>
public sealed partial class MainForm : Form, ParentForm, ConfigurableBase
{
    /// <summary>
    /// Text shown as the address in the device info box. OpenConnection sets it only after Connect
    /// succeeds, and it is reset to empty at start-up, on a failed connect and in ResetConnection.
    /// </summary>
    private String connectionAddress;

    /// <summary>
    /// While true, TabControl_Deselecting cancels every tab change. IsBusy exposes it to callers.
    /// </summary>
    private bool isBusy;

    /// <summary>
    /// Owns the tooltip component created in InitializeComponent and is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TabPage connectionTabPage;
    private TabPage exportTabPage;
    /// <summary>
    /// Page order in this control matters. Index 0 is the connection page, which is forced whenever
    /// there is no session. Index 2 is messagesTabPage, used by OpenTab and ShowBlockView, and
    /// index 3 is blocksTabPage, used by ShowBlock.
    /// </summary>
    private ClosableTabControl tabControl;
    private TabPage messagesTabPage;
    private TabPage blocksTabPage;
    private Panel blockViewerPanel;
    private TabPage tableTabPage;
    private Panel tablePanelHost;
    private TabPage receiptsTabPage;
    private Panel progressPanel;
    private ProgressBar progressBar;
    private ToolTip toolTip;
    private TabPage resultsTabPage;
    private TabPage results2TabPage;
    private ResultsTab2 resultsTab2;
    private ResultsTab resultsTab;
    private ReceiptBrowser receiptBrowser;
    private ExportSettingsPanel exportSettingsPanel;
    private GroupBox connectionGroupBox;
    private Panel connectionSetupPanel;
    private Panel connectionOptionsPanel;
    private Panel filePanel;
    private Button browseFileButton;
    private TextBox filePathTextBox;
    private Label filePathLabel;
    private Panel serialPanel;
    private TextBox serialPortTextBox;
    private Label serialPortLabel;
    private Panel connectionTypePanel;
    private Label connectionTypeLabel;
    private RadioButton serialRadioButton;
    private RadioButton fileRadioButton;
    private Panel connectButtonPanel;
    private Button connectButton;
    private GroupBox deviceInfoGroupBox;
    private ReadOnlyTextBox addressTextBox;
    private Label addressLabel;
    private ReadOnlyTextBox connectionTypeTextBox;
    private Label connectionTypeCaptionLabel;
    private Label nameLabel;
    private ReadOnlyTextBox offsetTextBox;
    private ReadOnlyTextBox titleTextBox;
    private Label offsetLabel;
    private Label titleLabel;
    private ReadOnlyTextBox nameTextBox;
    private MessageViewer messageViewer;
    private BlockViewer blockViewer;
    private TablePanel tablePanel;
    private Panel bottomPanel;
    private FlowLayoutPanel settingsButtonsPanel;
    private Button saveSettingsButton;
    private Button loadSettingsButton;
    private RadioButton remoteClientRadioButton;
    private TabPage pagedResultsTabPage;
    private PagedResultsForm pagedResults;
    private TabPage reportViewerTabPage;
    private ReportViewerForm reportViewer;
    private TabPage reportSearchTabPage;
    private TabPage addressListTabPage;
    private AddressListControl addressList;
    private ReportSearchForm reportSearch;
    private Panel remoteClientPanel;
    private TextBox remoteServerTextBox;
    private Label remoteServerLabel;
    private RadioButton providerRadioButton;
    private Panel providerPanel;
    private TextBox providerAddressTextBox;
    private Label providerAddressLabel;
    private GroupBox credentialsGroupBox;
    private Label userNameLabel;
    private TextBox passwordTextBox;
    private TextBox userNameTextBox;
    private Label passwordLabel;
    private Button pickProviderButton;
    private Panel networkPanel;
    private TextBox networkPortTextBox;
    private Label networkPortLabel;
    private TextBox networkHostTextBox;
    private Label networkHostLabel;
    private RadioButton networkRadioButton;
    private Button aboutButton;
    private Button convertFileButton;

    /// <summary>
    /// Creates a new instance of the <see cref="MainForm"/> class.
    /// </summary>
    public MainForm()
    {
        // Must run first, because the icon load and InitializeCommon both write to controls
        // created here.
        InitializeComponent();
        this.Icon = ResourceLoader.Load<Icon>(StringTable.Get(-1236747756), StringTable.Get(-1236747774), StringTable.Get(-1236747726), Converter.Convert);
        // Prefills the connection fields from configuration and clears any client state before the
        // form is shown.
        this.InitializeCommon();
    }
    /// <summary>
    /// Gets the selected connectiontype.
    /// </summary>
    /// <returns>The connectiontype.</returns>
    private ReportKind GetSelectedKind()
    {
        // The radio buttons are tested in a fixed order and the first checked one wins. If none is
        // checked yet, as before MainForm_Shown runs, Serial is returned.
        ReportKind mode = ReportKind.Serial;
        if (this.serialRadioButton.Checked)
        {
            mode = ReportKind.Serial;
        }
        else if (this.fileRadioButton.Checked)
        {
            mode = ReportKind.File;
        }
        else if (this.remoteClientRadioButton.Checked)
        {
            mode = ReportKind.RemoteClient;
        }
        else if (this.providerRadioButton.Checked)
        {
            mode = ReportKind.RemoteProvider;
        }
        else if (this.networkRadioButton.Checked)
        {
            mode = ReportKind.Network;
        }

        return mode;
    }
    /// <summary>
    /// Gets the serial port or, for other connection types, the selected file.
    /// </summary>
    /// <returns>The port or file name.</returns>
    private String GetPortName()
    {
        // Every kind other than Serial returns the file path text. Remote, provider and network
        // ClientStates therefore carry the file path as their port name, and OpenConnection reads
        // their own text boxes instead.
        if (!this.serialRadioButton.Checked)
        {
            return this.filePathTextBox.Text;
        }

        return this.serialPortTextBox.Text;
    }
    public ChduMessageReader ActiveConnection()
    {
        // Returns whatever reader AppState holds, which is null while nothing is connected.
        return AppState.GetAuthSession();
    }

    private void SetActiveConnection(ChduMessageReader connection)
    {
        AppState.SetAuthSession(connection);
    }
    internal ClientState ActiveSettings()
    {
        return AppState.GetClientState();
    }

    /// <summary>
    /// Only stores the state. Unlike the two-argument overload it neither confirms nor opens
    /// anything, so callers use it with null to clear the state.
    /// </summary>
    internal void ConnectWith(ClientState connection)
    {
        AppState.SetClientState(connection);
    }

    public bool IsBusy()
    {
        return this.isBusy;
    }

    /// <summary>
    /// Credentials are only offered for the remote provider kind; for any other kind this and
    /// GetPassword return null.
    /// </summary>
    public String GetUserName()
    {
        if (this.providerRadioButton.Checked)
        {
            return this.userNameTextBox.Text;
        }

        return null;
    }

    public String GetPassword()
    {
        if (this.providerRadioButton.Checked)
        {
            return this.passwordTextBox.Text;
        }

        return null;
    }
    /// <summary>
    /// Initializes common components.
    /// </summary>
    private void InitializeCommon()
    {
        this.isBusy = false;
        // Resets AppState's lock and clears the client state, so no connection from an earlier
        // form survives into this one.
        AppState.Unlock();
        this.isBusy = false;
        this.ConnectWith(null);

        this.connectionAddress = String.Empty;

        // A missing application setting yields null, and a TextBox shows null Text as empty, so
        // absent keys just leave the field blank.
        this.providerAddressTextBox.Text = ConfigurationManager.AppSettings[StringTable.Get(-1236792425)];
        this.userNameTextBox.Text = ConfigurationManager.AppSettings[StringTable.Get(-1236792448)];
        this.passwordTextBox.Text = ConfigurationManager.AppSettings[StringTable.Get(-1236792410)];
        this.remoteServerTextBox.Text = ConfigurationManager.AppSettings[StringTable.Get(-1236792500)];
        this.serialPortTextBox.Text = ConfigurationManager.AppSettings[StringTable.Get(-1236792457)];
        this.filePathTextBox.Text = ConfigurationManager.AppSettings[StringTable.Get(-1236792475)];
        // Appends a separator and the program version to the caption set in InitializeComponent.
        this.Text = this.Text + StringTable.Get(-1236792561) + VersionInfo.GetVersion();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Command-line files are only opened when no session exists yet. Every argument ending
        // with the looked-up suffix switches the UI to file mode and connects with it. If several
        // arguments match, ConnectWith runs for each of them in turn.
        if (!AppState.HasActiveSession())
        {
            foreach (String parameter in Environment.GetCommandLineArgs())
            {
                if (parameter.EndsWith(StringTable.Get(-1236792514)))
                {
                    this.serialRadioButton.Checked = false;
                    this.fileRadioButton.Checked = true;
                    this.filePanel.BringToFront();
                    this.filePathTextBox.Text = parameter;
                    this.ConnectWith(new ClientState(ReportKind.File, parameter), true);
                }
            }
        }

        // The handlers are attached only after the command-line step, so the Checked changes made
        // there do not raise ConnectionType_CheckedChanged. Its file branch would otherwise open a
        // file dialog during start-up.
        this.serialRadioButton.CheckedChanged += this.ConnectionType_CheckedChanged;
        this.fileRadioButton.CheckedChanged += this.ConnectionType_CheckedChanged;
        this.remoteClientRadioButton.CheckedChanged += this.ConnectionType_CheckedChanged;
        this.providerRadioButton.CheckedChanged += this.ConnectionType_CheckedChanged;
        this.networkRadioButton.CheckedChanged += this.ConnectionType_CheckedChanged;

        {
            {
                String configuration;
                // The default settings file path is formatted from the executable's directory.
                // SaveSettingsButton_Click writes the same path when the first choice is made, and
                // it is loaded here only if it exists.
                FileInfo path = new FileInfo(Application.ExecutablePath);

                configuration = String.Format(StringTable.Get(-1236792526), path.Directory);

                if (File.Exists(configuration))
                {
                    AppState.LoadSettingsFile(configuration);
                }
            }
        }
    }

    private void ShowConnectionInfo(MessageRecord connection)
    {
        // With null every device info field and the address label are cleared. With a record, each
        // field is filled and the address caption and type text are picked per connection kind. A
        // kind outside the five cases leaves the caption and type text unchanged.
        if (connection != null)
        {
            this.nameTextBox.Text = connection.GetName();
            this.titleTextBox.Text = connection.GetTitle();
            this.offsetTextBox.Text = String.Format(StringTable.Get(-1236732515), connection.GetOffset());

            switch (connection.GetKind())
            {
                case ReportKind.Serial:
                    this.addressLabel.Text = StringTable.Get(-1236731196);
                    this.connectionTypeTextBox.Text = StringTable.Get(-1236731227);
                    break;
                case ReportKind.File:
                    this.addressLabel.Text = StringTable.Get(-1236792108);
                    this.connectionTypeTextBox.Text = StringTable.Get(-1236731321);
                    break;
                case ReportKind.RemoteClient:
                    this.addressLabel.Text = StringTable.Get(-1236792125);
                    this.connectionTypeTextBox.Text = StringTable.Get(-1236792080);
                    break;
                case ReportKind.RemoteProvider:
                    this.addressLabel.Text = StringTable.Get(-1236792096);
                    this.connectionTypeTextBox.Text = StringTable.Get(-1236792176);
                    break;
                case ReportKind.Network:
                    this.addressLabel.Text = StringTable.Get(-1236792185);
                    this.connectionTypeTextBox.Text = StringTable.Get(-1236792140);
                    break;
            }

            // The note carried by the record is the connectionAddress that ConnectWith passes in.
            this.addressTextBox.Text = connection.GetNote();
            return;
        }

        this.nameTextBox.Text = String.Empty;
        this.titleTextBox.Text = String.Empty;
        this.offsetTextBox.Text = String.Empty;
        this.connectionTypeTextBox.Text = String.Empty;
        this.addressLabel.Text = String.Empty;
        this.addressTextBox.Text = String.Empty;
    }

    internal void ConnectWith(ClientState connection, bool showInfo)
    {
        // The state must be stored before Confirm, because Confirm is called on the value read
        // back from AppState. If Confirm returns false the method stops before any connection
        // attempt.
        AppState.SetClientState(connection);
        if (!AppState.GetClientState().Confirm(this))
        {
            return;
        }

        // The current reader is passed by reference. If it is already non-null, OpenConnection
        // only calls Connect on it again instead of building a new one.
        ChduMessageReader drv = this.ActiveConnection();

        ClientState portconnection = this.ActiveSettings();

        this.OpenConnection(ref drv, ref portconnection, false);

        // On failure OpenConnection sets the reader to null, so this also clears the stored
        // reader.
        this.SetActiveConnection(drv);

        // The single & evaluates both sides. Both are side-effect free, so the result is the same
        // as &&. The UI switches to the device info view only when a session now exists and the
        // caller asked for it.
        if (AppState.HasActiveSession() & showInfo)
        {
            // Here the kind comes from the radio buttons in a different order than in
            // GetSelectedKind. With exactly one button checked, both orders give the same kind.
            this.ShowConnectionInfo(new MessageRecord(
                this.ActiveConnection().GetDeviceName(),
                this.ActiveConnection().GetDeviceTitle(),
                this.ActiveConnection().GetBaseOffset(),
                this.serialRadioButton.Checked ? ReportKind.Serial :
                this.remoteClientRadioButton.Checked ? ReportKind.RemoteClient :
                this.fileRadioButton.Checked ? ReportKind.File :
                this.providerRadioButton.Checked ? ReportKind.RemoteProvider :
                ReportKind.Network,
                this.connectionAddress));
            this.connectionSetupPanel.Visible = false;
            this.deviceInfoGroupBox.Visible = true;
            this.connectButton.Text = StringTable.Get(-1236792150);
            this.settingsButtonsPanel.Enabled = true;
        }
    }

    internal void ConnectAsync(ClientState connection)
    {
        // Uses silent mode, so failures raise no message box. It also leaves AppState's client
        // state and the connection tab untouched.
        ChduMessageReader thisdrv = this.ActiveConnection();

        this.OpenConnection(ref thisdrv, ref connection, true);

        this.SetActiveConnection(thisdrv);
    }

    private void Disconnect()
    {
        // The reader is disconnected first, then the UI is cleared, then the reader and the client
        // state are removed from AppState. Finally the setup panel comes back and the settings
        // buttons are disabled again.
        if (this.ActiveConnection() != null)
        {
            this.ActiveConnection().Disconnect();
        }

        this.ShowConnectionInfo(null);

        this.connectButton.Text = StringTable.Get(-1236731380);

        this.SetActiveConnection(null);
        AppState.SetClientState(null);

        this.connectionSetupPanel.Visible = true;
        this.deviceInfoGroupBox.Visible = false;
        this.settingsButtonsPanel.Enabled = false;
    }

    internal void ResetConnection()
    {
        // Acts only on a reader that reports itself connected. The client state is cleared before
        // the reader is disconnected. The connection tab's panels and button text are not changed
        // here.
        if (this.ActiveConnection() != null && this.ActiveConnection().IsConnected())
        {
            this.ConnectWith(null);
            this.ActiveConnection().Disconnect();
            this.SetActiveConnection(null);
            this.connectionAddress = String.Empty;
        }
    }

    internal void OpenConnection(ref ChduMessageReader connection, ref ClientState portconnection, bool silent)
    {
        // A reader is built only when the caller passes null; otherwise the existing one is
        // reconnected. Validation failures throw ordinary exceptions, so they take the same catch
        // path as connect errors.
        try
        {
            if (connection == null)
            {
                // The port stays null for the remote client, provider and network kinds. Because
                // of that, the final address branch only ever applies to serial and file ports.
                IBrameLinPort port = null;
                if (portconnection.GetKind() == ReportKind.RemoteClient)
                {
                    if (String.IsNullOrEmpty(this.remoteServerTextBox.Text))
                    {
                        throw new Exception(StringTable.Get(-1236792233));
                    }

                    connection = new BramelinRemoteClient(this.remoteServerTextBox.Text);
                }
                else if (portconnection.GetKind() == ReportKind.RemoteProvider)
                {
                    // Address, user name and password are checked in that order, so the first
                    // empty field decides which error text the user sees.
                    if (String.IsNullOrEmpty(this.providerAddressTextBox.Text))
                    {
                        throw new Exception(StringTable.Get(-1236792206));
                    }

                    if (String.IsNullOrEmpty(this.userNameTextBox.Text))
                    {
                        throw new Exception(StringTable.Get(-1236792310));
                    }

                    if (String.IsNullOrEmpty(this.passwordTextBox.Text))
                    {
                        throw new Exception(StringTable.Get(-1236791851));
                    }

                    connection = new RemoteChduProvider(this.providerAddressTextBox.Text, this.userNameTextBox.Text, this.passwordTextBox.Text);
                }
                else if (portconnection.GetKind() == ReportKind.Network)
                {
                    System.Net.IPAddress ipAddress;
                    // The host must parse as an IP address literal, so a host name fails here. The
                    // port text must parse as an int.
                    if (!System.Net.IPAddress.TryParse(this.networkHostTextBox.Text, out ipAddress))
                    {
                        throw new Exception(StringTable.Get(-1236791907));
                    }

                    int portNumber;
                    if (!int.TryParse(this.networkPortTextBox.Text, out portNumber))
                    {
                        throw new Exception(StringTable.Get(-1236791877));
                    }

                    // The network port gets the host text and the port number text as its
                    // PortName. It is then wrapped in the same ChduDriver and ChduDeviceDriver
                    // chain as serial and file ports.
                    TcpSerialPort networkPort = new TcpSerialPort();
                    networkPort.SetHost(this.networkHostTextBox.Text);
                    networkPort.PortName = this.networkPortTextBox.Text;

                    connection = new ChduDeviceDriver(new ChduDriver(networkPort, null));
                }
                else
                {
                    if (portconnection.GetKind() == ReportKind.Serial)
                    {
                        // A port name that begins with the looked-up prefix selects the native
                        // serial port class. Substring(1) then drops exactly one character. For
                        // example, a one-character prefix followed by "COM3" ends up as PortName
                        // "COM3".
                        if (portconnection.GetPortName().StartsWith(StringTable.Get(-1236791971))) {
                            port = new BrameLinSerialNativePort();
                        }
                        else
                        {
                            port = new BrameLinSerialPort();
                        }
                        // An empty port name leaves the port object's own default PortName in
                        // place.
                        if (!String.IsNullOrEmpty(portconnection.GetPortName()))
                        {
                            if (portconnection.GetPortName().StartsWith(StringTable.Get(-1236791971)))
                            {
                                port.PortName = portconnection.GetPortName().Substring(1);
                            }
                            else
                            {
                                port.PortName = portconnection.GetPortName();
                            }
                        }
                    }
                    else
                    {
                        if (portconnection == null)
                        {
                            portconnection = this.CreateClientState();
                        }

                        // For the file kind the ClientState's port name, which GetPortName filled
                        // from the file path box, becomes the file port's PortName.
                        port = new FileSerialPort()
                        {
                            PortName = portconnection.GetPortName()
                        };
                    }

                    connection = new ChduDeviceDriver(new ChduDriver(port, null));
                }
                // Connect runs before the address is recorded, so connectionAddress is only set
                // when the connection succeeds.
                connection.Connect();

                // The address shown comes from a different place per kind. For the remote client
                // it is the client's IP, for the provider its base address, for network the host
                // text, a separator and the port text, and for serial or file the port name.
                if (connection is BramelinRemoteClient)
                {
                    this.connectionAddress = ((BramelinRemoteClient)connection).GetIpAddress();
                }
                else if (connection is RemoteChduProvider)
                {
                    this.connectionAddress = ((RemoteChduProvider)connection).GetBaseAddress();
                }
                else if (portconnection.GetKind() == ReportKind.Network)
                {
                    this.connectionAddress = this.networkHostTextBox.Text + StringTable.Get(-1236759238) + this.networkPortTextBox.Text;
                }
                else if (port != null)
                {
                    this.connectionAddress = port.PortName;
                }
            }
            else
            {
                connection.Connect();
            }
        }
        catch (Exception exception)
        {
            // Both ref arguments are set to null, so the caller sees that no reader and no usable
            // state came out of the attempt. With silent set, the error is dropped without a
            // message box.
            connection = null;
            portconnection = null;
            this.connectionAddress = String.Empty;
            if (!silent)
            {
                MessageBox.Show(this,
                    StringTable.Get(-1236791979) + Environment.NewLine +
                    exception.Message,
                    StringTable.Get(-1236759040),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
            }
        }
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
        // This runs after OnLoad has attached the radio handlers. Checking serial here therefore
        // raises ConnectionType_CheckedChanged, which shows the serial panel. It is skipped when a
        // command-line file has already connected.
        if (!AppState.HasActiveSession())
        {
            this.ShowConnectionInfo(null);
            this.serialRadioButton.Checked = true;
        }
    }

    private ClientState CreateClientState()
    {
        return new ClientState(this.GetSelectedKind(), this.GetPortName());
    }

    private void ConnectButton_Click(object sender, EventArgs e)
    {
        // The same button toggles between connecting and disconnecting, depending on whether
        // AppState holds a session.
        if (!AppState.HasActiveSession())
        {
            this.ConnectWith(this.CreateClientState(), true);
        }
        else
        {
            this.Disconnect();
        }
    }

    private void ConnectionType_CheckedChanged(object sender, EventArgs e)
    {
        // Both the button being unchecked and the one being checked raise this event. Each call
        // shows only the panel of whichever button is checked at that moment.
        if (this.serialRadioButton.Checked)
        {
            this.serialPanel.Visible = true;
            this.filePanel.Visible = false;
            this.remoteClientPanel.Visible = false;
            this.providerPanel.Visible = false;
            this.networkPanel.Visible = false;
        }
        else if (this.remoteClientRadioButton.Checked)
        {
            this.serialPanel.Visible = false;
            this.filePanel.Visible = false;
            this.remoteClientPanel.Visible = true;
            this.providerPanel.Visible = false;
            this.networkPanel.Visible = false;
        }
        else if (this.providerRadioButton.Checked)
        {
            this.serialPanel.Visible = false;
            this.filePanel.Visible = false;
            this.remoteClientPanel.Visible = false;
            this.providerPanel.Visible = true;
            this.networkPanel.Visible = true;
        }
        else if (this.networkRadioButton.Checked)
        {
            this.serialPanel.Visible = false;
            this.filePanel.Visible = false;
            this.remoteClientPanel.Visible = false;
            this.providerPanel.Visible = false;
            this.networkPanel.Visible = true;
        }
        else if (!AppState.HasActiveSession())
        {
            this.serialPanel.Visible = false;
            this.filePanel.Visible = true;
            this.remoteClientPanel.Visible = false;
            this.providerPanel.Visible = false;
            this.networkPanel.Visible = false;

            // The file branch acts only while no session exists. The dialog opens only when the
            // file button itself raised the event and is checked. Pressing OK in the dialog
            // connects at once.
            if (this.fileRadioButton.Checked && sender == this.fileRadioButton && this.SelectFile())
            {
                this.ConnectWith(this.CreateClientState(), true);
            }
        }
    }

    private void BrowseFileButton_Click(object sender, EventArgs e)
    {
        this.SelectFile();
    }

    private bool SelectFile()
    {
        // Returns true whenever the user presses OK. The path box is updated only when the chosen
        // file exists, so otherwise the caller connects with the path that was there before.
        OpenFileDialog openFileDialog1 = new OpenFileDialog();

        try
        {
            openFileDialog1.Title = StringTable.Get(-1236791941);
            openFileDialog1.Filter = StringTable.Get(-1236740231);
            openFileDialog1.Multiselect = false;

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                if (!String.IsNullOrEmpty(openFileDialog1.FileName))
                {
                    if (File.Exists(openFileDialog1.FileName))
                    {
                        this.filePathTextBox.Text = openFileDialog1.FileName;
                    }
                }

                return true;
            }
        }
        finally
        {
            openFileDialog1.Dispose();
        }

        return false;
    }

    internal void OpenTab(long vin)
    {
        // Index 2 is messagesTabPage in the tab order set in InitializeComponent.
        this.tabControl.SelectedIndex = 2;

        this.ShowMessageBlock(vin);
    }

    private void ShowMessageBlock(long vin)
    {
        this.messageViewer.ShowBlock(vin);
    }

    internal void ShowStatus(IWin32Window form, ExportItem result)
    {
        // Without an owner window the message box is parented to this form.
        if (form == null)
        {
            form = this;
        }

        // One of three boxes is shown. A null or failed result gives an error with the destination
        // path, a nonzero error code gives an error with the state's message, and an OK state
        // gives a summary. A zero code with OK false shows nothing.
        if (result == null || result.GetSource() == ExportOutcome.Failed)
        {
            MessageBox.Show(form,
                StringTable.Get(-1236792014) + Environment.NewLine +
                result?.GetDestinationPath(),
                String.Format(StringTable.Get(-1236791589), result?.GetIndex()),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
        }
        else if (result.GetState().ErrorCode != 0)
        {
            MessageBox.Show(form,
                result.GetState().Message,
                String.Format(StringTable.Get(-1236791589), result.GetState().ErrorCode),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
        }
        else if (result.GetState().OK)
        {
            // A count of -1 means that count is left out. For example, MessageCount 12, BlockCount
            // -1 and a blank message show only the formatted message count.
            MessageBox.Show(form,
(result.GetState().MessageCount > -1 ? String.Format(StringTable.Get(-1236791607), result.GetState().MessageCount) : String.Empty) +
(result.GetState().BlockCount > -1 ? String.Format(StringTable.Get(-1236791678), result.GetState().BlockCount) : String.Empty) +
(!String.IsNullOrWhiteSpace(result.GetState().Message) ? StringTable.Get(-1236748691) + result.GetState().Message : String.Empty),
                StringTable.Get(-1236791685),
                MessageBoxButtons.OK,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1);
        }
    }

    internal void ShowError(ReceiptContext result)
    {
        // A null or failed context reports the label and index. A context with no owner gets a
        // separate error. In every other case nothing is shown.
        if (result == null || result.GetSource() == ExportOutcome.Failed)
        {
            MessageBox.Show(this,
                StringTable.Get(-1236792014) + Environment.NewLine +
                result?.GetLabel(),
                String.Format(StringTable.Get(-1236791589), result?.GetIndex()),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
        }
        else if (result.GetOwner() == null)
        {
            MessageBox.Show(this,
                StringTable.Get(-1236791754),
                StringTable.Get(-1236759040),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1);
        }
    }
    private void SetWaitCursor(bool value)
    {
        this.Cursor = value ? Cursors.WaitCursor : Cursors.Default;
    }

    private void TabControl_Deselecting(object sender, TabControlCancelEventArgs e)
    {
        // Without a session every tab change is cancelled. If the tab being left is not the
        // connection tab, selection is pushed back to index 0. A busy form also cancels the
        // change.
        if (!AppState.HasActiveSession())
        {
            e.Cancel = true;
            if (e.TabPageIndex != 0)
            {
                this.tabControl.SelectedIndex = 0;
            }
        }

        if (this.IsBusy())
        {
            e.Cancel = true;
        }
    }

    public void ShowBlockView(long vin)
    {
        this.tabControl.SelectedIndex = 2;
        this.messageViewer.ShowBlockDetails(vin);
    }

    public void ShowBlock(long memoryPosition)
    {
        // AppState is locked while the block view moves and the blocks tab (index 3) is selected,
        // then unlocked.
        AppState.Lock();

        this.blockViewer.ShowBlockAt(memoryPosition);
        this.tabControl.SelectedIndex = 3;

        AppState.Unlock();
    }

    public void ShowBlockIndex(long address)
    {
        // The dialog is modal, and it is disposed in finally even if ShowDialog throws.
        BlockIndexDialog form = new BlockIndexDialog(address);

        try
        {
            form.ShowDialog(this);
        }
        finally
        {
            form.Dispose();
        }
    }

    private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        LinkLabel linkLabel = sender as LinkLabel;

        // Navigation happens only if the view state allows it. The looked-up text is removed from
        // the label, the rest is split on '-', and the first part is parsed. For example,
        // "1234-5678" gives the tokens "1234" and "5678", and 1234 is opened.
        if (linkLabel != null && AppState.GetViewState().CanNavigate(this))
        {
            String[] tokens = linkLabel.Text.Replace(StringTable.Get(-1236749777), String.Empty).Split('-');

            long vin;

            if (tokens.Length > 0 && long.TryParse(tokens[0], out vin))
            {
                this.ShowBlockIndex(vin);
            }
        }
    }

    internal void ShowMessagesTab(long address)
    {
        // Any exception is ignored, so a failed navigation leaves the current tab selected and
        // raises no error.
        try
        {
            AppState.Lock();

            this.ShowMessageBlock(address);
            this.tabControl.SelectedTab = this.messagesTabPage;

            AppState.Unlock();
        }
        catch (Exception)
        { // Do nothing
        }
    }

    internal void ShowBlocksTab(long memoryPosition)
    {
        try
        {
            AppState.Lock();

            this.blockViewer.ShowBlockAt(memoryPosition);
            this.tabControl.SelectedTab = this.blocksTabPage;

            AppState.Unlock();
        }
        catch (Exception)
        { // Do nothing
        }
    }

    internal void ShowTableTab(long vin)
    {
        try
        {
            AppState.Lock();

            this.tablePanel.ShowEntry(vin);
            this.tabControl.SelectedTab = this.tableTabPage;

            AppState.Unlock();
        }
        catch (Exception)
        { // Do nothing
        }
    }

    public object GetSettings()
    {
        // Version is set to the settings file name from AppState.
        ApplicationSettingsSer settings = new ApplicationSettingsSer();

        settings.Version = AppState.GetSettingsFileName();

        TabSettingsSer tabSettings;
        IList<TabSettingSer> tabs = new List<TabSettingSer>();

        // Only direct children of each tab page are visited. A control nested inside a panel, such
        // as blockViewer inside blockViewerPanel, is not a direct child of its page and
        // contributes nothing. Only controls whose settings come back as TabSettingSer are kept.
        foreach (TabPage page in this.tabControl.TabPages)
        {
            foreach (Control control in page.Controls)
            {
                ConfigurableBase controlSettings = control as ConfigurableBase;

                if (controlSettings != null)
                {
                    TabSettingSer tabSetting = controlSettings.GetSettings() as TabSettingSer;

                    if (tabSetting != null)
                    {
                        tabs.Add(tabSetting);
                    }
                }
            }
        }

        // With no tab entries, Windows is set to null so nothing is written for it. Otherwise an
        // existing Windows object is reused or a new one is created.
        if (tabs.Count > 0)
        {
            tabSettings = settings.Windows;

            if (tabSettings == null)
            {
                tabSettings = new TabSettingsSer();
                settings.Windows = tabSettings;
            }

            tabSettings.Window = tabs.ToArray();
        }
        else
        {
            settings.Windows = null;
        }

        // The renderer preferences are saved alongside the tab settings.
        settings.Renderer = AppState.GetPreferences().GetSettings() as TextRenderingSettingsSer;

        return settings;
    }

    public void ApplySettings(object settings)
    {
        // Any object that is not ApplicationSettingsSer is ignored.
        var applicationSettings = settings as ApplicationSettingsSer;

        if (applicationSettings != null)
        {
            foreach (TabPage page in this.tabControl.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    // A binder is made per control so that Matches can compare each saved entry
                    // with that control. Only direct children that are BaseSettingsPanel take
                    // part, and the first matching saved entry is applied. A null Windows or
                    // Window list means no tab receives anything.
                    var binder = new TabSettingsBinder();
                    binder.Panel = control as BaseSettingsPanel;

                    if (binder.Panel != null)
                    {
                        ConfigurableBase controlSettings = binder.Panel;

                        if (controlSettings != null)
                        {
                            TabSettingSer tabSetting = applicationSettings.Windows == null || applicationSettings.Windows.Window == null ? null : applicationSettings.Windows.Window.FirstOrDefault(binder.Matches);

                            if (tabSetting != null)
                            {
                                controlSettings.ApplySettings(tabSetting);
                            }
                        }
                    }
                }
            }

            // Renderer settings are applied even when no tab entry matched.
            AppState.GetPreferences().ApplySettings(applicationSettings.Renderer);
        }
    }

    private void BlockViewer_Load(object sender, EventArgs e)
    {

    }

    private void SaveSettingsButton_Click(object sender, EventArgs e)
    {
        ExportChoiceDialog settingsForm = new ExportChoiceDialog();

        try
        {
            // Choice 0 writes the default file next to the executable, the same path OnLoad reads.
            // Any other choice asks for a path. FilterIndex is one-based, so 2 preselects the
            // second filter entry.
            if (settingsForm.ShowDialog(this) == DialogResult.OK)
            {
                if (settingsForm.GetChoice() == 0)
                {
                    FileInfo path = new FileInfo(Application.ExecutablePath);

                    AppState.SaveSettingsFile(String.Format(StringTable.Get(-1236792526), path.Directory));
                }
                else
                {
                    using (var fileDialog = new SaveFileDialog())
                    {
                        fileDialog.Filter = StringTable.Get(-1236791307);
                        fileDialog.FilterIndex = 2;
                        fileDialog.RestoreDirectory = true;

                        if (fileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            AppState.SaveSettingsFile(fileDialog.FileName);
                        }
                    }
                }
            }
        }
        finally
        {
            settingsForm.Dispose();
        }
    }

    private void LoadSettingsButton_Click(object sender, EventArgs e)
    {
        var fileDialog = new OpenFileDialog();

        try
        {
            fileDialog.Title = StringTable.Get(-1236791941);
            fileDialog.Filter = StringTable.Get(-1236791307);
            fileDialog.Multiselect = false;
            // The dialog result is not checked. Cancelling leaves FileName empty, and that skips
            // the load.
            fileDialog.ShowDialog(this);
            if (!String.IsNullOrEmpty(fileDialog.FileName))
            {
                if (File.Exists(fileDialog.FileName))
                {
                    AppState.LoadSettingsFile(fileDialog.FileName);
                }
            }
        }
        finally
        {
            fileDialog.Dispose();
        }
    }

    private void AboutButton_Click(object sender, EventArgs e)
    {
        AboutDialog form = new AboutDialog();

        try
        {
            form.ShowDialog(this);
        }
        finally
        {
            form.Dispose();
        }
    }
    private void PickProviderButton_Click(object sender, EventArgs e)
    {
        // PickItem fills the Item field through its out parameter. The resolver delegate is bound
        // to that same object, so it sees the picked item.
        ConnectionPickResult pickResult = new ConnectionPickResult();

        if (ReceiptPickerForm.PickItem(this, out pickResult.Item) == DialogResult.OK && pickResult.Item != null)
        {
            ValueResolver connection = new ValueResolver(pickResult.ResolveValue);

            // Without a configured address template, the address is built from two looked-up
            // strings around the item's title. Otherwise the template is expanded through
            // Converter with the resolver. The user name and password templates are always
            // expanded.
            if (String.IsNullOrEmpty(ConfigurationManager.AppSettings[StringTable.Get(-1236791428)]))
            {
                this.providerAddressTextBox.Text = StringTable.Get(-1236791451) + pickResult.Item.Title() + StringTable.Get(-1236791529);
            }
            else
            {
                this.providerAddressTextBox.Text = Converter.Convert(ConfigurationManager.AppSettings[StringTable.Get(-1236791428)], connection);
            }

            this.userNameTextBox.Text = Converter.Convert(ConfigurationManager.AppSettings[StringTable.Get(-1236791489)], connection);
            this.passwordTextBox.Text = Converter.Convert(ConfigurationManager.AppSettings[StringTable.Get(-1236791519)], connection);
        }
    }

    private void ConvertFileButton_Click(object sender, EventArgs e)
    {
        FilePathDialog c = new FilePathDialog();
        try
        {
            // The message and the path update happen only when the dialog returns OK and the
            // conversion reports success. Putting the output path in the file box makes the next
            // file connection use the converted file.
            if (c.ShowDialog(this) == DialogResult.OK && ChduExportExtensions.ConvertSourceToBramelinFile(this, c.GetInputPath(), c.GetOutputPath()))
            {
                MessageBox.Show(this,
                                StringTable.Get(-1236766525),
                                StringTable.Get(-1236766586),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                this.filePathTextBox.Text = c.GetOutputPath();
            }
        }
        finally
        {
            c.Dispose();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Only the components container is disposed here. Child controls are disposed by the base
        // Form.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control, lays them out and wires the event handlers. Layout is suspended while
    /// this runs and resumed at the end. All five option panels fill the same area, so only their
    /// Visible flags decide which one the user sees. The order in which pages are added fixes the
    /// tab indexes used elsewhere.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.toolTip = new ToolTip(this.components);
        this.pickProviderButton = new Button();
        this.tabControl = new ClosableTabControl();
        this.connectionTabPage = new TabPage();
        this.connectionGroupBox = new GroupBox();
        this.connectionSetupPanel = new Panel();
        this.connectionOptionsPanel = new Panel();
        this.filePanel = new Panel();
        this.browseFileButton = new Button();
        this.filePathTextBox = new TextBox();
        this.filePathLabel = new Label();
        this.providerPanel = new Panel();
        this.credentialsGroupBox = new GroupBox();
        this.userNameLabel = new Label();
        this.passwordTextBox = new TextBox();
        this.userNameTextBox = new TextBox();
        this.passwordLabel = new Label();
        this.providerAddressTextBox = new TextBox();
        this.providerAddressLabel = new Label();
        this.networkPanel = new Panel();
        this.networkPortTextBox = new TextBox();
        this.networkPortLabel = new Label();
        this.networkHostTextBox = new TextBox();
        this.networkHostLabel = new Label();
        this.serialPanel = new Panel();
        this.serialPortTextBox = new TextBox();
        this.serialPortLabel = new Label();
        this.remoteClientPanel = new Panel();
        this.remoteServerTextBox = new TextBox();
        this.remoteServerLabel = new Label();
        this.connectionTypePanel = new Panel();
        this.networkRadioButton = new RadioButton();
        this.providerRadioButton = new RadioButton();
        this.remoteClientRadioButton = new RadioButton();
        this.connectionTypeLabel = new Label();
        this.serialRadioButton = new RadioButton();
        this.fileRadioButton = new RadioButton();
        this.deviceInfoGroupBox = new GroupBox();
        this.addressTextBox = new ReadOnlyTextBox();
        this.addressLabel = new Label();
        this.connectionTypeTextBox = new ReadOnlyTextBox();
        this.connectionTypeCaptionLabel = new Label();
        this.nameLabel = new Label();
        this.offsetTextBox = new ReadOnlyTextBox();
        this.titleTextBox = new ReadOnlyTextBox();
        this.offsetLabel = new Label();
        this.titleLabel = new Label();
        this.nameTextBox = new ReadOnlyTextBox();
        this.bottomPanel = new Panel();
        this.settingsButtonsPanel = new FlowLayoutPanel();
        this.saveSettingsButton = new Button();
        this.loadSettingsButton = new Button();
        this.connectButtonPanel = new Panel();
        this.connectButton = new Button();
        this.aboutButton = new Button();
        this.exportTabPage = new TabPage();
        this.exportSettingsPanel = new ExportSettingsPanel();
        this.messagesTabPage = new TabPage();
        this.messageViewer = new MessageViewer();
        this.blocksTabPage = new TabPage();
        this.blockViewerPanel = new Panel();
        this.blockViewer = new BlockViewer();
        this.tableTabPage = new TabPage();
        this.tablePanelHost = new Panel();
        this.tablePanel = new TablePanel();
        this.resultsTabPage = new TabPage();
        this.resultsTab = new ResultsTab();
        this.reportViewerTabPage = new TabPage();
        this.reportViewer = new ReportViewerForm();
        this.reportSearchTabPage = new TabPage();
        this.reportSearch = new ReportSearchForm();
        this.results2TabPage = new TabPage();
        this.resultsTab2 = new ResultsTab2();
        this.addressListTabPage = new TabPage();
        this.addressList = new AddressListControl();
        this.receiptsTabPage = new TabPage();
        this.receiptBrowser = new ReceiptBrowser();
        this.progressPanel = new Panel();
        this.progressBar = new ProgressBar();
        this.pagedResultsTabPage = new TabPage();
        this.pagedResults = new PagedResultsForm();
        this.convertFileButton = new Button();
        this.tabControl.SuspendLayout();
        this.connectionTabPage.SuspendLayout();
        this.connectionGroupBox.SuspendLayout();
        this.connectionSetupPanel.SuspendLayout();
        this.connectionOptionsPanel.SuspendLayout();
        this.filePanel.SuspendLayout();
        this.providerPanel.SuspendLayout();
        this.credentialsGroupBox.SuspendLayout();
        this.networkPanel.SuspendLayout();
        this.serialPanel.SuspendLayout();
        this.remoteClientPanel.SuspendLayout();
        this.connectionTypePanel.SuspendLayout();
        this.deviceInfoGroupBox.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        this.settingsButtonsPanel.SuspendLayout();
        this.connectButtonPanel.SuspendLayout();
        this.exportTabPage.SuspendLayout();
        this.messagesTabPage.SuspendLayout();
        this.blocksTabPage.SuspendLayout();
        this.blockViewerPanel.SuspendLayout();
        this.tableTabPage.SuspendLayout();
        this.tablePanelHost.SuspendLayout();
        this.resultsTabPage.SuspendLayout();
        this.reportViewerTabPage.SuspendLayout();
        this.reportSearchTabPage.SuspendLayout();
        this.results2TabPage.SuspendLayout();
        this.addressListTabPage.SuspendLayout();
        this.receiptsTabPage.SuspendLayout();
        this.progressPanel.SuspendLayout();
        this.pagedResultsTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // pickProviderButton
        // 
        this.pickProviderButton.Location = new Point(552, 15);
        this.pickProviderButton.Margin = new Padding(0);
        this.pickProviderButton.Name = StringTable.Get(-1236766531);
        this.pickProviderButton.Size = new Size(54, 35);
        this.pickProviderButton.TabIndex = 7;
        this.pickProviderButton.Text = StringTable.Get(-1236747746);
        this.toolTip.SetToolTip(this.pickProviderButton, StringTable.Get(-1236766549));
        this.pickProviderButton.UseVisualStyleBackColor = true;
        this.pickProviderButton.Click += new EventHandler(this.PickProviderButton_Click);
        // 
        // tabControl
        // 
        this.tabControl.Alignment = TabAlignment.Left;
        this.tabControl.Controls.Add(this.connectionTabPage);
        this.tabControl.Controls.Add(this.exportTabPage);
        this.tabControl.Controls.Add(this.messagesTabPage);
        this.tabControl.Controls.Add(this.blocksTabPage);
        this.tabControl.Controls.Add(this.tableTabPage);
        this.tabControl.Controls.Add(this.resultsTabPage);
        this.tabControl.Controls.Add(this.reportViewerTabPage);
        this.tabControl.Controls.Add(this.reportSearchTabPage);
        this.tabControl.Controls.Add(this.results2TabPage);
        this.tabControl.Controls.Add(this.addressListTabPage);
        this.tabControl.Controls.Add(this.receiptsTabPage);
        this.tabControl.Controls.Add(this.pagedResultsTabPage);
        this.tabControl.Dock = DockStyle.Fill;
        this.tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
        this.tabControl.ItemSize = new Size(25, 140);
        this.tabControl.Location = new Point(0, 0);
        this.tabControl.Margin = new Padding(4, 5, 4, 5);
        this.tabControl.Multiline = true;
        this.tabControl.Name = StringTable.Get(-1236766600);
        this.tabControl.SetAdjustContentRect(false);
        this.tabControl.RightToLeft = RightToLeft.Yes;
        this.tabControl.SelectedIndex = 0;
        this.tabControl.ShowToolTips = true;
        this.tabControl.Size = new Size(1776, 1017);
        this.tabControl.SizeMode = TabSizeMode.Fixed;
        this.tabControl.TabIndex = 17;
        this.tabControl.Deselecting += new TabControlCancelEventHandler(this.TabControl_Deselecting);
        // 
        // connectionTabPage
        // 
        this.connectionTabPage.BackColor = Color.White;
        this.connectionTabPage.Controls.Add(this.connectionGroupBox);
        this.connectionTabPage.Location = new Point(144, 4);
        this.connectionTabPage.Margin = new Padding(4, 5, 4, 5);
        this.connectionTabPage.Name = StringTable.Get(-1236766611);
        this.connectionTabPage.Padding = new Padding(4, 5, 4, 5);
        this.connectionTabPage.RightToLeft = RightToLeft.No;
        this.connectionTabPage.Size = new Size(1628, 1009);
        this.connectionTabPage.TabIndex = 0;
        this.connectionTabPage.Text = StringTable.Get(-1236766691);
        // 
        // connectionGroupBox
        // 
        this.connectionGroupBox.Controls.Add(this.connectionSetupPanel);
        this.connectionGroupBox.Controls.Add(this.deviceInfoGroupBox);
        this.connectionGroupBox.Controls.Add(this.bottomPanel);
        this.connectionGroupBox.Dock = DockStyle.Fill;
        this.connectionGroupBox.Location = new Point(4, 5);
        this.connectionGroupBox.Margin = new Padding(4, 5, 4, 5);
        this.connectionGroupBox.Name = StringTable.Get(-1236731433);
        this.connectionGroupBox.Padding = new Padding(4, 5, 4, 5);
        this.connectionGroupBox.Size = new Size(1620, 999);
        this.connectionGroupBox.TabIndex = 17;
        this.connectionGroupBox.TabStop = false;
        // 
        // connectionSetupPanel
        // 
        this.connectionSetupPanel.Controls.Add(this.connectionOptionsPanel);
        this.connectionSetupPanel.Controls.Add(this.connectionTypePanel);
        this.connectionSetupPanel.Dock = DockStyle.Fill;
        this.connectionSetupPanel.Location = new Point(4, 241);
        this.connectionSetupPanel.Margin = new Padding(4, 5, 4, 5);
        this.connectionSetupPanel.Name = StringTable.Get(-1236731452);
        this.connectionSetupPanel.Size = new Size(1612, 699);
        this.connectionSetupPanel.TabIndex = 5;
        // 
        // connectionOptionsPanel
        // 
        this.connectionOptionsPanel.Controls.Add(this.filePanel);
        this.connectionOptionsPanel.Controls.Add(this.providerPanel);
        this.connectionOptionsPanel.Controls.Add(this.networkPanel);
        this.connectionOptionsPanel.Controls.Add(this.serialPanel);
        this.connectionOptionsPanel.Controls.Add(this.remoteClientPanel);
        this.connectionOptionsPanel.Dock = DockStyle.Fill;
        this.connectionOptionsPanel.Location = new Point(0, 54);
        this.connectionOptionsPanel.Margin = new Padding(4, 5, 4, 5);
        this.connectionOptionsPanel.Name = StringTable.Get(-1236731410);
        this.connectionOptionsPanel.Size = new Size(1612, 645);
        this.connectionOptionsPanel.TabIndex = 21;
        // 
        // filePanel
        // 
        this.filePanel.Controls.Add(this.convertFileButton);
        this.filePanel.Controls.Add(this.browseFileButton);
        this.filePanel.Controls.Add(this.filePathTextBox);
        this.filePanel.Controls.Add(this.filePathLabel);
        this.filePanel.Dock = DockStyle.Fill;
        this.filePanel.Location = new Point(0, 0);
        this.filePanel.Margin = new Padding(4, 5, 4, 5);
        this.filePanel.Name = StringTable.Get(-1236731421);
        this.filePanel.Size = new Size(1612, 645);
        this.filePanel.TabIndex = 0;
        // 
        // browseFileButton
        // 
        this.browseFileButton.Location = new Point(488, 15);
        this.browseFileButton.Margin = new Padding(4, 5, 4, 5);
        this.browseFileButton.Name = StringTable.Get(-1236731516);
        this.browseFileButton.Size = new Size(42, 34);
        this.browseFileButton.TabIndex = 2;
        this.browseFileButton.Text = StringTable.Get(-1236731481);
        this.browseFileButton.UseVisualStyleBackColor = true;
        this.browseFileButton.Click += new EventHandler(this.BrowseFileButton_Click);
        // 
        // filePathTextBox
        // 
        this.filePathTextBox.Location = new Point(136, 17);
        this.filePathTextBox.Margin = new Padding(4, 5, 4, 5);
        this.filePathTextBox.Name = StringTable.Get(-1236731556);
        this.filePathTextBox.Size = new Size(340, 26);
        this.filePathTextBox.TabIndex = 1;
        // 
        // filePathLabel
        // 
        this.filePathLabel.Location = new Point(14, 22);
        this.filePathLabel.Margin = new Padding(4, 0, 4, 0);
        this.filePathLabel.Name = StringTable.Get(-1236731579);
        this.filePathLabel.Size = new Size(114, 20);
        this.filePathLabel.TabIndex = 0;
        this.filePathLabel.Text = StringTable.Get(-1236731542);
        // 
        // providerPanel
        // 
        this.providerPanel.Controls.Add(this.pickProviderButton);
        this.providerPanel.Controls.Add(this.credentialsGroupBox);
        this.providerPanel.Controls.Add(this.providerAddressTextBox);
        this.providerPanel.Controls.Add(this.providerAddressLabel);
        this.providerPanel.Dock = DockStyle.Fill;
        this.providerPanel.Location = new Point(0, 0);
        this.providerPanel.Margin = new Padding(4, 5, 4, 5);
        this.providerPanel.Name = StringTable.Get(-1236766710);
        this.providerPanel.Size = new Size(1612, 645);
        this.providerPanel.TabIndex = 6;
        // 
        // credentialsGroupBox
        // 
        this.credentialsGroupBox.Controls.Add(this.userNameLabel);
        this.credentialsGroupBox.Controls.Add(this.passwordTextBox);
        this.credentialsGroupBox.Controls.Add(this.userNameTextBox);
        this.credentialsGroupBox.Controls.Add(this.passwordLabel);
        this.credentialsGroupBox.Location = new Point(4, 58);
        this.credentialsGroupBox.Margin = new Padding(4, 5, 4, 5);
        this.credentialsGroupBox.Name = StringTable.Get(-1236766672);
        this.credentialsGroupBox.Padding = new Padding(4, 5, 4, 5);
        this.credentialsGroupBox.Size = new Size(602, 109);
        this.credentialsGroupBox.TabIndex = 6;
        this.credentialsGroupBox.TabStop = false;
        this.credentialsGroupBox.Text = StringTable.Get(-1236786075);
        // 
        // userNameLabel
        // 
        this.userNameLabel.Location = new Point(9, 29);
        this.userNameLabel.Margin = new Padding(4, 0, 4, 0);
        this.userNameLabel.Name = StringTable.Get(-1236766688);
        this.userNameLabel.Size = new Size(126, 20);
        this.userNameLabel.TabIndex = 2;
        this.userNameLabel.Text = StringTable.Get(-1236766262);
        // 
        // passwordTextBox
        // 
        this.passwordTextBox.Location = new Point(144, 66);
        this.passwordTextBox.Margin = new Padding(4, 5, 4, 5);
        this.passwordTextBox.Name = StringTable.Get(-1236766210);
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new Size(446, 26);
        this.passwordTextBox.TabIndex = 5;
        // 
        // userNameTextBox
        // 
        this.userNameTextBox.Location = new Point(144, 26);
        this.userNameTextBox.Margin = new Padding(4, 5, 4, 5);
        this.userNameTextBox.Name = StringTable.Get(-1236766232);
        this.userNameTextBox.Size = new Size(446, 26);
        this.userNameTextBox.TabIndex = 3;
        // 
        // passwordLabel
        // 
        this.passwordLabel.Location = new Point(9, 69);
        this.passwordLabel.Margin = new Padding(4, 0, 4, 0);
        this.passwordLabel.Name = StringTable.Get(-1236766318);
        this.passwordLabel.Size = new Size(126, 20);
        this.passwordLabel.TabIndex = 4;
        this.passwordLabel.Text = StringTable.Get(-1236766276);
        // 
        // providerAddressTextBox
        // 
        this.providerAddressTextBox.Location = new Point(148, 18);
        this.providerAddressTextBox.Margin = new Padding(4, 5, 4, 5);
        this.providerAddressTextBox.Name = StringTable.Get(-1236766287);
        this.providerAddressTextBox.Size = new Size(396, 26);
        this.providerAddressTextBox.TabIndex = 1;
        // 
        // providerAddressLabel
        // 
        this.providerAddressLabel.Location = new Point(14, 22);
        this.providerAddressLabel.Margin = new Padding(4, 0, 4, 0);
        this.providerAddressLabel.Name = StringTable.Get(-1236766373);
        this.providerAddressLabel.Size = new Size(126, 20);
        this.providerAddressLabel.TabIndex = 0;
        this.providerAddressLabel.Text = StringTable.Get(-1236766395);
        // 
        // networkPanel
        // 
        this.networkPanel.Controls.Add(this.networkPortTextBox);
        this.networkPanel.Controls.Add(this.networkPortLabel);
        this.networkPanel.Controls.Add(this.networkHostTextBox);
        this.networkPanel.Controls.Add(this.networkHostLabel);
        this.networkPanel.Dock = DockStyle.Fill;
        this.networkPanel.Location = new Point(0, 0);
        this.networkPanel.Margin = new Padding(4, 5, 4, 5);
        this.networkPanel.Name = StringTable.Get(-1236766347);
        this.networkPanel.Size = new Size(1612, 645);
        this.networkPanel.TabIndex = 7;
        this.networkPanel.Visible = false;
        // 
        // networkPortTextBox
        // 
        this.networkPortTextBox.Location = new Point(519, 17);
        this.networkPortTextBox.Margin = new Padding(4, 5, 4, 5);
        this.networkPortTextBox.Name = StringTable.Get(-1236766439);
        this.networkPortTextBox.Size = new Size(104, 26);
        this.networkPortTextBox.TabIndex = 6;
        // 
        // networkPortLabel
        // 
        this.networkPortLabel.Location = new Point(396, 22);
        this.networkPortLabel.Margin = new Padding(4, 0, 4, 0);
        this.networkPortLabel.Name = StringTable.Get(-1236747587);
        this.networkPortLabel.Size = new Size(108, 20);
        this.networkPortLabel.TabIndex = 5;
        this.networkPortLabel.Text = StringTable.Get(-1236731196);
        // 
        // networkHostTextBox
        // 
        this.networkHostTextBox.Location = new Point(100, 17);
        this.networkHostTextBox.Margin = new Padding(4, 5, 4, 5);
        this.networkHostTextBox.Name = StringTable.Get(-1236766458);
        this.networkHostTextBox.Size = new Size(284, 26);
        this.networkHostTextBox.TabIndex = 4;
        // 
        // networkHostLabel
        // 
        this.networkHostLabel.Location = new Point(14, 22);
        this.networkHostLabel.Margin = new Padding(4, 0, 4, 0);
        this.networkHostLabel.Name = StringTable.Get(-1236766416);
        this.networkHostLabel.Size = new Size(108, 20);
        this.networkHostLabel.TabIndex = 3;
        this.networkHostLabel.Text = StringTable.Get(-1236792185);
        // 
        // serialPanel
        // 
        this.serialPanel.Controls.Add(this.serialPortTextBox);
        this.serialPanel.Controls.Add(this.serialPortLabel);
        this.serialPanel.Dock = DockStyle.Fill;
        this.serialPanel.Location = new Point(0, 0);
        this.serialPanel.Margin = new Padding(4, 5, 4, 5);
        this.serialPanel.Name = StringTable.Get(-1236731626);
        this.serialPanel.Size = new Size(1612, 645);
        this.serialPanel.TabIndex = 4;
        this.serialPanel.Visible = false;
        // 
        // serialPortTextBox
        // 
        this.serialPortTextBox.Location = new Point(136, 17);
        this.serialPortTextBox.Margin = new Padding(4, 5, 4, 5);
        this.serialPortTextBox.Name = StringTable.Get(-1236731592);
        this.serialPortTextBox.Size = new Size(193, 26);
        this.serialPortTextBox.TabIndex = 4;
        // 
        // serialPortLabel
        // 
        this.serialPortLabel.Location = new Point(14, 22);
        this.serialPortLabel.Margin = new Padding(4, 0, 4, 0);
        this.serialPortLabel.Name = StringTable.Get(-1236731170);
        this.serialPortLabel.Size = new Size(108, 20);
        this.serialPortLabel.TabIndex = 3;
        this.serialPortLabel.Text = StringTable.Get(-1236731196);
        // 
        // remoteClientPanel
        // 
        this.remoteClientPanel.Controls.Add(this.remoteServerTextBox);
        this.remoteClientPanel.Controls.Add(this.remoteServerLabel);
        this.remoteClientPanel.Dock = DockStyle.Fill;
        this.remoteClientPanel.Location = new Point(0, 0);
        this.remoteClientPanel.Margin = new Padding(4, 5, 4, 5);
        this.remoteClientPanel.Name = StringTable.Get(-1236765990);
        this.remoteClientPanel.Size = new Size(1612, 645);
        this.remoteClientPanel.TabIndex = 5;
        // 
        // remoteServerTextBox
        // 
        this.remoteServerTextBox.Location = new Point(148, 18);
        this.remoteServerTextBox.Margin = new Padding(4, 5, 4, 5);
        this.remoteServerTextBox.Name = StringTable.Get(-1236786099);
        this.remoteServerTextBox.Size = new Size(379, 26);
        this.remoteServerTextBox.TabIndex = 1;
        // 
        // remoteServerLabel
        // 
        this.remoteServerLabel.Location = new Point(14, 22);
        this.remoteServerLabel.Margin = new Padding(4, 0, 4, 0);
        this.remoteServerLabel.Name = StringTable.Get(-1236786419);
        this.remoteServerLabel.Size = new Size(126, 20);
        this.remoteServerLabel.TabIndex = 0;
        this.remoteServerLabel.Text = StringTable.Get(-1236766014);
        // 
        // connectionTypePanel
        // 
        this.connectionTypePanel.Controls.Add(this.networkRadioButton);
        this.connectionTypePanel.Controls.Add(this.providerRadioButton);
        this.connectionTypePanel.Controls.Add(this.remoteClientRadioButton);
        this.connectionTypePanel.Controls.Add(this.connectionTypeLabel);
        this.connectionTypePanel.Controls.Add(this.serialRadioButton);
        this.connectionTypePanel.Controls.Add(this.fileRadioButton);
        this.connectionTypePanel.Dock = DockStyle.Top;
        this.connectionTypePanel.Location = new Point(0, 0);
        this.connectionTypePanel.Margin = new Padding(4, 5, 4, 5);
        this.connectionTypePanel.Name = StringTable.Get(-1236731149);
        this.connectionTypePanel.Size = new Size(1612, 54);
        this.connectionTypePanel.TabIndex = 19;
        // 
        // networkRadioButton
        // 
        this.networkRadioButton.AutoSize = true;
        this.networkRadioButton.Location = new Point(680, 14);
        this.networkRadioButton.Margin = new Padding(30, 6, 4, 5);
        this.networkRadioButton.Name = StringTable.Get(-1236765972);
        this.networkRadioButton.Size = new Size(119, 24);
        this.networkRadioButton.TabIndex = 7;
        this.networkRadioButton.TabStop = true;
        this.networkRadioButton.Text = StringTable.Get(-1236766053);
        this.networkRadioButton.UseVisualStyleBackColor = true;
        // 
        // providerRadioButton
        // 
        this.providerRadioButton.AutoSize = true;
        this.providerRadioButton.Location = new Point(564, 14);
        this.providerRadioButton.Margin = new Padding(30, 6, 4, 5);
        this.providerRadioButton.Name = StringTable.Get(-1236766071);
        this.providerRadioButton.Size = new Size(77, 24);
        this.providerRadioButton.TabIndex = 6;
        this.providerRadioButton.TabStop = true;
        this.providerRadioButton.Text = StringTable.Get(-1236792176);
        this.providerRadioButton.UseVisualStyleBackColor = true;
        // 
        // remoteClientRadioButton
        // 
        this.remoteClientRadioButton.AutoSize = true;
        this.remoteClientRadioButton.Location = new Point(423, 14);
        this.remoteClientRadioButton.Margin = new Padding(30, 6, 4, 5);
        this.remoteClientRadioButton.Name = StringTable.Get(-1236766022);
        this.remoteClientRadioButton.Size = new Size(104, 24);
        this.remoteClientRadioButton.TabIndex = 5;
        this.remoteClientRadioButton.TabStop = true;
        this.remoteClientRadioButton.Text = StringTable.Get(-1236792080);
        this.remoteClientRadioButton.UseVisualStyleBackColor = true;
        // 
        // connectionTypeLabel
        // 
        this.connectionTypeLabel.AutoSize = true;
        this.connectionTypeLabel.Location = new Point(14, 17);
        this.connectionTypeLabel.Margin = new Padding(4, 8, 4, 0);
        this.connectionTypeLabel.Name = StringTable.Get(-1236731237);
        this.connectionTypeLabel.Size = new Size(77, 20);
        this.connectionTypeLabel.TabIndex = 3;
        this.connectionTypeLabel.Text = StringTable.Get(-1236731256);
        // 
        // serialRadioButton
        // 
        this.serialRadioButton.AutoSize = true;
        this.serialRadioButton.Location = new Point(166, 14);
        this.serialRadioButton.Margin = new Padding(30, 6, 4, 5);
        this.serialRadioButton.Name = StringTable.Get(-1236731208);
        this.serialRadioButton.Size = new Size(87, 24);
        this.serialRadioButton.TabIndex = 2;
        this.serialRadioButton.Text = StringTable.Get(-1236731227);
        this.serialRadioButton.UseVisualStyleBackColor = true;
        // 
        // fileRadioButton
        // 
        this.fileRadioButton.AutoSize = true;
        this.fileRadioButton.Location = new Point(292, 14);
        this.fileRadioButton.Margin = new Padding(30, 6, 4, 5);
        this.fileRadioButton.Name = StringTable.Get(-1236731305);
        this.fileRadioButton.Size = new Size(97, 24);
        this.fileRadioButton.TabIndex = 4;
        this.fileRadioButton.TabStop = true;
        this.fileRadioButton.Text = StringTable.Get(-1236731321);
        this.fileRadioButton.UseVisualStyleBackColor = true;
        // 
        // deviceInfoGroupBox
        // 
        this.deviceInfoGroupBox.Controls.Add(this.addressTextBox);
        this.deviceInfoGroupBox.Controls.Add(this.addressLabel);
        this.deviceInfoGroupBox.Controls.Add(this.connectionTypeTextBox);
        this.deviceInfoGroupBox.Controls.Add(this.connectionTypeCaptionLabel);
        this.deviceInfoGroupBox.Controls.Add(this.nameLabel);
        this.deviceInfoGroupBox.Controls.Add(this.offsetTextBox);
        this.deviceInfoGroupBox.Controls.Add(this.titleTextBox);
        this.deviceInfoGroupBox.Controls.Add(this.offsetLabel);
        this.deviceInfoGroupBox.Controls.Add(this.titleLabel);
        this.deviceInfoGroupBox.Controls.Add(this.nameTextBox);
        this.deviceInfoGroupBox.Dock = DockStyle.Top;
        this.deviceInfoGroupBox.Location = new Point(4, 24);
        this.deviceInfoGroupBox.Margin = new Padding(4, 5, 4, 5);
        this.deviceInfoGroupBox.Name = StringTable.Get(-1236731337);
        this.deviceInfoGroupBox.Padding = new Padding(4, 5, 4, 5);
        this.deviceInfoGroupBox.Size = new Size(1612, 217);
        this.deviceInfoGroupBox.TabIndex = 17;
        this.deviceInfoGroupBox.TabStop = false;
        this.deviceInfoGroupBox.Text = StringTable.Get(-1236731352);
        this.deviceInfoGroupBox.Visible = false;
        // 
        // addressTextBox
        // 
        this.addressTextBox.BackColor = Color.Transparent;
        this.addressTextBox.BorderStyle = BorderStyle.None;
        this.addressTextBox.Font = new Font(StringTable.Get(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.addressTextBox.Location = new Point(162, 178);
        this.addressTextBox.Margin = new Padding(4, 5, 4, 5);
        this.addressTextBox.Name = StringTable.Get(-1236730977);
        this.addressTextBox.ReadOnly = true;
        this.addressTextBox.Size = new Size(1365, 19);
        this.addressTextBox.TabIndex = 20;
        this.addressTextBox.Text = StringTable.Get(-1236730999);
        // 
        // addressLabel
        // 
        this.addressLabel.AutoSize = true;
        this.addressLabel.Location = new Point(21, 178);
        this.addressLabel.Margin = new Padding(4, 0, 4, 0);
        this.addressLabel.Name = StringTable.Get(-1236730954);
        this.addressLabel.Size = new Size(98, 20);
        this.addressLabel.TabIndex = 19;
        this.addressLabel.Text = StringTable.Get(-1236731196);
        // 
        // connectionTypeTextBox
        // 
        this.connectionTypeTextBox.BackColor = Color.Transparent;
        this.connectionTypeTextBox.BorderStyle = BorderStyle.None;
        this.connectionTypeTextBox.Font = new Font(StringTable.Get(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.connectionTypeTextBox.Location = new Point(162, 145);
        this.connectionTypeTextBox.Margin = new Padding(4, 5, 4, 5);
        this.connectionTypeTextBox.Name = StringTable.Get(-1236730973);
        this.connectionTypeTextBox.ReadOnly = true;
        this.connectionTypeTextBox.Size = new Size(1365, 19);
        this.connectionTypeTextBox.TabIndex = 18;
        this.connectionTypeTextBox.Text = StringTable.Get(-1236731061);
        // 
        // connectionTypeCaptionLabel
        // 
        this.connectionTypeCaptionLabel.AutoSize = true;
        this.connectionTypeCaptionLabel.Location = new Point(21, 145);
        this.connectionTypeCaptionLabel.Margin = new Padding(4, 0, 4, 0);
        this.connectionTypeCaptionLabel.Name = StringTable.Get(-1236731018);
        this.connectionTypeCaptionLabel.Size = new Size(77, 20);
        this.connectionTypeCaptionLabel.TabIndex = 17;
        this.connectionTypeCaptionLabel.Text = StringTable.Get(-1236731256);
        // 
        // nameLabel
        // 
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new Point(21, 38);
        this.nameLabel.Margin = new Padding(4, 0, 4, 0);
        this.nameLabel.Name = StringTable.Get(-1236731035);
        this.nameLabel.Size = new Size(58, 20);
        this.nameLabel.TabIndex = 11;
        this.nameLabel.Text = StringTable.Get(-1236731115);
        // 
        // offsetTextBox
        // 
        this.offsetTextBox.BackColor = Color.Transparent;
        this.offsetTextBox.BorderStyle = BorderStyle.None;
        this.offsetTextBox.Font = new Font(StringTable.Get(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.offsetTextBox.Location = new Point(162, 108);
        this.offsetTextBox.Margin = new Padding(4, 5, 4, 5);
        this.offsetTextBox.Name = StringTable.Get(-1236731129);
        this.offsetTextBox.ReadOnly = true;
        this.offsetTextBox.Size = new Size(1365, 19);
        this.offsetTextBox.TabIndex = 16;
        this.offsetTextBox.Text = StringTable.Get(-1236731089);
        // 
        // titleTextBox
        // 
        this.titleTextBox.BackColor = Color.Transparent;
        this.titleTextBox.BorderStyle = BorderStyle.None;
        this.titleTextBox.Font = new Font(StringTable.Get(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.titleTextBox.Location = new Point(162, 72);
        this.titleTextBox.Margin = new Padding(4, 5, 4, 5);
        this.titleTextBox.Name = StringTable.Get(-1236730680);
        this.titleTextBox.ReadOnly = true;
        this.titleTextBox.Size = new Size(1365, 19);
        this.titleTextBox.TabIndex = 14;
        this.titleTextBox.Text = StringTable.Get(-1236730642);
        // 
        // offsetLabel
        // 
        this.offsetLabel.AutoSize = true;
        this.offsetLabel.Location = new Point(21, 108);
        this.offsetLabel.Margin = new Padding(4, 0, 4, 0);
        this.offsetLabel.Name = StringTable.Get(-1236730741);
        this.offsetLabel.Size = new Size(106, 20);
        this.offsetLabel.TabIndex = 15;
        this.offsetLabel.Text = StringTable.Get(-1236730698);
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.Location = new Point(21, 72);
        this.titleLabel.Margin = new Padding(4, 0, 4, 0);
        this.titleLabel.Name = StringTable.Get(-1236730795);
        this.titleLabel.Size = new Size(101, 20);
        this.titleLabel.TabIndex = 12;
        this.titleLabel.Text = StringTable.Get(-1236730754);
        // 
        // nameTextBox
        // 
        this.nameTextBox.BackColor = Color.Transparent;
        this.nameTextBox.BorderStyle = BorderStyle.None;
        this.nameTextBox.Font = new Font(StringTable.Get(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.nameTextBox.Location = new Point(162, 38);
        this.nameTextBox.Margin = new Padding(4, 5, 4, 5);
        this.nameTextBox.Name = StringTable.Get(-1236730851);
        this.nameTextBox.ReadOnly = true;
        this.nameTextBox.Size = new Size(1365, 19);
        this.nameTextBox.TabIndex = 13;
        this.nameTextBox.Text = StringTable.Get(-1236730872);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.settingsButtonsPanel);
        this.bottomPanel.Controls.Add(this.connectButtonPanel);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(4, 940);
        this.bottomPanel.Margin = new Padding(4, 5, 4, 5);
        this.bottomPanel.Name = StringTable.Get(-1236739960);
        this.bottomPanel.Size = new Size(1612, 54);
        this.bottomPanel.TabIndex = 21;
        // 
        // settingsButtonsPanel
        // 
        this.settingsButtonsPanel.BackColor = SystemColors.ControlLight;
        this.settingsButtonsPanel.Controls.Add(this.saveSettingsButton);
        this.settingsButtonsPanel.Controls.Add(this.loadSettingsButton);
        this.settingsButtonsPanel.Enabled = false;
        this.settingsButtonsPanel.Location = new Point(0, 0);
        this.settingsButtonsPanel.Margin = new Padding(4, 5, 4, 5);
        this.settingsButtonsPanel.Name = StringTable.Get(-1236732119);
        this.settingsButtonsPanel.Size = new Size(338, 54);
        this.settingsButtonsPanel.TabIndex = 21;
        // 
        // saveSettingsButton
        // 
        this.saveSettingsButton.Location = new Point(4, 8);
        this.saveSettingsButton.Margin = new Padding(4, 8, 4, 8);
        this.saveSettingsButton.Name = StringTable.Get(-1236766035);
        this.saveSettingsButton.Size = new Size(160, 38);
        this.saveSettingsButton.TabIndex = 22;
        this.saveSettingsButton.Text = StringTable.Get(-1236766128);
        this.saveSettingsButton.UseVisualStyleBackColor = true;
        this.saveSettingsButton.Click += new EventHandler(this.SaveSettingsButton_Click);
        // 
        // loadSettingsButton
        // 
        this.loadSettingsButton.Location = new Point(172, 8);
        this.loadSettingsButton.Margin = new Padding(4, 8, 4, 8);
        this.loadSettingsButton.Name = StringTable.Get(-1236766107);
        this.loadSettingsButton.Size = new Size(158, 38);
        this.loadSettingsButton.TabIndex = 23;
        this.loadSettingsButton.Text = StringTable.Get(-1236766200);
        this.loadSettingsButton.UseVisualStyleBackColor = true;
        this.loadSettingsButton.Click += new EventHandler(this.LoadSettingsButton_Click);
        // 
        // connectButtonPanel
        // 
        this.connectButtonPanel.BackColor = SystemColors.ControlLight;
        this.connectButtonPanel.Controls.Add(this.connectButton);
        this.connectButtonPanel.Controls.Add(this.aboutButton);
        this.connectButtonPanel.Dock = DockStyle.Fill;
        this.connectButtonPanel.Location = new Point(0, 0);
        this.connectButtonPanel.Margin = new Padding(4, 5, 4, 5);
        this.connectButtonPanel.Name = StringTable.Get(-1236731273);
        this.connectButtonPanel.Size = new Size(1612, 54);
        this.connectButtonPanel.TabIndex = 20;
        // 
        // connectButton
        // 
        this.connectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.connectButton.DialogResult = DialogResult.OK;
        this.connectButton.Location = new Point(1476, 8);
        this.connectButton.Margin = new Padding(8, 8, 8, 8);
        this.connectButton.Name = StringTable.Get(-1236731361);
        this.connectButton.Size = new Size(128, 38);
        this.connectButton.TabIndex = 5;
        this.connectButton.Text = StringTable.Get(-1236731380);
        this.connectButton.UseVisualStyleBackColor = true;
        this.connectButton.Click += new EventHandler(this.ConnectButton_Click);
        // 
        // aboutButton
        // 
        this.aboutButton.Location = new Point(340, 8);
        this.aboutButton.Margin = new Padding(4, 8, 4, 8);
        this.aboutButton.Name = StringTable.Get(-1236765729);
        this.aboutButton.Size = new Size(138, 38);
        this.aboutButton.TabIndex = 24;
        this.aboutButton.Text = StringTable.Get(-1236765746);
        this.aboutButton.UseVisualStyleBackColor = true;
        this.aboutButton.Visible = false;
        this.aboutButton.Click += new EventHandler(this.AboutButton_Click);
        // 
        // exportTabPage
        // 
        this.exportTabPage.BackColor = Color.White;
        this.exportTabPage.Controls.Add(this.exportSettingsPanel);
        this.exportTabPage.Location = new Point(144, 4);
        this.exportTabPage.Margin = new Padding(4, 5, 4, 5);
        this.exportTabPage.Name = StringTable.Get(-1236765709);
        this.exportTabPage.Padding = new Padding(4, 5, 4, 5);
        this.exportTabPage.RightToLeft = RightToLeft.No;
        this.exportTabPage.Size = new Size(1628, 1009);
        this.exportTabPage.TabIndex = 1;
        this.exportTabPage.Text = StringTable.Get(-1236740209);
        // 
        // exportSettingsPanel
        // 
        this.exportSettingsPanel.Dock = DockStyle.Fill;
        this.exportSettingsPanel.SetDisplayName(StringTable.Get(-1236765726));
        this.exportSettingsPanel.Location = new Point(4, 5);
        this.exportSettingsPanel.Margin = new Padding(6, 8, 6, 8);
        this.exportSettingsPanel.Name = StringTable.Get(-1236765803);
        this.exportSettingsPanel.Size = new Size(1620, 999);
        this.exportSettingsPanel.TabIndex = 0;
        // 
        // messagesTabPage
        // 
        this.messagesTabPage.BackColor = Color.White;
        this.messagesTabPage.Controls.Add(this.messageViewer);
        this.messagesTabPage.Location = new Point(144, 4);
        this.messagesTabPage.Margin = new Padding(4, 5, 4, 5);
        this.messagesTabPage.Name = StringTable.Get(-1236765767);
        this.messagesTabPage.Padding = new Padding(4, 5, 4, 5);
        this.messagesTabPage.RightToLeft = RightToLeft.No;
        this.messagesTabPage.Size = new Size(1628, 1009);
        this.messagesTabPage.TabIndex = 2;
        this.messagesTabPage.Text = StringTable.Get(-1236765782);
        // 
        // messageViewer
        // 
        this.messageViewer.Dock = DockStyle.Fill;
        this.messageViewer.SetDisplayName(StringTable.Get(-1236765887));
        this.messageViewer.Location = new Point(4, 5);
        this.messageViewer.Margin = new Padding(6, 8, 6, 8);
        this.messageViewer.Name = StringTable.Get(-1236765840);
        this.messageViewer.Size = new Size(1620, 999);
        this.messageViewer.TabIndex = 0;
        // 
        // blocksTabPage
        // 
        this.blocksTabPage.BackColor = Color.White;
        this.blocksTabPage.Controls.Add(this.blockViewerPanel);
        this.blocksTabPage.Location = new Point(144, 4);
        this.blocksTabPage.Margin = new Padding(4, 5, 4, 5);
        this.blocksTabPage.Name = StringTable.Get(-1236765937);
        this.blocksTabPage.Padding = new Padding(4, 5, 4, 5);
        this.blocksTabPage.RightToLeft = RightToLeft.No;
        this.blocksTabPage.Size = new Size(1628, 1009);
        this.blocksTabPage.TabIndex = 3;
        this.blocksTabPage.Text = StringTable.Get(-1236765897);
        // 
        // blockViewerPanel
        // 
        this.blockViewerPanel.Controls.Add(this.blockViewer);
        this.blockViewerPanel.Dock = DockStyle.Fill;
        this.blockViewerPanel.Location = new Point(4, 5);
        this.blockViewerPanel.Margin = new Padding(4, 5, 4, 5);
        this.blockViewerPanel.Name = StringTable.Get(-1236765492);
        this.blockViewerPanel.Size = new Size(1620, 999);
        this.blockViewerPanel.TabIndex = 0;
        // 
        // blockViewer
        // 
        this.blockViewer.Dock = DockStyle.Fill;
        this.blockViewer.SetDisplayName(StringTable.Get(-1236765448));
        this.blockViewer.Location = new Point(0, 0);
        this.blockViewer.Margin = new Padding(6, 8, 6, 8);
        this.blockViewer.Name = StringTable.Get(-1236765461);
        this.blockViewer.Size = new Size(1620, 999);
        this.blockViewer.TabIndex = 0;
        this.blockViewer.Load += new EventHandler(this.BlockViewer_Load);
        // 
        // tableTabPage
        // 
        this.tableTabPage.BackColor = Color.White;
        this.tableTabPage.Controls.Add(this.tablePanelHost);
        this.tableTabPage.Location = new Point(144, 4);
        this.tableTabPage.Margin = new Padding(4, 5, 4, 5);
        this.tableTabPage.Name = StringTable.Get(-1236765560);
        this.tableTabPage.Padding = new Padding(4, 5, 4, 5);
        this.tableTabPage.RightToLeft = RightToLeft.No;
        this.tableTabPage.Size = new Size(1628, 1009);
        this.tableTabPage.TabIndex = 4;
        this.tableTabPage.Text = StringTable.Get(-1236765513);
        // 
        // tablePanelHost
        // 
        this.tablePanelHost.Controls.Add(this.tablePanel);
        this.tablePanelHost.Dock = DockStyle.Fill;
        this.tablePanelHost.Location = new Point(4, 5);
        this.tablePanelHost.Margin = new Padding(4, 5, 4, 5);
        this.tablePanelHost.Name = StringTable.Get(-1236739989);
        this.tablePanelHost.Size = new Size(1620, 999);
        this.tablePanelHost.TabIndex = 1;
        // 
        // tablePanel
        // 
        this.tablePanel.Dock = DockStyle.Fill;
        this.tablePanel.SetDisplayName(StringTable.Get(-1236765608));
        this.tablePanel.Location = new Point(0, 0);
        this.tablePanel.Margin = new Padding(6, 8, 6, 8);
        this.tablePanel.Name = StringTable.Get(-1236765622);
        this.tablePanel.Size = new Size(1620, 999);
        this.tablePanel.TabIndex = 0;
        // 
        // resultsTabPage
        // 
        this.resultsTabPage.BackColor = Color.White;
        this.resultsTabPage.Controls.Add(this.resultsTab);
        this.resultsTabPage.Location = new Point(144, 4);
        this.resultsTabPage.Margin = new Padding(4, 5, 4, 5);
        this.resultsTabPage.Name = StringTable.Get(-1236765586);
        this.resultsTabPage.RightToLeft = RightToLeft.No;
        this.resultsTabPage.Size = new Size(1628, 1009);
        this.resultsTabPage.TabIndex = 7;
        this.resultsTabPage.Text = StringTable.Get(-1236765599);
        // 
        // resultsTab
        // 
        this.resultsTab.Dock = DockStyle.Fill;
        this.resultsTab.SetDisplayName(StringTable.Get(-1236765681));
        this.resultsTab.Location = new Point(0, 0);
        this.resultsTab.Margin = new Padding(6, 8, 6, 8);
        this.resultsTab.Name = StringTable.Get(-1236765634);
        this.resultsTab.Size = new Size(1628, 1009);
        this.resultsTab.TabIndex = 0;
        // 
        // reportViewerTabPage
        // 
        this.reportViewerTabPage.BackColor = Color.White;
        this.reportViewerTabPage.Controls.Add(this.reportViewer);
        this.reportViewerTabPage.Location = new Point(144, 4);
        this.reportViewerTabPage.Margin = new Padding(4, 5, 4, 5);
        this.reportViewerTabPage.Name = StringTable.Get(-1236765662);
        this.reportViewerTabPage.RightToLeft = RightToLeft.No;
        this.reportViewerTabPage.Size = new Size(1628, 1009);
        this.reportViewerTabPage.TabIndex = 10;
        this.reportViewerTabPage.Text = StringTable.Get(-1236765235);
        // 
        // reportViewer
        // 
        this.reportViewer.Dock = DockStyle.Fill;
        this.reportViewer.SetDisplayName(null);
        this.reportViewer.Location = new Point(0, 0);
        this.reportViewer.Margin = new Padding(6, 8, 6, 8);
        this.reportViewer.Name = StringTable.Get(-1236765196);
        this.reportViewer.Size = new Size(1628, 1009);
        this.reportViewer.TabIndex = 0;
        // 
        // reportSearchTabPage
        // 
        this.reportSearchTabPage.BackColor = Color.White;
        this.reportSearchTabPage.Controls.Add(this.reportSearch);
        this.reportSearchTabPage.Location = new Point(144, 4);
        this.reportSearchTabPage.Margin = new Padding(4, 5, 4, 5);
        this.reportSearchTabPage.Name = StringTable.Get(-1236765298);
        this.reportSearchTabPage.RightToLeft = RightToLeft.No;
        this.reportSearchTabPage.Size = new Size(1628, 1009);
        this.reportSearchTabPage.TabIndex = 12;
        this.reportSearchTabPage.Text = StringTable.Get(-1236765253);
        // 
        // reportSearch
        // 
        this.reportSearch.BackColor = Color.White;
        this.reportSearch.Dock = DockStyle.Fill;
        this.reportSearch.SetDisplayName(null);
        this.reportSearch.Location = new Point(0, 0);
        this.reportSearch.Margin = new Padding(6, 8, 6, 8);
        this.reportSearch.Name = StringTable.Get(-1236765368);
        this.reportSearch.Size = new Size(1628, 1009);
        this.reportSearch.TabIndex = 0;
        // 
        // results2TabPage
        // 
        this.results2TabPage.BackColor = Color.White;
        this.results2TabPage.Controls.Add(this.resultsTab2);
        this.results2TabPage.Location = new Point(144, 4);
        this.results2TabPage.Margin = new Padding(4, 5, 4, 5);
        this.results2TabPage.Name = StringTable.Get(-1236765332);
        this.results2TabPage.RightToLeft = RightToLeft.No;
        this.results2TabPage.Size = new Size(1628, 1009);
        this.results2TabPage.TabIndex = 6;
        this.results2TabPage.Text = StringTable.Get(-1236765417);
        // 
        // resultsTab2
        // 
        this.resultsTab2.Dock = DockStyle.Fill;
        this.resultsTab2.SetDisplayName(StringTable.Get(-1236765439));
        this.resultsTab2.Location = new Point(0, 0);
        this.resultsTab2.Margin = new Padding(6, 8, 6, 8);
        this.resultsTab2.Name = StringTable.Get(-1236765392);
        this.resultsTab2.Size = new Size(1628, 1009);
        this.resultsTab2.TabIndex = 0;
        // 
        // addressListTabPage
        // 
        this.addressListTabPage.BackColor = Color.White;
        this.addressListTabPage.Controls.Add(this.addressList);
        this.addressListTabPage.Location = new Point(144, 4);
        this.addressListTabPage.Margin = new Padding(4, 5, 4, 5);
        this.addressListTabPage.Name = StringTable.Get(-1236764971);
        this.addressListTabPage.RightToLeft = RightToLeft.No;
        this.addressListTabPage.Size = new Size(1628, 1009);
        this.addressListTabPage.TabIndex = 11;
        this.addressListTabPage.Text = StringTable.Get(-1236764931);
        // 
        // addressList
        // 
        this.addressList.Dock = DockStyle.Fill;
        this.addressList.SetDisplayName(null);
        this.addressList.Location = new Point(0, 0);
        this.addressList.Margin = new Padding(6, 8, 6, 8);
        this.addressList.Name = StringTable.Get(-1236764953);
        this.addressList.Size = new Size(1628, 1009);
        this.addressList.TabIndex = 0;
        // 
        // receiptsTabPage
        // 
        this.receiptsTabPage.BackColor = Color.White;
        this.receiptsTabPage.Controls.Add(this.receiptBrowser);
        this.receiptsTabPage.Controls.Add(this.progressPanel);
        this.receiptsTabPage.Location = new Point(144, 4);
        this.receiptsTabPage.Margin = new Padding(4, 5, 4, 5);
        this.receiptsTabPage.Name = StringTable.Get(-1236765056);
        this.receiptsTabPage.Padding = new Padding(4, 5, 4, 5);
        this.receiptsTabPage.RightToLeft = RightToLeft.No;
        this.receiptsTabPage.Size = new Size(1628, 1009);
        this.receiptsTabPage.TabIndex = 5;
        this.receiptsTabPage.Text = StringTable.Get(-1236765006);
        // 
        // receiptBrowser
        // 
        this.receiptBrowser.Dock = DockStyle.Fill;
        this.receiptBrowser.SetDisplayName(StringTable.Get(-1236765095));
        this.receiptBrowser.Location = new Point(4, 5);
        this.receiptBrowser.Margin = new Padding(6, 8, 6, 8);
        this.receiptBrowser.Name = StringTable.Get(-1236765112);
        this.receiptBrowser.Size = new Size(1620, 961);
        this.receiptBrowser.TabIndex = 3;
        // 
        // progressPanel
        // 
        this.progressPanel.Controls.Add(this.progressBar);
        this.progressPanel.Dock = DockStyle.Bottom;
        this.progressPanel.Location = new Point(4, 966);
        this.progressPanel.Margin = new Padding(4, 5, 4, 5);
        this.progressPanel.Name = StringTable.Get(-1236765080);
        this.progressPanel.Size = new Size(1620, 38);
        this.progressPanel.TabIndex = 2;
        this.progressPanel.Visible = false;
        // 
        // progressBar
        // 
        this.progressBar.Dock = DockStyle.Fill;
        this.progressBar.Location = new Point(0, 0);
        this.progressBar.Margin = new Padding(4, 5, 4, 5);
        this.progressBar.Name = StringTable.Get(-1236765172);
        this.progressBar.Size = new Size(1620, 38);
        this.progressBar.TabIndex = 0;
        // 
        // pagedResultsTabPage
        // 
        this.pagedResultsTabPage.BackColor = Color.White;
        this.pagedResultsTabPage.Controls.Add(this.pagedResults);
        this.pagedResultsTabPage.Location = new Point(144, 4);
        this.pagedResultsTabPage.Margin = new Padding(4, 5, 4, 5);
        this.pagedResultsTabPage.Name = StringTable.Get(-1236765146);
        this.pagedResultsTabPage.Padding = new Padding(4, 5, 4, 5);
        this.pagedResultsTabPage.RightToLeft = RightToLeft.No;
        this.pagedResultsTabPage.Size = new Size(1628, 1009);
        this.pagedResultsTabPage.TabIndex = 8;
        this.pagedResultsTabPage.Text = StringTable.Get(-1236764715);
        // 
        // pagedResults
        // 
        this.pagedResults.Dock = DockStyle.Fill;
        this.pagedResults.SetDisplayName(null);
        this.pagedResults.Location = new Point(4, 5);
        this.pagedResults.Margin = new Padding(6, 8, 6, 8);
        this.pagedResults.Name = StringTable.Get(-1236786707);
        this.pagedResults.RightToLeft = RightToLeft.No;
        this.pagedResults.Size = new Size(1620, 999);
        this.pagedResults.TabIndex = 0;
        // 
        // convertFileButton
        // 
        this.convertFileButton.Location = new Point(13, 69);
        this.convertFileButton.Name = StringTable.Get(-1236764700);
        this.convertFileButton.Size = new Size(225, 38);
        this.convertFileButton.TabIndex = 3;
        this.convertFileButton.Text = StringTable.Get(-1236764794);
        this.convertFileButton.UseVisualStyleBackColor = true;
        this.convertFileButton.Click += new EventHandler(this.ConvertFileButton_Click);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(9F, 20F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1776, 1017);
        this.Controls.Add(this.tabControl);
        this.Margin = new Padding(4, 5, 4, 5);
        this.Name = StringTable.Get(-1236764849);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(-1236764802);
        this.WindowState = FormWindowState.Maximized;
        this.Shown += new EventHandler(this.MainForm_Shown);
        this.tabControl.ResumeLayout(false);
        this.connectionTabPage.ResumeLayout(false);
        this.connectionGroupBox.ResumeLayout(false);
        this.connectionSetupPanel.ResumeLayout(false);
        this.connectionOptionsPanel.ResumeLayout(false);
        this.filePanel.ResumeLayout(false);
        this.filePanel.PerformLayout();
        this.providerPanel.ResumeLayout(false);
        this.providerPanel.PerformLayout();
        this.credentialsGroupBox.ResumeLayout(false);
        this.credentialsGroupBox.PerformLayout();
        this.networkPanel.ResumeLayout(false);
        this.networkPanel.PerformLayout();
        this.serialPanel.ResumeLayout(false);
        this.serialPanel.PerformLayout();
        this.remoteClientPanel.ResumeLayout(false);
        this.remoteClientPanel.PerformLayout();
        this.connectionTypePanel.ResumeLayout(false);
        this.connectionTypePanel.PerformLayout();
        this.deviceInfoGroupBox.ResumeLayout(false);
        this.deviceInfoGroupBox.PerformLayout();
        this.bottomPanel.ResumeLayout(false);
        this.settingsButtonsPanel.ResumeLayout(false);
        this.connectButtonPanel.ResumeLayout(false);
        this.exportTabPage.ResumeLayout(false);
        this.messagesTabPage.ResumeLayout(false);
        this.blocksTabPage.ResumeLayout(false);
        this.blockViewerPanel.ResumeLayout(false);
        this.tableTabPage.ResumeLayout(false);
        this.tablePanelHost.ResumeLayout(false);
        this.resultsTabPage.ResumeLayout(false);
        this.reportViewerTabPage.ResumeLayout(false);
        this.reportSearchTabPage.ResumeLayout(false);
        this.results2TabPage.ResumeLayout(false);
        this.addressListTabPage.ResumeLayout(false);
        this.receiptsTabPage.ResumeLayout(false);
        this.progressPanel.ResumeLayout(false);
        this.pagedResultsTabPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private sealed partial class TabSettingsBinder
    {
        /// <summary>
        /// Set for each control in ApplySettings before Matches is used as the FirstOrDefault
        /// predicate.
        /// </summary>
        public BaseSettingsPanel Panel;
    }

    private sealed partial class ConnectionPickResult
    {
        /// <summary>
        /// Filled by ReceiptPickerForm.PickItem through its out parameter and read by ResolveValue.
        /// </summary>
        public RecordInfo Item;
    }
}
