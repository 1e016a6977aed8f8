/*
 * Lets the user edit text in a multiline box that fills the form above an OK and cancel row. Those
 * buttons set DialogResult to OK or Cancel, and Escape maps to cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class TextViewerForm : Form
{
    private IContainer components;
    private Panel buttonPanel;
    private Button cancelButton;
    private Button okButton;
    private TextBox textBox;

    internal TextViewerForm()
    {
        InitializeComponent();
        Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
    }

    /// <summary>
    /// Returns the box's current contents, including any edits the user made.
    /// </summary>
    internal string GetText()
    {
        return textBox.Text;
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
        buttonPanel = new Panel();
        cancelButton = new Button();
        okButton = new Button();
        textBox = new TextBox();
        buttonPanel.SuspendLayout();
        SuspendLayout();
        // 
        // buttonPanel
        // 
        buttonPanel.BackColor = Color.WhiteSmoke;
        buttonPanel.Controls.Add(cancelButton);
        buttonPanel.Controls.Add(okButton);
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.Location = new Point(0, 485);
        buttonPanel.Name = StringResources.Lookup(1497176497);
        buttonPanel.Size = new Size(590, 43);
        buttonPanel.TabIndex = 1;
        // 
        // cancelButton
        // 
        cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(477, 3);
        cancelButton.Name = StringResources.Lookup(1497176492);
        cancelButton.Size = new Size(110, 36);
        cancelButton.TabIndex = 1;
        cancelButton.Text = StringResources.Lookup(1497176540);
        cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(361, 3);
        okButton.Name = StringResources.Lookup(1497176513);
        okButton.Size = new Size(110, 36);
        okButton.TabIndex = 0;
        okButton.Text = StringResources.Lookup(1497198222);
        okButton.UseVisualStyleBackColor = true;
        // 
        // textBox
        // 
        textBox.Dock = DockStyle.Fill;
        textBox.Location = new Point(0, 0);
        textBox.Multiline = true;
        textBox.Name = StringResources.Lookup(1497198259);
        textBox.Size = new Size(590, 485);
        textBox.TabIndex = 0;
        // 
        // TextViewerForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(590, 528);
        Controls.Add(textBox);
        Controls.Add(buttonPanel);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.Lookup(1497198253);
        StartPosition = FormStartPosition.CenterParent;
        Text = StringResources.Lookup(1497198289);
        buttonPanel.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
