sealed partial class ConfirmPage
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label descriptionLabel;
	private IdentityPanel identityView;
	private CashRegisterPanel cashRegisterPanel;
	private DeviceInfoPanel deviceInfoPanel;
	private BramelinStatusPanel bramelinStatusPanel;

	private void InitializeComponent()
    {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmPage));
		descriptionLabel = new System.Windows.Forms.Label();
		this.identityView = new IdentityPanel();
		this.cashRegisterPanel = new CashRegisterPanel();
		this.deviceInfoPanel = new DeviceInfoPanel();
		this.bramelinStatusPanel = new BramelinStatusPanel();
		this.SuspendLayout();
		// 
		// descriptionLabel
		// 
		this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
		| System.Windows.Forms.AnchorStyles.Right)));
		this.descriptionLabel.Location = new System.Drawing.Point(6, 77);
		this.descriptionLabel.Name = StringResources.Lookup2(1497175421);
		this.descriptionLabel.Size = new System.Drawing.Size(714, 49);
		this.descriptionLabel.TabIndex = 6;
		this.descriptionLabel.Text = resources.GetString(StringResources.Lookup2(1497213988));
		// 
		// identityView
		// 
		this.identityView.Location = new System.Drawing.Point(12, 335);
		this.identityView.Name = StringResources.Lookup2(1497195557);
		this.identityView.Size = new System.Drawing.Size(708, 226);
		this.identityView.TabIndex = 13;
		// 
		// cashRegisterPanel
		// 
		this.cashRegisterPanel.SetActive(true);
		this.cashRegisterPanel.Location = new System.Drawing.Point(291, 228);
		this.cashRegisterPanel.Name = StringResources.Lookup2(1497214024);
		this.cashRegisterPanel.Size = new System.Drawing.Size(426, 101);
		this.cashRegisterPanel.TabIndex = 12;
		// 
		// deviceInfoPanel
		// 
		this.deviceInfoPanel.Location = new System.Drawing.Point(8, 129);
		this.deviceInfoPanel.Name = StringResources.Lookup2(1497214072);
		this.deviceInfoPanel.Size = new System.Drawing.Size(277, 200);
		this.deviceInfoPanel.TabIndex = 11;
		// 
		// bramelinStatusPanel
		// 
		this.bramelinStatusPanel.Location = new System.Drawing.Point(291, 129);
		this.bramelinStatusPanel.Name = StringResources.Lookup2(1497176905);
		this.bramelinStatusPanel.Size = new System.Drawing.Size(426, 93);
		this.bramelinStatusPanel.TabIndex = 14;
		// 
		// ConfirmPage
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.SetTitle(StringResources.Lookup2(1497214062));
		this.Controls.Add(this.bramelinStatusPanel);
		this.Controls.Add(this.identityView);
		this.Controls.Add(this.cashRegisterPanel);
		this.Controls.Add(this.deviceInfoPanel);
		this.Controls.Add(this.descriptionLabel);
		this.Name = StringResources.Lookup2(1497213834);
		this.Size = new System.Drawing.Size(720, 565);
		this.Controls.SetChildIndex(this.descriptionLabel, 0);
		this.Controls.SetChildIndex(this.deviceInfoPanel, 0);
		this.Controls.SetChildIndex(this.cashRegisterPanel, 0);
		this.Controls.SetChildIndex(this.identityView, 0);
		this.Controls.SetChildIndex(this.bramelinStatusPanel, 0);
		this.ResumeLayout(false);
	}
}
