partial class ReceiptQueueDialog
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this._lForRecord = new System.Windows.Forms.Label();
			this._lAlreadyExported = new System.Windows.Forms.Label();
			this._tlInForReading = new System.Windows.Forms.Label();
			this._tlCount = new System.Windows.Forms.Label();
			this._pUkazatel = new System.Windows.Forms.GroupBox();
			this._tlAmount = new System.Windows.Forms.Label();
			this._label9 = new System.Windows.Forms.Label();
			this._tlHeaderCond = new System.Windows.Forms.Label();
			this._label7 = new System.Windows.Forms.Label();
			this._tlEvent = new System.Windows.Forms.Label();
			this._label5 = new System.Windows.Forms.Label();
			this._tlCond = new System.Windows.Forms.Label();
			this._label3 = new System.Windows.Forms.Label();
			this._pUkazatel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lForRecord
			// 
			this._lForRecord.AutoSize = true;
			this._lForRecord.Location = new System.Drawing.Point(12, 29);
			this._lForRecord.Name = "_lForRecord";
			this._lForRecord.Size = new System.Drawing.Size(159, 13);
			this._lForRecord.TabIndex = 3;
			this._lForRecord.Text = "Počet záznamov na odoslanie:";
			// 
			// _lAlreadyExported
			// 
			this._lAlreadyExported.AutoSize = true;
			this._lAlreadyExported.Location = new System.Drawing.Point(12, 60);
			this._lAlreadyExported.Name = "_lAlreadyExported";
			this._lAlreadyExported.Size = new System.Drawing.Size(147, 13);
			this._lAlreadyExported.TabIndex = 4;
			this._lAlreadyExported.Text = "Počet odoslaných záznamov:";
			// 
			// _tlInForReading
			// 
			this._tlInForReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tlInForReading.Location = new System.Drawing.Point(177, 25);
			this._tlInForReading.Name = "_tlInForReading";
			this._tlInForReading.Size = new System.Drawing.Size(52, 20);
			this._tlInForReading.TabIndex = 6;
			this._tlInForReading.Text = "0";
			this._tlInForReading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _tlCount
			// 
			this._tlCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tlCount.Location = new System.Drawing.Point(177, 54);
			this._tlCount.Name = "_tlCount";
			this._tlCount.Size = new System.Drawing.Size(52, 23);
			this._tlCount.TabIndex = 5;
			this._tlCount.Text = "0";
			this._tlCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _pUkazatel
			// 
			this._pUkazatel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._pUkazatel.Controls.Add(this._tlHeaderCond);
			this._pUkazatel.Controls.Add(this._label7);
			this._pUkazatel.Controls.Add(this._tlAmount);
			this._pUkazatel.Controls.Add(this._label9);
			this._pUkazatel.Controls.Add(this._tlEvent);
			this._pUkazatel.Controls.Add(this._label5);
			this._pUkazatel.Controls.Add(this._tlCond);
			this._pUkazatel.Controls.Add(this._label3);
			this._pUkazatel.Location = new System.Drawing.Point(12, 101);
			this._pUkazatel.Name = "_pUkazatel";
			this._pUkazatel.Size = new System.Drawing.Size(481, 148);
			this._pUkazatel.TabIndex = 7;
			this._pUkazatel.TabStop = false;
			this._pUkazatel.Text = "Načítanie";
			// 
			// _tlAmount
			// 
			this._tlAmount.AutoSize = true;
			this._tlAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tlAmount.Location = new System.Drawing.Point(113, 92);
			this._tlAmount.Name = "_tlAmount";
			this._tlAmount.Size = new System.Drawing.Size(144, 16);
			this._tlAmount.TabIndex = 12;
			this._tlAmount.Text = "Odoslať na Finančnú správu";
			this._tlAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _label9
			// 
			this._label9.AutoSize = true;
			this._label9.Location = new System.Drawing.Point(6, 96);
			this._label9.Name = "_label9";
			this._label9.Size = new System.Drawing.Size(69, 13);
			this._label9.TabIndex = 11;
			this._label9.Text = "Informácia o dokup:";
			//
			// _tlHeaderCond
			// 
			this._tlHeaderCond.AutoSize = true;
			this._tlHeaderCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tlHeaderCond.Location = new System.Drawing.Point(113, 119);
			this._tlHeaderCond.Name = "_tlHeaderCond";
			this._tlHeaderCond.Size = new System.Drawing.Size(16, 16);
			this._tlHeaderCond.TabIndex = 14;
			this._tlHeaderCond.Text = "0";
			this._tlHeaderCond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _label7
			// 
			this._label7.AutoSize = true;
			this._label7.Location = new System.Drawing.Point(6, 123);
			this._label7.Name = "_label7";
			this._label7.Size = new System.Drawing.Size(92, 13);
			this._label7.TabIndex = 13;
			this._label7.Text = "Začiatok bl.:";
			// 
			// _tlEvent
			// 
			this._tlEvent.AutoSize = true;
			this._tlEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tlEvent.Location = new System.Drawing.Point(113, 63);
			this._tlEvent.Name = "_tlEvent";
			this._tlEvent.Size = new System.Drawing.Size(80, 16);
			this._tlEvent.TabIndex = 10;
			this._tlEvent.Text = "11.11.2013 10:10";
			this._tlEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _label5
			// 
			this._label5.AutoSize = true;
			this._label5.Location = new System.Drawing.Point(6, 67);
			this._label5.Name = "_label5";
			this._label5.Size = new System.Drawing.Size(82, 13);
			this._label5.TabIndex = 9;
			this._label5.Text = "Dátum:";
			// 
			// _tlCond
			// 
			this._tlCond.AutoSize = true;
			this._tlCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tlCond.Location = new System.Drawing.Point(113, 34);
			this._tlCond.Name = "_tlCond";
			this._tlCond.Size = new System.Drawing.Size(16, 16);
			this._tlCond.TabIndex = 8;
			this._tlCond.Text = "0";
			this._tlCond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _label3
			// 
			this._label3.AutoSize = true;
			this._label3.Location = new System.Drawing.Point(6, 38);
			this._label3.Name = "_label3";
			this._label3.Size = new System.Drawing.Size(70, 13);
			this._label3.TabIndex = 7;
			this._label3.Text = "Poznámka ID:";
			// 
			// ReceiptQueueDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(496, 261);
			this.Controls.Add(this._pUkazatel);
			this.Controls.Add(this._tlInForReading);
			this.Controls.Add(this._tlCount);
			this.Controls.Add(this._lAlreadyExported);
			this.Controls.Add(this._lForRecord);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OdoslanieZabudnutehoDokladu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Odoslanie zabudnutého dokladu na Finančnú správu";
			this._pUkazatel.ResumeLayout(false);
			this._pUkazatel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label _lForRecord;
    private System.Windows.Forms.Label _lAlreadyExported;
    private System.Windows.Forms.Label _tlInForReading;
    private System.Windows.Forms.Label _tlCount;
    private System.Windows.Forms.GroupBox _pUkazatel;
    private System.Windows.Forms.Label _tlAmount;
    private System.Windows.Forms.Label _label9;
    private System.Windows.Forms.Label _tlHeaderCond;
    private System.Windows.Forms.Label _label7;
    private System.Windows.Forms.Label _tlEvent;
    private System.Windows.Forms.Label _label5;
    private System.Windows.Forms.Label _tlCond;
    private System.Windows.Forms.Label _label3;
}
