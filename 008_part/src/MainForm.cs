/*
 * Main window that lets a user connect to a port by name and then query the device through a
 * BramelinClient. The connect button toggles: with no client it creates and opens one, otherwise
 * it closes and drops the client. The four query buttons are enabled only after a successful
 * connect, and each shows its result in the read-only output box or reports the exception in a
 * message box. F5 to F9 trigger the same handlers from the keyboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BramelinDrv.CHDU;

public sealed class MainForm : Form
{
    /// <summary>
    /// Set on a successful connect and cleared on disconnect or on any error in the connect
    /// handler. The query handlers call it without a null check, so their buttons must stay
    /// disabled while it is null.
    /// </summary>
    private BramelinClient _client;
    private IContainer components;
    private TextBox portTextBox;
    private TextBox outputTextBox;
    private Label portLabel;
    private Button connectButton;
    private Button readBlockButton;
    private Button versionButton;
    private Button serialButton;
    private Button counterButton;

    public MainForm()
    {
        InitializeComponent();
        serialButton.Enabled = versionButton.Enabled = readBlockButton.Enabled = counterButton.Enabled = false;
    }

    /// <summary>
    /// An empty port name is refused before any client is created, and the handler returns with
    /// nothing changed.
    /// </summary>
    private void connectButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (_client == null)
            {
                if (string.IsNullOrEmpty(portTextBox.Text))
                {
                    MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                _client = new BramelinClient(portTextBox.Text);
                _client.Open();
                portTextBox.Enabled = false;
                connectButton.Text = "";
                serialButton.Enabled = versionButton.Enabled = readBlockButton.Enabled = counterButton.Enabled = true;
            }
            else
            {
                _client.Close();
                portTextBox.Enabled = true;
                _client = null;
                connectButton.Text = "";
                outputTextBox.Text = string.Empty;
                serialButton.Enabled = versionButton.Enabled = readBlockButton.Enabled = counterButton.Enabled = false;
                portTextBox.SelectAll();
                portTextBox.Focus();
            }
        }
        catch (Exception ex)
        {
            // Dropping the client means the next click always takes the connect branch again,
            // whether opening or closing failed.
            _client = null;
            MessageBox.Show(this, "" + Environment.NewLine + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            portTextBox.Focus();
        }
    }

    private void serialButton_Click(object sender, EventArgs e)
    {
        try
        {
            outputTextBox.Text = _client.ReadSerial();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "" + Environment.NewLine + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void versionButton_Click(object sender, EventArgs e)
    {
        try
        {
            outputTextBox.Text = _client.ReadVersion();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "" + Environment.NewLine + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void readBlockButton_Click(object sender, EventArgs e)
    {
        try
        {
            string input = string.Empty;
            // The dialog starts empty and cancelling does nothing. Text that is not a whole number
            // shows an error box instead of sending a request; otherwise the block data bytes are
            // shown as UTF-8 text.
            if (InputDialog.ShowInputDialog(this, "", "", ref input) == DialogResult.OK)
            {
                long index = -1L;
                if (long.TryParse(input, out index))
                {
                    ChduBlockData block = _client.ReadBlock(index);
                    outputTextBox.Text = Encoding.UTF8.GetString(block.Data);
                }
                else
                {
                    MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "" + Environment.NewLine + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void counterButton_Click(object sender, EventArgs e)
    {
        try
        {
            outputTextBox.Text = _client.ReadCounter().ToString();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "" + Environment.NewLine + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// F5 to F9 run the connect, version, serial, counter and read-block handlers when their
    /// buttons are enabled. The key is reported as handled even when the button is disabled, so it
    /// is not passed on. Other keys go to the base handling.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
        if (keyData == Keys.F5)
        {
            if (connectButton.Enabled)
            {
                connectButton_Click(connectButton, EventArgs.Empty);
            }
            return true;
        }
        if (keyData == Keys.F6)
        {
            if (versionButton.Enabled)
            {
                versionButton_Click(versionButton, EventArgs.Empty);
            }
            return true;
        }
        if (keyData == Keys.F7)
        {
            if (serialButton.Enabled)
            {
                serialButton_Click(serialButton, EventArgs.Empty);
            }
            return true;
        }
        if (keyData == Keys.F8)
        {
            if (counterButton.Enabled)
            {
                counterButton_Click(counterButton, EventArgs.Empty);
            }
            return true;
        }
        if (keyData == Keys.F9)
        {
            if (readBlockButton.Enabled)
            {
                readBlockButton_Click(readBlockButton, EventArgs.Empty);
            }
            return true;
        }
        return base.ProcessDialogKey(keyData);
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        portTextBox = new TextBox();
        outputTextBox = new TextBox();
        portLabel = new Label();
        connectButton = new Button();
        readBlockButton = new Button();
        versionButton = new Button();
        serialButton = new Button();
        counterButton = new Button();
        SuspendLayout();
        //
        // portTextBox
        //
        portTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        portTextBox.Location = new Point(87, 10);
        portTextBox.Name = "";
        portTextBox.Size = new Size(348, 20);
        portTextBox.TabIndex = 0;
        //
        // outputTextBox
        //
        outputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        outputTextBox.Location = new Point(16, 36);
        outputTextBox.Multiline = true;
        outputTextBox.Name = "";
        outputTextBox.ReadOnly = true;
        outputTextBox.Size = new Size(419, 321);
        outputTextBox.TabIndex = 1;
        //
        // portLabel
        //
        portLabel.AutoSize = true;
        portLabel.Location = new Point(13, 13);
        portLabel.Name = "";
        portLabel.Size = new Size(68, 13);
        portLabel.TabIndex = 2;
        portLabel.Text = "";
        //
        // connectButton
        //
        connectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        connectButton.Location = new Point(441, 8);
        connectButton.Name = "";
        connectButton.Size = new Size(140, 22);
        connectButton.TabIndex = 3;
        connectButton.Text = "";
        connectButton.UseVisualStyleBackColor = true;
        connectButton.Click += new EventHandler(connectButton_Click);
        //
        // readBlockButton
        //
        readBlockButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        readBlockButton.Location = new Point(441, 150);
        readBlockButton.Name = "";
        readBlockButton.Size = new Size(141, 35);
        readBlockButton.TabIndex = 4;
        readBlockButton.Text = "";
        readBlockButton.UseVisualStyleBackColor = true;
        readBlockButton.Click += new EventHandler(readBlockButton_Click);
        //
        // versionButton
        //
        versionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        versionButton.Location = new Point(441, 36);
        versionButton.Name = "";
        versionButton.Size = new Size(141, 35);
        versionButton.TabIndex = 5;
        versionButton.Text = "";
        versionButton.UseVisualStyleBackColor = true;
        versionButton.Click += new EventHandler(versionButton_Click);
        //
        // serialButton
        //
        serialButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        serialButton.Location = new Point(441, 74);
        serialButton.Name = "";
        serialButton.Size = new Size(141, 35);
        serialButton.TabIndex = 6;
        serialButton.Text = "";
        serialButton.UseVisualStyleBackColor = true;
        serialButton.Click += new EventHandler(serialButton_Click);
        //
        // counterButton
        //
        counterButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        counterButton.Location = new Point(441, 112);
        counterButton.Name = "";
        counterButton.Size = new Size(141, 35);
        counterButton.TabIndex = 7;
        counterButton.Text = "";
        counterButton.UseVisualStyleBackColor = true;
        counterButton.Click += new EventHandler(counterButton_Click);
        //
        // MainForm
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(584, 361);
        Controls.Add(counterButton);
        Controls.Add(serialButton);
        Controls.Add(versionButton);
        Controls.Add(readBlockButton);
        Controls.Add(connectButton);
        Controls.Add(portLabel);
        Controls.Add(outputTextBox);
        Controls.Add(portTextBox);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "";
        ResumeLayout(false);
        PerformLayout();
    }
}
