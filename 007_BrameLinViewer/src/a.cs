/*
 * Lays out two WinForms screens for a cash register's authorization data, plus a small image
 * holder. CashRegisterPanel turns several kinds of authorization source into one
 * BramelinAuthKeystore through ResolveKeystore. ShowKeystore and CompareKeystores then fill three
 * read-only text boxes from it, and CompareKeystores colours each field by comparing it with a
 * second source. ShowStatus instead fills the panel from a portal status and decides whether a
 * message or the revoke button appears. PasswordPage is a wizard step where the user picks web or
 * one-time-password entry, and its Validate runs the session initialization before the wizard may
 * move on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;
using BramelinDrvAPI;

/// <summary>
/// Immutable pair of a display name and an image; the getters return the references given to the
/// constructor.
/// </summary>
public sealed class ImageEntry
{
    private readonly string name;
    private readonly Image image;

    public ImageEntry(string name, Image image)
    {
        this.name = name;
        this.image = image;
    }

    public Image GetImage()
    {
        return image;
    }

    public string GetName()
    {
        return name;
    }
}

public sealed class CashRegisterPanel : UserControl
{
    /// <summary>
    /// Gates the revoke button: ShowStatus shows it only while this is true.
    /// </summary>
    private bool active;
    private IContainer components;
    private GroupBox groupBoxBramelinInfo;
    private Label labelPortalMessage;
    private TextBox textBoxValidTo;
    private Label labelDic;
    private TextBox textBoxCashRegisterCode;
    private Label labelCashRegisterCode;
    private TextBox textBoxDic;
    private Label labelValidTo;
    private Button buttonRevoke;

    public CashRegisterPanel()
    {
        InitializeComponent();
    }

    public bool GetActive()
    {
        return active;
    }

    /// <summary>
    /// Turning the panel inactive hides the revoke button at once, but turning it active does not
    /// show it; only a later ShowStatus call can do that.
    /// </summary>
    public void SetActive(bool value)
    {
        active = value;
        if (!active && buttonRevoke.Visible)
        {
            buttonRevoke.Visible = false;
        }
    }

    /// <summary>
    /// Converts any supported authorization source to one BramelinAuthKeystore with the expiry as a
    /// "dd.MM.yyyy" string. Returns null for a null source or an unsupported type.
    /// </summary>
    public BramelinAuthKeystore ResolveKeystore(object source, string password)
    {
        // Each converting branch writes the expiry as "dd.MM.yyyy" so that ShowKeystore and
        // CompareKeystores can parse it back with that same exact format.
        BramelinDrvKeyStore keyStore = source as BramelinDrvKeyStore;
        if (keyStore != null)
        {
            return new BramelinAuthKeystore
            {
                dic = keyStore.DIC,
                cashRegisterCode = keyStore.CashRegisterCode,
                dateUntil = keyStore.ExpirationDate.ToString("dd.MM.yyyy")
            };
        }
        BramelinAuthKeystore authKeystore = source as BramelinAuthKeystore;
        if (authKeystore != null)
        {
            return authKeystore;
        }
        // A ChduMessage is first loaded from its XML request with the given password, then
        // resolved again as a BramelinDrvKeyStore. Loading can throw, so callers that compare sources
        // catch around this call.
        ChduMessage message = source as ChduMessage;
        if (message != null)
        {
            return ResolveKeystore((object)BramelinDrvKeyStore.LoadFromXml(message.Request, password), password);
        }
        BramelinInfoStatus status = source as BramelinInfoStatus;
        if (status != null)
        {
            return new BramelinAuthKeystore
            {
                dic = status.Dic,
                cashRegisterCode = status.Dkp,
                dateUntil = status.ExpiraciaAU.ToString("dd.MM.yyyy")
            };
        }
        return null;
    }

    internal void ShowKeystore(object source, string password)
    {
        // Unlike CompareKeystores, there is no try here, so a ChduMessage that fails to load
        // throws to the caller.
        BramelinAuthKeystore keystore = ResolveKeystore(source, password);
        if (keystore == null)
        {
            textBoxDic.Text = null;
            textBoxCashRegisterCode.Text = null;
            textBoxValidTo.Text = null;
        }
        else
        {
            textBoxDic.Text = keystore.dic;
            textBoxCashRegisterCode.Text = keystore.cashRegisterCode;
            DateTime validTo;
            // The expiry is parsed and re-formatted rather than copied, so a dateUntil in any
            // other format leaves the field empty instead of showing raw text.
            if (DateTime.TryParseExact(keystore.dateUntil, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out validTo))
            {
                textBoxValidTo.Text = validTo.ToString("dd.MM.yyyy");
            }
            else
            {
                textBoxValidTo.Text = null;
            }
        }
        // Colours are reset to black because an earlier CompareKeystores call may have left red or
        // green.
        textBoxDic.ForeColor = Color.Black;
        textBoxCashRegisterCode.ForeColor = Color.Black;
        textBoxValidTo.ForeColor = Color.Black;
    }

    /// <summary>
    /// If not connected, if an exception is thrown, or if the status has neither flag set, the same
    /// message is shown. NacitaneAU is checked before ZapisaneAU, so a status with both flags shows
    /// the data fields.
    /// </summary>
    public void ShowStatus(BramelinInfoStatus status, bool connected)
    {
        try
        {
            if (!connected)
            {
                labelPortalMessage.Visible = true;
                labelPortalMessage.Text = StringResources.Lookup(1497171201);
                buttonRevoke.Visible = false;
            }
            else
            {
                if (status != null && status.NacitaneAU)
                {
                    labelPortalMessage.Visible = false;
                    textBoxDic.Text = status.Dic;
                    textBoxCashRegisterCode.Text = status.Dkp;
                    // Unlike the other methods, the expiry here is formatted with a looked-up
                    // format string, not the fixed "dd.MM.yyyy" pattern.
                    textBoxValidTo.Text = string.Format(StringResources.Lookup(1497171324), status.ExpiraciaAU);
                    buttonRevoke.Visible = false;
                }
                else if (status != null && status.ZapisaneAU)
                {
                    labelPortalMessage.Visible = true;
                    labelPortalMessage.Text = StringResources.Lookup(1497171102);
                    // This is the only branch that can show the revoke button, and only while the
                    // panel is active.
                    buttonRevoke.Visible = GetActive();
                }
                else
                {
                    labelPortalMessage.Visible = true;
                    labelPortalMessage.Text = StringResources.Lookup(1497171201);
                    buttonRevoke.Visible = false;
                }
            }
        }
        catch (Exception)
        {
            labelPortalMessage.Visible = true;
            labelPortalMessage.Text = StringResources.Lookup(1497171201);
            buttonRevoke.Visible = false;
        }
    }

    /// <summary>
    /// Both sources are resolved independently, and a failure on either side counts as a missing
    /// keystore. The current keystore's values are displayed, and each field turns red when it
    /// differs from the other keystore and green when it matches.
    /// </summary>
    public void CompareKeystores(bool highlight, object currentSource, string currentPassword, object otherSource, string otherPassword)
    {
        BramelinAuthKeystore current = null;
        BramelinAuthKeystore other = null;
        try
        {
            current = ResolveKeystore(currentSource, currentPassword);
        }
        catch (Exception)
        {
        }
        try
        {
            other = ResolveKeystore(otherSource, otherPassword);
        }
        catch (Exception)
        {
        }
        DateTime otherDate, currentDate;
        // With either side missing there is nothing to compare, so whatever the current side has
        // is shown in black.
        if (other == null || current == null)
        {
            textBoxDic.Text = current?.dic;
            textBoxCashRegisterCode.Text = current?.cashRegisterCode;
            DateTime parsed;
            if (DateTime.TryParseExact(current?.dateUntil, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
            {
                textBoxValidTo.Text = parsed.ToString("dd.MM.yyyy");
            }
            textBoxDic.ForeColor = Color.Black;
            textBoxCashRegisterCode.ForeColor = Color.Black;
            textBoxValidTo.ForeColor = Color.Black;
        }
        else
        {
            textBoxDic.Text = current.dic;
            textBoxCashRegisterCode.Text = current.cashRegisterCode;
            if (other.dic != current.dic)
            {
                textBoxDic.ForeColor = Color.Red;
            }
            else
            {
                textBoxDic.ForeColor = Color.Green;
            }
            if (other.cashRegisterCode != current.cashRegisterCode)
            {
                textBoxCashRegisterCode.ForeColor = Color.Red;
            }
            else
            {
                textBoxCashRegisterCode.ForeColor = Color.Green;
            }
            // Both dates must parse for a date comparison. Example: current 10.05.2030 and other
            // 01.05.2030 gives green, the reverse gives red, and equal dates stay black.
            if (DateTime.TryParseExact(other.dateUntil, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out otherDate) && DateTime.TryParseExact(current.dateUntil, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out currentDate))
            {
                textBoxValidTo.Text = currentDate.ToString("dd.MM.yyyy");
                if (currentDate < otherDate)
                {
                    textBoxValidTo.ForeColor = Color.Red;
                }
                else if (currentDate > otherDate && otherDate != DateTime.MinValue)
                {
                    textBoxValidTo.ForeColor = Color.Green;
                }
                else
                {
                    textBoxValidTo.ForeColor = Color.Black;
                }
            }
            else
            {
                textBoxValidTo.Text = null;
                textBoxValidTo.ForeColor = Color.Black;
            }
        }
    }

    /// <summary>
    /// The session singleton runs the initialize dialog, and only when that dialog returns true is
    /// the panel refreshed with fresh driver info and the current connection state.
    /// </summary>
    private void OnRevokeClick(object sender, EventArgs e)
    {
        if (BramelinSession.GetInstance().ShowInitializeDialog(this))
        {
            ShowStatus(BramelinSession.GetInstance().BramelinDriver.BramelinInfo(), BramelinSession.GetInstance().IsConnected);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The revoke button is added to the group box first, which puts it on top in z-order, so it
    /// stays clickable over the message label that fills the whole box.
    /// </summary>
    private void InitializeComponent()
    {
        groupBoxBramelinInfo = new GroupBox();
        labelPortalMessage = new Label();
        textBoxValidTo = new TextBox();
        labelDic = new Label();
        textBoxCashRegisterCode = new TextBox();
        labelCashRegisterCode = new Label();
        textBoxDic = new TextBox();
        labelValidTo = new Label();
        buttonRevoke = new Button();
        groupBoxBramelinInfo.SuspendLayout();
        SuspendLayout();
        groupBoxBramelinInfo.Controls.Add(buttonRevoke);
        groupBoxBramelinInfo.Controls.Add(labelPortalMessage);
        groupBoxBramelinInfo.Controls.Add(textBoxValidTo);
        groupBoxBramelinInfo.Controls.Add(labelDic);
        groupBoxBramelinInfo.Controls.Add(textBoxCashRegisterCode);
        groupBoxBramelinInfo.Controls.Add(labelCashRegisterCode);
        groupBoxBramelinInfo.Controls.Add(textBoxDic);
        groupBoxBramelinInfo.Controls.Add(labelValidTo);
        groupBoxBramelinInfo.Dock = DockStyle.Fill;
        groupBoxBramelinInfo.Location = new Point(0, 0);
        groupBoxBramelinInfo.Name = "groupBoxBramelinInfo";
        groupBoxBramelinInfo.Size = new Size(607, 111);
        groupBoxBramelinInfo.TabIndex = 33;
        groupBoxBramelinInfo.TabStop = false;
        groupBoxBramelinInfo.Text = "Info z Portálu FS";
        labelPortalMessage.Dock = DockStyle.Fill;
        labelPortalMessage.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
        labelPortalMessage.Location = new Point(3, 16);
        labelPortalMessage.Name = "labelPortalMessage";
        labelPortalMessage.Size = new Size(601, 92);
        labelPortalMessage.TabIndex = 18;
        labelPortalMessage.Text = "...";
        labelPortalMessage.TextAlign = ContentAlignment.MiddleCenter;
        textBoxValidTo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        textBoxValidTo.BackColor = SystemColors.Control;
        textBoxValidTo.BorderStyle = BorderStyle.None;
        textBoxValidTo.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
        textBoxValidTo.Location = new Point(106, 77);
        textBoxValidTo.Name = "textBoxValidTo";
        textBoxValidTo.Size = new Size(491, 15);
        textBoxValidTo.TabIndex = 17;
        labelDic.AutoSize = true;
        labelDic.Location = new Point(5, 21);
        labelDic.Name = "labelKIC";
        labelDic.Size = new Size(28, 13);
        labelDic.TabIndex = 13;
        labelDic.Text = "DIC:";
        textBoxCashRegisterCode.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        textBoxCashRegisterCode.BackColor = SystemColors.Control;
        textBoxCashRegisterCode.BorderStyle = BorderStyle.None;
        textBoxCashRegisterCode.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
        textBoxCashRegisterCode.Location = new Point(106, 47);
        textBoxCashRegisterCode.Name = "textBoxPokladnicaKIC";
        textBoxCashRegisterCode.Size = new Size(491, 15);
        textBoxCashRegisterCode.TabIndex = 16;
        labelCashRegisterCode.AutoSize = true;
        labelCashRegisterCode.Location = new Point(3, 49);
        labelCashRegisterCode.Name = "labelIPokladnicaKIC";
        labelCashRegisterCode.Size = new Size(84, 13);
        labelCashRegisterCode.TabIndex = 14;
        labelCashRegisterCode.Text = "Kód pokladnice:";
        textBoxDic.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        textBoxDic.BackColor = SystemColors.Control;
        textBoxDic.BorderStyle = BorderStyle.None;
        textBoxDic.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
        textBoxDic.Location = new Point(106, 19);
        textBoxDic.Name = "textBoxKIC";
        textBoxDic.Size = new Size(491, 15);
        textBoxDic.TabIndex = 15;
        labelValidTo.AutoSize = true;
        labelValidTo.Location = new Point(2, 79);
        labelValidTo.Name = "labelValtTo";
        labelValidTo.Size = new Size(98, 13);
        labelValidTo.TabIndex = 12;
        labelValidTo.Text = "Platne do (dátum):";
        buttonRevoke.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        buttonRevoke.Location = new Point(493, 75);
        buttonRevoke.Name = "buttonRevoke";
        buttonRevoke.Size = new Size(111, 30);
        buttonRevoke.TabIndex = 19;
        buttonRevoke.Text = "Zrušiť autorizáciu";
        buttonRevoke.UseVisualStyleBackColor = true;
        buttonRevoke.Click += OnRevokeClick;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(groupBoxBramelinInfo);
        Name = "BramelinAuthInfoControl";
        Size = new Size(607, 111);
        groupBoxBramelinInfo.ResumeLayout(false);
        groupBoxBramelinInfo.PerformLayout();
        ResumeLayout(false);
    }
}

/// <summary>
/// Wizard page holding a ChduRecord as its tag; the page cannot be skipped, and its validation
/// performs the actual initialization.
/// </summary>
public sealed class PasswordPage : WizardPage
{
    private IContainer components;
    private Label labelAttention;
    private GroupBox groupBoxInitMethod;
    private RadioButton radioButtonByWeb;
    private TextBox textBoxOtp;
    private RadioButton radioButtonByOtp;

    public PasswordPage()
    {
        InitializeComponent();
    }

    internal PasswordPage(ChduRecord record)
        : this()
    {
        SetTag(record);
    }

    /// <summary>
    /// Choosing the web method yields an empty password, whatever is typed in the box.
    /// </summary>
    public string GetPassword()
    {
        if (radioButtonByWeb.Checked)
        {
            return string.Empty;
        }
        return textBoxOtp.Text;
    }

    internal ChduRecord GetRequest()
    {
        return GetTag() as ChduRecord;
    }

    /// <summary>
    /// Both radio buttons are wired to this handler, so the box is editable only while the
    /// one-time-password option is checked.
    /// </summary>
    private void OnInitMethodChanged(object sender, EventArgs e)
    {
        textBoxOtp.ReadOnly = !radioButtonByOtp.Checked;
    }

    public override bool IsSkipAllowed()
    {
        return false;
    }

    /// <summary>
    /// The one-time password is required only for the OTP method. After Initialize, errors are
    /// shown first. A failed result still lets the page pass when its ErrorCode is 0 and the
    /// session is connected.
    /// </summary>
    public override bool Validate()
    {
        if (!radioButtonByWeb.Checked && string.IsNullOrEmpty(textBoxOtp.Text))
        {
            MessageBox.Show(this, StringResources.Lookup(1497213856), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            textBoxOtp.Focus();
            return false;
        }
        // This needs the page to carry a ChduRecord tag, which only the internal constructor sets.
        BramelinDrvAPIInitResult result = BramelinSession.GetInstance().Initialize(string.Empty, string.Empty, GetRequest().SixthText2(), GetPassword(), true);
        BramelinDialogs.ShowInitResultError(this, result, false);
        if (!result.OK)
        {
            if (result.ErrorCode != 0 || !BramelinSession.GetInstance().IsConnected)
            {
                return false;
            }
        }
        return base.Validate();
    }

    public override void OnPageEntered(InitContext context)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The OTP box starts read-only to match the web radio button being checked by default.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PasswordPage));
        labelAttention = new Label();
        groupBoxInitMethod = new GroupBox();
        radioButtonByWeb = new RadioButton();
        textBoxOtp = new TextBox();
        radioButtonByOtp = new RadioButton();
        groupBoxInitMethod.SuspendLayout();
        SuspendLayout();
        labelAttention.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        labelAttention.Location = new Point(3, 96);
        labelAttention.Name = "labelAttention";
        labelAttention.Size = new Size(714, 322);
        labelAttention.TabIndex = 5;
        labelAttention.Text = resources.GetString("labelAttention.Text");
        groupBoxInitMethod.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        groupBoxInitMethod.Controls.Add(radioButtonByWeb);
        groupBoxInitMethod.Controls.Add(textBoxOtp);
        groupBoxInitMethod.Controls.Add(radioButtonByOtp);
        groupBoxInitMethod.Location = new Point(5, 224);
        groupBoxInitMethod.Name = "groupBoxInitMethod";
        groupBoxInitMethod.Size = new Size(712, 74);
        groupBoxInitMethod.TabIndex = 29;
        groupBoxInitMethod.TabStop = false;
        groupBoxInitMethod.Text = "Spôsob zadania údajov";
        radioButtonByWeb.AutoSize = true;
        radioButtonByWeb.Checked = true;
        radioButtonByWeb.Location = new Point(33, 20);
        radioButtonByWeb.Name = "radioButtonByWeb";
        radioButtonByWeb.Size = new Size(154, 17);
        radioButtonByWeb.TabIndex = 3;
        radioButtonByWeb.TabStop = true;
        radioButtonByWeb.Text = "Portálom ekasaFS.sk (web)";
        radioButtonByWeb.UseVisualStyleBackColor = true;
        radioButtonByWeb.CheckedChanged += OnInitMethodChanged;
        textBoxOtp.Location = new Point(185, 42);
        textBoxOtp.Name = "textBoxOTP";
        textBoxOtp.ReadOnly = true;
        textBoxOtp.Size = new Size(138, 20);
        textBoxOtp.TabIndex = 5;
        radioButtonByOtp.AutoSize = true;
        radioButtonByOtp.Location = new Point(33, 43);
        radioButtonByOtp.Name = "radioButtonByOTP";
        radioButtonByOtp.Size = new Size(146, 17);
        radioButtonByOtp.TabIndex = 4;
        radioButtonByOtp.Text = "Časovo dočasným heslom:";
        radioButtonByOtp.UseVisualStyleBackColor = true;
        radioButtonByOtp.CheckedChanged += OnInitMethodChanged;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        SetTitle("FInitAuthOTP");
        Controls.Add(groupBoxInitMethod);
        Controls.Add(labelAttention);
        Name = "SelectAuthTOTP";
        Size = new Size(720, 565);
        Controls.SetChildIndex(labelAttention, 0);
        Controls.SetChildIndex(groupBoxInitMethod, 0);
        groupBoxInitMethod.ResumeLayout(false);
        groupBoxInitMethod.PerformLayout();
        ResumeLayout(false);
    }
}
