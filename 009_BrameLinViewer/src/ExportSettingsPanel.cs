/*
 * Lets the user pick an export kind and a target path, choose the data through an embedded filter
 * panel, and start the export with the button or F2. Export checks for an active session and a
 * usable path, and deletes any file already at the target. It then either hands Zip and Backup
 * straight to the session when the session supports direct export, or runs a modal ExportForm with
 * a FilterRequest. Changing the kind resets the path to a per-kind default beside the executing
 * assembly. Only the display name and the filter panel's state are saved and restored.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Settings.XML;

public sealed class ExportSettingsPanel : BaseSettingsPanel, ISettingsSerializable
{
    public ExportSettingsPanel()
    {
        this.InitializeComponent();
        this.kindComboBox.Items.Add(new ComboItem<ExportKind>(ExportKind.Excel, StringTable.Get(-1236740782)));
        this.kindComboBox.Items.Add(new ComboItem<ExportKind>(ExportKind.CsvAreaCoordinates, StringTable.Get(-1236740833)));
        this.kindComboBox.Items.Add(new ComboItem<ExportKind>(ExportKind.Folder, StringTable.Get(-1236740849)));
        this.kindComboBox.Items.Add(new ComboItem<ExportKind>(ExportKind.Zip, StringTable.Get(-1236740805)));
        this.kindComboBox.Items.Add(new ComboItem<ExportKind>(ExportKind.Backup, StringTable.Get(-1236740364)));
        // Setting index 0 raises SelectedIndexChanged, which is wired in InitializeComponent and
        // already fills in the default path. GetDefaultPath casts SelectedItem, so the items must
        // be added and one selected before it runs.
        this.kindComboBox.SelectedIndex = 0;
        this.pathTextBox.Text = this.GetDefaultPath(this.pathTextBox.Text);
        this.filterPanel.SelectAll();
        this.filterPanel.SetGroups(FilterGroups.All);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Runs the export but still passes the key to the base handler, so the key is not marked
        // handled here.
        if (keyData == Keys.F2)
        {
            this.Export();
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
        this.Export();
    }

    private void Export()
    {
        // With no session, or an inactive one, the whole block is skipped and the error message at
        // the end is shown.
        if (AppState.GetAuthSession() != null && AppState.GetAuthSession().IsActive())
        {
            ExportKind kind = ((ComboItem<ExportKind>)this.kindComboBox.SelectedItem).GetValue();
            // A blank or whitespace-only path is rejected for every kind before any kind-specific
            // check, and focus returns to the text box.
            if (string.IsNullOrWhiteSpace(this.pathTextBox.Text))
            {
                MessageBox.Show(this, StringTable.Get(-1236740379), StringTable.Get(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.pathTextBox.Focus();
                return;
            }
            // A folder target is created on demand, missing parents included. A creation failure
            // is reported with the path and the exception message, and the export stops.
            if (kind == ExportKind.Folder)
            {
                if (string.IsNullOrEmpty(this.pathTextBox.Text))
                {
                    MessageBox.Show(this, StringTable.Get(-1236740471), StringTable.Get(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                else if (!Directory.Exists(this.pathTextBox.Text))
                {
                    try
                    {
                        Directory.CreateDirectory(this.pathTextBox.Text);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, StringTable.Get(-1236740510) + this.pathTextBox.Text + StringTable.Get(-1236759246) + Environment.NewLine + ex.Message, StringTable.Get(-1236759076), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
            }
            else
            {
                FileInfo fileInfo = new FileInfo(this.pathTextBox.Text);
                // Unlike folders, file targets need an existing parent directory and a non-blank
                // file name. For example, C:\out\data.xlsx passes only if C:\out exists. A root
                // such as C:\ gives a null directory name, which Directory.Exists treats as
                // missing.
                if (!Directory.Exists(Path.GetDirectoryName(this.pathTextBox.Text)) || string.IsNullOrWhiteSpace(fileInfo.Name))
                {
                    MessageBox.Show(this, StringTable.Get(-1236740129), StringTable.Get(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // A file already at the target is deleted first, and a failed delete stops the export.
            // File.Exists is false for a directory, so an existing export folder is left in place.
            if (File.Exists(this.pathTextBox.Text))
            {
                try
                {
                    File.Delete(this.pathTextBox.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, this.pathTextBox.Text + Environment.NewLine + ex.Message, StringTable.Get(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            // When the session can export directly, Zip and Backup skip ExportForm and the
            // controls stay enabled. Zip passes a null filter and Backup passes the filter built
            // from the panel.
            if (AppState.GetAuthSession().SupportsDirectExport() && CollectionHelper.IsOneOf<ExportKind>(kind, new ExportKind[]
            {
                ExportKind.Zip,
                ExportKind.Backup
            }))
            {
                ChduFilterMessages filter = null;
                if (kind != ExportKind.Zip)
                {
                    filter = this.filterPanel?.BuildFilter(AppState.GetAuthSession());
                }
                AppState.GetAuthSession().Export(this.pathTextBox.Text, filter);
                return;
            }
            // Controls are disabled before the modal export starts. This panel is handed to
            // ExportServices together with the settings controller, session and client state.
            this.SetControlsEnabled(false);
            ((ComboItem<ExportKind>)this.kindComboBox.SelectedItem).GetValue();
            // The request carries the path, the panel's filter (null if there is no panel) and the
            // chosen kind.
            FilterRequest request = new FilterRequest(this.pathTextBox.Text, this.filterPanel?.BuildFilter(AppState.GetAuthSession()), kind);
            using (ExportForm exportForm = new ExportForm(new ExportServices(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState(), this), request))
            {
                exportForm.ShowDialog();
                // A cancelled export is reported as information; any other outcome returns without
                // a message.
                if (exportForm.WasCancelled())
                {
                    MessageBox.Show(this, StringTable.Get(-1236740100), StringTable.Get(-1236740209), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                return;
            }
        }
        MessageBox.Show(this, StringTable.Get(-1236740224), StringTable.Get(-1236759040), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
    }

    private void BrowseButton_Click(object sender, EventArgs e)
    {
        // The Folder kind uses a folder picker and takes its path only on OK with an existing,
        // non-empty selection. Every other kind shares one save-file dialog with the same title
        // and filter.
        if (((ComboItem<ExportKind>)this.kindComboBox.SelectedItem).GetValue() == ExportKind.Folder)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);
                if (!string.IsNullOrEmpty(folderBrowserDialog.SelectedPath) && Directory.Exists(folderBrowserDialog.SelectedPath) && dialogResult == DialogResult.OK)
                {
                    this.pathTextBox.Text = folderBrowserDialog.SelectedPath;
                }
                return;
            }
        }
        using (SaveFileDialog saveFileDialog = new SaveFileDialog())
        {
            saveFileDialog.Title = StringTable.Get(-1236740186);
            saveFileDialog.Filter = StringTable.Get(-1236740231);
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.pathTextBox.Text = saveFileDialog.FileName;
            }
        }
    }

    /// <summary>
    /// Each control is checked separately and updated through Invoke when called off its creating
    /// thread. Invoke waits until the UI thread has applied the change.
    /// </summary>
    public void SetControlsEnabled(bool enabled)
    {
        if (this.kindComboBox.InvokeRequired)
        {
            this.kindComboBox.Invoke(new MethodInvoker(delegate ()
            {
                this.kindComboBox.Enabled = enabled;
            }));
        }
        else
        {
            this.kindComboBox.Enabled = enabled;
        }
        if (this.pathTextBox.InvokeRequired)
        {
            this.pathTextBox.Invoke(new MethodInvoker(delegate ()
            {
                this.pathTextBox.Enabled = enabled;
            }));
        }
        else
        {
            this.pathTextBox.Enabled = enabled;
        }
        if (this.browseButton.InvokeRequired)
        {
            this.browseButton.Invoke(new MethodInvoker(delegate ()
            {
                this.browseButton.Enabled = enabled;
            }));
        }
        else
        {
            this.browseButton.Enabled = enabled;
        }
        if (this.exportButton.InvokeRequired)
        {
            this.exportButton.Invoke(new MethodInvoker(delegate ()
            {
                this.exportButton.Enabled = enabled;
            }));
            return;
        }
        this.exportButton.Enabled = enabled;
    }

    private void KindComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Switching kind overwrites any typed path with that kind's default, unless the kind has
        // none.
        this.pathTextBox.Text = this.GetDefaultPath(this.pathTextBox.Text);
    }

    /// <summary>
    /// Builds a path in the executing assembly's folder. One fixed name covers Csv, Excel, Zip,
    /// Dbf, Xml, Json and the two other CSV kinds, a second covers Text and Html, and a third
    /// covers Folder. Any other kind, such as Backup, keeps currentPath, so switching from Excel to
    /// Backup leaves the Excel default in place.
    /// </summary>
    private string GetDefaultPath(string currentPath)
    {
        string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        ExportKind kind = ((ComboItem<ExportKind>)this.kindComboBox.SelectedItem).GetValue();
        if (kind == ExportKind.Csv || kind == ExportKind.Excel || kind == ExportKind.CsvAreaCoordinates || kind == ExportKind.CsvForColumns || kind == ExportKind.Zip || kind == ExportKind.Dbf || kind == ExportKind.Xml || kind == ExportKind.Json)
        {
            return Path.Combine(directoryName, StringTable.Get(-1236739892));
        }
        if (kind == ExportKind.Text || kind == ExportKind.Html)
        {
            return Path.Combine(directoryName, StringTable.Get(-1236739845));
        }
        if (kind == ExportKind.Folder)
        {
            return Path.Combine(directoryName, StringTable.Get(-1236739864));
        }
        return currentPath;
    }

    public override object GetSettings()
    {
        // The kind and path are not saved. Filter is null when there is no panel or its settings
        // are not a FilterSettingsSer.
        return new TabSettingSer
        {
            Id = this.GetDisplayName(),
            Filter = (this.filterPanel?.ToSettings() as FilterSettingsSer)
        };
    }

    public override void ApplySettings(object settings)
    {
        // Input that is not a TabSettingSer, or a missing filter panel, leaves the current
        // settings unchanged.
        TabSettingSer tabSettingSer = settings as TabSettingSer;
        if (tabSettingSer != null && this.filterPanel != null)
        {
            this.filterPanel.ApplySettings(tabSettingSer.Filter);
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
    /// Stacks the filter panel above a one-row strip holding the kind selector, path label, path
    /// box and browse button, with the export button in a bar docked to the bottom.
    /// </summary>
    private void InitializeComponent()
    {
        this.buttonPanel = new FlowLayoutPanel();
        this.exportButton = new Button();
        this.bottomPanel = new Panel();
        this.pathLayout = new TableLayoutPanel();
        this.kindPanel = new Panel();
        this.kindLabel = new Label();
        this.kindComboBox = new ComboBox();
        this.pathLabelPanel = new Panel();
        this.pathLabel = new Label();
        this.pathTextPanel = new Panel();
        this.pathTextBox = new TextBox();
        this.browsePanel = new Panel();
        this.browseButton = new Button();
        this.mainLayout = new TableLayoutPanel();
        this.filterPanel = new FilterPanel();
        this.buttonPanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        this.pathLayout.SuspendLayout();
        this.kindPanel.SuspendLayout();
        this.pathLabelPanel.SuspendLayout();
        this.pathTextPanel.SuspendLayout();
        this.browsePanel.SuspendLayout();
        this.mainLayout.SuspendLayout();
        base.SuspendLayout();
        this.buttonPanel.BackColor = SystemColors.ControlLight;
        this.buttonPanel.Controls.Add(this.exportButton);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        this.buttonPanel.Location = new Point(0, 618);
        this.buttonPanel.Name = StringTable.Get(-1236733463);
        this.buttonPanel.Size = new Size(1062, 35);
        this.buttonPanel.TabIndex = 23;
        this.exportButton.Location = new Point(969, 5);
        this.exportButton.Margin = new Padding(5);
        this.exportButton.Name = StringTable.Get(-1236739940);
        this.exportButton.Size = new Size(88, 25);
        this.exportButton.TabIndex = 11;
        this.exportButton.Text = StringTable.Get(-1236740209);
        this.exportButton.UseVisualStyleBackColor = true;
        this.exportButton.Click += this.ExportButton_Click;
        this.bottomPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.bottomPanel.Controls.Add(this.pathLayout);
        this.bottomPanel.Dock = DockStyle.Fill;
        this.bottomPanel.Location = new Point(3, 409);
        this.bottomPanel.Name = StringTable.Get(-1236739960);
        this.bottomPanel.Size = new Size(1056, 230);
        this.bottomPanel.TabIndex = 24;
        this.pathLayout.ColumnCount = 4;
        this.pathLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 290f));
        this.pathLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 98f));
        this.pathLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.pathLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
        this.pathLayout.Controls.Add(this.kindPanel, 0, 0);
        this.pathLayout.Controls.Add(this.pathLabelPanel, 1, 0);
        this.pathLayout.Controls.Add(this.pathTextPanel, 2, 0);
        this.pathLayout.Controls.Add(this.browsePanel, 3, 0);
        this.pathLayout.Dock = DockStyle.Top;
        this.pathLayout.Location = new Point(0, 0);
        this.pathLayout.Name = StringTable.Get(-1236739907);
        this.pathLayout.RowCount = 1;
        this.pathLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        this.pathLayout.Size = new Size(1056, 42);
        this.pathLayout.TabIndex = 18;
        this.kindPanel.Controls.Add(this.kindLabel);
        this.kindPanel.Controls.Add(this.kindComboBox);
        this.kindPanel.Dock = DockStyle.Fill;
        this.kindPanel.Location = new Point(3, 3);
        this.kindPanel.Name = StringTable.Get(-1236731410);
        this.kindPanel.Size = new Size(284, 36);
        this.kindPanel.TabIndex = 0;
        this.kindLabel.AutoSize = true;
        this.kindLabel.Location = new Point(3, 11);
        this.kindLabel.Name = StringTable.Get(-1236739931);
        this.kindLabel.Size = new Size(66, 13);
        this.kindLabel.TabIndex = 16;
        this.kindLabel.Text = StringTable.Get(-1236740016);
        this.kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.kindComboBox.FormattingEnabled = true;
        this.kindComboBox.Location = new Point(75, 8);
        this.kindComboBox.Name = StringTable.Get(-1236739969);
        this.kindComboBox.Size = new Size(206, 21);
        this.kindComboBox.TabIndex = 15;
        this.kindComboBox.SelectedIndexChanged += this.KindComboBox_SelectedIndexChanged;
        this.pathLabelPanel.Controls.Add(this.pathLabel);
        this.pathLabelPanel.Dock = DockStyle.Fill;
        this.pathLabelPanel.Location = new Point(293, 3);
        this.pathLabelPanel.Name = StringTable.Get(-1236739989);
        this.pathLabelPanel.Size = new Size(92, 36);
        this.pathLabelPanel.TabIndex = 1;
        this.pathLabel.AutoSize = true;
        this.pathLabel.Location = new Point(3, 11);
        this.pathLabel.Name = StringTable.Get(-1236740068);
        this.pathLabel.Size = new Size(92, 13);
        this.pathLabel.TabIndex = 17;
        this.pathLabel.Text = StringTable.Get(-1236740089);
        this.pathTextPanel.Controls.Add(this.pathTextBox);
        this.pathTextPanel.Dock = DockStyle.Fill;
        this.pathTextPanel.Location = new Point(391, 3);
        this.pathTextPanel.Name = StringTable.Get(-1236732224);
        this.pathTextPanel.Padding = new Padding(0, 7, 0, 0);
        this.pathTextPanel.Size = new Size(622, 36);
        this.pathTextPanel.TabIndex = 2;
        this.pathTextBox.Dock = DockStyle.Fill;
        this.pathTextBox.Location = new Point(0, 7);
        this.pathTextBox.Name = StringTable.Get(-1236739622);
        this.pathTextBox.Size = new Size(622, 20);
        this.pathTextBox.TabIndex = 13;
        this.browsePanel.Controls.Add(this.browseButton);
        this.browsePanel.Dock = DockStyle.Fill;
        this.browsePanel.Location = new Point(1019, 3);
        this.browsePanel.Name = StringTable.Get(-1236739646);
        this.browsePanel.Size = new Size(34, 36);
        this.browsePanel.TabIndex = 3;
        this.browseButton.Anchor = (( AnchorStyles.Top | AnchorStyles.Right));
        this.browseButton.Location = new Point(3, 6);
        this.browseButton.Name = StringTable.Get(-1236739593);
        this.browseButton.Size = new Size(28, 22);
        this.browseButton.TabIndex = 14;
        this.browseButton.Text = StringTable.Get(-1236731481);
        this.browseButton.UseVisualStyleBackColor = true;
        this.browseButton.Click += this.BrowseButton_Click;
        this.mainLayout.ColumnCount = 1;
        this.mainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.mainLayout.Controls.Add(this.filterPanel, 0, 0);
        this.mainLayout.Controls.Add(this.bottomPanel, 0, 1);
        this.mainLayout.Dock = DockStyle.Fill;
        this.mainLayout.Location = new Point(0, 0);
        this.mainLayout.Name = StringTable.Get(-1236739687);
        this.mainLayout.RowCount = 2;
        this.mainLayout.RowStyles.Add(new RowStyle());
        this.mainLayout.RowStyles.Add(new RowStyle());
        this.mainLayout.Size = new Size(1062, 618);
        this.mainLayout.TabIndex = 25;
        this.filterPanel.SetLabel(StringTable.Get(-1236739711));
        this.filterPanel.Dock = DockStyle.Fill;
        this.filterPanel.SetGroups(FilterGroups.All);
        this.filterPanel.Location = new Point(3, 3);
        this.filterPanel.Name = StringTable.Get(-1236739665);
        this.filterPanel.Size = new Size(1056, 400);
        this.filterPanel.TabIndex = 22;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.mainLayout);
        base.Controls.Add(this.buttonPanel);
        base.Name = StringTable.Get(-1236739747);
        base.Size = new Size(1062, 653);
        this.buttonPanel.ResumeLayout(false);
        this.bottomPanel.ResumeLayout(false);
        this.pathLayout.ResumeLayout(false);
        this.kindPanel.ResumeLayout(false);
        this.kindPanel.PerformLayout();
        this.pathLabelPanel.ResumeLayout(false);
        this.pathLabelPanel.PerformLayout();
        this.pathTextPanel.ResumeLayout(false);
        this.pathTextPanel.PerformLayout();
        this.browsePanel.ResumeLayout(false);
        this.mainLayout.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    private IContainer components;

    /// <summary>
    /// Supplies the filter for export requests and the state saved by GetSettings.
    /// </summary>
    private FilterPanel filterPanel;

    private FlowLayoutPanel buttonPanel;

    private Button exportButton;

    private Panel bottomPanel;

    private TextBox pathTextBox;

    private Label pathLabel;

    private Button browseButton;

    private Label kindLabel;

    /// <summary>
    /// Holds only ComboItem&lt;ExportKind&gt; entries; every cast of SelectedItem in this class
    /// depends on that.
    /// </summary>
    private ComboBox kindComboBox;

    private TableLayoutPanel mainLayout;

    private TableLayoutPanel pathLayout;

    private Panel kindPanel;

    private Panel pathLabelPanel;

    private Panel pathTextPanel;

    private Panel browsePanel;
}
