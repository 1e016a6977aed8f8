namespace BrameLinViewer
{
    partial class FormExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flpExportbuttons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label txtProgress;
        private System.Windows.Forms.Label lbCurrentExportedBlockCount_label;
        private System.Windows.Forms.Label lbCurrentExportedMessageCount_label;
        private System.Windows.Forms.Label lbCurrentExportedBlockCount_text;
        private System.Windows.Forms.Label lbCurrentExportedMessageCount_text;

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
            this.flpExportbuttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtProgress = new System.Windows.Forms.Label();
            this.lbCurrentExportedBlockCount_label = new System.Windows.Forms.Label();
            this.lbCurrentExportedMessageCount_label = new System.Windows.Forms.Label();
            this.lbCurrentExportedBlockCount_text = new System.Windows.Forms.Label();
            this.lbCurrentExportedMessageCount_text = new System.Windows.Forms.Label();
            this.flpExportbuttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpExportbuttons
            // 
            this.flpExportbuttons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpExportbuttons.Controls.Add(this.btnCancel);
            this.flpExportbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpExportbuttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpExportbuttons.Location = new System.Drawing.Point(0, 141);
            this.flpExportbuttons.Name = "flpExportbuttons";
            this.flpExportbuttons.Size = new System.Drawing.Size(402, 35);
            this.flpExportbuttons.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(324, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Zruš";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(12, 34);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(378, 23);
            this.progressBar1.TabIndex = 19;
            // 
            // txtProgress
            // 
            this.txtProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProgress.Location = new System.Drawing.Point(9, 9);
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.Size = new System.Drawing.Size(381, 22);
            this.txtProgress.TabIndex = 20;
            this.txtProgress.Text = "[progress]";
            this.txtProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCurrentExportedBlockCount_label
            // 
            this.lbCurrentExportedBlockCount_label.AutoSize = true;
            this.lbCurrentExportedBlockCount_label.Location = new System.Drawing.Point(12, 84);
            this.lbCurrentExportedBlockCount_label.Name = "lbCurrentExportedBlockCount_label";
            this.lbCurrentExportedBlockCount_label.Size = new System.Drawing.Size(146, 13);
            this.lbCurrentExportedBlockCount_label.TabIndex = 21;
            this.lbCurrentExportedBlockCount_label.Text = "Počet exportovaných blokov:";
            // 
            // lbCurrentExportedMessageCount_label
            // 
            this.lbCurrentExportedMessageCount_label.AutoSize = true;
            this.lbCurrentExportedMessageCount_label.Location = new System.Drawing.Point(12, 111);
            this.lbCurrentExportedMessageCount_label.Name = "lbCurrentExportedMessageCount_label";
            this.lbCurrentExportedMessageCount_label.Size = new System.Drawing.Size(140, 13);
            this.lbCurrentExportedMessageCount_label.TabIndex = 22;
            this.lbCurrentExportedMessageCount_label.Text = "Počet exportovaných správ:";
            // 
            // lbCurrentExportedBlockCount_text
            // 
            this.lbCurrentExportedBlockCount_text.AutoSize = true;
            this.lbCurrentExportedBlockCount_text.Location = new System.Drawing.Point(170, 84);
            this.lbCurrentExportedBlockCount_text.Name = "lbCurrentExportedBlockCount_text";
            this.lbCurrentExportedBlockCount_text.Size = new System.Drawing.Size(149, 13);
            this.lbCurrentExportedBlockCount_text.TabIndex = 23;
            this.lbCurrentExportedBlockCount_text.Text = "[Počet exportovaných blokov]";
            // 
            // lbCurrentExportedMessageCount_text
            // 
            this.lbCurrentExportedMessageCount_text.AutoSize = true;
            this.lbCurrentExportedMessageCount_text.Location = new System.Drawing.Point(170, 111);
            this.lbCurrentExportedMessageCount_text.Name = "lbCurrentExportedMessageCount_text";
            this.lbCurrentExportedMessageCount_text.Size = new System.Drawing.Size(143, 13);
            this.lbCurrentExportedMessageCount_text.TabIndex = 24;
            this.lbCurrentExportedMessageCount_text.Text = "[Počet exportovaných správ]";
            // 
            // FormExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 176);
            this.Controls.Add(this.lbCurrentExportedMessageCount_text);
            this.Controls.Add(this.lbCurrentExportedBlockCount_text);
            this.Controls.Add(this.lbCurrentExportedMessageCount_label);
            this.Controls.Add(this.lbCurrentExportedBlockCount_label);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.flpExportbuttons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export...";
            this.flpExportbuttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
