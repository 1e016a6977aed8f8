/*
 * Shows the state of a fiscal storage unit (CHDU) and its driver in one window, and starts every
 * maintenance action from buttons, menu items or function keys. All actions go through one shared
 * BramelinSession: a button's or menu item's handler calls a private worker, the worker usually
 * opens a modal dialog, calls the session's BramelinDriver, reports the returned status, and then
 * redraws. Redrawing runs Refresh, which calls session.RefreshStatus, then UpdateView, which fills
 * only the sections selected by a RefreshParts mask. Data bindings on the session's ExistsPassword
 * property enable or disable most controls, so the UI follows the session state without explicit
 * toggling. The cache path comes from a .config file next to the assembly and is written back
 * whenever it changes.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using BramelinDrvAPI;
using BramelinDrv.CHDU;
using System.Diagnostics;

/// <summary>
/// Main window; it owns no driver state of its own, reading and changing everything through the
/// shared session object.
/// </summary>
internal sealed class MainForm : Form
{
  /// <summary>
  /// Shared session taken from BramelinSession.GetInstance in the constructor; every driver call
  /// and every binding source goes through it.
  /// </summary>
  private BramelinSession session;
  /// <summary>
  /// Created on the first copy request and then kept, so the copy dialog reopens with the choices
  /// made last time.
  /// </summary>
  private SettingsForm copySettingsForm;
  /// <summary>
  /// Set by LoadConfigFile; null when no .config file exists, and each SetValue call first checks
  /// for that, so a missing file turns cache-path saving into a no-op.
  /// </summary>
  private ConfigFile configFile;
  /// <summary>
  /// Container that Dispose releases; InitializeComponent adds the tooltip to it.
  /// </summary>
  private System.ComponentModel.IContainer components;
  private GroupBox groupBoxInitialInfoAsn;
  private TextBox textBoxAsnExpiration;
  private TextBox textBoxAsnDkp;
  private TextBox textBoxAsnDic;
  private Button buttonImportKeyStore;
  private Label labelAsnExpiration;
  private Label labelAsnDkp;
  private Label labelAsnDic;
  private GroupBox groupBoxIdentification;
  private TextBox textBoxFirm;
  /// <summary>
  /// Holds the DKP from the identification data; ActivateLicense sends whatever text this box
  /// shows.
  /// </summary>
  private TextBox textBoxDkp;
  private TextBox textBoxIcDph;
  private TextBox textBoxIco;
  /// <summary>
  /// Holds the DIC from the identification data; ActivateLicense reads it back as the licence
  /// owner.
  /// </summary>
  private TextBox textBoxDic;
  private Button buttonLoadKeyStore;
  private Label labelDkp;
  private Label labelIcDph;
  private Label labelIco;
  private Label labelDic;
  private GroupBox groupBoxChdu;
  private Button buttonConnect;
  private Button buttonContinue;
  private Panel panelInitializeStatus;
  private Label labelInitializeStatus;
  private Panel panelIdentification;
  private Label labelIdentificationMissing;
  private Label labelChduInfo;
  private Panel panelChdu;
  private Label labelSerialNumber;
  private TextBox textBoxBlockCount;
  private Label labelBlockCount;
  private TextBox textBoxSerialNumber;
  private Button buttonPrintUnsent;
  private Button buttonSendUnsent;
  private Button buttonPrintText;
  private Button buttonPrinterSpeed;
  private Label labelChduVersion;
  private TextBox textBoxChduVersion;
  private Panel panelCommunication;
  private Label labelVersion;
  private TextBox textBoxVersion;
  private Label labelUnsentCount;
  private LinkLabel linkLabelUnsentCount;
  /// <summary>
  /// Shown only when ShowAuthInfo finds the AU written but not loaded; the F4 key checks both
  /// Visible and Enabled before using it.
  /// </summary>
  private Button buttonInitialize;
  private Label labelChduState;
  private TextBox textBoxChduState;
  private Button buttonCopy;
  private Button buttonRepairOffline;
  private Button buttonCorrectTotals;
  private Button buttonDocumentNumber;
  private Button buttonException48;
  private GroupBox groupBoxCommunication;
  private Label labelMobile;
  private TextBox textBoxMobile;
  private Label labelVatPayer;
  private TextBox textBoxVatPayer;
  private Label labelException48;
  /// <summary>
  /// Shows one of two fixed texts from ShowChduInfo; SetException48 converts this displayed text
  /// back to a bool to preset its dialog.
  /// </summary>
  private TextBox textBoxException48;
  private Label labelLastDocument;
  private TextBox textBoxLastDocumentNumber;
  private GroupBox groupBoxOrganization;
  private TextBox textBoxOrganization;
  private GroupBox groupBoxFirm;
  private TextBox textBoxLastDocumentTime;
  private TextBox textBoxOldestMessageTime;
  private Label labelExternalSerialNumber;
  private TextBox textBoxExternalSerialNumber;
  private ToolTip toolTip;
  private GroupBox groupBoxCachePath;
  private Button buttonSelectCachePath;
  /// <summary>
  /// Cache directory passed to every session.Initialize call; it becomes read-only once
  /// ExistsPassword is true.
  /// </summary>
  private TextBox textBoxCachePath;
  private Label labelCachePath;
  private Button buttonTemplates;
  private Button buttonMessageStamp;
  private Button buttonReport;
  private Button buttonActivateLicense;
  private Label labelLicenseState;
  private TextBox textBoxLicenseState;
  private Button buttonPassword;
  private Button buttonConnectionTest;
  private RadioButton radioButtonCurrentDate;
  private RadioButton radioButtonManualDate;
  /// <summary>
  /// Manual date text; read by TryGetManualDate only when the manual radio button is checked.
  /// </summary>
  private TextBox textBoxManualDate;
  private GroupBox groupBoxDateMethod;
  private Label labelPort;
  private TextBox textBoxPort;
  private Button buttonRs232Speed;
  private GroupBox groupBoxLicense;
  private Label labelLicenseNumber;
  private TextBox textBoxLicenseNumber;
  private Label labelSoftware;
  private TextBox textBoxSoftware;
  private Label labelActivationDate;
  private TextBox textBoxActivationDate;
  private Label labelBosVersion;
  private TextBox textBoxBosVersion;
  private Label labelBramelinVersion;
  private TextBox textBoxBramelinVersion;
  private Label labelHostName;
  private TextBox textBoxHostName;
  private Button buttonShiftClosure;
  private MenuStrip menuStrip;
  private BindableMenuItem menuItemFile;
  private BindableMenuItem menuItemConnect;
  private BindableMenuItem menuItemContinue;
  private ToolStripSeparator separatorFile1;
  private BindableMenuItem menuItemExit;
  private BindableMenuItem menuItemProcess;
  private BindableMenuItem menuItemWizard;
  private BindableMenuItem menuItemImportKeyStore;
  private BindableMenuItem menuItemLoadKeyStore;
  private ToolStripSeparator separatorProcess2;
  private BindableMenuItem menuItemWizardHost;
  private ToolStripSeparator separatorProcess3;
  private BindableMenuItem menuItemException48;
  private BindableMenuItem menuItemConnectionTest;
  private BindableMenuItem menuItemInvalidReceipt;
  private BindableMenuItem menuItemPassword;
  private BindableMenuItem menuItemReport;
  private ToolStripSeparator separatorFile2;
  private ToolStripSeparator separatorProcess4;
  private BindableMenuItem menuItemActivateLicense;
  private BindableMenuItem menuItemInfo;
  private BindableMenuItem menuItemRs232Speed;
  private BindableMenuItem menuItemPrinterSpeed;
  private ToolStripSeparator separatorInfo1;
  private BindableMenuItem menuItemTemplates;
  private ToolStripSeparator separatorInfo2;
  private BindableMenuItem menuItemPrintText;
  private BindableMenuItem menuItemCopy;
  private BindableMenuItem menuItemClosures;
  private BindableMenuItem menuItemSendUnsent;
  private BindableMenuItem menuItemPrintUnsent;
  private BindableMenuItem menuItemDebug;
  private BindableMenuItem menuItemShiftClosure;
  private BindableMenuItem menuItemIntervalClosure;
  private ToolStripSeparator separatorDebug;
  private BindableMenuItem menuItemTestShiftClosure;
  private BindableMenuItem menuItemDailyClosure;
  private BindableMenuItem menuItemPreliminaryClosure;
  private BindableMenuItem menuItemAbout;
  private BindableMenuItem menuItemDocumentNumber;
  private BindableMenuItem menuItemCorrectTotals;
  private BindableMenuItem menuItemRepairOffline;
  private ToolStripSeparator separatorAbout;
  private BindableMenuItem menuItemMessageStamp;
  private ToolStripSeparator separatorProcess1;
  private FlowLayoutPanel flowLayoutPanelDateMethod;
  private BindableMenuItem menuItemValidate;
  private Button buttonReceiptQueue;

  /// <summary>
  /// Construction order matters: the controls must exist before bindings are added, and the session
  /// handler is attached before SetupBindings so no ConfigDir change is missed.
  /// </summary>
  internal MainForm()
  {
    InitializeComponent();
    Icon = ResourceLoader.LoadResource<System.Drawing.Icon>(".BramelinDrv_GUI_DEMO.logo.ico", "BramelinDrv_GUI_DEMO.Resources.logo.ico", @"D:\src\!renmeto\sw\BramelinDrv\TEST\BramelinDrv_GUI_DEMO\BramelinDrv_GUI_DEMO\Resources\logo.ico", stream => new System.Drawing.Icon(stream));
    // The session is a process-wide instance, so state changed by dialogs elsewhere shows up here
    // through the PropertyChanged handler.
    this.session = BramelinSession.GetInstance();
    this.session.PropertyChanged += new PropertyChangedEventHandler(this.Session_PropertyChanged);
    this.SetupBindings();
    // Default cache directory is a "cache" folder beside the assembly, for example C:\app\cache
    // for C:\app\Viewer.exe.
    string cachePath = Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "cache");
    // A non-empty CachePath value from the config file replaces the default; leading and trailing
    // whitespace is trimmed first.
    ConfigFile config = this.LoadConfigFile();
    if (config != null)
    {
      string configuredPath = config.GetValue("CachePath");
      if (!string.IsNullOrEmpty(configuredPath))
        cachePath = configuredPath.TrimStart().TrimEnd();
    }
    // The directory is created up front so later Initialize calls receive a path that exists.
    if (!Directory.Exists(cachePath))
      Directory.CreateDirectory(cachePath);
    this.textBoxCachePath.Text = cachePath;
    // Appends the running version to the designer title.
    this.Text = this.Text + ", verzia: " + AppVersion.GetExecutingVersion();
  }

  /// <summary>
  /// Every binding follows session.ExistsPassword. Most action controls are enabled when it is
  /// true; Connect, the date-mode controls and the cache-path chooser use InvertBoolConverter and
  /// are enabled only while it is false, so the date and cache path can only be changed before a
  /// session is established.
  /// </summary>
  private void SetupBindings()
  {
    this.buttonConnect.DataBindings.Add(new ConvertingBinding("Enabled", this.session, "ExistsPassword", new InvertBoolConverter(), null));
    this.menuItemConnect.DataBindings.Add(new ConvertingBinding("Enabled", this.session, "ExistsPassword", new InvertBoolConverter(), null));
    this.buttonContinue.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemContinue.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemWizard.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonImportKeyStore.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemImportKeyStore.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonLoadKeyStore.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemLoadKeyStore.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemWizardHost.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonCopy.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemCopy.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonSendUnsent.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemSendUnsent.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonReceiptQueue.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonPrintText.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemPrintText.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonPrinterSpeed.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemPrinterSpeed.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonTemplates.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemTemplates.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonDocumentNumber.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemDocumentNumber.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonCorrectTotals.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemCorrectTotals.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonException48.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemException48.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemValidate.Visible = false;
    // The validate item is offered only when the loaded MessageStamp type has an instance property
    // ActiveBlockId, public or not. Reflection decides this at run time, so the menu follows
    // whichever BramelinDrv assembly is loaded.
    if (PropertyFinder.FindProperty(typeof (MessageStamp), "ActiveBlockId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
      this.menuItemValidate.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    else
      this.menuItemValidate.Visible = false;
    this.buttonRepairOffline.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemRepairOffline.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonMessageStamp.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemMessageStamp.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonReport.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemReport.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonActivateLicense.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemActivateLicense.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemInvalidReceipt.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonRs232Speed.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemRs232Speed.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.buttonShiftClosure.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemShiftClosure.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemIntervalClosure.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemTestShiftClosure.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemDailyClosure.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.menuItemPreliminaryClosure.DataBindings.Add("Enabled", this.session, "ExistsPassword");
    this.radioButtonCurrentDate.DataBindings.Add(new ConvertingBinding("Enabled", this.session, "ExistsPassword", new InvertBoolConverter(), null));
    this.radioButtonManualDate.DataBindings.Add(new ConvertingBinding("Enabled", this.session, "ExistsPassword", new InvertBoolConverter(), null));
    this.textBoxManualDate.DataBindings.Add(new ConvertingBinding("Enabled", this.session, "ExistsPassword", new InvertBoolConverter(), null));
    // ReadOnly is bound directly rather than inverted: the cache path becomes read-only at the
    // same moment the connect controls turn off.
    this.textBoxCachePath.DataBindings.Add("ReadOnly", this.session, "ExistsPassword");
    this.buttonSelectCachePath.DataBindings.Add(new ConvertingBinding("Enabled", this.session, "ExistsPassword", new InvertBoolConverter(), null));
  }

  /// <summary>
  /// Builds the config path by swapping the assembly's extension, for example Viewer.exe becomes
  /// Viewer.config. The result is both stored in the field and returned, and it is null when the
  /// file is missing.
  /// </summary>
  private ConfigFile LoadConfigFile()
  {
    string str = Path.ChangeExtension(this.GetType().Assembly.Location, ".config");
    if (File.Exists(str))
      this.configFile = new ConfigFile(str, false);
    else
      this.configFile = null;
    return this.configFile;
  }

  /// <summary>
  /// A successful result shows nothing. With alwaysShowError false, failures with error codes 0,
  /// 1000, 4002, 4012 and 4030 are also silent; any other code shows an error box whose caption
  /// carries the code.
  /// </summary>
  private void ShowInitResult(BramelinDrvAPIInitResult result, bool alwaysShowError)
  {
    if (result.OK)
      return;
    if (!alwaysShowError)
    {
      switch (result.ErrorCode)
      {
        case 0:
        case 1000:
        case 4002:
        case 4012:
        case 4030:
          return;
      }
    }
    MessageBox.Show(this, result.Message, string.Format("Chyba {0}", result.ErrorCode), MessageBoxButtons.OK, MessageBoxIcon.Hand);
  }

  /// <summary>
  /// The error box follows the same code filter as ShowInitResult. The method does not return after
  /// it, so a failure can produce two boxes: the error, then either the warning (when showWarning
  /// is set and WarningCode is non-zero) or the informational message.
  /// </summary>
  private void ShowStatus(BramelinStatus status, bool alwaysShowError, bool showWarning, string caption, string message)
  {
    if (!status.OK)
    {
      if (alwaysShowError || status.ErrorCode != 0 && status.ErrorCode != 1000 && status.ErrorCode != 4002 && status.ErrorCode != 4012 && status.ErrorCode != 4030)
        MessageBox.Show(this, status.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
    if (showWarning && status.WarningCode != 0)
    {
      MessageBox.Show(this, status.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      return;
    }
    MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
  }

  /// <summary>
  /// Redraws the CHDU panel, the ASN/AU box and the identification, but not the licence box,
  /// because the ChduInfo flag is left out.
  /// </summary>
  private void RefreshView()
  {
    this.Refresh(RefreshParts.ButtonStates | RefreshParts.AUInfo | RefreshParts.IdentificationInfo);
  }

  /// <summary>
  /// Status is refreshed on the session before the view reads it, so UpdateView sees current
  /// values.
  /// </summary>
  private void Refresh(RefreshParts parts)
  {
    this.session.RefreshStatus();
    this.UpdateView(parts);
  }

  /// <summary>
  /// Only a ConfigDir change triggers a full redraw of all four parts; other property changes reach
  /// the UI through data bindings alone.
  /// </summary>
  private void Session_PropertyChanged(object sender, PropertyChangedEventArgs e)
  {
    if (!(e.PropertyName == "ConfigDir"))
      return;
    this.UpdateView(RefreshParts.ButtonStates | RefreshParts.AUInfo | RefreshParts.IdentificationInfo | RefreshParts.ChduInfo);
  }

  /// <summary>
  /// Returns true with an empty string when the current-date radio is selected, so callers pass an
  /// empty date to Initialize. It fails only in manual mode with an empty box; with showMessage set
  /// it then reports the problem and moves focus to that box.
  /// </summary>
  private bool TryGetManualDate(bool showMessage, out string manualDate)
  {
    manualDate = string.Empty;
    if (this.radioButtonManualDate.Checked)
    {
      if (string.IsNullOrEmpty(this.textBoxManualDate.Text))
      {
        if (showMessage)
        {
          MessageBox.Show(this, "Musite zadat datum a cas", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          this.textBoxManualDate.Focus();
        }
        return false;
      }
      manualDate = this.textBoxManualDate.Text;
    }
    return true;
  }

  /// <summary>
  /// BramelinInfo is fetched once and shared by the sections. The flag names do not match the methods:
  /// ButtonStates redraws the CHDU panel, and ChduInfo redraws the licence box.
  /// </summary>
  private void UpdateView(RefreshParts parts)
  {
    // BramelinInfo is called even when only the identification or licence parts are requested.
    BramelinInfoStatus bramelinInfoStatus = this.session.BramelinDriver.BramelinInfo();
    if ((parts & RefreshParts.ButtonStates) == RefreshParts.ButtonStates)
      this.ShowChduInfo(bramelinInfoStatus);
    if ((parts & RefreshParts.ChduInfo) == RefreshParts.ChduInfo)
      this.ShowLicenseInfo();
    if ((parts & RefreshParts.AUInfo) == RefreshParts.AUInfo)
      this.ShowAuthInfo(bramelinInfoStatus);
    if ((parts & RefreshParts.IdentificationInfo) != RefreshParts.IdentificationInfo)
      return;
    // Identification is read from the driver only while connected. A throwing read is treated like
    // missing data, so the "missing" label appears instead of an error.
    try
    {
      IdentifikacneUdaje identificacneUdaje = this.session.IsConnected ? this.session.BramelinDriver.IdentifikacneUdaje() : null;
      this.ShowIdentification(identificacneUdaje);
    }
    catch (Exception)
    {
      this.ShowIdentification((IdentifikacneUdaje) null);
    }
  }

  /// <summary>
  /// Chooses one of four layouts. No session or no connection hides the panel and shows the label;
  /// an unregistered CHDU shows its own label text; otherwise the panel is filled. A connected
  /// session with a null infoStatus matches no branch and leaves the previous display unchanged.
  /// </summary>
  private void ShowChduInfo(BramelinInfoStatus infoStatus)
  {
    if (this.session == null)
    {
      this.panelChdu.Visible = false;
      this.labelChduInfo.Text = "Nenajdena kniznica BramelinDrv.dll";
      this.labelChduInfo.Visible = true;
    }
    else if (!this.session.IsConnected)
    {
      this.panelChdu.Visible = false;
      this.labelChduInfo.Text = "Nenajdena kniznica BramelinDrv.dll";
      this.labelChduInfo.Visible = true;
    }
    else if (infoStatus != null && !infoStatus.Chdu.JeRegistrovane)
    {
      this.panelChdu.Visible = false;
      this.labelChduInfo.Text = "CHDU nie je registrovane";
      this.labelChduInfo.Visible = true;
    }
    else if (infoStatus != null)
    {
      this.panelChdu.Visible = true;
      this.labelChduInfo.Visible = false;
      this.textBoxExternalSerialNumber.Text = infoStatus.Chdu.ExterneSerioveCislo;
      this.textBoxSerialNumber.Text = infoStatus.Chdu.SerioveCislo;
      this.textBoxBlockCount.Text = infoStatus.Chdu.PocetBlokov.ToString();
      this.textBoxChduVersion.Text = infoStatus.Chdu.Verzia;
      this.textBoxPort.Text = infoStatus.Chdu.PortName;
      this.textBoxVersion.Text = infoStatus.Verzia;
      this.linkLabelUnsentCount.Text = infoStatus.PocetNeprihlasenych.ToString();
      this.textBoxLastDocumentNumber.Text = infoStatus.PosledneCisloDokladu.ToString();
      this.textBoxException48.Text = infoStatus.JeVynimka48 ? "Vynimka z registracnej pokladnice" : "Pokladnica za roky 2014 - 2018";
      // DateTime.MinValue means no value, and it is shown as an empty box rather than 01.01.0001.
      if (infoStatus.DatumNajstarsejSpravy == DateTime.MinValue)
        this.textBoxOldestMessageTime.Text = string.Empty;
      else
        this.textBoxOldestMessageTime.Text = string.Format("{0:dd.MM.yyyy HH:mm:ss}", infoStatus.DatumNajstarsejSpravy);
      if (infoStatus.DatumPoslednehoDokladu == DateTime.MinValue)
        this.textBoxLastDocumentTime.Text = string.Empty;
      else
        this.textBoxLastDocumentTime.Text = string.Format("{0:dd.MM.yyyy HH:mm:ss}", infoStatus.DatumPoslednehoDokladu);
      // Checks run in priority order and the first failing condition decides the text. For
      // example, a CHDU with AU loaded but IU missing shows the IU message even if it is also
      // locked.
      if (!infoStatus.Chdu.JeRegistrovane)
        this.textBoxChduState.Text = "CHDU nie je registrovane";
      else if (!infoStatus.Chdu.JeNahrateAU)
        this.textBoxChduState.Text = "Nie je nahrate AU";
      else if (!infoStatus.Chdu.JeNahrateIU)
        this.textBoxChduState.Text = "Nie je nahrate IU";
      else if (!infoStatus.Chdu.JePouzivane)
        this.textBoxChduState.Text = "CHDU nie je pouzivane";
      else if (infoStatus.Chdu.JeZamknute)
        this.textBoxChduState.Text = "CHDU je zamknute";
      else
        this.textBoxChduState.Text = "OK";
      // Only these four licence states set the text; any other value leaves the previous text in
      // place.
      if (infoStatus.LicenciaStatus == LicenciaStatus.Ok)
        this.textBoxLicenseState.Text = "Bez obmedzenia";
      else if (infoStatus.LicenciaStatus == LicenciaStatus.Warning)
        this.textBoxLicenseState.Text = string.Format("Bez obmedzenia, do {0:dd.MM.yyyy}", infoStatus.ExpiraciaLicencie);
      else if (infoStatus.LicenciaStatus == LicenciaStatus.Expired)
        this.textBoxLicenseState.Text = "Platnost licencie vyprsala, vykone sa len predbezna uzavierka";
      else if (infoStatus.LicenciaStatus == LicenciaStatus.ExpiredComment)
        this.textBoxLicenseState.Text = "Platnost licencie vyprsala, vykonaju sa obmedzene funkcie";
    }
  }

  private void ShowIdentification(IdentifikacneUdaje identificationInfo)
  {
    try
    {
      if (identificationInfo != null)
      {
        this.panelIdentification.Visible = true;
        this.labelIdentificationMissing.Visible = false;
        this.textBoxDic.Text = identificationInfo.Dic;
        this.textBoxDkp.Text = identificationInfo.DKP;
        this.textBoxIco.Text = identificationInfo.Ico;
        this.textBoxIcDph.Text = identificationInfo.IcDph;
        this.textBoxVatPayer.Text = identificationInfo.JePlatcaDph ? "Platca DPH" : "Neplatca DPH";
        this.textBoxMobile.Text = identificationInfo.JeMobilna ? "Mobilni prodej" : "Stacionarni prodej";
        this.textBoxFirm.Text = BramelinDialogs.BuildInfoText(identificationInfo.NazovFirmy, identificationInfo.Ulica, identificationInfo.SupisneCislo, identificationInfo.OrientacneCislo, identificationInfo.Psc, identificationInfo.Mesto);
        this.textBoxOrganization.Text = BramelinDialogs.BuildInfoText(identificationInfo.NazovOrganizacnejJednotky, identificationInfo.OrgJednotkaUlica, identificationInfo.OrgJednotkaSupineCislo, identificationInfo.OrgJednotkaOrientacneCislo, identificationInfo.OrgJednotkaPsc, identificationInfo.OrgJednotkaMesto);
      }
      else
      {
        this.panelIdentification.Visible = false;
        this.labelIdentificationMissing.Visible = true;
      }
    }
    catch (Exception)
    {
      this.panelIdentification.Visible = false;
      this.labelIdentificationMissing.Visible = true;
    }
  }

  /// <summary>
  /// Host name and the two version strings are filled before the licence query, so they appear even
  /// when that query throws.
  /// </summary>
  private void ShowLicenseInfo()
  {
    try
    {
      this.textBoxHostName.Text = Environment.MachineName;
      this.textBoxBramelinVersion.Text = AppVersion.GetBramelinVersion();
      this.textBoxBosVersion.Text = AppVersion.GetBosVersion();
      BramelinDrvAPI.BramelinDrvAPI.BramelinDrvAPILicInfo licInfo = this.session.BramelinDriver.InfoOLicencii();
      if (licInfo != null)
      {
        // StateCode 0 shows the single-line licence number with the activation date and software
        // rows. Any other code, a null result or an exception hides those rows and turns the
        // number box into a multi-line message area.
        if (licInfo.StateCode == 0)
        {
          this.textBoxLicenseNumber.Multiline = false;
          this.labelActivationDate.Visible = this.textBoxActivationDate.Visible = true;
          this.labelSoftware.Visible = this.textBoxSoftware.Visible = true;
          this.textBoxLicenseNumber.Text = licInfo.Licencia;
          this.textBoxActivationDate.Text = licInfo.DatumAktivacie.ToString("dd.MM.yyyy");
          this.textBoxSoftware.Text = licInfo.Software;
        }
        else
        {
          this.textBoxLicenseNumber.Multiline = true;
          // Growing to MaximumSize (281 x 64 in the designer) gives the multi-line message room
          // for several lines.
          this.textBoxLicenseNumber.Size = this.textBoxLicenseNumber.MaximumSize;
          this.labelActivationDate.Visible = this.textBoxActivationDate.Visible = false;
          this.labelSoftware.Visible = this.textBoxSoftware.Visible = false;
          // A non-zero state carries its explanation in the Talterix.BosSiteResponse message, reached
          // through this cast.
          this.textBoxLicenseNumber.Text = ((Talterix.BosSiteResponse) licInfo).Message;
        }
      }
      else
      {
        this.textBoxLicenseNumber.Multiline = true;
        this.textBoxLicenseNumber.Size = this.textBoxLicenseNumber.MaximumSize;
        this.labelActivationDate.Visible = this.textBoxActivationDate.Visible = false;
        this.labelSoftware.Visible = this.textBoxSoftware.Visible = false;
        this.textBoxLicenseNumber.Text = "Nepodarilo sa zistit informacie o licencii";
      }
    }
    catch (Exception ex)
    {
      this.textBoxLicenseNumber.Multiline = true;
      this.textBoxLicenseNumber.Size = this.textBoxLicenseNumber.MaximumSize;
      this.labelActivationDate.Visible = this.textBoxActivationDate.Visible = false;
      this.labelSoftware.Visible = this.textBoxSoftware.Visible = false;
      this.textBoxLicenseNumber.Text = "Nepodarilo zistit informacie o licencii; " + ex.Message;
    }
  }

  /// <summary>
  /// Four outcomes: not connected, AU loaded (details panel), AU only written (label plus the
  /// initialize button) and anything else. An exception falls back to the same layout as not
  /// connected.
  /// </summary>
  private void ShowAuthInfo(BramelinInfoStatus infoStatus)
  {
    try
    {
      if (!this.session.IsConnected)
      {
        this.panelInitializeStatus.Visible = false;
        this.labelInitializeStatus.Visible = true;
        this.labelInitializeStatus.Text = "Pociatocna konfiguracia ASN1";
        this.buttonInitialize.Visible = false;
      }
      else if (infoStatus != null && infoStatus.NacitaneAU)
      {
        this.panelInitializeStatus.Visible = true;
        this.labelInitializeStatus.Visible = false;
        this.textBoxAsnDic.Text = infoStatus.Dic;
        this.textBoxAsnDkp.Text = infoStatus.Dkp;
        this.textBoxAsnExpiration.Text = string.Format("{0:dd.MM.yyyy HH:mm:ss}", infoStatus.ExpiraciaAU);
        this.buttonInitialize.Visible = false;
      }
      else if (infoStatus != null && infoStatus.ZapisaneAU)
      {
        this.panelInitializeStatus.Visible = false;
        this.labelInitializeStatus.Visible = true;
        this.labelInitializeStatus.Text = "Pociatocna konfiguracia INI";
        this.buttonInitialize.Visible = true;
      }
      else
      {
        this.panelInitializeStatus.Visible = false;
        this.labelInitializeStatus.Visible = true;
        this.labelInitializeStatus.Text = "Pociatocna konfiguracia ASN1";
        this.buttonInitialize.Visible = false;
      }
    }
    catch (Exception)
    {
      this.panelInitializeStatus.Visible = false;
      this.labelInitializeStatus.Visible = true;
      this.labelInitializeStatus.Text = "Pociatocna konfiguracia ASN1";
      this.buttonInitialize.Visible = false;
    }
  }

  /// <summary>
  /// After the initialize dialog closes, whatever its outcome, the view is redrawn so new AU state
  /// becomes visible.
  /// </summary>
  private void InitializeButton_Click(object sender, EventArgs e)
  {
    this.session.ShowInitializeDialog(this);
    this.RefreshView();
  }

  /// <summary>
  /// Nothing is written for null or empty HTML. The file name uses the current directory and minute
  /// resolution, day_month_year-hour_minute, so two calls in the same minute overwrite the same
  /// file; Process.Start then opens it with the shell's associated program.
  /// </summary>
  private void OpenHtml(string html)
  {
    if (string.IsNullOrEmpty(html))
      return;
    string path = string.Format("neodoslane_{0:dd_MM_yyyy-HH_mm}.txt", DateTime.Now);
    File.WriteAllText(path, html);
    Process.Start(path);
  }

  /// <summary>
  /// The report is fetched only when the link text is non-empty and not "0"; a failed report is
  /// dropped without a message.
  /// </summary>
  private void UnsentLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    if (string.IsNullOrEmpty(this.linkLabelUnsentCount.Text) || !(this.linkLabelUnsentCount.Text != "0"))
      return;
    ReportNeodoslaneStatus reportNeodoslane = this.session.BramelinDriver.ReportNeodoslanych();
    if (!reportNeodoslane.OK)
      return;
    ReportNavigatorForm reportForm = new ReportNavigatorForm(reportNeodoslane);
    reportForm.ShowDialog(this);
  }

  /// <summary>
  /// ValidateNames and CheckFileExists are off and a placeholder file name is preset, so the user
  /// can accept inside any existing folder; only the folder part of the chosen path is kept.
  /// </summary>
  private void SelectCachePath_Click(object sender, EventArgs e)
  {
    OpenFileDialog openFileDialog1 = new OpenFileDialog();
    try
    {
      openFileDialog1.ValidateNames = false;
      openFileDialog1.CheckFileExists = false;
      openFileDialog1.CheckPathExists = true;
      openFileDialog1.FileName = "ChduPath";
      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        this.textBoxCachePath.Text = Path.GetDirectoryName(openFileDialog1.FileName);
        if (this.configFile != null)
          this.configFile.SetValue("CachePath", this.textBoxCachePath.Text);
        string currentDate;
        // A live session is re-initialized at once with its current DKP and password and the new
        // path. If the manual date is missing, the path is still saved but the session keeps its
        // old path.
        if (this.session.IsConnected && this.TryGetManualDate(true, out currentDate))
          this.session.Initialize(this.session.DKP, this.session.Password, this.textBoxCachePath.Text, currentDate, false);
      }
    }
    finally
    {
      openFileDialog1.Dispose();
    }
  }

  /// <summary>
  /// Keys are compared exactly, so F4 alone opens the initialize action while Alt+F4 does not match
  /// and falls through to base handling. Each listed key returns true even when its button is
  /// disabled, so base.ProcessCmdKey, and with it the menu strip's own F2 to F12 shortcuts, never
  /// sees these keys.
  /// </summary>
  protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
  {
    if (keyData == Keys.F2)
    {
      if (this.buttonSendUnsent.Enabled)
        this.ButtonSendUnsent_Click(this.buttonSendUnsent, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F3)
    {
      if (this.buttonPrintUnsent.Enabled)
        this.ButtonPrintUnsent_Click(this.buttonPrintUnsent, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F4)
    {
      if (this.buttonInitialize.Enabled && this.buttonInitialize.Visible)
        this.InitializeButton_Click(this.buttonInitialize, EventArgs.Empty);
      return true;
    }
    // F5 means Connect before a session exists and Continue afterwards, since their Enabled
    // bindings are inverse to each other.
    if (keyData == Keys.F5)
    {
      if (this.buttonConnect.Enabled)
        this.ButtonConnect_Click(this.buttonConnect, EventArgs.Empty);
      else if (this.buttonContinue.Enabled)
        this.ButtonContinue_Click(this.buttonContinue, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F6)
    {
      if (this.buttonImportKeyStore.Enabled)
        this.ButtonImportKeyStore_Click(this.buttonImportKeyStore, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F7)
    {
      if (this.buttonLoadKeyStore.Enabled)
        this.ButtonLoadKeyStore_Click(this.buttonLoadKeyStore, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F8)
    {
      if (this.buttonPrinterSpeed.Enabled)
        this.ButtonPrinterSpeed_Click(this.buttonPrinterSpeed, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F9)
    {
      if (this.buttonTemplates.Enabled)
        this.ButtonTemplates_Click(this.buttonTemplates, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F10)
    {
      if (this.buttonPrintText.Enabled)
        this.ButtonPrintText_Click(this.buttonPrintText, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F11)
    {
      if (this.buttonCopy.Enabled)
        this.ButtonCopy_Click(this.buttonCopy, EventArgs.Empty);
      return true;
    }
    if (keyData == Keys.F12)
    {
      if (this.buttonReport.Enabled)
        this.ButtonReport_Click(this.buttonReport, EventArgs.Empty);
      return true;
    }
    return base.ProcessCmdKey(ref msg, keyData);
  }

  /// <summary>
  /// Wired only to the current-date radio, but CheckedChanged fires on both check and uncheck, so
  /// switching either way passes through here. Leaving manual mode clears the typed date.
  /// </summary>
  private void DateMode_CheckedChanged(object sender, EventArgs e)
  {
    this.textBoxManualDate.ReadOnly = !this.radioButtonManualDate.Checked;
    if (!this.radioButtonCurrentDate.Checked)
      return;
    this.textBoxManualDate.Text = string.Empty;
  }

  /// <summary>
  /// Saves the cache path, initializes the session with an empty DKP and password, then compares
  /// the version stored in the CHDU with the running entry assembly. Declining either prompt resets
  /// the session. This method does not redraw the view itself; a redraw depends on the session
  /// raising PropertyChanged for ConfigDir.
  /// </summary>
  private void Connect()
  {
    try
    {
      if (this.configFile != null)
        this.configFile.SetValue("CachePath", this.textBoxCachePath.Text);
      string currentDate;
      if (this.TryGetManualDate(true, out currentDate))
      {
        BramelinDrvAPIInitResult bramelinDrvApiInitResult = this.session.Initialize(string.Empty, string.Empty, this.textBoxCachePath.Text, currentDate, false);
        this.ShowInitResult(bramelinDrvApiInitResult, false);
        // && binds tighter than ||, so this accepts either an OK result or error code 0 with a
        // live connection.
        if (bramelinDrvApiInitResult.OK || bramelinDrvApiInitResult.ErrorCode == 0 && this.session.IsConnected)
        {
          ChduStoredInfo chduStoredInfo = this.session.GetChduDriver().GetChduStoredInfo();
          if (!string.IsNullOrEmpty(chduStoredInfo.LastMessageVersion))
          {
            Version result = null;
            if (!Version.TryParse(chduStoredInfo.LastMessageVersion, out result))
              Version.TryParse(chduStoredInfo.LastMessageVersion.Substring(1), out result);
            if (result != null)
            {
              Version version1 = Assembly.GetEntryAssembly().GetName().Version;
              if (result < new Version(1, 0, 6, 0) && version1 >= new Version(1, 0, 6, 0))
              {
                if (MessageBox.Show(this, string.Format("V CHDU je priznamka {0} a otvara sa\r\nnasa novou verziou {1}\r\nSkuste otvorit zbernu powershell a poslat asn z cache na chdu potom sa spravy dostanu do TIS a da sa priznamka otvorit", result, version1), "Informacia", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                  this.session.Reset();
              }
              else if (result > version1 && MessageBox.Show(this, string.Format("Otvarate priznamku {0}\r\na CHDU je starsia verzia {1}", version1, result), "Informacia", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
              {
                this.session.Reset();
              }
            }
          }
        }
      }
    }
    catch (Exception ex)
    {
      BramelinSession.ShowException(this, ex, false, true);
    }
    // Runs even after an exception, so the session status matches whatever Initialize managed to
    // do.
    this.session.RefreshStatus();
  }

  /// <summary>
  /// The view is redrawn only when Reset reports success.
  /// </summary>
  private void ResetSession()
  {
    if (!this.session.Reset())
      return;
    this.RefreshView();
  }

  /// <summary>
  /// When the session has no driver yet, a fresh driver instance is created so the test can run
  /// before connecting.
  /// </summary>
  private void ShowConnectionTest()
  {
    BramelinDrvAPI.BramelinDrvAPI driver = this.session.BramelinDriver;
    if (driver == null)
      driver = new BramelinDrvAPI.BramelinDrvAPI();
    ConnectionTestForm testForm = new ConnectionTestForm(driver);
    try
    {
      testForm.ShowDialog(this);
    }
    finally
    {
      testForm.Dispose();
    }
  }

  /// <summary>
  /// Sends a fixed invalid receipt: a total of 0.1 with a single item and a single VAT-breakdown
  /// line at the first rate. TlacVystup.None means nothing is printed. Errors are shown without
  /// code filtering.
  /// </summary>
  private void RegisterInvalidReceipt()
  {
    NeplatnyDokladParams parameters = new NeplatnyDokladParams();
    ((RegisterReceiptRequest) parameters).ExtId = string.Empty;
    ((RegisterReceiptRequest) parameters).PrintParams = (PrintParams) null;
    parameters.Suma = 0.1;
    ((RegisterReceiptRequest) parameters).TlacVystup = TlacVystup.None;
    parameters.RozpisDPH.PridajPolozku(0.1, 0.0, 0.0, UrovenDPH.PrvaSadzba);
    parameters.Polozky.Add(new PokladnicnyDokladPolozka()
    {
      Cena = 0.1,
      Nazov = "1 Telefon (externý vstup)",
      Pocet = 1.0,
      SadzbaDPH = 0.0,
      TypPolozky = PokladnicnyDokladTypPolozky.Ostatna,
      PrintParams = (PrintParams) null
    });
    BramelinDrvAPISendStatus status = this.session.BramelinDriver.NeplatnyDoklad(parameters);
    this.ShowStatus(status, true, true, "1 Telefon (externý vstup)", "Neplatny doklad");
  }

  private void ShowPasswordForm()
  {
    PasswordForm passwordForm = new PasswordForm(this.session.Password);
    try
    {
      passwordForm.ShowDialog(this);
    }
    finally
    {
      passwordForm.Dispose();
    }
  }

  /// <summary>
  /// Maps the dialog result to a ChoiceKind: OK, Yes and Abort each select a kind, and any other
  /// result, Cancel included, keeps the default kind. The report is requested in every case.
  /// </summary>
  private void PrintReport()
  {
    ConfirmDialog confirmDialog = new ConfirmDialog();
    try
    {
      DialogResult dialogResult = confirmDialog.ShowDialog(this);
      ChoiceKind type = ChoiceKind.Ak_nie_je_nastavena_predvolena;
      if (dialogResult == DialogResult.OK)
        type = ChoiceKind.Bez_predvoleneho_nazvu;
      if (dialogResult == DialogResult.Yes)
        type = ChoiceKind.S_predvolenym_nazvom;
      if (dialogResult == DialogResult.Abort)
        type = ChoiceKind.Nulova_cesta;
      BramelinDialogs.PrintReport(this, this.session, type, confirmDialog.GetFirstValue(), confirmDialog.GetSecondValue(), confirmDialog.GetThirdValue());
    }
    finally
    {
      confirmDialog.Dispose();
    }
  }

  /// <summary>
  /// The wizard receives a fresh BramelinInfo snapshot. All four view parts are redrawn after it
  /// closes, however it was closed.
  /// </summary>
  private void ShowWizard()
  {
    WizardForm wizardForm = new WizardForm(this.session.BramelinDriver.BramelinInfo(), this.session);
    try
    {
      wizardForm.ShowDialog(this);
      this.Refresh(RefreshParts.ButtonStates | RefreshParts.AUInfo | RefreshParts.IdentificationInfo | RefreshParts.ChduInfo);
    }
    finally
    {
      wizardForm.Dispose();
    }
  }

  /// <summary>
  /// Import runs only after OK with a details string that is a path to an existing file.
  /// </summary>
  private void ImportKeyStore()
  {
    StatusDialog statusDialog = new StatusDialog(this.session.BramelinDriver.BramelinInfo(), this.session);
    try
    {
      if (statusDialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(statusDialog.GetDetails()) || !File.Exists(statusDialog.GetDetails()))
        return;
      BramelinDialogs.ImportKeyStoreWithPrompt(this, this.session, statusDialog.GetDetails(), statusDialog.GetStatus());
      this.RefreshView();
    }
    finally
    {
      statusDialog.Dispose();
    }
  }

  /// <summary>
  /// The init result from LoadKeyStoreFile is not inspected here; the full redraw afterwards shows
  /// its effect.
  /// </summary>
  private void LoadKeyStore()
  {
    EditorDialog editorDialog = new EditorDialog(this.session);
    try
    {
      if (editorDialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(editorDialog.GetResult()))
        return;
      BramelinDrvAPIInitResult res;
      BramelinDialogs.LoadKeyStoreFile(this, this.session, editorDialog.GetResult(), out res, true);
      this.Refresh(RefreshParts.ButtonStates | RefreshParts.AUInfo | RefreshParts.IdentificationInfo | RefreshParts.ChduInfo);
    }
    finally
    {
      editorDialog.Dispose();
    }
  }

  /// <summary>
  /// Order matters: AU decoding must be available first, then any offline documents are sent, and
  /// only then does the host wizard open. Answering No to the offline prompt, or still having
  /// offline documents after sending, returns without opening the wizard.
  /// </summary>
  private void ShowWizardHost()
  {
    if (!this.session.ExistsDecryptAU)
    {
      if (!this.session.ShowInitializeDialog(this))
      {
        MessageBox.Show(this, "Neda sa vykonat dekodovanie ASN", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      this.Refresh(RefreshParts.AUInfo);
    }
    if (this.session.ExistsOffline)
    {
      if (DialogResult.Yes == MessageBox.Show(this, "Sú offline doklady, ktoré čakajú na odoslanie, majú sa poslať pred zmenou CHDU údajov na CHDU? V prípade NIE sa offline doklady odošlú nakoniec.", "Chyba", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
      {
        // All three flags are on, so the user sees the outcome of the send before the offline
        // check is repeated.
        this.SendUnsent(true, true, true);
        if (this.session.ExistsOffline)
          return;
      }
      else
        return;
    }
    WizardHostForm wizardHostForm = new WizardHostForm(this.session.BramelinDriver.BramelinInfo(), this.session);
    try
    {
      wizardHostForm.ShowDialog(this);
      this.RefreshView();
    }
    finally
    {
      wizardHostForm.Dispose();
    }
  }

  /// <summary>
  /// The dialog's first option becomes Vynimka48 and its text becomes Dovod; the view is redrawn
  /// only after OK.
  /// </summary>
  private void SetException48()
  {
    TextInputDialog inputDialog = new TextInputDialog(ConvertHelper.ToBool(this.textBoxException48.Text));
    try
    {
      if (inputDialog.ShowDialog(this) == DialogResult.OK)
      {
        NastavenieVynimkyStatus vynimkyStatus = this.session.BramelinDriver.NastavenieVynimky48(new NastavenieVynimkyPars()
        {
          Vynimka48 = inputDialog.IsFirstOptionChecked(),
          Dovod = inputDialog.GetEnteredText()
        });
        BramelinSession.ShowStatusMessage(this, vynimkyStatus, string.Empty);
        this.RefreshView();
      }
    }
    finally
    {
      inputDialog.Dispose();
    }
  }

  private void ValidateMessages()
  {
  }

  /// <summary>
  /// The licence key comes from the dialog, while DKP and DIC come from the identification text
  /// boxes last filled by ShowIdentification.
  /// </summary>
  private void ActivateLicense()
  {
    LicenseKeyForm licenseKeyForm = new LicenseKeyForm(this.session);
    try
    {
      if (licenseKeyForm.ShowDialog(this) == DialogResult.OK)
      {
        AktivaciaLicencieStatus aktivaciaLicencie = this.session.BramelinDriver.AktivaciaLicencie(new AktivaciaLicenciePars()
        {
          LicencnyKluc = licenseKeyForm.GetLicenseKey(),
          Dkp = this.textBoxDkp.Text,
          Dic = this.textBoxDic.Text
        });
        BramelinSession.ShowStatusMessage(this, aktivaciaLicencie, string.Empty);
        this.RefreshView();
      }
    }
    finally
    {
      licenseKeyForm.Dispose();
    }
  }

  /// <summary>
  /// A dialog closed with OK but no selected speed gets a warning instead of a driver call. A
  /// failure is reported only when ErrorCode is non-zero, and success shows no message.
  /// </summary>
  private void SetRs232Speed()
  {
    OutputChoiceForm choiceForm = new OutputChoiceForm();
    try
    {
      if (choiceForm.ShowDialog(this) == DialogResult.OK)
      {
        if (choiceForm.GetSelectedValue().HasValue)
        {
          int speed = choiceForm.GetSelectedValue().Value;
          BramelinStatus bramelinStatus = this.session.BramelinDriver.NastavRychlostVstupuRS232(new BramelinNastavRS232Params()
          {
            Rychlost = speed
          });
          if (!bramelinStatus.OK && bramelinStatus.ErrorCode != 0)
            MessageBox.Show(this, bramelinStatus.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
          MessageBox.Show(this, "Zadajte rýchlosť COM portu", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }
    finally
    {
      choiceForm.Dispose();
    }
  }

  /// <summary>
  /// The nullable id and the dialog's validity flag are both passed on; the helper decides what an
  /// invalid or empty choice does.
  /// </summary>
  private void SetPrinterSpeed()
  {
    ItemDialog itemDialog = new ItemDialog();
    try
    {
      if (itemDialog.ShowDialog(this) != DialogResult.OK)
        return;
      BramelinDialogs.SetPrinterSpeed(this, this.session, itemDialog.GetNullableId(), itemDialog.IsSelectionValid());
    }
    finally
    {
      itemDialog.Dispose();
    }
  }

  /// <summary>
  /// Both template initialization and checksum recalculation are requested in one call.
  /// </summary>
  private void InitializeTemplates()
  {
    BramelinStatus status = this.session.BramelinDriver.InicializaciaSablon(new InicializaciaSablonParams()
    {
      InicializovatSablony = true,
      PrepocitatKontrolySucet = true
    });
    BramelinSession.ShowStatusMessage(this, status, "Aktualizacia sablon");
  }

  /// <summary>
  /// Empty text is not sent. Otherwise the text is made to end with Environment.NewLine, so "abc"
  /// is sent as "abc" plus CRLF on Windows.
  /// </summary>
  private void PrintText()
  {
    TextViewerForm viewerForm = new TextViewerForm();
    try
    {
      if (viewerForm.ShowDialog(this) == DialogResult.OK)
      {
        string text = viewerForm.GetText();
        if (!string.IsNullOrEmpty(text))
        {
          if (!text.EndsWith(Environment.NewLine))
            text += Environment.NewLine;
          this.session.BramelinDriver.TlacTextu(new BramelinDrvAPITlacTextParams()
          {
            Text = text
          });
          this.RefreshView();
        }
      }
    }
    finally
    {
      viewerForm.Dispose();
    }
  }

  /// <summary>
  /// Builds copy parameters from one of four source kinds. Any other kind returns before the driver
  /// is called. Templates are initialized before the copy, and the copy runs only if that succeeds;
  /// otherwise the template status is shown instead.
  /// </summary>
  private void PrintDocumentCopy()
  {
    if (this.copySettingsForm == null)
      this.copySettingsForm = new SettingsForm();
    if (this.copySettingsForm.ShowDialog(this) != DialogResult.OK)
      return;
    BramelinDrvAPIKopiaPars drvApiKopiaPars = new BramelinDrvAPIKopiaPars();
    switch (this.copySettingsForm.GetSourceKind())
    {
      case SourceKind.DocumentNumber:
        drvApiKopiaPars.CisloDokladu = this.copySettingsForm.GetCode();
        drvApiKopiaPars.Mesiac = this.copySettingsForm.GetMonth();
        drvApiKopiaPars.Rok = this.copySettingsForm.GetYear();
        break;
      case SourceKind.ChduIdentifier:
        drvApiKopiaPars.ChduIdentifikator = this.copySettingsForm.GetNote();
        break;
      case SourceKind.BlockId:
        drvApiKopiaPars.BlockId = this.copySettingsForm.GetNumber();
        break;
      case SourceKind.ExternalId:
        drvApiKopiaPars.ExterneId = this.copySettingsForm.GetAlias();
        break;
      default:
        return;
    }
    // HTML mode asks the driver for HTML and opens it through OpenHtml; every other mode prints to
    // Stdout.
    if (this.copySettingsForm.GetModeKind() == ModeKind.Html)
      drvApiKopiaPars.TlacVystup = TlacVystup.Html;
    else
      drvApiKopiaPars.TlacVystup = TlacVystup.Stdout;
    BramelinStatus status = this.session.BramelinDriver.InicializaciaSablon(new InicializaciaSablonParams()
    {
      InicializovatSablony = true,
      PrepocitatKontrolySucet = true
    });
    if (status.OK)
    {
      BramelinDrvAPIKopiaStatus drvApiKopiaStatus = this.session.BramelinDriver.KopiaDokladu(drvApiKopiaPars);
      if (this.copySettingsForm.GetModeKind() == ModeKind.Html)
        this.OpenHtml(drvApiKopiaStatus.HTML);
      BramelinSession.ShowStatusMessage(this, drvApiKopiaStatus, string.Empty);
    }
    else
      BramelinSession.ShowStatusMessage(this, status, string.Empty);
  }

  /// <summary>
  /// Sends queued documents with a 120000 ms (two minute) timeout and judges the batch by its last
  /// status alone. A null or empty result returns without a message or redraw.
  /// </summary>
  private void SendUnsent(bool showErrors, bool showWarnings, bool showSuccess)
  {
    try
    {
      BramelinDrvAPIOdosliNeodoslaneParams odosliNeodoslaneParams = new BramelinDrvAPIOdosliNeodoslaneParams()
      {
        Timeout = 120000
      };
      BramelinDrvAPISendStatus[] drvApiSendStatusArray = this.session.BramelinDriver.OdosliNeodoslane(odosliNeodoslaneParams);
      if (drvApiSendStatusArray == null || drvApiSendStatusArray.Length == 0)
        return;
      BramelinDrvAPISendStatus drvApiSendStatus = drvApiSendStatusArray[drvApiSendStatusArray.Length - 1];
      string caption = string.Empty;
      string message = string.Empty;
      MessageBoxIcon icon = MessageBoxIcon.Asterisk;
      // Priority is success, then error, then warning, each gated by its flag. Example: the last
      // status has WarningCode 5 and ErrorCode 0; the success branch fails on the warning and the
      // error branch on the zero code, so the warning box appears if showWarnings is set. With all
      // three flags false no box is shown, but the view is still redrawn.
      if (drvApiSendStatus.WarningCode == 0 && drvApiSendStatus.ErrorCode == 0 && showSuccess)
      {
        caption = "Odoslanie neodoslanych";
        message = "Neodoslane doklady boli uspesne odoslane";
        icon = MessageBoxIcon.Asterisk;
      }
      else if (drvApiSendStatus.ErrorCode != 0 && showErrors)
      {
        caption = string.Format("Chyba {0}", drvApiSendStatus.ErrorCode);
        icon = MessageBoxIcon.Hand;
        message = message + drvApiSendStatus.Message;
      }
      else if (drvApiSendStatus.WarningCode != 0 && showWarnings)
      {
        caption = string.Format("Chyba {0}", drvApiSendStatus.WarningCode);
        icon = MessageBoxIcon.Exclamation;
        message = message + drvApiSendStatus.Message;
      }
      if (!string.IsNullOrEmpty(message))
        MessageBox.Show(this, message, caption, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
      this.RefreshView();
    }
    catch (Exception ex)
    {
      MessageBox.Show(this, ex.Message + Environment.NewLine + ex.StackTrace, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
  }

  /// <summary>
  /// The .asn file is looked up beside the executable under the CHDU serial number, for example
  /// serial 123 gives 123.asn. binPath keeps only the file name, so 123.CHDU.bin is checked
  /// relative to the current working directory.
  /// </summary>
  private void ProcessReceiptQueue()
  {
    string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), this.session.GetChduDriver().GetSerialNumber() + ".asn");
    string binPath = Path.GetFileNameWithoutExtension(path) + ".CHDU.bin";
    if (!File.Exists(path))
    {
      MessageBox.Show(this, "Konfiguracne subory neboli najdene vo vykonnom adresari programu", "Nastavenia pokladnice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }
    else
    {
      if (File.Exists(binPath) && DialogResult.Yes != MessageBox.Show(this, "Nastavenia CHDU ste uz nacitali z konfiguracneho ASN suboru\r\n" + binPath + " pred tym ako ste mohli konfigurovat CHDU podla suboru\r\n" + path + "\r\nChcete pokracovat?", "Nastavenia pokladnice", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
        return;
      // Pending documents are sent silently before the queue dialog opens.
      this.SendUnsent(false, false, false);
      ReceiptQueueDialog queueDialog = new ReceiptQueueDialog(path, binPath);
      try
      {
        if (queueDialog.ShowDialog(this) != DialogResult.OK)
          return;
        MessageBox.Show(this, "Nastavenia pokladne boli zreteazovo aktualizovane vratane dlhodobej pamate pokladne. Aktualizaciu dlhodobej pamate pokladnice nie je mozne vratit spat.", "Nastavenia pokladnice", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.RefreshView();
      }
      finally
      {
        queueDialog.Dispose();
      }
    }
  }

  private void PrintUnsent()
  {
    try
    {
      this.session.BramelinDriver.TlacNeodoslane();
    }
    catch (Exception ex)
    {
      MessageBox.Show(this, ex.Message + Environment.NewLine + ex.StackTrace, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
  }

  /// <summary>
  /// The shift closure runs after OK. HTML output is written to the chosen file only when the
  /// output is Html and both the path and the returned HTML are non-empty; a failed write is
  /// ignored, and the status is reported either way.
  /// </summary>
  private void ShiftClosure()
  {
    PrintOptionsForm2 optionsForm = new PrintOptionsForm2();
    try
    {
      if (optionsForm.ShowDialog(this) == DialogResult.OK)
      {
        BramelinZmenovaUzavierkaParams parameters = new BramelinZmenovaUzavierkaParams()
        {
          Predbezna = optionsForm.IsSummaryChecked(),
          RozpisDph = optionsForm.IsDetailChecked(),
          TlacVystup = optionsForm.GetSelectedOutput()
        };
        BramelinZmenovaUzavierkaStatus status = this.session.BramelinDriver.ZmenovaUzavierka(parameters);
        try
        {
          if (optionsForm.GetSelectedOutput() == TlacVystup.Html && !string.IsNullOrEmpty(optionsForm.GetFilePath()) && !string.IsNullOrEmpty(status.HTML))
            File.WriteAllText(optionsForm.GetFilePath(), status.HTML);
        }
        catch (Exception)
        {
        }
        this.ShowStatus(status, true, true, "Zmenova uzavierka", "Zmenova uzavierka");
      }
    }
    finally
    {
      optionsForm.Dispose();
    }
  }

  /// <summary>
  /// The overview form opens only for a successful closure with Html or MultipleHtmls output. When
  /// DefiniciaPlatidiel returns null, null is passed as the payment list.
  /// </summary>
  private void IntervalClosure()
  {
    PrintOptionsForm optionsForm = new PrintOptionsForm();
    try
    {
      if (optionsForm.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          IntervalovaUzavierkaPars parameters = new IntervalovaUzavierkaPars()
          {
            DatumOd = optionsForm.GetStartDate(),
            DatumDo = optionsForm.GetEndDate(),
            RozpisDph = optionsForm.IsOptionChecked(),
            TlacVystup = optionsForm.GetOutput()
          };
          IntervalovaUzavierkaStatus uzavierkaStatus = this.session.BramelinDriver.IntervalovaUzavierka(parameters);
          if (uzavierkaStatus.OK)
          {
            if (optionsForm.GetOutput() == TlacVystup.MultipleHtmls || optionsForm.GetOutput() == TlacVystup.Html)
            {
              using (ClosureOverviewForm overviewForm = new ClosureOverviewForm(uzavierkaStatus.Uzavierka, this.session.BramelinDriver.DefiniciaPlatidiel()?.Platidla))
              {
                overviewForm.ShowDialog(this);
              }
            }
          }
          else
          {
            MessageBox.Show(this, uzavierkaStatus.Message, "Chyba intervalovej uzavierky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, ex.Message + Environment.NewLine + ex.StackTrace, "Chyba intervalovej uzavierky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }
    finally
    {
      optionsForm.Dispose();
    }
  }

  /// <summary>
  /// Runs a preliminary shift closure with fixed parameters and Stdout output. The options form is
  /// created and disposed without being shown, the returned status is not used, and every exception
  /// is swallowed.
  /// </summary>
  private void TestShiftClosure()
  {
    try
    {
      PrintOptionsForm2 optionsForm = new PrintOptionsForm2();
      try
      {
        this.session.BramelinDriver.ZmenovaUzavierka(new BramelinZmenovaUzavierkaParams()
        {
          Predbezna = true,
          RozpisDph = true,
          TlacVystup = TlacVystup.Stdout
        });
      }
      finally
      {
        optionsForm.Dispose();
      }
    }
    catch (Exception)
    {
    }
  }

  /// <summary>
  /// The selected date and the "last closure" flag come from the dialog; output goes to Stdout and
  /// only failures are reported.
  /// </summary>
  private void PrintDailyClosure()
  {
    try
    {
      SettingsForm2 dateForm = new SettingsForm2();
      try
      {
        if (dateForm.ShowDialog(this) == DialogResult.OK)
        {
          TlacUzavierkyStatus uzavierkyStatus = this.session.BramelinDriver.VytlacDennuUzavierku(new TlacUzavierkyPars()
          {
            Datum = dateForm.SelectedDate(),
            VytlacPoslednu = dateForm.UsesCurrentDate(),
            TlacVystup = TlacVystup.Stdout
          });
          if (!uzavierkyStatus.OK)
            MessageBox.Show(this, uzavierkyStatus.Message, "Chyba tlače dennej uzávierky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
      finally
      {
        dateForm.Dispose();
      }
    }
    catch (Exception ex)
    {
      MessageBox.Show(this, ex.Message + Environment.NewLine + ex.StackTrace, "Chyba tlače dennej uzávierky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
  }

  /// <summary>
  /// Output goes to Stdout; only a failed status or an exception shows a box.
  /// </summary>
  private void PreliminaryClosure()
  {
    try
    {
      PredbeznaUzavierkaStatus uzavierkaStatus = this.session.BramelinDriver.PredbeznaUzavierka(new PredbeznaUzavierkaPars()
      {
        TlacVystup = TlacVystup.Stdout
      });
      if (!uzavierkaStatus.OK)
        MessageBox.Show(this, uzavierkaStatus.Message, "Chyba predbežnej uzávierky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
    catch (Exception ex)
    {
      MessageBox.Show(this, ex.Message + Environment.NewLine + ex.StackTrace, "Chyba predbežnej uzávierky", MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }
  }

  /// <summary>
  /// Sets the last document number together with a reason, then redraws so the new number appears.
  /// </summary>
  private void SetDocumentNumber()
  {
    EntryDialog entryDialog = new EntryDialog();
    try
    {
      if (entryDialog.ShowDialog(this) == DialogResult.OK)
      {
        NastavenieDokladuStatus dokladuStatus = this.session.BramelinDriver.NastavenieCislaDokladu(new NastavenieDokladuPars()
        {
          CisloPoslednehoDokladu = entryDialog.GetEnteredNumber(),
          Dovod = entryDialog.GetEnteredText()
        });
        BramelinSession.ShowStatusMessage(this, dokladuStatus, string.Empty);
        this.RefreshView();
      }
    }
    finally
    {
      entryDialog.Dispose();
    }
  }

  /// <summary>
  /// The dialog is seeded with the CHDU's stored info, and all five totals plus the reason are sent
  /// in a single correction.
  /// </summary>
  private void CorrectTotals()
  {
    TotalsDialog totalsDialog = new TotalsDialog(this.session.GetChduDriver().GetChduStoredInfo());
    try
    {
      if (totalsDialog.ShowDialog(this) == DialogResult.OK)
      {
        OpravaSumyStatus sumyStatus = this.session.BramelinDriver.OpravaCelkovejSumy(new OpravaSumyPars()
        {
          Cena = totalsDialog.GetTotalP1(),
          Cena_P2 = totalsDialog.GetTotalP2(),
          Cena_P3 = totalsDialog.GetTotalP3(),
          Cena_P4 = totalsDialog.GetTotalP4(),
          Cena_P5 = totalsDialog.GetTotalP5(),
          Dovod = totalsDialog.GetNotes()
        });
        BramelinSession.ShowStatusMessage(this, sumyStatus, string.Empty);
        this.RefreshView();
      }
    }
    finally
    {
      totalsDialog.Dispose();
    }
  }

  /// <summary>
  /// First fetches the damaged offline document. Tab 0 repairs only its creation time, and any
  /// other tab sends edited XML; both repairs target the BlockId from that fetch. A failed fetch
  /// shows its status and opens no dialog.
  /// </summary>
  private void RepairOfflineDocument()
  {
    PoskodenyOfflineDokladStatus damagedStatus = this.session.BramelinDriver.GetPoskodenyOfflineDoklad();
    if (damagedStatus.OK)
    {
      DateTimeEntryDialog entryDialog = new DateTimeEntryDialog(damagedStatus.XML);
      try
      {
        if (entryDialog.ShowDialog(this) == DialogResult.OK)
        {
          OpravaOfflineDokladuStatus repairStatus = null;
          if (entryDialog.GetSelectedTab() == 0)
          {
            repairStatus = this.session.BramelinDriver.OpravaOfflineDokladuDatum(new OpravaOfflineDokladuDatumPars()
            {
              DatumVytvorenia = entryDialog.GetSelectedDateTime(),
              BlockId = damagedStatus.BlockId
            });
          }
          else
          {
            repairStatus = this.session.BramelinDriver.OpravaOfflineDokladu(new OpravaOfflineDokladuPars()
            {
              Xml = entryDialog.GetText(),
              BlockId = damagedStatus.BlockId
            });
          }
          BramelinSession.ShowStatusMessage(this, repairStatus, string.Empty);
          this.RefreshView();
        }
      }
      finally
      {
        entryDialog.Dispose();
      }
    }
    else
    {
      BramelinSession.ShowStatusMessage(this, damagedStatus, string.Empty);
    }
  }

  /// <summary>
  /// Login must succeed first. When no stamp exists (ReadMessageStamp(-1) returns null), one is
  /// created before the form opens.
  /// </summary>
  private void EditMessageStamp()
  {
    if (!BramelinSession.GetInstance().ShowLoginDialog(this, true))
      return;
    if (this.session.GetChduDriver().ReadMessageStamp(-1L) == null)
      this.session.GetChduDriver().CreateMessageStamp();
    MessageStampForm stampForm = new MessageStampForm(this.session);
    try
    {
      if (stampForm.ShowDialog(this) == DialogResult.OK)
        this.RefreshView();
    }
    finally
    {
      stampForm.Dispose();
    }
  }

  /// <summary>
  /// The button and menu handlers below only forward to the worker methods above, so a button and
  /// its menu item behave the same.
  /// </summary>
  private void ButtonConnect_Click(object sender, EventArgs e)
  {
    this.Connect();
  }

  private void ButtonContinue_Click(object sender, EventArgs e)
  {
    this.ResetSession();
  }

  private void ButtonConnectionTest_Click(object sender, EventArgs e)
  {
    this.ShowConnectionTest();
  }

  private void ButtonPassword_Click(object sender, EventArgs e)
  {
    this.ShowPasswordForm();
  }

  private void ButtonReport_Click(object sender, EventArgs e)
  {
    this.PrintReport();
  }

  private void ButtonImportKeyStore_Click(object sender, EventArgs e)
  {
    this.ImportKeyStore();
  }

  private void ButtonLoadKeyStore_Click(object sender, EventArgs e)
  {
    this.LoadKeyStore();
  }

  private void ButtonException48_Click(object sender, EventArgs e)
  {
    this.SetException48();
  }

  private void ButtonActivateLicense_Click(object sender, EventArgs e)
  {
    this.ActivateLicense();
  }

  private void ButtonRs232Speed_Click(object sender, EventArgs e)
  {
    this.SetRs232Speed();
  }

  private void ButtonPrinterSpeed_Click(object sender, EventArgs e)
  {
    this.SetPrinterSpeed();
  }

  private void ButtonTemplates_Click(object sender, EventArgs e)
  {
    this.InitializeTemplates();
  }

  private void ButtonPrintText_Click(object sender, EventArgs e)
  {
    this.PrintText();
  }

  private void ButtonCopy_Click(object sender, EventArgs e)
  {
    this.PrintDocumentCopy();
  }

  private void ButtonSendUnsent_Click(object sender, EventArgs e)
  {
    this.SendUnsent(true, true, true);
  }

  private void ButtonReceiptQueue_Click(object sender, EventArgs e)
  {
    this.ProcessReceiptQueue();
  }

  private void ButtonPrintUnsent_Click(object sender, EventArgs e)
  {
    this.PrintUnsent();
  }

  private void ButtonShiftClosure_Click(object sender, EventArgs e)
  {
    this.ShiftClosure();
  }

  private void ButtonDocumentNumber_Click(object sender, EventArgs e)
  {
    this.SetDocumentNumber();
  }

  private void ButtonCorrectTotals_Click(object sender, EventArgs e)
  {
    this.CorrectTotals();
  }

  private void ButtonRepairOffline_Click(object sender, EventArgs e)
  {
    this.RepairOfflineDocument();
  }

  private void ButtonMessageStamp_Click(object sender, EventArgs e)
  {
    this.EditMessageStamp();
  }

  private void MenuConnect_Click(object sender, EventArgs e)
  {
    this.Connect();
  }

  private void MenuContinue_Click(object sender, EventArgs e)
  {
    this.ResetSession();
  }

  private void MenuConnectionTest_Click(object sender, EventArgs e)
  {
    this.ShowConnectionTest();
  }

  private void MenuInvalidReceipt_Click(object sender, EventArgs e)
  {
    this.RegisterInvalidReceipt();
  }

  private void MenuPassword_Click(object sender, EventArgs e)
  {
    this.ShowPasswordForm();
  }

  private void MenuReport_Click(object sender, EventArgs e)
  {
    this.PrintReport();
  }

  private void MenuExit_Click(object sender, EventArgs e)
  {
    Application.Exit();
  }

  private void MenuWizard_Click(object sender, EventArgs e)
  {
    this.ShowWizard();
  }

  private void MenuImportKeyStore_Click(object sender, EventArgs e)
  {
    this.ImportKeyStore();
  }

  private void MenuLoadKeyStore_Click(object sender, EventArgs e)
  {
    this.LoadKeyStore();
  }

  private void MenuWizardHost_Click(object sender, EventArgs e)
  {
    this.ShowWizardHost();
  }

  private void MenuException48_Click(object sender, EventArgs e)
  {
    this.SetException48();
  }

  private void MenuValidate_Click(object sender, EventArgs e)
  {
    this.ValidateMessages();
  }

  private void MenuActivateLicense_Click(object sender, EventArgs e)
  {
    this.ActivateLicense();
  }

  private void MenuRs232Speed_Click(object sender, EventArgs e)
  {
    this.SetRs232Speed();
  }

  private void MenuPrinterSpeed_Click(object sender, EventArgs e)
  {
    this.SetPrinterSpeed();
  }

  private void MenuTemplates_Click(object sender, EventArgs e)
  {
    this.InitializeTemplates();
  }

  private void MenuPrintText_Click(object sender, EventArgs e)
  {
    this.PrintText();
  }

  private void MenuCopy_Click(object sender, EventArgs e)
  {
    this.PrintDocumentCopy();
  }

  private void MenuSendUnsent_Click(object sender, EventArgs e)
  {
    this.SendUnsent(true, true, true);
  }

  private void MenuPrintUnsent_Click(object sender, EventArgs e)
  {
    this.PrintUnsent();
  }

  private void MenuShiftClosure_Click(object sender, EventArgs e)
  {
    this.ShiftClosure();
  }

  private void MenuIntervalClosure_Click(object sender, EventArgs e)
  {
    this.IntervalClosure();
  }

  private void MenuTestShiftClosure_Click(object sender, EventArgs e)
  {
    this.TestShiftClosure();
  }

  private void MenuDailyClosure_Click(object sender, EventArgs e)
  {
    this.PrintDailyClosure();
  }

  private void MenuPreliminaryClosure_Click(object sender, EventArgs e)
  {
    this.PreliminaryClosure();
  }

  private void MenuDocumentNumber_Click(object sender, EventArgs e)
  {
    this.SetDocumentNumber();
  }

  private void MenuCorrectTotals_Click(object sender, EventArgs e)
  {
    this.CorrectTotals();
  }

  private void MenuRepairOffline_Click(object sender, EventArgs e)
  {
    this.RepairOfflineDocument();
  }

  private void MenuMessageStamp_Click(object sender, EventArgs e)
  {
    this.EditMessageStamp();
  }

  /// <summary>
  /// Disposes the designer container, which holds the tooltip, before the base form cleanup.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Creates every control, suspends layout while positions, texts and event handlers are set, then
  /// resumes layout. Enabled values set here are only starting values; SetupBindings replaces them
  /// for every bound control.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.groupBoxInitialInfoAsn = new GroupBox();
    this.labelInitializeStatus = new Label();
    this.panelInitializeStatus = new Panel();
    this.textBoxAsnExpiration = new TextBox();
    this.labelAsnDic = new Label();
    this.textBoxAsnDkp = new TextBox();
    this.labelAsnDkp = new Label();
    this.textBoxAsnDic = new TextBox();
    this.labelAsnExpiration = new Label();
    this.buttonImportKeyStore = new Button();
    this.groupBoxIdentification = new GroupBox();
    this.labelIdentificationMissing = new Label();
    this.panelIdentification = new Panel();
    this.groupBoxOrganization = new GroupBox();
    this.textBoxOrganization = new TextBox();
    this.groupBoxFirm = new GroupBox();
    this.textBoxFirm = new TextBox();
    this.labelMobile = new Label();
    this.textBoxMobile = new TextBox();
    this.labelVatPayer = new Label();
    this.textBoxVatPayer = new TextBox();
    this.labelDic = new Label();
    this.labelIco = new Label();
    this.textBoxDkp = new TextBox();
    this.labelIcDph = new Label();
    this.labelDkp = new Label();
    this.textBoxIcDph = new TextBox();
    this.textBoxDic = new TextBox();
    this.textBoxIco = new TextBox();
    this.buttonLoadKeyStore = new Button();
    this.groupBoxChdu = new GroupBox();
    this.panelChdu = new Panel();
    this.labelPort = new Label();
    this.textBoxPort = new TextBox();
    this.labelExternalSerialNumber = new Label();
    this.textBoxExternalSerialNumber = new TextBox();
    this.labelChduVersion = new Label();
    this.textBoxChduVersion = new TextBox();
    this.labelSerialNumber = new Label();
    this.labelBlockCount = new Label();
    this.textBoxBlockCount = new TextBox();
    this.textBoxSerialNumber = new TextBox();
    this.labelChduInfo = new Label();
    this.panelCommunication = new Panel();
    this.labelLicenseState = new Label();
    this.textBoxLicenseState = new TextBox();
    this.textBoxLastDocumentTime = new TextBox();
    this.textBoxOldestMessageTime = new TextBox();
    this.labelException48 = new Label();
    this.textBoxException48 = new TextBox();
    this.labelLastDocument = new Label();
    this.textBoxLastDocumentNumber = new TextBox();
    this.labelChduState = new Label();
    this.textBoxChduState = new TextBox();
    this.labelVersion = new Label();
    this.textBoxVersion = new TextBox();
    this.labelUnsentCount = new Label();
    this.linkLabelUnsentCount = new LinkLabel();
    this.buttonConnect = new Button();
    this.buttonContinue = new Button();
    this.buttonPrintUnsent = new Button();
    this.buttonSendUnsent = new Button();
    this.buttonPrintText = new Button();
    this.buttonPrinterSpeed = new Button();
    this.buttonInitialize = new Button();
    this.buttonCopy = new Button();
    this.buttonRepairOffline = new Button();
    this.buttonCorrectTotals = new Button();
    this.buttonDocumentNumber = new Button();
    this.buttonException48 = new Button();
    this.groupBoxCommunication = new GroupBox();
    this.toolTip = new ToolTip(this.components);
    this.textBoxLicenseNumber = new TextBox();
    this.textBoxActivationDate = new TextBox();
    this.textBoxHostName = new TextBox();
    this.textBoxBramelinVersion = new TextBox();
    this.textBoxBosVersion = new TextBox();
    this.groupBoxCachePath = new GroupBox();
    this.buttonSelectCachePath = new Button();
    this.textBoxCachePath = new TextBox();
    this.labelCachePath = new Label();
    this.buttonTemplates = new Button();
    this.buttonMessageStamp = new Button();
    this.buttonReport = new Button();
    this.buttonActivateLicense = new Button();
    this.buttonPassword = new Button();
    this.buttonConnectionTest = new Button();
    this.radioButtonCurrentDate = new RadioButton();
    this.radioButtonManualDate = new RadioButton();
    this.textBoxManualDate = new TextBox();
    this.groupBoxDateMethod = new GroupBox();
    this.flowLayoutPanelDateMethod = new FlowLayoutPanel();
    this.buttonRs232Speed = new Button();
    this.groupBoxLicense = new GroupBox();
    this.labelBosVersion = new Label();
    this.labelBramelinVersion = new Label();
    this.labelHostName = new Label();
    this.labelSoftware = new Label();
    this.textBoxSoftware = new TextBox();
    this.labelActivationDate = new Label();
    this.labelLicenseNumber = new Label();
    this.buttonShiftClosure = new Button();
    this.menuStrip = new MenuStrip();
    this.menuItemFile = new BindableMenuItem();
    this.menuItemConnect = new BindableMenuItem();
    this.menuItemContinue = new BindableMenuItem();
    this.separatorFile1 = new ToolStripSeparator();
    this.menuItemConnectionTest = new BindableMenuItem();
    this.menuItemInvalidReceipt = new BindableMenuItem();
    this.menuItemPassword = new BindableMenuItem();
    this.menuItemReport = new BindableMenuItem();
    this.separatorFile2 = new ToolStripSeparator();
    this.menuItemExit = new BindableMenuItem();
    this.menuItemProcess = new BindableMenuItem();
    this.menuItemWizard = new BindableMenuItem();
    this.separatorProcess1 = new ToolStripSeparator();
    this.menuItemImportKeyStore = new BindableMenuItem();
    this.menuItemLoadKeyStore = new BindableMenuItem();
    this.separatorProcess2 = new ToolStripSeparator();
    this.menuItemWizardHost = new BindableMenuItem();
    this.separatorProcess3 = new ToolStripSeparator();
    this.menuItemException48 = new BindableMenuItem();
    this.menuItemValidate = new BindableMenuItem();
    this.separatorProcess4 = new ToolStripSeparator();
    this.menuItemActivateLicense = new BindableMenuItem();
    this.menuItemInfo = new BindableMenuItem();
    this.menuItemRs232Speed = new BindableMenuItem();
    this.menuItemPrinterSpeed = new BindableMenuItem();
    this.separatorInfo1 = new ToolStripSeparator();
    this.menuItemTemplates = new BindableMenuItem();
    this.separatorInfo2 = new ToolStripSeparator();
    this.menuItemPrintText = new BindableMenuItem();
    this.menuItemCopy = new BindableMenuItem();
    this.menuItemClosures = new BindableMenuItem();
    this.menuItemSendUnsent = new BindableMenuItem();
    this.menuItemPrintUnsent = new BindableMenuItem();
    this.menuItemDebug = new BindableMenuItem();
    this.menuItemShiftClosure = new BindableMenuItem();
    this.menuItemIntervalClosure = new BindableMenuItem();
    this.separatorDebug = new ToolStripSeparator();
    this.menuItemTestShiftClosure = new BindableMenuItem();
    this.menuItemDailyClosure = new BindableMenuItem();
    this.menuItemPreliminaryClosure = new BindableMenuItem();
    this.menuItemAbout = new BindableMenuItem();
    this.menuItemDocumentNumber = new BindableMenuItem();
    this.menuItemCorrectTotals = new BindableMenuItem();
    this.menuItemRepairOffline = new BindableMenuItem();
    this.separatorAbout = new ToolStripSeparator();
    this.menuItemMessageStamp = new BindableMenuItem();
    this.buttonReceiptQueue = new Button();
    this.groupBoxInitialInfoAsn.SuspendLayout();
    this.panelInitializeStatus.SuspendLayout();
    this.groupBoxIdentification.SuspendLayout();
    this.panelIdentification.SuspendLayout();
    this.groupBoxOrganization.SuspendLayout();
    this.groupBoxFirm.SuspendLayout();
    this.groupBoxChdu.SuspendLayout();
    this.panelChdu.SuspendLayout();
    this.panelCommunication.SuspendLayout();
    this.groupBoxCommunication.SuspendLayout();
    this.groupBoxCachePath.SuspendLayout();
    this.groupBoxDateMethod.SuspendLayout();
    this.flowLayoutPanelDateMethod.SuspendLayout();
    this.groupBoxLicense.SuspendLayout();
    this.menuStrip.SuspendLayout();
    this.SuspendLayout();
    this.groupBoxInitialInfoAsn.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.groupBoxInitialInfoAsn.Controls.Add(this.labelInitializeStatus);
    this.groupBoxInitialInfoAsn.Controls.Add(this.panelInitializeStatus);
    this.groupBoxInitialInfoAsn.Location = new Point(9, 415);
    this.groupBoxInitialInfoAsn.Name = "groupBoxInitialInfoASN";
    this.groupBoxInitialInfoAsn.Size = new Size(665, 115);
    this.groupBoxInitialInfoAsn.TabIndex = 1;
    this.groupBoxInitialInfoAsn.TabStop = false;
    this.groupBoxInitialInfoAsn.Text = "Predchádzajúca úspešná inicializácia z ASN";
    this.labelInitializeStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.labelInitializeStatus.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.labelInitializeStatus.ForeColor = Color.Black;
    this.labelInitializeStatus.Location = new Point(3, 13);
    this.labelInitializeStatus.Name = "labelInitializeStatus";
    this.labelInitializeStatus.Size = new Size(656, 96);
    this.labelInitializeStatus.TabIndex = 17;
    this.labelInitializeStatus.Text = "Pociatocna konfiguracia ASN1";
    this.labelInitializeStatus.TextAlign = ContentAlignment.MiddleCenter;
    this.panelInitializeStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.panelInitializeStatus.Controls.Add(this.textBoxAsnExpiration);
    this.panelInitializeStatus.Controls.Add(this.labelAsnDic);
    this.panelInitializeStatus.Controls.Add(this.textBoxAsnDkp);
    this.panelInitializeStatus.Controls.Add(this.labelAsnDkp);
    this.panelInitializeStatus.Controls.Add(this.textBoxAsnDic);
    this.panelInitializeStatus.Controls.Add(this.labelAsnExpiration);
    this.panelInitializeStatus.Location = new Point(6, 19);
    this.panelInitializeStatus.Name = "panelInitializeStatus";
    this.panelInitializeStatus.Size = new Size(656, 92);
    this.panelInitializeStatus.TabIndex = 14;
    this.panelInitializeStatus.Visible = false;
    this.textBoxAsnExpiration.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxAsnExpiration.BackColor = Color.White;
    this.textBoxAsnExpiration.BorderStyle = BorderStyle.None;
    this.textBoxAsnExpiration.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxAsnExpiration.Location = new Point(90, 67);
    this.textBoxAsnExpiration.Name = "textBoxASN1Expiration";
    this.textBoxAsnExpiration.Size = new Size(402, 15);
    this.textBoxAsnExpiration.TabIndex = 11;
    this.labelAsnDic.AutoSize = true;
    this.labelAsnDic.Location = new Point(6, 11);
    this.labelAsnDic.Name = "labelInitializeStatusDic";
    this.labelAsnDic.Size = new Size(28, 13);
    this.labelAsnDic.TabIndex = 5;
    this.labelAsnDic.Text = "DIC:";
    this.textBoxAsnDkp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxAsnDkp.BackColor = Color.White;
    this.textBoxAsnDkp.BorderStyle = BorderStyle.None;
    this.textBoxAsnDkp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxAsnDkp.Location = new Point(90, 37);
    this.textBoxAsnDkp.Name = "textBoxASN1Dkp";
    this.textBoxAsnDkp.Size = new Size(563, 15);
    this.textBoxAsnDkp.TabIndex = 9;
    this.labelAsnDkp.AutoSize = true;
    this.labelAsnDkp.Location = new Point(4, 39);
    this.labelAsnDkp.Name = "labelInitializeStatusDKP";
    this.labelAsnDkp.Size = new Size(84, 13);
    this.labelAsnDkp.TabIndex = 6;
    this.labelAsnDkp.Text = "Číslo pokladnice:";
    this.textBoxAsnDic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxAsnDic.BackColor = Color.White;
    this.textBoxAsnDic.BorderStyle = BorderStyle.None;
    this.textBoxAsnDic.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxAsnDic.Location = new Point(90, 9);
    this.textBoxAsnDic.Name = "textBoxASN1Dic";
    this.textBoxAsnDic.Size = new Size(563, 15);
    this.textBoxAsnDic.TabIndex = 8;
    this.labelAsnExpiration.AutoSize = true;
    this.labelAsnExpiration.Location = new Point(3, 69);
    this.labelAsnExpiration.Name = "labelInitializeStatusStatus";
    this.labelAsnExpiration.Size = new Size(49, 13);
    this.labelAsnExpiration.TabIndex = 1;
    this.labelAsnExpiration.Text = "Expirácia:";
    this.buttonImportKeyStore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonImportKeyStore.Enabled = false;
    this.buttonImportKeyStore.Location = new Point(683, 100);
    this.buttonImportKeyStore.Name = "btn_InitializeStatus_CHDUState";
    this.buttonImportKeyStore.Size = new Size(189, 30);
    this.buttonImportKeyStore.TabIndex = 5;
    this.buttonImportKeyStore.Text = "&Inicializacia CHDU";
    this.buttonImportKeyStore.UseVisualStyleBackColor = true;
    this.buttonImportKeyStore.Click += new EventHandler(this.ButtonImportKeyStore_Click);
    this.groupBoxIdentification.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.groupBoxIdentification.Controls.Add(this.labelIdentificationMissing);
    this.groupBoxIdentification.Controls.Add(this.panelIdentification);
    this.groupBoxIdentification.Location = new Point(9, 536);
    this.groupBoxIdentification.Name = "groupBoxInitialInfoMFDP";
    this.groupBoxIdentification.Size = new Size(665, 220);
    this.groupBoxIdentification.TabIndex = 2;
    this.groupBoxIdentification.TabStop = false;
    this.groupBoxIdentification.Text = "Informácie o pokladnici z CHDU";
    this.labelIdentificationMissing.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.labelIdentificationMissing.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.labelIdentificationMissing.ForeColor = Color.Black;
    this.labelIdentificationMissing.Location = new Point(5, 14);
    this.labelIdentificationMissing.Name = "labelMfdpInfoMfdp";
    this.labelIdentificationMissing.Size = new Size(656, 200);
    this.labelIdentificationMissing.TabIndex = 1;
    this.labelIdentificationMissing.Text = "CHDU nie je inicializované. Nastavte konfiguráciu pokladne a overte platnosť Vašej licencie v EET.";
    this.labelIdentificationMissing.TextAlign = ContentAlignment.MiddleCenter;
    this.panelIdentification.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.panelIdentification.Controls.Add(this.groupBoxOrganization);
    this.panelIdentification.Controls.Add(this.groupBoxFirm);
    this.panelIdentification.Controls.Add(this.labelMobile);
    this.panelIdentification.Controls.Add(this.textBoxMobile);
    this.panelIdentification.Controls.Add(this.labelVatPayer);
    this.panelIdentification.Controls.Add(this.textBoxVatPayer);
    this.panelIdentification.Controls.Add(this.labelDic);
    this.panelIdentification.Controls.Add(this.labelIco);
    this.panelIdentification.Controls.Add(this.textBoxDkp);
    this.panelIdentification.Controls.Add(this.labelIcDph);
    this.panelIdentification.Controls.Add(this.labelDkp);
    this.panelIdentification.Controls.Add(this.textBoxIcDph);
    this.panelIdentification.Controls.Add(this.textBoxDic);
    this.panelIdentification.Controls.Add(this.textBoxIco);
    this.panelIdentification.Location = new Point(6, 19);
    this.panelIdentification.Name = "panelMfdpInfoMfdp";
    this.panelIdentification.Size = new Size(653, 195);
    this.panelIdentification.TabIndex = 0;
    this.panelIdentification.Visible = false;
    this.groupBoxOrganization.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.groupBoxOrganization.Controls.Add(this.textBoxOrganization);
    this.groupBoxOrganization.Location = new Point(325, 104);
    this.groupBoxOrganization.Name = "groupBoxMfdpInfoOrganization";
    this.groupBoxOrganization.Size = new Size(325, 89);
    this.groupBoxOrganization.TabIndex = 22;
    this.groupBoxOrganization.TabStop = false;
    this.groupBoxOrganization.Text = "Organizačná jednotka";
    this.textBoxOrganization.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxOrganization.BackColor = Color.White;
    this.textBoxOrganization.BorderStyle = BorderStyle.None;
    this.textBoxOrganization.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxOrganization.Location = new Point(6, 18);
    this.textBoxOrganization.Multiline = true;
    this.textBoxOrganization.Name = "textBoxMfdpInfoOrganization";
    this.textBoxOrganization.Size = new Size(313, 65);
    this.textBoxOrganization.TabIndex = 16;
    this.groupBoxFirm.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.groupBoxFirm.Controls.Add(this.textBoxFirm);
    this.groupBoxFirm.Location = new Point(7, 104);
    this.groupBoxFirm.Name = "groupBoxMfdpInfoFirm";
    this.groupBoxFirm.Size = new Size(311, 89);
    this.groupBoxFirm.TabIndex = 21;
    this.groupBoxFirm.TabStop = false;
    this.groupBoxFirm.Text = "Firma";
    this.textBoxFirm.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxFirm.BackColor = Color.White;
    this.textBoxFirm.BorderStyle = BorderStyle.None;
    this.textBoxFirm.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxFirm.Location = new Point(6, 18);
    this.textBoxFirm.Multiline = true;
    this.textBoxFirm.Name = "textBoxMfdpInfoFirm";
    this.textBoxFirm.Size = new Size(299, 65);
    this.textBoxFirm.TabIndex = 16;
    this.labelMobile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.labelMobile.AutoSize = true;
    this.labelMobile.Location = new Point(328, 35);
    this.labelMobile.Name = "labelMfdpInfoMobile";
    this.labelMobile.Size = new Size(47, 13);
    this.labelMobile.TabIndex = 19;
    this.labelMobile.Text = "Mobilita:";
    this.textBoxMobile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.textBoxMobile.BackColor = Color.White;
    this.textBoxMobile.BorderStyle = BorderStyle.None;
    this.textBoxMobile.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxMobile.Location = new Point(396, 33);
    this.textBoxMobile.Name = "textBoxMfdpInfoMobile";
    this.textBoxMobile.Size = new Size(253, 15);
    this.textBoxMobile.TabIndex = 20;
    this.labelVatPayer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.labelVatPayer.AutoSize = true;
    this.labelVatPayer.Location = new Point(328, 9);
    this.labelVatPayer.Name = "labelMfdpInfoPlatcaDph";
    this.labelVatPayer.Size = new Size(66, 13);
    this.labelVatPayer.TabIndex = 17;
    this.labelVatPayer.Text = "Platca DPH:";
    this.textBoxVatPayer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.textBoxVatPayer.BackColor = Color.White;
    this.textBoxVatPayer.BorderStyle = BorderStyle.None;
    this.textBoxVatPayer.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxVatPayer.Location = new Point(396, 6);
    this.textBoxVatPayer.Name = "textBoxMfdpInfoPlatcaDph";
    this.textBoxVatPayer.Size = new Size(253, 15);
    this.textBoxVatPayer.TabIndex = 18;
    this.labelDic.AutoSize = true;
    this.labelDic.Location = new Point(9, 10);
    this.labelDic.Name = "labelMfdpInfoDic";
    this.labelDic.Size = new Size(28, 13);
    this.labelDic.TabIndex = 0;
    this.labelDic.Text = "DIC:";
    this.labelIco.AutoSize = true;
    this.labelIco.Location = new Point(9, 35);
    this.labelIco.Name = "labelMfdpInfoIco";
    this.labelIco.Size = new Size(28, 13);
    this.labelIco.TabIndex = 1;
    this.labelIco.Text = "IČO:";
    this.textBoxDkp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxDkp.BackColor = Color.White;
    this.textBoxDkp.BorderStyle = BorderStyle.None;
    this.textBoxDkp.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxDkp.Location = new Point(92, 80);
    this.textBoxDkp.Name = "textBoxMfdpInfoIcDph";
    this.textBoxDkp.Size = new Size(228, 15);
    this.textBoxDkp.TabIndex = 15;
    this.labelIcDph.AutoSize = true;
    this.labelIcDph.Location = new Point(9, 59);
    this.labelIcDph.Name = "labelMfdpInfoIcDph";
    this.labelIcDph.Size = new Size(46, 13);
    this.labelIcDph.TabIndex = 2;
    this.labelIcDph.Text = "IČ-DPH:";
    this.labelDkp.AutoSize = true;
    this.labelDkp.Location = new Point(9, 82);
    this.labelDkp.Name = "labelMfdpInfoIdentificationInfo";
    this.labelDkp.Size = new Size(84, 13);
    this.labelDkp.TabIndex = 3;
    this.labelDkp.Text = "Číslo pokladnice:";
    this.textBoxIcDph.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxIcDph.BackColor = Color.White;
    this.textBoxIcDph.BorderStyle = BorderStyle.None;
    this.textBoxIcDph.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxIcDph.Location = new Point(92, 57);
    this.textBoxIcDph.Name = "textBoxMfdpInfoIdentificationInfo";
    this.textBoxIcDph.Size = new Size(228, 15);
    this.textBoxIcDph.TabIndex = 14;
    this.textBoxDic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxDic.BackColor = Color.White;
    this.textBoxDic.BorderStyle = BorderStyle.None;
    this.textBoxDic.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxDic.Location = new Point(92, 8);
    this.textBoxDic.Name = "textBoxMfdpInfoDic";
    this.textBoxDic.Size = new Size(228, 15);
    this.textBoxDic.TabIndex = 12;
    this.textBoxIco.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxIco.BackColor = Color.White;
    this.textBoxIco.BorderStyle = BorderStyle.None;
    this.textBoxIco.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxIco.Location = new Point(92, 33);
    this.textBoxIco.Name = "textBoxMfdpInfoIco";
    this.textBoxIco.Size = new Size(228, 15);
    this.textBoxIco.TabIndex = 13;
    this.buttonLoadKeyStore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonLoadKeyStore.Enabled = false;
    this.buttonLoadKeyStore.Location = new Point(683, 131);
    this.buttonLoadKeyStore.Name = "btn_MfdpInfo_Save";
    this.buttonLoadKeyStore.Size = new Size(189, 30);
    this.buttonLoadKeyStore.TabIndex = 6;
    this.buttonLoadKeyStore.Text = "&Aktívacia pokladnice v EET";
    this.buttonLoadKeyStore.UseVisualStyleBackColor = true;
    this.buttonLoadKeyStore.Click += new EventHandler(this.ButtonLoadKeyStore_Click);
    this.groupBoxChdu.Controls.Add(this.panelChdu);
    this.groupBoxChdu.Location = new Point(12, 135);
    this.groupBoxChdu.Name = "groupBoxCHDU";
    this.groupBoxChdu.Size = new Size(274, 182);
    this.groupBoxChdu.TabIndex = 0;
    this.groupBoxChdu.TabStop = false;
    this.groupBoxChdu.Text = "CHDU Aktuálny prevádzkový stav";
    this.panelChdu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.panelChdu.Controls.Add(this.labelPort);
    this.panelChdu.Controls.Add(this.textBoxPort);
    this.panelChdu.Controls.Add(this.labelExternalSerialNumber);
    this.panelChdu.Controls.Add(this.textBoxExternalSerialNumber);
    this.panelChdu.Controls.Add(this.labelChduVersion);
    this.panelChdu.Controls.Add(this.textBoxChduVersion);
    this.panelChdu.Controls.Add(this.labelSerialNumber);
    this.panelChdu.Controls.Add(this.labelBlockCount);
    this.panelChdu.Controls.Add(this.textBoxBlockCount);
    this.panelChdu.Controls.Add(this.textBoxSerialNumber);
    this.panelChdu.Location = new Point(6, 16);
    this.panelChdu.Name = "panelCHDU";
    this.panelChdu.Size = new Size(260, 133);
    this.panelChdu.TabIndex = 19;
    this.labelPort.AutoSize = true;
    this.labelPort.Location = new Point(4, 9);
    this.labelPort.Name = "labelCommunicationPort";
    this.labelPort.Size = new Size(29, 13);
    this.labelPort.TabIndex = 22;
    this.labelPort.Text = "Port:";
    this.textBoxPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxPort.BackColor = Color.White;
    this.textBoxPort.BorderStyle = BorderStyle.None;
    this.textBoxPort.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxPort.Location = new Point(98, 7);
    this.textBoxPort.Name = "textBoxCommunicationPort";
    this.textBoxPort.Size = new Size(157, 15);
    this.textBoxPort.TabIndex = 23;
    this.labelExternalSerialNumber.AutoSize = true;
    this.labelExternalSerialNumber.Location = new Point(4, 84);
    this.labelExternalSerialNumber.Name = "labelExternalSerialNumber";
    this.labelExternalSerialNumber.Size = new Size(88, 13);
    this.labelExternalSerialNumber.TabIndex = 20;
    this.labelExternalSerialNumber.Text = "Ext. Sériové číslo:";
    this.textBoxExternalSerialNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxExternalSerialNumber.BackColor = Color.White;
    this.textBoxExternalSerialNumber.BorderStyle = BorderStyle.None;
    this.textBoxExternalSerialNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxExternalSerialNumber.Location = new Point(98, 82);
    this.textBoxExternalSerialNumber.Name = "textBoxExternalSerialNumber";
    this.textBoxExternalSerialNumber.Size = new Size(157, 15);
    this.textBoxExternalSerialNumber.TabIndex = 21;
    this.toolTip.SetToolTip(this.textBoxExternalSerialNumber, "Ext. Sériové číslo");
    this.labelChduVersion.AutoSize = true;
    this.labelChduVersion.Location = new Point(4, 32);
    this.labelChduVersion.Name = "labelSerialNumber";
    this.labelChduVersion.Size = new Size(39, 13);
    this.labelChduVersion.TabIndex = 18;
    this.labelChduVersion.Text = "Verzia:";
    this.textBoxChduVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxChduVersion.BackColor = Color.White;
    this.textBoxChduVersion.BorderStyle = BorderStyle.None;
    this.textBoxChduVersion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxChduVersion.Location = new Point(98, 30);
    this.textBoxChduVersion.Name = "textBoxFirmwareVersion";
    this.textBoxChduVersion.Size = new Size(157, 15);
    this.textBoxChduVersion.TabIndex = 19;
    this.labelSerialNumber.AutoSize = true;
    this.labelSerialNumber.Location = new Point(4, 58);
    this.labelSerialNumber.Name = "labelSerialNumber";
    this.labelSerialNumber.Size = new Size(72, 13);
    this.labelSerialNumber.TabIndex = 14;
    this.labelSerialNumber.Text = "Sériové číslo:";
    this.labelBlockCount.AutoSize = true;
    this.labelBlockCount.Location = new Point(4, 111);
    this.labelBlockCount.Name = "labelAvailableSpace";
    this.labelBlockCount.Size = new Size(73, 13);
    this.labelBlockCount.TabIndex = 15;
    this.labelBlockCount.Text = "Volné bloky %:";
    this.textBoxBlockCount.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxBlockCount.BackColor = Color.White;
    this.textBoxBlockCount.BorderStyle = BorderStyle.None;
    this.textBoxBlockCount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxBlockCount.Location = new Point(98, 109);
    this.textBoxBlockCount.Name = "textBoxAvailableSpace";
    this.textBoxBlockCount.Size = new Size(157, 15);
    this.textBoxBlockCount.TabIndex = 17;
    this.textBoxSerialNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxSerialNumber.BackColor = Color.White;
    this.textBoxSerialNumber.BorderStyle = BorderStyle.None;
    this.textBoxSerialNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxSerialNumber.Location = new Point(98, 56);
    this.textBoxSerialNumber.Name = "textBoxSerialNumber";
    this.textBoxSerialNumber.Size = new Size(157, 15);
    this.textBoxSerialNumber.TabIndex = 16;
    this.toolTip.SetToolTip(this.textBoxSerialNumber, "Sériové číslo");
    this.labelChduInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.labelChduInfo.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.labelChduInfo.ForeColor = Color.Black;
    this.labelChduInfo.Location = new Point(18, 150);
    this.labelChduInfo.Name = "labelChduInfo";
    this.labelChduInfo.Size = new Size(656, 248);
    this.labelChduInfo.TabIndex = 18;
    this.labelChduInfo.Text = "Nenajdena kniznica BramelinDrv.dll";
    this.labelChduInfo.TextAlign = ContentAlignment.MiddleCenter;
    this.panelCommunication.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.panelCommunication.Controls.Add(this.labelLicenseState);
    this.panelCommunication.Controls.Add(this.textBoxLicenseState);
    this.panelCommunication.Controls.Add(this.textBoxLastDocumentTime);
    this.panelCommunication.Controls.Add(this.textBoxOldestMessageTime);
    this.panelCommunication.Controls.Add(this.labelException48);
    this.panelCommunication.Controls.Add(this.textBoxException48);
    this.panelCommunication.Controls.Add(this.labelLastDocument);
    this.panelCommunication.Controls.Add(this.textBoxLastDocumentNumber);
    this.panelCommunication.Controls.Add(this.labelChduState);
    this.panelCommunication.Controls.Add(this.textBoxChduState);
    this.panelCommunication.Controls.Add(this.labelVersion);
    this.panelCommunication.Controls.Add(this.textBoxVersion);
    this.panelCommunication.Controls.Add(this.labelUnsentCount);
    this.panelCommunication.Controls.Add(this.linkLabelUnsentCount);
    this.panelCommunication.Location = new Point(6, 16);
    this.panelCommunication.Name = "panel_InitializeComunication";
    this.panelCommunication.Size = new Size(381, 160);
    this.panelCommunication.TabIndex = 20;
    this.labelLicenseState.AutoSize = true;
    this.labelLicenseState.Location = new Point(4, 133);
    this.labelLicenseState.Name = "labelCertificateExpiration";
    this.labelLicenseState.Size = new Size(71, 13);
    this.labelLicenseState.TabIndex = 28;
    this.labelLicenseState.Text = "Expirácia CA:";
    this.textBoxLicenseState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxLicenseState.BackColor = Color.White;
    this.textBoxLicenseState.BorderStyle = BorderStyle.None;
    this.textBoxLicenseState.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxLicenseState.Location = new Point(124, 133);
    this.textBoxLicenseState.Name = "textBoxCertificateExpiration";
    this.textBoxLicenseState.Size = new Size(245, 15);
    this.textBoxLicenseState.TabIndex = 29;
    this.textBoxLastDocumentTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxLastDocumentTime.BackColor = Color.White;
    this.textBoxLastDocumentTime.BorderStyle = BorderStyle.None;
    this.textBoxLastDocumentTime.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxLastDocumentTime.Location = new Point(203, 60);
    this.textBoxLastDocumentTime.Name = "textBoxLastDocumentTime";
    this.textBoxLastDocumentTime.Size = new Size(168, 15);
    this.textBoxLastDocumentTime.TabIndex = 27;
    this.toolTip.SetToolTip(this.textBoxLastDocumentTime, "Čas posledného dokladu");
    this.textBoxOldestMessageTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxOldestMessageTime.BackColor = Color.White;
    this.textBoxOldestMessageTime.BorderStyle = BorderStyle.None;
    this.textBoxOldestMessageTime.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxOldestMessageTime.Location = new Point(203, 35);
    this.textBoxOldestMessageTime.Name = "textBoxMessageReceiveTime";
    this.textBoxOldestMessageTime.Size = new Size(168, 15);
    this.textBoxOldestMessageTime.TabIndex = 26;
    this.toolTip.SetToolTip(this.textBoxOldestMessageTime, "Čas prijatia najstaršej stiahnutej správy");
    this.labelException48.AutoSize = true;
    this.labelException48.Location = new Point(4, 86);
    this.labelException48.Name = "labelFormerDicDkp";
    this.labelException48.Size = new Size(65, 13);
    this.labelException48.TabIndex = 24;
    this.labelException48.Text = "Zlé overenie:";
    this.textBoxException48.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxException48.BackColor = Color.White;
    this.textBoxException48.BorderStyle = BorderStyle.None;
    this.textBoxException48.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxException48.Location = new Point(124, 86);
    this.textBoxException48.Name = "textBoxOverovania";
    this.textBoxException48.Size = new Size(245, 15);
    this.textBoxException48.TabIndex = 25;
    this.labelLastDocument.AutoSize = true;
    this.labelLastDocument.Location = new Point(3, 60);
    this.labelLastDocument.Name = "labelSaveSpaceMode";
    this.labelLastDocument.Size = new Size(118, 13);
    this.labelLastDocument.TabIndex = 22;
    this.labelLastDocument.Text = "Čas posledného dokladu:";
    this.textBoxLastDocumentNumber.BackColor = Color.White;
    this.textBoxLastDocumentNumber.BorderStyle = BorderStyle.None;
    this.textBoxLastDocumentNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxLastDocumentNumber.Location = new Point(123, 60);
    this.textBoxLastDocumentNumber.Name = "textBoxLastDocumentFik";
    this.textBoxLastDocumentNumber.Size = new Size(74, 15);
    this.textBoxLastDocumentNumber.TabIndex = 23;
    this.toolTip.SetToolTip(this.textBoxLastDocumentNumber, "Posledný FIK");
    this.labelChduState.AutoSize = true;
    this.labelChduState.Location = new Point(4, 109);
    this.labelChduState.Name = "labelInitializedFromOther";
    this.labelChduState.Size = new Size(59, 13);
    this.labelChduState.TabIndex = 20;
    this.labelChduState.Text = "Init. z inej:";
    this.textBoxChduState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxChduState.BackColor = Color.White;
    this.textBoxChduState.BorderStyle = BorderStyle.None;
    this.textBoxChduState.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxChduState.Location = new Point(124, 109);
    this.textBoxChduState.Name = "textBoxStatusMessage";
    this.textBoxChduState.Size = new Size(245, 15);
    this.textBoxChduState.TabIndex = 21;
    this.labelVersion.AutoSize = true;
    this.labelVersion.Location = new Point(3, 7);
    this.labelVersion.Name = "labelExternalNumBlock";
    this.labelVersion.Size = new Size(66, 13);
    this.labelVersion.TabIndex = 18;
    this.labelVersion.Text = "Number VPV:";
    this.textBoxVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxVersion.BackColor = Color.White;
    this.textBoxVersion.BorderStyle = BorderStyle.None;
    this.textBoxVersion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxVersion.Location = new Point(123, 7);
    this.textBoxVersion.Name = "textBoxExternalNumberBlock";
    this.textBoxVersion.Size = new Size(249, 15);
    this.textBoxVersion.TabIndex = 19;
    this.labelUnsentCount.AutoSize = true;
    this.labelUnsentCount.Location = new Point(3, 35);
    this.labelUnsentCount.Name = "labelHistoryEventAccess";
    this.labelUnsentCount.Size = new Size(112, 13);
    this.labelUnsentCount.TabIndex = 14;
    this.labelUnsentCount.Text = "Počet neodoslaných:";
    this.linkLabelUnsentCount.BackColor = Color.White;
    this.linkLabelUnsentCount.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.linkLabelUnsentCount.LinkColor = Color.Black;
    this.linkLabelUnsentCount.Location = new Point(122, 35);
    this.linkLabelUnsentCount.Name = "linkLabelHistoryEventAccess";
    // Mono draws (and hit-tests) a link only when its line fits the label's height.
    this.linkLabelUnsentCount.Size = new Size(74, 20);
    this.linkLabelUnsentCount.TabIndex = 16;
    this.toolTip.SetToolTip(this.linkLabelUnsentCount, "Počet neodoslaných do EET je aktualizované počas otvorenia pri ceste CHDU->PC (počas neprázdneho odoslania ) a pri ceste PC->CHDU (počas zatvárania). Aplikácie EET, ktoré priebežne nesledujú informácie o EET nevedia o správach vytvorených alebo odoslaných z väčších aplikácií.");
    this.linkLabelUnsentCount.LinkClicked += new LinkLabelLinkClickedEventHandler(this.UnsentLink_LinkClicked);
    this.buttonConnect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonConnect.Location = new Point(683, 31);
    this.buttonConnect.Name = "btn_StateInfo_LoadChduPath";
    this.buttonConnect.Size = new Size(189, 30);
    this.buttonConnect.TabIndex = 3;
    this.buttonConnect.Text = "&Nastavenie CHDU cesty";
    this.buttonConnect.UseVisualStyleBackColor = true;
    this.buttonConnect.Click += new EventHandler(this.ButtonConnect_Click);
    this.buttonContinue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonContinue.Enabled = false;
    this.buttonContinue.Location = new Point(683, 62);
    this.buttonContinue.Name = "btnContinueRetry";
    this.buttonContinue.Size = new Size(189, 30);
    this.buttonContinue.TabIndex = 4;
    this.buttonContinue.Text = "&Pokracovat pocakat";
    this.buttonContinue.UseVisualStyleBackColor = true;
    this.buttonContinue.Click += new EventHandler(this.ButtonContinue_Click);
    this.buttonPrintUnsent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonPrintUnsent.Location = new Point(683, 457);
    this.buttonPrintUnsent.Name = "btnUpLoadCHDUData";
    this.buttonPrintUnsent.Size = new Size(189, 30);
    this.buttonPrintUnsent.TabIndex = 11;
    this.buttonPrintUnsent.Text = "&Inicializacia sablon";
    this.buttonPrintUnsent.UseVisualStyleBackColor = true;
    this.buttonPrintUnsent.Click += new EventHandler(this.ButtonPrintUnsent_Click);
    this.buttonSendUnsent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonSendUnsent.Location = new Point(683, 395);
    this.buttonSendUnsent.Name = "btnInitializeCHDU";
    this.buttonSendUnsent.Size = new Size(189, 30);
    this.buttonSendUnsent.TabIndex = 10;
    this.buttonSendUnsent.Text = "Inicializacia konverzie FIS";
    this.buttonSendUnsent.UseVisualStyleBackColor = true;
    this.buttonSendUnsent.Click += new EventHandler(this.ButtonSendUnsent_Click);
    this.buttonPrintText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonPrintText.Location = new Point(683, 326);
    this.buttonPrintText.Name = "btn_ActualStatusInfoDebugHistory";
    this.buttonPrintText.Size = new Size(189, 30);
    this.buttonPrintText.TabIndex = 8;
    this.buttonPrintText.Text = "SMS prenasanych dát";
    this.buttonPrintText.UseVisualStyleBackColor = true;
    this.buttonPrintText.Click += new EventHandler(this.ButtonPrintText_Click);
    this.buttonPrinterSpeed.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonPrinterSpeed.Location = new Point(683, 264);
    this.buttonPrinterSpeed.Name = "btn_ActualStatusInfoDebugParams";
    this.buttonPrinterSpeed.Size = new Size(189, 30);
    this.buttonPrinterSpeed.TabIndex = 7;
    this.buttonPrinterSpeed.Text = "Nastavenie COM portu";
    this.buttonPrinterSpeed.UseVisualStyleBackColor = true;
    this.buttonPrinterSpeed.Click += new EventHandler(this.ButtonPrinterSpeed_Click);
    this.buttonInitialize.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonInitialize.Location = new Point(515, 493);
    this.buttonInitialize.Name = "btnCHDUSetup";
    this.buttonInitialize.Size = new Size(159, 30);
    this.buttonInitialize.TabIndex = 11;
    this.buttonInitialize.Text = "Zmaz vsetko v FISE";
    this.buttonInitialize.UseVisualStyleBackColor = true;
    this.buttonInitialize.Visible = false;
    this.buttonInitialize.Click += new EventHandler(this.InitializeButton_Click);
    this.buttonCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonCopy.Location = new Point(683, 357);
    this.buttonCopy.Name = "btn_ActualStatusInfoDebugCycle";
    this.buttonCopy.Size = new Size(189, 30);
    this.buttonCopy.TabIndex = 9;
    this.buttonCopy.Text = "Diagnostické nastavenia";
    this.buttonCopy.UseVisualStyleBackColor = true;
    this.buttonCopy.Click += new EventHandler(this.ButtonCopy_Click);
    this.buttonRepairOffline.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonRepairOffline.Location = new Point(683, 593);
    this.buttonRepairOffline.Name = "btn_OfflineParams_BalikSamples";
    this.buttonRepairOffline.Size = new Size(189, 30);
    this.buttonRepairOffline.TabIndex = 14;
    this.buttonRepairOffline.Text = "Uzávierka intervalová";
    this.buttonRepairOffline.UseVisualStyleBackColor = true;
    this.buttonRepairOffline.Click += new EventHandler(this.ButtonRepairOffline_Click);
    this.buttonCorrectTotals.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonCorrectTotals.Location = new Point(683, 562);
    this.buttonCorrectTotals.Name = "btn_OfflineParams_DocumentsReArangement";
    this.buttonCorrectTotals.Size = new Size(189, 30);
    this.buttonCorrectTotals.TabIndex = 13;
    this.buttonCorrectTotals.Text = "Zmenová uzávierka";
    this.buttonCorrectTotals.UseVisualStyleBackColor = true;
    this.buttonCorrectTotals.Click += new EventHandler(this.ButtonCorrectTotals_Click);
    this.buttonDocumentNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonDocumentNumber.Location = new Point(683, 530);
    this.buttonDocumentNumber.Name = "btn_OfflineParams_Save";
    this.buttonDocumentNumber.Size = new Size(189, 30);
    this.buttonDocumentNumber.TabIndex = 12;
    this.buttonDocumentNumber.Text = "&Tlač neodoslaných dokladov";
    this.buttonDocumentNumber.UseVisualStyleBackColor = true;
    this.buttonDocumentNumber.Click += new EventHandler(this.ButtonDocumentNumber_Click);
    this.buttonException48.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonException48.Location = new Point(683, 193);
    this.buttonException48.Name = "btn_StateInfo_Change";
    this.buttonException48.Size = new Size(189, 30);
    this.buttonException48.TabIndex = 15;
    this.buttonException48.Text = "&Nastav CHDU údaje";
    this.buttonException48.UseVisualStyleBackColor = true;
    this.buttonException48.Click += new EventHandler(this.ButtonException48_Click);
    this.groupBoxCommunication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.groupBoxCommunication.Controls.Add(this.panelCommunication);
    this.groupBoxCommunication.Location = new Point(287, 135);
    this.groupBoxCommunication.Name = "groupBoxInitializeComunication";
    this.groupBoxCommunication.Size = new Size(390, 182);
    this.groupBoxCommunication.TabIndex = 20;
    this.groupBoxCommunication.TabStop = false;
    this.groupBoxCommunication.Text = "Inicializácia komunikácie";
    this.textBoxLicenseNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxLicenseNumber.BackColor = Color.White;
    this.textBoxLicenseNumber.BorderStyle = BorderStyle.None;
    this.textBoxLicenseNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxLicenseNumber.Location = new Point(377, 16);
    this.textBoxLicenseNumber.MaximumSize = new Size(281, 64);
    this.textBoxLicenseNumber.Name = "textBox_AboutPokladnica_LicenciaCislo";
    this.textBoxLicenseNumber.Size = new Size(281, 15);
    this.textBoxLicenseNumber.TabIndex = 18;
    this.toolTip.SetToolTip(this.textBoxLicenseNumber, "Číslo licencie");
    this.textBoxActivationDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxActivationDate.BackColor = Color.White;
    this.textBoxActivationDate.BorderStyle = BorderStyle.None;
    this.textBoxActivationDate.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxActivationDate.Location = new Point(378, 39);
    this.textBoxActivationDate.Name = "textBox_AboutPokladnica_LicenciaDatumAktivacie";
    this.textBoxActivationDate.Size = new Size(280, 15);
    this.textBoxActivationDate.TabIndex = 20;
    this.toolTip.SetToolTip(this.textBoxActivationDate, "Dátum aktivácie");
    this.textBoxHostName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxHostName.BackColor = Color.White;
    this.textBoxHostName.BorderStyle = BorderStyle.None;
    this.textBoxHostName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxHostName.Location = new Point(104, 16);
    this.textBoxHostName.Name = "textBox_AboutPokladnica_Hostname";
    this.textBoxHostName.Size = new Size(163, 15);
    this.textBoxHostName.TabIndex = 24;
    this.toolTip.SetToolTip(this.textBoxHostName, "Číslo licencie");
    this.textBoxBramelinVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxBramelinVersion.BackColor = Color.White;
    this.textBoxBramelinVersion.BorderStyle = BorderStyle.None;
    this.textBoxBramelinVersion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxBramelinVersion.Location = new Point(104, 39);
    this.textBoxBramelinVersion.Name = "textBox_AboutPokladnica_SystemVersion";
    this.textBoxBramelinVersion.Size = new Size(163, 15);
    this.textBoxBramelinVersion.TabIndex = 26;
    this.toolTip.SetToolTip(this.textBoxBramelinVersion, "Číslo licencie");
    this.textBoxBosVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxBosVersion.BackColor = Color.White;
    this.textBoxBosVersion.BorderStyle = BorderStyle.None;
    this.textBoxBosVersion.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxBosVersion.Location = new Point(104, 60);
    this.textBoxBosVersion.Name = "textBox_AboutPokladnica_DotNetVersion";
    this.textBoxBosVersion.Size = new Size(162, 15);
    this.textBoxBosVersion.TabIndex = 28;
    this.toolTip.SetToolTip(this.textBoxBosVersion, "Číslo licencie");
    this.groupBoxCachePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.groupBoxCachePath.Controls.Add(this.buttonSelectCachePath);
    this.groupBoxCachePath.Controls.Add(this.textBoxCachePath);
    this.groupBoxCachePath.Controls.Add(this.labelCachePath);
    this.groupBoxCachePath.Location = new Point(12, 84);
    this.groupBoxCachePath.Name = "groupBoxCachePath";
    this.groupBoxCachePath.Size = new Size(665, 45);
    this.groupBoxCachePath.TabIndex = 21;
    this.groupBoxCachePath.TabStop = false;
    this.groupBoxCachePath.Text = "Cesta k databáze X500/X400";
    this.buttonSelectCachePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonSelectCachePath.Location = new Point(630, 16);
    this.buttonSelectCachePath.Name = "btnSelectCachePath";
    this.buttonSelectCachePath.Size = new Size(27, 26);
    this.buttonSelectCachePath.TabIndex = 2;
    this.buttonSelectCachePath.Text = "...";
    this.buttonSelectCachePath.UseVisualStyleBackColor = true;
    this.buttonSelectCachePath.Click += new EventHandler(this.SelectCachePath_Click);
    this.textBoxCachePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxCachePath.Location = new Point(145, 19);
    this.textBoxCachePath.Name = "textBoxCachePath";
    this.textBoxCachePath.Size = new Size(485, 20);
    this.textBoxCachePath.TabIndex = 1;
    this.labelCachePath.AutoSize = true;
    this.labelCachePath.Location = new Point(5, 22);
    this.labelCachePath.Name = "labelCMesiac";
    this.labelCachePath.Size = new Size(143, 13);
    this.labelCachePath.TabIndex = 0;
    this.labelCachePath.Text = "Cesta k databáze X500/X400:";
    this.buttonTemplates.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonTemplates.Location = new Point(683, 295);
    this.buttonTemplates.Name = "btn_ActualStatusInfo_Detail";
    this.buttonTemplates.Size = new Size(189, 30);
    this.buttonTemplates.TabIndex = 22;
    this.buttonTemplates.Text = "Podrobné informácie";
    this.buttonTemplates.UseVisualStyleBackColor = true;
    this.buttonTemplates.Click += new EventHandler(this.ButtonTemplates_Click);
    this.buttonMessageStamp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonMessageStamp.Location = new Point(683, 624);
    this.buttonMessageStamp.Name = "btn_OfflineParams_DifferenceDetect";
    this.buttonMessageStamp.Size = new Size(189, 30);
    this.buttonMessageStamp.TabIndex = 23;
    this.buttonMessageStamp.Text = "Denná uzávierka";
    this.buttonMessageStamp.UseVisualStyleBackColor = true;
    this.buttonMessageStamp.Click += new EventHandler(this.ButtonMessageStamp_Click);
    this.buttonReport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonReport.Enabled = false;
    this.buttonReport.Location = new Point(683, 727);
    this.buttonReport.Name = "btn_OfflineParams_About";
    this.buttonReport.Size = new Size(189, 30);
    this.buttonReport.TabIndex = 24;
    this.buttonReport.Text = "O Aplikácii";
    this.buttonReport.UseVisualStyleBackColor = true;
    this.buttonReport.Click += new EventHandler(this.ButtonReport_Click);
    this.buttonActivateLicense.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonActivateLicense.Enabled = false;
    this.buttonActivateLicense.Location = new Point(683, 161);
    this.buttonActivateLicense.Name = "btnInit";
    this.buttonActivateLicense.Size = new Size(189, 30);
    this.buttonActivateLicense.TabIndex = 25;
    this.buttonActivateLicense.Text = "&Nastavenie komunikacie";
    this.buttonActivateLicense.UseVisualStyleBackColor = true;
    this.buttonActivateLicense.Click += new EventHandler(this.ButtonActivateLicense_Click);
    this.buttonPassword.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonPassword.Location = new Point(683, 696);
    this.buttonPassword.Name = "btn_OfflineParams_PKIverification";
    this.buttonPassword.Size = new Size(189, 30);
    this.buttonPassword.TabIndex = 26;
    this.buttonPassword.Text = "Overenie PKI";
    this.buttonPassword.UseVisualStyleBackColor = true;
    this.buttonPassword.Click += new EventHandler(this.ButtonPassword_Click);
    this.buttonConnectionTest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonConnectionTest.Location = new Point(683, 665);
    this.buttonConnectionTest.Name = "btn_OfflineParams_PKIid";
    this.buttonConnectionTest.Size = new Size(189, 30);
    this.buttonConnectionTest.TabIndex = 27;
    this.buttonConnectionTest.Text = "Načítanie certifikátov do CHDU";
    this.buttonConnectionTest.UseVisualStyleBackColor = true;
    this.buttonConnectionTest.Click += new EventHandler(this.ButtonConnectionTest_Click);
    this.radioButtonCurrentDate.AutoSize = true;
    this.radioButtonCurrentDate.Checked = true;
    this.radioButtonCurrentDate.Location = new Point(3, 3);
    this.radioButtonCurrentDate.Name = "radioButtonActual";
    this.radioButtonCurrentDate.Size = new Size(154, 17);
    this.radioButtonCurrentDate.TabIndex = 3;
    this.radioButtonCurrentDate.TabStop = true;
    this.radioButtonCurrentDate.Text = "Aktualne podla casu PC";
    this.radioButtonCurrentDate.UseVisualStyleBackColor = true;
    this.radioButtonCurrentDate.CheckedChanged += new EventHandler(this.DateMode_CheckedChanged);
    this.radioButtonManualDate.AutoSize = true;
    this.radioButtonManualDate.Location = new Point(163, 3);
    this.radioButtonManualDate.Name = "radioButtonDateManual";
    this.radioButtonManualDate.Size = new Size(96, 17);
    this.radioButtonManualDate.TabIndex = 4;
    this.radioButtonManualDate.Text = "Zadame dátum:";
    this.radioButtonManualDate.UseVisualStyleBackColor = true;
    this.textBoxManualDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxManualDate.Location = new Point(265, 3);
    this.textBoxManualDate.Name = "textBoxDateManual";
    this.textBoxManualDate.ReadOnly = true;
    this.textBoxManualDate.Size = new Size(99, 20);
    this.textBoxManualDate.TabIndex = 5;
    this.groupBoxDateMethod.Controls.Add(this.flowLayoutPanelDateMethod);
    this.groupBoxDateMethod.Location = new Point(12, 31);
    this.groupBoxDateMethod.Name = "groupBoxDateMethod";
    this.groupBoxDateMethod.Size = new Size(665, 47);
    this.groupBoxDateMethod.TabIndex = 28;
    this.groupBoxDateMethod.TabStop = false;
    this.groupBoxDateMethod.Text = "Nastavenie datumu komunikácie s CHDU";
    this.flowLayoutPanelDateMethod.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    this.flowLayoutPanelDateMethod.Controls.Add(this.radioButtonCurrentDate);
    this.flowLayoutPanelDateMethod.Controls.Add(this.radioButtonManualDate);
    this.flowLayoutPanelDateMethod.Controls.Add(this.textBoxManualDate);
    this.flowLayoutPanelDateMethod.Location = new Point(3, 14);
    this.flowLayoutPanelDateMethod.Name = "flowLayoutPanelDateMethod";
    this.flowLayoutPanelDateMethod.Size = new Size(656, 27);
    this.flowLayoutPanelDateMethod.TabIndex = 6;
    this.buttonRs232Speed.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonRs232Speed.Location = new Point(683, 233);
    this.buttonRs232Speed.Name = "btnStateInfoCHDUConfig";
    this.buttonRs232Speed.Size = new Size(189, 30);
    this.buttonRs232Speed.TabIndex = 30;
    this.buttonRs232Speed.Text = "Zavedenie CHDU";
    this.buttonRs232Speed.UseVisualStyleBackColor = true;
    this.buttonRs232Speed.Click += new EventHandler(this.ButtonRs232Speed_Click);
    this.groupBoxLicense.Controls.Add(this.labelBosVersion);
    this.groupBoxLicense.Controls.Add(this.textBoxBosVersion);
    this.groupBoxLicense.Controls.Add(this.labelBramelinVersion);
    this.groupBoxLicense.Controls.Add(this.textBoxBramelinVersion);
    this.groupBoxLicense.Controls.Add(this.labelHostName);
    this.groupBoxLicense.Controls.Add(this.textBoxHostName);
    this.groupBoxLicense.Controls.Add(this.labelSoftware);
    this.groupBoxLicense.Controls.Add(this.textBoxSoftware);
    this.groupBoxLicense.Controls.Add(this.labelActivationDate);
    this.groupBoxLicense.Controls.Add(this.textBoxActivationDate);
    this.groupBoxLicense.Controls.Add(this.labelLicenseNumber);
    this.groupBoxLicense.Controls.Add(this.textBoxLicenseNumber);
    this.groupBoxLicense.Location = new Point(12, 323);
    this.groupBoxLicense.Name = "groupBoxLicencia";
    this.groupBoxLicense.Size = new Size(665, 86);
    this.groupBoxLicense.TabIndex = 31;
    this.groupBoxLicense.TabStop = false;
    this.groupBoxLicense.Text = "O aplikácii";
    this.labelBosVersion.AutoSize = true;
    this.labelBosVersion.Location = new Point(10, 62);
    this.labelBosVersion.Name = "labelPocitacverzia";
    this.labelBosVersion.Size = new Size(56, 13);
    this.labelBosVersion.TabIndex = 27;
    this.labelBosVersion.Text = "Počítač .NET:";
    this.labelBramelinVersion.AutoSize = true;
    this.labelBramelinVersion.Location = new Point(10, 41);
    this.labelBramelinVersion.Name = "label_AboutPokladnica_SystemVer";
    this.labelBramelinVersion.Size = new Size(74, 13);
    this.labelBramelinVersion.TabIndex = 25;
    this.labelBramelinVersion.Text = "Počítač systém:";
    this.labelHostName.AutoSize = true;
    this.labelHostName.Location = new Point(10, 18);
    this.labelHostName.Name = "labelPocitachostitel";
    this.labelHostName.Size = new Size(87, 13);
    this.labelHostName.TabIndex = 23;
    this.labelHostName.Text = "Počítač - hostitel:";
    this.labelSoftware.AutoSize = true;
    this.labelSoftware.Location = new Point(284, 62);
    this.labelSoftware.Name = "labelLicenciaDatumAktivacie";
    this.labelSoftware.Size = new Size(52, 13);
    this.labelSoftware.TabIndex = 21;
    this.labelSoftware.Text = "Dátum AL:";
    this.textBoxSoftware.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.textBoxSoftware.BackColor = Color.White;
    this.textBoxSoftware.BorderStyle = BorderStyle.None;
    this.textBoxSoftware.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
    this.textBoxSoftware.Location = new Point(378, 60);
    this.textBoxSoftware.Name = "textBoxLicenciaVerzia";
    this.textBoxSoftware.Size = new Size(280, 15);
    this.textBoxSoftware.TabIndex = 22;
    this.labelActivationDate.AutoSize = true;
    this.labelActivationDate.Location = new Point(284, 41);
    this.labelActivationDate.Name = "labelLicenciaKlient";
    this.labelActivationDate.Size = new Size(87, 13);
    this.labelActivationDate.TabIndex = 19;
    this.labelActivationDate.Text = "Verzia Softwaru:";
    this.labelLicenseNumber.AutoSize = true;
    this.labelLicenseNumber.Location = new Point(283, 18);
    this.labelLicenseNumber.Name = "labelLicenciaCislo";
    this.labelLicenseNumber.Size = new Size(78, 13);
    this.labelLicenseNumber.TabIndex = 17;
    this.labelLicenseNumber.Text = "Číslo licencie:";
    this.buttonShiftClosure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonShiftClosure.Location = new Point(683, 498);
    this.buttonShiftClosure.Name = "btn_OfflineParams_RecalculateDocumentsSum";
    this.buttonShiftClosure.Size = new Size(189, 30);
    this.buttonShiftClosure.TabIndex = 32;
    this.buttonShiftClosure.Text = "Prepočítať kontroly súčet";
    this.buttonShiftClosure.UseVisualStyleBackColor = true;
    this.buttonShiftClosure.Click += new EventHandler(this.ButtonShiftClosure_Click);
    this.menuStrip.BackColor = Color.Silver;
    this.menuStrip.Items.AddRange(new ToolStripItem[]
    {
      this.menuItemFile,
      this.menuItemProcess,
      this.menuItemInfo,
      this.menuItemClosures,
      this.menuItemDebug,
      this.menuItemAbout
    });
    this.menuStrip.Location = new Point(0, 0);
    this.menuStrip.Name = "menuStripControls";
    this.menuStrip.Size = new Size(884, 24);
    this.menuStrip.TabIndex = 33;
    this.menuStrip.Text = "menuStrip1";
    this.menuItemFile.DropDownItems.AddRange(new ToolStripItem[]
    {
      this.menuItemConnect,
      this.menuItemContinue,
      this.separatorFile1,
      this.menuItemConnectionTest,
      this.menuItemInvalidReceipt,
      this.menuItemPassword,
      this.menuItemReport,
      this.separatorFile2,
      this.menuItemExit
    });
    this.menuItemFile.Name = "FileMenuItem";
    this.menuItemFile.Size = new Size(44, 20);
    this.menuItemFile.Text = "Menu";
    this.menuItemConnect.Name = "UzavierkaZmenovaPrvyAktualnyMenuItem";
    this.menuItemConnect.ShortcutKeys = Keys.F5;
    this.menuItemConnect.Size = new Size(262, 22);
    this.menuItemConnect.Text = "Predbežná zmenová uzávierka";
    this.menuItemConnect.Click += new EventHandler(this.MenuConnect_Click);
    this.menuItemContinue.Name = "UzavierkaPredbeznaPrvyMenuItem";
    this.menuItemContinue.ShortcutKeys = Keys.F5;
    this.menuItemContinue.Size = new Size(262, 22);
    this.menuItemContinue.Text = "Predbežná uzávierka 24H";
    this.menuItemContinue.Click += new EventHandler(this.MenuContinue_Click);
    this.separatorFile1.Name = "toolStripSeparator2";
    this.separatorFile1.Size = new Size(259, 6);
    this.menuItemConnectionTest.Name = "InicializaciaSablonMenuItem";
    this.menuItemConnectionTest.Size = new Size(262, 22);
    this.menuItemConnectionTest.Text = "Inicializácia šablón";
    this.menuItemConnectionTest.Click += new EventHandler(this.MenuConnectionTest_Click);
    this.menuItemInvalidReceipt.Name = "FixPokusyICMenuItem";
    this.menuItemInvalidReceipt.Size = new Size(262, 22);
    this.menuItemInvalidReceipt.Text = "Len inicializacia F-POKUS inkrement";
    this.menuItemInvalidReceipt.Click += new EventHandler(this.MenuInvalidReceipt_Click);
    this.menuItemPassword.Name = "FixICMenuItem";
    this.menuItemPassword.Size = new Size(262, 22);
    this.menuItemPassword.Text = "Len inicializacia F-POKUS naplnenie";
    this.menuItemPassword.Click += new EventHandler(this.MenuPassword_Click);
    this.menuItemReport.Name = "btnTlacKopieDokladuNaTlaciaren";
    this.menuItemReport.ShortcutKeys = Keys.F12;
    this.menuItemReport.Size = new Size(262, 22);
    this.menuItemReport.Text = "Tlač kópie dokladu";
    this.menuItemReport.Click += new EventHandler(this.MenuReport_Click);
    this.separatorFile2.Name = "toolStripSeparator4";
    this.separatorFile2.Size = new Size(259, 6);
    this.menuItemExit.Name = "ExitMenuItem";
    this.menuItemExit.ShortcutKeys = Keys.F4 | Keys.Alt;
    this.menuItemExit.Size = new Size(262, 22);
    this.menuItemExit.Text = "Exit";
    this.menuItemExit.Click += new EventHandler(this.MenuExit_Click);
    this.menuItemProcess.DropDownItems.AddRange(new ToolStripItem[]
    {
      this.menuItemWizard,
      this.separatorProcess1,
      this.menuItemImportKeyStore,
      this.menuItemLoadKeyStore,
      this.separatorProcess2,
      this.menuItemWizardHost,
      this.separatorProcess3,
      this.menuItemException48,
      this.menuItemValidate,
      this.separatorProcess4,
      this.menuItemActivateLicense
    });
    this.menuItemProcess.Name = "mainMenuSave";
    this.menuItemProcess.Size = new Size(162, 20);
    this.menuItemProcess.Text = "Proces";
    this.menuItemWizard.Name = "VytlacUzavierkuPrvyMenu";
    this.menuItemWizard.Size = new Size(301, 22);
    this.menuItemWizard.Text = "Tlač uzávierky 24H";
    this.menuItemWizard.Click += new EventHandler(this.MenuWizard_Click);
    this.separatorProcess1.Name = "toolStripSeparator8";
    this.separatorProcess1.Size = new Size(298, 6);
    this.menuItemImportKeyStore.Name = "btn_OfflineParams_Send";
    this.menuItemImportKeyStore.ShortcutKeys = Keys.F6;
    this.menuItemImportKeyStore.Size = new Size(301, 22);
    this.menuItemImportKeyStore.Text = "Odoslanie neodoslaných dokladov";
    this.menuItemImportKeyStore.Click += new EventHandler(this.MenuImportKeyStore_Click);
    this.menuItemLoadKeyStore.Name = "btn_OfflineParams_DealAll";
    this.menuItemLoadKeyStore.ShortcutKeys = Keys.F7;
    this.menuItemLoadKeyStore.Size = new Size(301, 22);
    this.menuItemLoadKeyStore.Text = "Kontrola a tlač celého rozsahu";
    this.menuItemLoadKeyStore.Click += new EventHandler(this.MenuLoadKeyStore_Click);
    this.separatorProcess2.Name = "toolStripSeparator5";
    this.separatorProcess2.Size = new Size(298, 6);
    this.menuItemWizardHost.Name = "btn_OfflineParams_Verification";
    this.menuItemWizardHost.Size = new Size(301, 22);
    this.menuItemWizardHost.Text = "Verifikácia overovacích kódov";
    this.menuItemWizardHost.Click += new EventHandler(this.MenuWizardHost_Click);
    this.separatorProcess3.Name = "toolStripSeparator9";
    this.separatorProcess3.Size = new Size(298, 6);
    this.menuItemException48.Name = "btn_OfflineParams_Interval_Verification";
    this.menuItemException48.Size = new Size(301, 22);
    this.menuItemException48.Text = "Overenie overovacích kódov v intervale";
    this.menuItemException48.Click += new EventHandler(this.MenuException48_Click);
    this.menuItemValidate.Name = "btn_OfflineParams_Validate";
    this.menuItemValidate.Size = new Size(301, 22);
    this.menuItemValidate.Text = "Oprávnenie správ";
    this.menuItemValidate.Click += new EventHandler(this.MenuValidate_Click);
    this.separatorProcess4.Name = "toolStripSeparator6";
    this.separatorProcess4.Size = new Size(298, 6);
    this.menuItemActivateLicense.Name = "btn_OfflineParams_SendStatus";
    this.menuItemActivateLicense.Size = new Size(301, 22);
    this.menuItemActivateLicense.Text = "Odoslanie stavu CHDU";
    this.menuItemActivateLicense.Click += new EventHandler(this.MenuActivateLicense_Click);
    this.menuItemInfo.DropDownItems.AddRange(new ToolStripItem[]
    {
      this.menuItemRs232Speed,
      this.menuItemPrinterSpeed,
      this.separatorInfo1,
      this.menuItemTemplates,
      this.separatorInfo2,
      this.menuItemPrintText,
      this.menuItemCopy
    });
    this.menuItemInfo.Name = "ActualStatusInfoViewMenu";
    this.menuItemInfo.Size = new Size(41, 20);
    this.menuItemInfo.Text = "Info";
    this.menuItemRs232Speed.Name = "btn_ActualStatusInfo_Loaded";
    this.menuItemRs232Speed.Size = new Size(231, 22);
    this.menuItemRs232Speed.Text = "Certifikát";
    this.menuItemRs232Speed.Click += new EventHandler(this.MenuRs232Speed_Click);
    this.menuItemPrinterSpeed.Name = "btn_ActualStatusInfo_Debug";
    this.menuItemPrinterSpeed.ShortcutKeys = Keys.F8;
    this.menuItemPrinterSpeed.Size = new Size(231, 22);
    this.menuItemPrinterSpeed.Text = "Debugovanie";
    this.menuItemPrinterSpeed.Click += new EventHandler(this.MenuPrinterSpeed_Click);
    this.separatorInfo1.Name = "toolStripSeparator1";
    this.separatorInfo1.Size = new Size(228, 6);
    this.menuItemTemplates.Name = "btn_OfflineParams_LastUsedParams";
    this.menuItemTemplates.ShortcutKeys = Keys.F9;
    this.menuItemTemplates.Size = new Size(231, 22);
    this.menuItemTemplates.Text = "Posledné použité parametre";
    this.menuItemTemplates.Click += new EventHandler(this.MenuTemplates_Click);
    this.separatorInfo2.Name = "toolStripSeparator3";
    this.separatorInfo2.Size = new Size(228, 6);
    this.menuItemPrintText.Name = "btn_OfflineParams_Debug";
    this.menuItemPrintText.ShortcutKeys = Keys.F10;
    this.menuItemPrintText.Size = new Size(231, 22);
    this.menuItemPrintText.Text = "Debugovanie";
    this.menuItemPrintText.Click += new EventHandler(this.MenuPrintText_Click);
    this.menuItemCopy.Name = "btn_ActualStatusInfo_RealtimeState";
    this.menuItemCopy.ShortcutKeys = Keys.F11;
    this.menuItemCopy.Size = new Size(231, 22);
    this.menuItemCopy.Text = "Reálny stav CHDU";
    this.menuItemCopy.Click += new EventHandler(this.MenuCopy_Click);
    this.menuItemClosures.DropDownItems.AddRange(new ToolStripItem[]
    {
      this.menuItemSendUnsent,
      this.menuItemPrintUnsent
    });
    this.menuItemClosures.Name = "UzavierkaDennaMesacnaMenu";
    this.menuItemClosures.Size = new Size(133, 20);
    this.menuItemClosures.Text = "Dokumentácia";
    this.menuItemSendUnsent.Name = "UzavierkaZmenovaPrvyMenuItem";
    this.menuItemSendUnsent.ShortcutKeys = Keys.F2;
    this.menuItemSendUnsent.Size = new Size(251, 22);
    this.menuItemSendUnsent.Text = "Vytvorenie predbežnej uzávierky";
    this.menuItemSendUnsent.Click += new EventHandler(this.MenuSendUnsent_Click);
    this.menuItemPrintUnsent.Name = "UzavierkaDennaMesacnaMenuItem";
    this.menuItemPrintUnsent.ShortcutKeys = Keys.F3;
    this.menuItemPrintUnsent.Size = new Size(251, 22);
    this.menuItemPrintUnsent.Text = "Spracovanie denej uzávierky";
    this.menuItemPrintUnsent.Click += new EventHandler(this.MenuPrintUnsent_Click);
    this.menuItemDebug.DropDownItems.AddRange(new ToolStripItem[]
    {
      this.menuItemShiftClosure,
      this.menuItemIntervalClosure,
      this.separatorDebug,
      this.menuItemTestShiftClosure,
      this.menuItemDailyClosure,
      this.menuItemPreliminaryClosure
    });
    this.menuItemDebug.Name = "DebugMenu";
    this.menuItemDebug.Size = new Size(69, 20);
    this.menuItemDebug.Text = "Debug";
    this.menuItemShiftClosure.Name = "InitializeComunicationMenuItem";
    this.menuItemShiftClosure.Size = new Size(263, 22);
    this.menuItemShiftClosure.Text = "A) BramelinDrvTest InitializeComunication";
    this.menuItemShiftClosure.Click += new EventHandler(this.MenuShiftClosure_Click);
    this.menuItemIntervalClosure.Name = "toolStripSeparator10";
    this.menuItemIntervalClosure.Size = new Size(263, 22);
    this.menuItemIntervalClosure.Text = "Intervalová uzávierka (test BramelinDrv)";
    this.menuItemIntervalClosure.Click += new EventHandler(this.MenuIntervalClosure_Click);
    this.separatorDebug.Name = "toolStripSeparator12";
    this.separatorDebug.Size = new Size(260, 6);
    this.menuItemTestShiftClosure.Name = "ZmenovaUzavierkaMenuItem";
    this.menuItemTestShiftClosure.Size = new Size(263, 22);
    this.menuItemTestShiftClosure.Text = "Zmenova uzavierka (test BramelinDrv)";
    this.menuItemTestShiftClosure.Click += new EventHandler(this.MenuTestShiftClosure_Click);
    this.menuItemDailyClosure.Name = "TlacUzavierkyPrvyMenuItem";
    this.menuItemDailyClosure.Size = new Size(263, 22);
    this.menuItemDailyClosure.Text = "Tlac uzavierky 24H (test BramelinDrv)";
    this.menuItemDailyClosure.Click += new EventHandler(this.MenuDailyClosure_Click);
    this.menuItemPreliminaryClosure.Name = "btn_UpLoadCHDU_ForLotus";
    this.menuItemPreliminaryClosure.Size = new Size(263, 22);
    this.menuItemPreliminaryClosure.Text = "btn_UpLoadCHDU_ForLotus";
    this.menuItemPreliminaryClosure.Click += new EventHandler(this.MenuPreliminaryClosure_Click);
    this.menuItemAbout.DropDownItems.AddRange(new ToolStripItem[]
    {
      this.menuItemDocumentNumber,
      this.menuItemCorrectTotals,
      this.menuItemRepairOffline,
      this.separatorAbout,
      this.menuItemMessageStamp
    });
    this.menuItemAbout.Name = "aboutMenu";
    this.menuItemAbout.Size = new Size(57, 20);
    this.menuItemAbout.Text = "About";
    this.menuItemDocumentNumber.Name = "btn_OfflineParams_DecodeAU";
    this.menuItemDocumentNumber.Size = new Size(316, 22);
    this.menuItemDocumentNumber.Text = "Nahratie konfiguračného súboru X500/X400";
    this.menuItemDocumentNumber.Click += new EventHandler(this.MenuDocumentNumber_Click);
    this.menuItemCorrectTotals.Name = "btnTxMessages";
    this.menuItemCorrectTotals.Size = new Size(316, 22);
    this.menuItemCorrectTotals.Text = "Open document as pdf";
    this.menuItemCorrectTotals.Click += new EventHandler(this.MenuCorrectTotals_Click);
    this.menuItemRepairOffline.Name = "btnLoadMessage";
    this.menuItemRepairOffline.Size = new Size(316, 22);
    this.menuItemRepairOffline.Text = "Open document";
    this.menuItemRepairOffline.Click += new EventHandler(this.MenuRepairOffline_Click);
    this.separatorAbout.Name = "toolStripSeparator11";
    this.separatorAbout.Size = new Size(313, 6);
    this.menuItemMessageStamp.Name = "btnStopInitialize";
    this.menuItemMessageStamp.Size = new Size(316, 22);
    this.menuItemMessageStamp.Text = "Cancel modbus inicializáciu";
    this.menuItemMessageStamp.Click += new EventHandler(this.MenuMessageStamp_Click);
    this.buttonReceiptQueue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.buttonReceiptQueue.Location = new Point(683, 426);
    this.buttonReceiptQueue.Name = "btn_OfflineParams_ChangeInitParams";
    this.buttonReceiptQueue.Size = new Size(189, 30);
    this.buttonReceiptQueue.TabIndex = 34;
    this.buttonReceiptQueue.Text = "Kopírovanie dokladu";
    this.buttonReceiptQueue.UseVisualStyleBackColor = true;
    this.buttonReceiptQueue.Click += new EventHandler(this.ButtonReceiptQueue_Click);
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.BackColor = Color.White;
    this.ClientSize = new Size(884, 761);
    this.Controls.Add(this.buttonReceiptQueue);
    this.Controls.Add(this.buttonShiftClosure);
    this.Controls.Add(this.labelChduInfo);
    this.Controls.Add(this.groupBoxLicense);
    this.Controls.Add(this.buttonRs232Speed);
    this.Controls.Add(this.groupBoxDateMethod);
    this.Controls.Add(this.buttonConnectionTest);
    this.Controls.Add(this.buttonPassword);
    this.Controls.Add(this.buttonActivateLicense);
    this.Controls.Add(this.buttonReport);
    this.Controls.Add(this.buttonMessageStamp);
    this.Controls.Add(this.buttonTemplates);
    this.Controls.Add(this.groupBoxCachePath);
    this.Controls.Add(this.groupBoxCommunication);
    this.Controls.Add(this.buttonInitialize);
    this.Controls.Add(this.buttonException48);
    this.Controls.Add(this.buttonRepairOffline);
    this.Controls.Add(this.buttonCorrectTotals);
    this.Controls.Add(this.buttonDocumentNumber);
    this.Controls.Add(this.buttonCopy);
    this.Controls.Add(this.buttonPrintText);
    this.Controls.Add(this.buttonPrinterSpeed);
    this.Controls.Add(this.buttonPrintUnsent);
    this.Controls.Add(this.buttonSendUnsent);
    this.Controls.Add(this.buttonContinue);
    this.Controls.Add(this.buttonConnect);
    this.Controls.Add(this.groupBoxChdu);
    this.Controls.Add(this.groupBoxIdentification);
    this.Controls.Add(this.buttonImportKeyStore);
    this.Controls.Add(this.buttonLoadKeyStore);
    this.Controls.Add(this.groupBoxInitialInfoAsn);
    this.Controls.Add(this.menuStrip);
    this.FormBorderStyle = FormBorderStyle.FixedSingle;
    this.MainMenuStrip = this.menuStrip;
    this.Name = "ZavNastMainWnd";
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = "Kalkulačka - Nastavenie registračnej pokladnice MOBILE_SMEV_DLL, DLL_verzia: 1.5.8.0";
    this.groupBoxInitialInfoAsn.ResumeLayout(false);
    this.panelInitializeStatus.ResumeLayout(false);
    this.panelInitializeStatus.PerformLayout();
    this.groupBoxIdentification.ResumeLayout(false);
    this.panelIdentification.ResumeLayout(false);
    this.panelIdentification.PerformLayout();
    this.groupBoxOrganization.ResumeLayout(false);
    this.groupBoxOrganization.PerformLayout();
    this.groupBoxFirm.ResumeLayout(false);
    this.groupBoxFirm.PerformLayout();
    this.groupBoxChdu.ResumeLayout(false);
    this.panelChdu.ResumeLayout(false);
    this.panelChdu.PerformLayout();
    this.panelCommunication.ResumeLayout(false);
    this.panelCommunication.PerformLayout();
    this.groupBoxCommunication.ResumeLayout(false);
    this.groupBoxCachePath.ResumeLayout(false);
    this.groupBoxCachePath.PerformLayout();
    this.groupBoxDateMethod.ResumeLayout(false);
    this.flowLayoutPanelDateMethod.ResumeLayout(false);
    this.flowLayoutPanelDateMethod.PerformLayout();
    this.groupBoxLicense.ResumeLayout(false);
    this.groupBoxLicense.PerformLayout();
    this.menuStrip.ResumeLayout(false);
    this.menuStrip.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
