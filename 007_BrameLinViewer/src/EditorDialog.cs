/*
 * A modal dialog that hosts an IdentityPanel. The constructor builds the controls, loads the icon
 * and attaches the session to the panel. Each time the dialog is shown, the panel's file browse
 * starts. OK closes the dialog only when the panel validates the file, and the caller then reads
 * the chosen path through GetResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class EditorDialog : Form
{
    private System.ComponentModel.IContainer components = null;
    private Panel buttonPanel;
    private Button cancelButton;
    private Button okButton;
    private Panel contentPanel;
    private IdentityPanel identityPanel;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    internal EditorDialog(BramelinSession bramelinSession)
    {
        this.InitializeComponent();

        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));

        // This must come after InitializeComponent, because Content() returns the identityPanel
        // field that InitializeComponent creates.
        this.Content().AttachClient(bramelinSession);
    }

    public IdentityPanel Content()
    {
        return this.identityPanel;
    }

    protected void Content(IdentityPanel value)
    {
        this.identityPanel = value;
    }

    internal string GetResult()
    {
        return this.Content().FilePath();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);

        // This runs after base.OnShown, so the browse starts only once the dialog is on screen.
        this.Content().BrowseFile();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        if (this.Content().ValidateFile())
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            // In the designer, okButton carries DialogResult.OK, so a click would otherwise close
            // the form; setting None keeps the dialog open after a failed validation.
            DialogResult = DialogResult.None;
        }

    }

    private void InitializeComponent()
    {
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.identityPanel = new IdentityPanel();
        this.buttonPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // buttonPanel
        // 
        this.buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.okButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 363);
        this.buttonPanel.Name = StringResources.Lookup(1497176497);
        this.buttonPanel.Size = new System.Drawing.Size(726, 43);
        this.buttonPanel.TabIndex = 6;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(613, 3);
        this.cancelButton.Name = StringResources.Lookup(1497176492);
        this.cancelButton.Size = new System.Drawing.Size(110, 36);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = StringResources.Lookup(1497176540);
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(497, 3);
        this.okButton.Name = StringResources.Lookup(1497176513);
        this.okButton.Size = new System.Drawing.Size(110, 36);
        this.okButton.TabIndex = 0;
        this.okButton.Text = StringResources.Lookup(1497195700);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.okButton_Click);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.identityPanel);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 0);
        this.contentPanel.Name = StringResources.Lookup(1497195687);
        this.contentPanel.Size = new System.Drawing.Size(726, 363);
        this.contentPanel.TabIndex = 8;
        // 
        // identityPanel
        // 
        this.identityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.identityPanel.Location = new System.Drawing.Point(0, 0);
        this.identityPanel.Name = StringResources.Lookup(1497195557);
        this.identityPanel.Size = new System.Drawing.Size(726, 363);
        this.identityPanel.TabIndex = 0;
        // 
        // EditorDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(726, 406);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.buttonPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup(1497195605);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResources.Lookup(1497195642);
        this.buttonPanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
