partial class StatusDialog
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
			this._pUkazatel = new System.Windows.Forms.Panel();
			this._dataMessageViewer = new StatusView();
			this._pTlacidla.SuspendLayout();
			this._pUkazatel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pTlacidla
			// 
			this._pTlacidla.BackColor = System.Drawing.Color.WhiteSmoke;
			this._pTlacidla.Controls.Add(this._pbStorno);
			this._pTlacidla.Controls.Add(this._pbOk);
			this._pTlacidla.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pTlacidla.Location = new System.Drawing.Point(0, 315);
			this._pTlacidla.Name = "_pTlacidla";
			this._pTlacidla.Size = new System.Drawing.Size(439, 43);
			this._pTlacidla.TabIndex = 5;
			// 
			// _pbStorno
			// 
			this._pbStorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._pbStorno.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._pbStorno.Location = new System.Drawing.Point(326, 3);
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
			this._pbOk.Location = new System.Drawing.Point(210, 3);
			this._pbOk.Name = "_pbOk";
			this._pbOk.Size = new System.Drawing.Size(110, 36);
			this._pbOk.TabIndex = 0;
			this._pbOk.Text = "Vyhľadať blok";
			this._pbOk.UseVisualStyleBackColor = true;
			this._pbOk.Click += new System.EventHandler(this._pbOk_Click);
			// 
			// _pUkazatel
			// 
			this._pUkazatel.Controls.Add(this._dataMessageViewer);
			this._pUkazatel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pUkazatel.Location = new System.Drawing.Point(0, 0);
			this._pUkazatel.Name = "_pUkazatel";
			this._pUkazatel.Size = new System.Drawing.Size(439, 315);
			this._pUkazatel.TabIndex = 6;
			// 
			// _dataMessageViewer
			// 
			this._dataMessageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._dataMessageViewer.Location = new System.Drawing.Point(0, 0);
			this._dataMessageViewer.Name = "_dataMessageViewer";
			this._dataMessageViewer.Size = new System.Drawing.Size(439, 315);
			this._dataMessageViewer.TabIndex = 1;
			this._dataMessageViewer.Init((BramelinDrvAPI.BramelinInfoStatus)null);
			// 
			// StatusDialog
			// 
			this.AcceptButton = this._pbOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._pbStorno;
			this.ClientSize = new System.Drawing.Size(439, 358);
			this.Controls.Add(this._pUkazatel);
			this.Controls.Add(this._pTlacidla);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetOdoslanieZabudnutehoDokladu2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vyhľadať blok pre odoslanie zabudnutého dokladu";
			this._pTlacidla.ResumeLayout(false);
			this._pUkazatel.ResumeLayout(false);
			this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel _pTlacidla;
    private System.Windows.Forms.Button _pbStorno;
    private System.Windows.Forms.Button _pbOk;
    private System.Windows.Forms.Panel _pUkazatel;
    private StatusView _dataMessageViewer;
}
