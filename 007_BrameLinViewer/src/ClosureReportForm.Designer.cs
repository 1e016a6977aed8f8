using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed partial class ClosureReportForm : Form
{
    private IContainer components;
    private Label paymentLabel5;
    private Label paymentLabel1;
    private Label paymentLabel2;
    private Label paymentLabel3;
    private Label paymentLabel4;
    private Label totalSumLabel;
    private Label totalSeparatorLabel;
    private Label operationLabel;
    private Label totalCountLabel;
    private Label sumLabel5;
    private Label sumLabel4;
    private Label sumLabel3;
    private Label sumLabel2;
    private Label sumLabel1;
    private Label separatorLabel5;
    private Label separatorLabel4;
    private Label separatorLabel3;
    private Label separatorLabel2;
    private Label separatorLabel1;
    private Label countLabel1;
    private Label countLabel3;
    private Label countLabel4;
    private Label countLabel5;
    private Label countLabel2;
    private GroupBox paymentsGroupBox;

    private ClosureReportForm(DefiniciaPlatidla[] definitions)
    {
        InitializeComponent();

        this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), delegate (System.IO.Stream stream)
        {
            return new System.Drawing.Icon(stream);
        });

        if (definitions == null) {
            definitions = new DefiniciaPlatidla[] {
                new DefiniciaPlatidla(1),
                new DefiniciaPlatidla(2),
                new DefiniciaPlatidla(3),
                new DefiniciaPlatidla(4),
                new DefiniciaPlatidla(5)
            };
        }

        this.paymentLabel1.Text = definitions[0].Nazov;
        this.paymentLabel2.Text = definitions[1].Nazov;
        this.paymentLabel3.Text = definitions[2].Nazov;
        this.paymentLabel4.Text = definitions[3].Nazov;
        this.paymentLabel5.Text = definitions[4].Nazov;
    }

    public ClosureReportForm(ReportOperation operation, DennaUzavierka closure, bool fiscal, DefiniciaPlatidla[] definitions)
        : this(definitions)
    {
        this.Text = this.GetOperationName(operation) + " - " + this.GetFiscalName(fiscal) + " účtenky";
        switch (operation)
        {
            case ReportOperation.CashReceipt:
                
                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.PokladnicnyDoklad : closure.PocetNeprihlasene.PokladnicnyDoklad,
                    fiscal ? closure.SumaPrihlasene.PokladnicnyDoklad : closure.SumaNeprihlasene.PokladnicnyDoklad,
                    fiscal ? closure.PocetPrihlasene.PlatidlaPokladnicnyDoklad : closure.PocetNeprihlasene.PlatidlaPokladnicnyDoklad,
                    fiscal ? closure.SumaPrihlasene.PlatidlaPokladnicnyDoklad : closure.SumaNeprihlasene.PlatidlaPokladnicnyDoklad);
                return;

            case ReportOperation.Deposit:

                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Vklad : closure.PocetNeprihlasene.Vklad,
                    fiscal ? closure.SumaPrihlasene.Vklad : closure.SumaNeprihlasene.Vklad,
                    fiscal ? closure.PocetPrihlasene.PlatidlaVklad : closure.PocetNeprihlasene.PlatidlaVklad,
                    fiscal ? closure.SumaPrihlasene.PlatidlaVklad : closure.SumaNeprihlasene.PlatidlaVklad);
                return;

            case ReportOperation.Correction:

                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Oprava : closure.PocetNeprihlasene.Oprava,
                    fiscal ? closure.SumaPrihlasene.Oprava : closure.SumaNeprihlasene.Oprava,
                    fiscal ? closure.PocetPrihlasene.PlatidlaOprava : closure.PocetNeprihlasene.PlatidlaOprava,
                    fiscal ? closure.SumaPrihlasene.PlatidlaOprava : closure.SumaNeprihlasene.PlatidlaOprava);
                return;

            case ReportOperation.InvoicePayment:

                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.UhradaFaktury : closure.PocetNeprihlasene.UhradaFaktury,
                    fiscal ? closure.SumaPrihlasene.UhradaFaktury : closure.SumaNeprihlasene.UhradaFaktury,
                    fiscal ? closure.PocetPrihlasene.PlatidlaUhradaFaktury : closure.PocetNeprihlasene.PlatidlaUhradaFaktury,
                    fiscal ? closure.SumaPrihlasene.PlatidlaUhradaFaktury : closure.SumaNeprihlasene.PlatidlaUhradaFaktury);
                return;

            case ReportOperation.Withdrawal:

                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Vyber : closure.PocetNeprihlasene.Vyber,
                    fiscal ? closure.SumaPrihlasene.Vyber : closure.SumaNeprihlasene.Vyber,
                    fiscal ? closure.PocetPrihlasene.PlatidlaVyber : closure.PocetNeprihlasene.PlatidlaVyber,
                    fiscal ? closure.SumaPrihlasene.PlatidlaVyber : closure.SumaNeprihlasene.PlatidlaVyber);
                return;

            case ReportOperation.Exchange:

                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Zamena : closure.PocetNeprihlasene.Zamena,
                    int.MinValue,
                    fiscal ? closure.PocetPrihlasene.PlatidlaZamena : closure.PocetNeprihlasene.PlatidlaZamena,
                    fiscal ? closure.SumaPrihlasene.PlatidlaZamena : closure.SumaNeprihlasene.PlatidlaZamena);
                return;

            default:
                return;
        }
    }

    public ClosureReportForm(ReportOperation operation, IntervalovaUzavierka closure, bool fiscal, DefiniciaPlatidla[] definitions)
        : this(definitions)
    {
        this.Text = this.GetOperationName(operation) + " - " + this.GetFiscalName(fiscal) + " účtenky";
        switch (operation)
        {
            case ReportOperation.CashReceipt:

                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.PokladnicnyDoklad : closure.PocetNeprihlasene.PokladnicnyDoklad,
                    fiscal ? closure.SumaPrihlasene.PokladnicnyDoklad : closure.SumaNeprihlasene.PokladnicnyDoklad,
                    fiscal ? closure.PocetPrihlasene.PlatidlaPokladnicnyDoklad : closure.PocetNeprihlasene.PlatidlaPokladnicnyDoklad,
                    fiscal ? closure.SumaPrihlasene.PlatidlaPokladnicnyDoklad : closure.SumaNeprihlasene.PlatidlaPokladnicnyDoklad);
                return;

            case ReportOperation.Deposit:
                
                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Vklad : closure.PocetNeprihlasene.Vklad,
                    fiscal ? closure.SumaPrihlasene.Vklad : closure.SumaNeprihlasene.Vklad,
                    fiscal ? closure.PocetPrihlasene.PlatidlaVklad : closure.PocetNeprihlasene.PlatidlaVklad,
                    fiscal ? closure.SumaPrihlasene.PlatidlaVklad : closure.SumaNeprihlasene.PlatidlaVklad);
                return;

            case ReportOperation.Correction:
                
                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Oprava : closure.PocetNeprihlasene.Oprava,
                    fiscal ? closure.SumaPrihlasene.Oprava : closure.SumaNeprihlasene.Oprava,
                    fiscal ? closure.PocetPrihlasene.PlatidlaOprava : closure.PocetNeprihlasene.PlatidlaOprava,
                    fiscal ? closure.SumaPrihlasene.PlatidlaOprava : closure.SumaNeprihlasene.PlatidlaOprava);
                return;

            case ReportOperation.InvoicePayment:
                
                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.UhradaFaktury : closure.PocetNeprihlasene.UhradaFaktury,
                    fiscal ? closure.SumaPrihlasene.UhradaFaktury : closure.SumaNeprihlasene.UhradaFaktury,
                    fiscal ? closure.PocetPrihlasene.PlatidlaUhradaFaktury : closure.PocetNeprihlasene.PlatidlaUhradaFaktury,
                    fiscal ? closure.SumaPrihlasene.PlatidlaUhradaFaktury : closure.SumaNeprihlasene.PlatidlaUhradaFaktury);
                return;

            case ReportOperation.Withdrawal:
               
                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Vyber : closure.PocetNeprihlasene.Vyber,
                    fiscal ? closure.SumaPrihlasene.Vyber : closure.SumaNeprihlasene.Vyber,
                    fiscal ? closure.PocetPrihlasene.PlatidlaVyber : closure.PocetNeprihlasene.PlatidlaVyber,
                    fiscal ? closure.SumaPrihlasene.PlatidlaVyber : closure.SumaNeprihlasene.PlatidlaVyber);
                return;

            case ReportOperation.Exchange:
               
                this.ShowValues(operation,
                    fiscal ? closure.PocetPrihlasene.Zamena : closure.PocetNeprihlasene.Zamena,
                    int.MinValue,
                    fiscal ? closure.PocetPrihlasene.PlatidlaZamena : closure.PocetNeprihlasene.PlatidlaZamena,
                    fiscal ? closure.SumaPrihlasene.PlatidlaZamena : closure.SumaNeprihlasene.PlatidlaZamena);
                return;
        }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape)
        {
            Close();
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void ShowValues(ReportOperation operation, int count, decimal sum, DennaUzavierkaPocetPlatidiel paymentCounts, DennaUzavierkaSumaPlatidiel paymentSums)
    {
        this.operationLabel.Text = this.GetOperationName(operation) + ":";
        this.totalCountLabel.Text = string.Format("{0:n0}",count);
        if (operation == ReportOperation.Exchange)
        {
            this.totalSeparatorLabel.Visible = false;
            this.totalSumLabel.Visible = false;
        }
        else
        {
            this.totalSumLabel.Text = string.Format("{0:n0}", (decimal)sum);
        }
        this.countLabel1.Text = string.Format("{0:n0}", paymentCounts.Pocet_P1);
        this.countLabel2.Text = string.Format("{0:n0}", paymentCounts.Pocet_P2);
        this.countLabel3.Text = string.Format("{0:n0}", paymentCounts.Pocet_P3);
        this.countLabel4.Text = string.Format("{0:n0}", paymentCounts.Pocet_P4);
        this.countLabel5.Text = string.Format("{0:n0}", paymentCounts.Pocet_P5);
        this.sumLabel1.Text = string.Format("{0:n0}", paymentSums.Celkom_P1);
        this.sumLabel2.Text = string.Format("{0:n0}", paymentSums.Celkom_P2);
        this.sumLabel3.Text = string.Format("{0:n0}", paymentSums.Celkom_P3);
        this.sumLabel4.Text = string.Format("{0:n0}", paymentSums.Celkom_P4);
        this.sumLabel5.Text = string.Format("{0:n0}", paymentSums.Celkom_P5);
    }
    
    private string GetClosureTypeName(object closure)
    {
        string name = string.Empty;
        if (closure is DennaUzavierka)
        {
            name = "denná";
        }
        else if (closure is IntervalovaUzavierka)
        {
            name = "intervalová";
        }
        return name;
    }

    private string GetFiscalName(bool fiscal)
    {
        string name = string.Empty;
        if (fiscal)
        {
            name = "Fiškálne";
        }
        else
        {
            name = "Nefiškálne";
        }
        return name;
    }

    private string GetOperationName(ReportOperation operation)
    {
        string name = string.Empty;
        switch (operation)
        {
            case ReportOperation.CashReceipt:
                name = "Pokladničné doklady";
                break;
            case ReportOperation.Deposit:
                name = "Vklady do pokladnice";
                break;
            case ReportOperation.Correction:
                name = "Opravy";
                break;
            case ReportOperation.InvoicePayment:
                name = "Úhrady faktúr";
                break;
            case ReportOperation.Withdrawal:
                name = "Výbery z pokladnice";
                break;
            case ReportOperation.AllDocuments:
                name = "Všetky doklady";
                break;
            case ReportOperation.Exchange:
                name = "Zámeny";
                break;
            default:
                break;
        }
        return name;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        paymentLabel5 = new Label();
        paymentLabel1 = new Label();
        paymentLabel2 = new Label();
        paymentLabel3 = new Label();
        paymentLabel4 = new Label();
        totalSumLabel = new Label();
        totalSeparatorLabel = new Label();
        operationLabel = new Label();
        totalCountLabel = new Label();
        sumLabel5 = new Label();
        sumLabel4 = new Label();
        sumLabel3 = new Label();
        sumLabel2 = new Label();
        sumLabel1 = new Label();
        separatorLabel5 = new Label();
        separatorLabel4 = new Label();
        separatorLabel3 = new Label();
        separatorLabel2 = new Label();
        separatorLabel1 = new Label();
        countLabel1 = new Label();
        countLabel3 = new Label();
        countLabel4 = new Label();
        countLabel5 = new Label();
        countLabel2 = new Label();
        paymentsGroupBox = new GroupBox();
        paymentsGroupBox.SuspendLayout();
        this.SuspendLayout();

        
        // 
        // label5
        // 
        
        this.paymentLabel5.AutoSize = true;
        this.paymentLabel5.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.paymentLabel5.Location = new Point(8, 133);
        this.paymentLabel5.Name = "label5";
        this.paymentLabel5.Size = new Size(20, 13);
        this.paymentLabel5.TabIndex = 85;
        this.paymentLabel5.Text = "P5:";
        this.paymentLabel5.TextAlign = ContentAlignment.MiddleCenter;
        
        // 
        // label1
        // 
        
        this.paymentLabel1.AutoSize = true;
        this.paymentLabel1.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.paymentLabel1.Location = new Point(8, 21);
        this.paymentLabel1.Name = "label1";
        this.paymentLabel1.Size = new Size(20, 13);
        this.paymentLabel1.TabIndex = 81;
        this.paymentLabel1.Text = "P1:";
        this.paymentLabel1.TextAlign = ContentAlignment.MiddleCenter;
        
        // 
        // label2
        // 
        
        this.paymentLabel2.AutoSize = true;
        this.paymentLabel2.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.paymentLabel2.Location = new Point(8, 49);
        this.paymentLabel2.Name = "label2";
        this.paymentLabel2.Size = new Size(20, 13);
        this.paymentLabel2.TabIndex = 82;
        this.paymentLabel2.Text = "P2:";
        this.paymentLabel2.TextAlign = ContentAlignment.MiddleCenter;
        
        // 
        // label3
        // 
        
        this.paymentLabel3.AutoSize = true;
        this.paymentLabel3.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.paymentLabel3.Location = new Point(8, 77);
        this.paymentLabel3.Name = "label3";
        this.paymentLabel3.Size = new Size(20, 13);
        this.paymentLabel3.TabIndex = 83;
        this.paymentLabel3.Text = "P3:";
        this.paymentLabel3.TextAlign = ContentAlignment.MiddleCenter;
        
        // 
        // label4
        // 
        
        this.paymentLabel4.AutoSize = true;
        this.paymentLabel4.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
        this.paymentLabel4.Location = new Point(8, 105);
        this.paymentLabel4.Name = "label4";
        this.paymentLabel4.Size = new Size(20, 13);
        this.paymentLabel4.TabIndex = 84;
        this.paymentLabel4.Text = "P4:";
        this.paymentLabel4.TextAlign = ContentAlignment.MiddleCenter;
        
        // 
        // label31
        // 
        
        this.totalSumLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.totalSumLabel.Location = new Point(202, 9);
        this.totalSumLabel.Margin = new Padding(0);
        this.totalSumLabel.Name = "label31";
        this.totalSumLabel.Size = new Size(74, 13);
        this.totalSumLabel.TabIndex = 89;
        this.totalSumLabel.Text = "0";
        this.totalSumLabel.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label32
        // 
        
        this.totalSeparatorLabel.AutoSize = true;
        this.totalSeparatorLabel.Location = new Point(190, 9);
        this.totalSeparatorLabel.Margin = new Padding(0);
        this.totalSeparatorLabel.Name = "label32";
        this.totalSeparatorLabel.Size = new Size(12, 13);
        this.totalSeparatorLabel.TabIndex = 88;
        this.totalSeparatorLabel.Text = "/";
        
        // 
        // label3x
        // 
        
        this.operationLabel.AutoSize = true;
        this.operationLabel.Location = new Point(12, 9);
        this.operationLabel.Name = "label3x";
        this.operationLabel.Size = new Size(103, 13);
        this.operationLabel.TabIndex = 86;
        this.operationLabel.TabStop = true;
        this.operationLabel.Text = "Pokladničné doklady:";
        
        // 
        // label30
        // 
        
        this.totalCountLabel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.totalCountLabel.Location = new Point(157, 9);
        this.totalCountLabel.Name = "label30";
        this.totalCountLabel.Size = new Size(36, 13);
        this.totalCountLabel.TabIndex = 87;
        this.totalCountLabel.Text = "0";
        this.totalCountLabel.TextAlign = ContentAlignment.TopRight;
        // 
        // label40
        // 
        
        this.sumLabel5.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.sumLabel5.Location = new Point(198, 136);
        this.sumLabel5.Margin = new Padding(0);
        this.sumLabel5.Name = "label40";
        this.sumLabel5.Size = new Size(74, 13);
        this.sumLabel5.TabIndex = 105;
        this.sumLabel5.Text = "0";
        this.sumLabel5.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label39
        // 
        
        this.sumLabel4.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.sumLabel4.Location = new Point(198, 107);
        this.sumLabel4.Margin = new Padding(0);
        this.sumLabel4.Name = "label39";
        this.sumLabel4.Size = new Size(74, 13);
        this.sumLabel4.TabIndex = 104;
        this.sumLabel4.Text = "0";
        this.sumLabel4.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label38
        // 
        
        this.sumLabel3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.sumLabel3.Location = new Point(198, 78);
        this.sumLabel3.Margin = new Padding(0);
        this.sumLabel3.Name = "label38";
        this.sumLabel3.Size = new Size(74, 13);
        this.sumLabel3.TabIndex = 103;
        this.sumLabel3.Text = "0";
        this.sumLabel3.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label37
        // 
        
        this.sumLabel2.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.sumLabel2.Location = new Point(198, 50);
        this.sumLabel2.Margin = new Padding(0);
        this.sumLabel2.Name = "label37";
        this.sumLabel2.Size = new Size(74, 13);
        this.sumLabel2.TabIndex = 102;
        this.sumLabel2.Text = "0";
        this.sumLabel2.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label36
        // 
        
        this.sumLabel1.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.sumLabel1.Location = new Point(198, 21);
        this.sumLabel1.Margin = new Padding(0);
        this.sumLabel1.Name = "label36";
        this.sumLabel1.Size = new Size(74, 13);
        this.sumLabel1.TabIndex = 101;
        this.sumLabel1.Text = "0";
        this.sumLabel1.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label35
        // 
        
        this.separatorLabel5.AutoSize = true;
        this.separatorLabel5.Location = new Point(186, 136);
        this.separatorLabel5.Margin = new Padding(0);
        this.separatorLabel5.Name = "label35";
        this.separatorLabel5.Size = new Size(12, 13);
        this.separatorLabel5.TabIndex = 100;
        this.separatorLabel5.Text = "/";
        
        // 
        // label34
        // 
        
        this.separatorLabel4.AutoSize = true;
        this.separatorLabel4.Location = new Point(186, 107);
        this.separatorLabel4.Margin = new Padding(0);
        this.separatorLabel4.Name = "label34";
        this.separatorLabel4.Size = new Size(12, 13);
        this.separatorLabel4.TabIndex = 99;
        this.separatorLabel4.Text = "/";
        
        // 
        // label33
        // 
        
        this.separatorLabel3.AutoSize = true;
        this.separatorLabel3.Location = new Point(186, 78);
        this.separatorLabel3.Margin = new Padding(0);
        this.separatorLabel3.Name = "label33";
        this.separatorLabel3.Size = new Size(12, 13);
        this.separatorLabel3.TabIndex = 98;
        this.separatorLabel3.Text = "/";
        
        // 
        // label29
        // 
        
        this.separatorLabel2.AutoSize = true;
        this.separatorLabel2.Location = new Point(186, 50);
        this.separatorLabel2.Margin = new Padding(0);
        this.separatorLabel2.Name = "label29";
        this.separatorLabel2.Size = new Size(12, 13);
        this.separatorLabel2.TabIndex = 97;
        this.separatorLabel2.Text = "/";
        
        // 
        // label28
        // 
        
        this.separatorLabel1.AutoSize = true;
        this.separatorLabel1.Location = new Point(186, 21);
        this.separatorLabel1.Margin = new Padding(0);
        this.separatorLabel1.Name = "label28";
        this.separatorLabel1.Size = new Size(12, 13);
        this.separatorLabel1.TabIndex = 96;
        this.separatorLabel1.Text = "/";
        
        // 
        // label26
        // 
        
        this.countLabel1.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.countLabel1.Location = new Point(153, 21);
        this.countLabel1.Name = "label26";
        this.countLabel1.Size = new Size(36, 13);
        this.countLabel1.TabIndex = 90;
        this.countLabel1.Text = "0";
        this.countLabel1.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label24
        // 
        
        this.countLabel3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.countLabel3.Location = new Point(153, 78);
        this.countLabel3.Name = "label24";
        this.countLabel3.Size = new Size(36, 13);
        this.countLabel3.TabIndex = 94;
        this.countLabel3.Text = "0";
        this.countLabel3.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label25
        // 
        
        this.countLabel4.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.countLabel4.Location = new Point(149, 107);
        this.countLabel4.Name = "label25";
        this.countLabel4.Size = new Size(40, 13);
        this.countLabel4.TabIndex = 91;
        this.countLabel4.Text = "0";
        this.countLabel4.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label23
        // 
        
        this.countLabel5.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.countLabel5.Location = new Point(149, 136);
        this.countLabel5.Name = "label23";
        this.countLabel5.Size = new Size(40, 13);
        this.countLabel5.TabIndex = 93;
        this.countLabel5.Text = "0";
        this.countLabel5.TextAlign = ContentAlignment.TopRight;
        
        // 
        // label27
        // 
        
        this.countLabel2.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.countLabel2.Location = new Point(153, 50);
        this.countLabel2.Name = "label27";
        this.countLabel2.Size = new Size(36, 13);
        this.countLabel2.TabIndex = 92;
        this.countLabel2.Text = "0";
        this.countLabel2.TextAlign = ContentAlignment.TopRight;
        
        // 
        // groupBox1
        // 
        
        this.paymentsGroupBox.Controls.Add(this.paymentLabel1);
        this.paymentsGroupBox.Controls.Add(this.sumLabel5);
        this.paymentsGroupBox.Controls.Add(this.paymentLabel4);
        this.paymentsGroupBox.Controls.Add(this.sumLabel4);
        this.paymentsGroupBox.Controls.Add(this.paymentLabel2);
        this.paymentsGroupBox.Controls.Add(this.sumLabel3);
        this.paymentsGroupBox.Controls.Add(this.paymentLabel3);
        this.paymentsGroupBox.Controls.Add(this.sumLabel2);
        this.paymentsGroupBox.Controls.Add(this.paymentLabel5);
        this.paymentsGroupBox.Controls.Add(this.sumLabel1);
        this.paymentsGroupBox.Controls.Add(this.countLabel2);
        this.paymentsGroupBox.Controls.Add(this.separatorLabel5);
        this.paymentsGroupBox.Controls.Add(this.countLabel5);
        this.paymentsGroupBox.Controls.Add(this.separatorLabel4);
        this.paymentsGroupBox.Controls.Add(this.countLabel4);
        this.paymentsGroupBox.Controls.Add(this.separatorLabel3);
        this.paymentsGroupBox.Controls.Add(this.countLabel3);
        this.paymentsGroupBox.Controls.Add(this.separatorLabel2);
        this.paymentsGroupBox.Controls.Add(this.countLabel1);
        this.paymentsGroupBox.Controls.Add(this.separatorLabel1);
        this.paymentsGroupBox.Location = new Point(4, 34);
        this.paymentsGroupBox.Name = "groupBox1";
        this.paymentsGroupBox.Size = new Size(289, 156);
        this.paymentsGroupBox.TabIndex = 106;
        this.paymentsGroupBox.TabStop = false;
        this.paymentsGroupBox.Text = "Číslovanie účteniek";
        
        // 
        // Účtenky
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.White;
        this.ClientSize = new Size(296, 194);
        this.Controls.Add(this.paymentsGroupBox);
        this.Controls.Add(this.totalSumLabel);
        this.Controls.Add(this.totalSeparatorLabel);
        this.Controls.Add(this.operationLabel);
        this.Controls.Add(this.totalCountLabel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Účtenky";
        this.StartPosition = FormStartPosition.CenterParent;
        paymentsGroupBox.ResumeLayout(false);
        paymentsGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
