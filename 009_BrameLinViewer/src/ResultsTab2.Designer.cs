using System;
using System.Windows.Forms;

public sealed class ResultsTab2 : BaseSettingsPanel 
{
	private global::System.ComponentModel.IContainer components; 

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private System.Windows.Forms.Panel topPanel;
	private System.Windows.Forms.GroupBox displayGroupBox;
	private System.Windows.Forms.GroupBox connectionGroupBox;
	private System.Windows.Forms.LinkLabel lastAttemptLink;
	private System.Windows.Forms.LinkLabel lastOkLink;
	private System.Windows.Forms.Label lastAttemptDetailsLabel;
	private System.Windows.Forms.Label lastAttemptLabel;
	private System.Windows.Forms.Label lastOkDetailsLabel;
	private System.Windows.Forms.Label lastOkLabel;
	private System.Windows.Forms.Label checkConnectionLabel;
	private System.Windows.Forms.Label timeLabel;
	private System.Windows.Forms.Label cancelSearchLabel;
	private System.Windows.Forms.Label statusLabel;
	private System.Windows.Forms.Button incomingButton;
	private ExtendedDataGridView grid;
	private DateRangePanel dateRangePanel;
	private System.Windows.Forms.Button outgoingButton;
	private System.Windows.Forms.FlowLayoutPanel buttonsPanel;
	private System.Windows.Forms.DataGridViewTextBoxColumn idColumn;
	private DataGridViewTextBoxColumn replyToColumn;

	private System.Windows.Forms.DataGridViewLinkColumn incomingNumberColumn;
	private System.Windows.Forms.DataGridViewLinkColumn outgoingNumberColumn;
	private System.Windows.Forms.DataGridViewLinkColumn createdDateColumn;
	private System.Windows.Forms.DataGridViewLinkColumn registeredDateColumn;
	private DataGridViewTextBoxColumn codeColumn;
	private DataGridViewTextBoxColumn stateColumn;
	private DataGridViewTextBoxColumn structureColumn;
	private DataGridViewTextBoxColumn operationColumn;
	private DataGridViewTextBoxColumn recipientArmColumn;
	private DataGridViewTextBoxColumn recipientArmCodeColumn;
	private DataGridViewTextBoxColumn senderArmColumn;
	private DataGridViewTextBoxColumn senderArmCodeColumn;
	private DataGridViewTextBoxColumn recipientColumn;
	private DataGridViewTextBoxColumn recipientCodeColumn;
	private DataGridViewTextBoxColumn senderColumn;
	private DataGridViewTextBoxColumn senderCodeColumn;
	private DataGridViewTextBoxColumn recordDateColumn;
	private DataGridViewTextBoxColumn processColumn;
	private DataGridViewTextBoxColumn regulationColumn;
	private DataGridViewTextBoxColumn parameterColumn;
	private DataGridViewTextBoxColumn documentStateColumn;
	private DataGridViewTextBoxColumn relativeDateColumn;
	private DataGridViewTextBoxColumn automationDateColumn;
	private DataGridViewTextBoxColumn termColumn;
	private DataGridViewTextBoxColumn expectedCodeColumn;
	private DataGridViewTextBoxColumn initialCodeColumn;
	private DataGridViewTextBoxColumn changesColumn;
	private DataGridViewTextBoxColumn infoColumn;
	private DataGridViewTextBoxColumn processingDateColumn;
	private DataGridViewTextBoxColumn dataColumn;
	private DataGridViewTextBoxColumn dataTypeColumn;
	private DataGridViewTextBoxColumn operationIdColumn;
	private DataGridViewTextBoxColumn operationCodeColumn;
	private DataGridViewTextBoxColumn extraOperationColumn;
	private DataGridViewTextBoxColumn extraOperationCodeColumn;
	private DataGridViewTextBoxColumn parentColumn;

