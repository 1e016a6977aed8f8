using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;


namespace BrameLinViewer.DataSources
{
    /// <summary>
    /// Trieda uchováva informácie o pokaldničných dokladoch na CHDU
    /// </summary>
    internal class DataTableAnalysis : System.Data.DataTable
    {
        /// <summary>
        /// Názov stĺpca pre identifikáciu pokladničného dokladu
        /// </summary>
        public static string ColumnDocumentId = "colDocumentId";
        /// <summary>
        /// Názov stĺpca pre identifikáciu pokladničného dokladu
        /// </summary>
        public static string ColumnDocumentMonth = "colDocumentMonth";
        /// <summary>
        /// Názov stĺpca pre identifikáciu pokladničného dokladu
        /// </summary>
        public static string ColumnReceiptType = "colReceiptType";
        /// <summary>
        /// Názov stĺpca pre identifikáciu pokladničného dokladu
        /// </summary>
        public static string ColumnExternalDocumentId = "colExternalDocumentId";
        /// <summary>
        /// Názov stĺpca pre identifikáciu pokladničného dokladu
        /// </summary>
        public static string ColumnDocumentIdentifier = "colDocumentIdentifier";
        /// <summary>
        /// Názov stĺpca pre identifikáciu dátumu pokladničného dokladu
        /// </summary>
        public static string ColumnDocumentDate = "colDocumentDate";
        /// <summary>
        /// Názov stĺpca pre identifikáciu ceny pokladničného dokladu
        /// </summary>
        public static string ColumnDocumentPrice = "colDocumentPrice";
        /// <summary>
        /// Názov stĺpca pre identifikáciu úspešného spracovania pokladničného dokladu na CHDU
        /// </summary>
        public static string ColumnDocumentSuccessful = "colDocumentSuccessful";
        /// <summary>
        /// Názov stĺpca pre identifikáciu neúspešného spracovania pokladničného dokladu na CHDU
        /// </summary>
        public static string ColumnDocumentFailed = "colDocumentFailed";
        /// <summary>
        /// Názov stĺpca pre identifikáciu daku prvého pokladničného dokladu
        /// </summary>
        public static string ColumnFirstDocumentBlock = "colFirstDocumentBlock";
        /// <summary>
        /// Názov stĺpca pre identifikáciu daku posledného pokladničného dokladu
        /// </summary>
        public static string ColumnLastDocumentBlock = "colLastDocumentBlock";
        /// <summary>
        /// Názov stĺpca pre identifikáciu prvého pokladničného dokladu
        /// </summary>
        public static string ColumnFirstDocumentDate = "colFirstDocumentDate";
        /// <summary>
        /// Názov stĺpca pre identifikáciu posledného pokladničného dokladu
        /// </summary>
        public static string ColumnLastDocumentDate = "colLastDocumentDate";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnParagonNumner = "colParagonNumner";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnItemsCount = "colItemsCount";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnBase0 = "colBase0";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnBase10 = "colBase10";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnBase20 = "colBase20";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnDPH10 = "colDPH10";
        /// <summary>
        /// Názov stĺpca pre identifikáciu PSP pokladničného dokladu
        /// </summary>
        public static string ColumnDPH20 = "colDPH20";

        /// <summary>
        /// Inštancia triedy <c>Analytics</c>
        /// </summary>
        private Analytics analysis;

        /// <summary>
        /// Udalosť vyvolaná po obnovení údajov v dátovej tabuľke
        /// </summary>
        public event Action RefreshSourceData;

        /// <summary>
        /// Vytvorí novú inštanciu triedy <c>DataTableAnalysis</c>
        /// </summary>
        /// <param name="analysis">Premenná typu <c>Analytics</c> v ktorej sa uchovávaju informácie o pokladničných dokladoch, alebo null</param>
        public DataTableAnalysis(Analytics analysis = null)
        {
            // Columns must exist before any binding, because RefreshData writes rows by column
            // name.
            CreateColumns();

            // Binding without refresh leaves the table empty until RefreshData is called.
            BindSource(analysis, false);
        }


