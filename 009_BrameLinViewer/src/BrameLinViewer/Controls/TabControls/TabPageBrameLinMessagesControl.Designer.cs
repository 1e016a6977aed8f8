using BrameLinViewer.Core;

namespace BrameLinViewer.Controls.TabControls
{
	partial class tabPageBrameLinMessagesControl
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
			this.pnlReadHeader = new System.Windows.Forms.Panel();
			this.lbRead_allBlockCount_value = new LabeledTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lbRead_messageType_text = new LabeledTextBox();
			this.lbRead_messageType_label = new System.Windows.Forms.Label();
			this.lbRead_printed_value = new LabeledTextBox();
			this.lbRead_printed_label = new System.Windows.Forms.Label();
			this.lbRead_blockCount_value = new LabeledTextBox();
			this.lbRead_blockCount_label = new System.Windows.Forms.Label();
			this.lbRead_blockId_value = new System.Windows.Forms.LinkLabel();
			this.lbRead_blockId_label = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnPrevious = new System.Windows.Forms.Button();
			this.btnReadMessagesJump = new System.Windows.Forms.Button();
			this.brameLinFilter1 = new BrameLinFilter();
			this.tcMessage = new System.Windows.Forms.TabControl();
			this.tpRequest = new System.Windows.Forms.TabPage();
			this.startChduControl1 = new StartChduControl();
			this.tpResponse = new System.Windows.Forms.TabPage();
			this.responseRenderer = new StartChduControl();
			this.tpPrint = new System.Windows.Forms.TabPage();
			this.printRenderer = new StartChduControl();
			this.tpService = new System.Windows.Forms.TabPage();
			this.txtService = new System.Windows.Forms.TextBox();
			this.tpStamp = new System.Windows.Forms.TabPage();
			this.stampMessages = new Stamp();
			this.tbReadAll = new System.Windows.Forms.TabPage();
			this.txtAll = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.pnlReadHeader.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.tcMessage.SuspendLayout();
			this.tpRequest.SuspendLayout();
			this.tpResponse.SuspendLayout();
			this.tpPrint.SuspendLayout();
			this.tpService.SuspendLayout();
			this.tpStamp.SuspendLayout();
			this.tbReadAll.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlReadHeader
			// 
			this.pnlReadHeader.Controls.Add(this.lbRead_allBlockCount_value);
			this.pnlReadHeader.Controls.Add(this.label5);
			this.pnlReadHeader.Controls.Add(this.lbRead_messageType_text);
			this.pnlReadHeader.Controls.Add(this.lbRead_messageType_label);
			this.pnlReadHeader.Controls.Add(this.lbRead_printed_value);
			this.pnlReadHeader.Controls.Add(this.lbRead_printed_label);
			this.pnlReadHeader.Controls.Add(this.lbRead_blockCount_value);
			this.pnlReadHeader.Controls.Add(this.lbRead_blockCount_label);
			this.pnlReadHeader.Controls.Add(this.lbRead_blockId_value);
			this.pnlReadHeader.Controls.Add(this.lbRead_blockId_label);
			this.pnlReadHeader.Controls.Add(this.flowLayoutPanel2);
			this.pnlReadHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlReadHeader.Location = new System.Drawing.Point(3, 3);
			this.pnlReadHeader.Name = "pnlReadHeader";
			this.pnlReadHeader.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pnlReadHeader.Size = new System.Drawing.Size(1056, 97);
			this.pnlReadHeader.TabIndex = 4;
			// 
			// lbRead_allBlockCount_value
			// 
			this.lbRead_allBlockCount_value.BackColor = System.Drawing.Color.Transparent;
			this.lbRead_allBlockCount_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbRead_allBlockCount_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbRead_allBlockCount_value.Location = new System.Drawing.Point(120, 57);
			this.lbRead_allBlockCount_value.Name = "lbRead_allBlockCount_value";
			this.lbRead_allBlockCount_value.ReadOnly = true;
			this.lbRead_allBlockCount_value.Size = new System.Drawing.Size(132, 13);
			this.lbRead_allBlockCount_value.TabIndex = 18;
			this.lbRead_allBlockCount_value.Text = "[CelkovýPočetBlokov]";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(5, 57);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(113, 13);
			this.label5.TabIndex = 17;
			this.label5.Text = "Celkový počet blokov:";
			// 
			// lbRead_messageType_text
			// 
			this.lbRead_messageType_text.BackColor = System.Drawing.Color.Transparent;
			this.lbRead_messageType_text.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbRead_messageType_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbRead_messageType_text.Location = new System.Drawing.Point(417, 34);
			this.lbRead_messageType_text.Name = "lbRead_messageType_text";
			this.lbRead_messageType_text.ReadOnly = true;
			this.lbRead_messageType_text.Size = new System.Drawing.Size(532, 13);
			this.lbRead_messageType_text.TabIndex = 10;
			this.lbRead_messageType_text.Text = "[Typ správy]";
			// 
			// lbRead_messageType_label
			// 
			this.lbRead_messageType_label.AutoSize = true;
			this.lbRead_messageType_label.Location = new System.Drawing.Point(307, 34);
			this.lbRead_messageType_label.Name = "lbRead_messageType_label";
			this.lbRead_messageType_label.Size = new System.Drawing.Size(62, 13);
			this.lbRead_messageType_label.TabIndex = 9;
			this.lbRead_messageType_label.Text = "Typ správy:";
			// 
			// lbRead_printed_value
			// 
			this.lbRead_printed_value.BackColor = System.Drawing.Color.Transparent;
			this.lbRead_printed_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbRead_printed_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbRead_printed_value.Location = new System.Drawing.Point(417, 9);
			this.lbRead_printed_value.Name = "lbRead_printed_value";
			this.lbRead_printed_value.ReadOnly = true;
			this.lbRead_printed_value.Size = new System.Drawing.Size(272, 13);
			this.lbRead_printed_value.TabIndex = 8;
			this.lbRead_printed_value.Text = "[Tlačená]";
			// 
			// lbRead_printed_label
			// 
			this.lbRead_printed_label.AutoSize = true;
			this.lbRead_printed_label.Location = new System.Drawing.Point(307, 9);
			this.lbRead_printed_label.Name = "lbRead_printed_label";
			this.lbRead_printed_label.Size = new System.Drawing.Size(49, 13);
			this.lbRead_printed_label.TabIndex = 7;
			this.lbRead_printed_label.Text = "Tlačená:";
			// 
			// lbRead_blockCount_value
			// 
			this.lbRead_blockCount_value.BackColor = System.Drawing.Color.Transparent;
			this.lbRead_blockCount_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lbRead_blockCount_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbRead_blockCount_value.Location = new System.Drawing.Point(120, 34);
			this.lbRead_blockCount_value.Name = "lbRead_blockCount_value";
			this.lbRead_blockCount_value.ReadOnly = true;
			this.lbRead_blockCount_value.Size = new System.Drawing.Size(132, 13);
			this.lbRead_blockCount_value.TabIndex = 6;
			this.lbRead_blockCount_value.Text = "[PočetBlokov]";
			// 
			// lbRead_blockCount_label
			// 
			this.lbRead_blockCount_label.AutoSize = true;
			this.lbRead_blockCount_label.Location = new System.Drawing.Point(5, 34);
			this.lbRead_blockCount_label.Name = "lbRead_blockCount_label";
			this.lbRead_blockCount_label.Size = new System.Drawing.Size(73, 13);
			this.lbRead_blockCount_label.TabIndex = 5;
			this.lbRead_blockCount_label.Text = "Počet blokov:";
			// 
			// lbRead_blockId_value
			// 
			this.lbRead_blockId_value.AutoSize = true;
			this.lbRead_blockId_value.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lbRead_blockId_value.Location = new System.Drawing.Point(118, 9);
			this.lbRead_blockId_value.Name = "lbRead_blockId_value";
			this.lbRead_blockId_value.Size = new System.Drawing.Size(63, 13);
			this.lbRead_blockId_value.TabIndex = 4;
			this.lbRead_blockId_value.TabStop = true;
			this.lbRead_blockId_value.Text = "[ID bloku]";
			this.lbRead_blockId_value.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbRead_blockId_value_LinkClicked);
			// 
			// lbRead_blockId_label
			// 
			this.lbRead_blockId_label.AutoSize = true;
			this.lbRead_blockId_label.Location = new System.Drawing.Point(5, 9);
			this.lbRead_blockId_label.Name = "lbRead_blockId_label";
			this.lbRead_blockId_label.Size = new System.Drawing.Size(86, 13);
			this.lbRead_blockId_label.TabIndex = 3;
			this.lbRead_blockId_label.Text = "Počiatočný blok:";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.btnNext);
			this.flowLayoutPanel2.Controls.Add(this.btnPrevious);
			this.flowLayoutPanel2.Controls.Add(this.btnReadMessagesJump);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 73);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(1056, 24);
			this.flowLayoutPanel2.TabIndex = 2;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(955, 0);
			this.btnNext.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(98, 23);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "Nasledujúca";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(851, 0);
			this.btnPrevious.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(98, 23);
			this.btnPrevious.TabIndex = 1;
			this.btnPrevious.Text = "Predchádzajúca";
			this.btnPrevious.UseVisualStyleBackColor = true;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnReadMessagesJump
			// 
			this.btnReadMessagesJump.Location = new System.Drawing.Point(770, 0);
			this.btnReadMessagesJump.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this.btnReadMessagesJump.Name = "btnReadMessagesJump";
			this.btnReadMessagesJump.Size = new System.Drawing.Size(75, 23);
			this.btnReadMessagesJump.TabIndex = 2;
			this.btnReadMessagesJump.Text = "Skoč na";
			this.btnReadMessagesJump.UseVisualStyleBackColor = true;
			this.btnReadMessagesJump.Click += new System.EventHandler(this.btnReadMessagesJump_Click);
			// 
			// brameLinFilter1
			// 
			this.brameLinFilter1.DisplayText = "BrameLin správy";
			this.brameLinFilter1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.brameLinFilter1.FilterGroup = EBramelinFilterCategory.All;
			this.brameLinFilter1.Location = new System.Drawing.Point(3, 246);
			this.brameLinFilter1.Name = "brameLinFilter1";
			this.brameLinFilter1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.brameLinFilter1.Size = new System.Drawing.Size(1056, 404);
			this.brameLinFilter1.TabIndex = 5;
			// 
			// tcMessage
			// 
			this.tcMessage.Controls.Add(this.tpRequest);
			this.tcMessage.Controls.Add(this.tpResponse);
			this.tcMessage.Controls.Add(this.tpPrint);
			this.tcMessage.Controls.Add(this.tpService);
			this.tcMessage.Controls.Add(this.tpStamp);
			this.tcMessage.Controls.Add(this.tbReadAll);
			this.tcMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMessage.Location = new System.Drawing.Point(3, 106);
			this.tcMessage.Name = "tcMessage";
			this.tcMessage.SelectedIndex = 0;
			this.tcMessage.Size = new System.Drawing.Size(1056, 134);
			this.tcMessage.TabIndex = 6;
			// 
			// tpRequest
			// 
			this.tpRequest.Controls.Add(this.startChduControl1);
			this.tpRequest.Location = new System.Drawing.Point(4, 22);
			this.tpRequest.Name = "tpRequest";
			this.tpRequest.Padding = new System.Windows.Forms.Padding(3);
			this.tpRequest.Size = new System.Drawing.Size(1048, 108);
			this.tpRequest.TabIndex = 0;
			this.tpRequest.Text = "Request";
			this.tpRequest.UseVisualStyleBackColor = true;
			// 
			// startChduControl1
			// 
			this.startChduControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.startChduControl1.IsSwichable = false;
			this.startChduControl1.Location = new System.Drawing.Point(3, 3);
			this.startChduControl1.MessageDisplayMode = EMessageTypeDisplayMode.UserDefined;
			this.startChduControl1.Name = "startChduControl1";
			this.startChduControl1.Size = new System.Drawing.Size(1042, 102);
			this.startChduControl1.TabIndex = 2;
			this.startChduControl1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbRead_blockId_value_LinkClicked);
			// 
			// tpResponse
			// 
			this.tpResponse.Controls.Add(this.responseRenderer);
			this.tpResponse.Location = new System.Drawing.Point(4, 22);
			this.tpResponse.Name = "tpResponse";
			this.tpResponse.Padding = new System.Windows.Forms.Padding(3);
			this.tpResponse.Size = new System.Drawing.Size(1048, 108);
			this.tpResponse.TabIndex = 1;
			this.tpResponse.Text = "Response";
			this.tpResponse.UseVisualStyleBackColor = true;
			// 
			// responseRenderer
			// 
			this.responseRenderer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.responseRenderer.IsSwichable = false;
			this.responseRenderer.Location = new System.Drawing.Point(3, 3);
			this.responseRenderer.MessageDisplayMode = EMessageTypeDisplayMode.UserDefined;
			this.responseRenderer.Name = "responseRenderer";
			this.responseRenderer.Size = new System.Drawing.Size(1042, 102);
			this.responseRenderer.TabIndex = 3;
			this.responseRenderer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbRead_blockId_value_LinkClicked);
			// 
			// tpPrint
			// 
			this.tpPrint.Controls.Add(this.printRenderer);
			this.tpPrint.Location = new System.Drawing.Point(4, 22);
			this.tpPrint.Name = "tpPrint";
			this.tpPrint.Padding = new System.Windows.Forms.Padding(3);
			this.tpPrint.Size = new System.Drawing.Size(1048, 108);
			this.tpPrint.TabIndex = 2;
			this.tpPrint.Text = "Print";
			this.tpPrint.UseVisualStyleBackColor = true;
			// 
			// printRenderer
			// 
			this.printRenderer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printRenderer.IsSwichable = false;
			this.printRenderer.Location = new System.Drawing.Point(3, 3);
			this.printRenderer.MessageDisplayMode = EMessageTypeDisplayMode.UserDefined;
			this.printRenderer.Name = "printRenderer";
			this.printRenderer.Size = new System.Drawing.Size(1042, 102);
			this.printRenderer.TabIndex = 4;
			this.printRenderer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbRead_blockId_value_LinkClicked);
			// 
			// tpService
			// 
			this.tpService.Controls.Add(this.txtService);
			this.tpService.Location = new System.Drawing.Point(4, 22);
			this.tpService.Name = "tpService";
			this.tpService.Padding = new System.Windows.Forms.Padding(3);
			this.tpService.Size = new System.Drawing.Size(1048, 108);
			this.tpService.TabIndex = 3;
			this.tpService.Text = "Service";
			this.tpService.UseVisualStyleBackColor = true;
			// 
			// txtService
			// 
			this.txtService.BackColor = System.Drawing.Color.White;
			this.txtService.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtService.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtService.Location = new System.Drawing.Point(3, 3);
			this.txtService.Multiline = true;
			this.txtService.Name = "txtService";
			this.txtService.ReadOnly = true;
			this.txtService.Size = new System.Drawing.Size(1042, 102);
			this.txtService.TabIndex = 2;
			// 
			// tpStamp
			// 
			this.tpStamp.Controls.Add(this.stampMessages);
			this.tpStamp.Location = new System.Drawing.Point(4, 22);
			this.tpStamp.Name = "tpStamp";
			this.tpStamp.Padding = new System.Windows.Forms.Padding(3);
			this.tpStamp.Size = new System.Drawing.Size(1048, 108);
			this.tpStamp.TabIndex = 4;
			this.tpStamp.Text = "Stamp";
			this.tpStamp.UseVisualStyleBackColor = true;
			// 
			// stampMessages
			// 
			this.stampMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.stampMessages.Location = new System.Drawing.Point(3, 3);
			this.stampMessages.Name = "stampMessages";
			this.stampMessages.Size = new System.Drawing.Size(1042, 102);
			this.stampMessages.TabIndex = 0;
			// 
			// tbReadAll
			// 
			this.tbReadAll.Controls.Add(this.txtAll);
			this.tbReadAll.Location = new System.Drawing.Point(4, 22);
			this.tbReadAll.Name = "tbReadAll";
			this.tbReadAll.Padding = new System.Windows.Forms.Padding(3);
			this.tbReadAll.Size = new System.Drawing.Size(1048, 108);
			this.tbReadAll.TabIndex = 5;
			this.tbReadAll.Text = "Všetky";
			this.tbReadAll.UseVisualStyleBackColor = true;
			// 
			// txtAll
			// 
			this.txtAll.BackColor = System.Drawing.Color.White;
			this.txtAll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtAll.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.txtAll.Location = new System.Drawing.Point(3, 3);
			this.txtAll.Multiline = true;
			this.txtAll.Name = "txtAll";
			this.txtAll.ReadOnly = true;
			this.txtAll.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAll.Size = new System.Drawing.Size(1042, 102);
			this.txtAll.TabIndex = 3;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.brameLinFilter1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.pnlReadHeader, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tcMessage, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 103F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 410F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1062, 653);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// tabPageBrameLinMessagesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "tabPageBrameLinMessagesControl";
			this.Size = new System.Drawing.Size(1062, 653);
			this.pnlReadHeader.ResumeLayout(false);
			this.pnlReadHeader.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.tcMessage.ResumeLayout(false);
			this.tpRequest.ResumeLayout(false);
			this.tpResponse.ResumeLayout(false);
			this.tpPrint.ResumeLayout(false);
			this.tpService.ResumeLayout(false);
			this.tpService.PerformLayout();
			this.tpStamp.ResumeLayout(false);
			this.tbReadAll.ResumeLayout(false);
			this.tbReadAll.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlReadHeader;
		private LabeledTextBox lbRead_allBlockCount_value;
		private System.Windows.Forms.Label label5;
		private LabeledTextBox lbRead_messageType_text;
		private System.Windows.Forms.Label lbRead_messageType_label;
		private LabeledTextBox lbRead_printed_value;
		private System.Windows.Forms.Label lbRead_printed_label;
		private LabeledTextBox lbRead_blockCount_value;
		private System.Windows.Forms.Label lbRead_blockCount_label;
		private System.Windows.Forms.LinkLabel lbRead_blockId_value;
		private System.Windows.Forms.Label lbRead_blockId_label;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnPrevious;
		private System.Windows.Forms.Button btnReadMessagesJump;
		private BrameLinFilter brameLinFilter1;
		private System.Windows.Forms.TabControl tcMessage;
		private System.Windows.Forms.TabPage tpRequest;
		private System.Windows.Forms.TabPage tpResponse;
		private System.Windows.Forms.TabPage tpPrint;
		private System.Windows.Forms.TabPage tpService;
		private System.Windows.Forms.TextBox txtService;
		private System.Windows.Forms.TabPage tpStamp;
		private Stamp stampMessages;
		private System.Windows.Forms.TabPage tbReadAll;
		private System.Windows.Forms.TextBox txtAll;
		private StartChduControl startChduControl1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private StartChduControl responseRenderer;
		private StartChduControl printRenderer;
	}
}
