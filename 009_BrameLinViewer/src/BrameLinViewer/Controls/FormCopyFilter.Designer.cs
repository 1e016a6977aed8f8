namespace BrameLinViewer.Controls
{
    partial class FormCopyFilter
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpExportbuttons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.flpActiveFilters = new System.Windows.Forms.FlowLayoutPanel();
            this.flpExportbuttons.SuspendLayout();
            this.SuspendLayout();

            this.flpExportbuttons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpExportbuttons.Controls.Add( this.btnCancel );
            this.flpExportbuttons.Controls.Add( this.btnOk );
            this.flpExportbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpExportbuttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpExportbuttons.Location = new System.Drawing.Point( 0, 126 );
            this.flpExportbuttons.Name = "flpExportbuttons";
            this.flpExportbuttons.Size = new System.Drawing.Size( 281, 35 );
            this.flpExportbuttons.TabIndex = 24;

            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 188, 5 );
            this.btnCancel.Margin = new System.Windows.Forms.Padding( 5 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 88, 25 );
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Zrušiť";
            this.btnCancel.UseVisualStyleBackColor = true;

            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point( 90, 5 );
            this.btnOk.Margin = new System.Windows.Forms.Padding( 5 );
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size( 88, 25 );
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;

            this.flpActiveFilters.AutoScroll = true;
            this.flpActiveFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpActiveFilters.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpActiveFilters.Location = new System.Drawing.Point( 0, 0 );
            this.flpActiveFilters.Name = "flpActiveFilters";
            this.flpActiveFilters.Size = new System.Drawing.Size( 281, 126 );
            this.flpActiveFilters.TabIndex = 0;
            this.flpActiveFilters.WrapContents = false;

            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 281, 161 );
            this.Controls.Add( this.flpActiveFilters );
            this.Controls.Add( this.flpExportbuttons );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCopyFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prevziať filter ...";

            this.flpExportbuttons.ResumeLayout( false );
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpExportbuttons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.FlowLayoutPanel flpActiveFilters;
    }
}
