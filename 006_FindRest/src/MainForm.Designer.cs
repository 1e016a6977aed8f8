partial class MainForm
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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.grdKasy = new System.Windows.Forms.DataGridView();
        this.IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.DKP = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Komentar = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.panLeft = new System.Windows.Forms.Panel();
        this.label2 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.rb2 = new System.Windows.Forms.RadioButton();
        this.tbCustomText = new System.Windows.Forms.TextBox();
        this.rb1 = new System.Windows.Forms.RadioButton();
        this.tbTimeout = new System.Windows.Forms.TextBox();
        this.btnCopyToClip = new System.Windows.Forms.Button();
        this.btnExitButton = new System.Windows.Forms.Button();
        this.btnStartCalff = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.grdKasy)).BeginInit();
        this.panLeft.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // grdKasy
        // 
        this.grdKasy.AllowUserToAddRows = false;
        this.grdKasy.AllowUserToDeleteRows = false;
        this.grdKasy.AllowUserToResizeRows = false;
        this.grdKasy.BackgroundColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.grdKasy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.grdKasy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grdKasy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.IP,
        this.DKP,
        this.Komentar,
        this.Version});
        this.grdKasy.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdKasy.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.grdKasy.Location = new System.Drawing.Point(0, 0);
        this.grdKasy.Name = "grdKasy";
        this.grdKasy.RowHeadersWidth = 25;
        this.grdKasy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.grdKasy.Size = new System.Drawing.Size(868, 373);
        this.grdKasy.TabIndex = 0;
        // 
        // IP
        // 
        this.IP.DataPropertyName = "IP";
        this.IP.HeaderText = "IP address";
        this.IP.Name = "IP";
        this.IP.Width = 150;
        // 
        // DKP
        // 
        this.DKP.DataPropertyName = "DKP";
        this.DKP.HeaderText = "Název e-pokladny";
        this.DKP.Name = "DKP";
        this.DKP.Width = 150;
        // 
        // Komentar
        // 
        this.Komentar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.Komentar.DataPropertyName = "Komentar";
        this.Komentar.HeaderText = "Komentář";
        this.Komentar.Name = "Komentar";
        // 
        // Version
        // 
        this.Version.DataPropertyName = "Version";
        this.Version.HeaderText = "Version";
        this.Version.Name = "Version";
        this.Version.Width = 150;
        // 
        // panLeft
        // 
        this.panLeft.Controls.Add(this.label2);
        this.panLeft.Controls.Add(this.label1);
        this.panLeft.Controls.Add(this.groupBox1);
        this.panLeft.Controls.Add(this.tbTimeout);
        this.panLeft.Controls.Add(this.btnCopyToClip);
        this.panLeft.Controls.Add(this.btnExitButton);
        this.panLeft.Controls.Add(this.btnStartCalff);
        this.panLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panLeft.Location = new System.Drawing.Point(0, 373);
        this.panLeft.Name = "panLeft";
        this.panLeft.Size = new System.Drawing.Size(868, 114);
        this.panLeft.TabIndex = 1;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(264, 81);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(20, 13);
        this.label2.TabIndex = 11;
        this.label2.Text = "ms";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(12, 81);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(90, 13);
        this.label1.TabIndex = 10;
        this.label1.Text = "Timeout spojenia:";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.rb2);
        this.groupBox1.Controls.Add(this.tbCustomText);
        this.groupBox1.Controls.Add(this.rb1);
        this.groupBox1.Location = new System.Drawing.Point(3, 1);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(284, 65);
        this.groupBox1.TabIndex = 9;
        this.groupBox1.TabStop = false;
        // 
        // rb2
        // 
        this.rb2.AutoSize = true;
        this.rb2.Checked = true;
        this.rb2.Location = new System.Drawing.Point(6, 19);
        this.rb2.Name = "rb2";
        this.rb2.Size = new System.Drawing.Size(187, 17);
        this.rb2.TabIndex = 6;
        this.rb2.TabStop = true;
        this.rb2.Text = "Prehľadať celú vlastnú podsieť";
        this.rb2.UseVisualStyleBackColor = true;
        this.rb2.CheckedChanged += new System.EventHandler(this.manageIpFilterControl);
        // 
        // tbCustomText
        // 
        this.tbCustomText.Enabled = false;
        this.tbCustomText.Location = new System.Drawing.Point(134, 39);
        this.tbCustomText.Name = "tbCustomText";
        this.tbCustomText.Size = new System.Drawing.Size(145, 20);
        this.tbCustomText.TabIndex = 4;
        // 
        // rb1
        // 
        this.rb1.AutoSize = true;
        this.rb1.Location = new System.Drawing.Point(6, 40);
        this.rb1.Name = "rb1";
        this.rb1.Size = new System.Drawing.Size(126, 17);
        this.rb1.TabIndex = 5;
        this.rb1.Text = "Hľadanie po IP adrese";
        this.rb1.UseVisualStyleBackColor = true;
        this.rb1.CheckedChanged += new System.EventHandler(this.manageIpFilterControl);
        // 
        // tbTimeout
        // 
        this.tbTimeout.Location = new System.Drawing.Point(137, 78);
        this.tbTimeout.Name = "tbTimeout";
        this.tbTimeout.Size = new System.Drawing.Size(124, 20);
        this.tbTimeout.TabIndex = 8;
        this.tbTimeout.Text = "20";
        this.tbTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // btnCopyToClip
        // 
        this.btnCopyToClip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCopyToClip.Location = new System.Drawing.Point(567, 73);
        this.btnCopyToClip.Name = "btnCopyToClip";
        this.btnCopyToClip.Size = new System.Drawing.Size(157, 38);
        this.btnCopyToClip.TabIndex = 7;
        this.btnCopyToClip.Text = "Kopírovať vybrané do schránky";
        this.btnCopyToClip.UseVisualStyleBackColor = true;
        this.btnCopyToClip.Click += new System.EventHandler(this.copyToClipboard);
        // 
        // btnExitButton
        // 
        this.btnExitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnExitButton.Location = new System.Drawing.Point(728, 73);
        this.btnExitButton.Name = "btnExitButton";
        this.btnExitButton.Size = new System.Drawing.Size(137, 38);
        this.btnExitButton.TabIndex = 1;
        this.btnExitButton.Text = "Ukončiť program";
        this.btnExitButton.UseVisualStyleBackColor = true;
        this.btnExitButton.Click += new System.EventHandler(this.btnExitButton_Click);
        // 
        // btnStartCalff
        // 
        this.btnStartCalff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnStartCalff.Location = new System.Drawing.Point(404, 73);
        this.btnStartCalff.Name = "btnStartCalff";
        this.btnStartCalff.Size = new System.Drawing.Size(157, 38);
        this.btnStartCalff.TabIndex = 0;
        this.btnStartCalff.Text = "Vyhľadať dostupné pokladnice";
        this.btnStartCalff.UseVisualStyleBackColor = true;
        this.btnStartCalff.Click += new System.EventHandler(this.btnStartCalff_Click);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(868, 487);
        this.Controls.Add(this.grdKasy);
        this.Controls.Add(this.panLeft);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Finding ONlINE CASH HARDWARE";
        ((System.ComponentModel.ISupportInitialize)(this.grdKasy)).EndInit();
        this.panLeft.ResumeLayout(false);
        this.panLeft.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.DataGridView grdKasy;
    private System.Windows.Forms.Panel panLeft;
    private System.Windows.Forms.Button btnExitButton;
    private System.Windows.Forms.Button btnStartCalff;
    private System.Windows.Forms.Button btnCopyToClip;
    private System.Windows.Forms.DataGridViewTextBoxColumn IP;
    private System.Windows.Forms.DataGridViewTextBoxColumn DKP;
    private System.Windows.Forms.DataGridViewTextBoxColumn Version;
    private System.Windows.Forms.DataGridViewTextBoxColumn Komentar;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox tbCustomText;
    private System.Windows.Forms.RadioButton rb1;
    private System.Windows.Forms.RadioButton rb2;
    private System.Windows.Forms.TextBox tbTimeout;
}
