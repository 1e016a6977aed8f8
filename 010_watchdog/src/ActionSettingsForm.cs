/*
 * Settings dialog that loads an ApplicationSetup into its controls and lets the user edit the
 * shared-disk path, password, local folder, two timeouts with their units and the expiry action.
 * PopulateFields fills the text boxes and the three combo boxes. BtnOK_Click runs
 * IsValidSaveSetup, then SaveSetup copies the controls back into the same setup object, which is
 * saved to the setup file path before the form closes. Changing the expiry action starts a timer
 * that resizes the form step by step between a short and a tall height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using brameLin.watchdog;
using brameLin.watchdog.Core;

internal sealed class ActionSettingsForm : Form
{
	/// <summary>
	/// InitializeComponent must run first because PopulateFields writes into the controls it
	/// creates. A null setup is allowed: the fields then start empty and each combo box selects its
	/// first item.
	/// </summary>
	internal ActionSettingsForm(ApplicationSetup applicationSetup = null)
	{
		this.InitializeComponent();
		this.timerAnimation = new Timer();
		this.timerAnimation.Tick += this.TimerAnimation;
		// A 1 ms interval asks for ticks as fast as the Windows Forms timer allows. Each tick
		// moves the height by 2 pixels.
		this.timerAnimation.Interval = 1;
		this.setup = applicationSetup;
		this.PopulateFields(applicationSetup);
	}

	/// <summary>
	/// Moves the form height toward 316 pixels for None and Shutdown, or toward 342 for Custom.
	/// With animate true it steps 2 pixels per call and stops the timer once the target is reached.
	/// With animate false it jumps straight to the target. Growing from 316 to 342 takes 13 ticks.
	/// </summary>
	private void TimerAnimation(bool animate)
	{
		if (this.GetActionType() == EActionType.None || this.GetActionType() == EActionType.Shutdown)
		{
			if (this.Height > 316 && animate)
			{
				this.Height -= 2;
				return;
			}
			// Snaps to the exact target, which also covers an odd start: a height of 317 steps to
			// 315, and the next call sets 316.
			this.Height = 316;
			this.timerAnimation?.Stop();
			return;
		}
		else if (this.GetActionType() == EActionType.Custom)
		{
			if (this.Height < 342 && animate)
			{
				this.Height += 2;
				return;
			}
			this.Height = 342;
			this.timerAnimation?.Stop();
		}
	}

	private void TimerAnimation(object sender, EventArgs e)
	{
		this.TimerAnimation(true);
	}

	internal int GetPrimaryInterval()
	{
		return this.txtFirstTimeout.ParseIntValue();
	}

	/// <summary>
	/// Reads the unit from the selected NamedItem. With no selection, or an item of another type,
	/// it falls back to Second.
	/// </summary>
	internal ETimeUnit GetPrimaryUnit()
	{
		ETimeUnit eTimeUnit = ETimeUnit.Second;
		NamedItem<ETimeUnit> item = (this.cmbFirstTimeoutUnit.SelectedIndex != -1) ? (this.cmbFirstTimeoutUnit.SelectedItem as NamedItem<ETimeUnit>) : null;
		if (item != null)
		{
			eTimeUnit = item.GetValue();
		}
		return eTimeUnit;
	}

	internal int GetSecondaryInterval()
	{
		return this.txtSecondsTimeout.ParseIntValue();
	}

	/// <summary>
	/// Uses the same fallback to Second as GetPrimaryUnit.
	/// </summary>
	internal ETimeUnit GetSecondaryUnit()
	{
		ETimeUnit eTimeUnit = ETimeUnit.Second;
		NamedItem<ETimeUnit> item = (this.cmbSecondsTimeoutUnit.SelectedIndex != -1) ? (this.cmbSecondsTimeoutUnit.SelectedItem as NamedItem<ETimeUnit>) : null;
		if (item != null)
		{
			eTimeUnit = item.GetValue();
		}
		return eTimeUnit;
	}

	/// <summary>
	/// With no selection it returns None, so TimerAnimation sizes the form for the short layout.
	/// </summary>
	internal EActionType GetActionType()
	{
		EActionType result = EActionType.None;
		NamedItem<EActionType> item = (this.cmbOnExpired.SelectedIndex != -1) ? (this.cmbOnExpired.SelectedItem as NamedItem<EActionType>) : null;
		if (item != null)
		{
			result = item.GetValue();
		}
		return result;
	}

	/// <summary>
	/// A blank or whitespace-only path is stored as an empty string.
	/// </summary>
	internal string GetCustomPath()
	{
		string result;
		if (!string.IsNullOrWhiteSpace(this.txtActionFile.Text))
		{
			result = this.txtActionFile.Text;
		}
		else
		{
			result = string.Empty;
		}
		return result;
	}

	/// <summary>
	/// Each call appends the items to the combo boxes again; the constructor calls it once.
	/// </summary>
	internal void PopulateFields(ApplicationSetup setup)
	{
		this.txtServerPath.Text = ((setup != null) ? setup.ServerPath : string.Empty);
		this.txtPassword.Text = ((setup != null) ? setup.Password() : string.Empty);
		this.txtLocalPath.Text = ((setup != null) ? setup.LocalPath : string.Empty);
		this.cmbFirstTimeoutUnit.Items.Add(new NamedItem<ETimeUnit>(ETimeUnit.Second, "Sekundy"));
		this.cmbFirstTimeoutUnit.Items.Add(new NamedItem<ETimeUnit>(ETimeUnit.Minute, "Minuty"));
		this.cmbFirstTimeoutUnit.Items.Add(new NamedItem<ETimeUnit>(ETimeUnit.Hour, "Hodiny"));
		// The timeout text is filled only when the stored unit is Second, Minute or Hour. Any
		// other unit, such as Day, leaves the text box empty and selects the first item.
		if (setup != null)
		{
			ETimeUnit firstTimeoutUnit = setup.FirstTimeoutUnit;
			if (firstTimeoutUnit != ETimeUnit.Second)
			{
				if (firstTimeoutUnit != ETimeUnit.Minute)
				{
					if (firstTimeoutUnit != ETimeUnit.Hour)
					{
						this.cmbFirstTimeoutUnit.SelectedIndex = 0;
					}
					else
					{
						this.txtFirstTimeout.Text = ((setup != null) ? setup.FirstTimeout.ToString() : string.Empty);
						this.cmbFirstTimeoutUnit.SelectedIndex = 2;
					}
				}
				else
				{
					this.txtFirstTimeout.Text = ((setup != null) ? setup.FirstTimeout.ToString() : string.Empty);
					this.cmbFirstTimeoutUnit.SelectedIndex = 1;
				}
			}
			else
			{
				this.txtFirstTimeout.Text = ((setup != null) ? setup.FirstTimeout.ToString() : string.Empty);
				this.cmbFirstTimeoutUnit.SelectedIndex = 0;
			}
		}
		else
		{
			this.cmbFirstTimeoutUnit.SelectedIndex = 0;
		}
		this.cmbSecondsTimeoutUnit.Items.Add(new NamedItem<ETimeUnit>(ETimeUnit.Second, "Sekundy"));
		this.cmbSecondsTimeoutUnit.Items.Add(new NamedItem<ETimeUnit>(ETimeUnit.Minute, "Minuty"));
		this.cmbSecondsTimeoutUnit.Items.Add(new NamedItem<ETimeUnit>(ETimeUnit.Hour, "Hodiny"));
		if (setup != null)
		{
			ETimeUnit timeoutUnit = setup.TimeoutUnit;
			if (timeoutUnit != ETimeUnit.Second)
			{
				if (timeoutUnit != ETimeUnit.Minute)
				{
					if (timeoutUnit != ETimeUnit.Hour)
					{
						this.cmbSecondsTimeoutUnit.SelectedIndex = 0;
					}
					else
					{
						this.txtSecondsTimeout.Text = ((setup != null) ? setup.Timeout.ToString() : string.Empty);
						this.cmbSecondsTimeoutUnit.SelectedIndex = 2;
					}
				}
				else
				{
					this.txtSecondsTimeout.Text = ((setup != null) ? setup.Timeout.ToString() : string.Empty);
					this.cmbSecondsTimeoutUnit.SelectedIndex = 1;
				}
			}
			else
			{
				this.txtSecondsTimeout.Text = ((setup != null) ? setup.Timeout.ToString() : string.Empty);
				this.cmbSecondsTimeoutUnit.SelectedIndex = 0;
			}
		}
		else
		{
			this.cmbSecondsTimeoutUnit.SelectedIndex = 0;
		}
		this.cmbOnExpired.Items.Add(new NamedItem<EActionType>(EActionType.None, "Iba poslať správu do spisovne"));
		this.cmbOnExpired.Items.Add(new NamedItem<EActionType>(EActionType.Shutdown, "Vypnúť kasa"));
		this.cmbOnExpired.Items.Add(new NamedItem<EActionType>(EActionType.Custom, "Vlastný príkaz alebo súbor"));
		// The enum value is cast straight to an index, so it selects by position in the order the
		// items were added just above: None, Shutdown, Custom.
		this.cmbOnExpired.SelectedIndex = ((setup != null) ? ((int)setup.OnExpired) : 0);
		this.txtActionFile.Text = ((setup != null) ? setup.CustomUrl : string.Empty);
		// Sizes the form for the loaded action without animation. The change handler is attached
		// only afterwards, so setting the initial selection does not start the timer.
		this.TimerAnimation(false);
		this.cmbOnExpired.SelectedIndexChanged += this.EventOnExpiredChange;
	}

	/// <summary>
	/// Closes without checking the fields; the setup object and the setup file stay as they were.
	/// </summary>
	private void BtnCancel_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// When validation fails, the form stays open with focus on the field that failed.
	/// </summary>
	private void BtnOK_Click(object sender, EventArgs e)
	{
		if (this.IsValidSaveSetup())
		{
			this.SaveSetup(this.setup);
			this.setup.Save(ConfigPaths.GetSetupFilePath());
			base.Close();
		}
	}

	/// <summary>
	/// Checks run in a fixed order, and the flag skips the later checks after the first failure, so
	/// the user sees one message at a time. Timeouts are checked only for non-empty text, not for
	/// their numeric range. The action file is required only for Custom.
	/// </summary>
	private bool IsValidSaveSetup()
	{
		bool flag = true;
		if (flag && this.txtServerPath.Text.Length == 0)
		{
			MessageBox.Show(this, "Zadajte cestu na zdielaný disk.");
			this.txtServerPath.Focus();
			flag = false;
		}
		if (flag && this.txtPassword.Text.Length == 0)
		{
			MessageBox.Show(this, "Zadajte heslo pre server.");
			this.txtPassword.Focus();
			flag = false;
		}
		if (flag && this.txtLocalPath.Text.Length == 0)
		{
			MessageBox.Show(this, "Zadajte cestu pre lokálne ukladanie súborov.");
			this.txtLocalPath.Focus();
			flag = false;
		}
		if (flag && this.txtFirstTimeout.Text.Length == 0)
		{
			MessageBox.Show(this, "Zadajte čas.");
			this.txtFirstTimeout.Focus();
			flag = false;
		}
		if (flag && this.txtSecondsTimeout.Text.Length == 0)
		{
			MessageBox.Show(this, "Zadajte čas.");
			this.txtSecondsTimeout.Focus();
			flag = false;
		}
		if (flag && this.GetActionType() == EActionType.Custom && string.IsNullOrWhiteSpace(this.txtActionFile.Text))
		{
			MessageBox.Show(this, "Zadajte cestu k súboru spustenia príkazu.");
			this.txtActionFile.Focus();
			flag = false;
		}
		return flag;
	}

	/// <summary>
	/// A null setup leaves nothing changed. The password is written through the Password method
	/// rather than a property.
	/// </summary>
	private void SaveSetup(ApplicationSetup applicationSetup)
	{
		if (applicationSetup != null)
		{
			applicationSetup.ServerPath = this.txtServerPath.Text;
			applicationSetup.Password(this.txtPassword.Text);
			applicationSetup.LocalPath = this.txtLocalPath.Text;
			applicationSetup.FirstTimeout = this.GetPrimaryInterval();
			applicationSetup.FirstTimeoutUnit = this.GetPrimaryUnit();
			applicationSetup.Timeout = this.GetSecondaryInterval();
			applicationSetup.TimeoutUnit = this.GetSecondaryUnit();
			applicationSetup.OnExpired = this.GetActionType();
			applicationSetup.CustomUrl = this.GetCustomPath();
		}
	}

	/// <summary>
	/// Only starts the timer. TimerAnimation reads the new selection on each tick and stops the
	/// timer at the target height.
	/// </summary>
	private void EventOnExpiredChange(object sender, EventArgs e)
	{
		this.timerAnimation.Start();
	}

	/// <summary>
	/// The path is taken only when the dialog returns OK and the chosen folder exists. The dialog
	/// is disposed in every case.
	/// </summary>
	private void BtnSelectLocalPath_Click(object sender, EventArgs e)
	{
		FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
		try
		{
			DialogResult dialogResult = folderBrowserDialog.ShowDialog(this);
			if (!string.IsNullOrEmpty(folderBrowserDialog.SelectedPath) && Directory.Exists(folderBrowserDialog.SelectedPath) && dialogResult == DialogResult.OK)
			{
				this.txtLocalPath.Text = folderBrowserDialog.SelectedPath;
			}
		}
		finally
		{
			if (folderBrowserDialog != null)
			{
				((IDisposable)folderBrowserDialog).Dispose();
			}
		}
	}

	private void BtnSelectActionFile_Click(object sender, EventArgs e)
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		if (openFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			this.txtActionFile.Text = openFileDialog.FileName;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree. Enter triggers btnOK through AcceptButton, and Escape triggers
	/// btnSaveAndBack through CancelButton. The button row is laid out right to left, so the first
	/// button added sits at the right edge.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ActionSettingsForm));
		this.groupServerSetup = new GroupBox();
		this.btnSelectLocalPath = new Button();
		this.txtLocalPath = new TextBox();
		this.txtPassword = new TextBox();
		this.txtServerPath = new TextBox();
		this.labelLocalPath = new Label();
		this.labelPassword = new Label();
		this.labelDiskPath = new Label();
		this.groupFirstSeach = new GroupBox();
		this.cmbSecondsTimeoutUnit = new ComboBox();
		this.cmbFirstTimeoutUnit = new ComboBox();
		this.txtSecondsTimeout = new DigitsOnlyTextBox();
		this.txtFirstTimeout = new DigitsOnlyTextBox();
		this.labelSecondsTimeout = new Label();
		this.labelFirstTimeout = new Label();
		this.groupOnExpired = new GroupBox();
		this.panelCustomAction = new Panel();
		this.btnSelectActionFile = new Button();
		this.labelActionFile = new Label();
		this.txtActionFile = new TextBox();
		this.cmbOnExpired = new ComboBox();
		this.labelOnExpired = new Label();
		this.flowLayoutButtons = new FlowLayoutPanel();
		this.btnSaveAndBack = new Button();
		this.btnOK = new Button();
		this.btnCancel = new Button();
		this.panelButtons = new Panel();
		this.groupServerSetup.SuspendLayout();
		this.groupFirstSeach.SuspendLayout();
		this.groupOnExpired.SuspendLayout();
		this.panelCustomAction.SuspendLayout();
		this.flowLayoutButtons.SuspendLayout();
		this.panelButtons.SuspendLayout();
		base.SuspendLayout();
		this.groupServerSetup.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.groupServerSetup.Controls.Add(this.btnSelectLocalPath);
		this.groupServerSetup.Controls.Add(this.txtLocalPath);
		this.groupServerSetup.Controls.Add(this.txtPassword);
		this.groupServerSetup.Controls.Add(this.txtServerPath);
		this.groupServerSetup.Controls.Add(this.labelLocalPath);
		this.groupServerSetup.Controls.Add(this.labelPassword);
		this.groupServerSetup.Controls.Add(this.labelDiskPath);
		this.groupServerSetup.Location = new Point(5, 0);
		this.groupServerSetup.Name = "groupServerSetup";
		this.groupServerSetup.Size = new Size(503, 100);
		this.groupServerSetup.TabIndex = 0;
		this.groupServerSetup.TabStop = false;
		this.groupServerSetup.Text = "Zdieľaný disk";
		this.btnSelectLocalPath.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.btnSelectLocalPath.Location = new Point(463, 70);
		this.btnSelectLocalPath.Name = "btnSelectLocalPath";
		this.btnSelectLocalPath.Size = new Size(33, 23);
		this.btnSelectLocalPath.TabIndex = 6;
		this.btnSelectLocalPath.Text = "...";
		this.btnSelectLocalPath.UseVisualStyleBackColor = true;
		this.btnSelectLocalPath.Click += this.BtnSelectLocalPath_Click;
		this.txtLocalPath.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.txtLocalPath.Location = new Point(127, 72);
		this.txtLocalPath.Name = "txtLocalPath";
		this.txtLocalPath.Size = new Size(335, 20);
		this.txtLocalPath.TabIndex = 5;
		this.txtPassword.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.txtPassword.Location = new Point(127, 47);
		this.txtPassword.Name = "txtPassword";
		this.txtPassword.PasswordChar = '*';
		this.txtPassword.Size = new Size(335, 20);
		this.txtPassword.TabIndex = 3;
		this.txtServerPath.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.txtServerPath.Location = new Point(127, 22);
		this.txtServerPath.Name = "txtServerPath";
		this.txtServerPath.Size = new Size(335, 20);
		this.txtServerPath.TabIndex = 1;
		this.labelLocalPath.AutoSize = true;
		this.labelLocalPath.Location = new Point(12, 75);
		this.labelLocalPath.Name = "labelLocalPath";
		this.labelLocalPath.Size = new Size(94, 13);
		this.labelLocalPath.TabIndex = 4;
		this.labelLocalPath.Text = "Miestny priečinok:";
		this.labelPassword.AutoSize = true;
		this.labelPassword.Location = new Point(12, 50);
		this.labelPassword.Name = "labelPassword";
		this.labelPassword.Size = new Size(37, 13);
		this.labelPassword.TabIndex = 2;
		this.labelPassword.Text = "Heslo:";
		this.labelDiskPath.AutoSize = true;
		this.labelDiskPath.Location = new Point(12, 25);
		this.labelDiskPath.Name = "labelDiskPath";
		this.labelDiskPath.Size = new Size(76, 13);
		this.labelDiskPath.TabIndex = 0;
		this.labelDiskPath.Text = "Cesta na disk:";
		this.groupFirstSeach.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.groupFirstSeach.Controls.Add(this.cmbSecondsTimeoutUnit);
		this.groupFirstSeach.Controls.Add(this.cmbFirstTimeoutUnit);
		this.groupFirstSeach.Controls.Add(this.txtSecondsTimeout);
		this.groupFirstSeach.Controls.Add(this.txtFirstTimeout);
		this.groupFirstSeach.Controls.Add(this.labelSecondsTimeout);
		this.groupFirstSeach.Controls.Add(this.labelFirstTimeout);
		this.groupFirstSeach.Location = new Point(5, 100);
		this.groupFirstSeach.Name = "groupFirstSeach";
		this.groupFirstSeach.Size = new Size(503, 83);
		this.groupFirstSeach.TabIndex = 1;
		this.groupFirstSeach.TabStop = false;
		this.groupFirstSeach.Text = "Časové prahy";
		this.cmbSecondsTimeoutUnit.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbSecondsTimeoutUnit.FormattingEnabled = true;
		this.cmbSecondsTimeoutUnit.Location = new Point(263, 49);
		this.cmbSecondsTimeoutUnit.Name = "cmbSecondsTimeoutUnit";
		this.cmbSecondsTimeoutUnit.Size = new Size(62, 21);
		this.cmbSecondsTimeoutUnit.TabIndex = 5;
		this.cmbFirstTimeoutUnit.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbFirstTimeoutUnit.FormattingEnabled = true;
		this.cmbFirstTimeoutUnit.Location = new Point(263, 24);
		this.cmbFirstTimeoutUnit.Name = "cmbFirstTimeoutUnit";
		this.cmbFirstTimeoutUnit.Size = new Size(62, 21);
		this.cmbFirstTimeoutUnit.TabIndex = 2;
		this.labelSecondsTimeout.AutoSize = true;
		this.labelSecondsTimeout.Location = new Point(12, 52);
		this.labelSecondsTimeout.Name = "labelSecondsTimeout";
		this.labelSecondsTimeout.Size = new Size(101, 13);
		this.labelSecondsTimeout.TabIndex = 3;
		this.labelSecondsTimeout.Text = "Nasledujúca poruba:";
		this.labelFirstTimeout.AutoSize = true;
		this.labelFirstTimeout.Location = new Point(12, 27);
		this.labelFirstTimeout.Name = "labelFirstTimeout";
		this.labelFirstTimeout.Size = new Size(114, 13);
		this.labelFirstTimeout.TabIndex = 0;
		this.labelFirstTimeout.Text = "Prvá kontrola kasy od:";
		this.groupOnExpired.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.groupOnExpired.Controls.Add(this.panelCustomAction);
		this.groupOnExpired.Controls.Add(this.cmbOnExpired);
		this.groupOnExpired.Controls.Add(this.labelOnExpired);
		this.groupOnExpired.Location = new Point(5, 183);
		this.groupOnExpired.Name = "groupOnExpired";
		this.groupOnExpired.Size = new Size(503, 79);
		this.groupOnExpired.TabIndex = 2;
		this.groupOnExpired.TabStop = false;
		this.groupOnExpired.Text = "Čas vypršal";
		this.panelCustomAction.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.panelCustomAction.Controls.Add(this.btnSelectActionFile);
		this.panelCustomAction.Controls.Add(this.labelActionFile);
		this.panelCustomAction.Controls.Add(this.txtActionFile);
		this.panelCustomAction.Location = new Point(12, 46);
		this.panelCustomAction.Name = "panelCustomAction";
		this.panelCustomAction.Size = new Size(487, 27);
		this.panelCustomAction.TabIndex = 11;
		this.btnSelectActionFile.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.btnSelectActionFile.Location = new Point(451, 1);
		this.btnSelectActionFile.Name = "btnSelectActionFile";
		this.btnSelectActionFile.Size = new Size(33, 21);
		this.btnSelectActionFile.TabIndex = 7;
		this.btnSelectActionFile.Text = "...";
		this.btnSelectActionFile.UseVisualStyleBackColor = true;
		this.btnSelectActionFile.Click += this.BtnSelectActionFile_Click;
		this.labelActionFile.AutoSize = true;
		this.labelActionFile.Location = new Point(0, 4);
		this.labelActionFile.Name = "labelActionFile";
		this.labelActionFile.Size = new Size(49, 13);
		this.labelActionFile.TabIndex = 0;
		this.labelActionFile.Text = "Súbor:";
		this.txtActionFile.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.txtActionFile.Location = new Point(115, 1);
		this.txtActionFile.Name = "txtActionFile";
		this.txtActionFile.Size = new Size(335, 20);
		this.txtActionFile.TabIndex = 1;
		this.cmbOnExpired.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cmbOnExpired.FormattingEnabled = true;
		this.cmbOnExpired.Location = new Point(127, 21);
		this.cmbOnExpired.Name = "cmbOnExpired";
		this.cmbOnExpired.Size = new Size(198, 21);
		this.cmbOnExpired.TabIndex = 1;
		this.labelOnExpired.AutoSize = true;
		this.labelOnExpired.Location = new Point(12, 25);
		this.labelOnExpired.Name = "labelOnExpired";
		this.labelOnExpired.Size = new Size(37, 13);
		this.labelOnExpired.TabIndex = 0;
		this.labelOnExpired.Text = "Akcia:";
		this.flowLayoutButtons.BackColor = Color.Gainsboro;
		this.flowLayoutButtons.Controls.Add(this.btnSaveAndBack);
		this.flowLayoutButtons.Controls.Add(this.btnOK);
		this.flowLayoutButtons.Controls.Add(this.btnCancel);
		this.flowLayoutButtons.Dock = DockStyle.Fill;
		this.flowLayoutButtons.Location = new Point(0, 0);
		this.flowLayoutButtons.Name = "flowLayoutButtons";
		this.flowLayoutButtons.RightToLeft = RightToLeft.Yes;
		this.flowLayoutButtons.Size = new Size(513, 35);
		this.flowLayoutButtons.TabIndex = 0;
		this.btnSaveAndBack.DialogResult = DialogResult.Cancel;
		this.btnSaveAndBack.Location = new Point(403, 5);
		this.btnSaveAndBack.Margin = new Padding(5);
		this.btnSaveAndBack.Name = "btnSaveAndBack";
		this.btnSaveAndBack.Size = new Size(105, 25);
		this.btnSaveAndBack.TabIndex = 2;
		this.btnSaveAndBack.Text = "Uložiť a zatvoriť";
		this.btnSaveAndBack.UseVisualStyleBackColor = true;
		this.btnOK.Location = new Point(293, 5);
		this.btnOK.Margin = new Padding(0, 5, 0, 5);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new Size(105, 25);
		this.btnOK.TabIndex = 1;
		this.btnOK.Text = "Uložiť";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += this.BtnOK_Click;
		this.btnCancel.Location = new Point(183, 5);
		this.btnCancel.Margin = new Padding(5);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new Size(105, 25);
		this.btnCancel.TabIndex = 0;
		this.btnCancel.Text = "Zrušiť";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += this.BtnCancel_Click;
		this.panelButtons.Controls.Add(this.flowLayoutButtons);
		this.panelButtons.Dock = DockStyle.Bottom;
		this.panelButtons.Location = new Point(0, 268);
		this.panelButtons.Name = "panelButtons";
		this.panelButtons.Size = new Size(513, 35);
		this.panelButtons.TabIndex = 4;
		this.txtSecondsTimeout.Location = new Point(127, 49);
		this.txtSecondsTimeout.Name = "txtSecondsTimeout";
		this.txtSecondsTimeout.Size = new Size(130, 20);
		this.txtSecondsTimeout.TabIndex = 4;
		this.txtFirstTimeout.Location = new Point(127, 24);
		this.txtFirstTimeout.Name = "txtFirstTimeout";
		this.txtFirstTimeout.Size = new Size(130, 20);
		this.txtFirstTimeout.TabIndex = 1;
		base.AcceptButton = this.btnOK;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.btnSaveAndBack;
		base.ClientSize = new Size(513, 303);
		base.Controls.Add(this.panelButtons);
		base.Controls.Add(this.groupOnExpired);
		base.Controls.Add(this.groupFirstSeach);
		base.Controls.Add(this.groupServerSetup);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "frmSettings";
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Nastavenia";
		this.groupServerSetup.ResumeLayout(false);
		this.groupServerSetup.PerformLayout();
		this.groupFirstSeach.ResumeLayout(false);
		this.groupFirstSeach.PerformLayout();
		this.groupOnExpired.ResumeLayout(false);
		this.groupOnExpired.PerformLayout();
		this.panelCustomAction.ResumeLayout(false);
		this.panelCustomAction.PerformLayout();
		this.flowLayoutButtons.ResumeLayout(false);
		this.panelButtons.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	/// <summary>
	/// The setup being edited. SaveSetup writes into this same object, and BtnOK_Click saves it to
	/// disk.
	/// </summary>
	private ApplicationSetup setup;

	/// <summary>
	/// A Windows Forms timer, so its Tick runs on the UI thread and may change Height directly.
	/// </summary>
	private Timer timerAnimation;

	private IContainer components;

	private GroupBox groupServerSetup;

	private Label labelDiskPath;

	private GroupBox groupFirstSeach;

	private Label labelSecondsTimeout;

	private Label labelFirstTimeout;

	private GroupBox groupOnExpired;

	private ComboBox cmbFirstTimeoutUnit;

	private ComboBox cmbSecondsTimeoutUnit;

	private FlowLayoutPanel flowLayoutButtons;

	private Button btnSaveAndBack;

	private Button btnOK;

	private Panel panelButtons;

	private Button btnSelectActionFile;

	private Panel panelCustomAction;

	private TextBox txtActionFile;

	private Label labelActionFile;

	private DigitsOnlyTextBox txtFirstTimeout;

	private Button btnCancel;

	private TextBox txtPassword;

	private TextBox txtServerPath;

	private Label labelLocalPath;

	private Label labelPassword;

	private Button btnSelectLocalPath;

	private TextBox txtLocalPath;

	private ComboBox cmbOnExpired;

	private Label labelOnExpired;

	private DigitsOnlyTextBox txtSecondsTimeout;
}
