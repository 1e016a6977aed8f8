/*
 * Window listing each statistics entry for one message type and one calendar day, with its block
 * index and block count, and handing a clicked index back to the owning window. The constructor
 * builds a DataTable whose column names match the grid columns' DataPropertyName values, binds it,
 * then fills it from the Statistic source in Load_. Clicking an index link calls the owner's
 * DisplayMessage and closes this window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using BramelinDrv;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;
using BrameLinViewer.Statistics;

namespace BrameLinViewer
{
public sealed class FormDailySummary : Form
{
    private DataTable mShareSummary;
    private readonly DateTime m_date;
    /// <summary>
    /// field of EMessageType
    /// </summary>
    private readonly EMessageType m_messageType;

    /// <summary>
    /// message statistics source
    /// </summary>
    private readonly Statistic m_mainWindow;

    private IContainer components;
    private Panel m_topPanel;
    private DataGridView m_fileDataGridView;
    private DataGridViewTextBoxColumn m_dateColumn;
    private DataGridViewLinkColumn m_idColumn;
    private DataGridViewTextBoxColumn m_countColumn;
    private DataGridViewTextBoxColumn m_fillColumn;

    public FormDailySummary(Statistic mainWindow, EMessageType messageType, DateTime date)
    {
        // InitializeComponent must run first: it creates the grid bound below and sets the base
        // title that the date is appended to.
        InitializeComponent();
        this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
        Text += date.ToShortDateString();

        m_date = date;
        m_messageType = messageType;
        m_mainWindow = mainWindow;
        mShareSummary = new DataTable();

        mShareSummary.Columns.Add(new DataColumn(DateColumnName, typeof(string)));
        mShareSummary.Columns.Add(new DataColumn(IdColumnName, typeof(long)));
        mShareSummary.Columns.Add(new DataColumn(CountColumnName, typeof(int)));


        // With auto-generation off, data reaches the grid only through each column's
        // DataPropertyName, which must equal DateColumnName, IdColumnName and CountColumnName.
        m_fileDataGridView.AutoGenerateColumns = false;
        m_fileDataGridView.DataSource = mShareSummary;
        Load_();
    }


    /// <summary>
    /// InitializeComponent repeats these three values as literals for DataPropertyName and Name, so
    /// changing one here breaks the binding and the link-click check.
    /// </summary>
    public static string DateColumnName = "c1f72c2140e4a97227e7e9d43adaa631";


    public static string IdColumnName = "3b601778f96b29c05aaf4f3a227e3c95";


    public static string CountColumnName = "4c142ac6e1afc95c0f4c4a14146596fe";

    /// <summary>
    /// load the entries of the selected message type for the selected day
    /// </summary>
    private void Load_()
    {
        DataRow r;
        int n;
        StatisticalItem summary;
        // If the message type has no entry, the table stays empty. A key matches when its year,
        // month and day all equal m_date, so any time of day counts, and the time is dropped from
        // the displayed text.
        if (m_mainWindow.MessagesTypes.TryGetValue(m_messageType, out summary))
        {
            for (n = 0; n < summary.Messages.Keys.Count; n++)
            {
                DateTime time = summary.Messages.Keys.ElementAt(n);
                summary.Messages.TryGetValue(time, out StatisticalMessageItem shareSummary);
                if (time.Month != m_date.Month || time.Year != m_date.Year || time.Day != m_date.Day)
                {
                    continue;
                }
                int count = 0;

                if (shareSummary != null)
                {
                    count = shareSummary.BlockCount;
                }
                r = mShareSummary.NewRow();
                r[DateColumnName] = String.Format("{0:yyyy-MM-dd}", time);
                // A key whose entry is missing gets a null id and a count of 0.
                if (shareSummary != null)
                {
                    r[IdColumnName] = shareSummary.BlockIndex;

                }
                else
                {
                    r[IdColumnName] = DBNull.Value;
                }
                r[CountColumnName] = count;
                mShareSummary.Rows.Add(r);
            }
        }
        // Marks the loaded rows as unchanged so the table holds no pending edits.
        mShareSummary.AcceptChanges();
    }
    private void ShowRecord(long id)
    {
        // If the owner doesn't implement IDisplayable, nothing happens and this window stays open.
        IDisplayable form = Owner as IDisplayable;
        if (form != null)
        {
            form.DisplayMessage(id);
            Close();
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape)
        {
            Close();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }


    private void OnFileGridCellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Guards against header clicks, which report a row or column index of -1. Only link cells
        // in the id column whose value parses as a long lead to ShowRecord.
        if (e.ColumnIndex >= 0 && e.ColumnIndex < m_fileDataGridView.ColumnCount && e.RowIndex >= 0 && e.RowIndex < m_fileDataGridView.RowCount)
        {
            DataGridViewLinkCell cell = m_fileDataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
            if (cell != null && m_fileDataGridView.Columns[cell.ColumnIndex].Name.In(new string[] { IdColumnName }) &&
                Int64.TryParse(cell.Value.ToString(), out long id))
            {
                ShowRecord(id);
            }
        }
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
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle dateStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle idStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle countStyle = new DataGridViewCellStyle();
        m_topPanel = new Panel();
        m_fileDataGridView = new DataGridView();
        m_dateColumn = new DataGridViewTextBoxColumn();
        m_idColumn = new DataGridViewLinkColumn();
        m_countColumn = new DataGridViewTextBoxColumn();
        m_fillColumn = new DataGridViewTextBoxColumn();
        ((ISupportInitialize)(m_fileDataGridView)).BeginInit();
        this.SuspendLayout();
        // 
        // m_topPanel
        // 
        m_topPanel.Dock = DockStyle.Top;
        m_topPanel.Location = new Point(0, 0);
        m_topPanel.Name = StringTable.eba(-1236730444);
        m_topPanel.Size = new Size(298, 56);
        m_topPanel.TabIndex = 4;
        // 
        // m_fileDataGridView
        // 
        m_fileDataGridView.AllowUserToAddRows = false;
        m_fileDataGridView.AllowUserToDeleteRows = false;
        m_fileDataGridView.AllowUserToResizeRows = false;
        m_fileDataGridView.BackgroundColor = Color.White;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        m_fileDataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
        m_fileDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        m_fileDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            m_dateColumn,
            m_idColumn,
            m_countColumn,
            m_fillColumn});
        m_fileDataGridView.Dock = DockStyle.Fill;
        m_fileDataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
        m_fileDataGridView.Location = new Point(0, 56);
        m_fileDataGridView.Name = StringTable.eba(-1236782470);
        m_fileDataGridView.RightToLeft = RightToLeft.No;
        m_fileDataGridView.RowHeadersVisible = false;
        m_fileDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        m_fileDataGridView.Size = new Size(298, 394);
        m_fileDataGridView.TabIndex = 5;
        m_fileDataGridView.CellContentClick += new DataGridViewCellEventHandler(OnFileGridCellContentClick);
        // 
        // m_dateColumn
        // 
        m_dateColumn.DataPropertyName = "c1f72c2140e4a97227e7e9d43adaa631";
        dateStyle.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        m_dateColumn.DefaultCellStyle = dateStyle;
        m_dateColumn.HeaderText = StringTable.eba(-1236793691);
        m_dateColumn.Name = StringTable.eba(-1236745455);
        m_dateColumn.Width = 130;
        // 
        // m_idColumn
        // 
        m_idColumn.DataPropertyName = "3b601778f96b29c05aaf4f3a227e3c95";
        idStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        m_idColumn.DefaultCellStyle = idStyle;
        m_idColumn.HeaderText = StringTable.eba(-1236737950);
        m_idColumn.Name = "3b601778f96b29c05aaf4f3a227e3c95";
        m_idColumn.Resizable = DataGridViewTriState.True;
        m_idColumn.SortMode = DataGridViewColumnSortMode.Automatic;
        m_idColumn.ToolTipText = StringTable.eba(-1236782559);
        m_idColumn.VisitedLinkColor = Color.Blue;
        m_idColumn.Width = 60;
        // 
        // m_countColumn
        // 
        m_countColumn.DataPropertyName = "4c142ac6e1afc95c0f4c4a14146596fe";
        countStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        m_countColumn.DefaultCellStyle = countStyle;
        m_countColumn.HeaderText = StringTable.eba(-1236793770);
        m_countColumn.Name = "4c142ac6e1afc95c0f4c4a14146596fe";
        m_countColumn.Resizable = DataGridViewTriState.True;
        // 
        // m_fillColumn
        // 
        m_fillColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        m_fillColumn.HeaderText = "";
        m_fillColumn.Name = StringTable.eba(-1236793733);
        m_fillColumn.Resizable = DataGridViewTriState.True;
        m_fillColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // RecordListForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(298, 450);
        this.Controls.Add(m_fileDataGridView);
        this.Controls.Add(m_topPanel);
        this.Name = StringTable.eba(-1236793747);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.eba(-1236793836);
        ((ISupportInitialize)(m_fileDataGridView)).EndInit();
        this.ResumeLayout(false);
    }
}
}
