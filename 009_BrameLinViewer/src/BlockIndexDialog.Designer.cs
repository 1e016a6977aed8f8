using System;
using System.Drawing;
using System.Windows.Forms;


namespace BrameLinViewer.Forms
{
partial class FormBlockIndex
{
    private System.ComponentModel.IContainer components;
    private FlowLayoutPanel bitsPanel;
    private Label bitLabel1;
    private Label bitLabel2;
    private Label bitLabel3;
    private Label bitLabel4;
    private Label bitLabel5;
    private Label bitLabel6;
    private Label bitLabel7;
    private Label bitLabel8;
    private Label bitLabel9;
    private Label bitLabel10;
    private Label bitLabel11;
    private Label bitLabel12;
    private Label bitLabel13;
    private Label bitLabel14;
    private Label bitLabel15;
    private Label bitLabel16;
    private Label bitLabel17;
    private Label bitLabel18;
    private Label bitLabel19;
    private Label bitLabel20;
    private Label bitLabel21;
    private Label bitLabel22;
    private Label bitLabel23;
    private Label bitLabel24;
    private Label bitLabel25;
    private Label bitLabel26;
    private Label bitLabel27;
    private Label bitLabel28;
    private Label bitLabel29;
    private Label bitLabel30;
    private Label bitLabel31;
    private Label bitLabel32;
    private Label startLabel;
    private Label messageTypeLabel;
    private Label messagePartLabel;
    private Label idLabel;
    private FlowLayoutPanel buttonPanel;
    private Button doneButton;
    
