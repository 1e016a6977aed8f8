namespace BrameLinViewer.Controls
{
    partial class RequestControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCorrectReceiptId = new BrameLinViewer.Controls.UCCorrectReceiptId();
            this.ucCorectTotal = new BrameLinViewer.Controls.UCCorectTotal();
            this.ucLocation = new BrameLinViewer.Controls.UCLocation();
            this.ucDocument = new BrameLinViewer.Controls.UCDocument();
            this.ucAuthentifyData = new BrameLinViewer.Controls.UCAuthentifyData();
            this.ucIdentityData = new BrameLinViewer.Controls.UCIdentityData();
            this.ucServiceMessage = new BrameLinViewer.Controls.UCServiceMessage();
            this.ucUzavierka = new BrameLinViewer.Controls.UCUzavierka();
            this.ucStartBlock = new BrameLinViewer.Controls.UCStartBlock();
            this.ucVynimka48 = new BrameLinViewer.Controls.UCVynimka48();
            this.SuspendLayout();

            this.ucCorrectReceiptId.BackColor = System.Drawing.Color.White;
            this.ucCorrectReceiptId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCorrectReceiptId.Location = new System.Drawing.Point( 0, 0 );
            this.ucCorrectReceiptId.Name = "ucCorrectReceiptId";
            this.ucCorrectReceiptId.Size = new System.Drawing.Size( 724, 345 );
            this.ucCorrectReceiptId.TabIndex = 8;

            this.ucCorectTotal.BackColor = System.Drawing.Color.White;
            this.ucCorectTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucCorectTotal.Location = new System.Drawing.Point( 0, 0 );
            this.ucCorectTotal.Name = "ucCorectTotal";
            this.ucCorectTotal.Size = new System.Drawing.Size( 724, 345 );
            this.ucCorectTotal.TabIndex = 7;

            this.ucLocation.BackColor = System.Drawing.Color.White;
            this.ucLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLocation.Location = new System.Drawing.Point( 0, 0 );
            this.ucLocation.Name = "ucLocation";
            this.ucLocation.Size = new System.Drawing.Size( 724, 345 );
            this.ucLocation.TabIndex = 6;

            this.ucDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDocument.Location = new System.Drawing.Point( 0, 0 );
            this.ucDocument.Name = "ucDocument";
            this.ucDocument.Size = new System.Drawing.Size( 724, 345 );
            this.ucDocument.TabIndex = 5;

            this.ucAuthentifyData.BackColor = System.Drawing.Color.White;
            this.ucAuthentifyData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAuthentifyData.Location = new System.Drawing.Point( 0, 0 );
            this.ucAuthentifyData.Name = "ucAuthentifyData";
            this.ucAuthentifyData.Size = new System.Drawing.Size( 724, 345 );
            this.ucAuthentifyData.TabIndex = 4;

            this.ucIdentityData.AutoScroll = true;
            this.ucIdentityData.BackColor = System.Drawing.Color.White;
            this.ucIdentityData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucIdentityData.Location = new System.Drawing.Point( 0, 0 );
            this.ucIdentityData.Name = "ucIdentityData";
            this.ucIdentityData.Size = new System.Drawing.Size( 724, 345 );
            this.ucIdentityData.TabIndex = 3;

            this.ucServiceMessage.BackColor = System.Drawing.Color.White;
            this.ucServiceMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucServiceMessage.Location = new System.Drawing.Point( 0, 0 );
            this.ucServiceMessage.Name = "ucServiceMessage";
            this.ucServiceMessage.Size = new System.Drawing.Size( 724, 345 );
            this.ucServiceMessage.TabIndex = 2;

            this.ucUzavierka.BackColor = System.Drawing.Color.White;
            this.ucUzavierka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUzavierka.Location = new System.Drawing.Point( 0, 0 );
            this.ucUzavierka.Name = "ucUzavierka";
            this.ucUzavierka.Size = new System.Drawing.Size( 724, 345 );
            this.ucUzavierka.TabIndex = 1;

            this.ucStartBlock.BackColor = System.Drawing.Color.White;
            this.ucStartBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucStartBlock.Location = new System.Drawing.Point( 0, 0 );
            this.ucStartBlock.Name = "ucStartBlock";
            this.ucStartBlock.Size = new System.Drawing.Size( 724, 345 );
            this.ucStartBlock.TabIndex = 0;

            this.ucVynimka48.BackColor = System.Drawing.Color.White;
            this.ucVynimka48.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVynimka48.Location = new System.Drawing.Point( 0, 0 );
            this.ucVynimka48.Name = "ucVynimka48";
            this.ucVynimka48.Size = new System.Drawing.Size( 724, 345 );
            this.ucVynimka48.TabIndex = 9;

            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.ucVynimka48 );
            this.Controls.Add( this.ucCorrectReceiptId );
            this.Controls.Add( this.ucCorectTotal );
            this.Controls.Add( this.ucLocation );
            this.Controls.Add( this.ucDocument );
            this.Controls.Add( this.ucAuthentifyData );
            this.Controls.Add( this.ucIdentityData );
            this.Controls.Add( this.ucServiceMessage );
            this.Controls.Add( this.ucUzavierka );
            this.Controls.Add( this.ucStartBlock );
            this.Name = "RequestControl";
            this.Size = new System.Drawing.Size( 724, 345 );
            this.ResumeLayout( false );
        }
        #endregion

        private UCStartBlock ucStartBlock;
        private UCUzavierka ucUzavierka;
        private UCServiceMessage ucServiceMessage;
        private UCIdentityData ucIdentityData;
        private UCAuthentifyData ucAuthentifyData;
        private UCDocument ucDocument;
        private UCLocation ucLocation;
        private UCCorectTotal ucCorectTotal;
        private UCCorrectReceiptId ucCorrectReceiptId;
        private UCVynimka48 ucVynimka48;
    }
}
