namespace BrameLinViewer.Forms
{
    partial class FormBlockJump
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtBlockPosition = new System.Windows.Forms.TextBox();
            this.rbLastBlock = new System.Windows.Forms.RadioButton();
            this.rbStartCHDUBlock = new System.Windows.Forms.RadioButton();
            this.rbUserBlock = new System.Windows.Forms.RadioButton();
            this.rbFirstBlock = new System.Windows.Forms.RadioButton();
            this.flpConnectButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.flpConnectButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.txtBlockPosition);
            this.pnlMain.Controls.Add(this.rbLastBlock);
            this.pnlMain.Controls.Add(this.rbStartCHDUBlock);
            this.pnlMain.Controls.Add(this.rbUserBlock);
            this.pnlMain.Controls.Add(this.rbFirstBlock);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(242, 113);
            this.pnlMain.TabIndex = 2;
            // 
            // txtBlockPosition
            // 
            this.txtBlockPosition.Enabled = false;
            this.txtBlockPosition.Location = new System.Drawing.Point(133, 80);
            this.txtBlockPosition.Name = "txtBlockPosition";
            this.txtBlockPosition.Size = new System.Drawing.Size(100, 20);
            this.txtBlockPosition.TabIndex = 6;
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
            this.rbStartCHDUBlock.Location = new System.Drawing.Point(12, 58);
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
            this.rbUserBlock.Location = new System.Drawing.Point(12, 81);
            this.rbUserBlock.Name = "rbUserBlock";
            this.rbUserBlock.Size = new System.Drawing.Size(115, 17);
            this.rbUserBlock.TabIndex = 5;
            this.rbUserBlock.TabStop = true;
            this.rbUserBlock.Text = "Číslo bloku CHDU:";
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
            // flpConnectButtons
            // 
            this.flpConnectButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpConnectButtons.Controls.Add(this.btnCancel);
            this.flpConnectButtons.Controls.Add(this.btnOk);
            this.flpConnectButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpConnectButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpConnectButtons.Location = new System.Drawing.Point(0, 113);
            this.flpConnectButtons.Name = "flpConnectButtons";
            this.flpConnectButtons.Size = new System.Drawing.Size(242, 35);
            this.flpConnectButtons.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(152, 5);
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
            this.btnOk.Location = new System.Drawing.Point(64, 5);
            this.btnOk.Margin = new System.Windows.Forms.Padding(5, 5, 3, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 25);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormBlockJump
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 148);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.flpConnectButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBlockJump";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Skok na ...";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.flpConnectButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TextBox txtBlockPosition;
        private System.Windows.Forms.RadioButton rbLastBlock;
        private System.Windows.Forms.RadioButton rbStartCHDUBlock;
        private System.Windows.Forms.RadioButton rbUserBlock;
        private System.Windows.Forms.RadioButton rbFirstBlock;
        private System.Windows.Forms.FlowLayoutPanel flpConnectButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