	public ResultsTab2()
	{
		InitializeComponent();
		if (!this.DesignMode)
		{
			grid.WrapHeaders();   
		}
	}

	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		grid.Focus();
	}

	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		if (keyData == Keys.F2)
			LoadMessages(BramelinDrv.CHDU.EMessageType.Income);
		else
		{
			if (keyData == Keys.F3)
				LoadMessages(BramelinDrv.CHDU.EMessageType.Outcome);
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	public override void OnActivated()
	{
		base.OnActivated();
		grid.ShowFilter();
	}

	public override void OnDeactivated()
	{
		base.OnDeactivated();
		grid.HideFilter();
	}

	/// <summary>
	/// Получает настройки
	/// </summary>
	/// <returns> Сведения об объекте настроек вывода таблицы.  </returns>
	public override object GetSettings()
	{
		return new BrameLinViewer.Settings.XML.TabSettingSer()
		{
			Id = GetDisplayName(),
			Range = dateRangePanel.GetSettings() as BrameLinViewer.Settings.XML.RangeSettingsStatisticsSer,
			Columns = grid.SaveColumnSettings() as BrameLinViewer.Settings.XML.ColumnSettingsSer,
		};
	}

	/// <summary>
	/// Устанавливает настройки.  
	/// </summary>
	public override void ApplySettings(object settings)
	{
		BrameLinViewer.Settings.XML.TabSettingSer tsetting = settings as BrameLinViewer.Settings.XML.TabSettingSer;
		if (tsetting!=null){
			if (tsetting.Range != null) dateRangePanel.ApplySettings(tsetting.Range);
			grid.RestoreColumnSettings(tsetting.Columns);
		}
	}

	private void OnIncomingClick(object sender, EventArgs e)
	{
		LoadMessages(BramelinDrv.CHDU.EMessageType.Income);
	}
	
	private void OnOutgoingClick(object sender, EventArgs e)
	{
		LoadMessages(BramelinDrv.CHDU.EMessageType.Outcome);
	}

	private void LoadMessages(BramelinDrv.CHDU.EMessageType messageType)
	{
		ResultDataSource dataSource = grid.DataSource as ResultDataSource;
		if (dataSource == null)
		{
			dataSource = new ResultDataSource();
			
			dataSource.dvp(OnDataRefreshed); 
			grid.DataSource = dataSource;
		}
		ActionHandler handler = new MessageQuery(ExecuteQuery, messageType);
		ProgressDialog dialog = new ProgressDialog(new ReceiptGridClearer(AppState.GetSettingsController(), AppState.GetAuthSession(), AppState.GetClientState()), handler, StringTable.eba(-1236730406), StringTable.eba(-1236730471), false);
		try
		{ dialog.ShowDialog(this); }
		finally
		{
			dialog.Dispose();
		}            
		grid.DataSource = dataSource;
		grid.Focus();
		if (messageType == BramelinDrv.CHDU.EMessageType.Outcome)
		{
			grid.Columns[ResultDataSource.dua].Visible = false;
			grid.Columns[ResultDataSource.due].Visible = false;
			grid.Columns[ResultDataSource.duh].Visible = false;
		}
		else
		{
			grid.Columns[ResultDataSource.dua].Visible = true;
			grid.Columns[ResultDataSource.due].Visible = true;
			grid.Columns[ResultDataSource.duh].Visible = true;
		}
	}

	private object ExecuteQuery(object state)
	{
	try { 
		OperationContext context = state as OperationContext;
		if (context != null)
		{
			ReceiptGridClearer clearer = context.Host() as ReceiptGridClearer;
			if (clearer != null)
			{
				MessageQuery query = context.Settings().fld() as MessageQuery;
				if (query != null)
				{
					ResultDataSource source = grid.DataSource as ResultDataSource;
					if (source != null)
					{
						clearer.ClearGrid(grid);
					}
					if (grid.InvokeRequired)
					{
						grid.Invoke(new MethodInvoker(ClearGridDataSource));
					}
					else
					{
						grid.DataSource = null;
					}
					
					long accountId = 0;
					DateTime startDate = DateTime.MinValue ;
					if (dateRangePanel.IsFullRangeSelected())
					{
						if (AppState.GetAuthSession() != null)
						{
							accountId = AppState.GetAuthSession().__nd0ddde731bd3370e13909a7c().esj();
						}
						else accountId = 0;
						startDate = DateTime.MinValue;
					}
					else
					{
						accountId = 0;
						startDate = new DateTime(dateRangePanel.GetStartDate().Year, dateRangePanel.GetStartDate().Month, dateRangePanel.GetStartDate().Day, 0, 0, 0);
					}
					   
					DateTime endDate = new DateTime(dateRangePanel.GetEndDate().Year, dateRangePanel.GetEndDate().Month, dateRangePanel.GetEndDate().Day, 23, 59, 59);

					if (grid.InvokeRequired)
					{
						grid.Invoke(new MethodInvoker(CloseFilterIfNotFiltered));
					}
					else
					{
						if (grid.HasFilter() && !grid.IsFiltered())
							grid.CloseFilter();
					}
					source.dvp(AppState.GetAuthSession(), new StatisticsRequest(accountId, startDate, endDate, query.cql(), null), context.Callback());
				}
			}
		 }
		}
		catch (Exception ex)
		{
			if (grid.InvokeRequired)
				grid.BeginInvoke(new MethodInvoker(delegate { MessageBox.Show(this, ex.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error); }));
			else
				MessageBox.Show(this, ex.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		return null;
	}

	private void OnDataRefreshed()
	{
		if (grid.IsFiltered())
			grid.ApplyFilterIfOpen();
	} 

	private void OnGridCellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		if (e.ColumnIndex >= 0 && (grid.Columns[e.ColumnIndex].Name == ResultDataSource.dtz 
			|| grid.Columns[e.ColumnIndex].Name == ResultDataSource.duc
			|| grid.Columns[e.ColumnIndex].Name == ResultDataSource.dud))
		{
			long s;

			if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && long.TryParse(Convert.ToString(grid[e.ColumnIndex, e.RowIndex].Value), out s) && s != -1)
			{
				AppState.ForwardToAxv(s);
			}
		}
	}

	#region .Designer.cs
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle idCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle replyToCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle incomingNumberCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle outgoingNumberCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle createdDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle registeredDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle codeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle stateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle structureCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle operationCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle recipientArmCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle recipientArmCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle senderArmCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle senderArmCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle recipientCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle recipientCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle senderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle senderCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle recordDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle processCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle regulationCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle parameterCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle documentStateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle relativeDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle automationDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle termCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle expectedCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle initialCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle changesCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle infoCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle processingDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataTypeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle operationIdCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle operationCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle extraOperationCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle extraOperationCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle parentCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
		this.topPanel = new System.Windows.Forms.Panel();
		this.buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
		this.incomingButton = new System.Windows.Forms.Button();
		this.outgoingButton = new System.Windows.Forms.Button();
		this.displayGroupBox = new System.Windows.Forms.GroupBox();
		this.dateRangePanel = new DateRangePanel();
		this.connectionGroupBox = new System.Windows.Forms.GroupBox();
		this.lastAttemptLink = new System.Windows.Forms.LinkLabel();
		this.lastOkLink = new System.Windows.Forms.LinkLabel();
		this.lastAttemptDetailsLabel = new System.Windows.Forms.Label();
		this.lastAttemptLabel = new System.Windows.Forms.Label();
		this.lastOkDetailsLabel = new System.Windows.Forms.Label();
		this.lastOkLabel = new System.Windows.Forms.Label();
		this.checkConnectionLabel = new System.Windows.Forms.Label();
		this.timeLabel = new System.Windows.Forms.Label();
		this.cancelSearchLabel = new System.Windows.Forms.Label();
		this.statusLabel = new System.Windows.Forms.Label();
		this.grid = new ExtendedDataGridView(this.components);
		this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.replyToColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.incomingNumberColumn = new System.Windows.Forms.DataGridViewLinkColumn();
		this.outgoingNumberColumn = new System.Windows.Forms.DataGridViewLinkColumn();
		this.createdDateColumn = new System.Windows.Forms.DataGridViewLinkColumn();
		this.registeredDateColumn = new System.Windows.Forms.DataGridViewLinkColumn();
		this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.structureColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.operationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.recipientArmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.recipientArmCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.senderArmColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.senderArmCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.recipientColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.recipientCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.senderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.senderCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.recordDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.processColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.regulationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.parameterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.documentStateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.relativeDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.automationDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.termColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.expectedCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.initialCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.changesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.infoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.processingDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dataTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.operationIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.operationCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.extraOperationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.extraOperationCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.parentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.topPanel.SuspendLayout();
		this.buttonsPanel.SuspendLayout();
		this.displayGroupBox.SuspendLayout();
		this.connectionGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		this.SuspendLayout();
		// 
		// topPanel
		// 
		this.topPanel.Controls.Add(this.buttonsPanel);
		this.topPanel.Controls.Add(this.displayGroupBox);
		this.topPanel.Controls.Add(this.connectionGroupBox);
		this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.topPanel.Location = new System.Drawing.Point(0, 0);
		this.topPanel.Name = StringTable.eba(-1236730444);
		this.topPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.topPanel.Size = new System.Drawing.Size(992, 131);
		this.topPanel.TabIndex = 2;
		// 
		// buttonsPanel
		// 
		this.buttonsPanel.Controls.Add(this.incomingButton);
		this.buttonsPanel.Controls.Add(this.outgoingButton);
		this.buttonsPanel.Location = new System.Drawing.Point(251, 89);
		this.buttonsPanel.Name = StringTable.eba(-1236732119);
		this.buttonsPanel.Size = new System.Drawing.Size(554, 37);
		this.buttonsPanel.TabIndex = 19;
		// 
		// incomingButton
		// 
		this.incomingButton.AutoSize = true;
		this.incomingButton.Location = new System.Drawing.Point(3, 3);
		this.incomingButton.Name = StringTable.eba(-1236730460);
		this.incomingButton.Size = new System.Drawing.Size(125, 32);
		this.incomingButton.TabIndex = 12;
		this.incomingButton.Text = StringTable.eba(-1236730552);
		this.incomingButton.UseVisualStyleBackColor = true;
		this.incomingButton.Click += new System.EventHandler(this.OnIncomingClick);
		// 
		// outgoingButton
		// 
		this.outgoingButton.AutoSize = true;
		this.outgoingButton.Location = new System.Drawing.Point(134, 3);
		this.outgoingButton.Name = StringTable.eba(-1236730516);
		this.outgoingButton.Size = new System.Drawing.Size(144, 32);
		this.outgoingButton.TabIndex = 18;
		this.outgoingButton.Text = StringTable.eba(-1236730614);
		this.outgoingButton.UseVisualStyleBackColor = true;
		this.outgoingButton.Click += new System.EventHandler(this.OnOutgoingClick);
		// 
		// displayGroupBox
		// 
		this.displayGroupBox.Controls.Add(this.dateRangePanel);
		this.displayGroupBox.Location = new System.Drawing.Point(3, 5);
		this.displayGroupBox.Name = StringTable.eba(-1236730580);
		this.displayGroupBox.Size = new System.Drawing.Size(246, 121);
		this.displayGroupBox.TabIndex = 17;
		this.displayGroupBox.TabStop = false;
		this.displayGroupBox.Text = StringTable.eba(-1236730149);
		// 
		// dateRangePanel
		// 
		this.dateRangePanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dateRangePanel.Location = new System.Drawing.Point(3, 16);
		this.dateRangePanel.Name = StringTable.eba(-1236730128);
		this.dateRangePanel.Size = new System.Drawing.Size(240, 102);
		this.dateRangePanel.TabIndex = 0;
		// 
		// connectionGroupBox
		// 
		this.connectionGroupBox.Controls.Add(this.lastAttemptLink);
		this.connectionGroupBox.Controls.Add(this.lastOkLink);
		this.connectionGroupBox.Controls.Add(this.lastAttemptDetailsLabel);
		this.connectionGroupBox.Controls.Add(this.lastAttemptLabel);
		this.connectionGroupBox.Controls.Add(this.lastOkDetailsLabel);
		this.connectionGroupBox.Controls.Add(this.lastOkLabel);
		this.connectionGroupBox.Controls.Add(this.checkConnectionLabel);
		this.connectionGroupBox.Controls.Add(this.timeLabel);
		this.connectionGroupBox.Controls.Add(this.cancelSearchLabel);
		this.connectionGroupBox.Controls.Add(this.statusLabel);
		this.connectionGroupBox.Location = new System.Drawing.Point(255, 11);
		this.connectionGroupBox.Name = StringTable.eba(-1236730213);
		this.connectionGroupBox.Size = new System.Drawing.Size(550, 72);
		this.connectionGroupBox.TabIndex = 14;
		this.connectionGroupBox.TabStop = false;
		this.connectionGroupBox.Text = StringTable.eba(-1236730233);
		this.connectionGroupBox.Visible = false;
		// 
		// lastAttemptLink
		// 
		this.lastAttemptLink.AutoSize = true;
		this.lastAttemptLink.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lastAttemptLink.Location = new System.Drawing.Point(297, 40);
		this.lastAttemptLink.Name = StringTable.eba(-1236730191);
		this.lastAttemptLink.Size = new System.Drawing.Size(63, 13);
		this.lastAttemptLink.TabIndex = 16;
		this.lastAttemptLink.TabStop = true;
		this.lastAttemptLink.Text = StringTable.eba(-1236732057);
		// 
		// lastOkLink
		// 
		this.lastOkLink.AutoSize = true;
		this.lastOkLink.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lastOkLink.Location = new System.Drawing.Point(297, 22);
		this.lastOkLink.Name = StringTable.eba(-1236730283);
		this.lastOkLink.Size = new System.Drawing.Size(63, 13);
		this.lastOkLink.TabIndex = 15;
		this.lastOkLink.TabStop = true;
		this.lastOkLink.Text = StringTable.eba(-1236732057);
		// 
		// lastAttemptDetailsLabel
		// 
		this.lastAttemptDetailsLabel.AutoSize = true;
		this.lastAttemptDetailsLabel.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lastAttemptDetailsLabel.Location = new System.Drawing.Point(438, 40);
		this.lastAttemptDetailsLabel.Name = StringTable.eba(-1236730246);
		this.lastAttemptDetailsLabel.Size = new System.Drawing.Size(51, 13);
		this.lastAttemptDetailsLabel.TabIndex = 14;
		this.lastAttemptDetailsLabel.Text = StringTable.eba(-1236730338);
		// 
		// lastAttemptLabel
		// 
		this.lastAttemptLabel.AutoSize = true;
		this.lastAttemptLabel.Location = new System.Drawing.Point(197, 40);
		this.lastAttemptLabel.Name = StringTable.eba(-1236730352);
		this.lastAttemptLabel.Size = new System.Drawing.Size(103, 13);
		this.lastAttemptLabel.TabIndex = 13;
		this.lastAttemptLabel.Text = StringTable.eba(-1236730307);
		// 
		// lastOkDetailsLabel
		// 
		this.lastOkDetailsLabel.AutoSize = true;
		this.lastOkDetailsLabel.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lastOkDetailsLabel.Location = new System.Drawing.Point(438, 22);
		this.lastOkDetailsLabel.Name = StringTable.eba(-1236730333);
		this.lastOkDetailsLabel.Size = new System.Drawing.Size(51, 13);
		this.lastOkDetailsLabel.TabIndex = 12;
		this.lastOkDetailsLabel.Text = StringTable.eba(-1236730338);
		// 
		// lastOkLabel
		// 
		this.lastOkLabel.AutoSize = true;
		this.lastOkLabel.Location = new System.Drawing.Point(197, 22);
		this.lastOkLabel.Name = StringTable.eba(-1236729916);
		this.lastOkLabel.Size = new System.Drawing.Size(81, 13);
		this.lastOkLabel.TabIndex = 11;
		this.lastOkLabel.Text = StringTable.eba(-1236729874);
		// 
		// checkConnectionLabel
		// 
		this.checkConnectionLabel.AutoSize = true;
		this.checkConnectionLabel.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.checkConnectionLabel.Location = new System.Drawing.Point(85, 40);
		this.checkConnectionLabel.Name = StringTable.eba(-1236729960);
		this.checkConnectionLabel.Size = new System.Drawing.Size(87, 13);
		this.checkConnectionLabel.TabIndex = 10;
		this.checkConnectionLabel.Text = StringTable.eba(-1236732331);
		// 
		// timeLabel
		// 
		this.timeLabel.AutoSize = true;
		this.timeLabel.Location = new System.Drawing.Point(6, 40);
		this.timeLabel.Name = StringTable.eba(-1236729984);
		this.timeLabel.Size = new System.Drawing.Size(73, 13);
		this.timeLabel.TabIndex = 9;
		this.timeLabel.Text = StringTable.eba(-1236729939);
		// 
		// cancelSearchLabel
		// 
		this.cancelSearchLabel.AutoSize = true;
		this.cancelSearchLabel.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.cancelSearchLabel.Location = new System.Drawing.Point(85, 22);
		this.cancelSearchLabel.Name = StringTable.eba(-1236730038);
		this.cancelSearchLabel.Size = new System.Drawing.Size(81, 13);
		this.cancelSearchLabel.TabIndex = 8;
		this.cancelSearchLabel.Text = StringTable.eba(-1236729995);
		// 
		// statusLabel
		// 
		this.statusLabel.AutoSize = true;
		this.statusLabel.Location = new System.Drawing.Point(6, 22);
		this.statusLabel.Name = StringTable.eba(-1236730092);
		this.statusLabel.Size = new System.Drawing.Size(67, 13);
		this.statusLabel.TabIndex = 7;
		this.statusLabel.Text = StringTable.eba(-1236730112);
		// 
		// grid
		// 
		this.grid.AllowUserToAddRows = false;
		this.grid.AllowUserToDeleteRows = false;
		this.grid.AllowUserToResizeRows = false;
		this.grid.BackgroundColor = System.Drawing.Color.White;
		headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
		headerCellStyle.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
		headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.grid.ColumnHeadersDefaultCellStyle = headerCellStyle;
		this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.idColumn,
        this.replyToColumn,
        this.incomingNumberColumn,
        this.outgoingNumberColumn,
        this.createdDateColumn,
        this.registeredDateColumn,
        this.codeColumn,
        this.stateColumn,
        this.structureColumn,
        this.operationColumn,
        this.recipientArmColumn,
        this.recipientArmCodeColumn,
        this.senderArmColumn,
        this.senderArmCodeColumn,
        this.recipientColumn,
        this.recipientCodeColumn,
        this.senderColumn,
        this.senderCodeColumn,
        this.recordDateColumn,
        this.processColumn,
        this.regulationColumn,
        this.parameterColumn,
        this.documentStateColumn,
        this.relativeDateColumn,
        this.automationDateColumn,
        this.termColumn,
        this.expectedCodeColumn,
        this.initialCodeColumn,
        this.changesColumn,
        this.infoColumn,
        this.processingDateColumn,
        this.dataColumn,
        this.dataTypeColumn,
        this.operationIdColumn,
        this.operationCodeColumn,
        this.extraOperationColumn,
        this.extraOperationCodeColumn,
        this.parentColumn});
		this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.grid.Location = new System.Drawing.Point(0, 131);
		this.grid.Name = StringTable.eba(-1236730077);
		this.grid.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.grid.RowHeadersWidth = 20;
		this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.grid.Size = new System.Drawing.Size(992, 362);
		this.grid.TabIndex = 3;
		this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnGridCellContentClick);
		// 
		// idColumn
		// 
		this.idColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
		this.idColumn.DataPropertyName = StringTable.eba(-1236737842);
		idCellStyle.Format = StringTable.eba(-1236737802);
		this.idColumn.DefaultCellStyle = idCellStyle;
		this.idColumn.HeaderText = StringTable.eba(-1236737817);
		this.idColumn.MinimumWidth = 70;
		this.idColumn.Name = StringTable.eba(-1236737842);
		this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.idColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.idColumn.ToolTipText = StringTable.eba(-1236737893);
		// 
		// replyToColumn
		// 
		this.replyToColumn.DataPropertyName = StringTable.eba(-1236737915);
		replyToCellStyle.Font = new System.Drawing.Font(StringTable.eba(-1236747223), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		replyToCellStyle.Format = StringTable.eba(-1236737802);
		this.replyToColumn.DefaultCellStyle = replyToCellStyle;
		this.replyToColumn.HeaderText = StringTable.eba(-1236737878);
		this.replyToColumn.Name = StringTable.eba(-1236737915);
		this.replyToColumn.ToolTipText = StringTable.eba(-1236737958);
		this.replyToColumn.Width = 70;
		// 
		// incomingNumberColumn
		// 
		this.incomingNumberColumn.DataPropertyName = StringTable.eba(-1236737925);
		incomingNumberCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.incomingNumberColumn.DefaultCellStyle = incomingNumberCellStyle;
		this.incomingNumberColumn.HeaderText = StringTable.eba(-1236737950);
		this.incomingNumberColumn.Name = StringTable.eba(-1236737925);
		this.incomingNumberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.incomingNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.incomingNumberColumn.ToolTipText = StringTable.eba(-1236738023);
		this.incomingNumberColumn.Width = 60;
		// 
		// outgoingNumberColumn
		// 
		this.outgoingNumberColumn.DataPropertyName = StringTable.eba(-1236738046);
		outgoingNumberCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.outgoingNumberColumn.DefaultCellStyle = outgoingNumberCellStyle;
		this.outgoingNumberColumn.HeaderText = StringTable.eba(-1236738000);
		this.outgoingNumberColumn.Name = StringTable.eba(-1236738046);
		this.outgoingNumberColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.outgoingNumberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.outgoingNumberColumn.ToolTipText = StringTable.eba(-1236738016);
		this.outgoingNumberColumn.Width = 60;
		// 
		// createdDateColumn
		// 
		this.createdDateColumn.DataPropertyName = StringTable.eba(-1236737560);
		createdDateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.createdDateColumn.DefaultCellStyle = createdDateCellStyle;
		this.createdDateColumn.HeaderText = StringTable.eba(-1236737646);
		this.createdDateColumn.Name = StringTable.eba(-1236737560);
		this.createdDateColumn.ToolTipText = StringTable.eba(-1236737602);
		this.createdDateColumn.Width = 60;
		// 
		// registeredDateColumn
		// 
		this.registeredDateColumn.DataPropertyName = StringTable.eba(-1236737726);
		registeredDateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.registeredDateColumn.DefaultCellStyle = registeredDateCellStyle;
		this.registeredDateColumn.HeaderText = StringTable.eba(-1236737693);
		this.registeredDateColumn.Name = StringTable.eba(-1236737726);
		this.registeredDateColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.registeredDateColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.registeredDateColumn.ToolTipText = StringTable.eba(-1236737781);
		this.registeredDateColumn.Width = 60;
		// 
		// codeColumn
		// 
		this.codeColumn.DataPropertyName = StringTable.eba(-1236737757);
		codeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		codeCellStyle.Format = StringTable.eba(-1236737337);
		this.codeColumn.DefaultCellStyle = codeCellStyle;
		this.codeColumn.HeaderText = StringTable.eba(-1236737284);
		this.codeColumn.Name = StringTable.eba(-1236737757);
		this.codeColumn.ToolTipText = StringTable.eba(-1236737284);
		this.codeColumn.Width = 70;
		// 
		// stateColumn
		// 
		this.stateColumn.DataPropertyName = StringTable.eba(-1236737391);
		stateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		stateCellStyle.Format = StringTable.eba(-1236737337);
		this.stateColumn.DefaultCellStyle = stateCellStyle;
		this.stateColumn.HeaderText = StringTable.eba(-1236737354);
		this.stateColumn.Name = StringTable.eba(-1236737391);
		this.stateColumn.ToolTipText = StringTable.eba(-1236737354);
		this.stateColumn.Width = 60;
		// 
		// structureColumn
		// 
		this.structureColumn.DataPropertyName = StringTable.eba(-1236737455);
		structureCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		structureCellStyle.Format = StringTable.eba(-1236737802);
		this.structureColumn.DefaultCellStyle = structureCellStyle;
		this.structureColumn.HeaderText = StringTable.eba(-1236737428);
		this.structureColumn.Name = StringTable.eba(-1236737455);
		this.structureColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.structureColumn.ToolTipText = StringTable.eba(-1236737516);
		this.structureColumn.Width = 90;
		// 
		// operationColumn
		// 
		this.operationColumn.DataPropertyName = StringTable.eba(-1236737027);
		operationCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		operationCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.operationColumn.DefaultCellStyle = operationCellStyle;
		this.operationColumn.HeaderText = StringTable.eba(-1236737122);
		this.operationColumn.Name = StringTable.eba(-1236737027);
		this.operationColumn.ToolTipText = StringTable.eba(-1236737145);
		this.operationColumn.Width = 50;
		// 
		// recipientArmColumn
		// 
		this.recipientArmColumn.DataPropertyName = StringTable.eba(-1236737210);
		recipientArmCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		recipientArmCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.recipientArmColumn.DefaultCellStyle = recipientArmCellStyle;
		this.recipientArmColumn.HeaderText = StringTable.eba(-1236737173);
		this.recipientArmColumn.Name = StringTable.eba(-1236737210);
		this.recipientArmColumn.ToolTipText = StringTable.eba(-1236737254);
		this.recipientArmColumn.Width = 90;
		// 
		// recipientArmCodeColumn
		// 
		this.recipientArmCodeColumn.DataPropertyName = StringTable.eba(-1236736801);
		recipientArmCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		recipientArmCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.recipientArmCodeColumn.DefaultCellStyle = recipientArmCodeCellStyle;
		this.recipientArmCodeColumn.HeaderText = StringTable.eba(-1236736828);
		this.recipientArmCodeColumn.Name = StringTable.eba(-1236736801);
		this.recipientArmCodeColumn.ToolTipText = StringTable.eba(-1236736787);
		this.recipientArmCodeColumn.Width = 50;
		// 
		// senderArmColumn
		// 
		this.senderArmColumn.DataPropertyName = StringTable.eba(-1236736834);
		senderArmCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		senderArmCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.senderArmColumn.DefaultCellStyle = senderArmCellStyle;
		this.senderArmColumn.HeaderText = StringTable.eba(-1236736857);
		this.senderArmColumn.Name = StringTable.eba(-1236736834);
		this.senderArmColumn.ToolTipText = StringTable.eba(-1236736938);
		this.senderArmColumn.Width = 90;
		// 
		// senderArmCodeColumn
		// 
		this.senderArmCodeColumn.DataPropertyName = StringTable.eba(-1236736897);
		senderArmCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		senderArmCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.senderArmCodeColumn.DefaultCellStyle = senderArmCodeCellStyle;
		this.senderArmCodeColumn.HeaderText = StringTable.eba(-1236736916);
		this.senderArmCodeColumn.Name = StringTable.eba(-1236736897);
		this.senderArmCodeColumn.ToolTipText = StringTable.eba(-1236737003);
		this.senderArmCodeColumn.Width = 50;
		// 
		// recipientColumn
		// 
		this.recipientColumn.DataPropertyName = StringTable.eba(-1236736974);
		recipientCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		recipientCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.recipientColumn.DefaultCellStyle = recipientCellStyle;
		this.recipientColumn.HeaderText = StringTable.eba(-1236736989);
		this.recipientColumn.Name = StringTable.eba(-1236736974);
		this.recipientColumn.ToolTipText = StringTable.eba(-1236736558);
		this.recipientColumn.Width = 90;
		// 
		// recipientCodeColumn
		// 
		this.recipientCodeColumn.DataPropertyName = StringTable.eba(-1236736575);
		recipientCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		recipientCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.recipientCodeColumn.DefaultCellStyle = recipientCodeCellStyle;
		this.recipientCodeColumn.HeaderText = StringTable.eba(-1236736530);
		this.recipientCodeColumn.Name = StringTable.eba(-1236736575);
		this.recipientCodeColumn.ToolTipText = StringTable.eba(-1236736617);
		this.recipientCodeColumn.Width = 50;
		// 
		// senderColumn
		// 
		this.senderColumn.DataPropertyName = StringTable.eba(-1236736588);
		senderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		senderCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.senderColumn.DefaultCellStyle = senderCellStyle;
		this.senderColumn.HeaderText = StringTable.eba(-1236736603);
		this.senderColumn.Name = StringTable.eba(-1236736588);
		this.senderColumn.ToolTipText = StringTable.eba(-1236736684);
		this.senderColumn.Width = 90;
		// 
		// senderCodeColumn
		// 
		this.senderCodeColumn.DataPropertyName = StringTable.eba(-1236736701);
		senderCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		senderCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.senderCodeColumn.DefaultCellStyle = senderCodeCellStyle;
		this.senderCodeColumn.HeaderText = StringTable.eba(-1236736658);
		this.senderCodeColumn.Name = StringTable.eba(-1236736701);
		this.senderCodeColumn.ToolTipText = StringTable.eba(-1236736745);
		this.senderCodeColumn.Width = 50;
		// 
		// recordDateColumn
		// 
		this.recordDateColumn.DataPropertyName = StringTable.eba(-1236736726);
		recordDateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		recordDateCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		recordDateCellStyle.Format = StringTable.eba(-1236737337);
		this.recordDateColumn.DefaultCellStyle = recordDateCellStyle;
		this.recordDateColumn.HeaderText = StringTable.eba(-1236736295);
		this.recordDateColumn.Name = StringTable.eba(-1236736726);
		this.recordDateColumn.ToolTipText = StringTable.eba(-1236736312);
		this.recordDateColumn.Width = 90;
		// 
		// processColumn
		// 
		this.processColumn.DataPropertyName = StringTable.eba(-1236736272);
		processCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		processCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
		this.processColumn.DefaultCellStyle = processCellStyle;
		this.processColumn.HeaderText = StringTable.eba(-1236736354);
		this.processColumn.Name = StringTable.eba(-1236736272);
		this.processColumn.ToolTipText = StringTable.eba(-1236736375);
		this.processColumn.Width = 50;
		// 
		// regulationColumn
		// 
		this.regulationColumn.DataPropertyName = StringTable.eba(-1236736342);
		regulationCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		regulationCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.regulationColumn.DefaultCellStyle = regulationCellStyle;
		this.regulationColumn.HeaderText = StringTable.eba(-1236736436);
		this.regulationColumn.Name = StringTable.eba(-1236736342);
		this.regulationColumn.ToolTipText = StringTable.eba(-1236736403);
		this.regulationColumn.Width = 90;
		// 
		// parameterColumn
		// 
		this.parameterColumn.DataPropertyName = StringTable.eba(-1236736046);
		parameterCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		parameterCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		parameterCellStyle.Format = StringTable.eba(-1236737337);
		this.parameterColumn.DefaultCellStyle = parameterCellStyle;
		this.parameterColumn.HeaderText = StringTable.eba(-1236736012);
		this.parameterColumn.Name = StringTable.eba(-1236736046);
		this.parameterColumn.ToolTipText = StringTable.eba(-1236736029);
		this.parameterColumn.Width = 90;
		// 
		// documentStateColumn
		// 
		this.documentStateColumn.DataPropertyName = StringTable.eba(-1236736182);
		documentStateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		documentStateCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.documentStateColumn.DefaultCellStyle = documentStateCellStyle;
		this.documentStateColumn.HeaderText = StringTable.eba(-1236736144);
		this.documentStateColumn.Name = StringTable.eba(-1236736182);
		this.documentStateColumn.ToolTipText = StringTable.eba(-1236736239);
		this.documentStateColumn.Width = 90;
		// 
		// relativeDateColumn
		// 
		this.relativeDateColumn.DataPropertyName = StringTable.eba(-1236735800);
		relativeDateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		relativeDateCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		relativeDateCellStyle.Format = StringTable.eba(-1236737337);
		this.relativeDateColumn.DefaultCellStyle = relativeDateCellStyle;
		this.relativeDateColumn.HeaderText = StringTable.eba(-1236735762);
		this.relativeDateColumn.Name = StringTable.eba(-1236735800);
		this.relativeDateColumn.ToolTipText = StringTable.eba(-1236735843);
		this.relativeDateColumn.Width = 90;
		// 
		// automationDateColumn
		// 
		this.automationDateColumn.DataPropertyName = StringTable.eba(-1236735817);
		automationDateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		automationDateCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.automationDateColumn.DefaultCellStyle = automationDateCellStyle;
		this.automationDateColumn.HeaderText = StringTable.eba(-1236735835);
		this.automationDateColumn.Name = StringTable.eba(-1236735817);
		this.automationDateColumn.ToolTipText = StringTable.eba(-1236735934);
		this.automationDateColumn.Width = 90;
		// 
		// termColumn
		// 
		this.termColumn.DataPropertyName = StringTable.eba(-1236735991);
		termCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		termCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		termCellStyle.Format = StringTable.eba(-1236737337);
		this.termColumn.DefaultCellStyle = termCellStyle;
		this.termColumn.HeaderText = StringTable.eba(-1236735945);
		this.termColumn.Name = StringTable.eba(-1236735991);
		this.termColumn.ToolTipText = StringTable.eba(-1236735966);
		this.termColumn.Width = 90;
		// 
		// expectedCodeColumn
		// 
		this.expectedCodeColumn.DataPropertyName = StringTable.eba(-1236735550);
		expectedCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		expectedCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.expectedCodeColumn.DefaultCellStyle = expectedCodeCellStyle;
		this.expectedCodeColumn.HeaderText = StringTable.eba(-1236735504);
		this.expectedCodeColumn.Name = StringTable.eba(-1236735550);
		this.expectedCodeColumn.ToolTipText = StringTable.eba(-1236735599);
		this.expectedCodeColumn.Width = 90;
		// 
		// initialCodeColumn
		// 
		this.initialCodeColumn.DataPropertyName = StringTable.eba(-1236735660);
		initialCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		initialCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		initialCodeCellStyle.Format = StringTable.eba(-1236737337);
		this.initialCodeColumn.DefaultCellStyle = initialCodeCellStyle;
		this.initialCodeColumn.HeaderText = StringTable.eba(-1236735678);
		this.initialCodeColumn.Name = StringTable.eba(-1236735660);
		this.initialCodeColumn.ToolTipText = StringTable.eba(-1236735631);
		this.initialCodeColumn.Width = 90;
		// 
		// changesColumn
		// 
		this.changesColumn.DataPropertyName = StringTable.eba(-1236735727);
		changesCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		changesCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.changesColumn.DefaultCellStyle = changesCellStyle;
		this.changesColumn.HeaderText = StringTable.eba(-1236735684);
		this.changesColumn.Name = StringTable.eba(-1236735727);
		this.changesColumn.ToolTipText = StringTable.eba(-1236735265);
		this.changesColumn.Width = 90;
		// 
		// infoColumn
		// 
		this.infoColumn.DataPropertyName = StringTable.eba(-1236735258);
		infoCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		infoCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		this.infoColumn.DefaultCellStyle = infoCellStyle;
		this.infoColumn.HeaderText = StringTable.eba(-1236735352);
		this.infoColumn.Name = StringTable.eba(-1236735258);
		this.infoColumn.ToolTipText = StringTable.eba(-1236735319);
		this.infoColumn.Width = 90;
		// 
		// processingDateColumn
		// 
		this.processingDateColumn.DataPropertyName = StringTable.eba(-1236735478);
		processingDateCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		processingDateCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		processingDateCellStyle.Format = StringTable.eba(-1236737337);
		this.processingDateColumn.DefaultCellStyle = processingDateCellStyle;
		this.processingDateColumn.HeaderText = StringTable.eba(-1236735444);
		this.processingDateColumn.Name = StringTable.eba(-1236735478);
		this.processingDateColumn.ToolTipText = StringTable.eba(-1236735013);
		this.processingDateColumn.Width = 90;
		// 
		// dataColumn
		// 
		this.dataColumn.DataPropertyName = StringTable.eba(-1236735042);
		dataCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		this.dataColumn.DefaultCellStyle = dataCellStyle;
		this.dataColumn.HeaderText = StringTable.eba(-1236735068);
		this.dataColumn.Name = StringTable.eba(-1236735042);
		this.dataColumn.ToolTipText = StringTable.eba(-1236735163);
		this.dataColumn.Width = 90;
		// 
		// dataTypeColumn
		// 
		this.dataTypeColumn.DataPropertyName = StringTable.eba(-1236735176);
		dataTypeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataTypeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		dataTypeCellStyle.Format = StringTable.eba(-1236737337);
		this.dataTypeColumn.DefaultCellStyle = dataTypeCellStyle;
		this.dataTypeColumn.HeaderText = StringTable.eba(-1236734754);
		this.dataTypeColumn.Name = StringTable.eba(-1236735176);
		this.dataTypeColumn.ToolTipText = StringTable.eba(-1236734771);
		this.dataTypeColumn.Width = 90;
		// 
		// operationIdColumn
		// 
		this.operationIdColumn.DataPropertyName = StringTable.eba(-1236734747);
		operationIdCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		operationIdCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		this.operationIdColumn.DefaultCellStyle = operationIdCellStyle;
		this.operationIdColumn.HeaderText = StringTable.eba(-1236734829);
		this.operationIdColumn.Name = StringTable.eba(-1236734747);
		this.operationIdColumn.ToolTipText = StringTable.eba(-1236734800);
		this.operationIdColumn.Width = 90;
		// 
		// operationCodeColumn
		// 
		this.operationCodeColumn.DataPropertyName = StringTable.eba(-1236734861);
		operationCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		operationCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		operationCodeCellStyle.Format = StringTable.eba(-1236737337);
		this.operationCodeColumn.DefaultCellStyle = operationCodeCellStyle;
		this.operationCodeColumn.HeaderText = StringTable.eba(-1236734879);
		this.operationCodeColumn.Name = StringTable.eba(-1236734861);
		this.operationCodeColumn.ToolTipText = StringTable.eba(-1236734964);
		this.operationCodeColumn.Width = 90;
		// 
		// extraOperationColumn
		// 
		this.extraOperationColumn.DataPropertyName = StringTable.eba(-1236734934);
		extraOperationCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		extraOperationCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		this.extraOperationColumn.DefaultCellStyle = extraOperationCellStyle;
		this.extraOperationColumn.HeaderText = StringTable.eba(-1236734504);
		this.extraOperationColumn.Name = StringTable.eba(-1236734934);
		this.extraOperationColumn.ToolTipText = StringTable.eba(-1236734471);
		this.extraOperationColumn.Width = 90;
		// 
		// extraOperationCodeColumn
		// 
		this.extraOperationCodeColumn.DataPropertyName = StringTable.eba(-1236734536);
		extraOperationCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		extraOperationCodeCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		extraOperationCodeCellStyle.Format = StringTable.eba(-1236737337);
		this.extraOperationCodeColumn.DefaultCellStyle = extraOperationCodeCellStyle;
		this.extraOperationCodeColumn.HeaderText = StringTable.eba(-1236734554);
		this.extraOperationCodeColumn.Name = StringTable.eba(-1236734536);
		this.extraOperationCodeColumn.ToolTipText = StringTable.eba(-1236734635);
		this.extraOperationCodeColumn.Width = 90;
		// 
		// parentColumn
		// 
		this.parentColumn.DataPropertyName = StringTable.eba(-1236734605);
		parentCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		parentCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
		this.parentColumn.DefaultCellStyle = parentCellStyle;
		this.parentColumn.HeaderText = StringTable.eba(-1236734690);
		this.parentColumn.Name = StringTable.eba(-1236734605);
		this.parentColumn.ToolTipText = StringTable.eba(-1236734719);
		this.parentColumn.Width = 90;
		// 
		// ResultsTab2
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.grid);
		this.Controls.Add(this.topPanel);
		this.Name = StringTable.eba(-1236734268);
		this.Size = new System.Drawing.Size(992, 493);
		this.topPanel.ResumeLayout(false);
		this.buttonsPanel.ResumeLayout(false);
		this.buttonsPanel.PerformLayout();
		this.displayGroupBox.ResumeLayout(false);
		this.connectionGroupBox.ResumeLayout(false);
		this.connectionGroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion

	private void ClearGridDataSource()
	{
		grid.DataSource = null;
	}

	private void CloseFilterIfNotFiltered()
	{
		if (grid.HasFilter() && !grid.IsFiltered()) grid.CloseFilter();
	}
}
