/*
 * ShowStatus rewrites a single label from the given status on each call and keeps nothing else.
 * When the device is not connected or no status is given, only a not-connected line is shown and
 * all details are dropped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// The connected CHDU (serial numbers, blocks, version, port, state), shown as the main window's
/// CHDU box shows it.
/// </summary>
public sealed class DeviceInfoPanel : UserControl
{
    private GroupBox groupBoxChdu;
    private Label labelInfo;

    public DeviceInfoPanel()
    {
        this.groupBoxChdu = new GroupBox();
        this.labelInfo = new Label();
        this.SuspendLayout();
        this.groupBoxChdu.Dock = DockStyle.Fill;
        this.groupBoxChdu.Text = "CHDU";
        this.groupBoxChdu.Controls.Add(this.labelInfo);
        this.labelInfo.Dock = DockStyle.Fill;
        this.Controls.Add(this.groupBoxChdu);
        this.Size = new Size(277, 200);
        this.ResumeLayout(false);
    }

    public void ShowStatus(BramelinInfoStatus infoStatus, bool connected)
    {
        // Either condition alone hides the details, so a status passed with connected set to false
        // is not shown.
        if (!connected || infoStatus == null)
        {
            this.labelInfo.Text = "CHDU nie je pripojené";
            return;
        }
        string state;
        // The checks run in a fixed order and the first one that fails gives the state:
        // registered, AU loaded, IU loaded, in use, then not locked. A registered CHDU with
        // neither AU nor IU shows only the AU message, and OK appears only when all five pass.
        if (!infoStatus.Chdu.JeRegistrovane)
            state = "CHDU nie je registrovane";
        else if (!infoStatus.Chdu.JeNahrateAU)
            state = "Nie je nahrate AU";
        else if (!infoStatus.Chdu.JeNahrateIU)
            state = "Nie je nahrate IU";
        else if (!infoStatus.Chdu.JePouzivane)
            state = "CHDU nie je pouzivane";
        else if (infoStatus.Chdu.JeZamknute)
            state = "CHDU je zamknute";
        else
            state = "OK";
        // The serial numbers, blocks, version and port are shown whatever the state, with the
        // state on the last line.
        this.labelInfo.Text = "Sériové číslo: " + infoStatus.Chdu.SerioveCislo + Environment.NewLine
            + "Externé sériové číslo: " + infoStatus.Chdu.ExterneSerioveCislo + Environment.NewLine
            + "Počet blokov: " + infoStatus.Chdu.PocetBlokov + Environment.NewLine
            + "Verzia: " + infoStatus.Chdu.Verzia + Environment.NewLine
            + "Port: " + infoStatus.Chdu.PortName + Environment.NewLine
            + "Stav: " + state;
    }
}
