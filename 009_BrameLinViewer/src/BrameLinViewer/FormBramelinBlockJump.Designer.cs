namespace BrameLinViewer
{
    partial class FormBramelinBlockJump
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
            this.flpConnectButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.rbLastFilterBlock = new System.Windows.Forms.RadioButton();
            this.rbFirstFilterBlock = new System.Windows.Forms.RadioButton();
            this.txtBlockPosition = new System.Windows.Forms.TextBox();
            this.rbLastBlock = new System.Windows.Forms.RadioButton();
            this.rbStartCHDUBlock = new System.Windows.Forms.RadioButton();
            this.rbUserBlock = new System.Windows.Forms.RadioButton();
            this.rbFirstBlock = new System.Windows.Forms.RadioButton();
            this.flpConnectButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpConnectButtons
            // 
            this.flpConnectButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpConnectButtons.Controls.Add(this.btnCancel);
            this.flpConnectButtons.Controls.Add(this.btnOk);
            this.flpConnectButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpConnectButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpConnectButtons.Location = new System.Drawing.Point(0, 171);
            this.flpConnectButtons.Name = "flpConnectButtons";
            this.flpConnectButtons.Size = new System.Drawing.Size(302, 35);
            this.flpConnectButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(212, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(124, 5);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5, 5, 3, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.rbLastFilterBlock);
            this.pnlMain.Controls.Add(this.rbFirstFilterBlock);
            this.pnlMain.Controls.Add(this.txtBlockPosition);
            this.pnlMain.Controls.Add(this.rbLastBlock);
            this.pnlMain.Controls.Add(this.rbStartCHDUBlock);
            this.pnlMain.Controls.Add(this.rbUserBlock);
            this.pnlMain.Controls.Add(this.rbFirstBlock);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(302, 171);
            this.pnlMain.TabIndex = 0;
            // 
            // rbLastFilterBlock
            // 
            this.rbLastFilterBlock.AutoSize = true;
            this.rbLastFilterBlock.Location = new System.Drawing.Point(12, 82);
            this.rbLastFilterBlock.Name = "rbLastFilterBlock";
            this.rbLastFilterBlock.Size = new System.Drawing.Size(184, 17);
            this.rbLastFilterBlock.TabIndex = 3;
            this.rbLastFilterBlock.Text = "Poslednú správu vyhovujúcu filtru";
            this.rbLastFilterBlock.UseVisualStyleBackColor = true;
            // 
            // rbFirstFilterBlock
            // 
            this.rbFirstFilterBlock.AutoSize = true;
            this.rbFirstFilterBlock.Location = new System.Drawing.Point(12, 58);
            this.rbFirstFilterBlock.Name = "rbFirstFilterBlock";
            this.rbFirstFilterBlock.Size = new System.Drawing.Size(162, 17);
            this.rbFirstFilterBlock.TabIndex = 2;
            this.rbFirstFilterBlock.Text = "Prvú správu vyhovujúcu filtru";
            this.rbFirstFilterBlock.UseVisualStyleBackColor = true;
            // 
            // txtBlockPosition
            // 
            this.txtBlockPosition.Enabled = false;
            this.txtBlockPosition.Location = new System.Drawing.Point(199, 125);
            this.txtBlockPosition.Name = "txtBlockPosition";
            this.txtBlockPosition.Size = new System.Drawing.Size(100, 20);
            this.txtBlockPosition.TabIndex = 6;
            this.txtBlockPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBlockPosition_KeyPress);
            // 
            // rbLastBlock
            // 
            this.rbLastBlock.AutoSize = true;
            this.rbLastBlock.Location = new System.Drawing.Point(12, 35);
            this.rbLastBlock.Name = "rbLastBlock";
            this.rbLastBlock.Size = new System.Drawing.Size(91, 17);
            this.rbLastBlock.TabIndex = 1;
            this.rbLastBlock.TabStop = true;
            this.rbLastBlock.Text = "Posledný blok";
            this.rbLastBlock.UseVisualStyleBackColor = true;
            this.rbLastBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            // 
            // rbStartCHDUBlock
            // 
            this.rbStartCHDUBlock.AutoSize = true;
            this.rbStartCHDUBlock.Location = new System.Drawing.Point(12, 105);
            this.rbStartCHDUBlock.Name = "rbStartCHDUBlock";
            this.rbStartCHDUBlock.Size = new System.Drawing.Size(81, 17);
            this.rbStartCHDUBlock.TabIndex = 4;
            this.rbStartCHDUBlock.TabStop = true;
            this.rbStartCHDUBlock.Text = "Štart CHDU";
            this.rbStartCHDUBlock.UseVisualStyleBackColor = true;
            this.rbStartCHDUBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            // 
            // rbUserBlock
            // 
            this.rbUserBlock.AutoSize = true;
            this.rbUserBlock.Location = new System.Drawing.Point(12, 128);
            this.rbUserBlock.Name = "rbUserBlock";
            this.rbUserBlock.Size = new System.Drawing.Size(112, 17);
            this.rbUserBlock.TabIndex = 5;
            this.rbUserBlock.TabStop = true;
            this.rbUserBlock.Text = "Číslo bloku CHDU";
            this.rbUserBlock.UseVisualStyleBackColor = true;
            this.rbUserBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            this.rbUserBlock.MouseClick += new System.Windows.Forms.MouseEventHandler(this.rbUserBlock_Click);
            // 
            // rbFirstBlock
            // 
            this.rbFirstBlock.AutoSize = true;
            this.rbFirstBlock.Checked = true;
            this.rbFirstBlock.Location = new System.Drawing.Point(12, 12);
            this.rbFirstBlock.Name = "rbFirstBlock";
            this.rbFirstBlock.Size = new System.Drawing.Size(69, 17);
            this.rbFirstBlock.TabIndex = 0;
            this.rbFirstBlock.TabStop = true;
            this.rbFirstBlock.Text = "Prvý blok";
            this.rbFirstBlock.UseVisualStyleBackColor = true;
            this.rbFirstBlock.CheckedChanged += new System.EventHandler(this.rbPositionBlock_CheckedChanged);
            // 
            // FormBramelinBlockJump
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(302, 206);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.flpConnectButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBramelinBlockJump";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Skok na ...";
            this.flpConnectButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpConnectButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.RadioButton rbLastBlock;
        private System.Windows.Forms.RadioButton rbStartCHDUBlock;
        private System.Windows.Forms.RadioButton rbUserBlock;
        private System.Windows.Forms.RadioButton rbFirstBlock;
        private System.Windows.Forms.TextBox txtBlockPosition;
        private System.Windows.Forms.RadioButton rbLastFilterBlock;
        private System.Windows.Forms.RadioButton rbFirstFilterBlock;
        private System.Windows.Forms.Button btnCancel;
    }
}
