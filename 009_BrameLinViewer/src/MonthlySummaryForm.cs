/*
 * Shows a per-month breakdown of the day entries that MessageStatistics holds for one message
 * type, optionally narrowed to a single receipt type. The constructor builds a DataTable with six
 * named columns, binds it to the designer grid, fills the header labels and the monthly average,
 * and then calls FillTable. FillTable walks the day keys in the order the dictionary yields them
 * and writes one row each time the month or year changes. Clicking a count link opens a by-day
 * form for that row's month. Clicking a first or last number hands that id to the owner form and
 * closes this one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BramelinDrv.CHDU;

/// <summary>
/// Formulár s mesačným prehľadom dokladov
/// </summary>
public sealed class MonthlySummaryForm : Form, ParentForm {
    /// <summary>
    /// These strings name the DataTable columns. They must equal the grid columns' DataPropertyName
    /// values. For Count, FirstListId and LastListId they must also equal the grid column Name,
    /// because OnGridCellContentClick compares Name against Receipts, FirstNumber and LastNumber.
    /// </summary>
    public static string MonthLabel = "MonthYear", MonthStart = "Date", Receipts = "Count", Issued = "Summ", FirstNumber = "FirstListId", LastNumber = "LastListId";

    /// <summary>
    /// Reference na dáta
    /// </summary>
    private DataTable table;

    private readonly EMessageType messageType;

    /// <summary>
    /// Null means the whole message type is summarized; FillTable and the average then ignore
    /// receipt types.
    /// </summary>
    private readonly EReceiptType? receiptType;

    private readonly MessageStatistics statistics;

    private IContainer components;
    private DataGridView grid;
    private Panel headerPanel;
    private DataGridViewTextBoxColumn monthColumn;
    private DataGridViewLinkColumn receiptsColumn;
    private DataGridViewTextBoxColumn issuedColumn;
    private DataGridViewLinkColumn firstNumberColumn;
    private DataGridViewLinkColumn lastNumberColumn;
    private DataGridViewTextBoxColumn fillColumn;
    private Panel messageTypePanel;
    private Label messageTypeCaptionLabel;
    private Label messageTypeLabel;
    private Panel receiptTypePanel;
    private Label receiptTypeLabel;
    private Label receiptTypeCaptionLabel;
    private FlowLayoutPanel averagePanel;
    private Label averageLabel;
    private Label averageCaptionLabel;

    /// <summary>
    /// Vytvorí novú inštanciu triedy
    /// </summary>
    internal MonthlySummaryForm(MessageStatistics som, EMessageType mt, EReceiptType? rt) {
        this.InitializeComponent();
        this.Icon = ResourceLoader.Load<System.Drawing.Icon>("BrameLinViewer.Resources.Bramelin.ico", "BrameLinViewer.Resources.bramelin_16.ico", "BrameLinViewer.Resources.bramelin_32.ico", Converter.ToIcon);
        this.messageType = mt;
        this.receiptType = rt;
        this.statistics = som;
        this.table = new DataTable();
        this.table.Columns.Add(new DataColumn(MonthLabel, typeof(String)));
        this.table.Columns.Add(new DataColumn(MonthStart, typeof(DateTime)));
        this.table.Columns.Add(new DataColumn(Receipts, typeof(Int64)));
        this.table.Columns.Add(new DataColumn(Issued, typeof(Int32)));
        this.table.Columns.Add(new DataColumn(FirstNumber, typeof(Int32)));
        this.table.Columns.Add(new DataColumn(LastNumber, typeof(Int32)));

        // zdroj dát pre gridview
        this.grid.AutoGenerateColumns = false; // tabuľka neobsahuje všetky stĺpce
        // MonthStart has no grid column, so it stays hidden, yet OnGridCellContentClick reads it
        // from the bound row to open the by-day view.
        this.grid.DataSource = this.table;

        // text vrchnej hlavičky podľa typu výpisu
        this.messageTypeLabel.Text = String.Format("{0} - {1}", (Int32) mt, Converter.ToText(mt));
        // typ dokladu, ak je zadaný
        if (rt.HasValue) {
            // The ?? keeps the label empty rather than null if ToText returns null.
            this.receiptTypeLabel.Text = Converter.ToText(rt.Value) ?? String.Empty;
        } else {
            this.receiptTypePanel.Visible = false;
        }

        // zobrazenie mesačného priemeru
        if (rt.HasValue) {
            this.averageLabel.Text = som.GetMonthlyAverageByReceipt(mt, rt.Value).ToString();
        } else {
            this.averageLabel.Text = som.GetMonthlyAverage(mt).ToString();
        }

        this.FillTable();
    }

    /// <summary>
    /// Naplní tabuľku s rozpisom
    /// </summary>
    private void FillTable() {
        DateEntries hi = null;
        // Uses the receipt type's own DateEntries only when the message type has a summary, a
        // receipt type was given and that type is present. Otherwise it falls back to the whole
        // summary (lrr). If the message type is absent, lrr is null and the table stays empty.
        if (this.statistics.MessageStats().TryGetValue(this.messageType, out MessageSummary lrr) &&
            lrr != null &&
            this.receiptType.HasValue &&
            lrr.GetReceiptsByType().TryGetValue(this.receiptType.Value, out DateEntries hi_rt)) { // daný špecifický výpis
            hi = hi_rt;
        } else { // celý typ výpisu
            hi = lrr;
        }

        if (hi != null) {
            DataRow dr = null;

            // Seeding month and year from the first key stops that first day from flushing an
            // empty row; it simply joins the first subtotal.
            Int32 month = 0, year = 0; // kľúč subtotalu
            if (hi.GetDays().Keys.Count > 0) {
                DateTime wh = hi.GetDays().Keys.ElementAt(0);
                month = wh.Month; year = wh.Year;
            }
            Int32 count = 0, summ = 0; // hodnoty subtotalu
            // These sentinels never match a real key. If a month has no non-null day entry, the
            // TryGetValue lookups fail and FirstNumber and LastNumber stay DBNull.
            DateTime min_time = DateTime.MaxValue, max_time = DateTime.MinValue;
            for (Int32 idx = 0; idx < hi.GetDays().Keys.Count; ++idx) {
                DateTime kv = hi.GetDays().Keys.ElementAt(idx);
                hi.GetDays().TryGetValue(kv, out DayEntry rrr);

                // Example: two keys in month 1 followed by one in month 2. The first two take the
                // else branch, giving count 2. The month-2 key then writes the month-1 row and
                // restarts with count 1. Count is the number of day keys, including keys whose
                // entry is null. A month that reappears later in the key order gets a second row.
                if (kv.Month != month || kv.Year != year) { // zmenil sa mesiac/rok - pridáme nový riadok a začneme nový subtotal
                    dr = this.table.NewRow();
                    // Month and year are written unpadded, so month 3 appears as "3" followed by a
                    // space and the year.
                    dr[MonthLabel] = String.Format("{0} {1}", month, year);
                    dr[MonthStart] = new DateTime(year, month, 1);
                    dr[Receipts] = count;
                    dr[Issued] = summ;
                    if (hi.GetDays().TryGetValue(min_time, out DayEntry rrr_min)) {
                        dr[FirstNumber] = rrr_min.GetListId();
                    }
                    if (hi.GetDays().TryGetValue(max_time, out DayEntry rrr_max)) {
                        dr[LastNumber] = rrr_max.GetListId();
                    }
                    this.table.Rows.Add(dr);

                    // začneme počítať aktuálny nový subtotal
                    month = kv.Month; year = kv.Year;
                    // The current day opens the new subtotal. When its entry is null, the
                    // sentinels are restored so no list id is looked up for it.
                    min_time = (rrr != null) ? kv : DateTime.MaxValue; max_time = (rrr != null) ? kv : DateTime.MinValue;
                    count = 1; // aktuálny deň patrí do nového subtotalu
                    summ = (rrr != null) ? rrr.GetTotal() : 0;
                } else { // nič sa nezmenilo - pridáme do subtotalu
                    count++;
                    if (rrr != null) {
                        summ += rrr.GetTotal();
                        if (kv < min_time)
                            min_time = kv;
                        if (kv > max_time)
                            max_time = kv;
                    }
                }
            }
            // posledný subtotal - ten s najväčším dátumom
            if (count > 0) {
                dr = this.table.NewRow();
                dr[MonthLabel] = String.Format("{0} {1}", month, year);
                dr[MonthStart] = new DateTime(year, month, 1);
                dr[Receipts] = count;
                dr[Issued] = summ;
                if (hi.GetDays().TryGetValue(min_time, out DayEntry rrr_min)) {
                    dr[FirstNumber] = rrr_min.GetListId();
                }
                if (hi.GetDays().TryGetValue(max_time, out DayEntry rrr_max)) {
                    dr[LastNumber] = rrr_max.GetListId();
                }
                this.table.Rows.Add(dr);
            }
        }
        // This marks every added row as unchanged, so the table holds no pending edits.
        this.table.AcceptChanges();
    }

    /// <summary>
    /// Odovzdá vybraný doklad vlastníkovi formulára a formulár zatvorí
    /// </summary>
    public void SelectReceipt(Int64 id) {
        // If the owner does not implement ParentForm, nothing is passed on and this form stays
        // open.
        ParentForm del = this.Owner as ParentForm;
        if (del != null) {
            del.SelectReceipt(id);
            this.Close();
        }
    }

    /// <summary>
    /// Spracovanie klávesových skratiek
    /// </summary>
    protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData) {
        if (keyData == Keys.Escape) {
            this.Close();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void OnGridCellContentClick(Object sender, DataGridViewCellEventArgs e) {
        // CellContentClick also fires for header cells (row index -1), so the indexes are checked
        // before the cell is read.
        if (e.ColumnIndex >= 0 && e.ColumnIndex < this.grid.ColumnCount &&
                e.RowIndex >= 0 && e.RowIndex < this.grid.RowCount &&
                this.grid[e.ColumnIndex, e.RowIndex] is DataGridViewLinkCell lc) {
            if (this.grid.Columns[lc.ColumnIndex].Name == Receipts) { // zobraz rozpis po dňoch
                // The month is read through DataBoundItem rather than by row position, so it stays
                // correct after the user sorts the grid.
                if (this.grid.Rows[e.RowIndex].DataBoundItem is DataRowView view) {
                    DateTime time = view.Row.Field<DateTime>(MonthStart);
                    using (ReceiptsByDayForm form = new ReceiptsByDayForm(this.statistics, this.messageType, this.receiptType, time)) {
                        form.ShowDialog(this);
                    }
                }
            } else { // priamy odkaz na doklad
                if (new String[] {FirstNumber, LastNumber}.Contains(this.grid.Columns[lc.ColumnIndex].Name)) {
                    // An empty cell holds DBNull, which ToString turns into an empty string.
                    // TryParse then fails and the click does nothing.
                    if (Int64.TryParse(lc.Value.ToString(), out Int64 id)) {
                        this.SelectReceipt(id);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(Boolean disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// The fill column has no DataPropertyName and only takes up spare width to the right of the
    /// data columns.
    /// </summary>
    private void InitializeComponent() {
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle monthStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle receiptsStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle issuedStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle firstNumberStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle lastNumberStyle = new DataGridViewCellStyle();
        this.grid = new DataGridView();
        this.monthColumn = new DataGridViewTextBoxColumn();
        this.receiptsColumn = new DataGridViewLinkColumn();
        this.issuedColumn = new DataGridViewTextBoxColumn();
        this.firstNumberColumn = new DataGridViewLinkColumn();
        this.lastNumberColumn = new DataGridViewLinkColumn();
        this.fillColumn = new DataGridViewTextBoxColumn();
        this.headerPanel = new Panel();
        this.averagePanel = new FlowLayoutPanel();
        this.averageCaptionLabel = new Label();
        this.averageLabel = new Label();
        this.receiptTypePanel = new Panel();
        this.receiptTypeCaptionLabel = new Label();
        this.receiptTypeLabel = new Label();
        this.messageTypePanel = new Panel();
        this.messageTypeLabel = new Label();
        this.messageTypeCaptionLabel = new Label();
        ((ISupportInitialize) this.grid).BeginInit();
        this.headerPanel.SuspendLayout();
        this.averagePanel.SuspendLayout();
        this.receiptTypePanel.SuspendLayout();
        this.messageTypePanel.SuspendLayout();
        this.SuspendLayout();
        //
        // grid
        //
        this.grid.AllowUserToAddRows = false;
        this.grid.AllowUserToDeleteRows = false;
        this.grid.AllowUserToResizeRows = false;
        this.grid.BackgroundColor = Color.White;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (238)));
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.grid.ColumnHeadersDefaultCellStyle = headerStyle;
        this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.monthColumn,
            this.receiptsColumn,
            this.issuedColumn,
            this.firstNumberColumn,
            this.lastNumberColumn,
            this.fillColumn});
        this.grid.Dock = DockStyle.Fill;
        this.grid.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.grid.Location = new Point(0, 56);
        this.grid.Name = "grid";
        this.grid.RightToLeft = RightToLeft.No;
        this.grid.RowHeadersVisible = false;
        this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.grid.Size = new Size(576, 394);
        this.grid.TabIndex = 1;
        this.grid.CellContentClick += new DataGridViewCellEventHandler(this.OnGridCellContentClick);
        //
        // monthColumn
        //
        this.monthColumn.DataPropertyName = "MonthYear";
        monthStyle.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (238)));
        this.monthColumn.DefaultCellStyle = monthStyle;
        this.monthColumn.HeaderText = "Mesiac";
        this.monthColumn.Name = "monthColumn";
        this.monthColumn.Width = 65;
        //
        // receiptsColumn
        //
        this.receiptsColumn.DataPropertyName = "Count";
        receiptsStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.receiptsColumn.DefaultCellStyle = receiptsStyle;
        this.receiptsColumn.HeaderText = "Počet";
        this.receiptsColumn.Name = "Count";
        this.receiptsColumn.Resizable = DataGridViewTriState.True;
        this.receiptsColumn.SortMode = DataGridViewColumnSortMode.Automatic;
        this.receiptsColumn.ToolTipText = "Zobraziť rozpis po dňoch";
        this.receiptsColumn.VisitedLinkColor = Color.Blue;
        this.receiptsColumn.Width = 60;
        //
        // issuedColumn
        //
        this.issuedColumn.DataPropertyName = "Summ";
        issuedStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.issuedColumn.DefaultCellStyle = issuedStyle;
        this.issuedColumn.HeaderText = "Suma";
        this.issuedColumn.Name = "Summ";
        this.issuedColumn.Resizable = DataGridViewTriState.True;
        //
        // firstNumberColumn
        //
        this.firstNumberColumn.DataPropertyName = "FirstListId";
        firstNumberStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.firstNumberColumn.DefaultCellStyle = firstNumberStyle;
        this.firstNumberColumn.HeaderText = "Prvé číslo";
        this.firstNumberColumn.Name = "FirstListId";
        this.firstNumberColumn.SortMode = DataGridViewColumnSortMode.Automatic;
        this.firstNumberColumn.ToolTipText = "Otvoriť prvý doklad";
        this.firstNumberColumn.VisitedLinkColor = Color.Blue;
        this.firstNumberColumn.Width = 110;
        //
        // lastNumberColumn
        //
        this.lastNumberColumn.DataPropertyName = "LastListId";
        lastNumberStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        this.lastNumberColumn.DefaultCellStyle = lastNumberStyle;
        this.lastNumberColumn.HeaderText = "Posledné číslo";
        this.lastNumberColumn.Name = "LastListId";
        this.lastNumberColumn.Resizable = DataGridViewTriState.True;
        this.lastNumberColumn.SortMode = DataGridViewColumnSortMode.Automatic;
        this.lastNumberColumn.ToolTipText = "Otvoriť posledný doklad";
        this.lastNumberColumn.VisitedLinkColor = Color.Blue;
        this.lastNumberColumn.Width = 110;
        //
        // fillColumn
        //
        this.fillColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.fillColumn.HeaderText = String.Empty;
        this.fillColumn.Name = "fillColumn";
        this.fillColumn.Resizable = DataGridViewTriState.True;
        this.fillColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        //
        // headerPanel
        //
        this.headerPanel.Controls.Add(this.averagePanel);
        this.headerPanel.Controls.Add(this.receiptTypePanel);
        this.headerPanel.Controls.Add(this.messageTypePanel);
        this.headerPanel.Dock = DockStyle.Top;
        this.headerPanel.Location = new Point(0, 0);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new Size(576, 56);
        this.headerPanel.TabIndex = 2;
        //
        // averagePanel
        //
        this.averagePanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.averagePanel.AutoSize = true;
        this.averagePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.averagePanel.Controls.Add(this.averageCaptionLabel);
        this.averagePanel.Controls.Add(this.averageLabel);
        this.averagePanel.Location = new Point(441, 4);
        this.averagePanel.Name = "averagePanel";
        this.averagePanel.Size = new Size(126, 13);
        this.averagePanel.TabIndex = 18;
        //
        // averageCaptionLabel
        //
        this.averageCaptionLabel.AutoSize = true;
        this.averageCaptionLabel.Location = new Point(3, 0);
        this.averageCaptionLabel.Margin = new Padding(3, 0, 15, 0);
        this.averageCaptionLabel.Name = "averageCaptionLabel";
        this.averageCaptionLabel.Size = new Size(45, 13);
        this.averageCaptionLabel.TabIndex = 0;
        this.averageCaptionLabel.Text = "Priemer:";
        //
        // averageLabel
        //
        this.averageLabel.AutoSize = true;
        this.averageLabel.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (238)));
        this.averageLabel.Location = new Point(66, 0);
        this.averageLabel.Name = "averageLabel";
        this.averageLabel.Size = new Size(57, 13);
        this.averageLabel.TabIndex = 11;
        this.averageLabel.Text = "0";
        //
        // receiptTypePanel
        //
        this.receiptTypePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.receiptTypePanel.Controls.Add(this.receiptTypeCaptionLabel);
        this.receiptTypePanel.Controls.Add(this.receiptTypeLabel);
        this.receiptTypePanel.Location = new Point(4, 25);
        this.receiptTypePanel.Name = "receiptTypePanel";
        this.receiptTypePanel.Size = new Size(410, 15);
        this.receiptTypePanel.TabIndex = 17;
        //
        // receiptTypeCaptionLabel
        //
        this.receiptTypeCaptionLabel.AutoSize = true;
        this.receiptTypeCaptionLabel.Location = new Point(0, 0);
        this.receiptTypeCaptionLabel.Name = "receiptTypeCaptionLabel";
        this.receiptTypeCaptionLabel.Size = new Size(69, 13);
        this.receiptTypeCaptionLabel.TabIndex = 15;
        this.receiptTypeCaptionLabel.Text = "Typ dokladu:";
        //
        // receiptTypeLabel
        //
        this.receiptTypeLabel.AutoSize = true;
        this.receiptTypeLabel.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (238)));
        this.receiptTypeLabel.Location = new Point(80, 0);
        this.receiptTypeLabel.Name = "receiptTypeLabel";
        this.receiptTypeLabel.Size = new Size(82, 13);
        this.receiptTypeLabel.TabIndex = 16;
        this.receiptTypeLabel.Text = "-";
        //
        // messageTypePanel
        //
        this.messageTypePanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.messageTypePanel.Controls.Add(this.messageTypeLabel);
        this.messageTypePanel.Controls.Add(this.messageTypeCaptionLabel);
        this.messageTypePanel.Location = new Point(4, 4);
        this.messageTypePanel.Name = "messageTypePanel";
        this.messageTypePanel.Size = new Size(410, 15);
        this.messageTypePanel.TabIndex = 0;
        //
        // messageTypeLabel
        //
        this.messageTypeLabel.AutoSize = true;
        this.messageTypeLabel.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((Byte) (238)));
        this.messageTypeLabel.Location = new Point(80, 0);
        this.messageTypeLabel.Name = "messageTypeLabel";
        this.messageTypeLabel.Size = new Size(77, 13);
        this.messageTypeLabel.TabIndex = 11;
        this.messageTypeLabel.Text = "-";
        //
        // messageTypeCaptionLabel
        //
        this.messageTypeCaptionLabel.AutoSize = true;
        this.messageTypeCaptionLabel.Location = new Point(0, 0);
        this.messageTypeCaptionLabel.Name = "messageTypeCaptionLabel";
        this.messageTypeCaptionLabel.Size = new Size(62, 13);
        this.messageTypeCaptionLabel.TabIndex = 0;
        this.messageTypeCaptionLabel.Text = "Typ správy:";
        //
        // MonthlySummaryForm
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(576, 450);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.headerPanel);
        this.Name = "MonthlySummaryForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Mesačný prehľad";
        ((ISupportInitialize) this.grid).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.averagePanel.ResumeLayout(false);
        this.averagePanel.PerformLayout();
        this.receiptTypePanel.ResumeLayout(false);
        this.receiptTypePanel.PerformLayout();
        this.messageTypePanel.ResumeLayout(false);
        this.messageTypePanel.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
