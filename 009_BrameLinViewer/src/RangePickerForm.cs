/*
 * Modal dialog where the user picks a starting package with one of six radio buttons. After it
 * closes, the caller reads GetEdge for the anchor kind and GetSelectedIndex for the value, both
 * derived from whichever button is checked at that moment. OnOkButtonClick validates a typed
 * offset against the package count and keeps the dialog open on bad input, and the key filter
 * limits the text box to digits.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using BramelinDrv;
using System.ComponentModel;

public sealed partial class RangePickerForm : Form
{
    /// <summary>
    /// total number of packages and the current package index
    /// </summary>
    private readonly long m_totalCount;
    private readonly long m_currentIndex;

    private IContainer components;
    private FlowLayoutPanel m_buttonPanel;
    private Button m_okButton;
    private Panel m_optionsPanel;
    private RadioButton m_firstFileRadioButton;
    private RadioButton m_packeOffsetRadioButton;
    private RadioButton m_offsetValueRadioButton;
    private RadioButton m_lastFileRadioButton;
    private TextBox m_offsetValue;
    private RadioButton m_dateDistanceOffsetRadioButton;
    private RadioButton m_dateTwoGivenRadioButton;
    private Button m_cancelButton;

    public RangePickerForm(long totalCount, long currentIndex)
    {
        InitializeComponent();
        this.Icon = ResourceLoader.cat<Icon>("brameLin_viewer.ico", "brameLin_viewer.png", @"Icons\generic_window.ico", Converter.abu);


        m_totalCount = totalCount;


        m_currentIndex = currentIndex;


    }
    /// <summary>
    /// Date is returned for either date button; every other selection, including the default one,
    /// maps to Offset.
    /// </summary>
    public AnchorEdge GetEdge()
    {
        if (m_dateTwoGivenRadioButton.Checked || m_dateDistanceOffsetRadioButton.Checked)
        {
            return AnchorEdge.Date;
        }
        return AnchorEdge.Offset;
    }

    /// <summary>
    /// Returns -1 only if no button is checked. With a total of 10, m_firstFileRadioButton gives 9
    /// and m_dateDistanceOffsetRadioButton gives -9, while m_lastFileRadioButton and
    /// m_dateTwoGivenRadioButton both give 0.
    /// </summary>
    public long GetSelectedIndex()
    {
        long offset = -1;
        if (m_lastFileRadioButton.Checked) // First
        {
            offset = 0;
        }
        else if (m_firstFileRadioButton.Checked) // Last
        {
            offset = GetTotalCount() - 1;
        }
        else if (m_packeOffsetRadioButton.Checked) // Package number
        {
            offset = m_currentIndex;
        }
        else if (m_offsetValueRadioButton.Checked) // Get offset
        {
            // Relies on OnOkButtonClick having accepted the text before the dialog closed with OK;
            // non-numeric text here makes Int64.Parse throw.
            offset = Int64.Parse(m_offsetValue.Text);
        }
        else if (m_dateTwoGivenRadioButton.Checked) // First
        {
            offset = 0;
        }
        else if (m_dateDistanceOffsetRadioButton.Checked) // First
        {
            offset = -1 * (GetTotalCount() - 1);
        }
        return offset;
    }

    private long GetTotalCount()
    {
        return m_totalCount;
    }

    public long GetCurrentIndex()
    {
        return m_currentIndex;
    }

    /// <summary>
    /// process Escape type of the keyboard pressing
    /// message is WM_KEYDOWN which transfer the key pressed
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Escape))
        {
            DialogResult = DialogResult.Cancel;
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }
    /// <summary>
    /// Looks only at which button raised the event: from m_offsetValueRadioButton it enables the
    /// text box and turns a blank value into 0, and from any other wired button it disables the
    /// box.
    /// </summary>
    private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
    {
        if (sender == m_offsetValueRadioButton)
        {
            m_offsetValue.Enabled = true;
            if (String.IsNullOrWhiteSpace(m_offsetValue.Text))
            {
                m_offsetValue.Text = (0).ToString();
            }
        }
        else
        {
            m_offsetValue.Enabled = false;
        }
    }


    private void OnOffsetValueKeyPress(object sender, KeyPressEventArgs e)
    {
        // Control characters such as Backspace pass through; any other non-digit keystroke is
        // swallowed, so a minus sign cannot be typed.
        if (!Char.IsControl(e.KeyChar)
         && !Char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    private void OnOkButtonClick(object sender, EventArgs e)
    {

        // The OK button's DialogResult is already applied to the form when Click runs, so
        // resetting it to None is what keeps the dialog open. The accepted range is 0 to
        // m_totalCount - 1, for example 0..9 for 10 packages.
        if (m_offsetValueRadioButton.Checked)
        {
            if (!Int64.TryParse(m_offsetValue.Text, out long offset))
            {
                DialogResult = DialogResult.None;
                m_offsetValue.Focus();
                MessageBox.Show(this, "Please check the offset value!", "Click OK to recontinue", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if ((offset < 0) || (offset >= m_totalCount))
                {
                    DialogResult = DialogResult.None;
                    m_offsetValue.Focus();
                    MessageBox.Show(this, "Offset value [0..total package number). Click OK to recontinue", "Click OK to recontinue", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }

    private void OnOffsetValueRadioButtonMouseClick(object sender, EventArgs e)
    {
        m_offsetValue.Focus();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// m_lastFileRadioButton starts checked and m_offsetValue starts disabled; the two date buttons
    /// are not wired to OnRadioButtonCheckedChanged.
    /// </summary>
    private void InitializeComponent()
    {
        m_buttonPanel = new FlowLayoutPanel();
        m_cancelButton = new Button();
        m_okButton = new Button();
        m_optionsPanel = new Panel();
        m_dateDistanceOffsetRadioButton = new RadioButton();
        m_dateTwoGivenRadioButton = new RadioButton();
        m_offsetValue = new TextBox();
        m_firstFileRadioButton = new RadioButton();
        m_packeOffsetRadioButton = new RadioButton();
        m_offsetValueRadioButton = new RadioButton();
        m_lastFileRadioButton = new RadioButton();
        m_buttonPanel.SuspendLayout();
        m_optionsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_buttonPanel
        // 
        m_buttonPanel.BackColor = SystemColors.ControlLight;
        m_buttonPanel.Controls.Add(m_cancelButton);
        m_buttonPanel.Controls.Add(m_okButton);
        m_buttonPanel.Dock = DockStyle.Bottom;
        m_buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        m_buttonPanel.Location = new Point(0, 171);
        m_buttonPanel.Name = StringTable.eba(-1236731273);
        m_buttonPanel.Size = new Size(302, 35);
        m_buttonPanel.TabIndex = 1;
        // 
        // m_cancelButton
        // 
        m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        m_cancelButton.Cursor = Cursors.Default;
        m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        m_cancelButton.Location = new Point(212, 5);
        m_cancelButton.Margin = new Padding(0, 5, 5, 5);
        m_cancelButton.Name = StringTable.eba(-1236747346);
        m_cancelButton.Size = new Size(85, 25);
        m_cancelButton.TabIndex = 8;
        m_cancelButton.Text = StringTable.eba(-1236733552);
        m_cancelButton.UseVisualStyleBackColor = true;
        // 
        // m_okButton
        // 
        m_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        m_okButton.Cursor = Cursors.Default;
        m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        m_okButton.Location = new Point(124, 5);
        m_okButton.Margin = new Padding(5, 5, 3, 5);
        m_okButton.Name = StringTable.eba(-1236747387);
        m_okButton.Size = new Size(85, 25);
        m_okButton.TabIndex = 7;
        m_okButton.Text = StringTable.eba(-1236733505);
        m_okButton.UseVisualStyleBackColor = true;
        m_okButton.Click += new EventHandler(OnOkButtonClick);
        // 
        // m_optionsPanel
        // 
        m_optionsPanel.Controls.Add(m_dateDistanceOffsetRadioButton);
        m_optionsPanel.Controls.Add(m_dateTwoGivenRadioButton);
        m_optionsPanel.Controls.Add(m_offsetValue);
        m_optionsPanel.Controls.Add(m_firstFileRadioButton);
        m_optionsPanel.Controls.Add(m_packeOffsetRadioButton);
        m_optionsPanel.Controls.Add(m_offsetValueRadioButton);
        m_optionsPanel.Controls.Add(m_lastFileRadioButton);
        m_optionsPanel.Dock = DockStyle.Fill;
        m_optionsPanel.Location = new Point(0, 0);
        m_optionsPanel.Name = StringTable.eba(-1236763214);
        m_optionsPanel.Size = new Size(302, 171);
        m_optionsPanel.TabIndex = 0;
        // 
        // m_dateDistanceOffsetRadioButton
        // 
        m_dateDistanceOffsetRadioButton.AutoSize = true;
        m_dateDistanceOffsetRadioButton.Location = new Point(12, 82);
        m_dateDistanceOffsetRadioButton.Name = StringTable.eba(-1236764077);
        m_dateDistanceOffsetRadioButton.Size = new Size(184, 17);
        m_dateDistanceOffsetRadioButton.TabIndex = 3;
        m_dateDistanceOffsetRadioButton.Text = StringTable.eba(-1236763228);
        m_dateDistanceOffsetRadioButton.UseVisualStyleBackColor = true;
        // 
        // m_dateTwoGivenRadioButton
        // 
        m_dateTwoGivenRadioButton.AutoSize = true;
        m_dateTwoGivenRadioButton.Location = new Point(12, 58);
        m_dateTwoGivenRadioButton.Name = StringTable.eba(-1236764144);
        m_dateTwoGivenRadioButton.Size = new Size(162, 17);
        m_dateTwoGivenRadioButton.TabIndex = 2;
        m_dateTwoGivenRadioButton.Text = StringTable.eba(-1236763268);
        m_dateTwoGivenRadioButton.UseVisualStyleBackColor = true;
        // 
        // m_offsetValue
        // 
        m_offsetValue.Enabled = false;
        m_offsetValue.Location = new Point(199, 125);
        m_offsetValue.Name = StringTable.eba(-1236763368);
        m_offsetValue.Size = new Size(100, 20);
        m_offsetValue.TabIndex = 6;
        m_offsetValue.KeyPress += new KeyPressEventHandler(OnOffsetValueKeyPress);
        // 
        // m_firstFileRadioButton
        // 
        m_firstFileRadioButton.AutoSize = true;
        m_firstFileRadioButton.Location = new Point(12, 35);
        m_firstFileRadioButton.Name = StringTable.eba(-1236763948);
        m_firstFileRadioButton.Size = new Size(91, 17);
        m_firstFileRadioButton.TabIndex = 1;
        m_firstFileRadioButton.TabStop = true;
        m_firstFileRadioButton.Text = StringTable.eba(-1236737646);
        m_firstFileRadioButton.UseVisualStyleBackColor = true;
        m_firstFileRadioButton.CheckedChanged += new EventHandler(OnRadioButtonCheckedChanged);
        // 
        // m_packeOffsetRadioButton
        // 
        m_packeOffsetRadioButton.AutoSize = true;
        m_packeOffsetRadioButton.Location = new Point(12, 105);
        m_packeOffsetRadioButton.Name = StringTable.eba(-1236763923);
        m_packeOffsetRadioButton.Size = new Size(81, 17);
        m_packeOffsetRadioButton.TabIndex = 4;
        m_packeOffsetRadioButton.TabStop = true;
        m_packeOffsetRadioButton.Text = StringTable.eba(-1236763389);
        m_packeOffsetRadioButton.UseVisualStyleBackColor = true;
        m_packeOffsetRadioButton.CheckedChanged += new EventHandler(OnRadioButtonCheckedChanged);
        // 
        // m_offsetValueRadioButton
        // 
        m_offsetValueRadioButton.AutoSize = true;
        m_offsetValueRadioButton.Location = new Point(12, 128);
        m_offsetValueRadioButton.Name = StringTable.eba(-1236763354);
        m_offsetValueRadioButton.Size = new Size(112, 17);
        m_offsetValueRadioButton.TabIndex = 5;
        m_offsetValueRadioButton.TabStop = true;
        m_offsetValueRadioButton.Text = StringTable.eba(-1236762924);
        m_offsetValueRadioButton.UseVisualStyleBackColor = true;
        m_offsetValueRadioButton.CheckedChanged += new EventHandler(OnRadioButtonCheckedChanged);
        m_offsetValueRadioButton.MouseClick += new MouseEventHandler(OnOffsetValueRadioButtonMouseClick);
        // 
        // m_lastFileRadioButton
        // 
        m_lastFileRadioButton.AutoSize = true;
        m_lastFileRadioButton.Checked = true;
        m_lastFileRadioButton.Location = new Point(12, 12);
        m_lastFileRadioButton.Name = StringTable.eba(-1236763975);
        m_lastFileRadioButton.Size = new Size(69, 17);
        m_lastFileRadioButton.TabIndex = 0;
        m_lastFileRadioButton.TabStop = true;
        m_lastFileRadioButton.Text = StringTable.eba(-1236738000);
        m_lastFileRadioButton.UseVisualStyleBackColor = true;
        m_lastFileRadioButton.CheckedChanged += new EventHandler(OnRadioButtonCheckedChanged);
        // 
        // RangePickerForm
        // 
        this.AcceptButton = m_okButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = m_cancelButton;
        this.ClientSize = new Size(302, 206);
        this.Controls.Add(m_optionsPanel);
        this.Controls.Add(m_buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.eba(-1236762897);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.eba(-1236763652);
        m_buttonPanel.ResumeLayout(false);
        m_optionsPanel.ResumeLayout(false);
        m_optionsPanel.PerformLayout();
        this.ResumeLayout(false);
    }



}
