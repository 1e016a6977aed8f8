#pragma warning disable 1591

partial class ResultsTab
{
	/// <summary> 
	/// Erforderliche Designervariable.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary> 
	/// Bereinigen, alle verwendeten Ressourcen.
	/// </summary>
	/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Vom Komponenten-Designer generierter Code

	/// <summary> 
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
		this.filterSettingsControl1 = new FilterPanel();
		this.controlsPanel = new System.Windows.Forms.Panel();
		this.defaultValues = new System.Windows.Forms.CheckBox();
		this.filter = new System.Windows.Forms.Button();
		this.dataGridView1 = new ExtendedDataGridView(this.components);
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.addressmatching = new System.Windows.Forms.CheckBox();
		this.countrynameid = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.billnumber = new System.Windows.Forms.DataGridViewLinkColumn();
		this.pnnumber = new System.Windows.Forms.DataGridViewLinkColumn();
		this.vesselnr = new System.Windows.Forms.DataGridViewLinkColumn();
		this.pndate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consigneename = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.traderpostcode = new System.Windows.Forms.DataGridViewLinkColumn();
		this.traderstreet = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consigneestreet = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consigneestate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.traderstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.declarantregion = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.loaddate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.fromdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.serviceprovidername = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.serviceproviderregion = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.sentdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.sendname = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.seqnumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.stocklocationno = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.dunovest = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consigneeregion = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.billrefno2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.unloaddate = new System.Windows.Forms.DataGridViewLinkColumn();
		this.delaratorname = new System.Windows.Forms.DataGridViewLinkColumn();
		this.declarantpostcode = new System.Windows.Forms.DataGridViewLinkColumn();
		this.traderadri = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.tradername = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.declarantcity = new System.Windows.Forms.DataGridViewLinkColumn();
		this.consignorpostcode = new System.Windows.Forms.DataGridViewLinkColumn();
		this.consignorstreet = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consignorstate = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consignorregion = new System.Windows.Forms.DataGridViewLinkColumn();
		this.consignorcity = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.consigneecity = new System.Windows.Forms.DataGridViewLinkColumn();
		this.traderregion = new System.Windows.Forms.DataGridViewLinkColumn();
		this.serviceproviderstate = new System.Windows.Forms.DataGridViewLinkColumn();
		this.controlsPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
		this.tableLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// filterSettingsControl1
		// 
		this.filterSettingsControl1.SetLabel("Filter");
		this.filterSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.filterSettingsControl1.SetFilterGroups(FilterGroups.All);
		this.filterSettingsControl1.Location = new System.Drawing.Point(0, 0);
		this.filterSettingsControl1.Margin = new System.Windows.Forms.Padding(0);
		this.filterSettingsControl1.Name = "filterSettingsControl1";
		this.filterSettingsControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.filterSettingsControl1.Size = new System.Drawing.Size(1032, 400);
		this.filterSettingsControl1.TabIndex = 2;
		// 
		// controlsPanel
		// 
		this.controlsPanel.Controls.Add(this.addressmatching);
		this.controlsPanel.Controls.Add(this.defaultValues);
		this.controlsPanel.Controls.Add(this.filter);
		this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.controlsPanel.Location = new System.Drawing.Point(0, 400);
		this.controlsPanel.Margin = new System.Windows.Forms.Padding(0);
		this.controlsPanel.Name = "controlsPanel";
		this.controlsPanel.Size = new System.Drawing.Size(1032, 35);
		this.controlsPanel.TabIndex = 0;
		// 
		// defaultValues
		// 
		this.defaultValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.defaultValues.Checked = true;
		this.defaultValues.CheckState = System.Windows.Forms.CheckState.Checked;
		this.defaultValues.Location = new System.Drawing.Point(791, 6);
		this.defaultValues.Name = "defaultValues";
		this.defaultValues.Size = new System.Drawing.Size(116, 24);
		this.defaultValues.TabIndex = 1;
		this.defaultValues.Text = "Defaultwerte";
		this.defaultValues.UseVisualStyleBackColor = true;
		// 
		// filter
		// 
		this.filter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.filter.Location = new System.Drawing.Point(913, 5);
		this.filter.Name = "filter";
		this.filter.Size = new System.Drawing.Size(116, 24);
		this.filter.TabIndex = 0;
		this.filter.Text = "Aktualisieren [F2]";
		this.filter.UseVisualStyleBackColor = true;
		this.filter.Click += new System.EventHandler(this.filterClick);
		// 
		// dataGridView1
		// 
		this.dataGridView1.AllowUserToAddRows = false;
		this.dataGridView1.AllowUserToResizeRows = false;
		this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
		dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
		dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
		dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
		dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
		dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
		this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.countrynameid,
        this.billnumber,
        this.pnnumber,
        this.vesselnr,
        this.pndate,
        this.consigneename,
        this.traderpostcode,
        this.traderstreet,
        this.consigneestreet,
        this.consigneestate,
        this.traderstate,
        this.declarantregion,
        this.loaddate,
        this.fromdate,
        this.serviceprovidername,
        this.serviceproviderregion,
        this.sentdate,
        this.sendname,
        this.seqnumber,
        this.stocklocationno,
        this.dunovest,
        this.consigneeregion,
        this.billrefno2,
        this.unloaddate,
        this.delaratorname,
        this.declarantpostcode,
        this.traderadri,
        this.tradername,
        this.declarantcity,
        this.consignorpostcode,
        this.consignorstreet,
        this.consignorstate,
        this.consignorregion,
        this.consignorcity,
        this.consigneecity,
        this.traderregion,
        this.serviceproviderstate});
		this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
		this.dataGridView1.Location = new System.Drawing.Point(3, 438);
		this.dataGridView1.Name = "dataGridView1";
		this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.dataGridView1.RowHeadersWidth = 20;
		this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.dataGridView1.Size = new System.Drawing.Size(1026, 93);
		this.dataGridView1.TabIndex = 1;
		this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClick);
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.ColumnCount = 1;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 2);
		this.tableLayoutPanel1.Controls.Add(this.controlsPanel, 0, 1);
		this.tableLayoutPanel1.Controls.Add(this.filterSettingsControl1, 0, 0);
		this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.RowCount = 3;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 400F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.Size = new System.Drawing.Size(1032, 534);
		this.tableLayoutPanel1.TabIndex = 3;
		// 
		// addressmatching
		// 
		this.addressmatching.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.addressmatching.Location = new System.Drawing.Point(629, 6);
		this.addressmatching.Name = "addressmatching";
		this.addressmatching.Size = new System.Drawing.Size(156, 24);
		this.addressmatching.TabIndex = 2;
		this.addressmatching.Text = "Adressprüfung";
		this.addressmatching.UseVisualStyleBackColor = true;
		// 
		// countrynameid
		// 
		this.countrynameid.DataPropertyName = "IMPORTER_ID";
		dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.countrynameid.DefaultCellStyle = dataGridViewCellStyle10;
		this.countrynameid.HeaderText = "Id.-Nr.";
		this.countrynameid.Name = "IMPORTER_ID";
		this.countrynameid.Width = 320;
		// 
		// billnumber
		// 
		this.billnumber.DataPropertyName = "BILL_NUMBER";
		dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.billnumber.DefaultCellStyle = dataGridViewCellStyle11;
		this.billnumber.HeaderText = "Sammelpos.-Nr.";
		this.billnumber.Name = "BILL_NUMBER";
		this.billnumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.billnumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.billnumber.ToolTipText = "Sammelpos.-Nr.";
		this.billnumber.VisitedLinkColor = System.Drawing.Color.Blue;
		this.billnumber.Width = 80;
		// 
		// pnnumber
		// 
		this.pnnumber.DataPropertyName = "PN_NUMBER";
		dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.pnnumber.DefaultCellStyle = dataGridViewCellStyle12;
		this.pnnumber.HeaderText = "Meldung-Nr.";
		this.pnnumber.Name = "PN_NUMBER";
		this.pnnumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.pnnumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.pnnumber.ToolTipText = "Meldung-Nr.";
		this.pnnumber.VisitedLinkColor = System.Drawing.Color.Blue;
		this.pnnumber.Width = 80;
		// 
		// vesselnr
		// 
		this.vesselnr.DataPropertyName = "ADM_SID";
		dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.vesselnr.DefaultCellStyle = dataGridViewCellStyle13;
		this.vesselnr.HeaderText = "ADM-SID";
		this.vesselnr.Name = "ADM_SID";
		this.vesselnr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.vesselnr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.vesselnr.ToolTipText = "ADM-SID";
		this.vesselnr.VisitedLinkColor = System.Drawing.Color.Blue;
		this.vesselnr.Width = 90;
		// 
		// pndate
		// 
		this.pndate.DataPropertyName = "ENTRY_DATE";
		dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.pndate.DefaultCellStyle = dataGridViewCellStyle14;
		this.pndate.HeaderText = "gemeldet am";
		this.pndate.Name = "ENTRY_DATE";
		this.pndate.ToolTipText = "gemeldet am";
		this.pndate.Width = 60;
		// 
		// consigneename
		// 
		this.consigneename.DataPropertyName = "CONSIGNEE_NAME";
		dataGridViewCellStyle30.Format = "d";
		this.consigneename.DefaultCellStyle = dataGridViewCellStyle30;
		this.consigneename.HeaderText = "Empfängername";
		this.consigneename.Name = "CONSIGNEE_NAME";
		this.consigneename.ToolTipText = "Empfängername";
		this.consigneename.Width = 110;
		// 
		// traderpostcode
		// 
		this.traderpostcode.DataPropertyName = "TRADE_POSTCODE";
		dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.traderpostcode.DefaultCellStyle = dataGridViewCellStyle15;
		this.traderpostcode.HeaderText = "Verantwortl.-PLZ";
		this.traderpostcode.Name = "TRADE_POSTCODE";
		this.traderpostcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.traderpostcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.traderpostcode.ToolTipText = "Verantwortl.-PLZ";
		this.traderpostcode.VisitedLinkColor = System.Drawing.Color.Blue;
		this.traderpostcode.Width = 90;
		// 
		// traderstreet
		// 
		this.traderstreet.DataPropertyName = "TRADE_STREET";
		dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.traderstreet.DefaultCellStyle = dataGridViewCellStyle16;
		this.traderstreet.HeaderText = "Verantwortl.- Straße";
		this.traderstreet.Name = "TRADE_STREET";
		this.traderstreet.ToolTipText = "Verantwortl.- Straße";
		this.traderstreet.Width = 85;
		// 
		// consigneestreet
		// 
		this.consigneestreet.DataPropertyName = "CONSIGNEE_STREET";
		this.consigneestreet.HeaderText = "Empfänger-Strasse";
		this.consigneestreet.Name = "CONSIGNEE_STREET";
		this.consigneestreet.ToolTipText = "Empfänger-Strasse";
		this.consigneestreet.Width = 90;
		// 
		// consigneestate
		// 
		this.consigneestate.DataPropertyName = "CONSIGNEE_STATE";
		dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle18.Format = "d";
		this.consigneestate.DefaultCellStyle = dataGridViewCellStyle18;
		this.consigneestate.HeaderText = "Empfänger-Land";
		this.consigneestate.Name = "CONSIGNEE_STATE";
		this.consigneestate.ToolTipText = "Empfänger-Land";
		// 
		// traderstate
		// 
		this.traderstate.DataPropertyName = "TRADE_STATE";
		dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle19.Format = "d";
		this.traderstate.DefaultCellStyle = dataGridViewCellStyle19;
		this.traderstate.HeaderText = "Verantwortl.-Land";
		this.traderstate.Name = "TRADE_STATE";
		this.traderstate.ToolTipText = "Verantwortl.-Land";
		// 
		// declarantregion
		// 
		this.declarantregion.DataPropertyName = "DECLARANT_REGION";
		dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle20.Format = "d";
		this.declarantregion.DefaultCellStyle = dataGridViewCellStyle20;
		this.declarantregion.HeaderText = "Anmelder-Bereich";
		this.declarantregion.Name = "DECLARANT_REGION";
		this.declarantregion.ToolTipText = "Anmelder-Bereich";
		// 
		// loaddate
		// 
		this.loaddate.DataPropertyName = "LOAD_DATE";
		dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle21.Format = "d";
		this.loaddate.DefaultCellStyle = dataGridViewCellStyle21;
		this.loaddate.HeaderText = "Datum - Beladung";
		this.loaddate.Name = "LOAD_DATE";
		this.loaddate.ToolTipText = "Datum - Beladung";
		// 
		// fromdate
		// 
		this.fromdate.DataPropertyName = "AVAIL_FROM";
		dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle22.Format = "d";
		this.fromdate.DefaultCellStyle = dataGridViewCellStyle22;
		this.fromdate.HeaderText = "Verfügbar von";
		this.fromdate.Name = "AVAIL_FROM";
		this.fromdate.ToolTipText = "Verfügbar von";
		// 
		// serviceprovidername
		// 
		this.serviceprovidername.DataPropertyName = "SERVICE_PROV_NAME";
		dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle23.Format = "d";
		this.serviceprovidername.DefaultCellStyle = dataGridViewCellStyle23;
		this.serviceprovidername.HeaderText = "Spediteur-Name";
		this.serviceprovidername.Name = "SERVICE_PROV_NAME";
		this.serviceprovidername.ToolTipText = "Spediteur-Name";
		// 
		// serviceproviderregion
		// 
		this.serviceproviderregion.DataPropertyName = "SERVICE_PROV_REGION";
		dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle24.Format = "d";
		this.serviceproviderregion.DefaultCellStyle = dataGridViewCellStyle24;
		this.serviceproviderregion.HeaderText = "Spediteur-Bereich";
		this.serviceproviderregion.Name = "SERVICE_PROV_REGION";
		this.serviceproviderregion.ToolTipText = "Spediteur-Bereich";
		// 
		// sentdate
		// 
		this.sentdate.DataPropertyName = "SENT";
		dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle25.Format = "d";
		this.sentdate.DefaultCellStyle = dataGridViewCellStyle25;
		this.sentdate.HeaderText = "Datum - Versenden";
		this.sentdate.Name = "SENT";
		this.sentdate.ToolTipText = "Datum - Versenden";
		// 
		// sendname
		// 
		this.sendname.DataPropertyName = "SEND_NAME";
		dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle26.Format = "d";
		this.sendname.DefaultCellStyle = dataGridViewCellStyle26;
		this.sendname.HeaderText = "Versendername";
		this.sendname.Name = "SEND_NAME";
		this.sendname.ToolTipText = "Versendername";
		// 
		// seqnumber
		// 
		this.seqnumber.DataPropertyName = "SEQ_NUMBER";
		dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle27.Format = "d";
		this.seqnumber.DefaultCellStyle = dataGridViewCellStyle27;
		this.seqnumber.HeaderText = "lfd-Nr.";
		this.seqnumber.Name = "SEQ_NUMBER";
		this.seqnumber.ToolTipText = "lfd-Nr.";
		// 
		// stocklocationno
		// 
		this.stocklocationno.DataPropertyName = "BOND_ID";
		dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		dataGridViewCellStyle28.Format = "d";
		this.stocklocationno.DefaultCellStyle = dataGridViewCellStyle28;
		this.stocklocationno.HeaderText = "EV-Lagerort";
		this.stocklocationno.Name = "BOND_ID";
		this.stocklocationno.ToolTipText = "EV-Lagerort";
		// 
		// dunovest
		// 
		this.dunovest.DataPropertyName = "DUNOVEST";
		this.dunovest.HeaderText = "Verantwortlicher";
		this.dunovest.Name = "DUNOVEST";
		this.dunovest.ToolTipText = "Verantwortlicher";
		// 
		// consigneeregion
		// 
		this.consigneeregion.DataPropertyName = "CONSIGNEE_REGION";
		dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.consigneeregion.DefaultCellStyle = dataGridViewCellStyle29;
		this.consigneeregion.HeaderText = "Empfänger-Bereich";
		this.consigneeregion.Name = "CONSIGNEE_REGION";
		this.consigneeregion.ToolTipText = "Empfänger-Bereich";
		this.consigneeregion.Width = 85;
		// 
		// billrefno2
		// 
		this.billrefno2.DataPropertyName = "BILL_REF_NO2";
		dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
		dataGridViewCellStyle31.Format = "d";
		this.billrefno2.DefaultCellStyle = dataGridViewCellStyle31;
		this.billrefno2.HeaderText = "Sammelpos.-Bezugs-Nr.";
		this.billrefno2.Name = "BILL_REF_NO2";
		this.billrefno2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.billrefno2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.billrefno2.ToolTipText = "Sammelpos.-Bezugs-Nr.";
		this.billrefno2.Width = 110;
		// 
		// unloaddate
		// 
		this.unloaddate.DataPropertyName = "UNLOAD_DATE";
		dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.unloaddate.DefaultCellStyle = dataGridViewCellStyle36;
		this.unloaddate.HeaderText = "Datum - Entladen";
		this.unloaddate.Name = "UNLOAD_DATE";
		this.unloaddate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.unloaddate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.unloaddate.ToolTipText = "Datum - Entladen";
		this.unloaddate.VisitedLinkColor = System.Drawing.Color.Blue;
		this.unloaddate.Width = 90;
		// 
		// delaratorname
		// 
		this.delaratorname.DataPropertyName = "DECLARANT_NAME";
		dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.delaratorname.DefaultCellStyle = dataGridViewCellStyle32;
		this.delaratorname.HeaderText = "Anmelder-Name";
		this.delaratorname.Name = "DECLARANT_NAME";
		this.delaratorname.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.delaratorname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.delaratorname.ToolTipText = "Anmelder-Name";
		this.delaratorname.VisitedLinkColor = System.Drawing.Color.Blue;
		this.delaratorname.Width = 90;
		// 
		// declarantpostcode
		// 
		this.declarantpostcode.DataPropertyName = "DECLARANT_POSTCODE";
		dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.declarantpostcode.DefaultCellStyle = dataGridViewCellStyle17;
		this.declarantpostcode.HeaderText = "Anmelder-PLZ";
		this.declarantpostcode.Name = "DECLARANT_POSTCODE";
		this.declarantpostcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.declarantpostcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.declarantpostcode.ToolTipText = "Anmelder-PLZ";
		this.declarantpostcode.VisitedLinkColor = System.Drawing.Color.Blue;
		this.declarantpostcode.Width = 90;
		// 
		// traderadri
		// 
		this.traderadri.DataPropertyName = "TRADE_ADRI";
		dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.traderadri.DefaultCellStyle = dataGridViewCellStyle33;
		this.traderadri.HeaderText = "Verantwortl.-ID-Nr.";
		this.traderadri.Name = "TRADE_ADRI";
		this.traderadri.ToolTipText = "Verantwortl.-ID-Nr.";
		this.traderadri.Width = 80;
		// 
		// tradername
		// 
		this.tradername.DataPropertyName = "TRADE_NAME";
		dataGridViewCellStyle34.Format = "d";
		this.tradername.DefaultCellStyle = dataGridViewCellStyle34;
		this.tradername.HeaderText = "Verantwortl.-Name";
		this.tradername.Name = "TRADE_NAME";
		this.tradername.ToolTipText = "Verantwortl.-Name";
		// 
		// declarantcity
		// 
		this.declarantcity.DataPropertyName = "DECLARANT_CITY";
		dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.declarantcity.DefaultCellStyle = dataGridViewCellStyle35;
		this.declarantcity.HeaderText = "Anmelder-Ort";
		this.declarantcity.Name = "DECLARANT_CITY";
		this.declarantcity.ToolTipText = "Anmelder-Ort";
		this.declarantcity.VisitedLinkColor = System.Drawing.Color.Blue;
		// 
		// consignorpostcode
		// 
		this.consignorpostcode.DataPropertyName = "CONSIGNOR_POSTCODE";
		dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.consignorpostcode.DefaultCellStyle = dataGridViewCellStyle39;
		this.consignorpostcode.HeaderText = "Versender-PLZ";
		this.consignorpostcode.Name = "CONSIGNOR_POSTCODE";
		this.consignorpostcode.ToolTipText = "Versender-PLZ";
		this.consignorpostcode.VisitedLinkColor = System.Drawing.Color.Blue;
		// 
		// consignorstreet
		// 
		this.consignorstreet.DataPropertyName = "CONSIGNOR_STREET";
		this.consignorstreet.HeaderText = "Versender-Strasse";
		this.consignorstreet.Name = "CONSIGNOR_STREET";
		this.consignorstreet.ToolTipText = "Versender-Strasse";
		this.consignorstreet.Width = 80;
		// 
		// consignorstate
		// 
		this.consignorstate.DataPropertyName = "CONSIGNOR_STATE";
		dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.consignorstate.DefaultCellStyle = dataGridViewCellStyle37;
		this.consignorstate.HeaderText = "Versender-Land";
		this.consignorstate.Name = "CONSIGNOR_STATE";
		this.consignorstate.ToolTipText = "Versender-Land";
		this.consignorstate.Width = 80;
		// 
		// consignorregion
		// 
		this.consignorregion.DataPropertyName = "CONSIGNOR_REGION";
		dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.consignorregion.DefaultCellStyle = dataGridViewCellStyle38;
		this.consignorregion.HeaderText = "Versender-Bereich";
		this.consignorregion.Name = "CONSIGNOR_REGION";
		this.consignorregion.ToolTipText = "Versender-Bereich";
		this.consignorregion.VisitedLinkColor = System.Drawing.Color.Blue;
		this.consignorregion.Width = 80;
		// 
		// consignorcity
		// 
		this.consignorcity.DataPropertyName = "CONSIGNOR_CITY";
		this.consignorcity.HeaderText = "Versender-Ort";
		this.consignorcity.Name = "CONSIGNOR_CITY";
		this.consignorcity.ToolTipText = "Versender-Ort";
		this.consignorcity.Width = 70;
		// 
		// consigneecity
		// 
		this.consigneecity.DataPropertyName = "CONSIGNEE_CITY";
		dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.consigneecity.DefaultCellStyle = dataGridViewCellStyle40;
		this.consigneecity.HeaderText = "Empfänger-Ort";
		this.consigneecity.Name = "CONSIGNEE_CITY";
		this.consigneecity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
		this.consigneecity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
		this.consigneecity.ToolTipText = "Empfänger-Ort";
		this.consigneecity.VisitedLinkColor = System.Drawing.Color.Blue;
		// 
		// traderregion
		// 
		this.traderregion.DataPropertyName = "TRADE_REGION";
		dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.traderregion.DefaultCellStyle = dataGridViewCellStyle41;
		this.traderregion.HeaderText = "Verantwortl.-Bereich";
		this.traderregion.Name = "TRADE_REGION";
		this.traderregion.ToolTipText = "Verantwortl.-Bereich";
		this.traderregion.VisitedLinkColor = System.Drawing.Color.Blue;
		this.traderregion.Width = 80;
		// 
		// serviceproviderstate
		// 
		this.serviceproviderstate.DataPropertyName = "SERVICE_PROV_STATE";
		dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		this.serviceproviderstate.DefaultCellStyle = dataGridViewCellStyle2;
		this.serviceproviderstate.HeaderText = "Spediteur-Land";
		this.serviceproviderstate.Name = "SERVICE_PROV_STATE";
		this.serviceproviderstate.ToolTipText = "Spediteur-Land";
		this.serviceproviderstate.VisitedLinkColor = System.Drawing.Color.Blue;
		this.serviceproviderstate.Width = 80;
		// 
		// FilterTabControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.tableLayoutPanel1);
		this.Name = "FilterTabControl";
		this.Size = new System.Drawing.Size(1032, 534);
		this.controlsPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
		this.tableLayoutPanel1.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion

}

#pragma warning restore 1591
