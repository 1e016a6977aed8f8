using BrameLinViewer.Core;

namespace BrameLinViewer.Controls.TabControls
{
    partial class tabPageExportControl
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
            this.flpExportbuttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnExportChdu = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbExportType = new System.Windows.Forms.Label();
            this.cmbFilterMode = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lbExportLocation = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtExportLocation = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnExportLocationPicker = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.brameLinFilter = new BrameLinFilter();
            this.flpExportbuttons.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpExportbuttons
            // 
            this.flpExportbuttons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpExportbuttons.Controls.Add(this.btnExportChdu);
            this.flpExportbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpExportbuttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpExportbuttons.Location = new System.Drawing.Point(0, 618);
            this.flpExportbuttons.Name = "flpExportbuttons";
            this.flpExportbuttons.Size = new System.Drawing.Size(1062, 35);
            this.flpExportbuttons.TabIndex = 23;
            // 
            // btnExportChdu
            // 
            this.btnExportChdu.Location = new System.Drawing.Point(969, 5);
            this.btnExportChdu.Margin = new System.Windows.Forms.Padding(5);
            this.btnExportChdu.Name = "btnExportChdu";
            this.btnExportChdu.Size = new System.Drawing.Size(88, 25);
            this.btnExportChdu.TabIndex = 11;
            this.btnExportChdu.Text = "Export";
            this.btnExportChdu.UseVisualStyleBackColor = true;
            this.btnExportChdu.Click += new System.EventHandler(this.btnExportChdu_Click);
            // 
            // panel2
            // 
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 409);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1056, 230);
            this.panel2.TabIndex = 24;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1056, 42);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbExportType);
            this.panel1.Controls.Add(this.cmbFilterMode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 36);
            this.panel1.TabIndex = 0;
            // 
            // lbExportType
            // 
            this.lbExportType.AutoSize = true;
            this.lbExportType.Location = new System.Drawing.Point(3, 11);
            this.lbExportType.Name = "lbExportType";
            this.lbExportType.Size = new System.Drawing.Size(66, 13);
            this.lbExportType.TabIndex = 16;
            this.lbExportType.Text = "Typ exportu:";
            // 
            // cmbFilterMode
            // 
            this.cmbFilterMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterMode.FormattingEnabled = true;
            this.cmbFilterMode.Location = new System.Drawing.Point(75, 8);
            this.cmbFilterMode.Name = "cmbFilterMode";
            this.cmbFilterMode.Size = new System.Drawing.Size(124, 21);
            this.cmbFilterMode.TabIndex = 15;
            this.cmbFilterMode.SelectedIndexChanged += new System.EventHandler(this.cmbFilterMode_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lbExportLocation);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(223, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(84, 36);
            this.panel3.TabIndex = 1;
            // 
            // lbExportLocation
            // 
            this.lbExportLocation.AutoSize = true;
            this.lbExportLocation.Location = new System.Drawing.Point(3, 11);
            this.lbExportLocation.Name = "lbExportLocation";
            this.lbExportLocation.Size = new System.Drawing.Size(80, 13);
            this.lbExportLocation.TabIndex = 17;
            this.lbExportLocation.Text = "Cieľová zložka:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtExportLocation);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(313, 3);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.panel4.Size = new System.Drawing.Size(700, 36);
            this.panel4.TabIndex = 2;
            // 
            // txtExportLocation
            // 
            this.txtExportLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtExportLocation.Location = new System.Drawing.Point(0, 7);
            this.txtExportLocation.Name = "txtExportLocation";
            this.txtExportLocation.Size = new System.Drawing.Size(700, 20);
            this.txtExportLocation.TabIndex = 13;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnExportLocationPicker);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1019, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(34, 36);
            this.panel5.TabIndex = 3;
            // 
            // btnExportLocationPicker
            // 
            this.btnExportLocationPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportLocationPicker.Location = new System.Drawing.Point(3, 6);
            this.btnExportLocationPicker.Name = "btnExportLocationPicker";
            this.btnExportLocationPicker.Size = new System.Drawing.Size(28, 22);
            this.btnExportLocationPicker.TabIndex = 14;
            this.btnExportLocationPicker.Text = "..";
            this.btnExportLocationPicker.UseVisualStyleBackColor = true;
            this.btnExportLocationPicker.Click += new System.EventHandler(this.btnExportLocationPicker_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.brameLinFilter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1062, 618);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // brameLinFilter
            // 
            this.brameLinFilter.DisplayText = "Export chdu";
            this.brameLinFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.brameLinFilter.FilterGroup = EBramelinFilterCategory.All;
            this.brameLinFilter.Location = new System.Drawing.Point(3, 3);
            this.brameLinFilter.Name = "brameLinFilter";
            this.brameLinFilter.Size = new System.Drawing.Size(1056, 400);
            this.brameLinFilter.TabIndex = 22;
            // 
            // tabPageExportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flpExportbuttons);
            this.Name = "tabPageExportControl";
            this.Size = new System.Drawing.Size(1062, 653);
            this.flpExportbuttons.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BrameLinFilter brameLinFilter;
        private System.Windows.Forms.FlowLayoutPanel flpExportbuttons;
        private System.Windows.Forms.Button btnExportChdu;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtExportLocation;
        private System.Windows.Forms.Label lbExportLocation;
        private System.Windows.Forms.Button btnExportLocationPicker;
        private System.Windows.Forms.Label lbExportType;
        private System.Windows.Forms.ComboBox cmbFilterMode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
    }
}
