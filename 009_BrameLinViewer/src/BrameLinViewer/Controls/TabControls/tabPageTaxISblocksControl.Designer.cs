namespace BrameLinViewer.Controls.TabControls
{
    partial class tabPageTaxISblocksControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel18 = new System.Windows.Forms.Panel();
            this.lbReadBrameLinBlock_QuickIndexDec_text = new System.Windows.Forms.LinkLabel();
            this.lbReadBrameLinBlock_blockCount_value = new LabeledTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbReadBrameLinBlock_messagePart_text = new LabeledTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbReadBrameLinBlock_QuickIndex_text = new LabeledTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbReadBrameLinBlock_messageType_text = new LabeledTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lbReadBrameLinBlock_printed_value = new LabeledTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbReadBrameLinBlock_blockId_value = new LabeledTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBrameLinBlocksNext = new System.Windows.Forms.Button();
            this.btnBrameLinBlocksPrevious = new System.Windows.Forms.Button();
            this.btnReadBrameLinBlockJump = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpBrameLinBlockText = new System.Windows.Forms.TabPage();
            this.txtBrameLinBlockText = new System.Windows.Forms.TextBox();
            this.tpBrameLinBlockHexa = new System.Windows.Forms.TabPage();
            this.txtBrameLinBlockHexa = new System.Windows.Forms.TextBox();
            this.tpBrameLinBlockStamp = new System.Windows.Forms.TabPage();
            this.stampBrameLinBlocks = new Stamp();
            this.tfBrameLinBloky = new BrameLinFilter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel18.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpBrameLinBlockText.SuspendLayout();
            this.tpBrameLinBlockHexa.SuspendLayout();
            this.tpBrameLinBlockStamp.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_QuickIndexDec_text);
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_blockCount_value);
            this.panel18.Controls.Add(this.label15);
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_messagePart_text);
            this.panel18.Controls.Add(this.label3);
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_QuickIndex_text);
            this.panel18.Controls.Add(this.label2);
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_messageType_text);
            this.panel18.Controls.Add(this.label10);
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_printed_value);
            this.panel18.Controls.Add(this.label16);
            this.panel18.Controls.Add(this.lbReadBrameLinBlock_blockId_value);
            this.panel18.Controls.Add(this.label22);
            this.panel18.Controls.Add(this.flowLayoutPanel4);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.Location = new System.Drawing.Point(3, 3);
            this.panel18.Name = "panel18";
            this.panel18.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel18.Size = new System.Drawing.Size(1056, 97);
            this.panel18.TabIndex = 5;
            // 
            // lbReadBrameLinBlock_QuickIndexDec_text
            // 
            this.lbReadBrameLinBlock_QuickIndexDec_text.AutoSize = true;
            this.lbReadBrameLinBlock_QuickIndexDec_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_QuickIndexDec_text.Location = new System.Drawing.Point(406, 59);
            this.lbReadBrameLinBlock_QuickIndexDec_text.Name = "lbReadBrameLinBlock_QuickIndexDec_text";
            this.lbReadBrameLinBlock_QuickIndexDec_text.Size = new System.Drawing.Size(108, 13);
            this.lbReadBrameLinBlock_QuickIndexDec_text.TabIndex = 17;
            this.lbReadBrameLinBlock_QuickIndexDec_text.TabStop = true;
            this.lbReadBrameLinBlock_QuickIndexDec_text.Text = "[QuickIndex DEC]";
            this.lbReadBrameLinBlock_QuickIndexDec_text.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnQuickIndexDec_value_Click);
            // 
            // lbReadBrameLinBlock_blockCount_value
            // 
            this.lbReadBrameLinBlock_blockCount_value.BackColor = System.Drawing.Color.Transparent;
            this.lbReadBrameLinBlock_blockCount_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbReadBrameLinBlock_blockCount_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_blockCount_value.Location = new System.Drawing.Point(118, 34);
            this.lbReadBrameLinBlock_blockCount_value.Name = "lbReadBrameLinBlock_blockCount_value";
            this.lbReadBrameLinBlock_blockCount_value.ReadOnly = true;
            this.lbReadBrameLinBlock_blockCount_value.Size = new System.Drawing.Size(160, 13);
            this.lbReadBrameLinBlock_blockCount_value.TabIndex = 16;
            this.lbReadBrameLinBlock_blockCount_value.Text = "[PočetBlokov]";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(113, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Celkový počet blokov:";
            // 
            // lbReadBrameLinBlock_messagePart_text
            // 
            this.lbReadBrameLinBlock_messagePart_text.BackColor = System.Drawing.Color.Transparent;
            this.lbReadBrameLinBlock_messagePart_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbReadBrameLinBlock_messagePart_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_messagePart_text.Location = new System.Drawing.Point(770, 34);
            this.lbReadBrameLinBlock_messagePart_text.Name = "lbReadBrameLinBlock_messagePart_text";
            this.lbReadBrameLinBlock_messagePart_text.ReadOnly = true;
            this.lbReadBrameLinBlock_messagePart_text.Size = new System.Drawing.Size(283, 13);
            this.lbReadBrameLinBlock_messagePart_text.TabIndex = 14;
            this.lbReadBrameLinBlock_messagePart_text.Text = "[Časť správy]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(678, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Časť  správy:";
            // 
            // lbReadBrameLinBlock_QuickIndex_text
            // 
            this.lbReadBrameLinBlock_QuickIndex_text.BackColor = System.Drawing.Color.Transparent;
            this.lbReadBrameLinBlock_QuickIndex_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbReadBrameLinBlock_QuickIndex_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_QuickIndex_text.Location = new System.Drawing.Point(409, 34);
            this.lbReadBrameLinBlock_QuickIndex_text.Name = "lbReadBrameLinBlock_QuickIndex_text";
            this.lbReadBrameLinBlock_QuickIndex_text.ReadOnly = true;
            this.lbReadBrameLinBlock_QuickIndex_text.Size = new System.Drawing.Size(181, 13);
            this.lbReadBrameLinBlock_QuickIndex_text.TabIndex = 12;
            this.lbReadBrameLinBlock_QuickIndex_text.Text = "[QuickIndex]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(296, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Skrátena informácia:";
            // 
            // lbReadBrameLinBlock_messageType_text
            // 
            this.lbReadBrameLinBlock_messageType_text.BackColor = System.Drawing.Color.Transparent;
            this.lbReadBrameLinBlock_messageType_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbReadBrameLinBlock_messageType_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_messageType_text.Location = new System.Drawing.Point(770, 9);
            this.lbReadBrameLinBlock_messageType_text.Name = "lbReadBrameLinBlock_messageType_text";
            this.lbReadBrameLinBlock_messageType_text.ReadOnly = true;
            this.lbReadBrameLinBlock_messageType_text.Size = new System.Drawing.Size(283, 13);
            this.lbReadBrameLinBlock_messageType_text.TabIndex = 10;
            this.lbReadBrameLinBlock_messageType_text.Text = "[Typ správy]";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(678, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Typ správy:";
            // 
            // lbReadBrameLinBlock_printed_value
            // 
            this.lbReadBrameLinBlock_printed_value.BackColor = System.Drawing.Color.Transparent;
            this.lbReadBrameLinBlock_printed_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbReadBrameLinBlock_printed_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_printed_value.Location = new System.Drawing.Point(409, 9);
            this.lbReadBrameLinBlock_printed_value.Name = "lbReadBrameLinBlock_printed_value";
            this.lbReadBrameLinBlock_printed_value.ReadOnly = true;
            this.lbReadBrameLinBlock_printed_value.Size = new System.Drawing.Size(181, 13);
            this.lbReadBrameLinBlock_printed_value.TabIndex = 8;
            this.lbReadBrameLinBlock_printed_value.Text = "[Tlačená]";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(296, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "Tlačená:";
            // 
            // lbReadBrameLinBlock_blockId_value
            // 
            this.lbReadBrameLinBlock_blockId_value.BackColor = System.Drawing.Color.Transparent;
            this.lbReadBrameLinBlock_blockId_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbReadBrameLinBlock_blockId_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReadBrameLinBlock_blockId_value.Location = new System.Drawing.Point(118, 9);
            this.lbReadBrameLinBlock_blockId_value.Name = "lbReadBrameLinBlock_blockId_value";
            this.lbReadBrameLinBlock_blockId_value.ReadOnly = true;
            this.lbReadBrameLinBlock_blockId_value.Size = new System.Drawing.Size(160, 13);
            this.lbReadBrameLinBlock_blockId_value.TabIndex = 4;
            this.lbReadBrameLinBlock_blockId_value.Text = "[ID bloku]";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 9);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(63, 13);
            this.label22.TabIndex = 3;
            this.label22.Text = "Číslo bloku:";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.btnBrameLinBlocksNext);
            this.flowLayoutPanel4.Controls.Add(this.btnBrameLinBlocksPrevious);
            this.flowLayoutPanel4.Controls.Add(this.btnReadBrameLinBlockJump);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 73);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(1056, 24);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // btnBrameLinBlocksNext
            // 
            this.btnBrameLinBlocksNext.Location = new System.Drawing.Point(955, 0);
            this.btnBrameLinBlocksNext.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnBrameLinBlocksNext.Name = "btnBrameLinBlocksNext";
            this.btnBrameLinBlocksNext.Size = new System.Drawing.Size(98, 23);
            this.btnBrameLinBlocksNext.TabIndex = 0;
            this.btnBrameLinBlocksNext.Text = "Nasledujúci";
            this.btnBrameLinBlocksNext.UseVisualStyleBackColor = true;
            this.btnBrameLinBlocksNext.Click += new System.EventHandler(this.btnBrameLinBlocksNext_Click);
            // 
            // btnBrameLinBlocksPrevious
            // 
            this.btnBrameLinBlocksPrevious.Location = new System.Drawing.Point(851, 0);
            this.btnBrameLinBlocksPrevious.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnBrameLinBlocksPrevious.Name = "btnBrameLinBlocksPrevious";
            this.btnBrameLinBlocksPrevious.Size = new System.Drawing.Size(98, 23);
            this.btnBrameLinBlocksPrevious.TabIndex = 1;
            this.btnBrameLinBlocksPrevious.Text = "Predchádzajúci";
            this.btnBrameLinBlocksPrevious.UseVisualStyleBackColor = true;
            this.btnBrameLinBlocksPrevious.Click += new System.EventHandler(this.btnBrameLinBlocksPrevious_Click);
            // 
            // btnReadBrameLinBlockJump
            // 
            this.btnReadBrameLinBlockJump.Location = new System.Drawing.Point(770, 0);
            this.btnReadBrameLinBlockJump.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnReadBrameLinBlockJump.Name = "btnReadBrameLinBlockJump";
            this.btnReadBrameLinBlockJump.Size = new System.Drawing.Size(75, 23);
            this.btnReadBrameLinBlockJump.TabIndex = 2;
            this.btnReadBrameLinBlockJump.Text = "Skoč na";
            this.btnReadBrameLinBlockJump.UseVisualStyleBackColor = true;
            this.btnReadBrameLinBlockJump.Click += new System.EventHandler(this.btnReadBrameLinBlockJump_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpBrameLinBlockText);
            this.tabControl1.Controls.Add(this.tpBrameLinBlockHexa);
            this.tabControl1.Controls.Add(this.tpBrameLinBlockStamp);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 106);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1056, 134);
            this.tabControl1.TabIndex = 7;
            // 
            // tpBrameLinBlockText
            // 
            this.tpBrameLinBlockText.Controls.Add(this.txtBrameLinBlockText);
            this.tpBrameLinBlockText.Location = new System.Drawing.Point(4, 22);
            this.tpBrameLinBlockText.Name = "tpBrameLinBlockText";
            this.tpBrameLinBlockText.Padding = new System.Windows.Forms.Padding(3);
            this.tpBrameLinBlockText.Size = new System.Drawing.Size(1048, 108);
            this.tpBrameLinBlockText.TabIndex = 0;
            this.tpBrameLinBlockText.Text = "Text";
            this.tpBrameLinBlockText.UseVisualStyleBackColor = true;
            // 
            // txtBrameLinBlockText
            // 
            this.txtBrameLinBlockText.BackColor = System.Drawing.Color.White;
            this.txtBrameLinBlockText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBrameLinBlockText.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtBrameLinBlockText.Location = new System.Drawing.Point(3, 3);
            this.txtBrameLinBlockText.Multiline = true;
            this.txtBrameLinBlockText.Name = "txtBrameLinBlockText";
            this.txtBrameLinBlockText.ReadOnly = true;
            this.txtBrameLinBlockText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBrameLinBlockText.Size = new System.Drawing.Size(1042, 102);
            this.txtBrameLinBlockText.TabIndex = 1;
            // 
            // tpBrameLinBlockHexa
            // 
            this.tpBrameLinBlockHexa.Controls.Add(this.txtBrameLinBlockHexa);
            this.tpBrameLinBlockHexa.Location = new System.Drawing.Point(4, 22);
            this.tpBrameLinBlockHexa.Name = "tpBrameLinBlockHexa";
            this.tpBrameLinBlockHexa.Padding = new System.Windows.Forms.Padding(3);
            this.tpBrameLinBlockHexa.Size = new System.Drawing.Size(1048, 108);
            this.tpBrameLinBlockHexa.TabIndex = 1;
            this.tpBrameLinBlockHexa.Text = "Hexa";
            this.tpBrameLinBlockHexa.UseVisualStyleBackColor = true;
            // 
            // txtBrameLinBlockHexa
            // 
            this.txtBrameLinBlockHexa.BackColor = System.Drawing.Color.White;
            this.txtBrameLinBlockHexa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBrameLinBlockHexa.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txtBrameLinBlockHexa.Location = new System.Drawing.Point(3, 3);
            this.txtBrameLinBlockHexa.Multiline = true;
            this.txtBrameLinBlockHexa.Name = "txtBrameLinBlockHexa";
            this.txtBrameLinBlockHexa.ReadOnly = true;
            this.txtBrameLinBlockHexa.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBrameLinBlockHexa.Size = new System.Drawing.Size(1042, 102);
            this.txtBrameLinBlockHexa.TabIndex = 2;
            // 
            // tpBrameLinBlockStamp
            // 
            this.tpBrameLinBlockStamp.Controls.Add(this.stampBrameLinBlocks);
            this.tpBrameLinBlockStamp.Location = new System.Drawing.Point(4, 22);
            this.tpBrameLinBlockStamp.Name = "tpBrameLinBlockStamp";
            this.tpBrameLinBlockStamp.Padding = new System.Windows.Forms.Padding(3);
            this.tpBrameLinBlockStamp.Size = new System.Drawing.Size(1048, 108);
            this.tpBrameLinBlockStamp.TabIndex = 4;
            this.tpBrameLinBlockStamp.Text = "Stamp";
            this.tpBrameLinBlockStamp.UseVisualStyleBackColor = true;
            // 
            // stampBrameLinBlocks
            // 
            this.stampBrameLinBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stampBrameLinBlocks.Location = new System.Drawing.Point(3, 3);
            this.stampBrameLinBlocks.Name = "stampBrameLinBlocks";
            this.stampBrameLinBlocks.Size = new System.Drawing.Size(1042, 102);
            this.stampBrameLinBlocks.TabIndex = 0;
            // 
            // tfBrameLinBloky
            // 
            this.tfBrameLinBloky.DisplayText = "BrameLin bloky";
            this.tfBrameLinBloky.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tfBrameLinBloky.FilterGroup = EBramelinFilterCategory.All;
            this.tfBrameLinBloky.Location = new System.Drawing.Point(3, 246);
            this.tfBrameLinBloky.Name = "tfBrameLinBloky";
            this.tfBrameLinBloky.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tfBrameLinBloky.Size = new System.Drawing.Size(1056, 404);
            this.tfBrameLinBloky.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel18, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tfBrameLinBloky, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 410F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1062, 653);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // tabPageTaxISblocksControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tabPageTaxISblocksControl";
            this.Size = new System.Drawing.Size(1062, 653);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpBrameLinBlockText.ResumeLayout(false);
            this.tpBrameLinBlockText.PerformLayout();
            this.tpBrameLinBlockHexa.ResumeLayout(false);
            this.tpBrameLinBlockHexa.PerformLayout();
            this.tpBrameLinBlockStamp.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.LinkLabel lbReadBrameLinBlock_QuickIndexDec_text;
        private LabeledTextBox lbReadBrameLinBlock_blockCount_value;
        private System.Windows.Forms.Label label15;
        private LabeledTextBox lbReadBrameLinBlock_messagePart_text;
        private System.Windows.Forms.Label label3;
        private LabeledTextBox lbReadBrameLinBlock_QuickIndex_text;
        private System.Windows.Forms.Label label2;
        private LabeledTextBox lbReadBrameLinBlock_messageType_text;
        private System.Windows.Forms.Label label10;
        private LabeledTextBox lbReadBrameLinBlock_printed_value;
        private System.Windows.Forms.Label label16;
        private LabeledTextBox lbReadBrameLinBlock_blockId_value;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btnBrameLinBlocksNext;
        private System.Windows.Forms.Button btnBrameLinBlocksPrevious;
        private System.Windows.Forms.Button btnReadBrameLinBlockJump;
        private BrameLinFilter tfBrameLinBloky;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpBrameLinBlockText;
        private System.Windows.Forms.TextBox txtBrameLinBlockText;
        private System.Windows.Forms.TabPage tpBrameLinBlockHexa;
        private System.Windows.Forms.TextBox txtBrameLinBlockHexa;
        private System.Windows.Forms.TabPage tpBrameLinBlockStamp;
        private Stamp stampBrameLinBlocks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
