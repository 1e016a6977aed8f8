/*
 * Dialog that lets the user pick a date range, set a checkbox option and choose one of two print
 * outputs. Each print button stores its TlacVystup choice in navratovaHodnota and closes the form.
 * The caller then reads the choice with GetOutput, and the dates and checkbox with the other
 * getters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed class PrintOptionsForm : Form
{
    private BramelinDrvAPI.TlacVystup navratovaHodnota;
    private IContainer components;
    private Panel pTlacitka;
    private Button bZrusit;
    private Button bTlacVypis;
    private DateTimePicker dpDoKdy;
    private Label lDoKdy;
    private Label lOdKdy;
    private DateTimePicker dpOdKdy;
    private Button bTlacVyber;
    private CheckBox cbZahrAktualni;

    #region konstruktory a destruktory

    public PrintOptionsForm()
    {
        InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        // Defaults to Zrusit, so closing through the cancel button or the window frame reports no
        // print choice.
        SetOutput(TlacVystup.Zrusit);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion konstruktory a destruktory

    #region metody

    public DateTime GetStartDate()
    {
        return this.dpOdKdy.Value;
    }

    public DateTime GetEndDate()
    {
        return this.dpDoKdy.Value;
    }

    /// <summary>
    /// The checkbox starts checked, so this returns true unless the user clears it.
    /// </summary>
    public Boolean IsOptionChecked()
    {
        return this.cbZahrAktualni.Checked;
    }

    public BramelinDrvAPI.TlacVystup GetOutput()
    {
        return this.navratovaHodnota;
    }

    public void SetOutput(BramelinDrvAPI.TlacVystup navrat)
    {
        this.navratovaHodnota = navrat;
    }

    #endregion metody

    #region event metodz
    /// <summary>
    /// Stores the choice before closing, and the button's OK DialogResult is what ShowDialog
    /// returns.
    /// </summary>
    private void bTlacVypis_Click(object sender, EventArgs e)
    {
        SetOutput(TlacVystup.Vypis);
        this.Close();
    }

    private void bTlacVyber_Click(object sender, EventArgs e)
    {
        SetOutput(TlacVystup.Vyber);
        this.Close();
    }
    #endregion event metodz

    #region navrh formulare

    private void InitializeComponent()
    {
        this.pTlacitka = new Panel();
        this.bTlacVyber = new Button();
        this.bZrusit = new Button();
        this.bTlacVypis = new Button();
        this.dpDoKdy = new DateTimePicker();
        this.lDoKdy = new Label();
        this.lOdKdy = new Label();
        this.dpOdKdy = new DateTimePicker();
        this.cbZahrAktualni = new CheckBox();
        this.pTlacitka.SuspendLayout();
        this.SuspendLayout();
        // 
        // pTlacitka
        // 
        this.pTlacitka.BackColor = Color.WhiteSmoke;
        this.pTlacitka.Controls.Add(this.bTlacVyber);
        this.pTlacitka.Controls.Add(this.bZrusit);
        this.pTlacitka.Controls.Add(this.bTlacVypis);
        this.pTlacitka.Dock = DockStyle.Bottom;
        this.pTlacitka.Location = new Point(0, 109);
        this.pTlacitka.Name = StringResources.Lookup(1497176497);
        this.pTlacitka.Size = new Size(481, 51);
        this.pTlacitka.TabIndex = 29;
        // 
        // bTlacVyber
        // 
        this.bTlacVyber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bTlacVyber.DialogResult = DialogResult.OK;
        this.bTlacVyber.Location = new Point(232, 8);
        this.bTlacVyber.Name = StringResources.Lookup(1497187403);
        this.bTlacVyber.Size = new Size(134, 36);
        this.bTlacVyber.TabIndex = 3;
        this.bTlacVyber.Text = StringResources.Lookup(1497192893);
        this.bTlacVyber.UseVisualStyleBackColor = true;
        this.bTlacVyber.Click += new EventHandler(this.bTlacVyber_Click);
        // 
        // bZrusit
        // 
        this.bZrusit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bZrusit.DialogResult = DialogResult.Cancel;
        this.bZrusit.Location = new Point(372, 8);
        this.bZrusit.Name = StringResources.Lookup(1497176492);
        this.bZrusit.Size = new Size(102, 36);
        this.bZrusit.TabIndex = 2;
        this.bZrusit.Text = StringResources.Lookup(1497176540);
        this.bZrusit.UseVisualStyleBackColor = true;
        // 
        // bTlacVypis
        // 
        this.bTlacVypis.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bTlacVypis.DialogResult = DialogResult.OK;
        this.bTlacVypis.Location = new Point(92, 8);
        this.bTlacVypis.Name = StringResources.Lookup(1497176513);
        this.bTlacVypis.Size = new Size(134, 36);
        this.bTlacVypis.TabIndex = 1;
        this.bTlacVypis.Text = StringResources.Lookup(1497192906);
        this.bTlacVypis.UseVisualStyleBackColor = true;
        this.bTlacVypis.Click += new EventHandler(this.bTlacVypis_Click);
        // 
        // dpDoKdy
        // 
        this.dpDoKdy.CustomFormat = StringResources.Lookup(1497179735);
        this.dpDoKdy.Format = DateTimePickerFormat.Custom;
        this.dpDoKdy.Location = new Point(87, 46);
        this.dpDoKdy.Name = StringResources.Lookup(1497192935);
        this.dpDoKdy.Size = new Size(157, 20);
        this.dpDoKdy.TabIndex = 28;
        // 
        // lDoKdy
        // 
        this.lDoKdy.AutoSize = true;
        this.lDoKdy.Location = new Point(25, 50);
        this.lDoKdy.Name = StringResources.Lookup(1497192727);
        this.lDoKdy.Size = new Size(56, 13);
        this.lDoKdy.TabIndex = 27;
        this.lDoKdy.Text = StringResources.Lookup(1497192762);
        // 
        // lOdKdy
        // 
        this.lOdKdy.AutoSize = true;
        this.lOdKdy.Location = new Point(25, 21);
        this.lOdKdy.Name = StringResources.Lookup(1497192746);
        this.lOdKdy.Size = new Size(56, 13);
        this.lOdKdy.TabIndex = 25;
        this.lOdKdy.Text = StringResources.Lookup(1497192786);
        // 
        // dpOdKdy
        // 
        this.dpOdKdy.CustomFormat = StringResources.Lookup(1497179735);
        this.dpOdKdy.Format = DateTimePickerFormat.Custom;
        this.dpOdKdy.Location = new Point(87, 17);
        this.dpOdKdy.Name = StringResources.Lookup(1497192770);
        this.dpOdKdy.Size = new Size(157, 20);
        this.dpOdKdy.TabIndex = 26;
        // 
        // cbZahrAktualni
        // 
        this.cbZahrAktualni.AutoSize = true;
        this.cbZahrAktualni.Checked = true;
        this.cbZahrAktualni.CheckState = CheckState.Checked;
        this.cbZahrAktualni.Location = new Point(87, 72);
        this.cbZahrAktualni.Name = StringResources.Lookup(1497192816);
        this.cbZahrAktualni.Size = new Size(129, 17);
        this.cbZahrAktualni.TabIndex = 30;
        this.cbZahrAktualni.Text = StringResources.Lookup(1497192806);
        this.cbZahrAktualni.UseVisualStyleBackColor = true;
        // 
        // PrintOptionsForm
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(481, 160);
        this.Controls.Add(this.cbZahrAktualni);
        this.Controls.Add(this.pTlacitka);
        this.Controls.Add(this.dpDoKdy);
        this.Controls.Add(this.lDoKdy);
        this.Controls.Add(this.lOdKdy);
        this.Controls.Add(this.dpOdKdy);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup(1497192631);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.Lookup(1497192650);
        this.pTlacitka.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion navrh formulare
}
