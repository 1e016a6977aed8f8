/*
 * Shows one row per calendar day for a single message type, optionally narrowed to one receipt
 * type, using data from a Statistic object. The constructor builds a DataTable, binds it to the
 * grid, fills the header labels and then calls GenerateStatistics, which groups the item's
 * Messages keys by day and adds one row for each day. Clicking a message count opens
 * FormDailySummary for that day. Clicking a first or last block number passes it to the owning
 * form through IDisplayable.DisplayMessage and closes this window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;
using BrameLinViewer.Statistics;

namespace BrameLinViewer.Forms
{
    public partial class FormDailyStats : Form, IDisplayable
    {
        /// <summary>
        /// These names are both DataTable column names and grid column Names or DataPropertyNames,
        /// so the grid binds to them and the click handler matches on them; renaming one side alone
        /// breaks binding or clicks.
        /// </summary>
        public static string ColumnMessageDate = "colMessageDate";
        /// <summary>
        /// Has no grid column, so it stays hidden; it keeps the day as a DateTime so a click can
        /// read the date without parsing the formatted text.
        /// </summary>
        public static string ColumnMessageDateData = "colMessageDateData";
        public static string ColumnMessageCount = "colMessageCount";
        public static string ColumnBlockCount = "colBlockCount";
        public static string ColumnFirstMessageBlock = "colFirstMessageBlock";
        public static string ColumnLastMessageBlock = "colLastMessageBlock";

        /// <summary>
        /// Built once in the constructor and filled only by GenerateStatistics.
        /// </summary>
        DataTable dataTable;
        private readonly EMessageType messgaType;
        private readonly EReceiptType? receiptType;
        private readonly Statistic statistic;

        internal FormDailyStats(Statistic Statistic, EMessageType MessageType, EReceiptType? ReceiptType)
        {
            InitializeComponent();

            //set Icon
            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);

            this.messgaType = MessageType;
            this.receiptType = ReceiptType;
            this.statistic = Statistic;

            dataTable = new DataTable();

            var Column1 = new DataColumn(ColumnMessageDate, typeof(System.String));
            var Column2 = new DataColumn(ColumnMessageDateData, typeof(System.DateTime));
            var Column3 = new DataColumn(ColumnMessageCount, typeof(long));
            var Column4 = new DataColumn(ColumnBlockCount, typeof(int));
            var Column5 = new DataColumn(ColumnFirstMessageBlock, typeof(int));
            var Column6 = new DataColumn(ColumnLastMessageBlock, typeof(int));

            dataTable.Columns.Add(Column1);
            dataTable.Columns.Add(Column2);
            dataTable.Columns.Add(Column3);
            dataTable.Columns.Add(Column4);
            dataTable.Columns.Add(Column5);
            dataTable.Columns.Add(Column6);

            // With auto-generation off, only the designer's columns show, and each binds through
            // its DataPropertyName.
            tblStatistics.AutoGenerateColumns = false;
            tblStatistics.DataSource = dataTable;

            // generate statistics header info
            lbMessageType_value.Text = String.Format("({0}) - {1}", (int)MessageType, SFunctions.GetMessageTypeStr(MessageType));

            // Without a receipt type, the whole message-part line is hidden instead of showing an
            // empty value.
            if (ReceiptType != null)
            {
                var str = SFunctions.GetReceiptType(ReceiptType.Value);
                lbMessagePart_value.Text = str == null ? string.Empty : str;
            }
            else
                pnlMessagePart.Visible = false;


            // The average uses the receipt-type overload only when a receipt type was given,
            // matching the item GenerateStatistics chooses.
            if (ReceiptType != null)
                lbAvg_value.Text = statistic.MonthlyAvg(MessageType, ReceiptType.Value).ToString();
            else
                lbAvg_value.Text = statistic.MonthlyAvg(MessageType).ToString();

            GenerateStatistics();
        }

        /// <summary>
        /// Walks the Messages keys in enumeration order and starts a new day whenever a key's date
        /// differs from the current day. Keys on the same day must be adjacent, or that day
        /// produces more than one row. Example: keys 01.03 08:00, 01.03 09:00 and 02.03 10:00 give
        /// a row for 01.03 with count 2 when 02.03 is reached, and the 02.03 row with count 1 is
        /// added after the loop.
        /// </summary>
        private void GenerateStatistics()
        {
            StatisticalItemBase statItem = null;
            StatisticalItem mItem;

            statistic.MessagesTypes.TryGetValue(messgaType, out mItem);
            StatisticalItemBase rItem;

            // If the receipt type is not found under the message type, the statistics for the
            // whole message type are shown instead.
            if (mItem != null && receiptType != null && mItem.ReceiptTypeStats.TryGetValue(receiptType.Value, out rItem))
                statItem = rItem;
            else
                statItem = mItem;

            if (statItem != null)
            {
                //zaciatok statistiky, dátum inicializujeme na aktuálny deň
                DateTime lastDate = DateTime.Now;
                int day = 0, month = 0, year = 0;

                // Starting the day from the first key sends the first iteration to the else
                // branch, so no empty row is added before the first day. With no keys, the loop
                // never runs and no row is added.
                if (statItem.Messages.Keys.Count > 0)
                {
                    var dateItem = statItem.Messages.Keys.ElementAt(0);
                    lastDate = dateItem;
                    day = dateItem.Day;
                    month = dateItem.Month;
                    year = dateItem.Year;
                }

                long curMsgCount = 0;
                int curBlockCnt = 0;
                // MaxValue and MinValue mean no key with a non-null item has been seen yet in the
                // current day.
                DateTime firstMsg = DateTime.MaxValue;
                DateTime lastMsg = DateTime.MinValue;

                for (int i = 0; i < statItem.Messages.Keys.Count; i++)
                {
                    var date = statItem.Messages.Keys.ElementAt(i);

                    StatisticalMessageItem msgItem;
                    statItem.Messages.TryGetValue(date, out msgItem);

                    // Day changed: write the finished day's row, then start a new day from this
                    // key.
                    if (date.Month != month || date.Year != year || date.Day != day)
                    {

                        var Row = dataTable.NewRow();

                        // lastDate is the first key of the finished day; the hidden column gets
                        // only its date part.
                        Row[ColumnMessageDate] = String.Format("{0:dd.MM.yyyy}", lastDate);
                        Row[ColumnMessageDateData] = new DateTime(lastDate.Year, lastDate.Month, lastDate.Day);
                        Row[ColumnMessageCount] = curMsgCount;

                        Row[ColumnBlockCount] = curBlockCnt;

                        // If no key of the day had an item, the block lookup falls back to the
                        // day's opening key.
                        if (firstMsg != DateTime.MaxValue)
                        {
                            StatisticalMessageItem temp;
                            if (statItem.Messages.TryGetValue(firstMsg, out temp))
                                Row[ColumnFirstMessageBlock] = temp.BlockIndex;
                        }
                        else
                        {
                            StatisticalMessageItem temp;
                            if (statItem.Messages.TryGetValue(lastDate, out temp))
                                Row[ColumnFirstMessageBlock] = temp.BlockIndex;
                        }

                        if (lastMsg != DateTime.MinValue)
                        {
                            StatisticalMessageItem temp;
                            if (statItem.Messages.TryGetValue(lastMsg, out temp))
                                Row[ColumnLastMessageBlock] = temp.BlockIndex;
                        }
                        else
                        {
                            StatisticalMessageItem temp;
                            if (statItem.Messages.TryGetValue(lastDate, out temp))
                                Row[ColumnLastMessageBlock] = temp.BlockIndex;
                        }

                        this.dataTable.Rows.Add(Row);

                        day = date.Day;
                        month = date.Month;
                        year = date.Year;
                        lastDate = date;


                        firstMsg = DateTime.MaxValue;
                        lastMsg = DateTime.MinValue;

                        // The new day starts by counting the current key. Block totals and first
                        // or last times are reset only when it has an item.
                        curMsgCount = 1;

                        if (msgItem != null)
                        {
                            curBlockCnt = msgItem.BlockCount;
                            firstMsg = date;
                            lastMsg = date;
                        }
                    }
                    else
                    {
                        // Every key counts as a message, but only keys with an item add blocks and
                        // move the first or last time.
                        curMsgCount++;

                        if (msgItem != null)
                        {
                            curBlockCnt += msgItem.BlockCount;

                            if (date < firstMsg)
                                firstMsg = date;
                            if (date > lastMsg)
                                lastMsg = date;
                        }

                    }
                }

                // Writes the last open day, which the loop never writes because no later date
                // follows it.
                if (curMsgCount > 0)
                {
                    var Row = dataTable.NewRow();

                    Row[ColumnMessageDate] = String.Format("{0:dd.MM.yyyy}", lastDate);
                    Row[ColumnMessageDateData] = new DateTime(lastDate.Year, lastDate.Month, lastDate.Day);
                    Row[ColumnMessageCount] = curMsgCount;

                    Row[ColumnBlockCount] = curBlockCnt;

                    StatisticalMessageItem temp;
                    if (statItem.Messages.TryGetValue(firstMsg, out temp)) Row[ColumnFirstMessageBlock] = temp.BlockIndex;

                    if (statItem.Messages.TryGetValue(lastMsg, out temp)) Row[ColumnLastMessageBlock] = temp.BlockIndex;

                    this.dataTable.Rows.Add(Row);
                }

            }

            // Marks the freshly added rows as unchanged, so the table holds no pending changes.
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// Does nothing unless the owner set when this form was shown implements IDisplayable;
        /// otherwise it passes the block on and closes this form.
        /// </summary>
        public void DisplayMessage(Int64 blockId)
        {
            var displayable = this.Owner as IDisplayable;
            if (displayable != null)
            {
                displayable.DisplayMessage(blockId);
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true stops any further handling of Escape after the form closes.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tblStatistics_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1, so this check limits handling to data cells.
            if (e.ColumnIndex >= 0 && e.ColumnIndex < this.tblStatistics.ColumnCount && e.RowIndex >= 0 && e.RowIndex < this.tblStatistics.RowCount)
            {
                var tmp = this.tblStatistics[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;

                if (tmp != null)
                {
                    // Only link columns get here: the count column opens the daily summary, and
                    // the two block columns jump to a block.
                    if (this.tblStatistics.Columns[tmp.ColumnIndex].Name == FormDailyStats.ColumnMessageCount)
                    {
                        var table = this.tblStatistics.DataSource as DataTable;

                        if (table != null)
                        {
                            // DataBoundItem follows the row's bound record, so the right date is
                            // read even after the grid has been sorted.
                            var date = ((DataRowView)this.tblStatistics.Rows[e.RowIndex].DataBoundItem).Row.Field<System.DateTime>(ColumnMessageDateData);

                            using (FormDailySummary frm = new FormDailySummary(statistic, messgaType, date))
                                frm.ShowDialog(this);
                        }
                    }
                    else
                        if (this.tblStatistics.Columns[tmp.ColumnIndex].Name.In(FormDailyStats.ColumnFirstMessageBlock, FormDailyStats.ColumnLastMessageBlock)
                            && this.tblStatistics.Columns[tmp.ColumnIndex].Name.In(FormDailyStats.ColumnFirstMessageBlock, FormDailyStats.ColumnLastMessageBlock))
                        {
                            Int64 blockId;
                            // An empty block cell holds DBNull, which turns into an empty string,
                            // so TryParse fails and nothing happens.
                            if (Int64.TryParse(tmp.Value.ToString(), out blockId))
                                this.DisplayMessage(blockId);
                        }
                }
            }
        }
    }
}
