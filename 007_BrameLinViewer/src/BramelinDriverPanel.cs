using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Second page of the info wizard: the IU identification file, shown and compared by an
/// IdentityPanel, and loaded into the cash register when the page is applied.
/// </summary>
public sealed class BramelinDriverPanel : WizardPage
{
    private IdentityPanel identityPanel;

    public BramelinDriverPanel()
    {
        this.identityPanel = new IdentityPanel();
        this.SuspendLayout();
        this.identityPanel.Dock = DockStyle.Fill;
        this.identityPanel.TabIndex = 0;
        this.identityPanel.AddChanged(this.OnPageChanged);
        this.Controls.Add(this.identityPanel);
        this.Controls.SetChildIndex(this.identityPanel, 0);
        this.SetHeaderText("Identifikačné údaje (IU)");
        this.Size = new Size(609, 420);
        this.ResumeLayout(false);
    }

    internal void AttachSession(BramelinSession session)
    {
        if (this.identityPanel.GetBramelinClient() != session)
            this.identityPanel.AttachClient(session);
    }

    internal bool IsDriverReady()
    {
        return this.identityPanel.IsDataLoaded();
    }

    internal string GetDriverName()
    {
        return this.identityPanel.FilePath();
    }

    /// <summary>
    /// A loaded IU file is written to the cash register; without one the page passes unchanged.
    /// </summary>
    public override bool ApplyPage()
    {
        if (!this.IsDriverReady())
            return true;
        BramelinDrvAPI.BramelinDrvAPIInitResult result;
        return BramelinDialogs.LoadKeyStoreFile(this, this.identityPanel.GetBramelinClient(), this.GetDriverName(), out result, true);
    }

    public override bool HasAuthorityUpdate()
    {
        BramelinSession session = this.identityPanel.GetBramelinClient();
        return session != null && session.ExistsIU;
    }
}
