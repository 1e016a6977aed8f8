/*
 * Lays out a connection tab: a device-type radio pair above two stacked settings panels, a bottom
 * strip holding the connect button, and a hidden details group of bold value labels showing
 * bracketed placeholder text.
 */
using System;
using System.Windows.Forms;

namespace BrameLinViewer.Controls.TabControls
{
    public class tabPageConnectionControl : tabPageBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox bgSettings;
        private System.Windows.Forms.Panel pnlChduSettings;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlChduVirtualSettings;
        private System.Windows.Forms.Button btnVirtualPortNamePicker;
        private System.Windows.Forms.TextBox txtVirtualPortName;
        private System.Windows.Forms.Label lblVirtualPortName;
        /// <summary>
        /// Shares panel1's Fill area with pnlChduVirtualSettings but starts hidden, so the virtual
        /// panel is what shows first.
        /// </summary>
        private System.Windows.Forms.Panel pnlChduPhysicalSettings;
        private System.Windows.Forms.TextBox txtPhysicalPortName;
        private System.Windows.Forms.Label lblPhysicalPortName;
        private System.Windows.Forms.Panel flpDeviceSwitcher;
        private System.Windows.Forms.Label lbChduType;
        private System.Windows.Forms.RadioButton rbChduPhysical;
        private System.Windows.Forms.RadioButton rbVirtual;
        private System.Windows.Forms.FlowLayoutPanel flpConnectButtons;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox gbChdu;
        private System.Windows.Forms.Label lbPortNameValue;
        private System.Windows.Forms.Label lbPortNameText;
        private System.Windows.Forms.Label lbDeviceTypeValue;
        private System.Windows.Forms.Label lbDeviceType;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbUsedBlocksValue;
        private System.Windows.Forms.Label lbSerialNumberValue;
        private System.Windows.Forms.Label lbUsedBlocks;
        private System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.Label lbVersionVal;

        public tabPageConnectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns null, so this page contributes no saved state.
        /// </summary>
        public override object Save()
        {
            return null;
        }

