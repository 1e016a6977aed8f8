public sealed class LoginDialog : System.Windows.Forms.Form
{
	public LoginDialog()
	{
		InitializeComponent();
		Icon = ResourceLoader.LoadResource<System.Drawing.Icon>(StringTable.eba(-1236747756), StringTable.eba(-1236747774), StringTable.eba(-1236747726), stream => new System.Drawing.Icon(stream));
	}

	public string GetName()
	{
		return usernameTextBox.Text;
	}

	public string GetPassword()
	{
		return passwordTextBox.Text;
	}

	private void OkButton_Click(object sender, System.EventArgs e)
	{
		DialogResult = System.Windows.Forms.DialogResult.None;
		if (string.IsNullOrEmpty(GetName()))
		{
			System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236792620), StringTable.eba(-1236759076), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			usernameTextBox.Focus();
			return;
		}
		if (string.IsNullOrEmpty(GetPassword()))
		{
			System.Windows.Forms.MessageBox.Show(this, StringTable.eba(-1236792596), StringTable.eba(-1236759076), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			passwordTextBox.Focus();
			return;
		}
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	private void InitializeComponent()
	{
		buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
		cancelButton = new System.Windows.Forms.Button();
		okButton = new System.Windows.Forms.Button();
		usernameLabel = new System.Windows.Forms.Label();
		passwordLabel = new System.Windows.Forms.Label();
		usernameTextBox = new System.Windows.Forms.TextBox();
		passwordTextBox = new System.Windows.Forms.TextBox();
		buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// buttonPanel
		// 
		buttonPanel.BackColor = System.Drawing.SystemColors.ControlLight;
		buttonPanel.Controls.Add(cancelButton);
		buttonPanel.Controls.Add(okButton);
		buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
		buttonPanel.Location = new System.Drawing.Point(0, 76);
		buttonPanel.Name = "yqq";
		buttonPanel.Size = new System.Drawing.Size(317, 35);
		buttonPanel.TabIndex = 4;
		// 
		// cancelButton
		// 
		cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		cancelButton.Cursor = System.Windows.Forms.Cursors.Default;
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point(227, 5);
		cancelButton.Margin = new System.Windows.Forms.Padding(0, 5, 5, 5);
		cancelButton.Name = "elq";
		cancelButton.Size = new System.Drawing.Size(85, 25);
		cancelButton.TabIndex = 1;
		cancelButton.Text = "ge";
		cancelButton.UseVisualStyleBackColor = true;
		// 
		// okButton
		// 
		okButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		okButton.Cursor = System.Windows.Forms.Cursors.Default;
		okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		okButton.Location = new System.Drawing.Point(137, 5);
		okButton.Margin = new System.Windows.Forms.Padding(3, 5, 5, 5);
		okButton.Name = "elo";
		okButton.Size = new System.Drawing.Size(85, 25);
		okButton.TabIndex = 0;
		okButton.Text = "";
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += new System.EventHandler(OkButton_Click);
		// 
		// usernameLabel
		// 
		usernameLabel.AutoSize = true;
		usernameLabel.Location = new System.Drawing.Point(12, 17);
		usernameLabel.Name = "wg";
		usernameLabel.Size = new System.Drawing.Size(102, 13);
		usernameLabel.TabIndex = 0;
		usernameLabel.Text = "";
		// 
		// passwordLabel
		// 
		passwordLabel.AutoSize = true;
		passwordLabel.Location = new System.Drawing.Point(13, 43);
		passwordLabel.Name = "wf";
		passwordLabel.Size = new System.Drawing.Size(101, 13);
		passwordLabel.TabIndex = 2;
		passwordLabel.Text = "";
		// 
		// usernameTextBox
		// 
		usernameTextBox.Location = new System.Drawing.Point(120, 14);
		usernameTextBox.Name = "elt";
		usernameTextBox.Size = new System.Drawing.Size(192, 20);
		usernameTextBox.TabIndex = 1;
		// 
		// passwordTextBox
		// 
		passwordTextBox.Location = new System.Drawing.Point(120, 40);
		passwordTextBox.Name = "wd";
		passwordTextBox.PasswordChar = '*';
		passwordTextBox.Size = new System.Drawing.Size(192, 20);
		passwordTextBox.TabIndex = 3;
		// 
		// Form1
		// 
		this.AcceptButton = okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = cancelButton;
		this.ClientSize = new System.Drawing.Size(317, 111);
		this.Controls.Add(passwordTextBox);
		this.Controls.Add(usernameTextBox);
		this.Controls.Add(passwordLabel);
		this.Controls.Add(usernameLabel);
		this.Controls.Add(buttonPanel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "Form1";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "";
		buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.FlowLayoutPanel buttonPanel;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Label usernameLabel;
	private System.Windows.Forms.Label passwordLabel;
	private System.Windows.Forms.TextBox usernameTextBox;
	private System.Windows.Forms.TextBox passwordTextBox;
	#endregion
}
