/*
 * Shows a report of unsent receipts and locations. The constructor builds the controls, loads the
 * icon, binds each read-only grid to one list of the report and writes the receipt count in the
 * label above the tabs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// Report of the unsent (offline) receipts and location messages, one table each.
/// </summary>
internal sealed class ReportNavigatorForm : Form
{
    private TabControl tabControl;
    private TabPage tabPageReceipts;
    private TabPage tabPageLocations;
    private DataGridView gridReceipts;
    private DataGridView gridLocations;
    private Label labelSummary;

    public ReportNavigatorForm(ReportNeodoslaneStatus report)
    {
        this.InitializeComponent();
        // LoadResource tries the three names in turn and returns null when none of them loads.
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        this.gridReceipts.DataSource = report.NeodoslaneDokaldy;
        this.gridLocations.DataSource = report.NeodoslanePolohy;
        this.labelSummary.Text = string.Format("Neodoslané doklady: {0}", report.PocetDokladov);
    }

    private void InitializeComponent()
    {
        this.tabControl = new TabControl();
        this.tabPageReceipts = new TabPage();
        this.tabPageLocations = new TabPage();
        this.gridReceipts = new DataGridView();
        this.gridLocations = new DataGridView();
        this.labelSummary = new Label();
        this.SuspendLayout();
        this.labelSummary.Dock = DockStyle.Top;
        this.labelSummary.Height = 24;
        this.labelSummary.Padding = new Padding(6, 6, 0, 0);
        this.tabControl.Dock = DockStyle.Fill;
        this.tabControl.Controls.Add(this.tabPageReceipts);
        this.tabControl.Controls.Add(this.tabPageLocations);
        this.tabPageReceipts.Text = "Doklady";
        this.tabPageReceipts.Controls.Add(this.gridReceipts);
        this.tabPageLocations.Text = "Polohy";
        this.tabPageLocations.Controls.Add(this.gridLocations);
        foreach (DataGridView grid in new DataGridView[] { this.gridReceipts, this.gridLocations })
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(760, 420);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.labelSummary);
        this.Name = "ReportNavigatorForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Report neodoslaných dokladov";
        this.ResumeLayout(false);
    }
}
