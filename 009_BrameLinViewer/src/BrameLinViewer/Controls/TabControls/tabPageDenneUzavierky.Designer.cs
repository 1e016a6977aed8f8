namespace BrameLinViewer.Controls.TabControls
{
    partial class tabPageDenneUzavierky
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle64 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle65 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle66 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle67 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle68 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle69 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle70 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle71 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle72 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle73 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle74 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle75 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle76 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle77 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle78 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle79 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle80 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle81 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle82 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle83 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle84 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle85 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle86 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle87 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle88 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle89 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle90 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle91 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle92 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle93 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle94 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle95 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle96 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle97 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle98 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle99 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle100 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle101 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle102 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGenerateStatistics = new System.Windows.Forms.Button();
            this.btnGenerateLastTurnClosures = new System.Windows.Forms.Button();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.chduRangeControl = new ChduRangeControl();
            this.gbStatSummary = new System.Windows.Forms.GroupBox();
            this.lblStatLastMessageVal = new System.Windows.Forms.LinkLabel();
            this.lblFirstMessageVal = new System.Windows.Forms.LinkLabel();
            this.lblLastMessageDateVal = new System.Windows.Forms.Label();
            this.lblLastMessage = new System.Windows.Forms.Label();
            this.lblFirstMessageDateVal = new System.Windows.Forms.Label();
            this.lblFirstMessage = new System.Windows.Forms.Label();
            this.lblPocetBlokovVal = new System.Windows.Forms.Label();
            this.lblPocetBlokov = new System.Windows.Forms.Label();
            this.lblPocetSpravVal = new System.Windows.Forms.Label();
            this.lblPocetSprav = new System.Windows.Forms.Label();
            this.tblUzavierky = new BrameLinTable(this.components);
            this.colDatumUzavierky = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatumVytvorenia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlokUzavierky = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colPrvyBlok = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colPoslednyBlok = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colPredchadzajucaUzavierka = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colPociatocnyZostatok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKonecnyZostatok = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDatumPrvehoNeprihlDokladu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP_PokladnicnyDoklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colS_PokladnicnyDoklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP_UhradaFaktury = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colS_UhradaFaktury = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP_Vklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colS_Vklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP_Vyber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colS_Vyber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPP_Oprava = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSP_Oprava = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP_Poloha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPP_PokladnicnyDoklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSP_PokladnicnyDoklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPP_UhradaFaktury = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSP_UhradaFaktury = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPP_Vklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSP_Vklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPP_Vyber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSP_Vyber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPP_Poloha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPN_PokladnicnyDoklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSN_PokladnicnyDoklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPN_UhradaFaktury = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSN_UhradaFaktury = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPN_Vklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSN_Vklad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPN_Vyber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSN_Vyber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPN_Poloha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlHeader.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbParameters.SuspendLayout();
            this.gbStatSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblUzavierky)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.flowLayoutPanel1);
            this.pnlHeader.Controls.Add(this.gbParameters);
            this.pnlHeader.Controls.Add(this.gbStatSummary);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlHeader.Size = new System.Drawing.Size(992, 131);
            this.pnlHeader.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnGenerateStatistics);
            this.flowLayoutPanel1.Controls.Add(this.btnGenerateLastTurnClosures);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(251, 89);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(554, 37);
            this.flowLayoutPanel1.TabIndex = 19;
            // 
            // btnGenerateStatistics
            // 
            this.btnGenerateStatistics.AutoSize = true;
            this.btnGenerateStatistics.Location = new System.Drawing.Point(3, 3);
            this.btnGenerateStatistics.Name = "btnGenerateStatistics";
            this.btnGenerateStatistics.Size = new System.Drawing.Size(125, 32);
            this.btnGenerateStatistics.TabIndex = 12;
            this.btnGenerateStatistics.Text = "Vyber denné uzávierky";
            this.btnGenerateStatistics.UseVisualStyleBackColor = true;
            this.btnGenerateStatistics.Click += new System.EventHandler(this.btnGenerateFinanciatStatement_Click);
            // 
            // btnGenerateLastTurnClosures
            // 
            this.btnGenerateLastTurnClosures.AutoSize = true;
            this.btnGenerateLastTurnClosures.Location = new System.Drawing.Point(134, 3);
            this.btnGenerateLastTurnClosures.Name = "btnGenerateLastTurnClosures";
            this.btnGenerateLastTurnClosures.Size = new System.Drawing.Size(144, 32);
            this.btnGenerateLastTurnClosures.TabIndex = 18;
            this.btnGenerateLastTurnClosures.Text = "Vyber smenové uzávierky";
            this.btnGenerateLastTurnClosures.UseVisualStyleBackColor = true;
            this.btnGenerateLastTurnClosures.Click += new System.EventHandler(this.btnGenerateLastTurnClosures_Click);
            // 
            // gbParameters
            // 
            this.gbParameters.Controls.Add(this.chduRangeControl);
            this.gbParameters.Location = new System.Drawing.Point(3, 5);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(246, 121);
            this.gbParameters.TabIndex = 17;
            this.gbParameters.TabStop = false;
            this.gbParameters.Text = "Parametre výberu denných uzávierok";
            // 
            // chduRangeControl
            // 
            this.chduRangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chduRangeControl.Location = new System.Drawing.Point(3, 16);
            this.chduRangeControl.Name = "chduRangeControl";
            this.chduRangeControl.Size = new System.Drawing.Size(240, 102);
            this.chduRangeControl.TabIndex = 0;
            // 
            // gbStatSummary
            // 
            this.gbStatSummary.Controls.Add(this.lblStatLastMessageVal);
            this.gbStatSummary.Controls.Add(this.lblFirstMessageVal);
            this.gbStatSummary.Controls.Add(this.lblLastMessageDateVal);
            this.gbStatSummary.Controls.Add(this.lblLastMessage);
            this.gbStatSummary.Controls.Add(this.lblFirstMessageDateVal);
            this.gbStatSummary.Controls.Add(this.lblFirstMessage);
            this.gbStatSummary.Controls.Add(this.lblPocetBlokovVal);
            this.gbStatSummary.Controls.Add(this.lblPocetBlokov);
            this.gbStatSummary.Controls.Add(this.lblPocetSpravVal);
            this.gbStatSummary.Controls.Add(this.lblPocetSprav);
            this.gbStatSummary.Location = new System.Drawing.Point(255, 11);
            this.gbStatSummary.Name = "gbStatSummary";
            this.gbStatSummary.Size = new System.Drawing.Size(550, 72);
            this.gbStatSummary.TabIndex = 14;
            this.gbStatSummary.TabStop = false;
            this.gbStatSummary.Text = "Celkové sumáre:";
            this.gbStatSummary.Visible = false;
            // 
            // lblStatLastMessageVal
            // 
            this.lblStatLastMessageVal.AutoSize = true;
            this.lblStatLastMessageVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStatLastMessageVal.Location = new System.Drawing.Point(297, 40);
            this.lblStatLastMessageVal.Name = "lblStatLastMessageVal";
            this.lblStatLastMessageVal.Size = new System.Drawing.Size(63, 13);
            this.lblStatLastMessageVal.TabIndex = 16;
            this.lblStatLastMessageVal.TabStop = true;
            this.lblStatLastMessageVal.Text = "[ID bloku]";
            // 
            // lblFirstMessageVal
            // 
            this.lblFirstMessageVal.AutoSize = true;
            this.lblFirstMessageVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFirstMessageVal.Location = new System.Drawing.Point(297, 22);
            this.lblFirstMessageVal.Name = "lblFirstMessageVal";
            this.lblFirstMessageVal.Size = new System.Drawing.Size(63, 13);
            this.lblFirstMessageVal.TabIndex = 15;
            this.lblFirstMessageVal.TabStop = true;
            this.lblFirstMessageVal.Text = "[ID bloku]";
            // 
            // lblLastMessageDateVal
            // 
            this.lblLastMessageDateVal.AutoSize = true;
            this.lblLastMessageDateVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLastMessageDateVal.Location = new System.Drawing.Point(438, 40);
            this.lblLastMessageDateVal.Name = "lblLastMessageDateVal";
            this.lblLastMessageDateVal.Size = new System.Drawing.Size(51, 13);
            this.lblLastMessageDateVal.TabIndex = 14;
            this.lblLastMessageDateVal.Text = "[Dátum]";
            // 
            // lblLastMessage
            // 
            this.lblLastMessage.AutoSize = true;
            this.lblLastMessage.Location = new System.Drawing.Point(197, 40);
            this.lblLastMessage.Name = "lblLastMessage";
            this.lblLastMessage.Size = new System.Drawing.Size(103, 13);
            this.lblLastMessage.TabIndex = 13;
            this.lblLastMessage.Text = "Posledná uzávierka:";
            // 
            // lblFirstMessageDateVal
            // 
            this.lblFirstMessageDateVal.AutoSize = true;
            this.lblFirstMessageDateVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblFirstMessageDateVal.Location = new System.Drawing.Point(438, 22);
            this.lblFirstMessageDateVal.Name = "lblFirstMessageDateVal";
            this.lblFirstMessageDateVal.Size = new System.Drawing.Size(51, 13);
            this.lblFirstMessageDateVal.TabIndex = 12;
            this.lblFirstMessageDateVal.Text = "[Dátum]";
            // 
            // lblFirstMessage
            // 
            this.lblFirstMessage.AutoSize = true;
            this.lblFirstMessage.Location = new System.Drawing.Point(197, 22);
            this.lblFirstMessage.Name = "lblFirstMessage";
            this.lblFirstMessage.Size = new System.Drawing.Size(81, 13);
            this.lblFirstMessage.TabIndex = 11;
            this.lblFirstMessage.Text = "Prvá uzávierka:";
            // 
            // lblPocetBlokovVal
            // 
            this.lblPocetBlokovVal.AutoSize = true;
            this.lblPocetBlokovVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPocetBlokovVal.Location = new System.Drawing.Point(85, 40);
            this.lblPocetBlokovVal.Name = "lblPocetBlokovVal";
            this.lblPocetBlokovVal.Size = new System.Drawing.Size(87, 13);
            this.lblPocetBlokovVal.TabIndex = 10;
            this.lblPocetBlokovVal.Text = "[PočetBlokov]";
            // 
            // lblPocetBlokov
            // 
            this.lblPocetBlokov.AutoSize = true;
            this.lblPocetBlokov.Location = new System.Drawing.Point(6, 40);
            this.lblPocetBlokov.Name = "lblPocetBlokov";
            this.lblPocetBlokov.Size = new System.Drawing.Size(73, 13);
            this.lblPocetBlokov.TabIndex = 9;
            this.lblPocetBlokov.Text = "Počet blokov:";
            // 
            // lblPocetSpravVal
            // 
            this.lblPocetSpravVal.AutoSize = true;
            this.lblPocetSpravVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPocetSpravVal.Location = new System.Drawing.Point(85, 22);
            this.lblPocetSpravVal.Name = "lblPocetSpravVal";
            this.lblPocetSpravVal.Size = new System.Drawing.Size(81, 13);
            this.lblPocetSpravVal.TabIndex = 8;
            this.lblPocetSpravVal.Text = "[PočetSprav]";
            // 
            // lblPocetSprav
            // 
            this.lblPocetSprav.AutoSize = true;
            this.lblPocetSprav.Location = new System.Drawing.Point(6, 22);
            this.lblPocetSprav.Name = "lblPocetSprav";
            this.lblPocetSprav.Size = new System.Drawing.Size(67, 13);
            this.lblPocetSprav.TabIndex = 7;
            this.lblPocetSprav.Text = "Počet správ:";
            // 
            // tblUzavierky
            // 
            this.tblUzavierky.AllowUserToAddRows = false;
            this.tblUzavierky.AllowUserToDeleteRows = false;
            this.tblUzavierky.AllowUserToResizeRows = false;
            this.tblUzavierky.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle64.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle64.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle64.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle64.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle64.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle64.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tblUzavierky.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle64;
            this.tblUzavierky.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblUzavierky.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDatumUzavierky,
            this.colDatumVytvorenia,
            this.colBlokUzavierky,
            this.colPrvyBlok,
            this.colPoslednyBlok,
            this.colPredchadzajucaUzavierka,
            this.colPociatocnyZostatok,
            this.colKonecnyZostatok,
            this.colDatumPrvehoNeprihlDokladu,
            this.colP_PokladnicnyDoklad,
            this.colS_PokladnicnyDoklad,
            this.colP_UhradaFaktury,
            this.colS_UhradaFaktury,
            this.colP_Vklad,
            this.colS_Vklad,
            this.colP_Vyber,
            this.colS_Vyber,
            this.colPP_Oprava,
            this.colSP_Oprava,
            this.colP_Poloha,
            this.colPP_PokladnicnyDoklad,
            this.colSP_PokladnicnyDoklad,
            this.colPP_UhradaFaktury,
            this.colSP_UhradaFaktury,
            this.colPP_Vklad,
            this.colSP_Vklad,
            this.colPP_Vyber,
            this.colSP_Vyber,
            this.colPP_Poloha,
            this.colPN_PokladnicnyDoklad,
            this.colSN_PokladnicnyDoklad,
            this.colPN_UhradaFaktury,
            this.colSN_UhradaFaktury,
            this.colPN_Vklad,
            this.colSN_Vklad,
            this.colPN_Vyber,
            this.colSN_Vyber,
            this.colPN_Poloha});
            this.tblUzavierky.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblUzavierky.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.tblUzavierky.Location = new System.Drawing.Point(0, 131);
            this.tblUzavierky.Name = "tblUzavierky";
            this.tblUzavierky.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tblUzavierky.RowHeadersWidth = 20;
            this.tblUzavierky.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tblUzavierky.Size = new System.Drawing.Size(992, 362);
            this.tblUzavierky.TabIndex = 3;
            this.tblUzavierky.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tblUzavierky_CellContentClick);
            // 
            // colDatumUzavierky
            // 
            this.colDatumUzavierky.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDatumUzavierky.DataPropertyName = "colDatumUzavierky";
            dataGridViewCellStyle65.Format = "dd.MM.yyyy";
            this.colDatumUzavierky.DefaultCellStyle = dataGridViewCellStyle65;
            this.colDatumUzavierky.HeaderText = "Dátum";
            this.colDatumUzavierky.MinimumWidth = 70;
            this.colDatumUzavierky.Name = "colDatumUzavierky";
            this.colDatumUzavierky.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDatumUzavierky.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDatumUzavierky.ToolTipText = "Dátum uzávierky";
            // 
            // colDatumVytvorenia
            // 
            this.colDatumVytvorenia.DataPropertyName = "colDatumVytvorenia";
            dataGridViewCellStyle66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle66.Format = "dd.MM.yyyy";
            this.colDatumVytvorenia.DefaultCellStyle = dataGridViewCellStyle66;
            this.colDatumVytvorenia.HeaderText = "Vytvorená";
            this.colDatumVytvorenia.Name = "colDatumVytvorenia";
            this.colDatumVytvorenia.ToolTipText = "Dátum vytvorenia uzávierky";
            this.colDatumVytvorenia.Width = 70;
            // 
            // colBlokUzavierky
            // 
            this.colBlokUzavierky.DataPropertyName = "colBlokUzavierky";
            dataGridViewCellStyle67.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBlokUzavierky.DefaultCellStyle = dataGridViewCellStyle67;
            this.colBlokUzavierky.HeaderText = "Blok";
            this.colBlokUzavierky.Name = "colBlokUzavierky";
            this.colBlokUzavierky.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBlokUzavierky.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colBlokUzavierky.ToolTipText = "Blok uzávierky";
            this.colBlokUzavierky.Width = 60;
            // 
            // colPrvyBlok
            // 
            this.colPrvyBlok.DataPropertyName = "colPrvyBlok";
            dataGridViewCellStyle68.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrvyBlok.DefaultCellStyle = dataGridViewCellStyle68;
            this.colPrvyBlok.HeaderText = "Prvý blok";
            this.colPrvyBlok.Name = "colPrvyBlok";
            this.colPrvyBlok.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPrvyBlok.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPrvyBlok.ToolTipText = "Blok prvej správy pre ktorú je spravená uzávierka";
            this.colPrvyBlok.Width = 60;
            // 
            // colPoslednyBlok
            // 
            this.colPoslednyBlok.DataPropertyName = "colPoslednyBlok";
            dataGridViewCellStyle69.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPoslednyBlok.DefaultCellStyle = dataGridViewCellStyle69;
            this.colPoslednyBlok.HeaderText = "Posledný blok";
            this.colPoslednyBlok.Name = "colPoslednyBlok";
            this.colPoslednyBlok.ToolTipText = "Blok poslednej správy pre ktorú je spravená uzávierka";
            this.colPoslednyBlok.Width = 60;
            // 
            // colPredchadzajucaUzavierka
            // 
            this.colPredchadzajucaUzavierka.DataPropertyName = "colPredchadzajucaUzavierka";
            dataGridViewCellStyle70.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPredchadzajucaUzavierka.DefaultCellStyle = dataGridViewCellStyle70;
            this.colPredchadzajucaUzavierka.HeaderText = "Predch. uzávierka";
            this.colPredchadzajucaUzavierka.Name = "colPredchadzajucaUzavierka";
            this.colPredchadzajucaUzavierka.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPredchadzajucaUzavierka.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colPredchadzajucaUzavierka.ToolTipText = "Odkaz na predchádzajúcu uzávierku";
            this.colPredchadzajucaUzavierka.Width = 60;
            // 
            // colPociatocnyZostatok
            // 
            this.colPociatocnyZostatok.DataPropertyName = "colPociatocnyZostatok";
            dataGridViewCellStyle71.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle71.Format = "N2";
            this.colPociatocnyZostatok.DefaultCellStyle = dataGridViewCellStyle71;
            this.colPociatocnyZostatok.HeaderText = "Počiatočný zostatok";
            this.colPociatocnyZostatok.Name = "colPociatocnyZostatok";
            this.colPociatocnyZostatok.ToolTipText = "Počiatočný zostatok";
            this.colPociatocnyZostatok.Width = 70;
            // 
            // colKonecnyZostatok
            // 
            this.colKonecnyZostatok.DataPropertyName = "colKonecnyZostatok";
            dataGridViewCellStyle72.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle72.Format = "N2";
            this.colKonecnyZostatok.DefaultCellStyle = dataGridViewCellStyle72;
            this.colKonecnyZostatok.HeaderText = "Konečný zostatok";
            this.colKonecnyZostatok.Name = "colKonecnyZostatok";
            this.colKonecnyZostatok.ToolTipText = "Konečný zostatok";
            this.colKonecnyZostatok.Width = 60;
            // 
            // colDatumPrvehoNeprihlDokladu
            // 
            this.colDatumPrvehoNeprihlDokladu.DataPropertyName = "colDatumPrvehoNeprihlDokladu";
            dataGridViewCellStyle73.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle73.Format = "dd.MM.yyyy";
            this.colDatumPrvehoNeprihlDokladu.DefaultCellStyle = dataGridViewCellStyle73;
            this.colDatumPrvehoNeprihlDokladu.HeaderText = "Prvý neprihlásený";
            this.colDatumPrvehoNeprihlDokladu.Name = "colDatumPrvehoNeprihlDokladu";
            this.colDatumPrvehoNeprihlDokladu.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDatumPrvehoNeprihlDokladu.ToolTipText = "Dátum najstaršieho neprihláseného dokladu";
            this.colDatumPrvehoNeprihlDokladu.Width = 90;
            // 
            // colP_PokladnicnyDoklad
            // 
            this.colP_PokladnicnyDoklad.DataPropertyName = "colP_PokladnicnyDoklad";
            dataGridViewCellStyle74.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colP_PokladnicnyDoklad.DefaultCellStyle = dataGridViewCellStyle74;
            this.colP_PokladnicnyDoklad.HeaderText = "Počet\\nPD";
            this.colP_PokladnicnyDoklad.Name = "colP_PokladnicnyDoklad";
            this.colP_PokladnicnyDoklad.ToolTipText = "Počet pokladničných dokladov";
            this.colP_PokladnicnyDoklad.Width = 50;
            // 
            // colS_PokladnicnyDoklad
            // 
            this.colS_PokladnicnyDoklad.DataPropertyName = "colS_PokladnicnyDoklad";
            dataGridViewCellStyle75.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colS_PokladnicnyDoklad.DefaultCellStyle = dataGridViewCellStyle75;
            this.colS_PokladnicnyDoklad.HeaderText = "Suma\\nPD";
            this.colS_PokladnicnyDoklad.Name = "colS_PokladnicnyDoklad";
            this.colS_PokladnicnyDoklad.ToolTipText = "Suma pokladničných dokladov";
            this.colS_PokladnicnyDoklad.Width = 90;
            // 
            // colP_UhradaFaktury
            // 
            this.colP_UhradaFaktury.DataPropertyName = "colP_UhradaFaktury";
            dataGridViewCellStyle76.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colP_UhradaFaktury.DefaultCellStyle = dataGridViewCellStyle76;
            this.colP_UhradaFaktury.HeaderText = "Počet\\nUF";
            this.colP_UhradaFaktury.Name = "colP_UhradaFaktury";
            this.colP_UhradaFaktury.ToolTipText = "Počet úhrad faktúry";
            this.colP_UhradaFaktury.Width = 50;
            // 
            // colS_UhradaFaktury
            // 
            this.colS_UhradaFaktury.DataPropertyName = "colS_UhradaFaktury";
            dataGridViewCellStyle77.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colS_UhradaFaktury.DefaultCellStyle = dataGridViewCellStyle77;
            this.colS_UhradaFaktury.HeaderText = "Suma\\nUF";
            this.colS_UhradaFaktury.Name = "colS_UhradaFaktury";
            this.colS_UhradaFaktury.ToolTipText = "Suma úhrad faktúry";
            this.colS_UhradaFaktury.Width = 90;
            // 
            // colP_Vklad
            // 
            this.colP_Vklad.DataPropertyName = "colP_Vklad";
            dataGridViewCellStyle78.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colP_Vklad.DefaultCellStyle = dataGridViewCellStyle78;
            this.colP_Vklad.HeaderText = "Počet\\nVK";
            this.colP_Vklad.Name = "colP_Vklad";
            this.colP_Vklad.ToolTipText = "Počet vkladov";
            this.colP_Vklad.Width = 50;
            // 
            // colS_Vklad
            // 
            this.colS_Vklad.DataPropertyName = "colS_Vklad";
            dataGridViewCellStyle79.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colS_Vklad.DefaultCellStyle = dataGridViewCellStyle79;
            this.colS_Vklad.HeaderText = "Suma\\nVK";
            this.colS_Vklad.Name = "colS_Vklad";
            this.colS_Vklad.ToolTipText = "Suma vkladov";
            this.colS_Vklad.Width = 90;
            // 
            // colP_Vyber
            // 
            this.colP_Vyber.DataPropertyName = "colP_Vyber";
            dataGridViewCellStyle80.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colP_Vyber.DefaultCellStyle = dataGridViewCellStyle80;
            this.colP_Vyber.HeaderText = "Počet\\nVY";
            this.colP_Vyber.Name = "colP_Vyber";
            this.colP_Vyber.ToolTipText = "Počet výberov";
            this.colP_Vyber.Width = 50;
            // 
            // colS_Vyber
            // 
            this.colS_Vyber.DataPropertyName = "colS_Vyber";
            dataGridViewCellStyle81.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colS_Vyber.DefaultCellStyle = dataGridViewCellStyle81;
            this.colS_Vyber.HeaderText = "Suma\\nVY";
            this.colS_Vyber.Name = "colS_Vyber";
            this.colS_Vyber.ToolTipText = "Suma výberov";
            this.colS_Vyber.Width = 90;
            // 
            // colPP_Oprava
            // 
            this.colPP_Oprava.DataPropertyName = "colPP_Oprava";
            dataGridViewCellStyle82.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colPP_Oprava.DefaultCellStyle = dataGridViewCellStyle82;
            this.colPP_Oprava.HeaderText = "Počet\\nOT";
            this.colPP_Oprava.Name = "colPP_Oprava";
            this.colPP_Oprava.ToolTipText = "Počet opráv totálu";
            this.colPP_Oprava.Width = 50;
            // 
            // colSP_Oprava
            // 
            this.colSP_Oprava.DataPropertyName = "colSP_Oprava";
            dataGridViewCellStyle83.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle83.Format = "N2";
            this.colSP_Oprava.DefaultCellStyle = dataGridViewCellStyle83;
            this.colSP_Oprava.HeaderText = "Suma\\nOT";
            this.colSP_Oprava.Name = "colSP_Oprava";
            this.colSP_Oprava.ToolTipText = "Suma opráv totálu";
            this.colSP_Oprava.Width = 90;
            // 
            // colP_Poloha
            // 
            this.colP_Poloha.DataPropertyName = "colP_Poloha";
            dataGridViewCellStyle84.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.colP_Poloha.DefaultCellStyle = dataGridViewCellStyle84;
            this.colP_Poloha.HeaderText = "Počet\\nP";
            this.colP_Poloha.Name = "colP_Poloha";
            this.colP_Poloha.ToolTipText = "Počet polôh";
            this.colP_Poloha.Width = 50;
            // 
            // colPP_PokladnicnyDoklad
            // 
            this.colPP_PokladnicnyDoklad.DataPropertyName = "colPP_PokladnicnyDoklad";
            dataGridViewCellStyle85.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colPP_PokladnicnyDoklad.DefaultCellStyle = dataGridViewCellStyle85;
            this.colPP_PokladnicnyDoklad.HeaderText = "Počet (P)\\nPD";
            this.colPP_PokladnicnyDoklad.Name = "colPP_PokladnicnyDoklad";
            this.colPP_PokladnicnyDoklad.ToolTipText = "Počet prihlásených pokladničných dokladov";
            this.colPP_PokladnicnyDoklad.Width = 90;
            // 
            // colSP_PokladnicnyDoklad
            // 
            this.colSP_PokladnicnyDoklad.DataPropertyName = "colSP_PokladnicnyDoklad";
            dataGridViewCellStyle86.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle86.Format = "N2";
            this.colSP_PokladnicnyDoklad.DefaultCellStyle = dataGridViewCellStyle86;
            this.colSP_PokladnicnyDoklad.HeaderText = "Suma (P)\\nPD";
            this.colSP_PokladnicnyDoklad.Name = "colSP_PokladnicnyDoklad";
            this.colSP_PokladnicnyDoklad.ToolTipText = "Suma prihlásených pokladničných dokladov";
            this.colSP_PokladnicnyDoklad.Width = 90;
            // 
            // colPP_UhradaFaktury
            // 
            this.colPP_UhradaFaktury.DataPropertyName = "colPP_UhradaFaktury";
            dataGridViewCellStyle87.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colPP_UhradaFaktury.DefaultCellStyle = dataGridViewCellStyle87;
            this.colPP_UhradaFaktury.HeaderText = "Počet (P)\\nUF";
            this.colPP_UhradaFaktury.Name = "colPP_UhradaFaktury";
            this.colPP_UhradaFaktury.ToolTipText = "Počet prihlásených úhrad faktúry";
            this.colPP_UhradaFaktury.Width = 90;
            // 
            // colSP_UhradaFaktury
            // 
            this.colSP_UhradaFaktury.DataPropertyName = "colSP_UhradaFaktury";
            dataGridViewCellStyle88.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle88.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle88.Format = "N2";
            this.colSP_UhradaFaktury.DefaultCellStyle = dataGridViewCellStyle88;
            this.colSP_UhradaFaktury.HeaderText = "Suma (P)\\nUF";
            this.colSP_UhradaFaktury.Name = "colSP_UhradaFaktury";
            this.colSP_UhradaFaktury.ToolTipText = "Suma prihlásených úhrad faktúry";
            this.colSP_UhradaFaktury.Width = 90;
            // 
            // colPP_Vklad
            // 
            this.colPP_Vklad.DataPropertyName = "colPP_Vklad";
            dataGridViewCellStyle89.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle89.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colPP_Vklad.DefaultCellStyle = dataGridViewCellStyle89;
            this.colPP_Vklad.HeaderText = "Počet (P)\\nVK";
            this.colPP_Vklad.Name = "colPP_Vklad";
            this.colPP_Vklad.ToolTipText = "Počet prihlásených vkladov";
            this.colPP_Vklad.Width = 90;
            // 
            // colSP_Vklad
            // 
            this.colSP_Vklad.DataPropertyName = "colSP_Vklad";
            dataGridViewCellStyle90.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle90.Format = "N2";
            this.colSP_Vklad.DefaultCellStyle = dataGridViewCellStyle90;
            this.colSP_Vklad.HeaderText = "Suma (P)\\nVK";
            this.colSP_Vklad.Name = "colSP_Vklad";
            this.colSP_Vklad.ToolTipText = "Suma prihlásených vkladov";
            this.colSP_Vklad.Width = 90;
            // 
            // colPP_Vyber
            // 
            this.colPP_Vyber.DataPropertyName = "colPP_Vyber";
            dataGridViewCellStyle91.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colPP_Vyber.DefaultCellStyle = dataGridViewCellStyle91;
            this.colPP_Vyber.HeaderText = "Počet (P)\\nVY";
            this.colPP_Vyber.Name = "colPP_Vyber";
            this.colPP_Vyber.ToolTipText = "Počet prihlásených výberov";
            this.colPP_Vyber.Width = 90;
            // 
            // colSP_Vyber
            // 
            this.colSP_Vyber.DataPropertyName = "colSP_Vyber";
            dataGridViewCellStyle92.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle92.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle92.Format = "N2";
            this.colSP_Vyber.DefaultCellStyle = dataGridViewCellStyle92;
            this.colSP_Vyber.HeaderText = "Suma (P)\\nVY";
            this.colSP_Vyber.Name = "colSP_Vyber";
            this.colSP_Vyber.ToolTipText = "Suma prihlásených výberov";
            this.colSP_Vyber.Width = 90;
            // 
            // colPP_Poloha
            // 
            this.colPP_Poloha.DataPropertyName = "colPP_Poloha";
            dataGridViewCellStyle93.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle93.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.colPP_Poloha.DefaultCellStyle = dataGridViewCellStyle93;
            this.colPP_Poloha.HeaderText = "Počet (P)\\nP";
            this.colPP_Poloha.Name = "colPP_Poloha";
            this.colPP_Poloha.ToolTipText = "Počet prihlásených polôh";
            this.colPP_Poloha.Width = 90;
            // 
            // colPN_PokladnicnyDoklad
            // 
            this.colPN_PokladnicnyDoklad.DataPropertyName = "colPN_PokladnicnyDoklad";
            dataGridViewCellStyle94.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle94.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colPN_PokladnicnyDoklad.DefaultCellStyle = dataGridViewCellStyle94;
            this.colPN_PokladnicnyDoklad.HeaderText = "Počet (N)\\nPD";
            this.colPN_PokladnicnyDoklad.Name = "colPN_PokladnicnyDoklad";
            this.colPN_PokladnicnyDoklad.ToolTipText = "Počet neprihlásených pokladničných dokladov";
            this.colPN_PokladnicnyDoklad.Width = 90;
            // 
            // colSN_PokladnicnyDoklad
            // 
            this.colSN_PokladnicnyDoklad.DataPropertyName = "colSN_PokladnicnyDoklad";
            dataGridViewCellStyle95.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle95.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle95.Format = "N2";
            this.colSN_PokladnicnyDoklad.DefaultCellStyle = dataGridViewCellStyle95;
            this.colSN_PokladnicnyDoklad.HeaderText = "Suma (N)\\nPD";
            this.colSN_PokladnicnyDoklad.Name = "colSN_PokladnicnyDoklad";
            this.colSN_PokladnicnyDoklad.ToolTipText = "Suma neprihlásených pokladničných dokladov";
            this.colSN_PokladnicnyDoklad.Width = 90;
            // 
            // colPN_UhradaFaktury
            // 
            this.colPN_UhradaFaktury.DataPropertyName = "colPN_UhradaFaktury";
            dataGridViewCellStyle96.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle96.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colPN_UhradaFaktury.DefaultCellStyle = dataGridViewCellStyle96;
            this.colPN_UhradaFaktury.HeaderText = "Počet (N)\\nUF";
            this.colPN_UhradaFaktury.Name = "colPN_UhradaFaktury";
            this.colPN_UhradaFaktury.ToolTipText = "Počet neprihlásených úhrad faktúry";
            this.colPN_UhradaFaktury.Width = 90;
            // 
            // colSN_UhradaFaktury
            // 
            this.colSN_UhradaFaktury.DataPropertyName = "colSN_UhradaFaktury";
            dataGridViewCellStyle97.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle97.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle97.Format = "N2";
            this.colSN_UhradaFaktury.DefaultCellStyle = dataGridViewCellStyle97;
            this.colSN_UhradaFaktury.HeaderText = "Suma (N)\\nUF";
            this.colSN_UhradaFaktury.Name = "colSN_UhradaFaktury";
            this.colSN_UhradaFaktury.ToolTipText = "Suma neprihlásených úhrad faktúry";
            this.colSN_UhradaFaktury.Width = 90;
            // 
            // colPN_Vklad
            // 
            this.colPN_Vklad.DataPropertyName = "colPN_Vklad";
            dataGridViewCellStyle98.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle98.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colPN_Vklad.DefaultCellStyle = dataGridViewCellStyle98;
            this.colPN_Vklad.HeaderText = "Počet (N)\\nVK";
            this.colPN_Vklad.Name = "colPN_Vklad";
            this.colPN_Vklad.ToolTipText = "Počet neprihlásených vkladov";
            this.colPN_Vklad.Width = 90;
            // 
            // colSN_Vklad
            // 
            this.colSN_Vklad.DataPropertyName = "colSN_Vklad";
            dataGridViewCellStyle99.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle99.Format = "N2";
            this.colSN_Vklad.DefaultCellStyle = dataGridViewCellStyle99;
            this.colSN_Vklad.HeaderText = "Suma (N)\\nVK";
            this.colSN_Vklad.Name = "colSN_Vklad";
            this.colSN_Vklad.ToolTipText = "Suma neprihlásených vkladov";
            this.colSN_Vklad.Width = 90;
            // 
            // colPN_Vyber
            // 
            this.colPN_Vyber.DataPropertyName = "colPN_Vyber";
            dataGridViewCellStyle100.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colPN_Vyber.DefaultCellStyle = dataGridViewCellStyle100;
            this.colPN_Vyber.HeaderText = "Počet (N)\\nVY";
            this.colPN_Vyber.Name = "colPN_Vyber";
            this.colPN_Vyber.ToolTipText = "Počet neprihlásených výberov";
            this.colPN_Vyber.Width = 90;
            // 
            // colSN_Vyber
            // 
            this.colSN_Vyber.DataPropertyName = "colSN_Vyber";
            dataGridViewCellStyle101.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle101.Format = "N2";
            this.colSN_Vyber.DefaultCellStyle = dataGridViewCellStyle101;
            this.colSN_Vyber.HeaderText = "Suma (N)\\nVY";
            this.colSN_Vyber.Name = "colSN_Vyber";
            this.colSN_Vyber.ToolTipText = "Suma neprihlásených výberov";
            this.colSN_Vyber.Width = 90;
            // 
            // colPN_Poloha
            // 
            this.colPN_Poloha.DataPropertyName = "colPN_Poloha";
            dataGridViewCellStyle102.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.colPN_Poloha.DefaultCellStyle = dataGridViewCellStyle102;
            this.colPN_Poloha.HeaderText = "Počet (N)\\nP";
            this.colPN_Poloha.Name = "colPN_Poloha";
            this.colPN_Poloha.ToolTipText = "Počet neprihlásených polôh";
            this.colPN_Poloha.Width = 90;
            // 
            // tabPageDenneUzavierky
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblUzavierky);
            this.Controls.Add(this.pnlHeader);
            this.Name = "tabPageDenneUzavierky";
            this.Size = new System.Drawing.Size(992, 493);
            this.pnlHeader.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gbParameters.ResumeLayout(false);
            this.gbStatSummary.ResumeLayout(false);
            this.gbStatSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tblUzavierky)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.GroupBox gbParameters;
        private ChduRangeControl chduRangeControl;
        private System.Windows.Forms.GroupBox gbStatSummary;
        private System.Windows.Forms.LinkLabel lblStatLastMessageVal;
        private System.Windows.Forms.LinkLabel lblFirstMessageVal;
        private System.Windows.Forms.Label lblLastMessageDateVal;
        private System.Windows.Forms.Label lblLastMessage;
        private System.Windows.Forms.Label lblFirstMessageDateVal;
        private System.Windows.Forms.Label lblFirstMessage;
        private System.Windows.Forms.Label lblPocetBlokovVal;
        private System.Windows.Forms.Label lblPocetBlokov;
        private System.Windows.Forms.Label lblPocetSpravVal;
        private System.Windows.Forms.Label lblPocetSprav;
        private System.Windows.Forms.Button btnGenerateStatistics;
        private BrameLinTable tblUzavierky;
        private System.Windows.Forms.Button btnGenerateLastTurnClosures;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatumUzavierky;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatumVytvorenia;
        private System.Windows.Forms.DataGridViewLinkColumn colBlokUzavierky;
        private System.Windows.Forms.DataGridViewLinkColumn colPrvyBlok;
        private System.Windows.Forms.DataGridViewLinkColumn colPoslednyBlok;
        private System.Windows.Forms.DataGridViewLinkColumn colPredchadzajucaUzavierka;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPociatocnyZostatok;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKonecnyZostatok;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDatumPrvehoNeprihlDokladu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP_PokladnicnyDoklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colS_PokladnicnyDoklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP_UhradaFaktury;
        private System.Windows.Forms.DataGridViewTextBoxColumn colS_UhradaFaktury;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP_Vklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colS_Vklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP_Vyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colS_Vyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPP_Oprava;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSP_Oprava;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP_Poloha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPP_PokladnicnyDoklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSP_PokladnicnyDoklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPP_UhradaFaktury;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSP_UhradaFaktury;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPP_Vklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSP_Vklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPP_Vyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSP_Vyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPP_Poloha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPN_PokladnicnyDoklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN_PokladnicnyDoklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPN_UhradaFaktury;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN_UhradaFaktury;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPN_Vklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN_Vklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPN_Vyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN_Vyber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPN_Poloha;
    }
}
