/*
 * A closing wizard page that shows a fixed completion message and reads or writes no data. Its two
 * overrides tell the wizard it can't be skipped and isn't required.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Last page of the CHDU replacement wizard: the replacement is done.
/// </summary>
public sealed class MessagePanel : WizardPage
{
    private Label labelMessage;

    public MessagePanel()
    {
        this.labelMessage = new Label();
        this.SuspendLayout();
        this.labelMessage.Dock = DockStyle.Fill;
        this.labelMessage.Padding = new Padding(10);
        this.labelMessage.Text = "Výmena CHDU bola vykonaná. Sprievodcu zatvorte tlačidlom Zavrieť.";
        this.Controls.Add(this.labelMessage);
        this.Controls.SetChildIndex(this.labelMessage, 0);
        this.SetTitle("Výmena CHDU ukončená");
        this.Size = new Size(720, 565);
        this.ResumeLayout(false);
    }

    public override bool CanSkip()
    {
        return false;
    }

    public override bool IsRequired()
    {
        return false;
    }
}
