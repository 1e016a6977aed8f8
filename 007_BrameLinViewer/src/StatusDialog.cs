/*
 * Hosts a StatusView for searching a block. The constructor registers the designer's viewer
 * through SetStatusView and initializes it with the given info and session. The search button
 * closes the dialog with OK only when the view's Status() returns true, after which callers read
 * GetStatus and GetDetails.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BramelinDrvAPI;

internal sealed partial class StatusDialog : Form
{
    private StatusView _pContent;

    internal StatusDialog(BramelinInfoStatus info, BramelinSession session)
    {
        InitializeComponent();
			Icon = ResourceLoader.LoadResource<System.Drawing.Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), (Stream X) => new System.Drawing.Icon(X));

        // Must run before GetStatusView is used, since _pContent is null until set.
        SetStatusView(_dataMessageViewer);
        GetStatusView().Init(info, session);
    }

    public StatusView GetStatusView()
    {
        return _pContent;
    }

    protected void SetStatusView(StatusView value)
    {
        _pContent = value;
    }

    internal string GetStatus()
    {
        return GetStatusView().GetStatus();
    }

    internal string GetDetails()
    {
        return GetStatusView().GetDetails();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);

        GetStatusView().FocusInput();
    }

    private void _pbOk_Click(Object sender, System.EventArgs e)
    {
        if (GetStatusView().Status())
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            // Overrides the OK result the designer binds to the button, keeping the dialog open.
            DialogResult = DialogResult.None;
        }
    }
}
