/*
 * A wizard page that holds one StatusView filling the page and delegates almost everything to it:
 * loading info, readiness, the key-store path and password, and the session. Applying the page
 * imports the key store through BramelinDialogs.ImportKeyStoreWithPrompt, but only when the page
 * changed and the view is ready. Changes raised by the view are forwarded to the wizard as
 * OnPageChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed class BramelinPanel : WizardPage
{
    /// <summary>
    /// This flag lets LoadInfo reach the view only once per page instance; later calls are ignored.
    /// </summary>
    private bool infoLoaded;
    private StatusView infoPanel;
    private IContainer components;
    private StatusView statusView;

    public BramelinPanel()
    {
        InitializeComponent();
        // infoPanel has to be set before the callback is registered, because GetInfoPanel returns
        // that field and would be null before this.
        SetInfoPanel(statusView);
        GetInfoPanel().SetChangedCallback(new Action(OnInfoChanged));
    }

    internal void LoadInfo(BramelinInfoStatus info, BramelinSession session)
    {
        if (!infoLoaded)
        {
            GetInfoPanel().LoadInfo(info, session);
            infoLoaded = true;
        }
    }

    internal string GetTitle()
    {
        return GetInfoPanel().GetKeyStorePassword();
    }

    internal string GetSubtitle()
    {
        return GetInfoPanel().GetKeyStorePath();
    }

    internal bool HasData()
    {
        return GetInfoPanel().HasData();
    }

    public StatusView GetInfoPanel()
    {
        return infoPanel;
    }

    private void SetInfoPanel(StatusView panel)
    {
        infoPanel = panel;
    }

    public void RefreshPanel()
    {
        GetInfoPanel()?.RefreshView();
    }

    public bool IsReady()
    {
        return GetInfoPanel().IsReady();
    }

    public override bool ApplyPage()
    {
        bool result = false;
        // An unchanged page counts as applied. A changed page that is not ready returns false
        // without any prompt.
        if (IsChanged())
        {
            if (IsReady())
            {
                result = BramelinDialogs.ImportKeyStoreWithPrompt(this, GetInfoPanel().GetSession(), GetInfoPanel().GetKeyStorePath(), GetInfoPanel().GetKeyStorePassword());
            }
        }
        else
        {
            result = true;
        }

        return result;
    }

    public override bool CanSkip()
    {
        return false;
    }

    public override bool HasAuthorityUpdate()
    {
        return GetInfoPanel().GetSession().ExistsAU;
    }

    public override bool EnsureDecrypted()
    {
        // No decryption step is needed when a decrypted AU already exists. Without any AU the page
        // fails; otherwise the initialize dialog must succeed and the view is reloaded before the
        // base check.
        if (!GetInfoPanel().GetSession().ExistsDecryptAU)
        {
            if (GetInfoPanel().GetSession().ExistsAU)
            {
                if (!GetInfoPanel().GetSession().ShowInitializeDialog(this))
                {
                    return false;
                }

                GetInfoPanel().ReloadInfo();
            }
            else
            {
                return false;
            }
        }

        return base.EnsureDecrypted();
    }

    public override ImageEntry GetImage()
    {
        return new ImageEntry(StringResources.Lookup(1497185170), null);
    }

    private void OnInfoChanged()
    {
        OnPageChanged();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        statusView = new StatusView();
        this.SuspendLayout();
        statusView.Dock = DockStyle.Fill;
        statusView.Location = new Point(0, 74);
        statusView.Name = StringResources.Lookup(1497195729);
        statusView.Size = new Size(609, 263);
        statusView.TabIndex = 0;
        statusView.SetInfo(null);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        SetHeaderText(StringResources.Lookup(1497211839));
        this.Controls.Add(statusView);
        this.Margin = new Padding(4, 5, 4, 5);
        this.Name = StringResources.Lookup(1497211888);
        this.Size = new Size(609, 337);
        this.Controls.SetChildIndex(statusView, 0);
        this.ResumeLayout(false);
    }
}
