/*
 * Shows one message type's statistics, optionally narrowed to a receipt type, as one grid row per
 * calendar month. The constructor fills the header labels and the average, then calls
 * GenerateStatistics, which folds the date-keyed message entries into month rows of a DataTable
 * bound to the grid. Clicking a message count opens a modal FormMonthlySummary for that month.
 * Clicking a first or last block number passes that block to the owner form and closes this one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BramelinDrv.CHDU;

using BrameLinViewer.Core;
using BrameLinViewer.Extensions;

namespace BrameLinViewer
{
    public partial class FormMonthlyStats : Form, IDisplayable
    {
        /// <summary>
        /// Bound to tblStatistics. It holds one row per month and is filled only by
        /// GenerateStatistics.
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// These column names match the DataPropertyName values the designer gives the grid
        /// columns, and the click handler compares against them. Renaming one breaks the binding
        /// unless the designer is changed too.
        /// </summary>
        public static string ColumnMessageDate = "colMessageDate";
        public static string ColumnMessageDateData = "colMessageDateData";
        public static string ColumnMessageCount = "colMessageCount";
        public static string ColumnBlockCount = "colBlockCount";
        public static string ColumnFirstMessageBlock = "colFirstMessageBlock";
        public static string ColumnLastMessageBlock = "colLastMessageBlock";

        private readonly EMessageType messgaType;
        private readonly EReceiptType? receiptType;
        private readonly Statistics.Statistic statistic;

        internal FormMonthlyStats(Statistics.Statistic Statistic, EMessageType MessageType, EReceiptType? ReceiptType)
        {
            // Must run first, because every step below writes to controls it creates.
            InitializeComponent();

            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);

            this.messgaType = MessageType;
            this.receiptType = ReceiptType;
            this.statistic = Statistic;

            dataTable = new DataTable();

            // ColumnMessageDateData has no grid column, and AutoGenerateColumns is off, so it
            // stays hidden. It carries the first day of the month as a real DateTime for the click
            // handler, while ColumnMessageDate holds only display text.
            dataTable.Columns.Add(new DataColumn() { ColumnName = ColumnMessageDate, DataType = typeof(string) });
            dataTable.Columns.Add(new DataColumn() { ColumnName = ColumnMessageDateData, DataType = typeof(DateTime) });
            dataTable.Columns.Add(new DataColumn() { ColumnName = ColumnMessageCount, DataType = typeof(long) });
            dataTable.Columns.Add(new DataColumn() { ColumnName = ColumnBlockCount, DataType = typeof(int) });
            dataTable.Columns.Add(new DataColumn() { ColumnName = ColumnFirstMessageBlock, DataType = typeof(Int32) });
            dataTable.Columns.Add(new DataColumn() { ColumnName = ColumnLastMessageBlock, DataType = typeof(Int32) });

            tblStatistics.AutoGenerateColumns = false;
            tblStatistics.DataSource = dataTable;

            // Shows the numeric value of the enum and its readable name, e.g. "(5) - name".
            lbMessageType_value.Text = string.Format("({0}) - {1}", (int)MessageType, SFunctions.GetMessageTypeStr(MessageType));

            if (ReceiptType != null)
            {
                lbMessagePart_value.Text = SFunctions.GetReceiptType(ReceiptType.Value) ?? "";
            }
            else
            {
                // With no receipt type there is no part to show, so its line is hidden instead of
                // left blank.
                pnlMessagePart.Visible = false;
            }

            // average
            if (ReceiptType != null)
            {
                lbAvg_value.Text = statistic.MonthlyAvg(MessageType, ReceiptType.Value).ToString();
            }
            else
            {
                lbAvg_value.Text = statistic.MonthlyAvg(MessageType).ToString();
            }

            // Must come after the three fields are assigned, because GenerateStatistics reads all
            // of them.
            GenerateStatistics();
        }

        #region statistics

        private void GenerateStatistics()
        {
            Statistics.StatisticalItemBase statData = null;

            Statistics.StatisticalItem statMessages = null;

            // If the message type has no entry, statMessages stays null and the table ends up
            // empty.
            statistic.MessagesTypes.TryGetValue(messgaType, out statMessages);

            Statistics.StatisticalItemBase statMessagesTypes = null;

            // Uses the receipt-type entry only when one is requested and present. Otherwise it
            // falls back to the whole message type's data, including when a requested receipt type
            // is absent.
            if (statMessages != null && receiptType != null && statMessages.ReceiptTypeStats.TryGetValue(receiptType.Value, out statMessagesTypes))
            {
                statData = statMessagesTypes;
            }
            else
            {
                statData = statMessages;
            }

            if (statData != null)
            {
                // The month and year are seeded from the first key. That way the first entry joins
                // the current group rather than emitting an empty row for month 0.
                int month = 0, year = 0;
                if (statData.Messages.Keys.Count > 0)
                {
                    DateTime dtPom = statData.Messages.Keys.ElementAt(0);
                    month = dtPom.Month;
                    year = dtPom.Year;
                }

                long messageCount = 0;
                int bloskCount = 0;

                DateTime dtFirstMessageDate = DateTime.MaxValue;
                DateTime dtLastMessageDate = DateTime.MinValue;

                // Keys are walked in the order the collection yields them, and a row is emitted
                // whenever month or year changes. So a month forms a single row only if its keys
                // arrive together.
                for (int i = 0; i < statData.Messages.Keys.Count; i++)
                {
                    DateTime dt = statData.Messages.Keys.ElementAt(i);

                    Statistics.StatisticalMessageItem dataPomItem;
                    statData.Messages.TryGetValue(dt, out dataPomItem);

                    // Trace with keys on days 3 and 10 of month 1 and day 2 of month 2. The first
                    // two keys count 1 and 2, and the first and last dates become days 3 and 10.
                    // Day 2 of month 2 emits row "1/Y" with count 2, then restarts the count at 1
                    // for month 2.
                    if (dt.Month != month || dt.Year != year)
                    {
                        DataRow row = dataTable.NewRow();
                        row[ColumnMessageDate] = string.Format("{0}/{1}", month, year);
                        row[ColumnMessageDateData] = new DateTime(year, month, 1);
                        row[ColumnMessageCount] = messageCount;
                        row[ColumnBlockCount] = bloskCount;

                        Statistics.StatisticalMessageItem dataMinPomItem;
                        // If no entry in the month had an item, the first date is still
                        // DateTime.MaxValue and the lookup fails. The cell is then left DBNull.
                        if (statData.Messages.TryGetValue(dtFirstMessageDate, out dataMinPomItem))
                        {
                            row[ColumnFirstMessageBlock] = dataMinPomItem.BlockIndex;
                        }

                        Statistics.StatisticalMessageItem dataMaxPomItem;
                        if (statData.Messages.TryGetValue(dtLastMessageDate, out dataMaxPomItem))
                        {
                            row[ColumnLastMessageBlock] = dataMaxPomItem.BlockIndex;
                        }

                        dataTable.Rows.Add(row);

                        month = dt.Month;
                        year = dt.Year;
                        dtFirstMessageDate = DateTime.MaxValue;
                        dtLastMessageDate = DateTime.MinValue;

                        // The new entry is the first of the new month, so the count restarts at 1
                        // rather than 0.
                        messageCount = 1;
                        if (dataPomItem != null)
                        {
                            bloskCount = dataPomItem.BlockCount;
                            dtFirstMessageDate = dt;
                            dtLastMessageDate = dt;
                        }
                    }
                    else
                    {
                        messageCount++;

                        if (dataPomItem != null)
                        {
                            bloskCount += dataPomItem.BlockCount;

                            if (dt < dtFirstMessageDate)
                                dtFirstMessageDate = dt;

                            if (dt > dtLastMessageDate)
                                dtLastMessageDate = dt;
                        }
                    }
                }

                // Emits the final month, which the loop never closes. With no keys the count stays
                // 0, and this guard keeps new DateTime(0, 0, 1) from being built.
                if (messageCount > 0)
                {
                    DataRow row = dataTable.NewRow();
                    row[ColumnMessageDate] = string.Format("{0}/{1}", month, year);
                    row[ColumnMessageDateData] = new DateTime(year, month, 1);
                    row[ColumnMessageCount] = messageCount;
                    row[ColumnBlockCount] = bloskCount;

                    Statistics.StatisticalMessageItem dataMinPomItem;
                    if (statData.Messages.TryGetValue(dtFirstMessageDate, out dataMinPomItem))
                    {
                        row[ColumnFirstMessageBlock] = dataMinPomItem.BlockIndex;
                    }

                    Statistics.StatisticalMessageItem dataMaxPomItem;
                    if (statData.Messages.TryGetValue(dtLastMessageDate, out dataMaxPomItem))
                    {
                        row[ColumnLastMessageBlock] = dataMaxPomItem.BlockIndex;
                    }

                    dataTable.Rows.Add(row);
                }
            }

            // Marks all added rows as Unchanged, so the table reports no pending changes.
            dataTable.AcceptChanges();
        }

        #endregion

        #region Displayable

        /// <summary>
        /// Hands the block to the owner only if the owner implements IDisplayable. Without such an
        /// owner nothing happens and this form stays open.
        /// </summary>
        public void DisplayMessage(long blockId)
        {
            IDisplayable owner = this.Owner as IDisplayable;

            if (owner != null)
            {
                owner.DisplayMessage(blockId);

                Close();
            }
        }

        #endregion

        #region Form Members

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form. Returning true marks the key as handled so base processing
            // does not see it.
            if (keyData == (Keys.Escape))
            {
                Close();

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tblStatistics_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row index -1, so the bounds check ignores them.
            if (e.ColumnIndex >= 0 && e.ColumnIndex < tblStatistics.ColumnCount && e.RowIndex >= 0 && e.RowIndex < tblStatistics.RowCount)
            {
                DataGridViewLinkCell linkCell = tblStatistics[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;

                if (linkCell != null)
                {
                    if (tblStatistics.Columns[linkCell.ColumnIndex].Name == ColumnMessageCount)
                    {
                        DataTable data = tblStatistics.DataSource as DataTable;

                        if (data != null)
                        {
                            // Reads the hidden first-of-month DateTime from the bound DataRowView
                            // rather than parsing the "month/year" text.
                            DateTime statisticMonth = ((DataRowView)tblStatistics.Rows[e.RowIndex].DataBoundItem).Row.Field<DateTime>(ColumnMessageDateData);

                            // Shown modally with this form as owner. The using block disposes the
                            // summary form after it closes.
                            using (var frmMonthlySummary = new FormMonthlySummary(this.statistic, messgaType, receiptType, statisticMonth))
                            {
                                frmMonthlySummary.ShowDialog(this);
                            }
                        }
                    }
                    else
                    {
                        if (tblStatistics.Columns[linkCell.ColumnIndex].Name.In(new string[] { ColumnFirstMessageBlock, ColumnLastMessageBlock }) &&
                            tblStatistics.Columns[linkCell.ColumnIndex].Name.In(new string[] { ColumnFirstMessageBlock, ColumnLastMessageBlock }))
                        {
                            long dataBlockIndex;

                            // An empty block cell, from a month with no item lookup, converts to
                            // an empty string. The parse then fails and the click is ignored.
                            if (long.TryParse(linkCell.Value.ToString(), out dataBlockIndex))
                                DisplayMessage(dataBlockIndex);
                        }
                    }
                }
            }
        }

        #endregion

    }
}
