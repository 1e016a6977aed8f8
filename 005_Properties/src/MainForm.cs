/*
 * A Windows Forms window that sends one request to a serial device and shows the reply. The user
 * picks a port and connects, then types a request as text or hex. Sending passes the bytes to
 * Transact, which writes them and has ReadResponse read a fixed 8-byte header plus an optional
 * payload. The reply is shown as ASCII, as decimal bytes and as a parsed record, and is appended
 * to a timestamped log. GetSerialPort creates and configures the single port object lazily, and
 * Transact uses the field directly, so a connect must come before any send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public sealed class MainForm : Form
{
    /// <summary>
    /// Stays null until the first call to GetSerialPort. Transact reads this field directly and
    /// does not call GetSerialPort.
    /// </summary>
    private ISerialPort serialPort;
    private IContainer components;
    private TextBox responseTextBox;
    private TabControl tabControl;
    private TabPage textTabPage;
    private TabPage bytesTabPage;
    private TextBox bytesTextBox;
    private Panel mainPanel;
    private TabPage parsedTabPage;
    private TextBox parsedTextBox;
    private TabPage logTabPage;
    private TextBox logTextBox;
    private Panel topPanel;
    private GroupBox testGroupBox;
    private GroupBox requestGroupBox;
    private TextBox requestTextBox;
    private RadioButton hexRadioButton;
    private RadioButton textRadioButton;
    private Button sendButton;
    private TextBox portTextBox;
    private Label portLabel;
    private Button connectButton;
    private Button testButton2;
    private Button testButton1;

    public MainForm()
    {
        InitializeComponent();
        // Starts in the disconnected state, where only the port box is usable and the request
        // controls are disabled.
        this.UpdateControls(true);
    }

    /// <summary>
    /// Creates the adapter on the first call and applies 115200 baud, 8 data bits, no parity, one
    /// stop bit, a 500 ms read timeout and a write timeout of -1. Later calls return the same
    /// instance without reapplying anything, so the port name set in ConnectButton_Click stays on
    /// it.
    /// </summary>
    internal ISerialPort GetSerialPort()
    {
        if (this.serialPort == null)
        {
            this.serialPort = new SerialPortAdapter();

            // Настройка параметров подключения
            this.serialPort.SetBaudRate(115200);
            this.serialPort.SetStopBits(StopBits.One);

            this.serialPort.SetParity(Parity.None); // четность
            this.serialPort.SetDataBits(8);

            this.serialPort.SetReadTimeout(500);
            this.serialPort.SetWriteTimeout(-1);
        }
        return this.serialPort;
    }

    /// <summary>
    /// Any state other than the text button being checked maps to HEX.
    /// </summary>
    internal InputMode GetSelectedMode()
    {
        if (this.textRadioButton.Checked)
        {
            return InputMode.TEXT;
        }
        return InputMode.HEX;
    }

    /// <summary>
    /// Writes the whole request and then reads the reply. Whether a payload is read depends on
    /// BytesToText of the first two request bytes being "05".
    /// </summary>
    private List<byte> Transact(List<byte> request)
    {
        this.serialPort.Open2();
        this.serialPort.Close2();

        // Отправляем команду
        var bytes = request.ToArray();
        // The request is written before its first two bytes are examined. A one-byte request is
        // therefore still sent, and GetRange then throws ArgumentException.
        this.serialPort.WriteBytes(bytes, 0, bytes.Length);

        // Принимаем ответ
        List<byte> result = this.ReadResponse(ByteConverter.BytesToText(request.GetRange(0, 2)) == "05", request);

        if (result.Count < 2) {
            throw new Exception("Response was not fond.");
        }

        return result;
    }

    /// <summary>
    /// Encodes the text with the given encoding and sends the resulting bytes unchanged.
    /// </summary>
    internal List<byte> TransactText(string text, Encoding encoding)
    {
        List<byte> result = new List<byte>();
        result.AddRange(encoding.GetBytes(text));

        return this.Transact(result);
    }

    internal List<byte> TransactString(string text)
    {
        return this.TransactText(text, Encoding.UTF8);
    }

    /// <summary>
    /// Always reads exactly 8 header bytes first. If BytesToText of bytes 0–1 gives "01" through
    /// "06", it throws with a looked-up message; any other status passes. With hasPayload, bytes
    /// 2–3 give a length and that many more bytes are appended. For example, a length of 3 returns
    /// 11 bytes, and 0 returns only the header.
    /// </summary>
    private List<byte> ReadResponse(bool hasPayload, List<byte> request)
    {
        string status;
        List<byte> list = new List<byte>(8);
        try
        {
            int index;
            for (index = 0; index < 8; index++)
            {
                int value = this.serialPort.ReadSingleByte();
                list.Add((byte)value);
            }

            status = ByteConverter.BytesToText(list.GetRange(0, 2));
            switch (status)
            {
                case "01":
                    throw new Exception(StringLookup.GetString(-964886553));
                case "02":
                    throw new Exception(StringLookup.GetString(-964886581));
                case "03":
                    throw new Exception(StringLookup.GetString(-964886616));
                case "04":
                    throw new Exception(StringLookup.GetString(-964886781));
                case "05":
                    throw new Exception(StringLookup.GetString(-964886823));
                case "06":
                    throw new Exception(StringLookup.GetString(-964886854));
            }

            if (hasPayload)
            {
                // The count is an int compared against a long length, so each byte is read one
                // call at a time until the count is reached.
                long length = ByteConverter.ListToLong(list.GetRange(2, 2));
                int count;
                for (count = 0; (long)count < length; count++)
                {
                    int value = this.serialPort.ReadSingleByte();
                    list.Add((byte)value);
                }
            }
        }
        catch (TimeoutException)
        {
            // A read timeout anywhere in the header or payload becomes a plain Exception with a
            // looked-up message. Status exceptions are not TimeoutException and pass through this
            // catch unchanged.
            throw new Exception(StringLookup.GetString(-964886875));
        }
        return list;
    }

    /// <summary>
    /// Toggles the connection. A blank port box is first filled from DeviceLookup; if it is still
    /// blank, the user is warned and nothing is opened.
    /// </summary>
    private void ConnectButton_Click(object sender, EventArgs e)
    {
        if (!this.GetSerialPort().IsOpen())
        {
            if (String.IsNullOrWhiteSpace(this.portTextBox.Text))
            {
                this.portTextBox.Text = DeviceLookup.FindDeviceName();
            }

            if (String.IsNullOrWhiteSpace(this.portTextBox.Text))
            {
                MessageBox.Show(this, "Please select a COM port", "Serial Port", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.portTextBox.Focus();
                return;
            }
            else
            {
                // The name must be set before Listen, because the port object is shared and keeps
                // its earlier settings.
                this.GetSerialPort().SetPortName(this.portTextBox.Text);
            }

            try
            {
                // Открытие порта
                this.GetSerialPort().Listen();

                // Controls follow the real IsOpen state, so a Listen that returns without opening
                // leaves the form disconnected. If Listen throws, the caption and controls stay
                // unchanged.
                this.UpdateControls(!this.GetSerialPort().IsOpen());
                this.connectButton.Text = StringLookup.GetString(-964888205);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, "Unable to open the selected COM port: " + Environment.NewLine + exception.Message, "Serial Port", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        else
        {
            // Closing also resets the request area through UpdateControls and returns focus to the
            // port box.
            this.GetSerialPort().Close();

            this.UpdateControls(!this.GetSerialPort().IsOpen());
            this.connectButton.Text = StringLookup.GetString(-964888282);

            this.portTextBox.Focus();
        }
    }

    /// <summary>
    /// Rebuilds the request bytes from the text box for display, not from the bytes actually sent.
    /// Text mode converts characters to byte codes and then parses them as hex; hex mode parses
    /// directly.
    /// </summary>
    private List<byte> GetRequestBytes()
    {
        if (this.textRadioButton.Checked)
        {
            return ByteConverter.ParseHexBytes(ByteConverter.TextToByteCodes(requestTextBox.Text));
        }

        return ByteConverter.ParseHexBytes(requestTextBox.Text);
    }

    private string FormatResult(List<byte> _request, List<byte> _response)
    {
        ParsedRecord aesLogRequest = new ParsedRecord(_request);
        DetailRecord aesLogResponse = new DetailRecord(aesLogRequest, _response);

        return aesLogRequest.ToString() + aesLogResponse.ToString();

    }

    private string FormatResult(List<byte> _request, Exception _exception)
    {
        ParsedRecord aesLogRequest = new ParsedRecord(_request);

        return aesLogRequest.ToString() + _exception.Message;

    }

    /// <summary>
    /// Builds a log block of a separator line, a timestamp, another separator, the request record
    /// and the response record, followed by two blank lines.
    /// </summary>
    private string FormatLogEntry(List<byte> request, List<byte> response)
    {
        ParsedRecord requestRecord = new ParsedRecord(request);
        DetailRecord responseRecord = new DetailRecord(requestRecord, response);
        return StringLookup.GetString(-964888315) + Environment.NewLine + DateTime.Now.ToString(StringLookup.GetString(-964888359)) + Environment.NewLine + StringLookup.GetString(-964888315) + Environment.NewLine + requestRecord.ToString() + responseRecord.ToString() + Environment.NewLine + Environment.NewLine;
    }

    private string FormatLogEntry(List<byte> request, Exception error)
    {
        ParsedRecord requestRecord = new ParsedRecord(request);
        return StringLookup.GetString(-964888315) + Environment.NewLine + DateTime.Now.ToString(StringLookup.GetString(-964888359)) + Environment.NewLine + StringLookup.GetString(-964888315) + Environment.NewLine + requestRecord.ToString() + error.Message + Environment.NewLine + Environment.NewLine;
    }

    /// <summary>
    /// Text mode sends the box as UTF-8. Hex mode sends only input that ParseHexResult accepts;
    /// otherwise list stays null and the user sees "Not support command".
    /// </summary>
    private void SendButton_Click(object sender, EventArgs e)
    {
        if (!String.IsNullOrEmpty(requestTextBox.Text))
        {
            try
            {
                List<byte> list = null;
                switch (this.GetSelectedMode())
                {
                    case InputMode.TEXT:
                        list = this.TransactString(requestTextBox.Text);
                        break;
                    case InputMode.HEX:
                        ParseResult parsed = ByteConverter.ParseHexResult(requestTextBox.Text);

                        if (parsed.IsValid())
                        {
                            list = this.Transact(parsed.GetBytes());
                        }
                        break;
                }

                if (list != null)
                {
                    // Encoding.ASCII shows bytes above 127 as '?', so the bytes tab is the exact
                    // view.
                    this.responseTextBox.Text = System.Text.Encoding.ASCII.GetString(list.ToArray());
                    this.bytesTextBox.Text = ByteConverter.BytesToDecimalString(list);
                    this.parsedTextBox.Text = this.FormatResult(this.GetRequestBytes(), list);
                    this.logTextBox.AppendText(this.FormatLogEntry(this.GetRequestBytes(), list));
                }
                else
                {
                    this.responseTextBox.Text = string.Empty;
                    this.bytesTextBox.Text = string.Empty;
                    MessageBox.Show(this, "Not support command", "Serial Port", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

            }
            catch (Exception exception)
            {
                // Port, status and timeout errors all land here. The message is shown in place of
                // the reply, and the request is still logged.
                this.responseTextBox.Text = exception.Message;
                this.bytesTextBox.Text = exception.Message;
                this.parsedTextBox.Text = this.FormatResult(this.GetRequestBytes(), exception);
                this.logTextBox.AppendText(this.FormatLogEntry(this.GetRequestBytes(), exception));
            }
        }
        else
        {
            MessageBox.Show(this, "Input cannot null or empty", "Serial Port", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }
    }

    /// <summary>
    /// Splits on spaces, skips empty parts and parses each part as a byte. For example, "10  255 7"
    /// gives [10, 255, 7]. "10 256" stops at 256 and returns an invalid result with a null list.
    /// </summary>
    private ParseResult ParseDecimalBytes(string text)
    {
        bool valid = true;
        List<byte> list = new List<byte>();
        string[] array = text.Split(new char[]
        {
            ' '
        });
        for (int index = 0; index < array.Length; index++)
        {
            string part = array[index].Trim();
            if (!String.IsNullOrWhiteSpace(part))
            {
                byte b;
                if (byte.TryParse(part, out b))
                {
                    list.Add(b);
                }
                else
                {
                    valid = false;
                    break;
                }
            }
        }
        return new ParseResult(valid ? list : null, valid);
    }

    /// <summary>
    /// true means disconnected: only the port box stays enabled, and the request box becomes
    /// read-only. Both branches clear the request and the three result boxes and select the first
    /// tab.
    /// </summary>
    private void UpdateControls(bool disconnected)
    {
        if (disconnected)
        {
            this.portTextBox.Enabled = disconnected;
            this.textRadioButton.Enabled = !disconnected;
            this.hexRadioButton.Enabled = !disconnected;
            this.requestTextBox.ReadOnly = disconnected;
            this.requestTextBox.Text = String.Empty;
            this.sendButton.Enabled = !disconnected;
            this.tabControl.SelectedIndex = 0;
            this.responseTextBox.Text = String.Empty;
            this.bytesTextBox.Text = String.Empty;
            this.parsedTextBox.Text = String.Empty;
            this.bytesTextBox.ReadOnly = disconnected;
            this.testButton2.Enabled = !disconnected;
            this.testButton1.Enabled = !disconnected;
        }
        else
        {
            this.portTextBox.Enabled = disconnected;
            // Forcing text mode can fire ModeRadioButton_CheckedChanged. The request text is
            // cleared right after, so any converted text is discarded.
            this.textRadioButton.Checked = true;
            this.textRadioButton.Enabled = !disconnected;
            this.hexRadioButton.Enabled = !disconnected;
            this.requestTextBox.Text = String.Empty;
            this.requestTextBox.ReadOnly = disconnected;
            this.sendButton.Enabled = !disconnected;
            this.requestTextBox.Focus();
            this.tabControl.SelectedIndex = 0;
            this.responseTextBox.Text = String.Empty;
            this.bytesTextBox.Text = String.Empty;
            this.parsedTextBox.Text = String.Empty;
            this.testButton2.Enabled = !disconnected;
            this.testButton1.Enabled = !disconnected;
        }
    }

    /// <summary>
    /// Checking hex first converts the current text through ModeRadioButton_CheckedChanged. The
    /// preset request then replaces it and is sent as if Send were clicked.
    /// </summary>
    private void TestButton1_Click(object sender, EventArgs e)
    {
        this.hexRadioButton.Checked = true;
        this.requestTextBox.Text = StringLookup.GetString(-964888442);
        this.SendButton_Click(this.sendButton, EventArgs.Empty);
    }

    private void TestButton2_Click(object sender, EventArgs e)
    {
        this.hexRadioButton.Checked = true;
        this.requestTextBox.Text = StringLookup.GetString(-964888472);
        this.SendButton_Click(this.sendButton, EventArgs.Empty);
    }

    /// <summary>
    /// The shortcuts call handlers directly, so they run even when the matching button is disabled.
    /// Returning true marks the key as handled.
    /// </summary>
    protected override bool ProcessCmdKey( ref Message msg, Keys keyData)
    {
        if (keyData == Keys.F4)
        {
            this.SendButton_Click(this.sendButton, EventArgs.Empty);
            return true;
        }

        if (keyData == Keys.F5)
        {
            this.ConnectButton_Click(this.connectButton, EventArgs.Empty);
            return true;
        }

        if (keyData == Keys.F6)
        {
            this.TestButton1_Click(this.testButton1, EventArgs.Empty);
            return true;
        }

        if (keyData == Keys.F7)
        {
            this.TestButton2_Click(this.testButton2, EventArgs.Empty);
            return true;
        }

        // Keys.LButton | Keys.Back has the value 9, which is Keys.Tab, so this matches Ctrl+Tab.
        // It cycles text, bytes, parsed, log and back to text, and still consumes the key if no
        // page matches.
        if (keyData == (Keys.LButton | Keys.Back | Keys.Control))
        {
            if (this.tabControl.SelectedTab == this.textTabPage)
            {
                this.tabControl.SelectedTab = this.bytesTabPage;
            }
            else if (this.tabControl.SelectedTab == this.bytesTabPage)
            {
                this.tabControl.SelectedTab = this.parsedTabPage;
            }
            else if (this.tabControl.SelectedTab == this.parsedTabPage)
            {
                this.tabControl.SelectedTab = this.logTabPage;
            }
            else if (this.tabControl.SelectedTab == this.logTabPage)
            {
                this.tabControl.SelectedTab = this.textTabPage;
            }

            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Wired to both radio buttons, so it fires for the one being unchecked too. The Checked test
    /// limits it to one conversion per switch, turning hex into text or text into byte codes.
    /// </summary>
    private void ModeRadioButton_CheckedChanged(object sender, EventArgs e)
    {
        RadioButton radioButton = sender as RadioButton;
        if (radioButton != null && radioButton.Checked)
        {
            if (!String.IsNullOrEmpty(requestTextBox.Text))
            {
                if (radioButton == this.textRadioButton)
                {
                    // ASCII
                    requestTextBox.Text = ByteConverter.ParseHexText(requestTextBox.Text);
                }
                else if (radioButton == this.hexRadioButton)
                {
                    // HEX
                    requestTextBox.Text = ByteConverter.TextToByteCodes(requestTextBox.Text);

                }
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended on every container while the control tree is built, then resumed so
    /// layout runs once. The tab control fills the area below the 209-pixel top panel, and the
    /// click and mode handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.responseTextBox = new System.Windows.Forms.TextBox();
        this.tabControl = new System.Windows.Forms.TabControl();
        this.textTabPage = new System.Windows.Forms.TabPage();
        this.bytesTabPage = new System.Windows.Forms.TabPage();
        this.bytesTextBox = new System.Windows.Forms.TextBox();
        this.parsedTabPage = new System.Windows.Forms.TabPage();
        this.parsedTextBox = new System.Windows.Forms.TextBox();
        this.logTabPage = new System.Windows.Forms.TabPage();
        this.logTextBox = new System.Windows.Forms.TextBox();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.topPanel = new System.Windows.Forms.Panel();
        this.connectButton = new System.Windows.Forms.Button();
        this.testGroupBox = new System.Windows.Forms.GroupBox();
        this.testButton1 = new System.Windows.Forms.Button();
        this.testButton2 = new System.Windows.Forms.Button();
        this.requestGroupBox = new System.Windows.Forms.GroupBox();
        this.requestTextBox = new System.Windows.Forms.TextBox();
        this.hexRadioButton = new System.Windows.Forms.RadioButton();
        this.textRadioButton = new System.Windows.Forms.RadioButton();
        this.sendButton = new System.Windows.Forms.Button();
        this.portTextBox = new System.Windows.Forms.TextBox();
        this.portLabel = new System.Windows.Forms.Label();
        this.tabControl.SuspendLayout();
        this.textTabPage.SuspendLayout();
        this.bytesTabPage.SuspendLayout();
        this.parsedTabPage.SuspendLayout();
        this.logTabPage.SuspendLayout();
        this.mainPanel.SuspendLayout();
        this.topPanel.SuspendLayout();
        this.testGroupBox.SuspendLayout();
        this.requestGroupBox.SuspendLayout();
        base.SuspendLayout();
        this.responseTextBox.BackColor = System.Drawing.Color.White;
        this.responseTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.responseTextBox.Location = new System.Drawing.Point(3, 3);
        this.responseTextBox.Multiline = true;
        this.responseTextBox.Name = StringLookup.GetString(-964888502);
        this.responseTextBox.ReadOnly = true;
        this.responseTextBox.Size = new System.Drawing.Size(544, 296);
        this.responseTextBox.TabIndex = 3;
        this.tabControl.Controls.Add(this.textTabPage);
        this.tabControl.Controls.Add(this.bytesTabPage);
        this.tabControl.Controls.Add(this.parsedTabPage);
        this.tabControl.Controls.Add(this.logTabPage);
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 209);
        this.tabControl.Name = StringLookup.GetString(-964888523);
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(558, 328);
        this.tabControl.TabIndex = 5;
        this.textTabPage.Controls.Add(this.responseTextBox);
        this.textTabPage.Location = new System.Drawing.Point(4, 22);
        this.textTabPage.Name = StringLookup.GetString(-964888540);
        this.textTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.textTabPage.Size = new System.Drawing.Size(550, 302);
        this.textTabPage.TabIndex = 0;
        this.textTabPage.Text = StringLookup.GetString(-964888554);
        this.textTabPage.UseVisualStyleBackColor = true;
        this.bytesTabPage.Controls.Add(this.bytesTextBox);
        this.bytesTabPage.Location = new System.Drawing.Point(4, 22);
        this.bytesTabPage.Name = StringLookup.GetString(-964888565);
        this.bytesTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.bytesTabPage.Size = new System.Drawing.Size(550, 281);
        this.bytesTabPage.TabIndex = 1;
        this.bytesTabPage.Text = StringLookup.GetString(-964887557);
        this.bytesTabPage.UseVisualStyleBackColor = true;
        this.bytesTextBox.BackColor = System.Drawing.Color.White;
        this.bytesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.bytesTextBox.Location = new System.Drawing.Point(3, 3);
        this.bytesTextBox.Multiline = true;
        this.bytesTextBox.Name = StringLookup.GetString(-964887570);
        this.bytesTextBox.ReadOnly = true;
        this.bytesTextBox.Size = new System.Drawing.Size(544, 275);
        this.bytesTextBox.TabIndex = 4;
        this.parsedTabPage.Controls.Add(this.parsedTextBox);
        this.parsedTabPage.Location = new System.Drawing.Point(4, 22);
        this.parsedTabPage.Name = StringLookup.GetString(-964887593);
        this.parsedTabPage.Size = new System.Drawing.Size(550, 281);
        this.parsedTabPage.TabIndex = 2;
        this.parsedTabPage.Text = StringLookup.GetString(-964887607);
        this.parsedTabPage.UseVisualStyleBackColor = true;
        this.parsedTextBox.BackColor = System.Drawing.Color.White;
        this.parsedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.parsedTextBox.Location = new System.Drawing.Point(0, 0);
        this.parsedTextBox.Multiline = true;
        this.parsedTextBox.Name = StringLookup.GetString(-964887625);
        this.parsedTextBox.ReadOnly = true;
        this.parsedTextBox.Size = new System.Drawing.Size(550, 281);
        this.parsedTextBox.TabIndex = 5;
        this.logTabPage.Controls.Add(this.logTextBox);
        this.logTabPage.Location = new System.Drawing.Point(4, 22);
        this.logTabPage.Name = StringLookup.GetString(-964887646);
        this.logTabPage.Size = new System.Drawing.Size(550, 281);
        this.logTabPage.TabIndex = 3;
        this.logTabPage.Text = StringLookup.GetString(-964887659);
        this.logTabPage.UseVisualStyleBackColor = true;
        this.logTextBox.BackColor = System.Drawing.Color.White;
        this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.logTextBox.Location = new System.Drawing.Point(0, 0);
        this.logTextBox.Multiline = true;
        this.logTextBox.Name = StringLookup.GetString(-964887683);
        this.logTextBox.ReadOnly = true;
        this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.logTextBox.Size = new System.Drawing.Size(550, 281);
        this.logTextBox.TabIndex = 5;
        this.mainPanel.Controls.Add(this.tabControl);
        this.mainPanel.Controls.Add(this.topPanel);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = StringLookup.GetString(-964887703);
        this.mainPanel.Size = new System.Drawing.Size(558, 537);
        this.mainPanel.TabIndex = 4;
        this.topPanel.Controls.Add(this.connectButton);
        this.topPanel.Controls.Add(this.testGroupBox);
        this.topPanel.Controls.Add(this.requestGroupBox);
        this.topPanel.Controls.Add(this.portTextBox);
        this.topPanel.Controls.Add(this.portLabel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringLookup.GetString(-964887717);
        this.topPanel.Size = new System.Drawing.Size(558, 209);
        this.topPanel.TabIndex = 1;
        this.topPanel.Text = StringLookup.GetString(-964887734);
        this.connectButton.Location = new System.Drawing.Point(427, 12);
        this.connectButton.Name = StringLookup.GetString(-964887747);
        this.connectButton.Size = new System.Drawing.Size(124, 23);
        this.connectButton.TabIndex = 6;
        this.connectButton.Text = StringLookup.GetString(-964888282);
        this.connectButton.UseVisualStyleBackColor = true;
        this.connectButton.Click += new System.EventHandler(this.ConnectButton_Click);
        this.testGroupBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.testGroupBox.Controls.Add(this.testButton1);
        this.testGroupBox.Controls.Add(this.testButton2);
        this.testGroupBox.Location = new System.Drawing.Point(421, 43);
        this.testGroupBox.Name = StringLookup.GetString(-964887764);
        this.testGroupBox.Size = new System.Drawing.Size(134, 160);
        this.testGroupBox.TabIndex = 14;
        this.testGroupBox.TabStop = false;
        this.testGroupBox.Text = StringLookup.GetString(-964887785);
        this.testButton1.Location = new System.Drawing.Point(6, 19);
        this.testButton1.Name = StringLookup.GetString(-964887804);
        this.testButton1.Size = new System.Drawing.Size(123, 23);
        this.testButton1.TabIndex = 7;
        this.testButton1.Text = StringLookup.GetString(-964887816);
        this.testButton1.UseVisualStyleBackColor = true;
        this.testButton1.Click += new System.EventHandler(this.TestButton1_Click);
        this.testButton2.Location = new System.Drawing.Point(6, 44);
        this.testButton2.Name = StringLookup.GetString(-964887838);
        this.testButton2.Size = new System.Drawing.Size(123, 23);
        this.testButton2.TabIndex = 8;
        this.testButton2.Text = StringLookup.GetString(-964887850);
        this.testButton2.UseVisualStyleBackColor = true;
        this.testButton2.Click += new System.EventHandler(this.TestButton2_Click);
        this.requestGroupBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        this.requestGroupBox.Controls.Add(this.requestTextBox);
        this.requestGroupBox.Controls.Add(this.hexRadioButton);
        this.requestGroupBox.Controls.Add(this.textRadioButton);
        this.requestGroupBox.Controls.Add(this.sendButton);
        this.requestGroupBox.Location = new System.Drawing.Point(9, 43);
        this.requestGroupBox.Name = StringLookup.GetString(-964887869);
        this.requestGroupBox.Size = new System.Drawing.Size(406, 160);
        this.requestGroupBox.TabIndex = 13;
        this.requestGroupBox.TabStop = false;
        this.requestGroupBox.Text = StringLookup.GetString(-964887734);
        this.requestTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
		| System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
        this.requestTextBox.Location = new System.Drawing.Point(6, 46);
        this.requestTextBox.Multiline = true;
        this.requestTextBox.Name = StringLookup.GetString(-964887885);
        this.requestTextBox.Size = new System.Drawing.Size(394, 84);
        this.requestTextBox.TabIndex = 0;
        this.hexRadioButton.AutoSize = true;
        this.hexRadioButton.Location = new System.Drawing.Point(162, 19);
        this.hexRadioButton.Name = StringLookup.GetString(-964887902);
        this.hexRadioButton.Size = new System.Drawing.Size(174, 17);
        this.hexRadioButton.TabIndex = 12;
        this.hexRadioButton.Text = StringLookup.GetString(-964887914);
        this.hexRadioButton.UseVisualStyleBackColor = true;
        this.hexRadioButton.CheckedChanged += new System.EventHandler(this.ModeRadioButton_CheckedChanged);
        this.textRadioButton.AutoSize = true;
        this.textRadioButton.Checked = true;
        this.textRadioButton.Location = new System.Drawing.Point(6, 19);
        this.textRadioButton.Name = StringLookup.GetString(-964887950);
        this.textRadioButton.Size = new System.Drawing.Size(138, 17);
        this.textRadioButton.TabIndex = 11;
        this.textRadioButton.TabStop = true;
        this.textRadioButton.Text = StringLookup.GetString(-964887963);
        this.textRadioButton.UseVisualStyleBackColor = true;
        this.textRadioButton.CheckedChanged += new System.EventHandler(this.ModeRadioButton_CheckedChanged);
        this.sendButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.sendButton.Location = new System.Drawing.Point(286, 134);
        this.sendButton.Name = StringLookup.GetString(-964887993);
        this.sendButton.Size = new System.Drawing.Size(114, 23);
        this.sendButton.TabIndex = 1;
        this.sendButton.Text = StringLookup.GetString(-964888010);
        this.sendButton.UseVisualStyleBackColor = true;
        this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
        this.portTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
		| System.Windows.Forms.AnchorStyles.Right)));
        this.portTextBox.Location = new System.Drawing.Point(41, 14);
        this.portTextBox.Name = StringLookup.GetString(-964888055);
        this.portTextBox.Size = new System.Drawing.Size(374, 20);
        this.portTextBox.TabIndex = 10;
        this.portLabel.AutoSize = true;
        this.portLabel.Location = new System.Drawing.Point(6, 17);
        this.portLabel.Name = StringLookup.GetString(-964889093);
        this.portLabel.Size = new System.Drawing.Size(29, 13);
        this.portLabel.TabIndex = 9;
        this.portLabel.Text = StringLookup.GetString(-964889111);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(558, 537);
        base.Controls.Add(this.mainPanel);
        base.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.GetString(-964889123))));
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringLookup.GetString(-964889140);
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringLookup.GetString(-964889162);
        this.tabControl.ResumeLayout(false);
        this.textTabPage.ResumeLayout(false);
        this.textTabPage.PerformLayout();
        this.bytesTabPage.ResumeLayout(false);
        this.bytesTabPage.PerformLayout();
        this.parsedTabPage.ResumeLayout(false);
        this.parsedTabPage.PerformLayout();
        this.logTabPage.ResumeLayout(false);
        this.logTabPage.PerformLayout();
        this.mainPanel.ResumeLayout(false);
        this.topPanel.ResumeLayout(false);
        this.topPanel.PerformLayout();
        this.testGroupBox.ResumeLayout(false);
        this.requestGroupBox.ResumeLayout(false);
        this.requestGroupBox.PerformLayout();
        base.ResumeLayout(false);
    }

}
