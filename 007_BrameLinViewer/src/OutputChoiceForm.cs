/*
 * Modal dialog that collects one number through a NumericInputPanel, with OK and Cancel mapped to
 * the form's Accept and Cancel results. The constructor marks the embedded panel as the selected
 * output. After the dialog closes, callers read the entered value through GetSelectedValue.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class OutputChoiceForm : Form { 
    private NumericInputPanel vybranyPanel;     
    private IContainer components;
    private Panel pTlacitka;
    private Button bZrusit;
    private Button bOK;
    private NumericInputPanel vstupCislo;

    public OutputChoiceForm() { 
        InitializeComponent(); 
        // Selecting vstupCislo must come after InitializeComponent, because that call creates it
        // and the field is null before then.
        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream)); SetSelectedOutput(vstupCislo);
    } 

    public NumericInputPanel GetSelectedOutput() { 
        return this.vybranyPanel; 
    } 

    private void SetSelectedOutput(NumericInputPanel panel) { 
        this.vybranyPanel = panel; 
    } 

    internal int? GetSelectedValue( ) { 
        return GetSelectedOutput().GetNumber();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.pTlacitka = new Panel();
        this.bZrusit = new Button();
        this.bOK = new Button();
        this.vstupCislo = new NumericInputPanel();
        this.pTlacitka.SuspendLayout();
        this.SuspendLayout();
        // 
        // pTlacitka
        // 
        this.pTlacitka.BackColor = Color.WhiteSmoke;
        this.pTlacitka.Controls.Add(this.bZrusit);
        this.pTlacitka.Controls.Add(this.bOK);
        this.pTlacitka.Dock = DockStyle.Bottom;
        this.pTlacitka.Location = new Point(0, 35);
        this.pTlacitka.Name = StringResources.Lookup(1497176497);
        this.pTlacitka.Size = new Size(345, 43);
        this.pTlacitka.TabIndex = 7;
        // 
        // bZrusit
        // 
        this.bZrusit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.bZrusit.DialogResult = DialogResult.Cancel;
        this.bZrusit.Location = new Point(232, 3);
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
        this.bOK.Location = new Point(116, 3);
        this.bOK.Name = StringResources.Lookup(1497176513);
        this.bOK.Size = new Size(110, 36);
        this.bOK.TabIndex = 0;
        this.bOK.Text = StringResources.Lookup(1497202896);
        this.bOK.UseVisualStyleBackColor = true;
        // 
        // vstupCislo
        // 
        this.vstupCislo.Dock = DockStyle.Fill;
        this.vstupCislo.Location = new Point(0, 0);
        this.vstupCislo.Name = StringResources.Lookup(1497202752);
        this.vstupCislo.Size = new Size(345, 35);
        this.vstupCislo.TabIndex = 8;
        // 
        // OutputChoiceForm
        // 
        this.AcceptButton = this.bOK;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.bZrusit;
        this.ClientSize = new Size(345, 78);
        this.Controls.Add(this.vstupCislo);
        this.Controls.Add(this.pTlacitka);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup(1497202796);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringResources.Lookup(1497206667);
        this.pTlacitka.ResumeLayout(false);
        this.ResumeLayout(false);
    }
} 
