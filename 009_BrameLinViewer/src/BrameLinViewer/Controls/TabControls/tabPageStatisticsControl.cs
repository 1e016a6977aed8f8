/*
 * Shows statistics of stored messages for a chosen block or date range as a two-level tree in a
 * grid, plus a summary box. Generation starts from the button or F2. LoadStatistics opens a modal
 * progress dialog that runs GenerateStatistics, which unbinds the grid, works out the range from
 * chduRangeControl and fills the data source. Afterwards DisplayStatistics binds the result, fills
 * the summary and expands or collapses the tree. Level-0 rows are parent nodes whose following
 * deeper rows are shown or hidden, and the level image column shows a plus or minus to match. The
 * generated Statistic is kept in a field, and the daily and monthly dialogs opened from average
 * cells read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Forms;
using BrameLinViewer.Statistics;
using BrameLinViewer.Extensions;
using BrameLinViewer.Task;
using BrameLinViewer.Settings.XML;

namespace BrameLinViewer.Controls.TabControls
{
    /// <summary>
    /// Tab page with a statistics grid, a range control and a summary; it implements IStatistical
    /// and saves and restores its range and column settings.
    /// </summary>
    public class tabPageStatisticsControl : tabPageBase, IStatistical
    {
        
        #region class

        /// <summary>
        /// The data source created in the constructor; DisplayStatistics binds results into it and
        /// the tree methods read row levels from it.
        /// </summary>
        private StatisticalDataSource       statisticDataSource = null;
        /// <summary>
        /// Set by GenerateStatistics and passed to FormMonthlyStats and FormDailyStats; it stays
        /// null until a generation succeeds.
        /// </summary>
        private Statistics.Statistic        statistic;  
        
        public tabPageStatisticsControl()
        {
            InitializeComponent();
            this.statisticDataSource        = new StatisticalDataSource( null );
            this.tblStatistics.DataSource   = this.statisticDataSource;
            this.statisticDataSource.RefreshSourceData += new Action( OnRefreshSourceData );
            this.tblStatistics.UpdateColumns();
            this.tblStatistics.RowVisibilityUpdated += new Action( OnRowVisibilityUpdated );
            // Adds the DoNotDisplay marker to the level image column's Tag, which holds a
            // comma-separated list. "a," becomes "a,DoNotDisplay", "" becomes "DoNotDisplay", and
            // "a" becomes "a,DoNotDisplay". A Tag that is not a string is left unchanged, and any
            // exception here is ignored.
            try
            { 
                object  columnLevelImageTag = this.tblStatistics.Columns[StatisticalDataSource.ColumnLevelImage].Tag;
                if ( columnLevelImageTag == null )
                {
                    this.tblStatistics.Columns[StatisticalDataSource.ColumnLevelImage].Tag = "DoNotDisplay";
                }    
                else 
                {
                    string          stagStr = columnLevelImageTag as string;
                    if ( stagStr != null )
                    {
                        // The empty-string case comes second, but "" never ends with ",", so it
                        // still reaches its own branch.
                        if ( stagStr.EndsWith( "," ) )
                        {
                            stagStr += "DoNotDisplay";
                        }
                        else if ( String.IsNullOrEmpty( stagStr ) )
                        {
                            stagStr = "DoNotDisplay";
                        }
                        else
                        {
                            stagStr += ",DoNotDisplay";
                        }
                        this.tblStatistics.Columns[StatisticalDataSource.ColumnLevelImage].Tag = stagStr;
                    }
                }
            }
            catch ( Exception ) { };
        }

        protected    override   void   OnLoad( EventArgs   e )
        {
            base.OnLoad( e );
            this.tblStatistics.Focus(); 
        }

        /// <summary>
        /// F2 starts generation; the key is then still passed to the base, so it is not consumed
        /// here.
        /// </summary>
        protected   override bool ProcessCmdKey( ref Message   msg, Keys   keyData ) 
        {
            switch ( keyData )
            {
                case Keys.F2:
                    LoadStatistics();
                    break;
            }

            return base.ProcessCmdKey( ref msg ,keyData ); 
        }

        /// <summary>
        /// Forwards tab activation to the grid.
        /// </summary>
        public override     void    OnActivated()
        {
            base.OnActivated();
            tblStatistics.Activate();
        }

        /// <summary>
        /// Forwards tab deactivation to the grid.
        /// </summary>
        public  override    void    OnDeActivated()
        {
            base.OnDeActivated();
            tblStatistics.DeActivate();
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs when the data source raises RefreshSourceData; only a filter marked permanent is
        /// reapplied, since GenerateStatistics drops any other filter before loading.
        /// </summary>
        private    void     OnRefreshSourceData()
        {
            if ( tblStatistics.FilterApplyedPermanet )
            {
                tblStatistics.ApplyFilter();
            }
        }

        /// <summary>
        /// Expands collapsed nodes while leaving rows that are already hidden as they are; see
        /// ExpandRow for ignoreHidden.
        /// </summary>
        protected   virtual     void    OnRowVisibilityUpdated()
        {
            ExpandAll( true );
        }

        #endregion

        #region Methods

        private void btnGenerateStatistics_Click( object sender, EventArgs e )
        {
            LoadStatistics();
        }

        /// <summary>
        /// Builds the statistics in a modal progress dialog that runs GenerateStatistics. The data
        /// source is rebound after the dialog closes because GenerateStatistics detaches it from
        /// the grid while loading. A missing data source is recreated and hooked to
        /// OnRefreshSourceData first. A failed run shows its error.
        /// </summary>
        void LoadStatistics()
        {
            // The grid may have no StatisticalDataSource bound here, for example after an earlier
            // run cleared it.
            StatisticalDataSource   dataSource = tblStatistics.DataSource as StatisticalDataSource;
            if ( dataSource == null )
            {
                dataSource = new StatisticalDataSource( null );
                dataSource.RefreshSourceData += new Action( OnRefreshSourceData );
                this.tblStatistics.DataSource = dataSource;    
            }

            // The progress dialog runs GenerateStatistics, which receives the task parameters and
            // returns a StatisticsStateWraper.
            AsyncTaskParams     asyncParams = new AsyncTaskParams( GenerateStatistics );

            Statistics.Statistic    statistic = null;
            using ( BrameLinViewer.Forms.FormGenerateAsync     form = new BrameLinViewer.Forms.FormGenerateAsync( new TabBaseInvoker( BrameLinViewerApp.FormApplication, BrameLinViewerApp.ChduDriver, BrameLinViewerApp.ConnectionParams ), asyncParams, "Generovanie štatistík", "štatistiku", false ) )
            {   
                // Blocks until the task finishes or is cancelled.
                form.ShowDialog( this );
                // Any other return type, or null, leaves statistic null, so nothing is displayed.
                StatisticsStateWraper   retVal = form.RetVal as StatisticsStateWraper;
                if ( retVal != null )
                {
                    statistic = retVal.Statistics;
                    // A failed run is reported to the user; a cancel is not.
                    if ( retVal.Error == EChduAsyncStateError.InternalError )
                    {
                        MessageBox.Show( this, retVal.ErrorMessage, "Generovanie štatistík", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    }
                }    
            }
            // GenerateStatistics set the grid's DataSource to null, so the source is rebound
            // whether the run succeeded, failed or was cancelled.
            this.tblStatistics.DataSource = dataSource;
            this.tblStatistics.Focus();

            // Cancelled and failed runs build their wrapper with a null Statistic, so only a
            // successful run is displayed.
            if ( statistic != null )
            {
                DisplayStatistics( statistic );
            }   
        }
     
        /// <summary>
        /// Returns null when Params is not an AsyncTaskParam or its Invoker is not a
        /// TabBaseInvoker. Otherwise it returns the wrapper from LoadData, or a wrapper that
        /// records a cancel or an error. The InvokeRequired checks allow it to run off the UI
        /// thread, and every grid change is then marshalled through Invoke.
        /// </summary>
        object GenerateStatistics( object Params )
        {
            StatisticsStateWraper   retVals                     = null;
            try
            {
                AsyncTaskParam      taskParams      = Params as AsyncTaskParam;
                if ( taskParams != null )
                {
                    TabBaseInvoker      tabBaseInvoker   = taskParams.Invoker as TabBaseInvoker;
                    if ( tabBaseInvoker != null )
                    {
                        StatisticalDataSource   dataSource = tblStatistics.DataSource            as StatisticalDataSource;
                        if ( dataSource != null )
                        {
                            // uvolni referencu
                            tabBaseInvoker.ClearDataSource( this.tblStatistics );
                        }   
                        // The grid is unbound while loading, so row changes in the source do not
                        // reach the grid until LoadStatistics rebinds it.
                        if ( this.tblStatistics.InvokeRequired )
                        {
                            this.tblStatistics.Invoke( new MethodInvoker( () => { this.tblStatistics.DataSource = null; } ) );    
                        }   
                        else
                        {
                            this.tblStatistics.DataSource = null;    
                        }

                        // ziska sa cislo prveho bloku podla zadanych parametrov
                        long            Id_od   = 0;
                        // FromStartBlock starts at the driver's first stored block with no lower
                        // time limit. The ID stays 0 when there is no driver. Otherwise the ID is
                        // 0 and the start date is cut to midnight, so a DateFrom of 14:20 becomes
                        // 00:00:00 on the same day.
                        DateTime        Cas_od  = chduRangeControl.DateFrom;
                        if ( chduRangeControl.FromStartBlock )
                        {
                            if ( BrameLinViewerApp.ChduDriver != null  )
                            {
                                Id_od = BrameLinViewerApp.ChduDriver.GetChduStoredInfo().StartChduID;
                            }   
                            Cas_od  = DateTime.MinValue;
                        }
                        else
                        {
                            Id_od = 0;
                            Cas_od  = new DateTime( Cas_od.Year, Cas_od.Month, Cas_od.Day, 0, 0, 0 );    
                        }

                        DateTime        Cas_do = chduRangeControl.DateTo;
                        // Moves DateTo to 23:59:59 of its day, so a DateTo of 09:15 still includes
                        // that whole day.
                        Cas_do = new DateTime( Cas_do.Year, Cas_do.Month, Cas_do.Day, 23, 59, 59 );
                            
                        // A filter not marked permanent is dropped before loading, either directly
                        // or through Invoke. A permanent filter stays and is reapplied in
                        // OnRefreshSourceData.
                        if ( !tblStatistics.InvokeRequired && tblStatistics.FilterApplyed && !tblStatistics.FilterApplyedPermanet )
                        {
                            tblStatistics.DropFilter();    
                        }

                        if ( tblStatistics.InvokeRequired )
                        {
                            this.tblStatistics.Invoke( new MethodInvoker( () => 
                            {
                                if ( tblStatistics.FilterApplyed && !tblStatistics.FilterApplyedPermanet )
                                {
                                    tblStatistics.DropFilter();    
                                }
                            } ) );        
                        }   
                        else
                        {
                            if ( tblStatistics.FilterApplyed && !tblStatistics.FilterApplyedPermanet )
                            {
                                tblStatistics.DropFilter();    
                            }
                        }

                        // Loads the statistics through the driver for the computed ID and time
                        // range; taskParams.Callback is handed on to LoadData.
                        retVals = dataSource.LoadData( BrameLinViewerApp.ChduDriver, new StatisticsParams( Id_od, Cas_od, Cas_do, BrameLinViewerApp.FormApplication ), taskParams.Callback );
                        // Stores the result in the field, not in LoadStatistics' local of the same
                        // name, so the daily and monthly dialogs can use it later.
                        statistic = retVals.Statistics;
                    }       
                }
            }
            catch ( BramelinDrv.CHDU.BramelinDrvCancelException )
            {
                // The driver's cancel exception becomes a Canceld wrapper with an empty message,
                // and LoadStatistics shows nothing for it.
                retVals = new StatisticsStateWraper( null, EChduAsyncStateError.Canceld, 0, String.Empty );    
            }
            catch ( Exception e )
            {
                // Any other exception becomes an InternalError wrapper carrying its message, which
                // LoadStatistics shows in a message box.
                retVals = new StatisticsStateWraper( null, EChduAsyncStateError.InternalError, 0, e.Message );    
            }

            return retVals;

        }

        /// <summary>
        /// Binds the Statistic into the constructor's data source, fills the summary box, then
        /// applies the cbExpanded choice to every parent row.
        /// </summary>
        public void DisplayStatistics( BrameLinViewer.Statistics.Statistic Statistic )
        {
            this.statisticDataSource.BindSource( Statistic, true );
            CalculateSumary( Statistic );
            if ( cbExpanded.Checked )
            {
                ExpandAll();    
            }
            else
            {
                CollapseAll();    
            }
        }

        /// <summary>
        /// Hides the summary box for a null or empty statistic. Otherwise it shows the box and
        /// fills its labels from GetSummary. Dates use the same "dd.MM.yyyy HH:mm:ss" format as the
        /// grid's date columns. The first and last block labels are links handled by
        /// lbRead_blockId_value_LinkClicked.
        /// </summary>
        private void CalculateSumary( Statistics.Statistic statistic )
        {
            if ( statistic == null || statistic.IsEmpty )
            {
                // chyba v statistike. Nezobraz
                this.gbStatSummary.Visible = false;
            }
            else
            {
                this.gbStatSummary.Visible                          = true;
                BrameLinViewer.Statistics.StatisticalItemBase   sumary = statistic.GetSummary();
                this.lblStatPocetSpravVal.Text          = sumary.MessageCount.ToString();
                this.lblStatPocetBlokovVal.Text         = sumary.BlockCount.ToString();
                this.lblStatFirstMessageVal.Text        = sumary.FirstMessageBlock.ToString();
                this.lblStatLastMessageVal.Text         = sumary.LastMessageBlock.ToString();
                this.lblStatFirstMessageDateVal.Text    = sumary.FirstMessageDate.ToString( "dd.MM.yyyy HH:mm:ss" );
                this.lblStatLastMessageDateVal.Text     = sumary.LastMessageDate.ToString( "dd.MM.yyyy HH:mm:ss" );
            } 
        }

        /// <summary>
        /// Nastavi visible nesledujucich riadkov pre , ktore jeho LevelImage nie je zaciatocny uzol
        /// </summary>
        private void tblStatistics_CellContentClick( object sender, DataGridViewCellEventArgs e )
        {
            // Header and row-header clicks give index -1, so only clicks on real cells go on.
            if ( e.ColumnIndex >= 0 && e.ColumnIndex < tblStatistics.ColumnCount
                && e.RowIndex >= 0 && e.RowIndex < tblStatistics.RowCount )
            {
                DataGridViewLinkCell    cell     = tblStatistics[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
                if (   cell != null )
                {
                    // Average cells open a dialog for the row's message type. Other link cells are
                    // read as block IDs.
                    if ( tblStatistics.Columns[cell.ColumnIndex].Name.In( StatisticalDataSource.ColumnAvgDay, StatisticalDataSource.ColumnAvgMonth ) )
                    {
                        // Priemerny pocet sprav za dan/mesiac
                        if ( tblStatistics.Columns[cell.ColumnIndex].Name == StatisticalDataSource.ColumnAvgMonth )
                        {
                            StatisticalDataSource   dataSource = tblStatistics.DataSource as StatisticalDataSource;
                            if (  dataSource != null )
                            {
                                // The message type and receipt type come from data columns of the
                                // bound source that are not grid columns. A receipt value that
                                // TryConvertToEnum cannot convert leaves the receipt type null, so
                                // the dialog gets only the message type.
                                EMessageType        messageTypeVal = dataSource.Rows[e.RowIndex].Field<EMessageType>( StatisticalDataSource.ColumnMessageTypeData );
                                EReceiptType?       receiptTypeVal = null;
                                EReceiptType        tmp;
                                if ( SFunctions.TryConvertToEnum( dataSource.Rows[e.RowIndex].Field<object>( StatisticalDataSource.ColumnReceiptTypeData ), out tmp, default( EReceiptType ) ) )
                                {
                                    receiptTypeVal = tmp;
                                }

                                // Shows the monthly averages from the stored Statistic for this
                                // row's type.
                                using ( FormMonthlyStats     form = new FormMonthlyStats( this.statistic, messageTypeVal, receiptTypeVal ) )
                                {
                                    DataGridViewRow row     = this.tblStatistics.Rows[ e.RowIndex ];
                                    DataGridViewCell bunka  = row.Cells[ StatisticalDataSource.ColumnMessageType ];

                                    form.ShowDialog( this );
                                }   
                            }
                        }
                        else if ( tblStatistics.Columns[cell.ColumnIndex].Name == StatisticalDataSource.ColumnAvgDay )
                        {
                            StatisticalDataSource   dataSource = tblStatistics.DataSource as StatisticalDataSource;
                            if (  dataSource != null )
                            {
                                EMessageType        messageTypeVal = dataSource.Rows[e.RowIndex].Field<EMessageType>( StatisticalDataSource.ColumnMessageTypeData );
                                EReceiptType?       receiptTypeVal = null;
                                EReceiptType        tmp;
                                if ( SFunctions.TryConvertToEnum( dataSource.Rows[e.RowIndex].Field<object>( StatisticalDataSource.ColumnReceiptTypeData ), out tmp, default( EReceiptType ) ) )
                                {
                                    receiptTypeVal = tmp;
                                }

                                // Shows the daily averages from the stored Statistic for this
                                // row's type.
                                using ( BrameLinViewer.Forms.FormDailyStats     form = new FormDailyStats( this.statistic, messageTypeVal, receiptTypeVal ) )
                                {
                                    DataGridViewRow row     = this.tblStatistics.Rows[ e.RowIndex ];
                                    DataGridViewCell bunka  = row.Cells[ StatisticalDataSource.ColumnMessageType ];

                                    form.ShowDialog( this );
                                }   
                            }
                        }
                    }
                    else 
                    {
                        //^ ostatne bunky rodica
                        long    IDBlock;
                        // The count and first or last block links hold numbers. Only a value that
                        // parses as a long opens a message, so a non-numeric value does nothing.
                        if ( long.TryParse( cell.Value.ToString(), out IDBlock ) )
                        {
                            DisplayMessage( IDBlock );
                        }   
                    }
                }
                else if ( (tblStatistics[e.ColumnIndex, e.RowIndex] as DataGridViewImageCell) != null && !tblStatistics.FilterApplyed )
                {
                    StatisticalDataSource   dataSource = tblStatistics.DataSource as StatisticalDataSource;
                    // V pripade, ze sa klioklo do obrazka pre stom, sprav nasledovne operacie
                    if ( statisticDataSource.GetLevel( statisticDataSource.Rows[e.RowIndex] ) == 0 )
                    {
                        // Prepne visible pre nasledujuce vnorene riadky. Rozsireny riadok (stavajuci na uzlu) 
                        // bude stale viditelny v pripade, ze bol viditelny. 
                        for ( int  irow  = e.RowIndex + 1; irow < dataSource.Rows.Count; irow ++ )
                        {
                            if ( dataSource.GetLevel( dataSource.Rows[irow] ) == 0 )
                            {
                                break;
                            }
                            tblStatistics.Rows[irow].Visible = !tblStatistics.Rows[irow].Visible;
                        }
                        // prepina sa LevelImage
                        ToggleCollapsed( e.RowIndex );
                    }
                }
            }
        }

        /// <summary>
        /// Opens the block named by a summary link. The placeholder text "[ID bloku]" and negative
        /// numbers fail the check and do nothing, and any exception from the display call is
        /// ignored.
        /// </summary>
        private void lbRead_blockId_value_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            LinkLabel       lbLink = sender as LinkLabel;
            if ( lbLink != null )
            {
                try
                {
                    long    lblockId;
                    if ( Int64.TryParse( lbLink.Text, out lblockId ) && lblockId >= 0 )
                    {
                        BrameLinViewerApp.DisplayBrameLinBlock( lblockId );
                    }
                }
                catch ( Exception )
                { }
            }
        }

        /// <summary>
        /// Does nothing for a column name the grid does not have.
        /// </summary>
        private void ChangeColumnVisible( string columnName, bool visible )
        {
            if ( tblStatistics.Columns.Contains( columnName ) )
            {
                tblStatistics.Columns[columnName].Visible = visible; 
            }    
        }

        /// <summary>
        /// Hands the block ID to the application to show its message.
        /// </summary>
        private void DisplayMessage( long blockId )
        {
            BrameLinViewerApp.DisplayMessage( blockId );
        }

        /// <summary>
        /// Rows that are not parent nodes have state None and are skipped by CollapseRow.
        /// </summary>
        private void CollapseAll()
        {
            for ( int irow = 0; irow < tblStatistics.Rows.Count; irow++ )
            {
                CollapseRow( irow );
            }
        }

        /// <summary>
        /// With ignoreHidden set, a node's hidden rows stay hidden; see ExpandRow.
        /// </summary>
        private void ExpandAll( bool ignoreHidden = false )
        {
            for ( int irow = 0; irow < tblStatistics.Rows.Count; irow++ )
            {
                ExpandRow( irow, ignoreHidden );
            }
        }

        /// <summary>
        /// Acts only on an expanded node. It sets the plus image and hides every following row up
        /// to the next level-0 row.
        /// </summary>
        private void CollapseRow( int rowIndex )
        {
            ETreeNodeState  state = GetNodeState( rowIndex );
            if ( state == ETreeNodeState.Expanded )
            {
                statisticDataSource.Rows[rowIndex][StatisticalDataSource.ColumnLevelImage] = Resource.x_plus;

                for ( int irow  = rowIndex + 1; irow < tblStatistics.Rows.Count; irow++ )
                {
                    if ( statisticDataSource.GetLevel( statisticDataSource.Rows[ irow ] ) == 0 )
                    {
                        break;
                    }
                    tblStatistics.Rows[ irow ].Visible = false; 
                }
            }
        }

        /// <summary>
        /// Acts only on a collapsed node. It sets the minus image and shows the following rows up
        /// to the next level-0 row. With ignoreHidden, a hidden parent keeps its plus image and
        /// hidden children stay hidden, so ExpandAll(true) opens only the visible part of the tree.
        /// </summary>
        private void ExpandRow( int rowIndex, bool ignoreHidden = false )
        {
            ETreeNodeState  state = GetNodeState( rowIndex );
            if ( state == ETreeNodeState.Collapsed )
            {
                // Records row 0's visibility as 1 or 0; -1 means the grid has no rows, and then
                // nothing is restored.
                int firstRowVisibility = -1;
                if ( tblStatistics.Rows.Count  > 0 )
                {
                    firstRowVisibility = ( tblStatistics.Rows[0].Visible ) ? 1:0 ;
                }

                if ( ! ( !tblStatistics.Rows[rowIndex].Visible && ignoreHidden )  )    
                {
                    statisticDataSource.Rows[rowIndex][StatisticalDataSource.ColumnLevelImage] = Resource.x_minus;
                }

                for ( int irow = rowIndex + 1; irow < tblStatistics.Rows.Count; irow++ )
                {
                    if ( statisticDataSource.GetLevel( statisticDataSource.Rows[irow] ) == 0 )
                    {
                        break;
                    }
                    if ( ! ( !tblStatistics.Rows[irow].Visible && ignoreHidden )  )    
                    {
                        tblStatistics.Rows[irow].Visible = true; 
                    }
                }

                if ( firstRowVisibility > -1 )
                {
                    // DataGridView will not hide the row at the CurrencyManager's current
                    // position, so binding is suspended while row 0 gets back its recorded
                    // visibility.
                    CurrencyManager     cm    = (CurrencyManager)this.tblStatistics.BindingContext[this.tblStatistics.DataSource];
                    cm.SuspendBinding();
                    tblStatistics.Rows[0].Visible = ( firstRowVisibility == 1 ) ? true : false;
                    cm.ResumeBinding();
                }
            }
        }

        /// <summary>
        /// Sets the image from the state that the row's children now have: plus when they are
        /// hidden, minus when they are shown. A row with state None keeps its image.
        /// </summary>
        private void ToggleCollapsed( int rowIndex )
        {
            ETreeNodeState  state = GetNodeState( rowIndex );

            switch( state )
            {
                case ETreeNodeState.Collapsed:
                    statisticDataSource.Rows[rowIndex][StatisticalDataSource.ColumnLevelImage] = Resource.x_plus;
                    break;
                case ETreeNodeState.Expanded:
                    statisticDataSource.Rows[rowIndex][StatisticalDataSource.ColumnLevelImage] = Resource.x_minus;
                    break;
            }
        }

        /// <summary>
        /// A row is a node when the next row has a deeper level. It is Expanded when that next row
        /// is visible and Collapsed when it is hidden. For levels 0,1,1,0, row 0 is a node, while
        /// rows 1 and 2 and the last row give None.
        /// </summary>
        private ETreeNodeState GetNodeState( int rowIndex )
        {
            ETreeNodeState  retVal  = ETreeNodeState.None;

            if ( rowIndex + 1 >= statisticDataSource.Rows.Count )
            {
                retVal = ETreeNodeState.None;
            }
            else
            {
                int         level1  = statisticDataSource.GetLevel( statisticDataSource.Rows[rowIndex] );
                int         level2  = statisticDataSource.GetLevel( statisticDataSource.Rows[rowIndex+1] );
                if ( level1 < level2 )
                {
                    if ( tblStatistics.Rows[ rowIndex + 1 ].Visible )
                    {
                        retVal = ETreeNodeState.Expanded;
                    }
                    else    
                    {
                        retVal = ETreeNodeState.Collapsed;
                    }
                }
                else
                {
                    retVal = ETreeNodeState.None;
                }
            }

            return retVal;
        }
        #endregion
        
        /// <summary>
        /// Saves the tab ID, the range settings and the grid's column settings; an as-cast to the
        /// wrong type stores null for that part.
        /// </summary>
        public    override object   Save()
        {
            return new TabSettingSer()
            {
                Id          = this.ID
                    ,Range     = this.chduRangeControl.Save() as RangeSettingsStatisticsSer
                    ,Columns   = this.tblStatistics.Save() as ColumnSettingsSer
            };
        }

        /// <summary>
        /// Ignores data that is not a TabSettingSer. The range is restored only when present, but
        /// the column settings are always handed to the grid, even when null.
        /// </summary>
        public    override void   Restore( object Data )
        {
            TabSettingSer       sData = Data as TabSettingSer;
            if ( sData != null )
            {
                if ( sData.Range != null )
                {
                    this.chduRangeControl.Restore( sData.Range );
                }    
                this.tblStatistics.Restore( sData.Columns );
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, then the base control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a header panel with the range group, the hidden summary group, the generate
        /// button and the expand checkbox. Below it is the grid with eleven columns, each with a
        /// DataPropertyName equal to its name. The level image, average, first-block and last-block
        /// columns are the ones the click handler relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlSatatisticsHeader = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGenerateStatistics = new System.Windows.Forms.Button();
            this.cbExpanded = new System.Windows.Forms.CheckBox();
            this.gbStatParameters = new System.Windows.Forms.GroupBox();
            this.chduRangeControl = new ChduRangeControl();
            this.gbStatSummary = new System.Windows.Forms.GroupBox();
            this.lblStatLastMessageVal = new System.Windows.Forms.LinkLabel();
            this.lblStatFirstMessageVal = new System.Windows.Forms.LinkLabel();
            this.lblStatLastMessageDateVal = new System.Windows.Forms.Label();
            this.lblStatLastMessage = new System.Windows.Forms.Label();
            this.lblStatFirstMessageDateVal = new System.Windows.Forms.Label();
            this.lblStatFirstMessage = new System.Windows.Forms.Label();
            this.lblStatPocetBlokovVal = new System.Windows.Forms.Label();
            this.lblStatPocetBlokov = new System.Windows.Forms.Label();
            this.lblStatPocetSpravVal = new System.Windows.Forms.Label();
            this.lblStatPocetSprav = new System.Windows.Forms.Label();
            this.tblStatistics = new BrameLinTable( this.components );
            this.colLevelImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.colMessageType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessageCount = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colAvgDay = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colAvgMonth = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDamagedMessageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlockCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirstMessageBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colFirstMessageDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastMessageBlock = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colLastMessageDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlSatatisticsHeader.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbStatParameters.SuspendLayout();
            this.gbStatSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblStatistics)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSatatisticsHeader
            // 
            this.pnlSatatisticsHeader.Controls.Add( this.flowLayoutPanel1 );
            this.pnlSatatisticsHeader.Controls.Add( this.gbStatParameters );
            this.pnlSatatisticsHeader.Controls.Add( this.gbStatSummary );
            this.pnlSatatisticsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSatatisticsHeader.Location = new System.Drawing.Point( 0, 0 );
            this.pnlSatatisticsHeader.Name = "pnlSatatisticsHeader";
            this.pnlSatatisticsHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlSatatisticsHeader.Size = new System.Drawing.Size( 1062, 137 );
            this.pnlSatatisticsHeader.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add( this.btnGenerateStatistics );
            this.flowLayoutPanel1.Controls.Add( this.cbExpanded );
            this.flowLayoutPanel1.Location = new System.Drawing.Point( 252, 96 );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size( 519, 38 );
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // btnGenerateStatistics
            // 
            this.btnGenerateStatistics.AutoSize = true;
            this.btnGenerateStatistics.Location = new System.Drawing.Point( 3, 3 );
            this.btnGenerateStatistics.Name = "btnGenerateStatistics";
            this.btnGenerateStatistics.Size = new System.Drawing.Size( 107, 32 );
            this.btnGenerateStatistics.TabIndex = 12;
            this.btnGenerateStatistics.Text = "Generuj štatistiku";
            this.btnGenerateStatistics.UseVisualStyleBackColor = true;
            this.btnGenerateStatistics.Click += new System.EventHandler( this.btnGenerateStatistics_Click );
            // 
            // cbExpanded
            // 
            this.cbExpanded.AutoSize = true;
            this.cbExpanded.Location = new System.Drawing.Point( 116, 12 );
            this.cbExpanded.Margin = new System.Windows.Forms.Padding( 3, 12, 3, 3 );
            this.cbExpanded.Name = "cbExpanded";
            this.cbExpanded.Size = new System.Drawing.Size( 181, 17 );
            this.cbExpanded.TabIndex = 13;
            this.cbExpanded.Text = "Načítať rozbalené typy dokladov";
            this.cbExpanded.UseVisualStyleBackColor = true;
            // 
            // gbStatParameters
            // 
            this.gbStatParameters.Controls.Add( this.chduRangeControl );
            this.gbStatParameters.Location = new System.Drawing.Point( 3, 5 );
            this.gbStatParameters.Name = "gbStatParameters";
            this.gbStatParameters.Size = new System.Drawing.Size( 247, 125 );
            this.gbStatParameters.TabIndex = 17;
            this.gbStatParameters.TabStop = false;
            this.gbStatParameters.Text = "Parametre výpočtu štatistiky";
            // 
            // chduRangeControl
            // 
            this.chduRangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chduRangeControl.Location = new System.Drawing.Point( 3, 16 );
            this.chduRangeControl.Name = "chduRangeControl";
            this.chduRangeControl.Size = new System.Drawing.Size( 241, 106 );
            this.chduRangeControl.TabIndex = 0;
            // 
            // gbStatSummary
            // 
            this.gbStatSummary.Controls.Add( this.lblStatLastMessageVal );
            this.gbStatSummary.Controls.Add( this.lblStatFirstMessageVal );
            this.gbStatSummary.Controls.Add( this.lblStatLastMessageDateVal );
            this.gbStatSummary.Controls.Add( this.lblStatLastMessage );
            this.gbStatSummary.Controls.Add( this.lblStatFirstMessageDateVal );
            this.gbStatSummary.Controls.Add( this.lblStatFirstMessage );
            this.gbStatSummary.Controls.Add( this.lblStatPocetBlokovVal );
            this.gbStatSummary.Controls.Add( this.lblStatPocetBlokov );
            this.gbStatSummary.Controls.Add( this.lblStatPocetSpravVal );
            this.gbStatSummary.Controls.Add( this.lblStatPocetSprav );
            this.gbStatSummary.Location = new System.Drawing.Point( 256, 1 );
            this.gbStatSummary.Name = "gbStatSummary";
            this.gbStatSummary.Size = new System.Drawing.Size( 584, 72 );
            this.gbStatSummary.TabIndex = 14;
            this.gbStatSummary.TabStop = false;
            this.gbStatSummary.Text = "Celkové sumáre:";
            this.gbStatSummary.Visible = false;
            // 
            // lblStatLastMessageVal
            // 
            this.lblStatLastMessageVal.AutoSize = true;
            this.lblStatLastMessageVal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lblStatLastMessageVal.Location = new System.Drawing.Point( 292, 40 );
            this.lblStatLastMessageVal.Name = "lblStatLastMessageVal";
            this.lblStatLastMessageVal.Size = new System.Drawing.Size( 63, 13 );
            this.lblStatLastMessageVal.TabIndex = 16;
            this.lblStatLastMessageVal.TabStop = true;
            this.lblStatLastMessageVal.Text = "[ID bloku]";
            this.lblStatLastMessageVal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lbRead_blockId_value_LinkClicked );
            // 
            // lblStatFirstMessageVal
            // 
            this.lblStatFirstMessageVal.AutoSize = true;
            this.lblStatFirstMessageVal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lblStatFirstMessageVal.Location = new System.Drawing.Point( 292, 22 );
            this.lblStatFirstMessageVal.Name = "lblStatFirstMessageVal";
            this.lblStatFirstMessageVal.Size = new System.Drawing.Size( 63, 13 );
            this.lblStatFirstMessageVal.TabIndex = 15;
            this.lblStatFirstMessageVal.TabStop = true;
            this.lblStatFirstMessageVal.Text = "[ID bloku]";
            this.lblStatFirstMessageVal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.lbRead_blockId_value_LinkClicked );
            // 
            // lblStatLastMessageDateVal
            // 
            this.lblStatLastMessageDateVal.AutoSize = true;
            this.lblStatLastMessageDateVal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lblStatLastMessageDateVal.Location = new System.Drawing.Point( 384, 40 );
            this.lblStatLastMessageDateVal.Name = "lblStatLastMessageDateVal";
            this.lblStatLastMessageDateVal.Size = new System.Drawing.Size( 87, 13 );
            this.lblStatLastMessageDateVal.TabIndex = 14;
            this.lblStatLastMessageDateVal.Text = "[PočetBlokov]";
            // 
            // lblStatLastMessage
            // 
            this.lblStatLastMessage.AutoSize = true;
            this.lblStatLastMessage.Location = new System.Drawing.Point( 197, 40 );
            this.lblStatLastMessage.Name = "lblStatLastMessage";
            this.lblStatLastMessage.Size = new System.Drawing.Size( 89, 13 );
            this.lblStatLastMessage.TabIndex = 13;
            this.lblStatLastMessage.Text = "Posledná správa:";
            // 
            // lblStatFirstMessageDateVal
            // 
            this.lblStatFirstMessageDateVal.AutoSize = true;
            this.lblStatFirstMessageDateVal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lblStatFirstMessageDateVal.Location = new System.Drawing.Point( 384, 22 );
            this.lblStatFirstMessageDateVal.Name = "lblStatFirstMessageDateVal";
            this.lblStatFirstMessageDateVal.Size = new System.Drawing.Size( 87, 13 );
            this.lblStatFirstMessageDateVal.TabIndex = 12;
            this.lblStatFirstMessageDateVal.Text = "[PočetBlokov]";
            // 
            // lblStatFirstMessage
            // 
            this.lblStatFirstMessage.AutoSize = true;
            this.lblStatFirstMessage.Location = new System.Drawing.Point( 197, 22 );
            this.lblStatFirstMessage.Name = "lblStatFirstMessage";
            this.lblStatFirstMessage.Size = new System.Drawing.Size( 67, 13 );
            this.lblStatFirstMessage.TabIndex = 11;
            this.lblStatFirstMessage.Text = "Prvá správa:";
            // 
            // lblStatPocetBlokovVal
            // 
            this.lblStatPocetBlokovVal.AutoSize = true;
            this.lblStatPocetBlokovVal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lblStatPocetBlokovVal.Location = new System.Drawing.Point( 85, 40 );
            this.lblStatPocetBlokovVal.Name = "lblStatPocetBlokovVal";
            this.lblStatPocetBlokovVal.Size = new System.Drawing.Size( 87, 13 );
            this.lblStatPocetBlokovVal.TabIndex = 10;
            this.lblStatPocetBlokovVal.Text = "[PočetBlokov]";
            // 
            // lblStatPocetBlokov
            // 
            this.lblStatPocetBlokov.AutoSize = true;
            this.lblStatPocetBlokov.Location = new System.Drawing.Point( 6, 40 );
            this.lblStatPocetBlokov.Name = "lblStatPocetBlokov";
            this.lblStatPocetBlokov.Size = new System.Drawing.Size( 73, 13 );
            this.lblStatPocetBlokov.TabIndex = 9;
            this.lblStatPocetBlokov.Text = "Počet blokov:";
            // 
            // lblStatPocetSpravVal
            // 
            this.lblStatPocetSpravVal.AutoSize = true;
            this.lblStatPocetSpravVal.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.lblStatPocetSpravVal.Location = new System.Drawing.Point( 85, 22 );
            this.lblStatPocetSpravVal.Name = "lblStatPocetSpravVal";
            this.lblStatPocetSpravVal.Size = new System.Drawing.Size( 81, 13 );
            this.lblStatPocetSpravVal.TabIndex = 8;
            this.lblStatPocetSpravVal.Text = "[PočetSprav]";
            // 
            // lblStatPocetSprav
            // 
            this.lblStatPocetSprav.AutoSize = true;
            this.lblStatPocetSprav.Location = new System.Drawing.Point( 6, 22 );
            this.lblStatPocetSprav.Name = "lblStatPocetSprav";
            this.lblStatPocetSprav.Size = new System.Drawing.Size( 67, 13 );
            this.lblStatPocetSprav.TabIndex = 7;
            this.lblStatPocetSprav.Text = "Počet správ:";
            // 
            // tblStatistics
            // 
            this.tblStatistics.AllowUserToAddRows = false;
            this.tblStatistics.AllowUserToDeleteRows = false;
            this.tblStatistics.AllowUserToResizeRows = false;
            this.tblStatistics.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblStatistics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tblStatistics.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblStatistics.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.colLevelImage,
            this.colMessageType,
            this.colMessageCount,
            this.colAvgDay,
            this.colAvgMonth,
            this.colDamagedMessageCount,
            this.colBlockCount,
            this.colFirstMessageBlock,
            this.colFirstMessageDate,
            this.colLastMessageBlock,
            this.colLastMessageDate} );
            this.tblStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblStatistics.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblStatistics.Location = new System.Drawing.Point( 0, 137 );
            this.tblStatistics.Name = "tblStatistics";
            this.tblStatistics.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblStatistics.RowHeadersWidth = 20;
            this.tblStatistics.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblStatistics.Size = new System.Drawing.Size( 1062, 516 );
            this.tblStatistics.TabIndex = 3;
            this.tblStatistics.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.tblStatistics_CellContentClick );
            // 
            // colLevelImage
            // 
            this.colLevelImage.DataPropertyName = "colLevelImage";
            this.colLevelImage.HeaderText = "";
            this.colLevelImage.Name = "colLevelImage";
            this.colLevelImage.Width = 16;
            // 
            // colMessageType
            // 
            this.colMessageType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMessageType.DataPropertyName = "colMessageType";
            dataGridViewCellStyle2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)) );
            this.colMessageType.DefaultCellStyle = dataGridViewCellStyle2;
            this.colMessageType.HeaderText = "Typ správy";
            this.colMessageType.Name = "colMessageType";
            this.colMessageType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMessageCount
            // 
            this.colMessageCount.DataPropertyName = "colMessageCount";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMessageCount.DefaultCellStyle = dataGridViewCellStyle3;
            this.colMessageCount.HeaderText = "Počet správ";
            this.colMessageCount.Name = "colMessageCount";
            this.colMessageCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMessageCount.ToolTipText = "Počet všetkých správ daného typu";
            this.colMessageCount.Width = 60;
            // 
            // colAvgDay
            // 
            this.colAvgDay.DataPropertyName = "colAvgDay";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.colAvgDay.DefaultCellStyle = dataGridViewCellStyle4;
            this.colAvgDay.HeaderText = "Deň\r\npriemer";
            this.colAvgDay.Name = "colAvgDay";
            this.colAvgDay.ToolTipText = "Priemerný počet správ za deň";
            this.colAvgDay.Width = 60;
            // 
            // colAvgMonth
            // 
            this.colAvgMonth.DataPropertyName = "colAvgMonth";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.colAvgMonth.DefaultCellStyle = dataGridViewCellStyle5;
            this.colAvgMonth.HeaderText = "Mesiac\r\npriemer";
            this.colAvgMonth.Name = "colAvgMonth";
            this.colAvgMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAvgMonth.ToolTipText = "Priemerný počet správ za mesiac";
            this.colAvgMonth.Width = 60;
            // 
            // colDamagedMessageCount
            // 
            this.colDamagedMessageCount.DataPropertyName = "colDamagedMessageCount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDamagedMessageCount.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDamagedMessageCount.HeaderText = "Počet \r\npoškodených";
            this.colDamagedMessageCount.Name = "colDamagedMessageCount";
            this.colDamagedMessageCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDamagedMessageCount.ToolTipText = "Počet poškodených správ";
            this.colDamagedMessageCount.Width = 70;
            // 
            // colBlockCount
            // 
            this.colBlockCount.DataPropertyName = "colBlockCount";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlockCount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colBlockCount.HeaderText = "Počet blokov";
            this.colBlockCount.Name = "colBlockCount";
            this.colBlockCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBlockCount.ToolTipText = "Počet blokov všetkých správ daného typu";
            this.colBlockCount.Width = 60;
            // 
            // colFirstMessageBlock
            // 
            this.colFirstMessageBlock.DataPropertyName = "colFirstMessageBlock";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFirstMessageBlock.DefaultCellStyle = dataGridViewCellStyle8;
            this.colFirstMessageBlock.HeaderText = "Prvá správa \r\n [blok]";
            this.colFirstMessageBlock.Name = "colFirstMessageBlock";
            this.colFirstMessageBlock.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFirstMessageBlock.ToolTipText = "Počiatočný blok prvej správy";
            this.colFirstMessageBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colFirstMessageBlock.Width = 110;
            // 
            // colFirstMessageDate
            // 
            this.colFirstMessageDate.DataPropertyName = "colFirstMessageDate";
            dataGridViewCellStyle9.Format = "dd.MM.yyyy HH:mm:ss";
            this.colFirstMessageDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.colFirstMessageDate.HeaderText = "Prvá správa\r\n[dátum]";
            this.colFirstMessageDate.Name = "colFirstMessageDate";
            this.colFirstMessageDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFirstMessageDate.ToolTipText = "Dátum prvej správy";
            this.colFirstMessageDate.Width = 110;
            // 
            // colLastMessageBlock
            // 
            this.colLastMessageBlock.DataPropertyName = "colLastMessageBlock";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLastMessageBlock.DefaultCellStyle = dataGridViewCellStyle10;
            this.colLastMessageBlock.HeaderText = "Posledná správa\r\n [blok]";
            this.colLastMessageBlock.Name = "colLastMessageBlock";
            this.colLastMessageBlock.ToolTipText = "Počiatočný blok poslednej správy";
            this.colLastMessageBlock.VisitedLinkColor = System.Drawing.Color.Blue;
            this.colLastMessageBlock.Width = 110;
            // 
            // colLastMessageDate
            // 
            this.colLastMessageDate.DataPropertyName = "colLastMessageDate";
            dataGridViewCellStyle11.Format = "dd.MM.yyyy HH:mm:ss";
            this.colLastMessageDate.DefaultCellStyle = dataGridViewCellStyle11;
            this.colLastMessageDate.HeaderText = "Posledná správa\r\n [dátum]";
            this.colLastMessageDate.Name = "colLastMessageDate";
            this.colLastMessageDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastMessageDate.ToolTipText = "Dátum poslednej správy";
            this.colLastMessageDate.Width = 120;
            // 
            // tabPageStatisticsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tblStatistics );
            this.Controls.Add( this.pnlSatatisticsHeader );
            this.Name = "tabPageStatisticsControl";
            this.Size = new System.Drawing.Size( 1062, 653 );
            this.pnlSatatisticsHeader.ResumeLayout( false );
            this.flowLayoutPanel1.ResumeLayout( false );
            this.flowLayoutPanel1.PerformLayout();
            this.gbStatParameters.ResumeLayout( false );
            this.gbStatSummary.ResumeLayout( false );
            this.gbStatSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblStatistics)).EndInit();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel pnlSatatisticsHeader;
        private System.Windows.Forms.GroupBox gbStatParameters;
        /// <summary>
        /// When checked, DisplayStatistics expands every node after a load; otherwise it collapses
        /// them.
        /// </summary>
        private System.Windows.Forms.CheckBox cbExpanded;
        /// <summary>
        /// Stays hidden until CalculateSumary gets a non-empty statistic.
        /// </summary>
        private System.Windows.Forms.GroupBox gbStatSummary;
        private System.Windows.Forms.LinkLabel lblStatLastMessageVal;
        private System.Windows.Forms.LinkLabel lblStatFirstMessageVal;
        private System.Windows.Forms.Label lblStatLastMessageDateVal;
        private System.Windows.Forms.Label lblStatLastMessage;
        private System.Windows.Forms.Label lblStatFirstMessageDateVal;
        private System.Windows.Forms.Label lblStatFirstMessage;
        private System.Windows.Forms.Label lblStatPocetBlokovVal;
        private System.Windows.Forms.Label lblStatPocetBlokov;
        private System.Windows.Forms.Label lblStatPocetSpravVal;
        private System.Windows.Forms.Label lblStatPocetSprav;
        private System.Windows.Forms.Button btnGenerateStatistics;
        /// <summary>
        /// Tree grid: row levels come from the bound StatisticalDataSource, and the tree methods
        /// set row visibility directly.
        /// </summary>
        private BrameLinTable tblStatistics;
        /// <summary>
        /// Supplies the start block choice and the dates that GenerateStatistics turns into the ID
        /// and time range.
        /// </summary>
        private ChduRangeControl chduRangeControl;
        /// <summary>
        /// Holds the plus or minus image of parent rows; the constructor marks it in its Tag with
        /// DoNotDisplay.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn colLevelImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessageType;
        private System.Windows.Forms.DataGridViewLinkColumn colMessageCount;
        private System.Windows.Forms.DataGridViewLinkColumn colAvgDay;
        private System.Windows.Forms.DataGridViewLinkColumn colAvgMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDamagedMessageCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlockCount;
        private System.Windows.Forms.DataGridViewLinkColumn colFirstMessageBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFirstMessageDate;
        private System.Windows.Forms.DataGridViewLinkColumn colLastMessageBlock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastMessageDate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }

}
