namespace BrameLinViewer
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabPage tpConnect;

        private System.Windows.Forms.TabPage tpExport;
        private STabControl tcMain;
        private System.Windows.Forms.TabPage tpRead;
        private System.Windows.Forms.TabPage tpReadBrameLinBlocks;
        private System.Windows.Forms.Panel pnlReadBlocks;

        private System.Windows.Forms.TabPage tpReadBlocks;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tpStats;
        private System.Windows.Forms.Panel pnlProgressStatistics;
        private System.Windows.Forms.ProgressBar rgbStatiticalGererationProgress;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tpStamps;
        private System.Windows.Forms.TabPage tpDenneUzavierky;
        private Controls.TabControls.tabPageDenneUzavierky tabPageDenneUzavierky1;
        private Controls.TabControls.tabPageMessageStamps tabPageMessageStamps1;
        private Controls.TabControls.tabPageStatisticsControl tabPageStatisticsControl1;
        private Controls.TabControls.tabPageExportControl tabPageExportControl1;
        private System.Windows.Forms.GroupBox bgSettings;
        private System.Windows.Forms.Panel pnlChduSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlChduVirtualSettings;
        private System.Windows.Forms.Button btnVirtualPortNamePicker;
        private System.Windows.Forms.TextBox txtVirtualPortName;
        private System.Windows.Forms.Label lblVirtualPortName;
        private System.Windows.Forms.Panel pnlChduPhysicalSettings;
        private System.Windows.Forms.TextBox txtPhysicalPortName;
        private System.Windows.Forms.Label lblPhysicalPortName;
        private System.Windows.Forms.Panel flpDeviceSwitcher;
        private System.Windows.Forms.Label lbChduType;
        private System.Windows.Forms.RadioButton rbChduPhysical;
        private System.Windows.Forms.RadioButton rbVirtual;
        private System.Windows.Forms.FlowLayoutPanel flpConnectButtons;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox gbChdu;
        private Controls.LabeledTextBox lbPortNameValue;
        private System.Windows.Forms.Label lbPortNameText;
        private Controls.LabeledTextBox lbDeviceTypeValue;
        private System.Windows.Forms.Label lbDeviceType;
        private System.Windows.Forms.Label lbVersion;
        private Controls.LabeledTextBox lbUsedBlocksValue;
        private Controls.LabeledTextBox lbSerialNumberValue;
        private System.Windows.Forms.Label lbUsedBlocks;
        private System.Windows.Forms.Label lbSerialNumber;
        private Controls.LabeledTextBox lbVersionVal;
        private Controls.TabControls.tabPageBrameLinMessagesControl tabPageBrameLinMessagesControl1;
        private Controls.TabControls.tabPageTaxISblocksControl tabPageTaxISblocksControl1;
        private Controls.TabControls.tabPageBlocksControl tabPageBlocksControl1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnSaveConfiguration;
        private System.Windows.Forms.Button btnLoadConfiguration;

        private System.Windows.Forms.RadioButton rbRemote;
        private System.Windows.Forms.TabPage tpChduUssage;
        private Controls.TabControls.tabPageUsageControl tabPageUsageControl;
        private System.Windows.Forms.TabPage tpMessageAnalyze;
        private Controls.TabControls.tabPageDocumentAnalysisControl tabPageDocumentAnalysisControl1;
        private System.Windows.Forms.TabPage tpFindDocument;
        private System.Windows.Forms.TabPage tpServiceMessages;
        private Controls.TabControls.tabPageServiceMessagesControl tabPageServiceMessagesControl1;
        private Controls.TabControls.tabPageFindDocuments tabPageFindDocuments1;
        private System.Windows.Forms.Panel pnlRemoteSettings;
        private System.Windows.Forms.TextBox txtDKP;
        private System.Windows.Forms.Label lblDKP;
        private System.Windows.Forms.RadioButton rbRest;
        private System.Windows.Forms.Panel pnlChduRESTSettings;
        private System.Windows.Forms.TextBox txtRESTPortName;
        private System.Windows.Forms.Label lblRESTPortName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblRESTUserName;
        private System.Windows.Forms.TextBox txtRESTPassword;
        private System.Windows.Forms.TextBox txtRESTUserName;
        private System.Windows.Forms.Label lblRESTPassword;
        private System.Windows.Forms.Button btnFindRest;
        private System.Windows.Forms.Panel pnlChduServerSettings;
        private System.Windows.Forms.TextBox txtTcpPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTcpIpAddress;
        private System.Windows.Forms.Label lblTcpIpAddress;
        private System.Windows.Forms.RadioButton rbChduServer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnFindRest = new System.Windows.Forms.Button();
            this.tcMain = new BrameLinViewer.STabControl();
            this.tpConnect = new System.Windows.Forms.TabPage();
            this.bgSettings = new System.Windows.Forms.GroupBox();
            this.pnlChduSettings = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlChduPhysicalSettings = new System.Windows.Forms.Panel();
            this.txtPhysicalPortName = new System.Windows.Forms.TextBox();
            this.lblPhysicalPortName = new System.Windows.Forms.Label();
            this.pnlRemoteSettings = new System.Windows.Forms.Panel();
            this.txtDKP = new System.Windows.Forms.TextBox();
            this.lblDKP = new System.Windows.Forms.Label();
            this.pnlChduVirtualSettings = new System.Windows.Forms.Panel();
            this.btnVirtualPortNamePicker = new System.Windows.Forms.Button();
            this.txtVirtualPortName = new System.Windows.Forms.TextBox();
            this.lblVirtualPortName = new System.Windows.Forms.Label();
            this.pnlChduRESTSettings = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblRESTUserName = new System.Windows.Forms.Label();
            this.txtRESTPassword = new System.Windows.Forms.TextBox();
            this.txtRESTUserName = new System.Windows.Forms.TextBox();
            this.lblRESTPassword = new System.Windows.Forms.Label();
            this.txtRESTPortName = new System.Windows.Forms.TextBox();
            this.lblRESTPortName = new System.Windows.Forms.Label();
            this.pnlChduServerSettings = new System.Windows.Forms.Panel();
            this.txtTcpPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTcpIpAddress = new System.Windows.Forms.TextBox();
            this.lblTcpIpAddress = new System.Windows.Forms.Label();
            this.flpDeviceSwitcher = new System.Windows.Forms.Panel();
            this.rbChduServer = new System.Windows.Forms.RadioButton();
            this.rbRest = new System.Windows.Forms.RadioButton();
            this.rbRemote = new System.Windows.Forms.RadioButton();
            this.lbChduType = new System.Windows.Forms.Label();
            this.rbChduPhysical = new System.Windows.Forms.RadioButton();
            this.rbVirtual = new System.Windows.Forms.RadioButton();
            this.gbChdu = new System.Windows.Forms.GroupBox();
            this.lbPortNameValue = new BrameLinViewer.Controls.LabeledTextBox();
            this.lbPortNameText = new System.Windows.Forms.Label();
            this.lbDeviceTypeValue = new BrameLinViewer.Controls.LabeledTextBox();
            this.lbDeviceType = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbUsedBlocksValue = new BrameLinViewer.Controls.LabeledTextBox();
            this.lbSerialNumberValue = new BrameLinViewer.Controls.LabeledTextBox();
            this.lbUsedBlocks = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbVersionVal = new BrameLinViewer.Controls.LabeledTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSaveConfiguration = new System.Windows.Forms.Button();
            this.btnLoadConfiguration = new System.Windows.Forms.Button();
            this.flpConnectButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tpExport = new System.Windows.Forms.TabPage();
            this.tabPageExportControl1 = new BrameLinViewer.Controls.TabControls.tabPageExportControl();
            this.tpRead = new System.Windows.Forms.TabPage();
            this.tabPageBrameLinMessagesControl1 = new BrameLinViewer.Controls.TabControls.tabPageBrameLinMessagesControl();
            this.tpReadBrameLinBlocks = new System.Windows.Forms.TabPage();
            this.pnlReadBlocks = new System.Windows.Forms.Panel();
            this.tabPageTaxISblocksControl1 = new BrameLinViewer.Controls.TabControls.tabPageTaxISblocksControl();
            this.tpReadBlocks = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabPageBlocksControl1 = new BrameLinViewer.Controls.TabControls.tabPageBlocksControl();
            this.tpStamps = new System.Windows.Forms.TabPage();
            this.tabPageMessageStamps1 = new BrameLinViewer.Controls.TabControls.tabPageMessageStamps();
            this.tpMessageAnalyze = new System.Windows.Forms.TabPage();
            this.tabPageDocumentAnalysisControl1 = new BrameLinViewer.Controls.TabControls.tabPageDocumentAnalysisControl();
            this.tpFindDocument = new System.Windows.Forms.TabPage();
            this.tabPageFindDocuments1 = new BrameLinViewer.Controls.TabControls.tabPageFindDocuments();
            this.tpDenneUzavierky = new System.Windows.Forms.TabPage();
            this.tabPageDenneUzavierky1 = new BrameLinViewer.Controls.TabControls.tabPageDenneUzavierky();
            this.tpServiceMessages = new System.Windows.Forms.TabPage();
            this.tabPageServiceMessagesControl1 = new BrameLinViewer.Controls.TabControls.tabPageServiceMessagesControl();
            this.tpStats = new System.Windows.Forms.TabPage();
            this.tabPageStatisticsControl1 = new BrameLinViewer.Controls.TabControls.tabPageStatisticsControl();
            this.pnlProgressStatistics = new System.Windows.Forms.Panel();
            this.rgbStatiticalGererationProgress = new System.Windows.Forms.ProgressBar();
            this.tpChduUssage = new System.Windows.Forms.TabPage();
            this.tabPageUsageControl = new BrameLinViewer.Controls.TabControls.tabPageUsageControl();
            this.tcMain.SuspendLayout();
            this.tpConnect.SuspendLayout();
            this.bgSettings.SuspendLayout();
            this.pnlChduSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlChduPhysicalSettings.SuspendLayout();
            this.pnlRemoteSettings.SuspendLayout();
            this.pnlChduVirtualSettings.SuspendLayout();
            this.pnlChduRESTSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlChduServerSettings.SuspendLayout();
            this.flpDeviceSwitcher.SuspendLayout();
            this.gbChdu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpConnectButtons.SuspendLayout();
            this.tpExport.SuspendLayout();
            this.tpRead.SuspendLayout();
            this.tpReadBrameLinBlocks.SuspendLayout();
            this.pnlReadBlocks.SuspendLayout();
            this.tpReadBlocks.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tpStamps.SuspendLayout();
            this.tpMessageAnalyze.SuspendLayout();
            this.tpFindDocument.SuspendLayout();
            this.tpDenneUzavierky.SuspendLayout();
            this.tpServiceMessages.SuspendLayout();
            this.tpStats.SuspendLayout();
            this.pnlProgressStatistics.SuspendLayout();
            this.tpChduUssage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFindRest
            // 
            this.btnFindRest.Location = new System.Drawing.Point(368, 10);
            this.btnFindRest.Margin = new System.Windows.Forms.Padding(0);
            this.btnFindRest.Name = "btnFindRest";
            this.btnFindRest.Size = new System.Drawing.Size(36, 23);
            this.btnFindRest.TabIndex = 7;
            this.btnFindRest.Text = "...";
            this.toolTip.SetToolTip(this.btnFindRest, "Vyhľadať bežiace REST");
            this.btnFindRest.UseVisualStyleBackColor = true;
            this.btnFindRest.Click += new System.EventHandler(this.btnFindRest_Click);
            // 
            // tcMain
            // 
            this.tcMain.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tcMain.Controls.Add(this.tpConnect);
            this.tcMain.Controls.Add(this.tpExport);
            this.tcMain.Controls.Add(this.tpRead);
            this.tcMain.Controls.Add(this.tpReadBrameLinBlocks);
            this.tcMain.Controls.Add(this.tpReadBlocks);
            this.tcMain.Controls.Add(this.tpStamps);
            this.tcMain.Controls.Add(this.tpMessageAnalyze);
            this.tcMain.Controls.Add(this.tpFindDocument);
            this.tcMain.Controls.Add(this.tpDenneUzavierky);
            this.tcMain.Controls.Add(this.tpServiceMessages);
            this.tcMain.Controls.Add(this.tpStats);
            this.tcMain.Controls.Add(this.tpChduUssage);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tcMain.ItemSize = new System.Drawing.Size(25, 140);
            this.tcMain.Location = new System.Drawing.Point(0, 0);
            this.tcMain.Multiline = true;
            this.tcMain.Name = "tcMain";
            this.tcMain.NoBorderPage = false;
            this.tcMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tcMain.SelectedIndex = 0;
            this.tcMain.ShowToolTips = true;
            this.tcMain.Size = new System.Drawing.Size(1184, 661);
            this.tcMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcMain.TabIndex = 17;
            this.tcMain.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.sTabControl1_Deselecting);
            // 
            // tpConnect
            // 
            this.tpConnect.BackColor = System.Drawing.Color.White;
            this.tpConnect.Controls.Add(this.bgSettings);
            this.tpConnect.Location = new System.Drawing.Point(144, 4);
            this.tpConnect.Name = "tpConnect";
            this.tpConnect.Padding = new System.Windows.Forms.Padding(3);
            this.tpConnect.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpConnect.Size = new System.Drawing.Size(1036, 653);
            this.tpConnect.TabIndex = 0;
            this.tpConnect.Text = "Pripojenie";
            // 
            // bgSettings
            // 
            this.bgSettings.Controls.Add(this.pnlChduSettings);
            this.bgSettings.Controls.Add(this.gbChdu);
            this.bgSettings.Controls.Add(this.panel2);
            this.bgSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgSettings.Location = new System.Drawing.Point(3, 3);
            this.bgSettings.Name = "bgSettings";
            this.bgSettings.Size = new System.Drawing.Size(1030, 647);
            this.bgSettings.TabIndex = 17;
            this.bgSettings.TabStop = false;
            // 
            // pnlChduSettings
            // 
            this.pnlChduSettings.Controls.Add(this.panel1);
            this.pnlChduSettings.Controls.Add(this.flpDeviceSwitcher);
            this.pnlChduSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduSettings.Location = new System.Drawing.Point(3, 157);
            this.pnlChduSettings.Name = "pnlChduSettings";
            this.pnlChduSettings.Size = new System.Drawing.Size(1024, 452);
            this.pnlChduSettings.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlChduPhysicalSettings);
            this.panel1.Controls.Add(this.pnlRemoteSettings);
            this.panel1.Controls.Add(this.pnlChduVirtualSettings);
            this.panel1.Controls.Add(this.pnlChduRESTSettings);
            this.panel1.Controls.Add(this.pnlChduServerSettings);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 417);
            this.panel1.TabIndex = 21;
            // 
            // pnlChduPhysicalSettings
            // 
            this.pnlChduPhysicalSettings.Controls.Add(this.txtPhysicalPortName);
            this.pnlChduPhysicalSettings.Controls.Add(this.lblPhysicalPortName);
            this.pnlChduPhysicalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduPhysicalSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlChduPhysicalSettings.Name = "pnlChduPhysicalSettings";
            this.pnlChduPhysicalSettings.Size = new System.Drawing.Size(1024, 417);
            this.pnlChduPhysicalSettings.TabIndex = 4;
            this.pnlChduPhysicalSettings.Visible = false;
            // 
            // txtPhysicalPortName
            // 
            this.txtPhysicalPortName.Location = new System.Drawing.Point(91, 11);
            this.txtPhysicalPortName.Name = "txtPhysicalPortName";
            this.txtPhysicalPortName.Size = new System.Drawing.Size(130, 20);
            this.txtPhysicalPortName.TabIndex = 4;
            // 
            // lblPhysicalPortName
            // 
            this.lblPhysicalPortName.Location = new System.Drawing.Point(9, 14);
            this.lblPhysicalPortName.Name = "lblPhysicalPortName";
            this.lblPhysicalPortName.Size = new System.Drawing.Size(72, 13);
            this.lblPhysicalPortName.TabIndex = 3;
            this.lblPhysicalPortName.Text = "Názov portu:";
            // 
            // pnlRemoteSettings
            // 
            this.pnlRemoteSettings.Controls.Add(this.txtDKP);
            this.pnlRemoteSettings.Controls.Add(this.lblDKP);
            this.pnlRemoteSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRemoteSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlRemoteSettings.Name = "pnlRemoteSettings";
            this.pnlRemoteSettings.Size = new System.Drawing.Size(1024, 417);
            this.pnlRemoteSettings.TabIndex = 5;
            // 
            // txtDKP
            // 
            this.txtDKP.Location = new System.Drawing.Point(99, 12);
            this.txtDKP.Name = "txtDKP";
            this.txtDKP.Size = new System.Drawing.Size(254, 20);
            this.txtDKP.TabIndex = 1;
            // 
            // lblDKP
            // 
            this.lblDKP.Location = new System.Drawing.Point(9, 14);
            this.lblDKP.Name = "lblDKP";
            this.lblDKP.Size = new System.Drawing.Size(84, 13);
            this.lblDKP.TabIndex = 0;
            this.lblDKP.Text = "Kód pokladnice:";
            // 
            // pnlChduVirtualSettings
            // 
            this.pnlChduVirtualSettings.Controls.Add(this.btnVirtualPortNamePicker);
            this.pnlChduVirtualSettings.Controls.Add(this.txtVirtualPortName);
            this.pnlChduVirtualSettings.Controls.Add(this.lblVirtualPortName);
            this.pnlChduVirtualSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduVirtualSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlChduVirtualSettings.Name = "pnlChduVirtualSettings";
            this.pnlChduVirtualSettings.Size = new System.Drawing.Size(1024, 417);
            this.pnlChduVirtualSettings.TabIndex = 0;
            // 
            // btnVirtualPortNamePicker
            // 
            this.btnVirtualPortNamePicker.Location = new System.Drawing.Point(325, 10);
            this.btnVirtualPortNamePicker.Name = "btnVirtualPortNamePicker";
            this.btnVirtualPortNamePicker.Size = new System.Drawing.Size(28, 22);
            this.btnVirtualPortNamePicker.TabIndex = 2;
            this.btnVirtualPortNamePicker.Text = "..";
            this.btnVirtualPortNamePicker.UseVisualStyleBackColor = true;
            this.btnVirtualPortNamePicker.Click += new System.EventHandler(this.btnVirtualPortNamePicker_Click);
            // 
            // txtVirtualPortName
            // 
            this.txtVirtualPortName.Location = new System.Drawing.Point(91, 11);
            this.txtVirtualPortName.Name = "txtVirtualPortName";
            this.txtVirtualPortName.Size = new System.Drawing.Size(228, 20);
            this.txtVirtualPortName.TabIndex = 1;
            // 
            // lblVirtualPortName
            // 
            this.lblVirtualPortName.Location = new System.Drawing.Point(9, 14);
            this.lblVirtualPortName.Name = "lblVirtualPortName";
            this.lblVirtualPortName.Size = new System.Drawing.Size(76, 13);
            this.lblVirtualPortName.TabIndex = 0;
            this.lblVirtualPortName.Text = "Názov súboru:";
            // 
            // pnlChduRESTSettings
            // 
            this.pnlChduRESTSettings.Controls.Add(this.btnFindRest);
            this.pnlChduRESTSettings.Controls.Add(this.groupBox1);
            this.pnlChduRESTSettings.Controls.Add(this.txtRESTPortName);
            this.pnlChduRESTSettings.Controls.Add(this.lblRESTPortName);
            this.pnlChduRESTSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduRESTSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlChduRESTSettings.Name = "pnlChduRESTSettings";
            this.pnlChduRESTSettings.Size = new System.Drawing.Size(1024, 417);
            this.pnlChduRESTSettings.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblRESTUserName);
            this.groupBox1.Controls.Add(this.txtRESTPassword);
            this.groupBox1.Controls.Add(this.txtRESTUserName);
            this.groupBox1.Controls.Add(this.lblRESTPassword);
            this.groupBox1.Location = new System.Drawing.Point(3, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 71);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Autentifikačné údaje";
            // 
            // lblRESTUserName
            // 
            this.lblRESTUserName.Location = new System.Drawing.Point(6, 19);
            this.lblRESTUserName.Name = "lblRESTUserName";
            this.lblRESTUserName.Size = new System.Drawing.Size(84, 13);
            this.lblRESTUserName.TabIndex = 2;
            this.lblRESTUserName.Text = "Meno:";
            // 
            // txtRESTPassword
            // 
            this.txtRESTPassword.Location = new System.Drawing.Point(96, 43);
            this.txtRESTPassword.Name = "txtRESTPassword";
            this.txtRESTPassword.PasswordChar = '*';
            this.txtRESTPassword.Size = new System.Drawing.Size(299, 20);
            this.txtRESTPassword.TabIndex = 5;
            // 
            // txtRESTUserName
            // 
            this.txtRESTUserName.Location = new System.Drawing.Point(96, 17);
            this.txtRESTUserName.Name = "txtRESTUserName";
            this.txtRESTUserName.Size = new System.Drawing.Size(299, 20);
            this.txtRESTUserName.TabIndex = 3;
            // 
            // lblRESTPassword
            // 
            this.lblRESTPassword.Location = new System.Drawing.Point(6, 45);
            this.lblRESTPassword.Name = "lblRESTPassword";
            this.lblRESTPassword.Size = new System.Drawing.Size(84, 13);
            this.lblRESTPassword.TabIndex = 4;
            this.lblRESTPassword.Text = "Heslo:";
            // 
            // txtRESTPortName
            // 
            this.txtRESTPortName.Location = new System.Drawing.Point(99, 12);
            this.txtRESTPortName.Name = "txtRESTPortName";
            this.txtRESTPortName.Size = new System.Drawing.Size(265, 20);
            this.txtRESTPortName.TabIndex = 1;
            // 
            // lblRESTPortName
            // 
            this.lblRESTPortName.Location = new System.Drawing.Point(9, 14);
            this.lblRESTPortName.Name = "lblRESTPortName";
            this.lblRESTPortName.Size = new System.Drawing.Size(84, 13);
            this.lblRESTPortName.TabIndex = 0;
            this.lblRESTPortName.Text = "Rest url:";
            // 
            // pnlChduServerSettings
            // 
            this.pnlChduServerSettings.Controls.Add(this.txtTcpPort);
            this.pnlChduServerSettings.Controls.Add(this.label1);
            this.pnlChduServerSettings.Controls.Add(this.txtTcpIpAddress);
            this.pnlChduServerSettings.Controls.Add(this.lblTcpIpAddress);
            this.pnlChduServerSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduServerSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlChduServerSettings.Name = "pnlChduServerSettings";
            this.pnlChduServerSettings.Size = new System.Drawing.Size(1024, 417);
            this.pnlChduServerSettings.TabIndex = 7;
            this.pnlChduServerSettings.Visible = false;
            // 
            // txtTcpPort
            // 
            this.txtTcpPort.Location = new System.Drawing.Point(346, 11);
            this.txtTcpPort.Name = "txtTcpPort";
            this.txtTcpPort.Size = new System.Drawing.Size(71, 20);
            this.txtTcpPort.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(264, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Názov portu:";
            // 
            // txtTcpIpAddress
            // 
            this.txtTcpIpAddress.Location = new System.Drawing.Point(67, 11);
            this.txtTcpIpAddress.Name = "txtTcpIpAddress";
            this.txtTcpIpAddress.Size = new System.Drawing.Size(191, 20);
            this.txtTcpIpAddress.TabIndex = 4;
            // 
            // lblTcpIpAddress
            // 
            this.lblTcpIpAddress.Location = new System.Drawing.Point(9, 14);
            this.lblTcpIpAddress.Name = "lblTcpIpAddress";
            this.lblTcpIpAddress.Size = new System.Drawing.Size(72, 13);
            this.lblTcpIpAddress.TabIndex = 3;
            this.lblTcpIpAddress.Text = "Ip adresa:";
            // 
            // flpDeviceSwitcher
            // 
            this.flpDeviceSwitcher.Controls.Add(this.rbChduServer);
            this.flpDeviceSwitcher.Controls.Add(this.rbRest);
            this.flpDeviceSwitcher.Controls.Add(this.rbRemote);
            this.flpDeviceSwitcher.Controls.Add(this.lbChduType);
            this.flpDeviceSwitcher.Controls.Add(this.rbChduPhysical);
            this.flpDeviceSwitcher.Controls.Add(this.rbVirtual);
            this.flpDeviceSwitcher.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpDeviceSwitcher.Location = new System.Drawing.Point(0, 0);
            this.flpDeviceSwitcher.Name = "flpDeviceSwitcher";
            this.flpDeviceSwitcher.Size = new System.Drawing.Size(1024, 35);
            this.flpDeviceSwitcher.TabIndex = 19;
            // 
            // rbChduServer
            // 
            this.rbChduServer.AutoSize = true;
            this.rbChduServer.Location = new System.Drawing.Point(453, 9);
            this.rbChduServer.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbChduServer.Name = "rbChduServer";
            this.rbChduServer.Size = new System.Drawing.Size(82, 17);
            this.rbChduServer.TabIndex = 7;
            this.rbChduServer.TabStop = true;
            this.rbChduServer.Text = "Chdu server";
            this.rbChduServer.UseVisualStyleBackColor = true;
            // 
            // rbRest
            // 
            this.rbRest.AutoSize = true;
            this.rbRest.Location = new System.Drawing.Point(376, 9);
            this.rbRest.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbRest.Name = "rbRest";
            this.rbRest.Size = new System.Drawing.Size(54, 17);
            this.rbRest.TabIndex = 6;
            this.rbRest.TabStop = true;
            this.rbRest.Text = "REST";
            this.rbRest.UseVisualStyleBackColor = true;
            // 
            // rbRemote
            // 
            this.rbRemote.AutoSize = true;
            this.rbRemote.Location = new System.Drawing.Point(282, 9);
            this.rbRemote.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbRemote.Name = "rbRemote";
            this.rbRemote.Size = new System.Drawing.Size(71, 17);
            this.rbRemote.TabIndex = 5;
            this.rbRemote.TabStop = true;
            this.rbRemote.Text = "Vzdialené";
            this.rbRemote.UseVisualStyleBackColor = true;
            // 
            // lbChduType
            // 
            this.lbChduType.AutoSize = true;
            this.lbChduType.Location = new System.Drawing.Point(9, 11);
            this.lbChduType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbChduType.Name = "lbChduType";
            this.lbChduType.Size = new System.Drawing.Size(55, 13);
            this.lbChduType.TabIndex = 3;
            this.lbChduType.Text = "Typ chdu:";
            // 
            // rbChduPhysical
            // 
            this.rbChduPhysical.AutoSize = true;
            this.rbChduPhysical.Location = new System.Drawing.Point(111, 9);
            this.rbChduPhysical.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbChduPhysical.Name = "rbChduPhysical";
            this.rbChduPhysical.Size = new System.Drawing.Size(61, 17);
            this.rbChduPhysical.TabIndex = 2;
            this.rbChduPhysical.Text = "Fyzické";
            this.rbChduPhysical.UseVisualStyleBackColor = true;
            // 
            // rbVirtual
            // 
            this.rbVirtual.AutoSize = true;
            this.rbVirtual.Location = new System.Drawing.Point(195, 9);
            this.rbVirtual.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbVirtual.Name = "rbVirtual";
            this.rbVirtual.Size = new System.Drawing.Size(66, 17);
            this.rbVirtual.TabIndex = 4;
            this.rbVirtual.TabStop = true;
            this.rbVirtual.Text = "Virtuálne";
            this.rbVirtual.UseVisualStyleBackColor = true;
            // 
            // gbChdu
            // 
            this.gbChdu.Controls.Add(this.lbPortNameValue);
            this.gbChdu.Controls.Add(this.lbPortNameText);
            this.gbChdu.Controls.Add(this.lbDeviceTypeValue);
            this.gbChdu.Controls.Add(this.lbDeviceType);
            this.gbChdu.Controls.Add(this.lbVersion);
            this.gbChdu.Controls.Add(this.lbUsedBlocksValue);
            this.gbChdu.Controls.Add(this.lbSerialNumberValue);
            this.gbChdu.Controls.Add(this.lbUsedBlocks);
            this.gbChdu.Controls.Add(this.lbSerialNumber);
            this.gbChdu.Controls.Add(this.lbVersionVal);
            this.gbChdu.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbChdu.Location = new System.Drawing.Point(3, 16);
            this.gbChdu.Name = "gbChdu";
            this.gbChdu.Size = new System.Drawing.Size(1024, 141);
            this.gbChdu.TabIndex = 17;
            this.gbChdu.TabStop = false;
            this.gbChdu.Text = "Pripojené chránené dátové úložisko";
            this.gbChdu.Visible = false;
            // 
            // lbPortNameValue
            // 
            this.lbPortNameValue.BackColor = System.Drawing.Color.Transparent;
            this.lbPortNameValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbPortNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPortNameValue.Location = new System.Drawing.Point(108, 116);
            this.lbPortNameValue.Name = "lbPortNameValue";
            this.lbPortNameValue.ReadOnly = true;
            this.lbPortNameValue.Size = new System.Drawing.Size(910, 13);
            this.lbPortNameValue.TabIndex = 20;
            this.lbPortNameValue.Text = "[PortName]";
            // 
            // lbPortNameText
            // 
            this.lbPortNameText.AutoSize = true;
            this.lbPortNameText.Location = new System.Drawing.Point(14, 116);
            this.lbPortNameText.Name = "lbPortNameText";
            this.lbPortNameText.Size = new System.Drawing.Size(68, 13);
            this.lbPortNameText.TabIndex = 19;
            this.lbPortNameText.Text = "Názov portu:";
            // 
            // lbDeviceTypeValue
            // 
            this.lbDeviceTypeValue.BackColor = System.Drawing.Color.Transparent;
            this.lbDeviceTypeValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbDeviceTypeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDeviceTypeValue.Location = new System.Drawing.Point(108, 94);
            this.lbDeviceTypeValue.Name = "lbDeviceTypeValue";
            this.lbDeviceTypeValue.ReadOnly = true;
            this.lbDeviceTypeValue.Size = new System.Drawing.Size(910, 13);
            this.lbDeviceTypeValue.TabIndex = 18;
            this.lbDeviceTypeValue.Text = "[DeviceType]";
            // 
            // lbDeviceType
            // 
            this.lbDeviceType.AutoSize = true;
            this.lbDeviceType.Location = new System.Drawing.Point(14, 94);
            this.lbDeviceType.Name = "lbDeviceType";
            this.lbDeviceType.Size = new System.Drawing.Size(55, 13);
            this.lbDeviceType.TabIndex = 17;
            this.lbDeviceType.Text = "Typ chdu:";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(14, 25);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(39, 13);
            this.lbVersion.TabIndex = 11;
            this.lbVersion.Text = "Verzia:";
            // 
            // lbUsedBlocksValue
            // 
            this.lbUsedBlocksValue.BackColor = System.Drawing.Color.Transparent;
            this.lbUsedBlocksValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbUsedBlocksValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbUsedBlocksValue.Location = new System.Drawing.Point(108, 70);
            this.lbUsedBlocksValue.Name = "lbUsedBlocksValue";
            this.lbUsedBlocksValue.ReadOnly = true;
            this.lbUsedBlocksValue.Size = new System.Drawing.Size(910, 13);
            this.lbUsedBlocksValue.TabIndex = 16;
            this.lbUsedBlocksValue.Text = "[Použité bloky]";
            // 
            // lbSerialNumberValue
            // 
            this.lbSerialNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumberValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbSerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSerialNumberValue.Location = new System.Drawing.Point(108, 47);
            this.lbSerialNumberValue.Name = "lbSerialNumberValue";
            this.lbSerialNumberValue.ReadOnly = true;
            this.lbSerialNumberValue.Size = new System.Drawing.Size(910, 13);
            this.lbSerialNumberValue.TabIndex = 14;
            this.lbSerialNumberValue.Text = "[Sériové číslo]";
            // 
            // lbUsedBlocks
            // 
            this.lbUsedBlocks.AutoSize = true;
            this.lbUsedBlocks.Location = new System.Drawing.Point(14, 70);
            this.lbUsedBlocks.Name = "lbUsedBlocks";
            this.lbUsedBlocks.Size = new System.Drawing.Size(73, 13);
            this.lbUsedBlocks.TabIndex = 15;
            this.lbUsedBlocks.Text = "Použité bloky:";
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.AutoSize = true;
            this.lbSerialNumber.Location = new System.Drawing.Point(14, 47);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(72, 13);
            this.lbSerialNumber.TabIndex = 12;
            this.lbSerialNumber.Text = "Sériové číslo:";
            // 
            // lbVersionVal
            // 
            this.lbVersionVal.BackColor = System.Drawing.Color.Transparent;
            this.lbVersionVal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbVersionVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbVersionVal.Location = new System.Drawing.Point(108, 25);
            this.lbVersionVal.Name = "lbVersionVal";
            this.lbVersionVal.ReadOnly = true;
            this.lbVersionVal.Size = new System.Drawing.Size(910, 13);
            this.lbVersionVal.TabIndex = 13;
            this.lbVersionVal.Text = "[Verzia]";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.flpConnectButtons);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 609);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 35);
            this.panel2.TabIndex = 21;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flowLayoutPanel1.Controls.Add(this.btnSaveConfiguration);
            this.flowLayoutPanel1.Controls.Add(this.btnLoadConfiguration);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel1.Enabled = false;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(406, 35);
            this.flowLayoutPanel1.TabIndex = 21;
            // 
            // btnSaveConfiguration
            // 
            this.btnSaveConfiguration.Location = new System.Drawing.Point(3, 5);
            this.btnSaveConfiguration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSaveConfiguration.Name = "btnSaveConfiguration";
            this.btnSaveConfiguration.Size = new System.Drawing.Size(107, 25);
            this.btnSaveConfiguration.TabIndex = 22;
            this.btnSaveConfiguration.Text = "Uložiť konfiguráciu";
            this.btnSaveConfiguration.UseVisualStyleBackColor = true;
            this.btnSaveConfiguration.Click += new System.EventHandler(this.btnSaveConfiguration_Click);
            // 
            // btnLoadConfiguration
            // 
            this.btnLoadConfiguration.Location = new System.Drawing.Point(116, 5);
            this.btnLoadConfiguration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLoadConfiguration.Name = "btnLoadConfiguration";
            this.btnLoadConfiguration.Size = new System.Drawing.Size(105, 25);
            this.btnLoadConfiguration.TabIndex = 23;
            this.btnLoadConfiguration.Text = "Nahrať kofiguráciu";
            this.btnLoadConfiguration.UseVisualStyleBackColor = true;
            this.btnLoadConfiguration.Click += new System.EventHandler(this.btnLoadConfiguration_Click);
            // 
            // flpConnectButtons
            // 
            this.flpConnectButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpConnectButtons.Controls.Add(this.btnConnect);
            this.flpConnectButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpConnectButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpConnectButtons.Location = new System.Drawing.Point(0, 0);
            this.flpConnectButtons.Name = "flpConnectButtons";
            this.flpConnectButtons.Size = new System.Drawing.Size(1024, 35);
            this.flpConnectButtons.TabIndex = 20;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConnect.Location = new System.Drawing.Point(934, 5);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(5);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 25);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Pripojiť";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tpExport
            // 
            this.tpExport.BackColor = System.Drawing.Color.White;
            this.tpExport.Controls.Add(this.tabPageExportControl1);
            this.tpExport.Location = new System.Drawing.Point(144, 4);
            this.tpExport.Name = "tpExport";
            this.tpExport.Padding = new System.Windows.Forms.Padding(3);
            this.tpExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpExport.Size = new System.Drawing.Size(1036, 653);
            this.tpExport.TabIndex = 1;
            this.tpExport.Text = "Export";
            // 
            // tabPageExportControl1
            // 
            this.tabPageExportControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageExportControl1.ID = "ext_0x10";
            this.tabPageExportControl1.Location = new System.Drawing.Point(3, 3);
            this.tabPageExportControl1.Name = "tabPageExportControl1";
            this.tabPageExportControl1.Size = new System.Drawing.Size(1030, 647);
            this.tabPageExportControl1.TabIndex = 0;
            // 
            // tpRead
            // 
            this.tpRead.BackColor = System.Drawing.Color.White;
            this.tpRead.Controls.Add(this.tabPageBrameLinMessagesControl1);
            this.tpRead.Location = new System.Drawing.Point(144, 4);
            this.tpRead.Name = "tpRead";
            this.tpRead.Padding = new System.Windows.Forms.Padding(3);
            this.tpRead.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpRead.Size = new System.Drawing.Size(1036, 653);
            this.tpRead.TabIndex = 2;
            this.tpRead.Text = "Čítaj BrameLin správy";
            // 
            // tabPageBrameLinMessagesControl1
            // 
            this.tabPageBrameLinMessagesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageBrameLinMessagesControl1.ID = "ctm_0x11";
            this.tabPageBrameLinMessagesControl1.Location = new System.Drawing.Point(3, 3);
            this.tabPageBrameLinMessagesControl1.Name = "tabPageBrameLinMessagesControl1";
            this.tabPageBrameLinMessagesControl1.Size = new System.Drawing.Size(1030, 647);
            this.tabPageBrameLinMessagesControl1.TabIndex = 0;
            // 
            // tpReadBrameLinBlocks
            // 
            this.tpReadBrameLinBlocks.BackColor = System.Drawing.Color.White;
            this.tpReadBrameLinBlocks.Controls.Add(this.pnlReadBlocks);
            this.tpReadBrameLinBlocks.Location = new System.Drawing.Point(144, 4);
            this.tpReadBrameLinBlocks.Name = "tpReadBrameLinBlocks";
            this.tpReadBrameLinBlocks.Padding = new System.Windows.Forms.Padding(3);
            this.tpReadBrameLinBlocks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpReadBrameLinBlocks.Size = new System.Drawing.Size(1036, 653);
            this.tpReadBrameLinBlocks.TabIndex = 3;
            this.tpReadBrameLinBlocks.Text = "Čítaj BrameLin bloky";
            // 
            // pnlReadBlocks
            // 
            this.pnlReadBlocks.Controls.Add(this.tabPageTaxISblocksControl1);
            this.pnlReadBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReadBlocks.Location = new System.Drawing.Point(3, 3);
            this.pnlReadBlocks.Name = "pnlReadBlocks";
            this.pnlReadBlocks.Size = new System.Drawing.Size(1030, 647);
            this.pnlReadBlocks.TabIndex = 0;
            // 
            // tabPageTaxISblocksControl1
            // 
            this.tabPageTaxISblocksControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageTaxISblocksControl1.ID = "ctb_0x12";
            this.tabPageTaxISblocksControl1.Location = new System.Drawing.Point(0, 0);
            this.tabPageTaxISblocksControl1.Name = "tabPageTaxISblocksControl1";
            this.tabPageTaxISblocksControl1.Size = new System.Drawing.Size(1030, 647);
            this.tabPageTaxISblocksControl1.TabIndex = 0;
            this.tabPageTaxISblocksControl1.Load += new System.EventHandler(this.tabPageTaxISblocksControl1_Load);
            // 
            // tpReadBlocks
            // 
            this.tpReadBlocks.BackColor = System.Drawing.Color.White;
            this.tpReadBlocks.Controls.Add(this.panel3);
            this.tpReadBlocks.Location = new System.Drawing.Point(144, 4);
            this.tpReadBlocks.Name = "tpReadBlocks";
            this.tpReadBlocks.Padding = new System.Windows.Forms.Padding(3);
            this.tpReadBlocks.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpReadBlocks.Size = new System.Drawing.Size(1036, 653);
            this.tpReadBlocks.TabIndex = 4;
            this.tpReadBlocks.Text = "Čítaj bloky";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabPageBlocksControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1030, 647);
            this.panel3.TabIndex = 1;
            // 
            // tabPageBlocksControl1
            // 
            this.tabPageBlocksControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageBlocksControl1.ID = "cb_0x13";
            this.tabPageBlocksControl1.Location = new System.Drawing.Point(0, 0);
            this.tabPageBlocksControl1.Name = "tabPageBlocksControl1";
            this.tabPageBlocksControl1.Size = new System.Drawing.Size(1030, 647);
            this.tabPageBlocksControl1.TabIndex = 0;
            // 
            // tpStamps
            // 
            this.tpStamps.BackColor = System.Drawing.Color.White;
            this.tpStamps.Controls.Add(this.tabPageMessageStamps1);
            this.tpStamps.Location = new System.Drawing.Point(144, 4);
            this.tpStamps.Name = "tpStamps";
            this.tpStamps.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpStamps.Size = new System.Drawing.Size(1036, 653);
            this.tpStamps.TabIndex = 7;
            this.tpStamps.Text = "Stamp bloky";
            // 
            // tabPageMessageStamps1
            // 
            this.tabPageMessageStamps1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageMessageStamps1.ID = "csb_0x14";
            this.tabPageMessageStamps1.Location = new System.Drawing.Point(0, 0);
            this.tabPageMessageStamps1.Name = "tabPageMessageStamps1";
            this.tabPageMessageStamps1.Size = new System.Drawing.Size(1036, 653);
            this.tabPageMessageStamps1.TabIndex = 0;
            // 
            // tpMessageAnalyze
            // 
            this.tpMessageAnalyze.BackColor = System.Drawing.Color.White;
            this.tpMessageAnalyze.Controls.Add(this.tabPageDocumentAnalysisControl1);
            this.tpMessageAnalyze.Location = new System.Drawing.Point(144, 4);
            this.tpMessageAnalyze.Name = "tpMessageAnalyze";
            this.tpMessageAnalyze.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpMessageAnalyze.Size = new System.Drawing.Size(1036, 653);
            this.tpMessageAnalyze.TabIndex = 10;
            this.tpMessageAnalyze.Text = "Analýza dokladov";
            // 
            // tabPageDocumentAnalysisControl1
            // 
            this.tabPageDocumentAnalysisControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageDocumentAnalysisControl1.ID = null;
            this.tabPageDocumentAnalysisControl1.Location = new System.Drawing.Point(0, 0);
            this.tabPageDocumentAnalysisControl1.Name = "tabPageDocumentAnalysisControl1";
            this.tabPageDocumentAnalysisControl1.Size = new System.Drawing.Size(1036, 653);
            this.tabPageDocumentAnalysisControl1.TabIndex = 0;
            // 
            // tpFindDocument
            // 
            this.tpFindDocument.BackColor = System.Drawing.Color.White;
            this.tpFindDocument.Controls.Add(this.tabPageFindDocuments1);
            this.tpFindDocument.Location = new System.Drawing.Point(144, 4);
            this.tpFindDocument.Name = "tpFindDocument";
            this.tpFindDocument.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpFindDocument.Size = new System.Drawing.Size(1036, 653);
            this.tpFindDocument.TabIndex = 12;
            this.tpFindDocument.Text = "Vyhľadávanie dokladov";
            // 
            // tabPageFindDocuments1
            // 
            this.tabPageFindDocuments1.BackColor = System.Drawing.Color.White;
            this.tabPageFindDocuments1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageFindDocuments1.ID = null;
            this.tabPageFindDocuments1.Location = new System.Drawing.Point(0, 0);
            this.tabPageFindDocuments1.Name = "tabPageFindDocuments1";
            this.tabPageFindDocuments1.Size = new System.Drawing.Size(1036, 653);
            this.tabPageFindDocuments1.TabIndex = 0;
            // 
            // tpDenneUzavierky
            // 
            this.tpDenneUzavierky.BackColor = System.Drawing.Color.White;
            this.tpDenneUzavierky.Controls.Add(this.tabPageDenneUzavierky1);
            this.tpDenneUzavierky.Location = new System.Drawing.Point(144, 4);
            this.tpDenneUzavierky.Name = "tpDenneUzavierky";
            this.tpDenneUzavierky.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpDenneUzavierky.Size = new System.Drawing.Size(1036, 653);
            this.tpDenneUzavierky.TabIndex = 6;
            this.tpDenneUzavierky.Text = "Denné uzávierky";
            // 
            // tabPageDenneUzavierky1
            // 
            this.tabPageDenneUzavierky1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageDenneUzavierky1.ID = "dcl_0x16";
            this.tabPageDenneUzavierky1.Location = new System.Drawing.Point(0, 0);
            this.tabPageDenneUzavierky1.Name = "tabPageDenneUzavierky1";
            this.tabPageDenneUzavierky1.Size = new System.Drawing.Size(1036, 653);
            this.tabPageDenneUzavierky1.TabIndex = 0;
            // 
            // tpServiceMessages
            // 
            this.tpServiceMessages.BackColor = System.Drawing.Color.White;
            this.tpServiceMessages.Controls.Add(this.tabPageServiceMessagesControl1);
            this.tpServiceMessages.Location = new System.Drawing.Point(144, 4);
            this.tpServiceMessages.Name = "tpServiceMessages";
            this.tpServiceMessages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpServiceMessages.Size = new System.Drawing.Size(1036, 653);
            this.tpServiceMessages.TabIndex = 11;
            this.tpServiceMessages.Text = "Servisné správy";
            // 
            // tabPageServiceMessagesControl1
            // 
            this.tabPageServiceMessagesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageServiceMessagesControl1.ID = null;
            this.tabPageServiceMessagesControl1.Location = new System.Drawing.Point(0, 0);
            this.tabPageServiceMessagesControl1.Name = "tabPageServiceMessagesControl1";
            this.tabPageServiceMessagesControl1.Size = new System.Drawing.Size(1036, 653);
            this.tabPageServiceMessagesControl1.TabIndex = 0;
            // 
            // tpStats
            // 
            this.tpStats.BackColor = System.Drawing.Color.White;
            this.tpStats.Controls.Add(this.tabPageStatisticsControl1);
            this.tpStats.Controls.Add(this.pnlProgressStatistics);
            this.tpStats.Location = new System.Drawing.Point(144, 4);
            this.tpStats.Name = "tpStats";
            this.tpStats.Padding = new System.Windows.Forms.Padding(3);
            this.tpStats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpStats.Size = new System.Drawing.Size(1036, 653);
            this.tpStats.TabIndex = 5;
            this.tpStats.Text = "Štatistiky";
            // 
            // tabPageStatisticsControl1
            // 
            this.tabPageStatisticsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageStatisticsControl1.ID = "sta_0x15";
            this.tabPageStatisticsControl1.Location = new System.Drawing.Point(3, 3);
            this.tabPageStatisticsControl1.Name = "tabPageStatisticsControl1";
            this.tabPageStatisticsControl1.Size = new System.Drawing.Size(1030, 622);
            this.tabPageStatisticsControl1.TabIndex = 3;
            // 
            // pnlProgressStatistics
            // 
            this.pnlProgressStatistics.Controls.Add(this.rgbStatiticalGererationProgress);
            this.pnlProgressStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProgressStatistics.Location = new System.Drawing.Point(3, 625);
            this.pnlProgressStatistics.Name = "pnlProgressStatistics";
            this.pnlProgressStatistics.Size = new System.Drawing.Size(1030, 25);
            this.pnlProgressStatistics.TabIndex = 2;
            this.pnlProgressStatistics.Visible = false;
            // 
            // rgbStatiticalGererationProgress
            // 
            this.rgbStatiticalGererationProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rgbStatiticalGererationProgress.Location = new System.Drawing.Point(0, 0);
            this.rgbStatiticalGererationProgress.Name = "rgbStatiticalGererationProgress";
            this.rgbStatiticalGererationProgress.Size = new System.Drawing.Size(1030, 25);
            this.rgbStatiticalGererationProgress.TabIndex = 0;
            // 
            // tpChduUssage
            // 
            this.tpChduUssage.BackColor = System.Drawing.Color.White;
            this.tpChduUssage.Controls.Add(this.tabPageUsageControl);
            this.tpChduUssage.Location = new System.Drawing.Point(144, 4);
            this.tpChduUssage.Name = "tpChduUssage";
            this.tpChduUssage.Padding = new System.Windows.Forms.Padding(3);
            this.tpChduUssage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tpChduUssage.Size = new System.Drawing.Size(1036, 653);
            this.tpChduUssage.TabIndex = 8;
            this.tpChduUssage.Text = "Využitie blokov CHDU";
            // 
            // tabPageUsageControl
            // 
            this.tabPageUsageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPageUsageControl.ID = null;
            this.tabPageUsageControl.Location = new System.Drawing.Point(3, 3);
            this.tabPageUsageControl.Name = "tabPageUsageControl";
            this.tabPageUsageControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabPageUsageControl.Size = new System.Drawing.Size(1030, 647);
            this.tabPageUsageControl.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.tcMain);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prehliadač brameLin chdú";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.tcMain.ResumeLayout(false);
            this.tpConnect.ResumeLayout(false);
            this.bgSettings.ResumeLayout(false);
            this.pnlChduSettings.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlChduPhysicalSettings.ResumeLayout(false);
            this.pnlChduPhysicalSettings.PerformLayout();
            this.pnlRemoteSettings.ResumeLayout(false);
            this.pnlRemoteSettings.PerformLayout();
            this.pnlChduVirtualSettings.ResumeLayout(false);
            this.pnlChduVirtualSettings.PerformLayout();
            this.pnlChduRESTSettings.ResumeLayout(false);
            this.pnlChduRESTSettings.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlChduServerSettings.ResumeLayout(false);
            this.pnlChduServerSettings.PerformLayout();
            this.flpDeviceSwitcher.ResumeLayout(false);
            this.flpDeviceSwitcher.PerformLayout();
            this.gbChdu.ResumeLayout(false);
            this.gbChdu.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flpConnectButtons.ResumeLayout(false);
            this.tpExport.ResumeLayout(false);
            this.tpRead.ResumeLayout(false);
            this.tpReadBrameLinBlocks.ResumeLayout(false);
            this.pnlReadBlocks.ResumeLayout(false);
            this.tpReadBlocks.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tpStamps.ResumeLayout(false);
            this.tpMessageAnalyze.ResumeLayout(false);
            this.tpFindDocument.ResumeLayout(false);
            this.tpDenneUzavierky.ResumeLayout(false);
            this.tpServiceMessages.ResumeLayout(false);
            this.tpStats.ResumeLayout(false);
            this.pnlProgressStatistics.ResumeLayout(false);
            this.tpChduUssage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