    private void InitializeComponent()
    {
        this.bitsPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.bitLabel1 = new System.Windows.Forms.Label();
        this.bitLabel2 = new System.Windows.Forms.Label();
        this.bitLabel3 = new System.Windows.Forms.Label();
        this.bitLabel4 = new System.Windows.Forms.Label();
        this.bitLabel5 = new System.Windows.Forms.Label();
        this.bitLabel6 = new System.Windows.Forms.Label();
        this.bitLabel7 = new System.Windows.Forms.Label();
        this.bitLabel8 = new System.Windows.Forms.Label();
        this.bitLabel9 = new System.Windows.Forms.Label();
        this.bitLabel10 = new System.Windows.Forms.Label();
        this.bitLabel11 = new System.Windows.Forms.Label();
        this.bitLabel12 = new System.Windows.Forms.Label();
        this.bitLabel13 = new System.Windows.Forms.Label();
        this.bitLabel14 = new System.Windows.Forms.Label();
        this.bitLabel15 = new System.Windows.Forms.Label();
        this.bitLabel16 = new System.Windows.Forms.Label();
        this.bitLabel17 = new System.Windows.Forms.Label();
        this.bitLabel18 = new System.Windows.Forms.Label();
        this.bitLabel19 = new System.Windows.Forms.Label();
        this.bitLabel20 = new System.Windows.Forms.Label();
        this.bitLabel21 = new System.Windows.Forms.Label();
        this.bitLabel22 = new System.Windows.Forms.Label();
        this.bitLabel23 = new System.Windows.Forms.Label();
        this.bitLabel24 = new System.Windows.Forms.Label();
        this.bitLabel25 = new System.Windows.Forms.Label();
        this.bitLabel26 = new System.Windows.Forms.Label();
        this.bitLabel27 = new System.Windows.Forms.Label();
        this.bitLabel28 = new System.Windows.Forms.Label();
        this.bitLabel29 = new System.Windows.Forms.Label();
        this.bitLabel30 = new System.Windows.Forms.Label();
        this.bitLabel31 = new System.Windows.Forms.Label();
        this.bitLabel32 = new System.Windows.Forms.Label();
        this.startLabel = new System.Windows.Forms.Label();
        this.messageTypeLabel = new System.Windows.Forms.Label();
        this.messagePartLabel = new System.Windows.Forms.Label();
        this.idLabel = new System.Windows.Forms.Label();
        this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.doneButton = new System.Windows.Forms.Button();
        this.bitsPanel.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // bitsPanel
        // 
        this.bitsPanel.Controls.Add(this.bitLabel1);
        this.bitsPanel.Controls.Add(this.bitLabel2);
        this.bitsPanel.Controls.Add(this.bitLabel3);
        this.bitsPanel.Controls.Add(this.bitLabel4);
        this.bitsPanel.Controls.Add(this.bitLabel5);
        this.bitsPanel.Controls.Add(this.bitLabel6);
        this.bitsPanel.Controls.Add(this.bitLabel7);
        this.bitsPanel.Controls.Add(this.bitLabel8);
        this.bitsPanel.Controls.Add(this.bitLabel9);
        this.bitsPanel.Controls.Add(this.bitLabel10);
        this.bitsPanel.Controls.Add(this.bitLabel11);
        this.bitsPanel.Controls.Add(this.bitLabel12);
        this.bitsPanel.Controls.Add(this.bitLabel13);
        this.bitsPanel.Controls.Add(this.bitLabel14);
        this.bitsPanel.Controls.Add(this.bitLabel15);
        this.bitsPanel.Controls.Add(this.bitLabel16);
        this.bitsPanel.Controls.Add(this.bitLabel17);
        this.bitsPanel.Controls.Add(this.bitLabel18);
        this.bitsPanel.Controls.Add(this.bitLabel19);
        this.bitsPanel.Controls.Add(this.bitLabel20);
        this.bitsPanel.Controls.Add(this.bitLabel21);
        this.bitsPanel.Controls.Add(this.bitLabel22);
        this.bitsPanel.Controls.Add(this.bitLabel23);
        this.bitsPanel.Controls.Add(this.bitLabel24);
        this.bitsPanel.Controls.Add(this.bitLabel25);
        this.bitsPanel.Controls.Add(this.bitLabel26);
        this.bitsPanel.Controls.Add(this.bitLabel27);
        this.bitsPanel.Controls.Add(this.bitLabel28);
        this.bitsPanel.Controls.Add(this.bitLabel29);
        this.bitsPanel.Controls.Add(this.bitLabel30);
        this.bitsPanel.Controls.Add(this.bitLabel31);
        this.bitsPanel.Controls.Add(this.bitLabel32);
        this.bitsPanel.Location = new System.Drawing.Point(9, 21);
        this.bitsPanel.Margin = new System.Windows.Forms.Padding(0);
        this.bitsPanel.Name = "diu";
        this.bitsPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.bitsPanel.Size = new System.Drawing.Size(586, 19);
        this.bitsPanel.TabIndex = 0;
        // 
        // bitLabel1
        // 
        this.bitLabel1.AutoSize = true;
        this.bitLabel1.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel1.ForeColor = System.Drawing.Color.Fuchsia;
        this.bitLabel1.Location = new System.Drawing.Point(570, 0);
        this.bitLabel1.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel1.Name = "dij";
        this.bitLabel1.Size = new System.Drawing.Size(16, 16);
        this.bitLabel1.TabIndex = 0;
        this.bitLabel1.TabStop = true;
        this.bitLabel1.Text = "▄";
        // 
        // bitLabel2
        // 
        this.bitLabel2.AutoSize = true;
        this.bitLabel2.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.bitLabel2.Location = new System.Drawing.Point(554, 0);
        this.bitLabel2.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel2.Name = "dik";
        this.bitLabel2.Size = new System.Drawing.Size(16, 16);
        this.bitLabel2.TabIndex = 1;
        this.bitLabel2.TabStop = true;
        this.bitLabel2.Text = "▄";
        // 
        // bitLabel3
        // 
        this.bitLabel3.AutoSize = true;
        this.bitLabel3.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.bitLabel3.Location = new System.Drawing.Point(538, 0);
        this.bitLabel3.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel3.Name = "dil";
        this.bitLabel3.Size = new System.Drawing.Size(16, 16);
        this.bitLabel3.TabIndex = 2;
        this.bitLabel3.TabStop = true;
        this.bitLabel3.Text = "▄";
        // 
        // bitLabel4
        // 
        this.bitLabel4.AutoSize = true;
        this.bitLabel4.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.bitLabel4.Location = new System.Drawing.Point(522, 0);
        this.bitLabel4.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel4.Name = "dim";
        this.bitLabel4.Size = new System.Drawing.Size(16, 16);
        this.bitLabel4.TabIndex = 3;
        this.bitLabel4.TabStop = true;
        this.bitLabel4.Text = "▄";
        // 
        // bitLabel5
        // 
        this.bitLabel5.AutoSize = true;
        this.bitLabel5.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.bitLabel5.Location = new System.Drawing.Point(496, 0);
        this.bitLabel5.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel5.Name = "din";
        this.bitLabel5.Size = new System.Drawing.Size(16, 16);
        this.bitLabel5.TabIndex = 4;
        this.bitLabel5.TabStop = true;
        this.bitLabel5.Text = "▄";
        // 
        // bitLabel6
        // 
        this.bitLabel6.AutoSize = true;
        this.bitLabel6.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.bitLabel6.Location = new System.Drawing.Point(480, 0);
        this.bitLabel6.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel6.Name = "dio";
        this.bitLabel6.Size = new System.Drawing.Size(16, 16);
        this.bitLabel6.TabIndex = 5;
        this.bitLabel6.TabStop = true;
        this.bitLabel6.Text = "▄";
        // 
        // bitLabel7
        // 
        this.bitLabel7.AutoSize = true;
        this.bitLabel7.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.bitLabel7.Location = new System.Drawing.Point(464, 0);
        this.bitLabel7.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel7.Name = "dip";
        this.bitLabel7.Size = new System.Drawing.Size(16, 16);
        this.bitLabel7.TabIndex = 6;
        this.bitLabel7.TabStop = true;
        this.bitLabel7.Text = "▄";
        // 
        // bitLabel8
        // 
        this.bitLabel8.AutoSize = true;
        this.bitLabel8.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel8.ForeColor = System.Drawing.Color.Red;
        this.bitLabel8.Location = new System.Drawing.Point(448, 0);
        this.bitLabel8.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel8.Name = "diq";
        this.bitLabel8.Size = new System.Drawing.Size(16, 16);
        this.bitLabel8.TabIndex = 7;
        this.bitLabel8.TabStop = true;
        this.bitLabel8.Text = "▄";
        // 
        // bitLabel9
        // 
        this.bitLabel9.AutoSize = true;
        this.bitLabel9.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel9.ForeColor = System.Drawing.Color.Red;
        this.bitLabel9.Location = new System.Drawing.Point(422, 0);
        this.bitLabel9.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel9.Name = "dir";
        this.bitLabel9.Size = new System.Drawing.Size(16, 16);
        this.bitLabel9.TabIndex = 8;
        this.bitLabel9.TabStop = true;
        this.bitLabel9.Text = "▄";
        // 
        // bitLabel10
        // 
        this.bitLabel10.AutoSize = true;
        this.bitLabel10.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel10.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel10.Location = new System.Drawing.Point(406, 0);
        this.bitLabel10.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel10.Name = "dis";
        this.bitLabel10.Size = new System.Drawing.Size(16, 16);
        this.bitLabel10.TabIndex = 9;
        this.bitLabel10.TabStop = true;
        this.bitLabel10.Text = "▄";
        // 
        // bitLabel11
        // 
        this.bitLabel11.AutoSize = true;
        this.bitLabel11.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel11.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel11.Location = new System.Drawing.Point(390, 0);
        this.bitLabel11.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel11.Name = "dit";
        this.bitLabel11.Size = new System.Drawing.Size(16, 16);
        this.bitLabel11.TabIndex = 10;
        this.bitLabel11.TabStop = true;
        this.bitLabel11.Text = "▄";
        // 
        // bitLabel12
        // 
        this.bitLabel12.AutoSize = true;
        this.bitLabel12.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel12.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel12.Location = new System.Drawing.Point(374, 0);
        this.bitLabel12.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel12.Name = "diu";
        this.bitLabel12.Size = new System.Drawing.Size(16, 16);
        this.bitLabel12.TabIndex = 11;
        this.bitLabel12.TabStop = true;
        this.bitLabel12.Text = "▄";
        // 
        // bitLabel13
        // 
        this.bitLabel13.AutoSize = true;
        this.bitLabel13.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel13.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel13.Location = new System.Drawing.Point(348, 0);
        this.bitLabel13.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel13.Name = "div";
        this.bitLabel13.Size = new System.Drawing.Size(16, 16);
        this.bitLabel13.TabIndex = 12;
        this.bitLabel13.TabStop = true;
        this.bitLabel13.Text = "▄";
        // 
        // bitLabel14
        // 
        this.bitLabel14.AutoSize = true;
        this.bitLabel14.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel14.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel14.Location = new System.Drawing.Point(332, 0);
        this.bitLabel14.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel14.Name = "diw";
        this.bitLabel14.Size = new System.Drawing.Size(16, 16);
        this.bitLabel14.TabIndex = 13;
        this.bitLabel14.TabStop = true;
        this.bitLabel14.Text = "▄";
        // 
        // bitLabel15
        // 
        this.bitLabel15.AutoSize = true;
        this.bitLabel15.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel15.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel15.Location = new System.Drawing.Point(316, 0);
        this.bitLabel15.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel15.Name = "dix";
        this.bitLabel15.Size = new System.Drawing.Size(16, 16);
        this.bitLabel15.TabIndex = 14;
        this.bitLabel15.TabStop = true;
        this.bitLabel15.Text = "▄";
        // 
        // bitLabel16
        // 
        this.bitLabel16.AutoSize = true;
        this.bitLabel16.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel16.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel16.Location = new System.Drawing.Point(300, 0);
        this.bitLabel16.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel16.Name = "diy";
        this.bitLabel16.Size = new System.Drawing.Size(16, 16);
        this.bitLabel16.TabIndex = 15;
        this.bitLabel16.TabStop = true;
        this.bitLabel16.Text = "▄";
        // 
        // bitLabel17
        // 
        this.bitLabel17.AutoSize = true;
        this.bitLabel17.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel17.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel17.Location = new System.Drawing.Point(274, 0);
        this.bitLabel17.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel17.Name = "diz";
        this.bitLabel17.Size = new System.Drawing.Size(16, 16);
        this.bitLabel17.TabIndex = 16;
        this.bitLabel17.TabStop = true;
        this.bitLabel17.Text = "▄";
        // 
        // bitLabel18
        // 
        this.bitLabel18.AutoSize = true;
        this.bitLabel18.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel18.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel18.Location = new System.Drawing.Point(258, 0);
        this.bitLabel18.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel18.Name = "dja";
        this.bitLabel18.Size = new System.Drawing.Size(16, 16);
        this.bitLabel18.TabIndex = 17;
        this.bitLabel18.TabStop = true;
        this.bitLabel18.Text = "▄";
        // 
        // bitLabel19
        // 
        this.bitLabel19.AutoSize = true;
        this.bitLabel19.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel19.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel19.Location = new System.Drawing.Point(242, 0);
        this.bitLabel19.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel19.Name = "djb";
        this.bitLabel19.Size = new System.Drawing.Size(16, 16);
        this.bitLabel19.TabIndex = 18;
        this.bitLabel19.TabStop = true;
        this.bitLabel19.Text = "▄";
        // 
        // bitLabel20
        // 
        this.bitLabel20.AutoSize = true;
        this.bitLabel20.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel20.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel20.Location = new System.Drawing.Point(226, 0);
        this.bitLabel20.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel20.Name = "djc";
        this.bitLabel20.Size = new System.Drawing.Size(16, 16);
        this.bitLabel20.TabIndex = 19;
        this.bitLabel20.TabStop = true;
        this.bitLabel20.Text = "▄";
        // 
        // bitLabel21
        // 
        this.bitLabel21.AutoSize = true;
        this.bitLabel21.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel21.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel21.Location = new System.Drawing.Point(200, 0);
        this.bitLabel21.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel21.Name = "djd";
        this.bitLabel21.Size = new System.Drawing.Size(16, 16);
        this.bitLabel21.TabIndex = 20;
        this.bitLabel21.TabStop = true;
        this.bitLabel21.Text = "▄";
        // 
        // bitLabel22
        // 
        this.bitLabel22.AutoSize = true;
        this.bitLabel22.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel22.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel22.Location = new System.Drawing.Point(184, 0);
        this.bitLabel22.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel22.Name = "dje";
        this.bitLabel22.Size = new System.Drawing.Size(16, 16);
        this.bitLabel22.TabIndex = 21;
        this.bitLabel22.TabStop = true;
        this.bitLabel22.Text = "▄";
        // 
        // bitLabel23
        // 
        this.bitLabel23.AutoSize = true;
        this.bitLabel23.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel23.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel23.Location = new System.Drawing.Point(168, 0);
        this.bitLabel23.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel23.Name = "djf";
        this.bitLabel23.Size = new System.Drawing.Size(16, 16);
        this.bitLabel23.TabIndex = 22;
        this.bitLabel23.TabStop = true;
        this.bitLabel23.Text = "▄";
        // 
        // bitLabel24
        // 
        this.bitLabel24.AutoSize = true;
        this.bitLabel24.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel24.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel24.Location = new System.Drawing.Point(152, 0);
        this.bitLabel24.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel24.Name = "djg";
        this.bitLabel24.Size = new System.Drawing.Size(16, 16);
        this.bitLabel24.TabIndex = 23;
        this.bitLabel24.TabStop = true;
        this.bitLabel24.Text = "▄";
        // 
        // bitLabel25
        // 
        this.bitLabel25.AutoSize = true;
        this.bitLabel25.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel25.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel25.Location = new System.Drawing.Point(126, 0);
        this.bitLabel25.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel25.Name = "djh";
        this.bitLabel25.Size = new System.Drawing.Size(16, 16);
        this.bitLabel25.TabIndex = 24;
        this.bitLabel25.TabStop = true;
        this.bitLabel25.Text = "▄";
        // 
        // bitLabel26
        // 
        this.bitLabel26.AutoSize = true;
        this.bitLabel26.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel26.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel26.Location = new System.Drawing.Point(110, 0);
        this.bitLabel26.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel26.Name = "dji";
        this.bitLabel26.Size = new System.Drawing.Size(16, 16);
        this.bitLabel26.TabIndex = 25;
        this.bitLabel26.TabStop = true;
        this.bitLabel26.Text = "▄";
        // 
        // bitLabel27
        // 
        this.bitLabel27.AutoSize = true;
        this.bitLabel27.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel27.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel27.Location = new System.Drawing.Point(94, 0);
        this.bitLabel27.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel27.Name = "djj";
        this.bitLabel27.Size = new System.Drawing.Size(16, 16);
        this.bitLabel27.TabIndex = 26;
        this.bitLabel27.TabStop = true;
        this.bitLabel27.Text = "▄";
        // 
        // bitLabel28
        // 
        this.bitLabel28.AutoSize = true;
        this.bitLabel28.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel28.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel28.Location = new System.Drawing.Point(78, 0);
        this.bitLabel28.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
        this.bitLabel28.Name = "djk";
        this.bitLabel28.Size = new System.Drawing.Size(16, 16);
        this.bitLabel28.TabIndex = 27;
        this.bitLabel28.TabStop = true;
        this.bitLabel28.Text = "▄";
        // 
        // bitLabel29
        // 
        this.bitLabel29.AutoSize = true;
        this.bitLabel29.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel29.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel29.Location = new System.Drawing.Point(52, 0);
        this.bitLabel29.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel29.Name = "djl";
        this.bitLabel29.Size = new System.Drawing.Size(16, 16);
        this.bitLabel29.TabIndex = 28;
        this.bitLabel29.TabStop = true;
        this.bitLabel29.Text = "▄";
        // 
        // bitLabel30
        // 
        this.bitLabel30.AutoSize = true;
        this.bitLabel30.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel30.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel30.Location = new System.Drawing.Point(36, 0);
        this.bitLabel30.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel30.Name = "djm";
        this.bitLabel30.Size = new System.Drawing.Size(16, 16);
        this.bitLabel30.TabIndex = 29;
        this.bitLabel30.TabStop = true;
        this.bitLabel30.Text = "▄";
        // 
        // bitLabel31
        // 
        this.bitLabel31.AutoSize = true;
        this.bitLabel31.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel31.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel31.Location = new System.Drawing.Point(20, 0);
        this.bitLabel31.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel31.Name = "djn";
        this.bitLabel31.Size = new System.Drawing.Size(16, 16);
        this.bitLabel31.TabIndex = 30;
        this.bitLabel31.TabStop = true;
        this.bitLabel31.Text = "▄";
        // 
        // bitLabel32
        // 
        this.bitLabel32.AutoSize = true;
        this.bitLabel32.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.bitLabel32.ForeColor = System.Drawing.Color.Blue;
        this.bitLabel32.Location = new System.Drawing.Point(4, 0);
        this.bitLabel32.Margin = new System.Windows.Forms.Padding(0);
        this.bitLabel32.Name = "djo";
        this.bitLabel32.Size = new System.Drawing.Size(16, 16);
        this.bitLabel32.TabIndex = 31;
        this.bitLabel32.TabStop = true;
        this.bitLabel32.Text = "▄";
        // 
        // startLabel
        // 
        this.startLabel.AutoSize = true;
        this.startLabel.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.startLabel.ForeColor = System.Drawing.Color.Magenta;
        this.startLabel.Location = new System.Drawing.Point(9, 69);
        this.startLabel.Name = "REGULAR";
        this.startLabel.Size = new System.Drawing.Size(67, 20);
        this.startLabel.TabIndex = 1;
        this.startLabel.Text = "REGULAR";
        // 
        // messageTypeLabel
        // 
        this.messageTypeLabel.AutoSize = true;
        this.messageTypeLabel.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.messageTypeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
        this.messageTypeLabel.Location = new System.Drawing.Point(9, 103);
        this.messageTypeLabel.Name = "Msg Type = 33";
        this.messageTypeLabel.Size = new System.Drawing.Size(137, 20);
        this.messageTypeLabel.TabIndex = 2;
        this.messageTypeLabel.Text = "Msg Type = 33";
        // 
        // messagePartLabel
        // 
        this.messagePartLabel.AutoSize = true;
        this.messagePartLabel.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.messagePartLabel.ForeColor = System.Drawing.Color.Red;
        this.messagePartLabel.Location = new System.Drawing.Point(9, 135);
        this.messagePartLabel.Name = "Msg part = 32";
        this.messagePartLabel.Size = new System.Drawing.Size(132, 20);
        this.messagePartLabel.TabIndex = 3;
        this.messagePartLabel.Text = "Msg part = 32";
        // 
        // idLabel
        // 
        this.idLabel.AutoSize = true;
        this.idLabel.Font = new System.Drawing.Font("Lucida Console", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.idLabel.ForeColor = System.Drawing.Color.Blue;
        this.idLabel.Location = new System.Drawing.Point(9, 169);
        this.idLabel.Name = "ID = 0";
        this.idLabel.Size = new System.Drawing.Size(46, 20);
        this.idLabel.TabIndex = 4;
        this.idLabel.Text = "ID = 0";
        // 
        // buttonPanel
        // 
        this.buttonPanel.BackColor = System.Drawing.SystemColors.ControlLight;
        this.buttonPanel.Controls.Add(this.doneButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.buttonPanel.Location = new System.Drawing.Point(0, 216);
        this.buttonPanel.Name = "djt";
        this.buttonPanel.Size = new System.Drawing.Size(604, 35);
        this.buttonPanel.TabIndex = 11;
        // 
        // doneButton
        // 
        this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.doneButton.Cursor = System.Windows.Forms.Cursors.Default;
        this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.doneButton.Location = new System.Drawing.Point(514, 5);
        this.doneButton.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
        this.doneButton.Name = "diy";
        this.doneButton.Size = new System.Drawing.Size(85, 25);
        this.doneButton.TabIndex = 1;
        this.doneButton.Text = "&Done";
        this.doneButton.UseVisualStyleBackColor = true;
        // 
        // BlockIndexDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.doneButton;
        this.ClientSize = new System.Drawing.Size(604, 251);
        this.Controls.Add(this.buttonPanel);
        this.Controls.Add(this.idLabel);
        this.Controls.Add(this.messagePartLabel);
        this.Controls.Add(this.messageTypeLabel);
        this.Controls.Add(this.startLabel);
        this.Controls.Add(this.bitsPanel);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ChduPacketWatcher";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Auto CHD main header watcher";
        this.bitsPanel.ResumeLayout(false);
        this.bitsPanel.PerformLayout();
        this.buttonPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
}
