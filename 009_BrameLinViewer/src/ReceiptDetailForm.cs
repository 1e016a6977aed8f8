/*
 * Shows a per-day summary of the entries of one message type, optionally narrowed to one receipt
 * type, in a grid, and lets the user open a day's records or jump to a receipt. The constructor
 * stores the statistics and filters, builds a DataTable whose column names match the grid columns'
 * DataPropertyName values, binds it, fills the header labels and then calls LoadSummary to add one
 * row per run of same-day entries. Clicking a count cell opens a RecordListForm for that day.
 * Clicking a first or last number cell passes the number to the owning form through SelectReceipt
 * and closes this form; Escape also closes it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using BramelinDrv.CHDU;

/// <summary>
/// Implementing ParentForm lets a form opened from this one call SelectReceipt on it the same way
/// this form calls its own owner.
/// </summary>
public sealed class ReceiptDetailForm : Form, ParentForm
{
    #region Fields

    #region cashbookSummaryDataSet

    /// <summary>
    /// Grid data source holding one row per summarised day; it is filled once, by LoadSummary
    /// during construction.
    /// </summary>
    private DataTable cashbookSummaryDataSet;

    /// <summary>
    /// These names are used both as DataTable column names and to recognise grid columns by Name in
    /// the click handler, so they must stay equal to the designer's DataPropertyName and Name
    /// values.
    /// </summary>
    public static string DayColumnName = "date";
    public static string DateColumnName = "time";
    public static string CountColumnName = "entriesCount";
    public static string TotalColumnName = "amount";
    public static string FirstNumberColumnName = "amountFirst";
    public static string LastNumberColumnName = "amountLast";

    #endregion

    #region Input

    /// <summary>
    /// Filters read by LoadSummary and passed on to RecordListForm; a null receiptType means all
    /// receipts of the message type.
    /// </summary>
    private readonly EMessageType messageType;
    private readonly EReceiptType? receiptType;
    private readonly MessageStatistics statistics;

    #endregion

    #endregion

    #region Ctor

    internal ReceiptDetailForm( MessageStatistics stats,
                                EMessageType type,
                                EReceiptType? receipt )
    {
        InitializeComponent();
        Icon = ResourceLoader.Load<System.Drawing.Icon>( "brameLin.Viewer.Cashbook.Resources.icons.png",
                                                          "brameLin.Viewer.Cashbook.Resources.icons.bin",
                                                          "ReceiptDetailForm",
                                                          new Func<Stream, System.Drawing.Icon>( Converter.Convert ) );

        messageType = type;
        receiptType = receipt;
        statistics = stats;

        // The table is built before LoadSummary runs, because LoadSummary adds rows to it;
        // LoadSummary also needs the three fields above to be set.
        cashbookSummaryDataSet = new DataTable();
        cashbookSummaryDataSet.Columns.Add( new DataColumn( DayColumnName, typeof( string ) ) );
        cashbookSummaryDataSet.Columns.Add( new DataColumn( DateColumnName, typeof( DateTime ) ) );
        cashbookSummaryDataSet.Columns.Add( new DataColumn( CountColumnName, typeof( Int64 ) ) );
        cashbookSummaryDataSet.Columns.Add( new DataColumn( TotalColumnName, typeof( Int32 ) ) );
        cashbookSummaryDataSet.Columns.Add( new DataColumn( FirstNumberColumnName, typeof( Int32 ) ) );
        cashbookSummaryDataSet.Columns.Add( new DataColumn( LastNumberColumnName, typeof( Int32 ) ) );
        // With auto-generation off, only the designer columns are shown, so the "time" column
        // stays hidden while still being readable from the bound row.
        this.dgvData.AutoGenerateColumns = false;
        this.dgvData.DataSource = cashbookSummaryDataSet;

        lblMessageType.Text = String.Format( "ΜΗΤΡΩΟ #{0} για {1}",
                                             (Int32)type,
                                             Converter.Convert( type ) );

        // Without a receipt type, the receipt panel is hidden and the total uses the average over
        // the whole message type.
        if ( receipt.HasValue )
        {
            lblReceiptType.Text = Converter.Convert( receipt.Value ) ?? String.Empty;
        }
        else
        {
            pnlReceiptType.Visible = false;
        }

        if ( receipt.HasValue )
        {
            this.tbTotalEntriesCount.Text = statistics.GetMonthlyAverageByReceipt( type, receipt.Value ).ToString();
        }
        else
        {
            this.tbTotalEntriesCount.Text = statistics.GetMonthlyAverage( type ).ToString();
        }

        LoadSummary();
    }

    #endregion

    private void LoadSummary()
    {
        // Uses the per-receipt entries when a receipt type was given and found, and otherwise
        // falls back to the whole message summary, which may itself be null if the message type
        // has no statistics.
        DateEntries viewerDataTable = null;

        MessageSummary srcData;
        statistics.MessageStats().TryGetValue( messageType, out srcData );

        DateEntries receiptData;
        if ( null != srcData
         &&  null != receiptType
         &&  srcData.GetReceiptsByType().TryGetValue( receiptType.Value, out receiptData ) )
        {
            viewerDataTable = receiptData;
        }
        else
        {
            viewerDataTable = srcData;
        }

        if ( null != viewerDataTable )
        {
            var currentDate = DateTime.Now;
            int opDay = 0;
            int opMonth = 0;
            int opYear = 0;
            // Seeding the current day from the first key makes the first iteration take the "same
            // day" branch, so no empty row is emitted before the first day; with no keys, no row
            // is added at all.
            if ( viewerDataTable.GetEntries().Keys.Count > 0 )
            {
                var key = viewerDataTable.GetEntries().Keys.ElementAt( 0 );
                currentDate = key;
                opDay = key.Day;
                opMonth = key.Month;
                opYear = key.Year;
            }

            int totalEntriesCount = 0;
            int entriesCount = 0;
            // entryH and entryL hold the earliest and latest key of the current day; MaxValue and
            // MinValue mean that no non-null entry has been seen yet.
            DateTime entryH = DateTime.MaxValue;
            DateTime entryL = DateTime.MinValue;

            // Rows are grouped by runs of consecutive keys with the same calendar day, in the
            // order the keys are enumerated. For example, keys 3rd 10:00, 3rd 11:30 and 4th 09:00
            // produce a row for the 3rd with count 2, the summed totals, and first and last
            // numbers from the 10:00 and 11:30 entries; the 4th is then written by the final block
            // after the loop.
            for ( int i = 0; i < viewerDataTable.GetEntries().Keys.Count; i++ )
            {
                var entryKey = viewerDataTable.GetEntries().Keys.ElementAt( i );
                DayEntry entry;
                viewerDataTable.GetEntries().TryGetValue( entryKey, out entry );

                // A new day was reached, so the finished previous day is written out before the
                // accumulators are reset.
                if ( entryKey.Month != opMonth
                  || entryKey.Year != opYear
                  || entryKey.Day != opDay )
                {
                    DataRow newRow = cashbookSummaryDataSet.NewRow();
                    newRow[DayColumnName] = String.Format( "{0:dd/MM/yyyy}", currentDate );
                    // The hidden time column stores midnight of the day, which is the value
                    // RecordListForm receives when a count cell is clicked.
                    newRow[DateColumnName] = new DateTime( currentDate.Year,
                                                           currentDate.Month,
                                                           currentDate.Day );
                    newRow[CountColumnName] = entriesCount;
                    newRow[TotalColumnName] = totalEntriesCount;

                    // If no non-null entry set entryH, the entry stored under the day's first key
                    // is used instead, when one exists; otherwise the cell stays DBNull.
                    if ( entryH != DateTime.MaxValue )
                    {
                        DayEntry hh; 
                        if ( viewerDataTable.GetEntries().TryGetValue( entryH, out hh ) )
                        { 
                            newRow[FirstNumberColumnName] = hh.GetNumber();
                        }
                    }
                    else
                    {
                        DayEntry hh;
                        if ( viewerDataTable.GetEntries().TryGetValue( currentDate, out hh ) && null != hh )
                        {
                            newRow[FirstNumberColumnName] = hh.GetNumber();
                        }
                    }

                    if ( entryL != DateTime.MinValue )
                    {
                        DayEntry hh;
                        if ( viewerDataTable.GetEntries().TryGetValue( entryL, out hh ) )
                        {
                            newRow[LastNumberColumnName] = hh.GetNumber();
                        }
                    }
                    else
                    {
                        DayEntry hh;
                        if ( viewerDataTable.GetEntries().TryGetValue( currentDate, out hh ) && null != hh )
                        {
                            newRow[LastNumberColumnName] = hh.GetNumber();
                        }
                    }

                    cashbookSummaryDataSet.Rows.Add( newRow );

                    opDay = entryKey.Day;
                    opMonth = entryKey.Month;
                    opYear = entryKey.Year;
                    currentDate = entryKey;
                    entryH = DateTime.MaxValue;
                    entryL = DateTime.MinValue;
                    // The key that triggered the new day counts as that day's first entry even
                    // when its value is null, but only a non-null entry sets the total and the
                    // first and last keys.
                    entriesCount = 1;
                    totalEntriesCount = 0;
                    if ( null != entry )
                    {
                        totalEntriesCount = entry.GetTotal();
                        entryH = entryKey;
                        entryL = entryKey;
                    }
                }
                else
                {
                    entriesCount++;
                    if ( null != entry )
                    {
                        totalEntriesCount += entry.GetTotal();
                        if ( entryKey < entryH )
                        { 
                            entryH = entryKey;
                        }
                        if ( entryKey > entryL )
                        {
                            entryL = entryKey;
                        }
                    }
                }
            }

            // Writes the last day, which the loop never writes because no later key triggers it.
            if ( entriesCount > 0 )
            {
                DataRow newRow = cashbookSummaryDataSet.NewRow();
                newRow[DayColumnName] = String.Format( "{0:dd/MM/yyyy}", currentDate );
                newRow[DateColumnName] = new DateTime( currentDate.Year,
                                                       currentDate.Month,
                                                       currentDate.Day );
                newRow[CountColumnName] = entriesCount;
                newRow[TotalColumnName] = totalEntriesCount;

                DayEntry hh1;
                // If the last day had only null entries, entryH and entryL still hold MaxValue and
                // MinValue; the lookup then normally fails and the number cells stay empty.
                if ( viewerDataTable.GetEntries().TryGetValue( entryH, out hh1 ) )
                { 
                    newRow[FirstNumberColumnName] = hh1.GetNumber();
                }

                DayEntry hh2;
                if ( viewerDataTable.GetEntries().TryGetValue( entryL, out hh2 ) )
                { 
                    newRow[LastNumberColumnName] = hh2.GetNumber();
                }

                cashbookSummaryDataSet.Rows.Add( newRow );
            }
        }
        // Marks all added rows as Unchanged, so the table starts with no pending changes.
        cashbookSummaryDataSet.AcceptChanges();
    }

    /// <summary>
    /// Works only when the owner implements ParentForm; otherwise nothing happens and this form
    /// stays open.
    /// </summary>
    public void SelectReceipt( long receiptNumber )
    {
        var owner = Owner as ParentForm;
        if ( null != owner )
        {
            owner.SelectReceipt( receiptNumber );
            Close();
        }
    }

    #region Overrides

    protected override Boolean ProcessCmdKey( ref Message msg, Keys keyData )
    {
        if ( keyData == Keys.Escape )
        {
            Close();
            // Returning true marks Escape as handled, so it goes no further.
            return true;
        }

        return base.ProcessCmdKey( ref msg, keyData );
    }

    private void OnDataGridCellContentClick( object sender, DataGridViewCellEventArgs e )
    {
        // Header clicks arrive with a row index of -1 and are ignored by this range check.
        if ( e.ColumnIndex >= 0 && e.ColumnIndex < dgvData.ColumnCount 
          && e.RowIndex >= 0 && e.RowIndex < dgvData.RowCount )
        {
            var cell = dgvData[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;

            if ( null != cell )
            {
                // Count cells open the record list for that row's day, read from the hidden time
                // column of the data row bound to the clicked grid row.
                if ( dgvData.Columns[cell.ColumnIndex].Name == CountColumnName )
                {
                    var rowData = dgvData.DataSource as DataTable;
                    if ( null != rowData )
                    {
                        // The date is read through DataBoundItem rather than by row index into the
                        // table, so it stays correct after the user sorts the grid.
                        var date = ( (DataRowView)dgvData.Rows[e.RowIndex].DataBoundItem ).Row.Field<DateTime>( DateColumnName );

                        // The record list is shown modally and disposed as soon as it closes.
                        using ( RecordListForm recordList = new RecordListForm( statistics, messageType, date ) )
                        {
                            recordList.ShowDialog( this );
                        }
                    }
                }
                else if ( CollectionHelper.IsOneOf( dgvData.Columns[cell.ColumnIndex].Name, new[] { FirstNumberColumnName, LastNumberColumnName } )
                      &&  CollectionHelper.IsOneOf( dgvData.Columns[cell.ColumnIndex].Name, new[] { FirstNumberColumnName, LastNumberColumnName } )           
                      &&  Int64.TryParse( cell.Value.ToString(), out var number ) )
                {
                    SelectReceipt( number );
                }
            }
        }
    }

    protected override void Dispose( Boolean disposing )
    {
        if ( disposing && ( null != components ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #endregion

    #region InitializeComponent

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlTop;
    private System.Windows.Forms.Label lblTotalLabel;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private System.Windows.Forms.Label tbTotalEntriesCount;
    private System.Windows.Forms.Panel pnlReceiptType;
    private System.Windows.Forms.Label lblReceiptTypeLabel;
    private System.Windows.Forms.Label lblReceiptType;
    private System.Windows.Forms.Panel pnlMessageType;
    private System.Windows.Forms.Label lblMessageType;
    private System.Windows.Forms.Label lblMessageTypeLabel;
    /// <summary>
    /// Designer columns are bound by DataPropertyName to the summary table; colButton has none and
    /// only fills the remaining width.
    /// </summary>
    private System.Windows.Forms.DataGridView dgvData;
    private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
    private System.Windows.Forms.DataGridViewLinkColumn colEntriesCount;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAmount;
    private System.Windows.Forms.DataGridViewLinkColumn colAmountFirst;
    private System.Windows.Forms.DataGridViewLinkColumn colAmountLast;
    private System.Windows.Forms.DataGridViewTextBoxColumn colButton;

    /// <summary>
    /// Builds the top panel with the message type, receipt type and total labels, docks the grid
    /// below it and wires the cell click handler; the constructor overwrites the label texts after
    /// this runs.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        this.pnlTop = new System.Windows.Forms.Panel();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.lblTotalLabel = new System.Windows.Forms.Label();
        this.tbTotalEntriesCount = new System.Windows.Forms.Label();
        this.pnlReceiptType = new System.Windows.Forms.Panel();
        this.lblReceiptTypeLabel = new System.Windows.Forms.Label();
        this.lblReceiptType = new System.Windows.Forms.Label();
        this.pnlMessageType = new System.Windows.Forms.Panel();
        this.lblMessageType = new System.Windows.Forms.Label();
        this.lblMessageTypeLabel = new System.Windows.Forms.Label();
        this.dgvData = new System.Windows.Forms.DataGridView();
        this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colEntriesCount = new System.Windows.Forms.DataGridViewLinkColumn();
        this.colAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colAmountFirst = new System.Windows.Forms.DataGridViewLinkColumn();
        this.colAmountLast = new System.Windows.Forms.DataGridViewLinkColumn();
        this.colButton = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.pnlTop.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.pnlReceiptType.SuspendLayout();
        this.pnlMessageType.SuspendLayout();
        ( (System.ComponentModel.ISupportInitialize)( this.dgvData ) ).BeginInit();
        this.SuspendLayout();
        // 
        // pnlTop
        // 
        this.pnlTop.Controls.Add( this.flowLayoutPanel1 );
        this.pnlTop.Controls.Add( this.pnlReceiptType );
        this.pnlTop.Controls.Add( this.pnlMessageType );
        this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlTop.Location = new System.Drawing.Point(0, 0);
        this.pnlTop.Name = "pnlTop";
        this.pnlTop.Size = new System.Drawing.Size(576, 56);
        this.pnlTop.TabIndex = 3;
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel1.Controls.Add( this.lblTotalLabel );
        this.flowLayoutPanel1.Controls.Add( this.tbTotalEntriesCount );
        this.flowLayoutPanel1.Location = new System.Drawing.Point(441, 4);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new System.Drawing.Size(126, 13);
        this.flowLayoutPanel1.TabIndex = 18;
        // 
        // lblTotalLabel
        // 
        this.lblTotalLabel.AutoSize = true;
        this.lblTotalLabel.Location = new System.Drawing.Point(3, 0);
        this.lblTotalLabel.Margin = new System.Windows.Forms.Padding(3, 0, 15, 0);
        this.lblTotalLabel.Name = "lbl2";
        this.lblTotalLabel.Size = new System.Drawing.Size(45, 13);
        this.lblTotalLabel.TabIndex = 0;
        this.lblTotalLabel.Text = "Σύνολο:";
        // 
        // tbTotalEntriesCount
        // 
        this.tbTotalEntriesCount.AutoSize = true;
        this.tbTotalEntriesCount.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) )) ;
        this.tbTotalEntriesCount.Location = new System.Drawing.Point(66, 0);
        this.tbTotalEntriesCount.Name = "tbTotalEntriesCount";
        this.tbTotalEntriesCount.Size = new System.Drawing.Size(57, 13);
        this.tbTotalEntriesCount.TabIndex = 11;
        this.tbTotalEntriesCount.Text = "600000000";
        // 
        // pnlReceiptType
        // 
        this.pnlReceiptType.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
        | System.Windows.Forms.AnchorStyles.Right ) ) );
        this.pnlReceiptType.Controls.Add( this.lblReceiptTypeLabel );
        this.pnlReceiptType.Controls.Add( this.lblReceiptType );
        this.pnlReceiptType.Location = new System.Drawing.Point(4, 25);
        this.pnlReceiptType.Name = "pnlReceiptType";
        this.pnlReceiptType.Size = new System.Drawing.Size(410, 15);
        this.pnlReceiptType.TabIndex = 17;
        // 
        // lblReceiptTypeLabel
        // 
        this.lblReceiptTypeLabel.AutoSize = true;
        this.lblReceiptTypeLabel.Location = new System.Drawing.Point(0, 0);
        this.lblReceiptTypeLabel.Name = "lblReceiptTypeLabel";
        this.lblReceiptTypeLabel.Size = new System.Drawing.Size(69, 13);
        this.lblReceiptTypeLabel.TabIndex = 15;
        this.lblReceiptTypeLabel.Text = "Είδος στοιχείου:";
        // 
        // lblReceiptType
        // 
        this.lblReceiptType.AutoSize = true;
        this.lblReceiptType.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) )) ;
        this.lblReceiptType.Location = new System.Drawing.Point(80, 0);
        this.lblReceiptType.Name = "lblReceiptType";
        this.lblReceiptType.Size = new System.Drawing.Size(82, 13);
        this.lblReceiptType.TabIndex = 16;
        this.lblReceiptType.Text = "Δαπάνη δημοσ.";
        // 
        // pnlMessageType
        // 
        this.pnlMessageType.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
        | System.Windows.Forms.AnchorStyles.Right ) ) );
        this.pnlMessageType.Controls.Add( this.lblMessageType );
        this.pnlMessageType.Controls.Add( this.lblMessageTypeLabel );
        this.pnlMessageType.Location = new System.Drawing.Point(4, 4);
        this.pnlMessageType.Name = "pnlMessageType";
        this.pnlMessageType.Size = new System.Drawing.Size(410, 15);
        this.pnlMessageType.TabIndex = 0;
        // 
        // lblMessageType
        // 
        this.lblMessageType.AutoSize = true;
        this.lblMessageType.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) )) ;
        this.lblMessageType.Location = new System.Drawing.Point(80, 0);
        this.lblMessageType.Name = "lblMessageType";
        this.lblMessageType.Size = new System.Drawing.Size(77, 13);
        this.lblMessageType.TabIndex = 11;
        this.lblMessageType.Text = "Αποφάσεις ΓΛΚ";
        // 
        // lblMessageTypeLabel
        // 
        this.lblMessageTypeLabel.AutoSize = true;
        this.lblMessageTypeLabel.Location = new System.Drawing.Point(0, 0);
        this.lblMessageTypeLabel.Name = "lblMessageTypeLabel";
        this.lblMessageTypeLabel.Size = new System.Drawing.Size(62, 13);
        this.lblMessageTypeLabel.TabIndex = 0;
        this.lblMessageTypeLabel.Text = "Μητρώο #28:";
        // 
        // dgvData
        // 
        this.dgvData.AllowUserToAddRows = false;
        this.dgvData.AllowUserToDeleteRows = false;
        this.dgvData.AllowUserToResizeRows = false;
        this.dgvData.BackgroundColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) )) ;
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvData.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
        this.colDate,
        this.colEntriesCount,
        this.colAmount,
        this.colAmountFirst,
        this.colAmountLast,
        this.colButton} );
        this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dgvData.Location = new System.Drawing.Point(0, 56);
        this.dgvData.Name = "dgvData";
        this.dgvData.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.dgvData.RowHeadersVisible = false;
        this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvData.Size = new System.Drawing.Size(576, 394);
        this.dgvData.TabIndex = 4;
        this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.OnDataGridCellContentClick );
        // 
        // colDate
        // 
        this.colDate.DataPropertyName = "date";
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 238 ) )) ;
        this.colDate.DefaultCellStyle = dataGridViewCellStyle2;
        this.colDate.HeaderText = "Ημερομηνία";
        this.colDate.Name = "date";
        this.colDate.Width = 90;
        // 
        // colEntriesCount
        // 
        this.colEntriesCount.DataPropertyName = "entriesCount";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colEntriesCount.DefaultCellStyle = dataGridViewCellStyle3;
        this.colEntriesCount.HeaderText = "Στοιχεία";
        this.colEntriesCount.Name = "entriesCount";
        this.colEntriesCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colEntriesCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.colEntriesCount.ToolTipText = "Ανάλυση ανά στοιχείο";
        this.colEntriesCount.VisitedLinkColor = System.Drawing.Color.Blue;
        this.colEntriesCount.Width = 60;
        // 
        // colAmount
        // 
        this.colAmount.DataPropertyName = "amount";
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colAmount.DefaultCellStyle = dataGridViewCellStyle4;
        this.colAmount.HeaderText = "Ποσό";
        this.colAmount.Name = "amount";
        this.colAmount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        // 
        // colAmountFirst
        // 
        this.colAmountFirst.DataPropertyName = "amountFirst";
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colAmountFirst.DefaultCellStyle = dataGridViewCellStyle5;
        this.colAmountFirst.HeaderText = "Αρ. Μητρώου απ";
        this.colAmountFirst.Name = "amountFirst";
        this.colAmountFirst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.colAmountFirst.ToolTipText = "Ποσό πρώτου στοιχείου";
        this.colAmountFirst.VisitedLinkColor = System.Drawing.Color.Blue;
        this.colAmountFirst.Width = 110;
        // 
        // colAmountLast
        // 
        this.colAmountLast.DataPropertyName = "amountLast";
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        this.colAmountLast.DefaultCellStyle = dataGridViewCellStyle6;
        this.colAmountLast.HeaderText = "Αρ. Μητρώου έως";
        this.colAmountLast.Name = "amountLast";
        this.colAmountLast.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colAmountLast.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.colAmountLast.ToolTipText = "Ποσό τελευταίου στοιχείου";
        this.colAmountLast.VisitedLinkColor = System.Drawing.Color.Blue;
        this.colAmountLast.Width = 110;
        // 
        // colButton
        // 
        this.colButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.colButton.HeaderText = "";
        this.colButton.Name = "button";
        this.colButton.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colButton.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // CBSummaryView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(576, 450);
        this.Controls.Add( this.dgvData );
        this.Controls.Add( this.pnlTop );
        this.Name = "CBSummaryView";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Ανάλυση ΓΛΚ ανά ημέρα";
        this.pnlTop.ResumeLayout( false );
        this.pnlTop.PerformLayout();
        this.flowLayoutPanel1.ResumeLayout( false );
        this.flowLayoutPanel1.PerformLayout();
        this.pnlReceiptType.ResumeLayout( false );
        this.pnlReceiptType.PerformLayout();
        this.pnlMessageType.ResumeLayout( false );
        this.pnlMessageType.PerformLayout();
        ( (System.ComponentModel.ISupportInitialize)( this.dgvData ) ).EndInit();
        this.ResumeLayout( false );

    }

    #endregion
}