        /// <summary>
        /// Ignores Data; nothing is restored.
        /// </summary>
        public override void Restore(object Data)
        {
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so here only the base dispose does
        /// work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Containers are added before the docked strips, so the Fill-docked panel takes only the
        /// space the Top and Bottom strips leave; layout stays suspended until every property is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.bgSettings = new System.Windows.Forms.GroupBox();
            this.pnlChduSettings = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlChduVirtualSettings = new System.Windows.Forms.Panel();
            this.btnVirtualPortNamePicker = new System.Windows.Forms.Button();
            this.txtVirtualPortName = new System.Windows.Forms.TextBox();
            this.lblVirtualPortName = new System.Windows.Forms.Label();
            this.pnlChduPhysicalSettings = new System.Windows.Forms.Panel();
            this.txtPhysicalPortName = new System.Windows.Forms.TextBox();
            this.lblPhysicalPortName = new System.Windows.Forms.Label();
            this.flpDeviceSwitcher = new System.Windows.Forms.Panel();
            this.lbChduType = new System.Windows.Forms.Label();
            this.rbChduPhysical = new System.Windows.Forms.RadioButton();
            this.rbVirtual = new System.Windows.Forms.RadioButton();
            this.flpConnectButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnConnect = new System.Windows.Forms.Button();
            this.gbChdu = new System.Windows.Forms.GroupBox();
            this.lbPortNameValue = new System.Windows.Forms.Label();
            this.lbPortNameText = new System.Windows.Forms.Label();
            this.lbDeviceTypeValue = new System.Windows.Forms.Label();
            this.lbDeviceType = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbUsedBlocksValue = new System.Windows.Forms.Label();
            this.lbSerialNumberValue = new System.Windows.Forms.Label();
            this.lbUsedBlocks = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbVersionVal = new System.Windows.Forms.Label();
            this.bgSettings.SuspendLayout();
            this.pnlChduSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlChduVirtualSettings.SuspendLayout();
            this.pnlChduPhysicalSettings.SuspendLayout();
            this.flpDeviceSwitcher.SuspendLayout();
            this.flpConnectButtons.SuspendLayout();
            this.gbChdu.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgSettings
            // 
            this.bgSettings.Controls.Add(this.pnlChduSettings);
            this.bgSettings.Controls.Add(this.flpConnectButtons);
            this.bgSettings.Controls.Add(this.gbChdu);
            this.bgSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgSettings.Location = new System.Drawing.Point(0, 0);
            this.bgSettings.Name = "bgSettings";
            this.bgSettings.Size = new System.Drawing.Size(1062, 653);
            this.bgSettings.TabIndex = 18;
            this.bgSettings.TabStop = false;
            // 
            // pnlChduSettings
            // 
            this.pnlChduSettings.Controls.Add(this.panel1);
            this.pnlChduSettings.Controls.Add(this.flpDeviceSwitcher);
            this.pnlChduSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduSettings.Location = new System.Drawing.Point(3, 157);
            this.pnlChduSettings.Name = "pnlChduSettings";
            this.pnlChduSettings.Size = new System.Drawing.Size(1056, 458);
            this.pnlChduSettings.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlChduVirtualSettings);
            this.panel1.Controls.Add(this.pnlChduPhysicalSettings);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1056, 423);
            this.panel1.TabIndex = 21;
            // 
            // pnlChduVirtualSettings
            // 
            this.pnlChduVirtualSettings.Controls.Add(this.btnVirtualPortNamePicker);
            this.pnlChduVirtualSettings.Controls.Add(this.txtVirtualPortName);
            this.pnlChduVirtualSettings.Controls.Add(this.lblVirtualPortName);
            this.pnlChduVirtualSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduVirtualSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlChduVirtualSettings.Name = "pnlChduVirtualSettings";
            this.pnlChduVirtualSettings.Size = new System.Drawing.Size(1056, 423);
            this.pnlChduVirtualSettings.TabIndex = 0;
            // 
            // btnVirtualPortNamePicker
            // 
            this.btnVirtualPortNamePicker.Location = new System.Drawing.Point(325, 10);
            this.btnVirtualPortNamePicker.Name = "btnVirtualPortNamePicker";
            this.btnVirtualPortNamePicker.Size = new System.Drawing.Size(28, 22);
            this.btnVirtualPortNamePicker.TabIndex = 2;
            this.btnVirtualPortNamePicker.Text = "..";
            this.btnVirtualPortNamePicker.UseVisualStyleBackColor = true;
            // 
            // txtVirtualPortName
            // 
            this.txtVirtualPortName.Location = new System.Drawing.Point(91, 11);
            this.txtVirtualPortName.Name = "txtVirtualPortName";
            this.txtVirtualPortName.Size = new System.Drawing.Size(228, 20);
            this.txtVirtualPortName.TabIndex = 1;
            // 
            // lblVirtualPortName
            // 
            this.lblVirtualPortName.Location = new System.Drawing.Point(9, 14);
            this.lblVirtualPortName.Name = "lblVirtualPortName";
            this.lblVirtualPortName.Size = new System.Drawing.Size(76, 13);
            this.lblVirtualPortName.TabIndex = 0;
            this.lblVirtualPortName.Text = "Názov súboru:";
            // 
            // pnlChduPhysicalSettings
            // 
            this.pnlChduPhysicalSettings.Controls.Add(this.txtPhysicalPortName);
            this.pnlChduPhysicalSettings.Controls.Add(this.lblPhysicalPortName);
            this.pnlChduPhysicalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChduPhysicalSettings.Location = new System.Drawing.Point(0, 0);
            this.pnlChduPhysicalSettings.Name = "pnlChduPhysicalSettings";
            this.pnlChduPhysicalSettings.Size = new System.Drawing.Size(1056, 423);
            this.pnlChduPhysicalSettings.TabIndex = 4;
            this.pnlChduPhysicalSettings.Visible = false;
            // 
            // txtPhysicalPortName
            // 
            this.txtPhysicalPortName.Location = new System.Drawing.Point(91, 11);
            this.txtPhysicalPortName.Name = "txtPhysicalPortName";
            this.txtPhysicalPortName.Size = new System.Drawing.Size(130, 20);
            this.txtPhysicalPortName.TabIndex = 4;
            // 
            // lblPhysicalPortName
            // 
            this.lblPhysicalPortName.Location = new System.Drawing.Point(9, 14);
            this.lblPhysicalPortName.Name = "lblPhysicalPortName";
            this.lblPhysicalPortName.Size = new System.Drawing.Size(72, 13);
            this.lblPhysicalPortName.TabIndex = 3;
            this.lblPhysicalPortName.Text = "Názov portu:";
            // 
            // flpDeviceSwitcher
            // 
            this.flpDeviceSwitcher.Controls.Add(this.lbChduType);
            this.flpDeviceSwitcher.Controls.Add(this.rbChduPhysical);
            this.flpDeviceSwitcher.Controls.Add(this.rbVirtual);
            this.flpDeviceSwitcher.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpDeviceSwitcher.Location = new System.Drawing.Point(0, 0);
            this.flpDeviceSwitcher.Name = "flpDeviceSwitcher";
            this.flpDeviceSwitcher.Size = new System.Drawing.Size(1056, 35);
            this.flpDeviceSwitcher.TabIndex = 19;
            // 
            // lbChduType
            // 
            this.lbChduType.AutoSize = true;
            this.lbChduType.Location = new System.Drawing.Point(9, 11);
            this.lbChduType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lbChduType.Name = "lbChduType";
            this.lbChduType.Size = new System.Drawing.Size(55, 13);
            this.lbChduType.TabIndex = 3;
            this.lbChduType.Text = "Typ chdu:";
            // 
            // rbChduPhysical
            // 
            this.rbChduPhysical.AutoSize = true;
            this.rbChduPhysical.Location = new System.Drawing.Point(111, 9);
            this.rbChduPhysical.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbChduPhysical.Name = "rbChduPhysical";
            this.rbChduPhysical.Size = new System.Drawing.Size(61, 17);
            this.rbChduPhysical.TabIndex = 2;
            this.rbChduPhysical.Text = "Fyzické";
            this.rbChduPhysical.UseVisualStyleBackColor = true;
            // 
            // rbVirtual
            // 
            this.rbVirtual.AutoSize = true;
            this.rbVirtual.Location = new System.Drawing.Point(195, 9);
            this.rbVirtual.Margin = new System.Windows.Forms.Padding(20, 4, 3, 3);
            this.rbVirtual.Name = "rbVirtual";
            this.rbVirtual.Size = new System.Drawing.Size(66, 17);
            this.rbVirtual.TabIndex = 4;
            this.rbVirtual.TabStop = true;
            this.rbVirtual.Text = "Virtuálne";
            this.rbVirtual.UseVisualStyleBackColor = true;
            // 
            // flpConnectButtons
            // 
            this.flpConnectButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.flpConnectButtons.Controls.Add(this.btnConnect);
            this.flpConnectButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpConnectButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpConnectButtons.Location = new System.Drawing.Point(3, 615);
            this.flpConnectButtons.Name = "flpConnectButtons";
            this.flpConnectButtons.Size = new System.Drawing.Size(1056, 35);
            this.flpConnectButtons.TabIndex = 20;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConnect.Location = new System.Drawing.Point(966, 5);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(5);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 25);
            this.btnConnect.TabIndex = 5;
            this.btnConnect.Text = "Pripojiť";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // gbChdu
            // 
            this.gbChdu.Controls.Add(this.lbPortNameValue);
            this.gbChdu.Controls.Add(this.lbPortNameText);
            this.gbChdu.Controls.Add(this.lbDeviceTypeValue);
            this.gbChdu.Controls.Add(this.lbDeviceType);
            this.gbChdu.Controls.Add(this.lbVersion);
            this.gbChdu.Controls.Add(this.lbUsedBlocksValue);
            this.gbChdu.Controls.Add(this.lbSerialNumberValue);
            this.gbChdu.Controls.Add(this.lbUsedBlocks);
            this.gbChdu.Controls.Add(this.lbSerialNumber);
            this.gbChdu.Controls.Add(this.lbVersionVal);
            this.gbChdu.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbChdu.Location = new System.Drawing.Point(3, 16);
            this.gbChdu.Name = "gbChdu";
            this.gbChdu.Size = new System.Drawing.Size(1056, 141);
            this.gbChdu.TabIndex = 17;
            this.gbChdu.TabStop = false;
            this.gbChdu.Text = "Pripojené chránené dátové úložisko";
            this.gbChdu.Visible = false;
            // 
            // lbPortNameValue
            // 
            this.lbPortNameValue.AutoSize = true;
            this.lbPortNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPortNameValue.Location = new System.Drawing.Point(108, 116);
            this.lbPortNameValue.Name = "lbPortNameValue";
            this.lbPortNameValue.Size = new System.Drawing.Size(70, 13);
            this.lbPortNameValue.TabIndex = 20;
            this.lbPortNameValue.Text = "[PortName]";
            // 
            // lbPortNameText
            // 
            this.lbPortNameText.AutoSize = true;
            this.lbPortNameText.Location = new System.Drawing.Point(14, 116);
            this.lbPortNameText.Name = "lbPortNameText";
            this.lbPortNameText.Size = new System.Drawing.Size(68, 13);
            this.lbPortNameText.TabIndex = 19;
            this.lbPortNameText.Text = "Názov portu:";
            // 
            // lbDeviceTypeValue
            // 
            this.lbDeviceTypeValue.AutoSize = true;
            this.lbDeviceTypeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDeviceTypeValue.Location = new System.Drawing.Point(108, 94);
            this.lbDeviceTypeValue.Name = "lbDeviceTypeValue";
            this.lbDeviceTypeValue.Size = new System.Drawing.Size(83, 13);
            this.lbDeviceTypeValue.TabIndex = 18;
            this.lbDeviceTypeValue.Text = "[DeviceType]";
            // 
            // lbDeviceType
            // 
            this.lbDeviceType.AutoSize = true;
            this.lbDeviceType.Location = new System.Drawing.Point(14, 94);
            this.lbDeviceType.Name = "lbDeviceType";
            this.lbDeviceType.Size = new System.Drawing.Size(55, 13);
            this.lbDeviceType.TabIndex = 17;
            this.lbDeviceType.Text = "Typ chdu:";
            // 
            // lbVersion
            // 
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(14, 25);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(39, 13);
            this.lbVersion.TabIndex = 11;
            this.lbVersion.Text = "Verzia:";
            // 
            // lbUsedBlocksValue
            // 
            this.lbUsedBlocksValue.AutoSize = true;
            this.lbUsedBlocksValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbUsedBlocksValue.Location = new System.Drawing.Point(108, 70);
            this.lbUsedBlocksValue.Name = "lbUsedBlocksValue";
            this.lbUsedBlocksValue.Size = new System.Drawing.Size(91, 13);
            this.lbUsedBlocksValue.TabIndex = 16;
            this.lbUsedBlocksValue.Text = "[Použité bloky]";
            // 
            // lbSerialNumberValue
            // 
            this.lbSerialNumberValue.AutoSize = true;
            this.lbSerialNumberValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSerialNumberValue.Location = new System.Drawing.Point(108, 47);
            this.lbSerialNumberValue.Name = "lbSerialNumberValue";
            this.lbSerialNumberValue.Size = new System.Drawing.Size(90, 13);
            this.lbSerialNumberValue.TabIndex = 14;
            this.lbSerialNumberValue.Text = "[Sériové číslo]";
            // 
            // lbUsedBlocks
            // 
            this.lbUsedBlocks.AutoSize = true;
            this.lbUsedBlocks.Location = new System.Drawing.Point(14, 70);
            this.lbUsedBlocks.Name = "lbUsedBlocks";
            this.lbUsedBlocks.Size = new System.Drawing.Size(73, 13);
            this.lbUsedBlocks.TabIndex = 15;
            this.lbUsedBlocks.Text = "Použité bloky:";
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.AutoSize = true;
            this.lbSerialNumber.Location = new System.Drawing.Point(14, 47);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(72, 13);
            this.lbSerialNumber.TabIndex = 12;
            this.lbSerialNumber.Text = "Sériové číslo:";
            // 
            // lbVersionVal
            // 
            this.lbVersionVal.AutoSize = true;
            this.lbVersionVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbVersionVal.Location = new System.Drawing.Point(108, 25);
            this.lbVersionVal.Name = "lbVersionVal";
            this.lbVersionVal.Size = new System.Drawing.Size(50, 13);
            this.lbVersionVal.TabIndex = 13;
            this.lbVersionVal.Text = "[Verzia]";
            // 
            // tabPageConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bgSettings);
            this.Name = "tabPageConnectionControl";
            this.Size = new System.Drawing.Size(1062, 653);
            this.bgSettings.ResumeLayout(false);
            this.pnlChduSettings.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlChduVirtualSettings.ResumeLayout(false);
            this.pnlChduVirtualSettings.PerformLayout();
            this.pnlChduPhysicalSettings.ResumeLayout(false);
            this.pnlChduPhysicalSettings.PerformLayout();
            this.flpDeviceSwitcher.ResumeLayout(false);
            this.flpDeviceSwitcher.PerformLayout();
            this.flpConnectButtons.ResumeLayout(false);
            this.gbChdu.ResumeLayout(false);
            this.gbChdu.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