        /// <summary>
        /// Vytvorí stĺpce dátovej tabuľky
        /// </summary>
        private void CreateColumns()
        {
            Columns.Add(new System.Data.DataColumn(ColumnDocumentId, typeof(int)));
            Columns.Add(new System.Data.DataColumn(ColumnDocumentMonth, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnReceiptType, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnExternalDocumentId, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnDocumentIdentifier, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnDocumentDate, typeof(System.DateTime)));
            Columns.Add(new System.Data.DataColumn(ColumnDocumentPrice, typeof(double)));
            Columns.Add(new System.Data.DataColumn(ColumnDocumentSuccessful, typeof(int)));
            Columns.Add(new System.Data.DataColumn(ColumnDocumentFailed, typeof(int)));
            Columns.Add(new System.Data.DataColumn(ColumnFirstDocumentBlock, typeof(long)));
            Columns.Add(new System.Data.DataColumn(ColumnFirstDocumentDate, typeof(System.DateTime)));
            Columns.Add(new System.Data.DataColumn(ColumnLastDocumentBlock, typeof(long)));
            Columns.Add(new System.Data.DataColumn(ColumnLastDocumentDate, typeof(System.DateTime)));
            Columns.Add(new System.Data.DataColumn(ColumnParagonNumner, typeof(string)));
            Columns.Add(new System.Data.DataColumn(ColumnItemsCount, typeof(double)));
            Columns.Add(new System.Data.DataColumn(ColumnBase0, typeof(double)));
            Columns.Add(new System.Data.DataColumn(ColumnBase10, typeof(double)));
            Columns.Add(new System.Data.DataColumn(ColumnBase20, typeof(double)));
            Columns.Add(new System.Data.DataColumn(ColumnDPH10, typeof(double)));
            Columns.Add(new System.Data.DataColumn(ColumnDPH20, typeof(double)));
        }


        /// <summary>
        /// Naviaže dátový zdroj  na triedu <c>Analytics</c>
        /// </summary>
        /// <param name="analysis">Premenná typu <c>Analytics</c> v ktorej sa uchovávaju informácie o pokladničných dokladoch, alebo null</param>
        /// <param name="refresh">Ak je true potom okamžite prebehne načitanie údajov, v opačnom prípade sa čaká na implicitné volanie metódy <see cref="M:RefreshData"/></param>
        public void BindSource(Analytics analysis, bool refresh = false)
        {
            this.analysis = analysis;

            if (refresh)
                RefreshData(true);
        }
        /// <summary>
        /// Obnoví zobrazené informácie z dátového zdroja do dátovej tabuľky
        /// </summary>
        /// <param name="onlyExists">true načitá iba informácie o pokladničných dokladoch nachádzajúcich sa v CHDU, false načitá všetky pokladničné doklady</param>
        public void RefreshData(bool onlyExists)
        {
            // The table is cleared first, so a refresh replaces earlier rows instead of appending
            // to them.
            this.Clear();

            // The bound source must be set before this runs; the constructor allows null and no
            // check is made here.
            foreach (AnalysisDocumentHolder adh in analysis)
            {
                AnalysisDocument od = adh.OldestDocument;
                AnalysisDocument nd = adh.NewestDocument;
                System.Data.DataRow dr = NewRow();

                dr[ColumnDocumentId] = adh.DocumentId;
                System.DateTime dm = DateTime.MinValue;
                // DocumentMonth is read as a yyyyMM number, so 202403 becomes "03/2024"; a value
                // that does not parse leaves dm at MinValue and the cell becomes DBNull.
                DateTime.TryParseExact(adh.DocumentMonth.ToString(), "yyyyMM", new CultureInfo("sk-SK"), DateTimeStyles.None, out dm);
                if (dm != System.DateTime.MinValue)
                    dr[ColumnDocumentMonth] = dm.ToString(@"MM/yyyy", CultureInfo.InvariantCulture);
                else
                    dr[ColumnDocumentMonth] = System.DBNull.Value;

                dr[ColumnReceiptType] = SFunctions.GetReceiptType(adh.ReceiptType);
                
                dr[ColumnExternalDocumentId] = adh.ExternalDocumentId;
                dr[ColumnDocumentIdentifier] = adh.DocumentIdentifier;
                // Date and price come from the oldest block of the receipt, so repeated sends of
                // the same receipt show the values of the first one.
                dr[ColumnDocumentDate] = od != null ? (object)od.CreateDate : System.DBNull.Value;

                dr[ColumnDocumentPrice] = od != null ? (object)od.Price : System.DBNull.Value;
                
                // A zero count is shown as an empty cell rather than 0.
                dr[ColumnDocumentSuccessful] = adh.CountSuccessMessage != 0 ? (object)adh.CountSuccessMessage : System.DBNull.Value;
                dr[ColumnDocumentFailed] = adh.CountFailMessage != 0 ? (object)adh.CountFailMessage : System.DBNull.Value;

                dr[ColumnFirstDocumentBlock] = od != null ? (object)od.Idx : System.DBNull.Value;
                dr[ColumnLastDocumentBlock] = od != null ? (object)nd.Idx : System.DBNull.Value;
                dr[ColumnFirstDocumentDate] = nd != null ? (object)od.Date : System.DBNull.Value;
                dr[ColumnLastDocumentDate] = nd != null ? (object)nd.Date : System.DBNull.Value;

                // These amounts are always written, so receipts read without a data message show 0
                // rather than an empty cell.
                dr[ColumnItemsCount] = adh.ItemsCount;
                dr[ColumnBase0] = adh.Base0;
                dr[ColumnBase10] = adh.Base10;
                dr[ColumnBase20] = adh.Base20;
                dr[ColumnDPH10] = adh.DPH10;
                dr[ColumnDPH20] = adh.DPH20;
                dr[ColumnParagonNumner] = adh.ParagonNumner;

                this.Rows.Add(dr);
            }

            // Accepting changes marks the rows as unchanged, so the grid does not treat freshly
            // loaded rows as edits.
            AcceptChanges();

            if (RefreshSourceData != null)
                RefreshSourceData();
        }

