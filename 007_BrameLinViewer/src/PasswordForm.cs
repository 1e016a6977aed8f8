/*
 * Modal dialog that asks for a password in a masked text box, with OK and Cancel bound to the
 * form's Accept and Cancel results. The caller reads the typed text through GetPassword. A hint
 * label and hint box are part of the layout but start hidden.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class PasswordForm : Form
{
    private IContainer components;
    private Panel pTlacitka;
    private Button bZrusit;
    private Button bOK;
    private TextBox tbHeslo;
    private Label lHeslo;
    private Label lNapoveda;
    private TextBox tbNapoveda;

    #region konstruktory a destruktory
    internal PasswordForm()
    {
        InitializeComponent();
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
    }

    /// <summary>
    /// Opens with the given password already in the box.
    /// </summary>
    internal PasswordForm(string password) : this()
    {
        // Chains to the parameterless constructor first, so tbHeslo already exists when it is
        // filled.
        this.tbHeslo.Text = password;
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

    internal String GetPassword()
    {
        return this.tbHeslo.Text;
    }

    /// <summary>
    /// Returns a fixed resource string, not the text of tbNapoveda.
    /// </summary>
    internal string GetHint()
    {
        return StringResources.Lookup(1497194915);
    }

    #endregion metody

    #region navrh formulare

    private void InitializeComponent()
    {
        this.pTlacitka = new Panel();
        this.bZrusit = new Button();
        this.bOK = new Button();
        this.tbHeslo = new TextBox();
        this.lHeslo = new Label();
        this.lNapoveda = new Label();
        this.tbNapoveda = new TextBox();
        this.pTlacitka.SuspendLayout();
        this.SuspendLayout();
        // 
        // pTlacitka
        // 
        this.pTlacitka.BackColor = Color.WhiteSmoke;
        this.pTlacitka.Controls.Add(this.bZrusit);
        this.pTlacitka.Controls.Add(this.bOK);
        this.pTlacitka.Dock = DockStyle.Bottom;
        this.pTlacitka.Location = new Point(0, 52);
        this.pTlacitka.Name = StringResources.Lookup(1497176497);
        this.pTlacitka.Size = new Size(401, 43);
        this.pTlacitka.TabIndex = 2;
        // 
        // bZrusit
        // 
        this.bZrusit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bZrusit.DialogResult = DialogResult.Cancel;
        this.bZrusit.Location = new Point(288, 3);
        this.bZrusit.Name = StringResources.Lookup(1497176492);
        this.bZrusit.Size = new Size(110, 36);
        this.bZrusit.TabIndex = 1;
        this.bZrusit.Text = StringResources.Lookup(1497176540);
        this.bZrusit.UseVisualStyleBackColor = true;
        // 
        // bOK
        // 
        this.bOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bOK.DialogResult = DialogResult.OK;
        this.bOK.Location = new Point(172, 3);
        this.bOK.Name = StringResources.Lookup(1497176513);
        this.bOK.Size = new Size(110, 36);
        this.bOK.TabIndex = 0;
        this.bOK.Text = StringResources.Lookup(1497196534);
        this.bOK.UseVisualStyleBackColor = true;
        // 
        // tbHeslo
        // 
        this.tbHeslo.Location = new Point(12, 24);
        this.tbHeslo.Name = StringResources.Lookup(1497175136);
        this.tbHeslo.PasswordChar = '*';
        this.tbHeslo.Size = new Size(386, 20);
        this.tbHeslo.TabIndex = 1;
        // 
        // lHeslo
        // 
        this.lHeslo.AutoSize = true;
        this.lHeslo.Location = new Point(12, 8);
        this.lHeslo.Name = StringResources.Lookup(1497175055);
        this.lHeslo.Size = new Size(191, 13);
        this.lHeslo.TabIndex = 0;
        this.lHeslo.Text = StringResources.Lookup(1497175101);
        // 
        // lNapoveda
        // 
        this.lNapoveda.AutoSize = true;
        this.lNapoveda.Location = new Point(12, 51);
        this.lNapoveda.Name = StringResources.Lookup(1497194962);
        this.lNapoveda.Size = new Size(71, 13);
        this.lNapoveda.TabIndex = 0;
        this.lNapoveda.Text = StringResources.Lookup(1497194957);
        this.lNapoveda.Visible = false;
        // 
        // tbNapoveda
        // 
        this.tbNapoveda.Location = new Point(12, 67);
        this.tbNapoveda.Name = StringResources.Lookup(1497194994);
        this.tbNapoveda.Size = new Size(386, 20);
        this.tbNapoveda.TabIndex = 1;
        this.tbNapoveda.Visible = false;
        // 
        // PasswordForm
        // 
        this.AcceptButton = this.bOK;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.bZrusit;
        this.ClientSize = new Size(401, 95);
        this.Controls.Add(this.pTlacitka);
        this.Controls.Add(this.lNapoveda);
        this.Controls.Add(this.tbNapoveda);
        this.Controls.Add(this.lHeslo);
        this.Controls.Add(this.tbHeslo);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup(1497194989);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.Lookup(1497183001);
        this.pTlacitka.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion navrh formulare
}
