/*
 * A small modal prompt with one text box and OK and Cancel buttons. Enter and Escape act as the
 * two buttons through AcceptButton and CancelButton.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class InputDialog : Form
{
    private IContainer components;
    private Label promptLabel;
    private Button okButton;
    private TextBox inputTextBox;
    private Button cancelButton;

    public InputDialog()
    {
        InitializeComponent();
    }

    public InputDialog(string prompt, string title, string defaultValue) : this()
    {
        promptLabel.Text = prompt;
        inputTextBox.Text = defaultValue;
        Text = title;
    }

    public string GetInput()
    {
        return inputTextBox.Text;
    }

    /// <summary>
    /// Shows the prompt with value as the default text. value is overwritten only when the user
    /// confirms with OK. On any other close it keeps what the caller passed in, and Cancel is
    /// returned.
    /// </summary>
    public static DialogResult ShowInputDialog(IWin32Window owner, string prompt, string title, ref string value)
    {
        DialogResult result = DialogResult.Cancel;
        using (InputDialog dialog = new InputDialog(prompt, title, value))
        {
            if (dialog.ShowDialog(owner) == DialogResult.OK)
            {
                value = dialog.GetInput();
                result = DialogResult.OK;
            }
        }
        return result;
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(InputDialog));
        promptLabel = new Label();
        okButton = new Button();
        inputTextBox = new TextBox();
        cancelButton = new Button();
        SuspendLayout();
        //
        // promptLabel
        //
        promptLabel.AutoSize = true;
        promptLabel.Location = new Point(12, 9);
        promptLabel.Name = "";
        promptLabel.Size = new Size(35, 13);
        promptLabel.TabIndex = 0;
        promptLabel.Text = "";
        //
        // okButton
        //
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(227, 51);
        okButton.Name = "";
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 2;
        okButton.Text = "";
        okButton.UseVisualStyleBackColor = true;
        //
        // inputTextBox
        //
        inputTextBox.Location = new Point(15, 25);
        inputTextBox.Name = "";
        inputTextBox.Size = new Size(363, 20);
        inputTextBox.TabIndex = 1;
        //
        // cancelButton
        //
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(303, 51);
        cancelButton.Name = "";
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 3;
        cancelButton.Text = "";
        cancelButton.UseVisualStyleBackColor = true;
        //
        // InputDialog
        //
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(382, 79);
        Controls.Add(cancelButton);
        Controls.Add(inputTextBox);
        Controls.Add(okButton);
        Controls.Add(promptLabel);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "";
        StartPosition = FormStartPosition.CenterParent;
        ResumeLayout(false);
        PerformLayout();
    }
}
