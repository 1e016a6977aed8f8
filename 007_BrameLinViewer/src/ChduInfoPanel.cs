/*
 * Builds the text of a read-only box from two sources, the ChduRecord held in the page's tag and
 * an optional BramelinInfoStatus, each written only when it is present. UpdateStatus replaces the
 * whole text on each call, so calling it again after either source changes shows the new values.
 * The bold label docked at the bottom asks the user to swap the device before going on.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// Second page of the CHDU replacement wizard: the state of the CHDU as read before the
/// replacement, and the request to replace it now.
/// </summary>
public sealed class ChduInfoPanel : WizardPage
{
    private TextBox textBoxInfo;
    private Label labelReplace;

    public ChduInfoPanel()
    {
        this.textBoxInfo = new TextBox();
        this.labelReplace = new Label();
        this.SuspendLayout();
        this.textBoxInfo.Dock = DockStyle.Fill;
        this.textBoxInfo.Multiline = true;
        this.textBoxInfo.ReadOnly = true;
        this.textBoxInfo.BackColor = Color.White;
        this.labelReplace.Dock = DockStyle.Bottom;
        this.labelReplace.Height = 40;
        this.labelReplace.Padding = new Padding(10, 0, 0, 0);
        this.labelReplace.Font = new Font(this.labelReplace.Font, FontStyle.Bold);
        this.labelReplace.Text = "Teraz vymeňte CHDU za nové a pokračujte tlačidlom Ďalej.";
        this.Controls.Add(this.textBoxInfo);
        this.Controls.Add(this.labelReplace);
        // The fill-docked text box is put at index 0, after the label, so it is docked last and
        // takes only the space the 40-pixel bottom label leaves.
        this.Controls.SetChildIndex(this.labelReplace, 0);
        this.Controls.SetChildIndex(this.textBoxInfo, 0);
        this.SetTitle("Pôvodné CHDU");
        this.Size = new Size(720, 565);
        this.ResumeLayout(false);
    }

    internal void UpdateStatus(BramelinInfoStatus info, BramelinSession session)
    {
        // A tag that is missing or is not a ChduRecord gives null, and the CHDU section is left
        // out.
        ChduRecord record = this.GetTag() as ChduRecord;
        StringBuilder text = new StringBuilder();
        if (record != null)
        {
            text.AppendLine("Sériové číslo CHDU: " + record.SecondText2());
            text.AppendLine("Externé sériové číslo: " + record.ThirdText2());
            text.AppendLine("Počet použitých blokov: " + record.FirstNumber2());
            // The receipt number is followed by its time as day.month.year and 24-hour time with
            // seconds.
            text.AppendLine("Posledný doklad: " + record.Count2() + ", " + record.Timestamp2().ToString("dd.MM.yyyy HH:mm:ss"));
            text.AppendLine("Výnimka §48: " + (record.Flag2() ? "áno" : "nie"));
            // The AU and IU lines only say whether a message was read (non-null), not what it
            // holds.
            text.AppendLine("AU: " + (record.PrimaryMessage2() != null ? "uložené" : "nenájdené"));
            text.AppendLine("IU: " + (record.SecondaryMessage2() != null ? "uložené" : "nenájdené"));
        }
        if (info != null)
        {
            // The blank separator is written whenever info exists, so without a record the text
            // starts with an empty line.
            text.AppendLine();
            text.AppendLine("DIČ: " + info.Dic);
            text.AppendLine("DKP: " + info.Dkp);
            text.AppendLine("Neodoslané doklady: " + info.PocetNeprihlasenych);
        }
        this.textBoxInfo.Text = text.ToString();
    }

    public override bool CanSkip()
    {
        return true;
    }
}
