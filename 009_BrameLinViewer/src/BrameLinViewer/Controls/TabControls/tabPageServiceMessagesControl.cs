/*
 * Shows service messages in a grid and reloads them on F2 or the button. `LoadServiceMessages`
 * binds a `DataTableServiceMessages` to the grid if none is bound. It then hands
 * `GenerateMessageStamps` to a modal `FormGenerateAsync` as its task. That task unbinds the grid,
 * works out the block and date range from `chduRangeControl`, and drops any non-permanent filter.
 * It then asks the data table to load rows through the driver. The table's `RefreshSourceData`
 * event reapplies a permanent filter, and `Save`/`Restore` persist the range and column settings.
 */
using System;
using System.Windows.Forms;

using BrameLinViewer.Core;
using BrameLinViewer.DataSources;
using BrameLinViewer.Forms;
using BrameLinViewer.Settings;
using BrameLinViewer.Settings.XML;
using BrameLinViewer.Task;

namespace BrameLinViewer.Controls.TabControls
{
    public partial class tabPageServiceMessagesControl : tabPageBase
    {
        #region Constructor

        public tabPageServiceMessagesControl()
          : base()
        {
            InitializeComponent();

			// Column setup is skipped in the designer, where the table and app state are not
			// available.
			if (!this.DesignMode)
			{
				tblServiceMessages.UpdateColumns();
			}
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

			this.tblServiceMessages.Focus();
        }

		#endregion

		#region Overrides

		/// <summary>
		/// F2 starts a load, but execution still falls through to the base call, so the key is not
		/// reported as handled here.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg,
												Keys keyData)
		{
			switch (keyData)
			{
				case Keys.F2:
					// nahranie servisných správ.
					this.LoadServiceMessages();
					break;
			}
			return base.ProcessCmdKey(ref msg,
										keyData);
		}

		/// <summary>
		/// Activation and deactivation are passed on to the grid so it can follow the tab's state.
		/// </summary>
		public override void OnActivated()
		{
			base.OnActivated();

			this.tblServiceMessages.Activate();
		}

		public override void OnDeActivated()
		{
			base.OnDeActivated();

			this.tblServiceMessages.DeActivate();
		}

		#endregion

		#region Event Handler Buttons

		private void btnLoadServiceMessages_Click(object sender,
													EventArgs e)
		{
			// nahranie servisných správ
			this.LoadServiceMessages();
		}

        #endregion

        #region Generation methods

        private void LoadServiceMessages()
        {
			DataTableServiceMessages data = this.tblServiceMessages.DataSource
												as
											DataTableServiceMessages;
			// A table is created and subscribed only on the first load; later loads reuse it, so
			// `OnRefreshSourceData` is attached once.
			if (data == null)
			{
				data = new DataTableServiceMessages();
				data.RefreshSourceData += this.OnRefreshSourceData;
				this.tblServiceMessages.DataSource = data;
			}

			// Vytvorím si parametre pre generuj DS
			AsyncTaskParams taskParam = new AsyncTaskParams(this.GenerateMessageStamps);

			// Vytvorím nový formulár
            using (FormGenerateAsync formGenerate = new FormGenerateAsync(new TabBaseInvoker(BrameLinViewerApp.FormApplication,
                                                                    BrameLinViewerApp.ChduDriver,
                                                                    BrameLinViewerApp.ConnectionParams),
                                                                          taskParam,
                                                                          "Vyhľadávanie servisných správ",
                                                                          "výsledky pre servisové správy",
                                                                           false))
            {
                // Zobrazím formulár ako modálny
                formGenerate.ShowDialog(this);
            }

			// `GenerateMessageStamps` sets `DataSource` to null, so the table held in `data` is
			// bound again after the dialog closes.
			this.tblServiceMessages.DataSource = data;
			this.tblServiceMessages.Focus();
		}

