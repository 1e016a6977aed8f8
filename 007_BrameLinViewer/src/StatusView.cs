/*
 * Holds the AU key store path and password the user enters, and shows the register status through
 * a CashRegisterPanel. A caller passes the status, and optionally the session, through Init or
 * LoadInfo; these store it and redraw the panel, and ReloadInfo asks the session's driver again.
 * Edits in either text box run the caller's changed callback. The caller checks the inputs with
 * IsReady before reading them through the getters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// AU key store file and its password, with the AU the cash register holds now (shown by a
/// CashRegisterPanel). Used by the AU import dialog and the first page of the info wizard.
/// </summary>
public sealed class StatusView : UserControl
{
    /// <summary>
    /// Null when only the status was passed; then the panel shows a disconnected register and
    /// ReloadInfo clears the status.
    /// </summary>
    private BramelinSession session;
    private BramelinInfoStatus info;
    private Action changedCallback;
    private Label labelPath;
    private TextBox textBoxPath;
    private Button buttonBrowse;
    private Label labelPassword;
    private TextBox textBoxPassword;
    private CashRegisterPanel cashRegisterPanel;

    public StatusView()
    {
        this.InitializeComponent();
    }

    internal void Init(BramelinInfoStatus info)
    {
        this.SetInfo(info);
    }

    internal void Init(BramelinInfoStatus info, BramelinSession session)
    {
        this.session = session;
        this.SetInfo(info);
    }

    internal void LoadInfo(BramelinInfoStatus info, BramelinSession session)
    {
        this.Init(info, session);
    }

    internal void SetInfo(BramelinInfoStatus info)
    {
        this.info = info;
        this.RefreshView();
    }

    /// <summary>
    /// Reads the driver's status again, e.g. after the AU was decrypted.
    /// </summary>
    internal void ReloadInfo()
    {
        BramelinInfoStatus status = null;
        try
        {
            // A null session or driver, or an exception from the driver, leaves the status null,
            // and SetInfo then shows that.
            status = this.session?.BramelinDriver?.BramelinInfo();
        }
        catch (Exception)
        {
            status = null;
        }
        this.SetInfo(status);
    }

    internal void RefreshView()
    {
        // Without a session the connected flag is false, so Init(info) alone always shows the
        // register as not connected.
        this.cashRegisterPanel.ShowStatus(this.info, this.session != null && this.session.IsConnected);
    }

    internal void SetChangedCallback(Action callback)
    {
        this.changedCallback = callback;
    }

    internal BramelinSession GetSession()
    {
        return this.session;
    }

    internal string GetKeyStorePath()
    {
        return this.textBoxPath.Text;
    }

    internal string GetKeyStorePassword()
    {
        return this.textBoxPassword.Text;
    }

    /// <summary>
    /// GetDetails returns the key store path and GetStatus returns the password, whatever their
    /// names suggest.
    /// </summary>
    internal string GetDetails()
    {
        return this.GetKeyStorePath();
    }

    internal string GetStatus()
    {
        return this.GetKeyStorePassword();
    }

    internal bool HasData()
    {
        // True only for a non-empty path that names an existing file; the password is not checked
        // here.
        return !string.IsNullOrEmpty(this.textBoxPath.Text) && File.Exists(this.textBoxPath.Text);
    }

    /// <summary>
    /// The file must exist and the password must not be empty; otherwise a message says what is
    /// missing and the field gets the focus.
    /// </summary>
    internal bool IsReady()
    {
        if (!this.HasData())
        {
            MessageBox.Show(this, "Musíte vybrať existujúci súbor AU.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.textBoxPath.Focus();
            return false;
        }
        if (string.IsNullOrEmpty(this.textBoxPassword.Text))
        {
            MessageBox.Show(this, "Musíte zadať heslo k AU.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.textBoxPassword.Focus();
            return false;
        }
        return true;
    }

    internal bool Status()
    {
        return this.IsReady();
    }

    /// <summary>
    /// Puts the cursor on the first field still to fill: the path while it is empty, otherwise the
    /// password.
    /// </summary>
    internal void FocusInput()
    {
        if (string.IsNullOrEmpty(this.textBoxPath.Text))
            this.textBoxPath.Focus();
        else
            this.textBoxPassword.Focus();
    }

    private void OnChanged(object sender, EventArgs e)
    {
        if (this.changedCallback != null)
            this.changedCallback();
    }

    private void Browse_Click(object sender, EventArgs e)
    {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            dialog.Filter = "AU (*.xml)|*.xml|Všetky súbory (*.*)|*.*";
            // Cancelling leaves the path as it was; setting the path raises TextChanged and so
            // runs the changed callback.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                this.textBoxPath.Text = dialog.FileName;
        }
    }

    private void InitializeComponent()
    {
        this.labelPath = new Label();
        this.textBoxPath = new TextBox();
        this.buttonBrowse = new Button();
        this.labelPassword = new Label();
        this.textBoxPassword = new TextBox();
        this.cashRegisterPanel = new CashRegisterPanel();
        this.SuspendLayout();
        this.labelPath.AutoSize = true;
        this.labelPath.Location = new Point(12, 15);
        this.labelPath.Text = "Súbor AU:";
        this.textBoxPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textBoxPath.Location = new Point(100, 12);
        this.textBoxPath.Size = new Size(280, 20);
        this.textBoxPath.TabIndex = 0;
        this.textBoxPath.TextChanged += new EventHandler(this.OnChanged);
        this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.buttonBrowse.Location = new Point(386, 10);
        this.buttonBrowse.Size = new Size(40, 23);
        this.buttonBrowse.TabIndex = 1;
        this.buttonBrowse.Text = "...";
        this.buttonBrowse.Click += new EventHandler(this.Browse_Click);
        this.labelPassword.AutoSize = true;
        this.labelPassword.Location = new Point(12, 44);
        this.labelPassword.Text = "Heslo AU:";
        this.textBoxPassword.Location = new Point(100, 41);
        this.textBoxPassword.PasswordChar = '*';
        this.textBoxPassword.Size = new Size(180, 20);
        this.textBoxPassword.TabIndex = 2;
        this.textBoxPassword.TextChanged += new EventHandler(this.OnChanged);
        this.cashRegisterPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.cashRegisterPanel.Location = new Point(6, 72);
        this.cashRegisterPanel.Size = new Size(424, 150);
        this.cashRegisterPanel.TabIndex = 3;
        this.Controls.Add(this.labelPath);
        this.Controls.Add(this.textBoxPath);
        this.Controls.Add(this.buttonBrowse);
        this.Controls.Add(this.labelPassword);
        this.Controls.Add(this.textBoxPassword);
        this.Controls.Add(this.cashRegisterPanel);
        this.Name = "StatusView";
        this.Size = new Size(436, 230);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
