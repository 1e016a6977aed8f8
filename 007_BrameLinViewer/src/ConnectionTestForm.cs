/*
 * Shows the results of the driver's TestPripojenia call as three labelled availability rows. The
 * parameterless constructor only builds the form, so each row keeps the designer's initial text.
 * The driver constructor runs the test synchronously before the form is shown, so construction
 * takes as long as the test.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ConnectionTestForm : System.Windows.Forms.Form
{
    public ConnectionTestForm()
    {
        InitializeComponent();
        Icon = ResourceLoader.LoadResource<System.Drawing.Icon>("BrameLinViewer", "favicon.ico", "BrameLinViewer.favicon.ico", (t_stream) => new System.Drawing.Icon(t_stream));
    }

    public ConnectionTestForm(BramelinDrvAPI.BramelinDrvAPI bramelinDriver)
    {
        InitializeComponent();
        Icon = ResourceLoader.LoadResource<System.Drawing.Icon>("BrameLinViewer", "favicon.ico", "BrameLinViewer.favicon.ico", (t_stream) => new System.Drawing.Icon(t_stream));
        if (bramelinDriver != null)
        {
            var status = bramelinDriver.TestPripojenia();
            this.ShowStatus(status);
        }
    }

    /// <summary>
    /// Each result becomes green text with its elapsed milliseconds, or red text without them. By
    /// designer position, FinancnaSprava fills the first row, BramelinDrv the second and TimeServer
    /// the third.
    /// </summary>
    void ShowStatus(BramelinDrvAPI.BramelinDrvAPI.BramelinDrvAPITestPripojeniaResult status)
    {
        if (status.FinancnaSprava.Ok)
        {
            this.lbCHDU.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbCHDU.Text = string.Format("dostupný ({0} ms)", status.FinancnaSprava.ElapsedMilliseconds);
        }
        else
        {
            this.lbCHDU.ForeColor = System.Drawing.Color.DarkRed;
            this.lbCHDU.Text = "nedostupný";
        }

        if (status.BramelinDrv.Ok)
        {
            this.lbIS.ForeColor = System.Drawing.Color.DarkGreen;
            this.lbIS.Text = string.Format("dostupný ({0} ms)", status.BramelinDrv.ElapsedMilliseconds);
        }
        else
        {
            this.lbIS.ForeColor = System.Drawing.Color.DarkRed;
            this.lbIS.Text = "nedostupný";
        }

        if (status.TimeServer.Ok)
        {
            this.Label4.ForeColor = System.Drawing.Color.DarkGreen;
            this.Label4.Text = string.Format("dostupný ({0} ms)", status.TimeServer.ElapsedMilliseconds);
        }
        else
        {
            this.Label4.ForeColor = System.Drawing.Color.DarkRed;
            this.Label4.Text = "nedostupný";
        }
    }
}
