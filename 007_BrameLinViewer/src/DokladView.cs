/*
 * Displays one Doklad as four labelled read-only values in a group box. ShowDocument fills the
 * value labels, or clears all of them when given null. The constructor calls it with null so the
 * view starts blank. DescribeType turns the raw type code into the short label that is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed class DokladView : UserControl
{
    private System.ComponentModel.IContainer components = null;
    private Label txtPoradoveCislo;
    private Label lblPoradoveCislo;
    private Label txtCisloDokladu;
    private Label lblCisloDokladu;
    private Label txtCentSuma;
    private Label lblSuma;
    private Label txtTyp;
    private Label lblTyp;
    private GroupBox grpDoklad;

    #region konstruktor
    public DokladView()
    {
        InitializeComponent(); 
        this.ShowDocument(null);
    }
    #endregion

    #region metody
    /// <summary>
    /// Zobrazi udaje o dokladu.
    /// </summary>
    /// <param name="doc">Doklad.</param>
    public void ShowDocument(Doklad doc)
    {
        if (doc == null)
        {
            txtCisloDokladu.Text = string.Empty;
            txtPoradoveCislo.Text = string.Empty;
            txtCentSuma.Text = string.Empty;
            txtTyp.Text = string.Empty;
            return;
        }

        // Null number fields are shown as empty text.
        txtCisloDokladu.Text = doc.CisloDokladu ?? string.Empty; 
        txtPoradoveCislo.Text = doc.CisloParagonu ?? string.Empty;
        // The sum is printed in its default format followed by a euro sign, so a value of 12 gives
        // "12 €".
        txtCentSuma.Text = string.Format("{0} €",doc.Suma);           
        txtTyp.Text = DescribeType(doc.Typ);
    }
    /// <summary>
    /// Precita typ dokladu a prevedie na priatelsky tvar.
    /// </summary>
    /// <param name="typ">Typ.</param>
    /// <returns>Priatelsky nazov typu.</returns>
    public string DescribeType(string typ)
    {           
        // Matching is exact and case-sensitive. A null or unknown code matches no case and falls
        // through to "N/A".
        switch (typ)
        {
            case "paragon":
                return "paragón";
            case "sprava":
                return "správa";
            case "dlpm":
                return "DL";
            case "punc_sprava":
                return "PS";
            case "trzby":
                return "tržba";
            case "inkaso":
                return "inkaso";
            case "vyber":
                return "výber";
        }

        return "N/A";            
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
        this.txtPoradoveCislo = new Label();
        this.lblPoradoveCislo = new Label();
        this.txtCisloDokladu = new Label();
        this.lblCisloDokladu = new Label();
        this.txtCentSuma = new Label();
        this.lblSuma = new Label();
        this.txtTyp = new Label();
        this.lblTyp = new Label();
        this.grpDoklad = new GroupBox();
        this.grpDoklad.SuspendLayout();
        this.SuspendLayout();
        // 
        // txtPoradoveCislo
        // 
        this.txtPoradoveCislo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtPoradoveCislo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtPoradoveCislo.Location = new Point(116, 116);
        this.txtPoradoveCislo.Name = "txtPoradoveCislo";
        this.txtPoradoveCislo.Size = new Size(108, 13);
        this.txtPoradoveCislo.TabIndex = 75;
        this.txtPoradoveCislo.Text = string.Empty;
        this.txtPoradoveCislo.TextAlign = ContentAlignment.TopRight;
        // 
        // lblPoradoveCislo
        // 
        this.lblPoradoveCislo.AutoSize = true;
        this.lblPoradoveCislo.Location = new Point(6, 116);
        this.lblPoradoveCislo.Name = "lblPoradoveCislo";
        this.lblPoradoveCislo.Size = new Size(80, 13);
        this.lblPoradoveCislo.TabIndex = 74;
        this.lblPoradoveCislo.Text = "Poradové číslo:";
        this.lblPoradoveCislo.TextAlign = ContentAlignment.TopRight;
        // 
        // txtCisloDokladu
        // 
        this.txtCisloDokladu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtCisloDokladu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtCisloDokladu.Location = new Point(116, 86);
        this.txtCisloDokladu.Name = "txtCisloDokladu";
        this.txtCisloDokladu.Size = new Size(108, 13);
        this.txtCisloDokladu.TabIndex = 73;
        this.txtCisloDokladu.Text = string.Empty;
        this.txtCisloDokladu.TextAlign = ContentAlignment.TopRight;
        // 
        // lblCisloDokladu
        // 
        this.lblCisloDokladu.AutoSize = true;
        this.lblCisloDokladu.Location = new Point(6, 86);
        this.lblCisloDokladu.Name = "lblCisloDokladu";
        this.lblCisloDokladu.Size = new Size(73, 13);
        this.lblCisloDokladu.TabIndex = 72;
        this.lblCisloDokladu.Text = "Číslo dokladu:";
        // 
        // txtCentSuma
        // 
        this.txtCentSuma.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtCentSuma.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtCentSuma.Location = new Point(116, 56);
        this.txtCentSuma.Name = "txtCentSuma";
        this.txtCentSuma.Size = new Size(108, 13);
        this.txtCentSuma.TabIndex = 71;
        this.txtCentSuma.Text = string.Empty;
        this.txtCentSuma.TextAlign = ContentAlignment.TopRight;
        // 
        // lblSuma
        // 
        this.lblSuma.AutoSize = true;
        this.lblSuma.Location = new Point(6, 56);
        this.lblSuma.Name = "lblSuma";
        this.lblSuma.Size = new Size(37, 13);
        this.lblSuma.TabIndex = 70;
        this.lblSuma.Text = "Suma:";
        // 
        // txtTyp
        // 
        this.txtTyp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtTyp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.txtTyp.Location = new Point(116, 25);
        this.txtTyp.Name = "txtTyp";
        this.txtTyp.Size = new Size(108, 13);
        this.txtTyp.TabIndex = 69;
        this.txtTyp.Text = string.Empty;
        this.txtTyp.TextAlign = ContentAlignment.TopRight;
        // 
        // lblTyp
        // 
        this.lblTyp.AutoSize = true;
        this.lblTyp.Location = new Point(6, 25);
        this.lblTyp.Name = "lblTyp";
        this.lblTyp.Size = new Size(28, 13);
        this.lblTyp.TabIndex = 68;
        this.lblTyp.Text = "Typ:";
        // 
        // grpDoklad
        // 
        this.grpDoklad.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.grpDoklad.Controls.Add(this.txtTyp);
        this.grpDoklad.Controls.Add(this.txtPoradoveCislo);
        this.grpDoklad.Controls.Add(this.lblTyp);
        this.grpDoklad.Controls.Add(this.lblPoradoveCislo);
        this.grpDoklad.Controls.Add(this.lblSuma);
        this.grpDoklad.Controls.Add(this.txtCisloDokladu);
        this.grpDoklad.Controls.Add(this.txtCentSuma);
        this.grpDoklad.Controls.Add(this.lblCisloDokladu);
        this.grpDoklad.Location = new Point(3, 0);
        this.grpDoklad.Name = "grpDoklad";
        this.grpDoklad.Size = new Size(234, 147);
        this.grpDoklad.TabIndex = 76;
        this.grpDoklad.TabStop = false;
        this.grpDoklad.Text = "Doklad";
        // 
        // DokladView
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.grpDoklad);
        this.Name = "DokladView";
        this.Size = new Size(241, 151);
        this.grpDoklad.ResumeLayout(false);
        this.grpDoklad.PerformLayout();
        this.ResumeLayout(false);
    }
}
