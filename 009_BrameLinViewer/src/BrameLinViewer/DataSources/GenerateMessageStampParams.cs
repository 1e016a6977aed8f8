/*
 * Holds parameters for reading messages from the device. GenerageFinancialStatementParams fixes
 * its values at construction, and its second constructor copies another instance while attaching a
 * cancellation token. GenerateMessageStampParams is a set of settings that can be changed and that
 * DataTableMessageStamps.LoadData reads.
 */
using System;
using BramelinDrv.CHDU;

namespace BrameLinViewer.DataSources
{
    class GenerageFinancialStatementParams
    {
        public GenerageFinancialStatementParams(long fromBlock, DateTime fromDate, DateTime toDate, EMessageType messageType, FormMain mainForm)
        {
            FromBlock = fromBlock;
            FromDate = fromDate;
            ToDate = toDate;
            MessageType = messageType;
            MainForm = mainForm;
            CancelationToken = CancelationToken;
        }

        public GenerageFinancialStatementParams(GenerageFinancialStatementParams prms, CancelationTokenChdu cancelationToken)
        {
            FromBlock = prms.FromBlock;
            FromDate = prms.FromDate;
            ToDate = prms.ToDate;
            MessageType = prms.MessageType;
            MainForm = prms.MainForm;
            CancelationToken = cancelationToken;
        }

        public CancelationTokenChdu CancelationToken { get; private set; }

        public long FromBlock { get; private set; }

        public DateTime FromDate { get; private set; }

        public DateTime ToDate { get; private set; }

        public FormMain MainForm { get; private set; }

        public EMessageType MessageType { get; private set; }
    }

    class GenerateMessageStampParams
    {
        /// <summary>
        /// When false, LoadData leaves a cell empty instead of showing a placeholder value such as
        /// -1, 0 or DateTime.MinValue.
        /// </summary>
        public bool ShowDefaultValues { get; set; }

        /// <summary>
        /// Turns on the walk over the blocks between stamps that sets each row's error block.
        /// </summary>
        public bool CheckMessageState { get; set; }

        public ExtensionChduFilterMessages Filter { get; set; }

        /// <summary>
        /// Callback na vratenie statusu posledneho uspesneho prebehu.
        /// </summary>
        public Action<object> Callback;

        /// <summary>
        /// LoadData checks this once for each block it visits; a cancel ends LoadData with an
        /// exception.
        /// </summary>
        public CancelationTokenChdu CancelationToken{ get; set; }
    }
}
