public sealed partial class ConnectionTestForm
{
    //Form overrides dispose to clean up the component list.
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;
    
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.lbUPVS = new System.Windows.Forms.Label();
        this.Label2 = new System.Windows.Forms.Label();
        this.Label3 = new System.Windows.Forms.Label();
        this.Panel1 = new System.Windows.Forms.Panel();
        this.okButton = new System.Windows.Forms.Button();
        this.Label4 = new System.Windows.Forms.Label();
        this.lbIS = new System.Windows.Forms.Label();
        this.lbCHDU = new System.Windows.Forms.Label();
        this.Panel1.SuspendLayout();
        this.SuspendLayout();
        //
        //lbUPVS
        //
        this.lbUPVS.AutoSize = true;
        this.lbUPVS.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.lbUPVS.Location = new System.Drawing.Point(21, 27);
        this.lbUPVS.Name = "lbUPVS";
        this.lbUPVS.Size = new System.Drawing.Size(264, 24);
        this.lbUPVS.TabIndex = 0;
        this.lbUPVS.Text = "Ústredný portál verejnej správy:";
        //
        //Label2
        //
        this.Label2.AutoSize = true;
        this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.Label2.Location = new System.Drawing.Point(21, 73);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size(222, 24);
        this.Label2.TabIndex = 1;
        this.Label2.Text = "Informačného systému EKASA:";
        //
        //Label3
        //
        this.Label3.AutoSize = true;
        this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.Label3.Location = new System.Drawing.Point(21, 116);
        this.Label3.Name = "Label3";
        this.Label3.Size = new System.Drawing.Size(246, 24);
        this.Label3.TabIndex = 2;
        this.Label3.Text = "Komunikačného modulu EKASA:";
        //
        //Panel1
        //
        this.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Panel1.Controls.Add(this.okButton);
        this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.Panel1.Location = new System.Drawing.Point(0, 153);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(676, 43);
        this.Panel1.TabIndex = 4;
        //
        //okButton
        //
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.okButton.Location = new System.Drawing.Point(563, 3);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(110, 36);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "Zavrieť";
        this.okButton.UseVisualStyleBackColor = true;
        //
        //Label4
        //
        this.Label4.AutoSize = true;
        this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.Label4.Location = new System.Drawing.Point(306, 116);
        this.Label4.Name = "Label4";
        this.Label4.Size = new System.Drawing.Size(90, 24);
        this.Label4.TabIndex = 7;
        this.Label4.Text = "Neznámy";
        //
        //lbIS
        //
        this.lbIS.AutoSize = true;
        this.lbIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.lbIS.Location = new System.Drawing.Point(306, 73);
        this.lbIS.Name = "lbIS";
        this.lbIS.Size = new System.Drawing.Size(90, 24);
        this.lbIS.TabIndex = 8;
        this.lbIS.Text = "Neznámy";
        //
        //lbCHDU
        //
        this.lbCHDU.AutoSize = true;
        this.lbCHDU.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)238);
        this.lbCHDU.Location = new System.Drawing.Point(306, 27);
        this.lbCHDU.Name = "lbCHDU";
        this.lbCHDU.Size = new System.Drawing.Size(90, 24);
        this.lbCHDU.TabIndex = 9;
        this.lbCHDU.Text = "Neznámy";
        //
        //ConnectionTestForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.okButton;
        this.ClientSize = new System.Drawing.Size(676, 196);
        this.Controls.Add(this.lbCHDU);
        this.Controls.Add(this.lbIS);
        this.Controls.Add(this.Label4);
        this.Controls.Add(this.Panel1);
        this.Controls.Add(this.Label3);
        this.Controls.Add(this.Label2);
        this.Controls.Add(this.lbUPVS);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DradenoPripojenie";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Stav pripojenia k systému EKASA";
        this.Panel1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Label lbUPVS;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.Label Label3;
    private System.Windows.Forms.Panel Panel1;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Label Label4;
    private System.Windows.Forms.Label lbIS;
    private System.Windows.Forms.Label lbCHDU;
}
