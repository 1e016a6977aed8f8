namespace BrameLinViewer.Controls.TabControls
{
	partial class tabPageBlocksControl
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

		#region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.panel4 = new System.Windows.Forms.Panel();
			this.lbReadBlock_quickIndexDec_value = new System.Windows.Forms.LinkLabel();
			this.lbReadBlock_blockCount_value = new BrameLinViewer.Controls.LabeledTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbReadBlock_quickIndex_value = new BrameLinViewer.Controls.LabeledTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lbReadBlock_printed_value = new BrameLinViewer.Controls.LabeledTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.lbReadBlock_blockId_value = new BrameLinViewer.Controls.LabeledTextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnBlocksNext = new System.Windows.Forms.Button();
			this.btnBlocksPrevious = new System.Windows.Forms.Button();
			this.btnReadBlockJump = new System.Windows.Forms.Button();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.txtBlockText = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.txtBlockHexa = new System.Windows.Forms.TextBox();
			this.panel4.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lbReadBlock_quickIndexDec_value);
			this.panel4.Controls.Add(this.lbReadBlock_blockCount_value);
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.lbReadBlock_quickIndex_value);
			this.panel4.Controls.Add(this.label6);
			this.panel4.Controls.Add(this.lbReadBlock_printed_value);
			this.panel4.Controls.Add(this.label11);
			this.panel4.Controls.Add(this.lbReadBlock_blockId_value);
			this.panel4.Controls.Add(this.label13);
			this.panel4.Controls.Add(this.flowLayoutPanel1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.panel4.Size = new System.Drawing.Size(1062, 103);
			this.panel4.TabIndex = 5;
			// 
			// lbReadBlock_quickIndexDec_value
			// 
			this.lbReadBlock_quickIndexDec_value.AutoSize = true;
			this.lbReadBlock_quickIndexDec_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbReadBlock_quickIndexDec_value.Location = new System.Drawing.Point(417, 59);
			this.lbReadBlock_quickIndexDec_value.Name = "lbReadBlock_quickIndexDec_value";
			this.lbReadBlock_quickIndexDec_value.Size = new System.Drawing.Size(108, 13);
			this.lbReadBlock_quickIndexDec_value.TabIndex = 18;
			this.lbReadBlock_quickIndexDec_value.TabStop = true;
			this.lbReadBlock_quickIndexDec_value.Text = "[QuickIndex DEC]";
			this.lbReadBlock_quickIndexDec_value.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnQuickIndexDec_value_Click);
			// 
			// lbReadBlock_blockCount_value
			// 
			this.lbReadBlock_blockCount_value.BackColor = System.Drawing.Color.Transparent;
			this.lbReadBlock_blockCount_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbReadBlock_blockCount_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbReadBlock_blockCount_value.Location = new System.Drawing.Point(118, 34);
			this.lbReadBlock_blockCount_value.Name = "lbReadBlock_blockCount_value";
			this.lbReadBlock_blockCount_value.ReadOnly = true;
			this.lbReadBlock_blockCount_value.Size = new System.Drawing.Size(183, 13);
			this.lbReadBlock_blockCount_value.TabIndex = 17;
			this.lbReadBlock_blockCount_value.Text = "[PočetBlokov]";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(307, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Skrátena informácia:";
			// 
			// lbReadBlock_quickIndex_value
			// 
			this.lbReadBlock_quickIndex_value.BackColor = System.Drawing.Color.Transparent;
			this.lbReadBlock_quickIndex_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbReadBlock_quickIndex_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbReadBlock_quickIndex_value.Location = new System.Drawing.Point(417, 34);
			this.lbReadBlock_quickIndex_value.Name = "lbReadBlock_quickIndex_value";
			this.lbReadBlock_quickIndex_value.ReadOnly = true;
			this.lbReadBlock_quickIndex_value.Size = new System.Drawing.Size(305, 13);
			this.lbReadBlock_quickIndex_value.TabIndex = 12;
			this.lbReadBlock_quickIndex_value.Text = "[QuickIndex]";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(5, 34);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(113, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Celkový počet blokov:";
			// 
			// lbReadBlock_printed_value
			// 
			this.lbReadBlock_printed_value.BackColor = System.Drawing.Color.Transparent;
			this.lbReadBlock_printed_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbReadBlock_printed_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbReadBlock_printed_value.Location = new System.Drawing.Point(417, 9);
			this.lbReadBlock_printed_value.Name = "lbReadBlock_printed_value";
			this.lbReadBlock_printed_value.ReadOnly = true;
			this.lbReadBlock_printed_value.Size = new System.Drawing.Size(305, 13);
			this.lbReadBlock_printed_value.TabIndex = 8;
			this.lbReadBlock_printed_value.Text = "[Tlačená]";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(307, 9);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(49, 13);
			this.label11.TabIndex = 7;
			this.label11.Text = "Tlačená:";
			// 
			// lbReadBlock_blockId_value
			// 
			this.lbReadBlock_blockId_value.BackColor = System.Drawing.Color.Transparent;
			this.lbReadBlock_blockId_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbReadBlock_blockId_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbReadBlock_blockId_value.Location = new System.Drawing.Point(118, 9);
			this.lbReadBlock_blockId_value.Name = "lbReadBlock_blockId_value";
			this.lbReadBlock_blockId_value.ReadOnly = true;
			this.lbReadBlock_blockId_value.Size = new System.Drawing.Size(183, 13);
			this.lbReadBlock_blockId_value.TabIndex = 4;
			this.lbReadBlock_blockId_value.Text = "[ID bloku]";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(5, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(63, 13);
			this.label13.TabIndex = 3;
			this.label13.Text = "Číslo bloku:";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.btnBlocksNext);
			this.flowLayoutPanel1.Controls.Add(this.btnBlocksPrevious);
			this.flowLayoutPanel1.Controls.Add(this.btnReadBlockJump);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 79);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(1062, 24);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// btnBlocksNext
			// 
			this.btnBlocksNext.Location = new System.Drawing.Point(961, 0);
			this.btnBlocksNext.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnBlocksNext.Name = "btnBlocksNext";
			this.btnBlocksNext.Size = new System.Drawing.Size(98, 23);
			this.btnBlocksNext.TabIndex = 0;
			this.btnBlocksNext.Text = "Nasledujúci";
			this.btnBlocksNext.UseVisualStyleBackColor = true;
			this.btnBlocksNext.Click += new System.EventHandler(this.btnBlocksNext_Click);
			// 
			// btnBlocksPrevious
			// 
			this.btnBlocksPrevious.Location = new System.Drawing.Point(857, 0);
			this.btnBlocksPrevious.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnBlocksPrevious.Name = "btnBlocksPrevious";
			this.btnBlocksPrevious.Size = new System.Drawing.Size(98, 23);
			this.btnBlocksPrevious.TabIndex = 1;
			this.btnBlocksPrevious.Text = "Predchádzajúci";
			this.btnBlocksPrevious.UseVisualStyleBackColor = true;
			this.btnBlocksPrevious.Click += new System.EventHandler(this.btnBlocksPrevious_Click);
			// 
			// btnReadBlockJump
			// 
			this.btnReadBlockJump.Location = new System.Drawing.Point(776, 0);
			this.btnReadBlockJump.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnReadBlockJump.Name = "btnReadBlockJump";
			this.btnReadBlockJump.Size = new System.Drawing.Size(75, 23);
			this.btnReadBlockJump.TabIndex = 2;
			this.btnReadBlockJump.Text = "Skoč na";
			this.btnReadBlockJump.UseVisualStyleBackColor = true;
			this.btnReadBlockJump.Click += new System.EventHandler(this.btnReadBlockJump_Click);
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage1);
			this.tabControl2.Controls.Add(this.tabPage2);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 103);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(1062, 550);
			this.tabControl2.TabIndex = 7;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtBlockText);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(1054, 524);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Text";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// txtBlockText
			// 
			this.txtBlockText.BackColor = System.Drawing.Color.White;
			this.txtBlockText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBlockText.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtBlockText.Location = new System.Drawing.Point(3, 3);
			this.txtBlockText.Multiline = true;
			this.txtBlockText.Name = "txtBlockText";
			this.txtBlockText.ReadOnly = true;
			this.txtBlockText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBlockText.Size = new System.Drawing.Size(1048, 518);
			this.txtBlockText.TabIndex = 1;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.txtBlockHexa);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(1054, 524);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Hexa";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// txtBlockHexa
			// 
			this.txtBlockHexa.BackColor = System.Drawing.Color.White;
			this.txtBlockHexa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBlockHexa.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtBlockHexa.Location = new System.Drawing.Point(3, 3);
			this.txtBlockHexa.Multiline = true;
			this.txtBlockHexa.Name = "txtBlockHexa";
			this.txtBlockHexa.ReadOnly = true;
			this.txtBlockHexa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBlockHexa.Size = new System.Drawing.Size(1048, 518);
			this.txtBlockHexa.TabIndex = 2;
			// 
			// tabPageBlocksControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl2);
			this.Controls.Add(this.panel4);
			this.Name = "tabPageBlocksControl";
			this.Size = new System.Drawing.Size(1062, 653);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.LinkLabel lbReadBlock_quickIndexDec_value;
		private LabeledTextBox lbReadBlock_blockCount_value;
		private System.Windows.Forms.Label label1;
		private LabeledTextBox lbReadBlock_quickIndex_value;
		private System.Windows.Forms.Label label6;
		private LabeledTextBox lbReadBlock_printed_value;
		private System.Windows.Forms.Label label11;
		private LabeledTextBox lbReadBlock_blockId_value;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btnBlocksNext;
		private System.Windows.Forms.Button btnBlocksPrevious;
		private System.Windows.Forms.Button btnReadBlockJump;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox txtBlockText;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TextBox txtBlockHexa;
	}
}