        /// <summary>
        /// Načíta informácie o pokladničných dokladoch majúcich typ správy platnosti pokladničného dokladu z blokov CHDU
        /// </summary>
        /// <param name="driver">Inštancia triedy <see cref="T:DriverProxy"/></param>
        /// <param name="prms">Parametre potrebné pre analýzu CHDU</param>
        /// <param name="callback">Inštancia delegáta <see cref="T:System.Action"/> pre zobrazenie priebehu spracovania CHDU</param>
        /// <returns>Premenná typu <c>AnalysisStateWraper</c> v ktorej sa uchováva stav spracovania CHDU</returns>
        public AnalysisStateWraper LoadData(DriverProxy driver, AnalysisParams prms, Action<object> callback)
        {
            Analytics Analysis;
            // The Stamp analysis reads only stamp parts of blocks; any other type also reads the
            // data message for item counts and tax bases.
            if (prms.AnalysisType == EAnalysisType.Stamp)
                Analysis = GetStampAnalysis(driver, prms, callback);
            else
                Analysis = GetMessageAnalysis(driver, prms, callback);

            // The returned state always reports success with code 0; errors on single blocks are
            // reported only through the callback.
            return new AnalysisStateWraper(Analysis, EChduAsyncStateError.Success, 0, string.Empty);
        }

        /// <summary>
        /// Kotroluje či <paramref name="type"/> je platný typ správy pokladničného dokaldu
        /// </summary>
        /// <param name="type">Typ správy</param>
        /// <returns>true typ správy predstavuje platný typ pokladničného dokladu, v opačnom prípade false</returns>
        private bool IsAnalyticMessage(EMessageType type)
        {
            // This is the union of the success and failure types in AnalysisDocumentHolder; a type
            // outside it is skipped and never reaches the counters.
            if (type.In(EMessageType.LoginDocumentSuccess, EMessageType.LoginDocumentFail, EMessageType.ReLoginDocumentSuccess, EMessageType.ReLoginDocumentFail, EMessageType.LoginDocumentFailFS, EMessageType.ReLoginDocumentFailFS))
                return true;

            return false;
        }

