/*
 * Shows, for one message type and the month of the given date, a per-day grid of message counts,
 * block counts and the block indexes of each day's first and last message. The constructor builds
 * a DataTable whose column names match the designer columns' DataPropertyName. It binds the table
 * to the grid, fills the header labels and then calls GenerateStatistics, which walks the
 * statistic's message keys and folds consecutive keys of one day into one row. Clicking a count
 * link opens a modal daily summary for that row's date. Clicking a first or last block link sends
 * the block index through DisplayMessage to the owner form. Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;
using BrameLinViewer.Helpers;
using BrameLinViewer.Statistics;
using BramelinDrv.CHDU;


namespace BrameLinViewer
{

    /// <summary>
    /// Okno autonomneho zoznamu sprav pre vybrany typ a obdobie (mesiac).
    /// Kazdy riadok v zozname predstavuje prehlad za 1 den <seealso cref="DataTable"/>.
    /// </summary>
    public partial class FormMonthlySummary : Form, IDisplayable
    {
        

        #region "Premenne"

        /// <summary>
        /// Created and bound in the constructor; rows are added only by GenerateStatistics, so the
        /// grid stays empty until that call finishes.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Only the Month and Year parts are used, for the title and for filtering keys; the day
        /// and time parts are ignored.
        /// </summary>
        private readonly DateTime timeRange;
        /// <summary>
        /// Key into statistic.MessagesTypes and the type handed on to FormDailySummary; if the key
        /// is absent, the table stays empty.
        /// </summary>
        private readonly EMessageType messgaType;
        private readonly Statistic statistic;

        #endregion

        /// <summary>
        /// These names must equal the grid columns' DataPropertyName values to bind.
        /// ColumnMessageDateData has no grid column, so it stays hidden but carries the real
        /// DateTime read back when a count link is clicked.
        /// </summary>
        public static String ColumnMessageDate = "colMessageDate";
        public static String ColumnMessageDateData = "colMessageDateData";
        public static String ColumnMessageCount = "colMessageCount";
        public static String ColumnBlockCount = "colBlockCount";
        public static String ColumnFirstMessageBlock = "colFirstMessageBlock";
        public static String ColumnLastMessageBlock = "colLastMessageBlock";

        #region "Konstruktor"

        /// <summary>
        /// Kostruktor - prijima parametre pre sumarizaciu 
        /// </summary>
        /// <param name="Statistic">Objekt statistiky</param>
        /// <param name="MessageType">Vyber typu správy filter</param>
        /// <param name="ReceiptType">Ak je vybraté, tak správa s prefixom *S</param>
        /// <param name="Month">Časový filter pre výber len tých správ, ktoré sú v danom dátumovom poli.</param>
        internal FormMonthlySummary(Statistic Statistic, EMessageType MessageType, EReceiptType? ReceiptType, DateTime Month)
        {
            // Must run first, because the following lines set Text, labels and the grid's
            // DataSource on controls it creates.
            InitializeComponent();
            this.Icon = Core.ResourcesHandler.GetResourceFile<System.Drawing.Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
            timeRange = Month;
            this.messgaType = MessageType;
            /* Nastav názov */
            Text += TimeHelper.GetMonthNameFromNumber(timeRange.Month, false);

            /* Init DataTable  */
            dataTable = new DataTable();
            // The display string and the hidden DateTime are stored side by side, so the click
            // handler need not parse the formatted text back into a date.
            dataTable.Columns.AddRange(new DataColumn[] {new DataColumn(ColumnMessageDate, typeof (String)),
                new DataColumn(ColumnMessageDateData, typeof(DateTime)),
                new DataColumn(ColumnMessageCount, typeof(long)),
                new DataColumn(ColumnBlockCount, typeof(int)),
                new DataColumn(ColumnFirstMessageBlock, typeof(int)),
                new DataColumn(ColumnLastMessageBlock, typeof(int))});

            /* Nastav ukonavatel */
            this.statistic = Statistic;

            /* Binding do tabuľky */
            tblStatistics.AutoGenerateColumns = false;
            // AutoGenerateColumns is switched off before binding, so only the designer columns
            // appear and the hidden date column is not shown.
            tblStatistics.DataSource = dataTable;

            /* Typ správy */
            lbMessageType_value.Text = String.Format("({0}) - {1}", ((int)MessageType), SFunctions.GetMessageTypeStr(MessageType));
            /* Časť správy */
            if (ReceiptType.HasValue)
            {
                // A null description from GetReceiptType becomes an empty label rather than
                // leaving the placeholder text.
                lbMessagePart_value.Text = SFunctions.GetReceiptType(ReceiptType.Value) ?? "";
            }
            else
            {
                // Without a receipt type the whole message-part row is hidden instead of showing
                // an empty value.
                pnlMessagePart.Visible = false;
            }
            /* Priemer správ za deň */
            if (ReceiptType.HasValue)
            {
                // The average label uses the overload that matches whether a receipt type was
                // chosen.
                lbAvg_value.Text = Statistic.MonthlyAvg(MessageType, ReceiptType.Value).ToString();
            }
            else
            {
                lbAvg_value.Text = Statistic.MonthlyAvg(MessageType).ToString();
            }

            /* Vytvorme štatistiky */

            GenerateStatistics();
        }

        #endregion

        #region "Metody"

        /// <summary>
        /// Vytvorí štatistiku prehľadu v daný deň.
        /// </summary>
        private void GenerateStatistics()
        {
            // Days are grouped by comparing each key with the day of the group being summed. Keys
            // of one day land in one row only when they come one after another; a day that appears
            // again later gets a second row.
            StatisticalItem item;
            /* Ak sa vobec kluci zobrazit */
            if (statistic.MessagesTypes.TryGetValue(messgaType, out item))
            {
                /* pripravme si pomocné premenne */
                DateTime day = DateTime.Now;
                // Seeding day with the first key makes that key fall into the same-day branch and
                // start the count at 1. DateTime.Now is used only when there are no keys, and then
                // the loop does not run.
                if (item.Messages.Keys.Count > 0)
                {
                    day = item.Messages.Keys.ElementAt(0);
                }
                int messagesPerDay = 0;
                int blockPerDay = 0;
                DateTime firstMessageBlock = DateTime.MaxValue;
                DateTime lastMessageBlock = DateTime.MinValue;

                /* Prejdime všetky prvky */
                for (int i = 0; i < item.Messages.Keys.Count; i++)
                {
                    // Example: in-month keys at 10:00 and 12:00 on one day, then 08:00 the next
                    // day. The first two give a count of 2. The third key flushes a row for the
                    // first day with count 2 and starts a new count of 1.
                    DateTime time = item.Messages.Keys.ElementAt(i);
                    StatisticalMessageItem statItem;
                    // When statItem is null, the message still counts toward the day, but it adds
                    // no blocks and does not move the first or last key.
                    item.Messages.TryGetValue(time, out statItem);
                    /* Najprv najst požadovaný mesiac*/
                    if (time.Month == timeRange.Month &&
                        time.Year == timeRange.Year)
                    {
                        /* Prvok spadá tematicky pre potreby markovania */

                        /* skontrolujme, či nastala zmena dňa */
                        if (time.Date != day.Date)
                        {
                            /* Zmenil sa deň, a preto treba uložit zmenené údaje do statistiky  */
                            /* ak ma co zapisat, tak zapiseme */
                            if (messagesPerDay > 0)
                            {
                                DataRow newRow = dataTable.NewRow();
                                // The day is rebuilt without its time part and shown as
                                // day.month.year with dots.
                                newRow[ColumnMessageDate] = String.Format(@"{0:dd.MM.yyyy}", new DateTime(day.Year, day.Month, day.Day));
                                // Stored at midnight of the day; tblStatistics_CellContentClick
                                // reads this value to open the daily summary.
                                newRow[ColumnMessageDateData] = new DateTime(day.Year, day.Month, day.Day);
                                newRow[ColumnMessageCount] = messagesPerDay;
                                newRow[ColumnBlockCount] = blockPerDay;
                                StatisticalMessageItem firstMsg;
                                // If no key set the first/last markers, they still hold
                                // MaxValue/MinValue. The lookup then fails and the cell stays
                                // DBNull.
                                if (item.Messages.TryGetValue(firstMessageBlock, out firstMsg)) newRow[ColumnFirstMessageBlock] = firstMsg.BlockIndex;

                                StatisticalMessageItem lastMst;
                                if (item.Messages.TryGetValue(lastMessageBlock, out lastMst)) newRow[ColumnLastMessageBlock] = lastMst.BlockIndex;
                                dataTable.Rows.Add(newRow);
                            }
                            /* a nakonrci rezetujme dáta */
                            day = time;
                            // Set to 1, not 0, because the current key is the first message of the
                            // new day.
                            messagesPerDay = 1;
                            blockPerDay = 0;
                            firstMessageBlock = DateTime.MaxValue;
                            lastMessageBlock = DateTime.MinValue;
                            if (statItem != null)
                            {
                                blockPerDay = statItem.BlockCount;
                                firstMessageBlock = time;
                                lastMessageBlock = time;
                            }
                        }
                        else
                        {
                            /* Ak sa dátum nemení, tak zvyšme postupne jej */
                            messagesPerDay++;
                            if (statItem != null)
                            {
                                blockPerDay += statItem.BlockCount;

                                if (time < firstMessageBlock) firstMessageBlock = time;
                                if (time > lastMessageBlock) lastMessageBlock = time;
                            }
                        }
                    }
                    else
                    {
                        /* Pokiaľ neni časový obor, tak zapiseme to, čo máme a vypustíme */
                        /* Ak bol zmeneny, tak stáve len ak je nutné zapísat medzisúčet */
                        if (messagesPerDay > 0)
                        {
                            // A key outside the month closes any day still being summed, so
                            // out-of-month keys between days split the groups.
                            DataRow newRow = dataTable.NewRow();
                            newRow[ColumnMessageDate] = String.Format(@"{0:dd.MM.yyyy}", new DateTime(day.Year, day.Month, day.Day));
                            newRow[ColumnMessageDateData] = new DateTime(day.Year, day.Month, day.Day);
                            newRow[ColumnMessageCount] = messagesPerDay;
                            newRow[ColumnBlockCount] = blockPerDay;
                            StatisticalMessageItem firstMsg;
                            if (item.Messages.TryGetValue(firstMessageBlock, out firstMsg)) newRow[ColumnFirstMessageBlock] = firstMsg.BlockIndex;

                            StatisticalMessageItem lastMst;
                            if (item.Messages.TryGetValue(lastMessageBlock, out lastMst)) newRow[ColumnLastMessageBlock] = lastMst.BlockIndex;
                            dataTable.Rows.Add(newRow);

                        }
                        // Zeroing the count means the next in-month key starts a fresh day without
                        // emitting a row, and no leftover row is written after the loop.
                        messagesPerDay = 0;

                        blockPerDay = 0;
                        firstMessageBlock = DateTime.MaxValue;
                        lastMessageBlock = DateTime.MinValue;


                    }
                }
                /* Uffh, povinne to, čo ostalo, ak ostalo */
                if (messagesPerDay > 0)
                {
                    // Reached only when the last key is inside the month; otherwise the
                    // out-of-month branch has zeroed the count. The last key therefore belongs to
                    // the day still being summed.
                    DateTime locDay = item.Messages.Keys.ElementAt(item.Messages.Keys.Count - 1);
                    DataRow newRow = dataTable.NewRow();
                    newRow[ColumnMessageDate] = String.Format(@"{0:dd.MM.yyyy}", new DateTime(locDay.Year, locDay.Month, locDay.Day));
                    newRow[ColumnMessageDateData] = new DateTime(locDay.Year, locDay.Month, locDay.Day);
                    newRow[ColumnMessageCount] = messagesPerDay;
                    newRow[ColumnBlockCount] = blockPerDay;
                    StatisticalMessageItem firstMsg;
                    if (item.Messages.TryGetValue(firstMessageBlock, out firstMsg)) newRow[ColumnFirstMessageBlock] = firstMsg.BlockIndex;

                    StatisticalMessageItem lastMst;
                    if (item.Messages.TryGetValue(lastMessageBlock, out lastMst)) newRow[ColumnLastMessageBlock] = lastMst.BlockIndex;
                    dataTable.Rows.Add(newRow);
                }

            }
            // Marks all added rows as unchanged, so the table holds no pending additions.
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// <see cref="IDisplayable.DisplayMessage"/>
        /// </summary>
        /// <param name="blockId">
        /// <see cref="IDisplayable.DisplayMessage"/>
        /// </param>
        public void DisplayMessage(long blockId)
        {
            /* Deleguj to na rodiča */
            if (Owner is IDisplayable)
            {
                (Owner as IDisplayable).DisplayMessage(blockId);
                // The window closes only after an IDisplayable owner takes the block. With no such
                // owner, the click does nothing and the window stays open.
                this.Close();
            }
        }

        #endregion

        #region "Udalosti"

        /// <summary>
        /// Udalost pre klaves
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled here rather than in a key event, so Escape closes the form even while the
            // grid has focus; returning true stops further processing.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// Udalosť na zobrazenie tém správ. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tblStatistics_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            /* Najprv skontrolujme počet stĺpcov */
            if (e.ColumnIndex >= 0 && e.ColumnIndex < tblStatistics.ColumnCount && e.RowIndex >= 0 && e.RowIndex < tblStatistics.RowCount)
            {
                // Only the count and first/last block columns are link columns, so clicks on the
                // other cells are ignored.
                if (tblStatistics[e.ColumnIndex, e.RowIndex] is DataGridViewLinkCell)
                {
                    DataGridViewLinkCell cell = tblStatistics[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
                    /* Skontrolujme stĺpce, ci sú validné */
                    if (tblStatistics.Columns[cell.ColumnIndex].Name == ColumnMessageCount)
                    {
                        // The DataSource is checked as a DataTable before the row's DataRowView is
                        // cast.
                        DataTable dt = tblStatistics.DataSource as DataTable;
                        if (dt != null)
                        {
                            /* prečítajme dátum, akého sa to týka */
                            DateTime date = ((DataRowView)tblStatistics.Rows[e.RowIndex].DataBoundItem).Row.Field<DateTime>(ColumnMessageDateData);
                            // The date comes from the hidden DateTime column of the clicked row.
                            // The daily form is modal with this form as owner and is disposed when
                            // it closes.
                            using (FormDailySummary frm1 = new FormDailySummary(statistic, this.messgaType, date))
                            {
                                frm1.ShowDialog(this);
                            }
                        }
                    }
                    else if (tblStatistics.Columns[cell.ColumnIndex].Name.In(new []{ColumnFirstMessageBlock, ColumnLastMessageBlock}))
                    {
                        /* Prečitanie worda, ak to ide, zobrazenie */
                        long blockId;
                        // An empty block cell holds DBNull, whose ToString is an empty string.
                        // TryParse then fails and nothing is displayed.
                        if (long.TryParse(cell.Value.ToString(), out blockId)) DisplayMessage(blockId);
                    }
                }
            }
                                
        }

        #endregion

    }
}
