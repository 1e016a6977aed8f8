partial class ColumnChooserForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            // This disposes designer components only. The grid passed in is not disposed.
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    /// <summary>
    /// Designer code. The AcceptButton is btCancel, whose DialogResult is OK, so Enter applies the
    /// changes. The CancelButton is btOk, whose DialogResult is Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.bottom_panel = new System.Windows.Forms.FlowLayoutPanel();
        this.btOk = new System.Windows.Forms.Button();
        this.btCancel = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.TableLayoutPanel();
        this.btnMoveAllInvisibleToVisible = new System.Windows.Forms.FlowLayoutPanel();
        this.btAddFields = new System.Windows.Forms.Button();
        this.btDelFields = new System.Windows.Forms.Button();
        this.btnMoveAllVisibleToInvisible = new System.Windows.Forms.Panel();
        this.lbVisibleColumns = new System.Windows.Forms.ListBox();
        this.panel4 = new System.Windows.Forms.Panel();
        this.btVisibleMoveLast = new System.Windows.Forms.Button();
        this.btVisibleMoveFirst = new System.Windows.Forms.Button();
        this.btVisibleMoveDown = new System.Windows.Forms.Button();
        this.btVisibleMoveUp = new System.Windows.Forms.Button();
        this.label4 = new System.Windows.Forms.Label();
        this.panel2 = new System.Windows.Forms.Panel();
        this.lbInvisibleColumns = new System.Windows.Forms.ListBox();
        this.panel3 = new System.Windows.Forms.Panel();
        this.label1 = new System.Windows.Forms.Label();
        this.bottom_panel.SuspendLayout();
        this.panel1.SuspendLayout();
        this.btnMoveAllInvisibleToVisible.SuspendLayout();
        this.btnMoveAllVisibleToInvisible.SuspendLayout();
        this.panel4.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panel3.SuspendLayout();
        this.SuspendLayout();
        // 
        // bottom_panel
        // 
        this.bottom_panel.BackColor = System.Drawing.SystemColors.ControlLight;
        this.bottom_panel.Controls.Add(this.btOk);
        this.bottom_panel.Controls.Add(this.btCancel);
        this.bottom_panel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottom_panel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.bottom_panel.Location = new System.Drawing.Point(0, 272);
        this.bottom_panel.Name = "bottom_panel";
        this.bottom_panel.Size = new System.Drawing.Size(475, 35);
        this.bottom_panel.TabIndex = 14;
        // 
        // btOk
        // 
        this.btOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btOk.Location = new System.Drawing.Point(397, 5);
        this.btOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.btOk.Name = "btOk";
        this.btOk.Size = new System.Drawing.Size(75, 25);
        this.btOk.TabIndex = 11;
        this.btOk.Text = ImageResources.Button_Cancel;
        this.btOk.UseVisualStyleBackColor = true;
        // 
        // btCancel
        // 
        this.btCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btCancel.Location = new System.Drawing.Point(316, 5);
        this.btCancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        this.btCancel.Name = "btCancel";
        this.btCancel.Size = new System.Drawing.Size(75, 25);
        this.btCancel.TabIndex = 12;
        this.btCancel.Text = ImageResources.Button_OK;
        this.btCancel.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.ColumnCount = 3;
        this.panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
        this.panel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.panel1.Controls.Add(this.btnMoveAllInvisibleToVisible, 1, 0);
        this.panel1.Controls.Add(this.btnMoveAllVisibleToInvisible, 0, 0);
        this.panel1.Controls.Add(this.panel2, 2, 0);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.RowCount = 1;
        this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.panel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 272F));
        this.panel1.Size = new System.Drawing.Size(475, 272);
        this.panel1.TabIndex = 15;
        // 
        // btnMoveAllInvisibleToVisible
        // 
        this.btnMoveAllInvisibleToVisible.Controls.Add(this.btAddFields);
        this.btnMoveAllInvisibleToVisible.Controls.Add(this.btDelFields);
        this.btnMoveAllInvisibleToVisible.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnMoveAllInvisibleToVisible.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.btnMoveAllInvisibleToVisible.Location = new System.Drawing.Point(222, 0);
        this.btnMoveAllInvisibleToVisible.Margin = new System.Windows.Forms.Padding(0);
        this.btnMoveAllInvisibleToVisible.Name = "btnMoveAllInvisibleToVisible";
        this.btnMoveAllInvisibleToVisible.Size = new System.Drawing.Size(31, 272);
        this.btnMoveAllInvisibleToVisible.TabIndex = 2;
        // 
        // btAddFields
        // 
        this.btAddFields.Image = ImageResources.arrow_right_32;
        this.btAddFields.Location = new System.Drawing.Point(3, 3);
        this.btAddFields.Name = "btAddFields";
        this.btAddFields.Size = new System.Drawing.Size(25, 25);
        this.btAddFields.TabIndex = 0;
        this.btAddFields.UseVisualStyleBackColor = true;
        this.btAddFields.Click += new System.EventHandler(this.btnMoveAllVisibleToInvisible_Click);
        // 
        // btDelFields
        // 
        this.btDelFields.Image = ImageResources.reply;
        this.btDelFields.Location = new System.Drawing.Point(3, 34);
        this.btDelFields.Name = "btDelFields";
        this.btDelFields.Size = new System.Drawing.Size(25, 25);
        this.btDelFields.TabIndex = 1;
        this.btDelFields.UseVisualStyleBackColor = true;
        this.btDelFields.Click += new System.EventHandler(this.btnMoveAllInvisibleToVisible_Click);
        // 
        // btnMoveAllVisibleToInvisible
        // 
        this.btnMoveAllVisibleToInvisible.Controls.Add(this.lbVisibleColumns);
        this.btnMoveAllVisibleToInvisible.Controls.Add(this.panel4);
        this.btnMoveAllVisibleToInvisible.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnMoveAllVisibleToInvisible.Location = new System.Drawing.Point(3, 3);
        this.btnMoveAllVisibleToInvisible.Name = "btnMoveAllVisibleToInvisible";
        this.btnMoveAllVisibleToInvisible.Size = new System.Drawing.Size(216, 266);
        this.btnMoveAllVisibleToInvisible.TabIndex = 3;
        // 
        // lbVisibleColumns
        // 
        this.lbVisibleColumns.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbVisibleColumns.FormattingEnabled = true;
        this.lbVisibleColumns.Location = new System.Drawing.Point(0, 25);
        this.lbVisibleColumns.Margin = new System.Windows.Forms.Padding(0);
        this.lbVisibleColumns.Name = "lbVisibleColumns";
        this.lbVisibleColumns.Size = new System.Drawing.Size(216, 241);
        this.lbVisibleColumns.TabIndex = 1;
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.btVisibleMoveLast);
        this.panel4.Controls.Add(this.btVisibleMoveFirst);
        this.panel4.Controls.Add(this.btVisibleMoveDown);
        this.panel4.Controls.Add(this.btVisibleMoveUp);
        this.panel4.Controls.Add(this.label4);
        this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel4.Location = new System.Drawing.Point(0, 0);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(216, 25);
        this.panel4.TabIndex = 3;
        // 
        // btVisibleMoveLast
        // 
        this.btVisibleMoveLast.Image = ImageResources.arrow_down_end_32;
        this.btVisibleMoveLast.Location = new System.Drawing.Point(107, 0);
        this.btVisibleMoveLast.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.btVisibleMoveLast.Name = "btVisibleMoveLast";
        this.btVisibleMoveLast.Size = new System.Drawing.Size(25, 25);
        this.btVisibleMoveLast.TabIndex = 5;
        this.btVisibleMoveLast.UseVisualStyleBackColor = true;
        this.btVisibleMoveLast.Click += new System.EventHandler(this.btnVisibleMoveUp_Click);
        // 
        // btVisibleMoveFirst
        // 
        this.btVisibleMoveFirst.Image = ImageResources.arrow_up_32;
        this.btVisibleMoveFirst.Location = new System.Drawing.Point(135, 0);
        this.btVisibleMoveFirst.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.btVisibleMoveFirst.Name = "btVisibleMoveFirst";
        this.btVisibleMoveFirst.Size = new System.Drawing.Size(25, 25);
        this.btVisibleMoveFirst.TabIndex = 4;
        this.btVisibleMoveFirst.UseVisualStyleBackColor = true;
        this.btVisibleMoveFirst.Click += new System.EventHandler(this.btnVisibleMoveDown_Click);
        // 
        // btVisibleMoveDown
        // 
        this.btVisibleMoveDown.Image = ImageResources.chevron_down_2_32;
        this.btVisibleMoveDown.Location = new System.Drawing.Point(163, 0);
        this.btVisibleMoveDown.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.btVisibleMoveDown.Name = "btVisibleMoveDown";
        this.btVisibleMoveDown.Size = new System.Drawing.Size(25, 25);
        this.btVisibleMoveDown.TabIndex = 3;
        this.btVisibleMoveDown.UseVisualStyleBackColor = true;
        this.btVisibleMoveDown.Click += new System.EventHandler(this.btnVisibleMoveFirst_Click);
        // 
        // btVisibleMoveUp
        // 
        this.btVisibleMoveUp.Image = ImageResources.chevron_up_32;
        this.btVisibleMoveUp.Location = new System.Drawing.Point(191, 0);
        this.btVisibleMoveUp.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.btVisibleMoveUp.Name = "btVisibleMoveUp";
        this.btVisibleMoveUp.Size = new System.Drawing.Size(25, 25);
        this.btVisibleMoveUp.TabIndex = 2;
        this.btVisibleMoveUp.UseVisualStyleBackColor = true;
        this.btVisibleMoveUp.Click += new System.EventHandler(this.btnVisibleMoveLast_Click);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(3, 6);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(48, 13);
        this.label4.TabIndex = 1;
        this.label4.Text = ImageResources.GroupVisible;
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.lbInvisibleColumns);
        this.panel2.Controls.Add(this.panel3);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(256, 3);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(216, 266);
        this.panel2.TabIndex = 4;
        // 
        // lbInvisibleColumns
        // 
        this.lbInvisibleColumns.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lbInvisibleColumns.FormattingEnabled = true;
        this.lbInvisibleColumns.Location = new System.Drawing.Point(0, 25);
        this.lbInvisibleColumns.Margin = new System.Windows.Forms.Padding(0);
        this.lbInvisibleColumns.Name = "lbInvisibleColumns";
        this.lbInvisibleColumns.Size = new System.Drawing.Size(216, 241);
        this.lbInvisibleColumns.TabIndex = 0;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.label1);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel3.Location = new System.Drawing.Point(0, 0);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(216, 25);
        this.panel3.TabIndex = 4;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(3, 6);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(37, 13);
        this.label1.TabIndex = 0;
        this.label1.Text = ImageResources.GroupHidden;
        // 
        // ColumnChooserForm
        // 
        this.AcceptButton = this.btCancel;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btOk;
        this.ClientSize = new System.Drawing.Size(475, 307);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.bottom_panel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DataGridViewCfg";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ImageResources.DataGridViewCfg;
        this.bottom_panel.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.btnMoveAllInvisibleToVisible.ResumeLayout(false);
        this.btnMoveAllVisibleToInvisible.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        this.panel4.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The grid whose columns this dialog edits. It is set by the constructor.
    /// </summary>
    private System.Windows.Forms.DataGridView _DGV;
    private System.Windows.Forms.FlowLayoutPanel bottom_panel;
    private System.Windows.Forms.Button btOk;
    private System.Windows.Forms.Button btCancel;
    private System.Windows.Forms.TableLayoutPanel panel1;
    private System.Windows.Forms.ListBox lbVisibleColumns;
    private System.Windows.Forms.FlowLayoutPanel btnMoveAllInvisibleToVisible;
    /// <summary>
    /// Clicking this button moves the selected hidden column into the visible list.
    /// </summary>
    private System.Windows.Forms.Button btAddFields;
    /// <summary>
    /// Clicking this button moves the selected visible column into the hidden list.
    /// </summary>
    private System.Windows.Forms.Button btDelFields;
    private System.Windows.Forms.Panel btnMoveAllVisibleToInvisible;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ListBox lbInvisibleColumns;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Each of these move buttons is wired to the handler set on it in InitializeComponent, not to
    /// the handler with the matching name.
    /// </summary>
    private System.Windows.Forms.Button btVisibleMoveLast;
    private System.Windows.Forms.Button btVisibleMoveFirst;
    private System.Windows.Forms.Button btVisibleMoveDown;
    private System.Windows.Forms.Button btVisibleMoveUp;
}