        /// <summary>
        /// Načíta informácie o pokladničných dokladoch z Stamp častí blokov CHDU majúcich typ správy platnosti pokladničného dokladu
        /// </summary>
        /// <param name="driver">Inštancia triedy <see cref="T:DriverProxy"/></param>
        /// <param name="prms">Parametre potrebné pre analýzu CHDU</param>
        /// <param name="callback">Inštancia delegáta <see cref="T:System.Action"/> pre zobrazenie priebehu spracovania CHDU</param>
        /// <returns>Premenná typu <c>Analytics</c> v ktorej sa uchovávaju informácie o pokladničných dokladoch</returns>
        private Analytics GetStampAnalysis(DriverProxy driver, AnalysisParams prms, Action<object> callback)
        {
            Analytics analysis = new Analytics();

            // Stored information is loaded before the search so that FindStartingIndex works with
            // the current journal state.
            driver.GetChduStoredInfo();
            long position = driver.FindStartingIndex(prms.FromDate, prms.ToDate);

            // A negative starting block is treated as block 0, which is the lowest position the
            // backward scan reaches.
            long fromPosition = prms.FromBlock >= 0 ? prms.FromBlock : 0;

            // The journal is scanned backwards from the newest block in the range down to
            // fromPosition.
            for (; position >= fromPosition; )
            {
                if (prms.CancelationToken.IsCancelationRequested())
                    break;

                try
                {
                    // cita sa iba stampcasti blokov
                    ChduBlockIndex bi = driver.ReadBlockIndex(position);
                    ChduBlockStamp bd = null;
                    if (bi.IsStampMessage)
                    {
                        // ak je data cast bloku platny potom sa vytvori  instancia triedy 
                        if (IsAnalyticMessage(bi.MessageType))
                        {
                            bd = new ChduBlockStamp(driver.ReadBlock(position));
                            if (bd.Stamp != null)
                            {
                                if (callback != null)
                                    callback(string.Format("Číslo správy: {0}{1}Dátum správy: {2}. {3}Blok: {4} {5}", bd.Stamp.ReceiptNumber, Environment.NewLine, bd.Stamp.Date, Environment.NewLine, position, Environment.NewLine));


                                // Blocks are walked from newest to oldest, so the first stamp
                                // older than FromDate ends the whole scan and returns what was
                                // gathered.
                                if (bd.Stamp.Date < prms.FromDate)
                                    return analysis;

                                analysis.AddDocument(
                                    bd.Stamp.ReceiptNumber,
                                    bd.ID - bd.BlockIndex.BlockNumber + 1,
                                    bd.Stamp.Date,
                                    bd.Stamp.Date,
                                    bd.BlockIndex.MessageType,
                                    (double)bd.Stamp.Amount, bd.Stamp.GetReceiptType(), bd.Stamp.ExternalId);
                            }

                        }
                    }
                    else
                    {
                        if (callback != null)
                            callback(string.Format("Poškodená správa na bloku: {0}", position));
                    }

                    // A message spanning several blocks is skipped in one step by its block count;
                    // a zero count still moves back one block so the loop always ends.
                    if (bi.BlockNumber > 0)
                        position -= bi.BlockNumber;
                    else
                        position--;

                }
                catch (System.Exception ex)
                {
                    if (callback != null)
                        callback(string.Format("Poškodená správa na bloku: {0}", position));
                    // After a read error only one block is skipped, so a damaged block cannot stop
                    // the scan.
                    position--;
                }
            }

            return analysis;
        }
        /// <summary>
        /// Načíta informácie o pokladničných dokladoch z Stamp a DataMessage častí blokov CHDU majúcich typ správy platnosti pokladničného dokladu
        /// </summary>
        /// <param name="driver">Inštancia triedy <see cref="T:DriverProxy"/></param>
        /// <param name="prms">Parametre potrebné pre analýzu CHDU</param>
        /// <param name="callback">Inštancia delegáta <see cref="T:System.Action"/> pre zobrazenie priebehu spracovania CHDU</param>
        /// <returns>Premenná typu <c>Analytics</c> v ktorej sa uchovávaju informácie o pokladničných dokladoch</returns>
        private Analytics GetMessageAnalysis(DriverProxy driver, AnalysisParams prms, Action<object> callback)
        {
            Analytics analysis = new Analytics();

            driver.GetChduStoredInfo();
            long position = driver.FindStartingIndex(prms.FromDate, prms.ToDate);

            long fromPosition = prms.FromBlock >= 0 ? prms.FromBlock : 0;

            for (; position >= fromPosition; )
            {
                if (prms.CancelationToken.IsCancelationRequested())
                    break;

                try
                {
                    // A damaged index forces a single-block step, because its block count cannot
                    // be used to skip.
                    bool PoskodenaSprava = false;
                    // cita sa iba stampcasti blokov
                    ChduBlockIndex bi = driver.ReadBlockIndex(position);
                    if (bi.IsStampMessage)
                    {
                        // ak je data cast bloku platny potom sa vytvori  instancia triedy 
                        if (IsAnalyticMessage(bi.MessageType))
                        {
                            ChduMessage cm = driver.ReadMessage(position);
                            if (cm != null)
                            {
                                if (callback != null)
                                    callback(string.Format("Číslo správy: {0}{1}Dátum správy: {2}. {3}Blok: {4} {5}", cm.Stamp.ReceiptNumber, Environment.NewLine, cm.Stamp.Date, Environment.NewLine, position, Environment.NewLine));


                                if (cm.Stamp.Date < prms.FromDate)
                                    return analysis;

                                // When the data message cannot be parsed, the document is still
                                // recorded from its stamp with zero tax bases and no items.
                                try
                                {
                                    DataMessage dm = new DataMessage(cm.Request);
                                    if (dm != null)
                                        analysis.AddDocument(
                                            Convert.ToInt32(dm.getReceiptNumber()),
                                            cm.StartBlockID,
                                            dm.createDateDT,
                                            cm.Stamp.Date,
                                            cm.StartBlockIndex.MessageType,
                                            (double)MessageUtils.getDecimalFromString(dm.amount), SFunctions.GetReceiptType(dm.getReceiptType()), cm.Stamp.ExternalId, dm.paragonNumber, dm.items.Count,
                                            !string.IsNullOrWhiteSpace(dm.taxFreeAmount) ? (double)MessageUtils.getDecimalFromString(dm.taxFreeAmount) : 0,
                                            !string.IsNullOrWhiteSpace(dm.taxBaseReduced) ? (double)MessageUtils.getDecimalFromString(dm.taxBaseReduced) : 0,
                                            !string.IsNullOrWhiteSpace(dm.taxBaseBasic) ? (double)MessageUtils.getDecimalFromString(dm.taxBaseBasic) : 0,
                                            dm.vatRateReduced,
                                            dm.vatRateBasic);
                                    else
                                        analysis.AddDocument(
                                        cm.Stamp.ReceiptNumber,
                                        cm.StartBlockID,
                                            cm.Stamp.Date,
                                            cm.Stamp.Date,
                                            cm.StartBlockIndex.MessageType,
                                            (double)cm.Stamp.Amount, cm.Stamp.GetReceiptType(), cm.Stamp.ExternalId);
                                }
                                catch(Exception ex1)
                                {
                                    analysis.AddDocument(
                                            cm.Stamp.ReceiptNumber,
                                            cm.StartBlockID,
                                            cm.Stamp.Date,
                                            cm.Stamp.Date,
                                            cm.StartBlockIndex.MessageType,
                                            (double)cm.Stamp.Amount, cm.Stamp.GetReceiptType(), cm.Stamp.ExternalId);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (callback != null)
                            callback(string.Format("Poškodená správa na bloku: {0}", position));
                        PoskodenaSprava = true;
                    }


                    // A message spanning several blocks is skipped in one step by its block count;
                    // a damaged index moves back one block only.
                    if (bi.BlockNumber > 0 && !PoskodenaSprava)
                        position -= bi.BlockNumber;
                    else
                        position--;
                }
                catch (System.Exception ex)
                {
                    if (callback != null)
                        callback(string.Format("Poškodená správa na bloku: {0}", position));
                    position--;
                }
            }

            return analysis;
        }
    }
}
