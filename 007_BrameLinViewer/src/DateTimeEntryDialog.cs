/*
 * After OK the caller reads GetSelectedTab to learn which repair was chosen, 0 for the date tab
 * and any other index for the XML tab, and then the matching getter. The picker starts at the
 * current local time and the XML box with the text passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Repair of a damaged offline receipt: the first tab corrects its creation time, the second
/// replaces its XML (shown as read from the CHDU).
/// </summary>
internal sealed class DateTimeEntryDialog : Form
{
    private TabControl tabControl;
    private TabPage tabPageDate;
    private TabPage tabPageXml;
    private Label labelDate;
    private DateTimePicker dateTimePicker;
    private TextBox textBoxXml;
    private FlowLayoutPanel buttonPanel;
    private Button buttonOk;
    private Button buttonCancel;

    public DateTimeEntryDialog(string xml)
    {
        this.InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        this.textBoxXml.Text = xml;
        this.dateTimePicker.Value = DateTime.Now;
    }

    /// <summary>
    /// Indexes follow the order the tabs are added: date first, XML second.
    /// </summary>
    public int GetSelectedTab()
    {
        return this.tabControl.SelectedIndex;
    }

    public DateTime GetSelectedDateTime()
    {
        return this.dateTimePicker.Value;
    }

    public string GetText()
    {
        return this.textBoxXml.Text;
    }

    private void Ok_Click(object sender, EventArgs e)
    {
        // Only the XML tab needs content; the date tab always holds a value, so OK closes at once
        // there.
        if (this.GetSelectedTab() != 0 && string.IsNullOrWhiteSpace(this.textBoxXml.Text))
        {
            MessageBox.Show(this, "Musíte zadať XML dokladu.", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.textBoxXml.Focus();
            return;
        }
        this.DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
        this.tabControl = new TabControl();
        this.tabPageDate = new TabPage();
        this.tabPageXml = new TabPage();
        this.labelDate = new Label();
        this.dateTimePicker = new DateTimePicker();
        this.textBoxXml = new TextBox();
        this.buttonPanel = new FlowLayoutPanel();
        this.buttonOk = new Button();
        this.buttonCancel = new Button();
        this.tabControl.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        this.tabControl.Controls.Add(this.tabPageDate);
        this.tabControl.Controls.Add(this.tabPageXml);
        this.tabControl.Dock = DockStyle.Fill;
        this.tabPageDate.Text = "Dátum vytvorenia";
        this.tabPageDate.Controls.Add(this.labelDate);
        this.tabPageDate.Controls.Add(this.dateTimePicker);
        this.labelDate.AutoSize = true;
        this.labelDate.Location = new Point(12, 18);
        this.labelDate.Text = "Dátum a čas:";
        this.dateTimePicker.CustomFormat = "dd.MM.yyyy HH:mm:ss";
        this.dateTimePicker.Format = DateTimePickerFormat.Custom;
        this.dateTimePicker.Location = new Point(100, 14);
        this.dateTimePicker.Size = new Size(180, 20);
        this.tabPageXml.Text = "XML dokladu";
        this.tabPageXml.Controls.Add(this.textBoxXml);
        this.textBoxXml.Dock = DockStyle.Fill;
        this.textBoxXml.Multiline = true;
        this.textBoxXml.ScrollBars = ScrollBars.Both;
        this.textBoxXml.WordWrap = false;
        this.buttonPanel.BackColor = Color.WhiteSmoke;
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Size = new Size(560, 43);
        this.buttonPanel.Controls.Add(this.buttonCancel);
        this.buttonPanel.Controls.Add(this.buttonOk);
        this.buttonCancel.DialogResult = DialogResult.Cancel;
        this.buttonCancel.Size = new Size(110, 36);
        this.buttonCancel.Text = "Zrušiť";
        this.buttonOk.Size = new Size(110, 36);
        this.buttonOk.Text = "Opraviť";
        this.buttonOk.Click += new EventHandler(this.Ok_Click);
        this.CancelButton = this.buttonCancel;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(560, 360);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.buttonPanel);
        this.MinimizeBox = false;
        this.Name = "DateTimeEntryDialog";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Oprava poškodeného offline dokladu";
        this.tabControl.ResumeLayout(false);
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
