namespace brameLin.FindRest {
    partial class FormAsync {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.FlowLayoutPanel flpExportbuttons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtProgressText;
        private System.Windows.Forms.TextBox txtDisplayMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAsync));
            this.flpExportbuttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtDisplayMessage = new System.Windows.Forms.TextBox();
            this.txtProgressText = new System.Windows.Forms.TextBox();
            this.flpExportbuttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // flpExportbuttons
            // 
            this.flpExportbuttons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpExportbuttons.Controls.Add(this.btnCancel);
            this.flpExportbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpExportbuttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpExportbuttons.Location = new System.Drawing.Point(0, 89);
            this.flpExportbuttons.Name = "flpExportbuttons";
            this.flpExportbuttons.Size = new System.Drawing.Size(356, 35);
            this.flpExportbuttons.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(278, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Zastaviť";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 59);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // txtDisplayMessage
            // 
            this.txtDisplayMessage.BackColor = System.Drawing.Color.White;
            this.txtDisplayMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDisplayMessage.Location = new System.Drawing.Point(83, 12);
            this.txtDisplayMessage.Multiline = true;
            this.txtDisplayMessage.Name = "txtDisplayMessage";
            this.txtDisplayMessage.ReadOnly = true;
            this.txtDisplayMessage.Size = new System.Drawing.Size(265, 19);
            this.txtDisplayMessage.TabIndex = 16;
            this.txtDisplayMessage.Text = "[Gen]";
            // 
            // txtProgressText
            // 
            this.txtProgressText.BackColor = System.Drawing.Color.White;
            this.txtProgressText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProgressText.Location = new System.Drawing.Point(83, 37);
            this.txtProgressText.Multiline = true;
            this.txtProgressText.Name = "txtProgressText";
            this.txtProgressText.ReadOnly = true;
            this.txtProgressText.Size = new System.Drawing.Size(265, 46);
            this.txtProgressText.TabIndex = 17;
            // 
            // FormAsync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 124);
            this.Controls.Add(this.txtProgressText);
            this.Controls.Add(this.txtDisplayMessage);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.flpExportbuttons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAsync";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormGenerateAsync";
            this.flpExportbuttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
