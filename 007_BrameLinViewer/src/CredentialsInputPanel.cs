/*
 * The getters return the raw text of the three boxes, untrimmed and possibly empty, so
 * ValidateRequiredFields is the only check; ConfirmDialog calls it before accepting a choice.
 * Notes are never required.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Name, code and notes that go with the info report; the report choice decides which of them
/// must be filled.
/// </summary>
public sealed class CredentialsInputPanel : UserControl
{
    /// <summary>
    /// NameAndCode checks the name and then the code; Code checks the code alone.
    /// </summary>
    public enum RequiredFields
    {
        NameAndCode,
        Code
    }

    private Label labelName;
    private TextBox textBoxName;
    private Label labelCode;
    private TextBox textBoxCode;
    private Label labelNotes;
    private TextBox textBoxNotes;

    public CredentialsInputPanel()
    {
        this.InitializeComponent();
    }

    public string GetNameText()
    {
        return this.textBoxName.Text;
    }

    public string GetCodeText()
    {
        return this.textBoxCode.Text;
    }

    public string GetNotesText()
    {
        return this.textBoxNotes.Text;
    }

    /// <summary>
    /// Shows a message and focuses the first empty required field.
    /// </summary>
    public bool ValidateRequiredFields(RequiredFields fields)
    {
        // Whitespace-only text counts as empty, and the name is tested first, so with both empty
        // only the name message appears and the check stops there.
        if (fields == RequiredFields.NameAndCode && string.IsNullOrWhiteSpace(this.textBoxName.Text))
        {
            MessageBox.Show(this, "Musíte zadať meno.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.textBoxName.Focus();
            return false;
        }
        // The code is required for either value of fields.
        if (string.IsNullOrWhiteSpace(this.textBoxCode.Text))
        {
            MessageBox.Show(this, "Musíte zadať kód.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.textBoxCode.Focus();
            return false;
        }
        return true;
    }

    private void InitializeComponent()
    {
        this.labelName = new Label();
        this.textBoxName = new TextBox();
        this.labelCode = new Label();
        this.textBoxCode = new TextBox();
        this.labelNotes = new Label();
        this.textBoxNotes = new TextBox();
        this.SuspendLayout();
        this.labelName.AutoSize = true;
        this.labelName.Location = new Point(12, 15);
        this.labelName.Text = "Meno:";
        this.textBoxName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textBoxName.Location = new Point(100, 12);
        this.textBoxName.Size = new Size(300, 20);
        this.textBoxName.TabIndex = 0;
        this.labelCode.AutoSize = true;
        this.labelCode.Location = new Point(12, 41);
        this.labelCode.Text = "Kód:";
        this.textBoxCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.textBoxCode.Location = new Point(100, 38);
        this.textBoxCode.Size = new Size(300, 20);
        this.textBoxCode.TabIndex = 1;
        this.labelNotes.AutoSize = true;
        this.labelNotes.Location = new Point(12, 67);
        this.labelNotes.Text = "Poznámka:";
        this.textBoxNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.textBoxNotes.Location = new Point(100, 64);
        this.textBoxNotes.Multiline = true;
        this.textBoxNotes.ScrollBars = ScrollBars.Vertical;
        this.textBoxNotes.Size = new Size(300, 80);
        this.textBoxNotes.TabIndex = 2;
        this.Controls.Add(this.labelName);
        this.Controls.Add(this.textBoxName);
        this.Controls.Add(this.labelCode);
        this.Controls.Add(this.textBoxCode);
        this.Controls.Add(this.labelNotes);
        this.Controls.Add(this.textBoxNotes);
        this.Name = "CredentialsInputPanel";
        this.Size = new Size(412, 156);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
