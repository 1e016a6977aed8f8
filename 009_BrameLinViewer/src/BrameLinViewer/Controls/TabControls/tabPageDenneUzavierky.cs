namespace BrameLinViewer.Controls.TabControls
{
    using System;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using BramelinDrv.CHDU;
    using Task;

    using Settings.XML;

    using BrameLinViewer.DataSources;
    using BrameLinViewer.Forms;


    /// <summary>
    /// Zalozka pre denné uzávierky
    /// </summary>
    public partial class tabPageDenneUzavierky : tabPageBase
    {
        /// <summary>
        /// Konštuktor
        /// </summary>
        public tabPageDenneUzavierky()
        {
            InitializeComponent();

            // DesignMode is still false inside the constructor, so this check does not stop
            // UpdateColumns in the designer.
            if (!DesignMode)
            {
                // update the columns
                this.tblUzavierky.UpdateColumns();
            }
        }

        /// <inheritdoc cref="tabPageBase.OnLoad"/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.tblUzavierky.Focus();
        }

        /// <inheritdoc cref="tabPageBase.ProcessCmdKey"/>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // funkcna klavesa F2 - vyhladanie dennych uzavierok
            if (keyData == Keys.F2)
            {
                this.LoadFinanciatStatement(EMessageType.FinanciatStatement);
            }
            // funkcna klavesa F3 - vyhladanie smenovych uzavierok
            else if (keyData == Keys.F3)
            {
                this.LoadFinanciatStatement(EMessageType.LastTurnClosureOfProtocol);
            }

            // After F2 or F3 the key is still passed to the base, so it is not marked as handled
            // here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <inheritdoc cref="tabPageBase.OnActivated"/>
        /// <remarks>Ked je tab vidno aktivuje sa aj tabulka</remarks>
        public override void OnActivated()
        {
            base.OnActivated();

            this.tblUzavierky.Activate();
        }

        /// <inheritdoc cref="tabPageBase.OnDeActivated"/>
        public override void OnDeActivated()
        {
            base.OnDeActivated();

            this.tblUzavierky.DeActivate();
        }

        /// <inheritdoc cref="tabPageBase.Save"/>
        public override object Save()
        {
            TabSettingSer retVal = new TabSettingSer()
            {
                // zalozka
                Id = this.ID,

                // nastavenie rozsahu
                Range = this.chduRangeControl.Save() as RangeSettingsStatisticsSer,

                // nastavenie zobrazeneho tabulky
                Columns = this.tblUzavierky.Save() as ColumnSettingsSer
            };

            return retVal;
        }

        /// <inheritdoc cref="tabPageBase.Restore"/>
        public override void Restore(object data)
        {
            // Data that is not a TabSettingSer is ignored. The range is restored only when
            // present, and Columns is passed on even when null.
            TabSettingSer settings = data as TabSettingSer;
            if (settings != null)
            {
                // nastavenie rozsahu
                if (settings.Range != null)
                {
                    this.chduRangeControl.Restore(settings.Range);
                }

                // nastavenie tabulky
                this.tblUzavierky.Restore(settings.Columns);
            }
        }

        /// <summary>
        /// Vyhladanie dennych uzavierok v zadanom rozsahu
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void btnGenerateFinanciatStatement_Click(object sender, EventArgs e)
        {
            this.LoadFinanciatStatement(EMessageType.FinanciatStatement);
        }

        /// <summary>
        /// Vyhladanie smenovych uzavierok v zadanom rozsahu
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void btnGenerateLastTurnClosures_Click(object sender, EventArgs e)
        {
            this.LoadFinanciatStatement(EMessageType.LastTurnClosureOfProtocol);
        }

        /// <summary>
        /// Startovanie async sekvencie pre vyhladanie uzavierok
        /// </summary>
        /// <param name="messageType">Typ hladanej spravy</param>
        private void LoadFinanciatStatement(EMessageType messageType)
        {
            // The same DataTableFinancialStatements is kept across loads so the RefreshSourceData
            // handler is attached only once. A new one is made only if the table has no such
            // source yet.
            DataTableFinancialStatements retVal = null;

            retVal = this.tblUzavierky.DataSource as DataTableFinancialStatements;
            if (retVal == null)
            {
                retVal = new DataTableFinancialStatements();
                retVal.RefreshSourceData += this.OnRefreshSourceData;
                this.tblUzavierky.DataSource = retVal;
            }

            AsyncTaskParams genParams = new FinancialStatementsAsyncTaskParams(GenerateFinanciatStatement, messageType);

            // vytvor modalny ukazovatel progresu a spusti prvu asynchronnu slucku
            using (FormGenerateAsync frmGenerate = new FormGenerateAsync(new TabBaseInvoker(BrameLinViewerApp.FormApplication, BrameLinViewerApp.ChduDriver, BrameLinViewerApp.ConnectionParams), genParams, "Vyhľadávanie denných uzávierok"
                , "výsledky pre denné uzávierky", false))
            {
                // ShowDialog blocks until the async load has finished, so the lines below run on
                // the UI thread after GenerateFinanciatStatement has cleared and refilled retVal.
                frmGenerate.ShowDialog(this);
            }

            // The worker set the data source to null, so the same table object is bound again
            // here.
            this.tblUzavierky.DataSource = retVal;
            this.tblUzavierky.Focus();

            // posledna uzavierka obratu
            if (messageType == EMessageType.LastTurnClosureOfProtocol)
            {
                this.tblUzavierky.Columns[DataTableFinancialStatements.ColumnDatumUzavierky].Visible = false;
                this.tblUzavierky.Columns[DataTableFinancialStatements.ColumnPredchadzajucaUzavierka].Visible = false;
                this.tblUzavierky.Columns[DataTableFinancialStatements.ColumnDatumPrvehoNeprihlDokladu].Visible = false;
            }
            else
            {
                this.tblUzavierky.Columns[DataTableFinancialStatements.ColumnDatumUzavierky].Visible = true;
                this.tblUzavierky.Columns[DataTableFinancialStatements.ColumnPredchadzajucaUzavierka].Visible = true;
                this.tblUzavierky.Columns[DataTableFinancialStatements.ColumnDatumPrvehoNeprihlDokladu].Visible = true;
            }
        }

        /// <summary>
        /// Nacitanie uzavierok v zadanom rozsahu
        /// </summary>
        /// <param name="Params">Parametre pre vyhladanie uzavierok</param>
        private object GenerateFinanciatStatement(object Params)
        {
            // This runs on the worker of FormGenerateAsync, so every change to the table goes
            // through Invoke when it is required. An exception other than cancellation is shown to
            // the user; null is returned either way.
            try
            {
                AsyncTaskParam genParams = Params as AsyncTaskParam;
                if (genParams != null)
                {
                    TabBaseInvoker invoker = genParams.Invoker as TabBaseInvoker;
                    if (invoker != null)
                    {
                        FinancialStatementsAsyncTaskParams finParams = genParams.TaskParams.TaskParams as FinancialStatementsAsyncTaskParams;
                        if (finParams != null)
                        {
                            // The data source is read before it is set to null below. finData is
                            // later used for the load and is null only if the table had no
                            // DataTableFinancialStatements, in which case LoadData throws and the
                            // catch reports it.
                            DataTableFinancialStatements finData = this.tblUzavierky.DataSource as DataTableFinancialStatements;

                            // odstran zdrojove data z tabulky
                            if (finData != null)
                            {
                                invoker.ClearDataSource(this.tblUzavierky);
                            }

                            if (this.tblUzavierky.InvokeRequired)
                            {
                                this.tblUzavierky.Invoke((MethodInvoker)(() =>
                                {
                                    this.tblUzavierky.DataSource = null;
                                }));
                            }
                            else
                            {
                                this.tblUzavierky.DataSource = null;
                            }

                            // With the start-block option, the lower bound is the driver's start
                            // ID and the date is left at DateTime.MinValue; with a date, the ID
                            // stays 0. If the driver is null, both are 0 and MinValue, so the
                            // lower bound is open.
                            long dateFromId = 0;
                            DateTime dateFrom = DateTime.MinValue;
                            if (this.chduRangeControl.FromStartBlock)
                            {
                                if (BrameLinViewerApp.ChduDriver != null)
                                {
                                    dateFromId = BrameLinViewerApp.ChduDriver.GetChduStoredInfo().StartChduID;
                                }
                                else
                                {
                                    dateFromId = 0;
                                }

                                dateFrom = DateTime.MinValue;
                            }
                            else
                            {
                                dateFromId = 0;
                                dateFrom = new DateTime(this.chduRangeControl.DateFrom.Year, this.chduRangeControl.DateFrom.Month, this.chduRangeControl.DateFrom.Day, 0, 0, 0);
                            }

                            // The upper bound covers the whole chosen day, for example 31.03
                            // becomes 31.03 23:59:59. The lower bound is cut to midnight, so a
                            // one-day range spans 00:00:00 to 23:59:59.
                            DateTime dateTo = new DateTime(this.chduRangeControl.DateTo.Year, this.chduRangeControl.DateTo.Month, this.chduRangeControl.DateTo.Day, 23, 59, 59);

                            // A temporary filter is dropped before the reload so it is not applied
                            // to the old rows. A permanent filter stays and is reapplied in
                            // OnRefreshSourceData once the new data arrives.
                            if (this.tblUzavierky.InvokeRequired)
                            {
                                this.tblUzavierky.Invoke((MethodInvoker)(() =>
                                {
                                    if (this.tblUzavierky.FilterApplyed && !this.tblUzavierky.FilterApplyedPermanet)
                                    {
                                        this.tblUzavierky.DropFilter();
                                    }
                                }));
                            }
                            else
                            {
                                if (this.tblUzavierky.FilterApplyed && !this.tblUzavierky.FilterApplyedPermanet)
                                {
                                    this.tblUzavierky.DropFilter();
                                }
                            }

                            // nacitaj data
                            finData.LoadData(BrameLinViewerApp.ChduDriver, new GenerageFinancialStatementParams(dateFromId, dateFrom, dateTo, finParams.MessageType, null), genParams.Callback);
                        }
                    }
                }
            }
            catch (BramelinDrvCancelException)
            {
            }
            catch (Exception ex)
            {
                MethodInvoker showError = () => MessageBox.Show(this, ex.Message, "Vyhľadávanie denných uzávierok", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (this.tblUzavierky.InvokeRequired)
                    this.tblUzavierky.BeginInvoke(showError);
                else
                    showError();
            }

            return null;
        }

        /// <summary>
        /// Obnovi pozadovane data
        /// </summary>
        private void OnRefreshSourceData()
        {
            // aplikovať filter na obnovene data
            if (this.tblUzavierky.FilterApplyedPermanet)
            {
                this.tblUzavierky.ApplyFilter();
            }
        }

        /// <summary>
        /// Udalost ktora bude spustena vzdy ked niekto klikne do niektorej bunky v tabulke
        /// Pokial sa klikne na tlacidlo je potreba spustit prislusnu akciu
        /// </summary>
        /// <param name="sender">Object, ktory spustil danu udalost</param>
        /// <param name="e">Argumenty udalosti</param>
        private void tblUzavierky_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // ak sa jedna o klikanie na stlpec s id konkretneho bloku, ktory je mozne otvorit
            // otvor prislusnu spravu
            if (this.tblUzavierky.Columns[e.ColumnIndex].Name == DataTableFinancialStatements.ColumnBlokUzavierky
                || this.tblUzavierky.Columns[e.ColumnIndex].Name == DataTableFinancialStatements.ColumnPrvyBlok
                || this.tblUzavierky.Columns[e.ColumnIndex].Name == DataTableFinancialStatements.ColumnPoslednyBlok)
            {
                long chduID;
                // Only cells in a data row are opened. A value that is not a number, or -1 for no
                // linked block, opens nothing. The column name is read before the index check, so
                // a header click with ColumnIndex -1 would fail first.
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && long.TryParse(this.tblUzavierky[e.ColumnIndex, e.RowIndex].Value.ToString(), out chduID) && chduID != -1)
                {
                    BrameLinViewerApp.OpenMessage(chduID);
                }
            }
        }
    }
}