		/// <summary>
		/// Always returns null and swallows every exception. If `Params` is not an
		/// `AsyncTaskParam`, or its invoker is not a `TabBaseInvoker`, nothing is loaded.
		/// </summary>
		private object GenerateMessageStamps(object Params)
		{
			try
			{
				AsyncTaskParam taskParam = Params as AsyncTaskParam;
				if (taskParam != null)
				{
					TabBaseInvoker invoker = (System.Object)taskParam.Invoker as TabBaseInvoker;
					if (invoker != null)
					{
						DataTableServiceMessages data = this.tblServiceMessages.DataSource
															as
														DataTableServiceMessages;
						// Odviažem DS.
						if (data != null)
						{
							invoker.ClearDataSource(this.tblServiceMessages);
						}

						// The grid may be touched from a non-UI thread here, so unbinding goes
						// through `Invoke` when required.
						if (this.tblServiceMessages.InvokeRequired)
						{
							this.tblServiceMessages.Invoke(new MethodInvoker(() =>
							{
								this.tblServiceMessages.DataSource = null;
							}));
						}
						else
						{
							this.tblServiceMessages.DataSource = null;
						}

						// nastavenie pôvodných hodnôt.
						Int64 fromblock = 0;
						DateTime from = this.chduRangeControl.DateFrom;
						DateTime to = this.chduRangeControl.DateTo;

						// Má sa generovať od nulového chdu.
						if (this.chduRangeControl.FromStartBlock)
						{
							// Donahrám informácie o uložených chdu na disk,. Ak zariadenie existuje tak ich nájdem a nastavím. Inak ich ignorujem.
							DriverStoredInfo info = BrameLinViewerApp.ChduDriver.GetChduStoredInfo();
							// With `FromStartBlock` set and stored info found, loading starts at
							// `StartChduID` with no lower date bound. Without stored info, block 0
							// and the chosen dates remain.
							if (info != null)
							{
								fromblock = info.StartChduID;
								from = DateTime.MinValue;
							}
						}
						GenerateServiceMessageParams generateparams = new GenerateServiceMessageParams(fromblock,
																										from,
																										to,
																										BrameLinViewerApp.FormApplication);

						// Only a non-permanent filter is dropped before loading; a permanent one
						// stays and is reapplied after the refresh.
						if (this.tblServiceMessages.InvokeRequired)
						{
							this.tblServiceMessages.Invoke(new MethodInvoker(() =>
							{
								// Zrušenie filtracie.
								if (this.tblServiceMessages.FilterApplyed &&
									!this.tblServiceMessages.FilterApplyedPermanet)
								{
									this.tblServiceMessages.DropFilter();
								}
							}));
						}
						else
						{
							// Zrušenie filtracie.
							if (this.tblServiceMessages.FilterApplyed &&
								!this.tblServiceMessages.FilterApplyedPermanet)
							{
								this.tblServiceMessages.DropFilter();
							}
						}

						// Generujem nové dáta.
						data.LoadData(BrameLinViewerApp.ChduDriver,
										generateparams,
										taskParam.Callback);
					}
				}
			}
			catch (Exception) { }

			return null;
        }

        #endregion

		#region Event Handlers General

		/// <summary>
		/// Raised by the data table after its data changes. It reapplies a permanent filter to the
		/// new rows.
		/// </summary>
		private void OnRefreshSourceData()
		{
			if (this.tblServiceMessages.FilterApplyedPermanet)
			{
				this.tblServiceMessages.ApplyFilter();
			}
		}

		private void tbl_CellContentClick(object sender,
											DataGridViewCellEventArgs e)
		{
			// Reacts only to clicks in the block link column. Header clicks (index -1) are
			// ignored, text that does not parse as a number is ignored, and the value -1 opens
			// nothing.
			if (this.tblServiceMessages.Columns[e.ColumnIndex].Name == "colBlockID")
			{
				if (e.ColumnIndex >= 0 &&
					e.RowIndex >= 0)
				{
					String id = this.tblServiceMessages[e.ColumnIndex,
														e.RowIndex].Value.ToString();
					Int64 number;
					if (Int64.TryParse(id,
										out number))
					{
						if (number != -1)
						{
							// Otvorím blok.
							BrameLinViewerApp.OpenMessage(number);
						}
					}
				}
			}
		}

		#endregion

		#region Serialization methods

		/// <summary>
		/// The `as` casts give null when a child control returns settings of another type.
		/// </summary>
		public override object Save()
		{
            return new TabSettingSer() { Id = this.ID,
                                          Range = this.chduRangeControl.Save() as RangeSettingsStatisticsSer,
                                          Columns = this.tblServiceMessages.Save() as ColumnSettingsSer
            };
		}

		/// <summary>
		/// Data that is not a `TabSettingSer` is ignored.
		/// </summary>
		public override void Restore(object Data)
		{
            TabSettingSer tabsetting = Data as TabSettingSer;
            if (tabsetting != null)
            {
                // Nastavenie range.
                if (tabsetting.Range != null)
                {
					this.chduRangeControl.Restore(tabsetting.Range);
                }

                // Columns are restored even when `Columns` is null; only the range has a null
                // check.
                this.tblServiceMessages.Restore(tabsetting.Columns);
            }
		}

		#endregion
    }
}
