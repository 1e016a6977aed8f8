partial class EntryDialog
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
			this._pTlacidla = new System.Windows.Forms.Panel();
			this._pbStorno = new System.Windows.Forms.Button();
			this._pbOk = new System.Windows.Forms.Button();
			this._lBlock = new System.Windows.Forms.Label();
			this._lCode = new System.Windows.Forms.Label();
			this._tbCode = new System.Windows.Forms.TextBox();
			this._tbBlock = new System.Windows.Forms.TextBox();
			this._pTlacidla.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pTlacidla
			// 
			this._pTlacidla.BackColor = System.Drawing.Color.WhiteSmoke;
			this._pTlacidla.Controls.Add(this._pbStorno);
			this._pTlacidla.Controls.Add(this._pbOk);
			this._pTlacidla.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pTlacidla.Location = new System.Drawing.Point(0, 165);
			this._pTlacidla.Name = "_pTlacidla";
			this._pTlacidla.Size = new System.Drawing.Size(496, 43);
			this._pTlacidla.TabIndex = 4;
			// 
			// _pbStorno
			// 
			this._pbStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._pbStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._pbStorno.Location = new System.Drawing.Point(383, 3);
			this._pbStorno.Name = "_pbStorno";
			this._pbStorno.Size = new System.Drawing.Size(110, 36);
			this._pbStorno.TabIndex = 1;
			this._pbStorno.Text = "Zrušiť";
			this._pbStorno.UseVisualStyleBackColor = true;
			// 
			// _pbOk
			// 
			this._pbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._pbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._pbOk.Location = new System.Drawing.Point(267, 3);
			this._pbOk.Name = "_pbOk";
			this._pbOk.Size = new System.Drawing.Size(110, 36);
			this._pbOk.TabIndex = 0;
			this._pbOk.Text = "Vyhľadať";
			this._pbOk.UseVisualStyleBackColor = true;
			this._pbOk.Click += new System.EventHandler(this._pbOk_Click);
			// 
			// _lBlock
			// 
			this._lBlock.AutoSize = true;
			this._lBlock.Location = new System.Drawing.Point(8, 45);
			this._lBlock.Name = "_lBlock";
			this._lBlock.Size = new System.Drawing.Size(75, 13);
			this._lBlock.TabIndex = 2;
			this._lBlock.Text = "Blok:";
			// 
			// _lCode
			// 
			this._lCode.AutoSize = true;
			this._lCode.Location = new System.Drawing.Point(8, 17);
			this._lCode.Name = "_lCode";
			this._lCode.Size = new System.Drawing.Size(82, 13);
			this._lCode.TabIndex = 0;
			this._lCode.Text = "Kód:";
			//
			// _tbCode
			// 
			this._tbCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._tbCode.Location = new System.Drawing.Point(96, 42);
			this._tbCode.Multiline = true;
			this._tbCode.Name = "_tbCode";
			this._tbCode.Size = new System.Drawing.Size(397, 117);
			this._tbCode.TabIndex = 3;
			// 
			// _tbBlock
			// 
			this._tbBlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._tbBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this._tbBlock.Location = new System.Drawing.Point(96, 5);
			this._tbBlock.Name = "_tbBlock";
			this._tbBlock.Size = new System.Drawing.Size(70, 31);
			this._tbBlock.TabIndex = 1;
			this._tbBlock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// EntryDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._pbStorno;
			this.ClientSize = new System.Drawing.Size(496, 208);
			this.Controls.Add(this._lBlock);
			this.Controls.Add(this._lCode);
			this.Controls.Add(this._tbCode);
			this.Controls.Add(this._tbBlock);
			this.Controls.Add(this._pTlacidla);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetOdoslanieZabudnutehoDokladu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vyhľadať záznam";
			this._pTlacidla.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Panel _pTlacidla;
    private System.Windows.Forms.Button _pbStorno;
    private System.Windows.Forms.Button _pbOk;
    private System.Windows.Forms.Label _lBlock;
    private System.Windows.Forms.Label _lCode;
    private System.Windows.Forms.TextBox _tbCode;
    private System.Windows.Forms.TextBox _tbBlock;
}
