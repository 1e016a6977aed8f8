/*
 * The constructor reads the stamp from the session's CHDU driver and hands it to a property grid,
 * which lists its public properties; the form only shows it and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The CHDU's newest message stamp (receipt counter, dates, totals), shown after the partner
/// login.
/// </summary>
internal sealed class MessageStampForm : Form
{
    private PropertyGrid propertyGrid;
    private FlowLayoutPanel buttonPanel;
    private Button buttonOk;

    public MessageStampForm(BramelinSession session)
    {
        this.InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        // The stamp is read once, when the form is built, so it does not refresh while the form is
        // open.
        object stamp = session.GetChduDriver().ReadMessageStamp(-1L);
        // The stamp is shown read-only: it is written only by the driver together with a message.
        TypeDescriptor.AddAttributes(stamp, new ReadOnlyAttribute(true));
        this.propertyGrid.SelectedObject = stamp;
    }

    private void InitializeComponent()
    {
        this.propertyGrid = new PropertyGrid();
        this.buttonPanel = new FlowLayoutPanel();
        this.buttonOk = new Button();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.propertyGrid.Dock = DockStyle.Fill;
        this.propertyGrid.ToolbarVisible = false;
        this.buttonPanel.BackColor = Color.WhiteSmoke;
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Size = new Size(460, 43);
        this.buttonPanel.Controls.Add(this.buttonOk);
        this.buttonOk.DialogResult = DialogResult.OK;
        this.buttonOk.Size = new Size(110, 36);
        this.buttonOk.Text = "OK";
        this.AcceptButton = this.buttonOk;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(460, 480);
        this.Controls.Add(this.propertyGrid);
        this.Controls.Add(this.buttonPanel);
        this.MinimizeBox = false;
        this.Name = "MessageStampForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Pečať správy";
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
