/*
 * Opens a read-only table of the items of one receipt. The constructor reads the CHDU message at
 * the given block through the application's driver, parses its request into a DataMessage and
 * fills DataTableDocumentItems from it, then renames the bound columns. Escape closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;
using BrameLinViewer.Controls;
using BrameLinViewer.Core;
using BrameLinViewer.DataSources;

namespace BrameLinViewer.Forms
{
    /// <summary>
    /// Lists the items of the receipt whose message starts at the given block.
    /// </summary>
    internal class FormDocumentItems : Form
    {
        private BrameLinTable tblItems;

        public FormDocumentItems(long block)
        {
            InitializeComponent();
            this.Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
            this.Text = String.Format("Položky dokladu - blok {0}", block);

            DataTableDocumentItems items = new DataTableDocumentItems();
            // Without a driver, a message or a request text, the table is bound empty instead of
            // failing.
            ChduMessage message = BrameLinViewerApp.ChduDriver != null ? BrameLinViewerApp.ChduDriver.ReadMessage(block) : null;
            if (message != null && !String.IsNullOrEmpty(message.Request))
            {
                items.Fill(new DataMessage(message.Request));
            }
            // Headers are set after binding, since the columns to rename come from the bound
            // table; SetHeader skips any column that is absent.
            this.tblItems.DataSource = items;
            SetHeader(DataTableDocumentItems.ColumnName, "Názov");
            SetHeader(DataTableDocumentItems.ColumnQuantity, "Počet");
            SetHeader(DataTableDocumentItems.ColumnPrice, "Cena");
            SetHeader(DataTableDocumentItems.ColumnVatRate, "Sadzba DPH");
            SetHeader(DataTableDocumentItems.ColumnItemType, "Typ položky");
            SetHeader(DataTableDocumentItems.ColumnReferenceReceiptId, "Referenčný doklad");
        }

        private void SetHeader(string column, string text)
        {
            if (this.tblItems.Columns.Contains(column))
                this.tblItems.Columns[column].HeaderText = text;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form whichever control has focus, and returning true stops further
            // handling of the key.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.tblItems = new BrameLinTable();
            ((System.ComponentModel.ISupportInitialize)(this.tblItems)).BeginInit();
            this.SuspendLayout();
            this.tblItems.Dock = DockStyle.Fill;
            this.tblItems.Name = "tblItems";
            this.tblItems.ReadOnly = true;
            this.tblItems.AllowUserToAddRows = false;
            this.tblItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ClientSize = new Size(700, 350);
            this.Controls.Add(this.tblItems);
            this.Name = "FormDocumentItems";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.tblItems)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
