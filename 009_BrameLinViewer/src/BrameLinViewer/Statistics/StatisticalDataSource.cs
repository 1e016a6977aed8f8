/*
 * Turns a Statistic into a two-level table for a grid. RefreshData clears the table and writes one
 * level-0 row per message type. When a type has a meaningful receipt-type breakdown, level-1 rows
 * for each receipt type follow it, and images in ColumnLevelImage draw the tree lines. BindSource
 * only stores the statistic, so rows appear after RefreshData, called directly or through
 * BindSource with refresh true. LoadData builds a new statistic from the application's driver and
 * wraps it for the caller.
 */
using System;
using System.Data;
using BrameLinViewer.Task;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Statistics
{
    internal class StatisticalDataSource : DataTable
    {
        /// <summary>
        /// Raised at the end of every RefreshData, after AcceptChanges.
        /// </summary>
        public event Action RefreshSourceData;

        Statistic statistics;

        /// <summary>
        /// These column names are used both to create the columns and to address cells, and readers
        /// such as GetLevel look cells up by the same strings.
        /// </summary>
        public static string ColumnLevel = "colLevel";
        public static string ColumnLevelImage = "colLevelImage";
        public static string ColumnMessageType = "colMessageType";
        public static string ColumnMessageTypeData = "colMessageTypeData";
        public static string ColumnReceiptTypeData = "colReceiptTypeData";
        public static string ColumnMessageCount = "colMessageCount";
        public static string ColumnBlockCount = "colBlockCount";
        public static string ColumnFirstMessageBlock = "colFirstMessageBlock";
        public static string ColumnLastMessageBlock = "colLastMessageBlock";
        public static string ColumnFirstMessageDate = "colFirstMessageDate";
        public static string ColumnLastMessageDate = "colLastMessageDate";
        public static string ColumnDamagedMessageCount = "colDamagedMessageCount";
        public static string ColumnAvgDay = "colAvgDay";
        public static string ColumnAvgWeek = "colAvgWeek";
        public static string ColumnAvgMonth = "colAvgMonth";

        public StatisticalDataSource(Statistic statistics = null)
        {
            // Columns are created before binding. The passed statistic, which may be null, is
            // stored without filling any rows.
            CreateColumns();
            BindSource(statistics, false);
        }

        private void CreateColumns()
        {
            Columns.Add(new DataColumn(ColumnLevel, typeof(Int32)));
            Columns.Add(new DataColumn(ColumnLevelImage, typeof(System.Drawing.Image)));
            Columns.Add(new DataColumn(ColumnMessageType, typeof(String)));
            Columns.Add(new DataColumn(ColumnMessageTypeData, typeof(EMessageType)));
            Columns.Add(new DataColumn(ColumnReceiptTypeData, typeof(EReceiptType)));
            Columns.Add(new DataColumn(ColumnMessageCount, typeof(Int32)));
            Columns.Add(new DataColumn(ColumnDamagedMessageCount, typeof(Int32)));
            Columns.Add(new DataColumn(ColumnBlockCount, typeof(Int32)));
            Columns.Add(new DataColumn(ColumnFirstMessageBlock, typeof(Int64)));
            Columns.Add(new DataColumn(ColumnFirstMessageDate, typeof(DateTime)));
            Columns.Add(new DataColumn(ColumnLastMessageBlock, typeof(Int64)));
            Columns.Add(new DataColumn(ColumnLastMessageDate, typeof(DateTime)));
            Columns.Add(new DataColumn(ColumnAvgDay, typeof(Double)));
            Columns.Add(new DataColumn(ColumnAvgWeek, typeof(Double)));
            Columns.Add(new DataColumn(ColumnAvgMonth, typeof(Double)));
        }

        /// <summary>
        /// With refresh false, only the reference changes, and the existing rows stay until the
        /// next RefreshData.
        /// </summary>
        public void BindSource(Statistic statistics, Boolean refresh = false)
        {
            this.statistics = statistics;
            if (refresh)
                RefreshData(true);
        }

        /// <summary>
        /// A statistic must be bound first, because a null reference throws on the first access.
        /// With onlyExists true, message types whose item is empty are left out; with false, every
        /// pre-created type gets a row.
        /// </summary>
        public void RefreshData(Boolean onlyExists)
        {
            this.Clear();
            foreach (EMessageType messageType in statistics.MessagesTypes.Keys)
            {
                if (statistics.MessagesTypes[messageType].IsEmpty && onlyExists)
                    continue;

                DataRow row = this.NewRow();
                row[ColumnLevel] = 0;
                row[ColumnLevelImage] = Resource.empty;
                // Example: a type with integer value 5 shows as "(5) - " followed by its text from
                // SFunctions.
                row[ColumnMessageType] = String.Format("({0}) - {1}", (Int32)messageType, SFunctions.GetMessageTypeStr(messageType));
                row[ColumnMessageTypeData] = messageType;
                row[ColumnReceiptTypeData] = DBNull.Value;
                row[ColumnMessageCount] = statistics.MessagesTypes[messageType].MessageCount;
                row[ColumnDamagedMessageCount] = statistics.MessagesTypes[messageType].DamagedCount;
                row[ColumnBlockCount] = statistics.MessagesTypes[messageType].BlockCount;
                row[ColumnFirstMessageBlock] = statistics.MessagesTypes[messageType].FirstMessageBlock;
                row[ColumnLastMessageBlock] = statistics.MessagesTypes[messageType].LastMessageBlock;
                
                // DateTime.MinValue marks an item that never got a message, so it is shown as an
                // empty cell.
                if (statistics.MessagesTypes[messageType].FirstMessageDate == DateTime.MinValue)
                    row[ColumnFirstMessageDate] = DBNull.Value;
                else
                    row[ColumnFirstMessageDate] = statistics.MessagesTypes[messageType].FirstMessageDate;

                row[ColumnLastMessageDate] = statistics.MessagesTypes[messageType].LastMessageDate;

                Double avg = statistics.DailyAvg(messageType);
                // A zero average is stored as DBNull so the grid shows a blank cell rather than 0.
                // The weekly and monthly columns do the same.
                if (avg == 0)
                    row[ColumnAvgDay] = DBNull.Value;
                else
                    row[ColumnAvgDay] = avg;

                // The weekly figure divides the whole message count by the week count SFunctions
                // gives for the From to To range. It does not count only the weeks that have
                // messages.
                avg = (Double)statistics.MessagesTypes[messageType].Messages.Count / (Double)SFunctions.GetWeeks(statistics.From, statistics.To);
                if (avg == 0)
                    row[ColumnAvgWeek] = DBNull.Value;
                else
                    row[ColumnAvgWeek] = avg;

                avg = statistics.MonthlyAvg(messageType);
                if (avg == 0)
                    row[ColumnAvgMonth] = DBNull.Value;
                else
                    row[ColumnAvgMonth] = avg;

                // The row is added before its children so it precedes them. Its image is changed
                // afterwards, and that still updates the row already in the table.
                this.Rows.Add(row);

                // A breakdown is shown only when IsEmptyReceiptType is false, that is, when the
                // receipt types differ from the single default expected for this message type.
                if (!statistics.MessagesTypes[messageType].IsEmptyReceiptType)
                {
                    // The parent gets the expand image, and each child starts with a connector
                    // line.
                    row[ColumnLevelImage] = Resource.x_minus;
                    foreach (BramelinDrv.CHDU.EReceiptType index in statistics.MessagesTypes[messageType].ReceiptTypeStats.Keys)
                    {
                        row = this.NewRow();
                        row[ColumnLevel] = 1;
                        row[ColumnLevelImage] = Resource.connector_line;
                        row[ColumnMessageType] = SFunctions.GetReceiptType(index) ?? "";
                        row[ColumnMessageTypeData] = messageType;
                        row[ColumnReceiptTypeData] = index;
                        row[ColumnMessageCount] = statistics.MessagesTypes[messageType].ReceiptTypeStats[index].MessageCount;
                        row[ColumnDamagedMessageCount] = 0;
                        row[ColumnBlockCount] = statistics.MessagesTypes[messageType].ReceiptTypeStats[index].BlockCount;
                        // A value of -1 means the sub-item never got a message, so it becomes an
                        // empty cell; the same applies to the last block.
                        if (statistics.MessagesTypes[messageType].ReceiptTypeStats[index].FirstMessageBlock == -1)
                            row[ColumnFirstMessageBlock] = DBNull.Value;
                        else
                            row[ColumnFirstMessageBlock] = statistics.MessagesTypes[messageType].ReceiptTypeStats[index].FirstMessageBlock;
                        if (statistics.MessagesTypes[messageType].ReceiptTypeStats[index].LastMessageBlock == -1)
                            row[ColumnLastMessageBlock] = DBNull.Value;
                        else
                            row[ColumnLastMessageBlock] = statistics.MessagesTypes[messageType].ReceiptTypeStats[index].LastMessageBlock;

                        if (statistics.MessagesTypes[messageType].ReceiptTypeStats[index].FirstMessageDate == DateTime.MinValue)
                            row[ColumnFirstMessageDate] = DBNull.Value;
                        else
                            row[ColumnFirstMessageDate] = statistics.MessagesTypes[messageType].ReceiptTypeStats[index].FirstMessageDate;

                        if (statistics.MessagesTypes[messageType].ReceiptTypeStats[index].LastMessageDate == DateTime.MinValue)
                            row[ColumnLastMessageDate] = DBNull.Value;
                        else
                            row[ColumnLastMessageDate] = statistics.MessagesTypes[messageType].ReceiptTypeStats[index].LastMessageDate;

                        row[ColumnAvgDay] = statistics.DailyAvg(messageType, index);
                        // Child rows have no weekly average and show 0 there.
                        row[ColumnAvgWeek] = 0;
                        row[ColumnAvgMonth] = statistics.MonthlyAvg(messageType, index);

                        this.Rows.Add(row);
                    }
                    // row now refers to the last child added, so only that child gets the closing
                    // knee image.
                    row[ColumnLevelImage] = Resource.knee_line;
                }
            }
            // AcceptChanges marks all new rows as unchanged before listeners are told about the
            // refresh.
            AcceptChanges();
            if (RefreshSourceData != null)
                RefreshSourceData();
        }

        /// <summary>
        /// The driver and Callback parameters are not used directly; the statistics come from
        /// BrameLinViewerApp.ChduDriver. The wrapper always reports Success.
        /// </summary>
        public StatisticsStateWraper LoadData(Core.DriverProxy driver,StatisticsParams prms, Action<object> Callback)
        {
            // The callback and the cancellation token travel inside the state object handed to
            // CreateStatistics. The result is wrapped with code 0 and an empty message.
            return new StatisticsStateWraper(
                        BrameLinViewer.Extensions.ChduDriverStatistics.CreateStatistics(BrameLinViewerApp.ChduDriver, prms.FromBlock, prms.FromDate, prms.ToDate, new ChangeStatisticsChduState(Callback, prms.CancelationToken)),
                        EChduAsyncStateError.Success,
                        0,
                        String.Empty);
        }



        public int GetLevel(System.Data.DataRow row)
        {
            // Reads the level written by RefreshData: 0 for a message-type row and 1 for a
            // receipt-type row. The cast throws if the cell holds DBNull.
            return (int)row[ColumnLevel];
        }
    }
}
