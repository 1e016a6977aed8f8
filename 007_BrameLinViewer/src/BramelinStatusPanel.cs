/*
 * Shows a read-only status summary inside a docked group box. A caller passes a BramelinInfoStatus
 * to ShowStatus, which copies its counts, exception flag and dates into borderless text boxes and
 * a link label. InitializeComponent builds these controls, and the constructor runs it first so
 * they exist before ShowStatus can be called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BramelinDrvAPI;

public sealed class BramelinStatusPanel : UserControl
{
    private System.ComponentModel.IContainer components = null;
    private GroupBox grpStav;
    private Panel pnlStav;
    private TextBox txtPoslOperacia;
    private TextBox txtDatumNajstSpravy;
    private Label lblVynimky;
    private TextBox txtVynimky;
    private Label lblPoradoveCislo;
    private TextBox txtPoradoveCislo;
    private Label lblPocetNeprihlasenych;
    private LinkLabel linkPocetNeprihlasenych;

    #region konstruktor

    public BramelinStatusPanel()
    {
        InitializeComponent();
    }
    #endregion

    #region metody
    public void ShowStatus(BramelinInfoStatus infoStat, bool isOnline)
    {
        this.linkPocetNeprihlasenych.Text  = infoStat.PocetNeprihlasenych.ToString();
        this.txtPoradoveCislo.Text = infoStat.PosledneCisloDokladu.ToString();
        // A true flag shows "SPUSTENÁ" and a false one shows "IGNOROVANÁ".
        this.txtVynimky.Text = infoStat.JeVynimka48 ? "SPUSTENÁ" : "IGNOROVANÁ";

        // DateTime.MinValue marks a missing date and leaves the box empty. Any other value is
        // printed in the current culture's default date and time format. The same rule applies to
        // both dates.
        if (infoStat.DatumNajstarsejSpravy == DateTime.MinValue)
            txtDatumNajstSpravy.Text = string.Empty;
        else
            txtDatumNajstSpravy.Text = string.Format("{0}",infoStat.DatumNajstarsejSpravy);

        if (infoStat.DatumPoslednehoDokladu == DateTime.MinValue)
            txtPoslOperacia.Text = string.Empty;
        else
            txtPoslOperacia.Text = string.Format("{0}",infoStat.DatumPoslednehoDokladu);
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.grpStav = new GroupBox();
        this.pnlStav = new Panel();
        this.txtPoslOperacia = new TextBox();
        this.txtDatumNajstSpravy = new TextBox();
        this.lblVynimky = new Label();
        this.txtVynimky = new TextBox();
        this.lblPoradoveCislo = new Label();
        this.txtPoradoveCislo = new TextBox();
        this.lblPocetNeprihlasenych = new Label();
        this.linkPocetNeprihlasenych = new LinkLabel();
        this.grpStav.SuspendLayout();
        this.pnlStav.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpStav
        // 
        this.grpStav.Controls.Add(this.pnlStav);
        this.grpStav.Dock = DockStyle.Fill;
        this.grpStav.Location = new Point(0, 0);
        this.grpStav.Name = "grpStav";
        this.grpStav.Size = new Size(415, 100);
        this.grpStav.TabIndex = 21;
        this.grpStav.TabStop = false;
        this.grpStav.Text = "Stav";
        // 
        // pnlStav
        // 
        this.pnlStav.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pnlStav.Controls.Add(this.txtPoslOperacia);
        this.pnlStav.Controls.Add(this.txtDatumNajstSpravy);
        this.pnlStav.Controls.Add(this.lblVynimky);
        this.pnlStav.Controls.Add(this.txtVynimky);
        this.pnlStav.Controls.Add(this.lblPoradoveCislo);
        this.pnlStav.Controls.Add(this.txtPoradoveCislo);
        this.pnlStav.Controls.Add(this.lblPocetNeprihlasenych);
        this.pnlStav.Controls.Add(this.linkPocetNeprihlasenych);
        this.pnlStav.Location = new Point(6, 16);
        this.pnlStav.Name = "pnlStav";
        this.pnlStav.Size = new Size(406, 78);
        this.pnlStav.TabIndex = 20;
        // 
        // txtPoslOperacia
        // 
        this.txtPoslOperacia.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtPoslOperacia.BackColor = SystemColors.Control;
        this.txtPoslOperacia.BorderStyle = BorderStyle.None;
        this.txtPoslOperacia.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtPoslOperacia.Location = new Point(203, 28);
        this.txtPoslOperacia.Name = "txtPoslOperacia";
        this.txtPoslOperacia.Size = new Size(193, 15);
        this.txtPoslOperacia.TabIndex = 27;
        // 
        // txtDatumNajstSpravy
        // 
        this.txtDatumNajstSpravy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtDatumNajstSpravy.BackColor = SystemColors.Control;
        this.txtDatumNajstSpravy.BorderStyle = BorderStyle.None;
        this.txtDatumNajstSpravy.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtDatumNajstSpravy.Location = new Point(203, 3);
        this.txtDatumNajstSpravy.Name = "txtDatumNajstSpravy";
        this.txtDatumNajstSpravy.Size = new Size(193, 15);
        this.txtDatumNajstSpravy.TabIndex = 26;
        // 
        // lblVynimky
        // 
        this.lblVynimky.AutoSize = true;
        this.lblVynimky.Location = new Point(4, 54);
        this.lblVynimky.Name = "lblVynimky";
        this.lblVynimky.Size = new Size(65, 13);
        this.lblVynimky.TabIndex = 24;
        this.lblVynimky.Text = "Výnimka 48:";
        // 
        // txtVynimky
        // 
        this.txtVynimky.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtVynimky.BackColor = SystemColors.Control;
        this.txtVynimky.BorderStyle = BorderStyle.None;
        this.txtVynimky.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtVynimky.Location = new Point(124, 54);
        this.txtVynimky.Name = "txtVynimky";
        this.txtVynimky.Size = new Size(270, 15);
        this.txtVynimky.TabIndex = 25;
        // 
        // lblPoradoveCislo
        // 
        this.lblPoradoveCislo.AutoSize = true;
        this.lblPoradoveCislo.Location = new Point(3, 28);
        this.lblPoradoveCislo.Name = "lblPoradoveCislo";
        this.lblPoradoveCislo.Size = new Size(118, 13);
        this.lblPoradoveCislo.TabIndex = 22;
        this.lblPoradoveCislo.Text = "Posledný doklad:";
        // 
        // txtPoradoveCislo
        // 
        this.txtPoradoveCislo.BackColor = SystemColors.Control;
        this.txtPoradoveCislo.BorderStyle = BorderStyle.None;
        this.txtPoradoveCislo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtPoradoveCislo.Location = new Point(123, 28);
        this.txtPoradoveCislo.Name = "txtPoradoveCislo";
        this.txtPoradoveCislo.Size = new Size(74, 15);
        this.txtPoradoveCislo.TabIndex = 23;
        // 
        // lblPocetNeprihlasenych
        // 
        this.lblPocetNeprihlasenych.AutoSize = true;
        this.lblPocetNeprihlasenych.Location = new Point(3, 3);
        this.lblPocetNeprihlasenych.Name = "lblPocetNeprihlasenych";
        this.lblPocetNeprihlasenych.Size = new Size(112, 13);
        this.lblPocetNeprihlasenych.TabIndex = 14;
        this.lblPocetNeprihlasenych.Text = "Neprihlásené správy:";
        // 
        // linkPocetNeprihlasenych
        // 
        this.linkPocetNeprihlasenych.BackColor = SystemColors.Control;
        this.linkPocetNeprihlasenych.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.linkPocetNeprihlasenych.LinkColor = Color.Black;
        this.linkPocetNeprihlasenych.Location = new Point(122, 3);
        this.linkPocetNeprihlasenych.Name = "linkPocetNeprihlasenych";
        this.linkPocetNeprihlasenych.Size = new Size(74, 15);
        this.linkPocetNeprihlasenych.TabIndex = 16;
        // 
        // BramelinStatusPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.grpStav);
        this.Name = "BramelinStatusPanel";
        this.Size = new Size(415, 100);
        this.grpStav.ResumeLayout(false);
        this.pnlStav.ResumeLayout(false);
        this.pnlStav.PerformLayout();
        this.ResumeLayout(false);
    }
}
