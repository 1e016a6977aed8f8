using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// One number (the RS232 input speed), as the RS232 group of PrintSettingsDialog reads it: an
/// empty or non-numeric box gives null.
/// </summary>
public class NumericInputPanel : UserControl
{
    private Label labelNumber;
    private TextBox textBoxNumber;

    public NumericInputPanel()
    {
        this.labelNumber = new Label();
        this.textBoxNumber = new TextBox();
        this.SuspendLayout();
        this.labelNumber.AutoSize = true;
        this.labelNumber.Location = new Point(12, 11);
        this.labelNumber.Text = "Rýchlosť:";
        this.textBoxNumber.Location = new Point(100, 8);
        this.textBoxNumber.Size = new Size(172, 20);
        this.Controls.Add(this.labelNumber);
        this.Controls.Add(this.textBoxNumber);
        this.Size = new Size(345, 35);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public int? GetNumber()
    {
        int value;
        if (int.TryParse(this.textBoxNumber.Text, out value))
            return value;
        return null;
    }
}
