/*
 * Shows the analysis entries recorded for one document identifier in a grid, and lets the user
 * jump to the message block of a row. The constructor builds a DataTable whose column names match
 * the designer's DataPropertyName values, binds it to the grid and fills the header labels. It
 * then calls GenerateAnalysis, which picks the all, successful or failed list from the Analytics
 * document holder and adds one row per entry. Clicking a block link parses the block id, hands it
 * to the owning form if that form implements IDisplayable, and closes this window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using BrameLinViewer.Core;
using System.Windows.Forms;
using static BrameLinViewer.Extensions.PrimitiveExt;
using BrameLinViewer.DataSources;

namespace BrameLinViewer.Forms
{
    public partial class FormDocumentAnalysis : Form
    {
        /// <summary>
        /// A flags enum in which All is both bits combined. GenerateAnalysis compares the value for
        /// equality rather than testing bits.
        /// </summary>
        [Flags]
        public enum EDocumentAnalysisState
        {
            Successful = 1,
            Fail = 2,
            All = Successful | Fail,
        }

        DataTable dataTable;
        public static string ColumnDocumentIdx = "colDocumentIdx";
        public static string ColumnDocumentDate = "colDocumentDate";
        public static string ColumnMessageType = "colMessageType";
        public static string ColumnDocumentPrice = "colDocumentPrice";

        readonly string documentIdentifier;
        EDocumentAnalysisState documentAnalysisState;
        readonly Analytics anlytics;
        internal FormDocumentAnalysis(Analytics anlytics, string documentIdentifier, EDocumentAnalysisState documentAnalysisState)
        {
            InitializeComponent();

            Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);

            this.documentIdentifier = documentIdentifier;
            this.documentAnalysisState = documentAnalysisState;
            this.anlytics = anlytics;

            dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn(ColumnDocumentIdx, typeof(long)));
            dataTable.Columns.Add(new DataColumn(ColumnDocumentDate, typeof(DateTime)));
            dataTable.Columns.Add(new DataColumn(ColumnMessageType, typeof(string)));
            dataTable.Columns.Add(new DataColumn(ColumnDocumentPrice, typeof(double)));

            // With column generation off, only the designer's columns are shown, bound through
            // their DataPropertyName. Column1 has no binding.
            tblStatistics.AutoGenerateColumns = false;
            tblStatistics.DataSource = dataTable;

            // If the identifier contains a dash, the header shows only the text before the first
            // dash, so "123-4" shows as "123". A null identifier shows as an empty string.
            var split = this.documentIdentifier?.Split('-');
            lbDocumentId_value.Text = ((split?.Count() ?? 0) > 1) ? split[0] : this.documentIdentifier ?? "";

            if (anlytics.Documents.TryGetValue(documentIdentifier, out var documentHolder))
            {
                // Set only when the identifier is found; otherwise the designer's placeholder text
                // stays.
                lbDocumentType_value.Text = SFunctions.GetReceiptType(documentHolder.ReceiptType);
            }

            GenerateAnalysis();
            
        }

        void GenerateAnalysis() 
        {
            if (anlytics.Documents.TryGetValue(documentIdentifier, out var analysisDocumentHolder))
            {
                IEnumerable<AnalysisDocument> analysisIterator = null;
                if (documentAnalysisState == EDocumentAnalysisState.All)
                {
                    analysisIterator = analysisDocumentHolder.AnalysisDocuments;
                }
                else if (documentAnalysisState == EDocumentAnalysisState.Successful)
                {
                    analysisIterator = analysisDocumentHolder.SuccessDoment;
                }
                else
                {
                    analysisIterator = analysisDocumentHolder.FailDoment;
                }

                foreach (var item in analysisIterator)
                {
                    DataRow dataRow = dataTable.NewRow();

                    dataRow[ColumnDocumentIdx] = $"{item.Idx}";
                    dataRow[ColumnDocumentDate] = $"{item.Date}";
                    dataRow[ColumnMessageType] = SFunctions.GetMessageTypeStr(item.MessageType);
                    // Formats the price with two decimals, so 12.5 becomes "12.50".
                    dataRow[ColumnDocumentPrice] = Convert.ToDouble(item.Price).ToString("N2") ?? "";

                    dataTable.Rows.Add(dataRow);
                }                
            }
            // Runs even when the identifier is not found, in which case the grid stays empty.
            dataTable.AcceptChanges();
        }


        /// <summary>
        /// Does nothing, and leaves this form open, when the owner does not implement IDisplayable.
        /// The owner is whatever form was set as Owner when this one was shown.
        /// </summary>
        public void DisplayMessage(long blockId)
        {
            if (Owner is IDisplayable displayable)
            {
                displayable.DisplayMessage(blockId);
                Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tblStatistics_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1, so indexes are bounds-checked before the cell
            // is accessed.
            if (e.ColumnIndex >= 0 && e.ColumnIndex < tblStatistics.ColumnCount
                && e.RowIndex >= 0 && e.RowIndex < tblStatistics.RowCount)
            {
                if(tblStatistics[e.ColumnIndex, e.RowIndex] is DataGridViewLinkCell dataGridViewLinkCell)
                {
                    if(tblStatistics.Columns[dataGridViewLinkCell.ColumnIndex].Name.In(ColumnDocumentIdx))
                    {
                        // The link text is parsed back to a block id; text that does not parse is
                        // ignored without any message.
                        if(!long.TryParse(dataGridViewLinkCell.Value.ToString(), out var id))
                        {
                            return;
                        }

                        DisplayMessage(id);
                    }
                }
            }
        }
    }
}
