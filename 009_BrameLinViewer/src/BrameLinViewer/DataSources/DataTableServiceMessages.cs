/*
 * Collects service messages from the stored blocks into a six-column table. LoadData walks block
 * indexes downward from the start index found for the date range to FromBlock and reads each stamp
 * block of type SERVISNA_SPRAVA. It hands each one to AddRow, which takes the block, count and
 * date from the message and the type, code and note from its request data. Rows are appended
 * without clearing the table, and RefreshSourceData is raised once the walk ends.
 */
using System;
using System.Data;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;
using BramelinDrv.CHDU.Messages;

namespace BrameLinViewer.DataSources
{
    internal class DataTableServiceMessages : DataTable
    {
        internal const string ColumnBlockID = "colBlockID";

        internal const string ColumnMessageType = "colMessageType";

        internal const string ColumnBlockCount = "colBlockCount";

        internal const string ColumnDate = "colDate";

        internal const string ColumnServiceCode = "colServiceCode";

        internal const string ColumnNote = "colNote";

        public event Action RefreshSourceData;

        internal DataTableServiceMessages()
        {
            Columns.Add(ColumnBlockID, typeof(long));
            Columns.Add(ColumnMessageType, typeof(string));
            Columns.Add(ColumnBlockCount, typeof(int));
            Columns.Add(ColumnDate, typeof(DateTime));
            Columns.Add(ColumnServiceCode, typeof(int));
            Columns.Add(ColumnNote, typeof(string));
        }

        /// <summary>
        /// A null message adds nothing. The type cell is set from the stamp first and then replaced
        /// when the request data converts to a service message, so the request data wins when both
        /// are present.
        /// </summary>
        private void AddRow(ChduMessage message)
        {
            if (message != null)
            {
                var row = NewRow();
                row[ColumnBlockID] = message.StartBlockID;
                row[ColumnBlockCount] = message.BlockCount;

                if (message.Stamp != null)
                {
                    row[ColumnDate] = message.Stamp.Date;

                    // A ServiceMessageType of -1 is not converted, and the cell stays empty unless
                    // the request data supplies a type.
                    if (message.Stamp.ServiceMessageType != -1)
                    {
                        row[ColumnMessageType] = SFunctions.GetServiceMessagStr((EServiceMessage)message.Stamp.ServiceMessageType);
                    }
                }

                // The request data is tried as ServiceMessage first, and as
                // SendReceiptServiceMessage only when that gives null. If both give null, the code
                // and note cells stay DBNull.
                var smp = BConvert.GetObject<ServiceMessage>(message.RequestData);
                if (smp == null)
                {
                    smp = BConvert.GetObject<SendReceiptServiceMessage>(message.RequestData);
                }

                if (smp != null)
                {
                    row[ColumnMessageType] = SFunctions.GetServiceMessagStr(smp.GetSMType());
                    row[ColumnServiceCode] = smp.UserCode;
                    row[ColumnNote] = smp.Message;
                }

                this.Rows.Add(row);
            }
        }

        /// <summary>
        /// There is no fallback start search here and no cancellation check. A start index of -1
        /// skips the loop, and the event is still raised.
        /// </summary>
        public void LoadData(DriverProxy driver, GenerateServiceMessageParams prms, Action<object> callback)
        {
            var idxOne = driver.FindStartingIndex(prms.FromDate, prms.ToDate);
            var fromBlock = prms.FromBlock;
            if (fromBlock < 0)
            {
                fromBlock = 0;
            }

            while (idxOne >= fromBlock)
            {
                try
                {
                    var tmp = driver.ReadBlockIndex(idxOne);

                    if (tmp.IsStampMessage)
                    {
                        //stamp_message
                        if (tmp.MessageType == EMessageType.SERVISNA_SPRAVA)
                        {
                            var message = driver.ReadMessage(idxOne);

                            // Messages without a stamp are skipped without a callback, because the
                            // date check needs the stamp.
                            if (message != null && message.Stamp != null)
                            {
                                if (callback != null)
                                    callback($"Dátum správy: {message.Stamp.Date}. {Environment.NewLine}Blok: {idxOne} {Environment.NewLine}");
                                // Blocks are in time order, so an older message ends the walk;
                                // RefreshSourceData is still raised once the walk ends.
                                if (message.Stamp.Date < prms.FromDate)
                                {
                                    break;
                                }

                                this.AddRow(message);
                            }
                        }
                    }
                    else
                    {
                        if (callback != null)
                            callback($"Poškodená správa na bloku: {idxOne}");
                    }

                    // Steps back by BlockNumber when it is positive, otherwise by one, so idxOne
                    // always decreases.
                    if (tmp.BlockNumber > 0)
                    {
                        idxOne -= tmp.BlockNumber;
                    }
                    else
                    {
                        idxOne--;
                    }
                }
                catch (Exception)
                {
                    // A read failure reports the block and moves back one index.
                    if (callback != null)
                        callback($"Poškodená správa na bloku: {idxOne}");
                    idxOne--;
                }
            }

            if (this.RefreshSourceData != null)
            {
                this.RefreshSourceData();
            }
        }
    }
}
