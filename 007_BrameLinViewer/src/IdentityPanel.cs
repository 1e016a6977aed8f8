/*
 * Shows identity data parsed from a file and, when a reference identity is held, colours each
 * field green where it matches that identity and red where it differs. BrowseFile, ResetForClient
 * (via Reload) and ShowDifferences each set the path box and then call LoadFile. LoadFile reads
 * the file, fills the fields and both address boxes, and may send a registration through BosSender
 * when the session rejects the DIC/DKP pair. It then sets the loaded flag, and handlers added with
 * AddChanged are called only when that flag actually flips. The reference identity comes from
 * AttachClient or ShowDifferences and must be set before LoadFile runs for colouring to apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BramelinDrv.WebClient;
using BramelinDrvAPI;

public sealed class IdentityPanel : UserControl
{
	/// <summary>
	/// Changed only through SetDataLoaded, so every transition notifies the changed handlers.
	/// </summary>
	private bool dataLoaded;

	/// <summary>
	/// Reference for colouring; while null, LoadFile paints every field black.
	/// </summary>
	private IdentifikacneUdaje savedIdentity;

	private BramelinSession bramelinClient;

	/// <summary>
	/// Multicast handler list, replaced without locking by AddChanged and RemoveChanged.
	/// </summary>
	private Action changed;

	private IContainer components;

	private TextBox filePathTextBox;

	private Label filePathLabel;

	private Button browseButton;

	private Panel dataPanel;

	private GroupBox orgUnitGroupBox;

	private RichTextBox orgUnitRichTextBox;

	private GroupBox companyGroupBox;

	private RichTextBox companyRichTextBox;

	private Label mobileLabel;

	private TextBox mobileTextBox;

	private Label vatPayerLabel;

	private TextBox vatPayerTextBox;

	private Label dicLabel;

	private Label icoLabel;

	private TextBox dkpTextBox;

	private Label icDphLabel;

	private Label dkpLabel;

	private TextBox icDphTextBox;

	private TextBox dicTextBox;

	private TextBox icoTextBox;

	private Label statusLabel;

	private GroupBox dataGroupBox;

	private Label warningLabel;

	public IdentityPanel()
	{
		this.InitializeComponent();
	}

	/// <summary>
	/// Compare-and-swap loop: combines the handler with a snapshot and retries if another thread
	/// replaced the field in the meantime, so concurrent additions are not lost.
	/// </summary>
	public void AddChanged(Action handler)
	{
		Action current = this.changed;
		Action previous;
		do
		{
			previous = current;
			Action combined = (Action)Delegate.Combine(previous, handler);
			current = Interlocked.CompareExchange<Action>(ref this.changed, combined, previous);
		}
		while (current != previous);
	}

	/// <summary>
	/// Same retry loop as AddChanged. Delegate.Remove drops the last occurrence of the handler and
	/// leaves the list unchanged if the handler is absent.
	/// </summary>
	public void RemoveChanged(Action handler)
	{
		Action current = this.changed;
		Action previous;
		do
		{
			previous = current;
			Action remaining = (Action)Delegate.Remove(previous, handler);
			current = Interlocked.CompareExchange<Action>(ref this.changed, remaining, previous);
		}
		while (current != previous);
	}

	internal string FilePath()
	{
		return this.filePathTextBox.Text;
	}

	public IdentifikacneUdaje GetSavedIdentity()
	{
		return this.savedIdentity;
	}

	private void SetSavedIdentity(IdentifikacneUdaje value)
	{
		this.savedIdentity = value;
	}

	internal BramelinSession GetBramelinClient()
	{
		return this.bramelinClient;
	}

	internal void SetBramelinClient(BramelinSession value)
	{
		this.bramelinClient = value;
	}

	internal bool IsDataLoaded()
	{
		return this.dataLoaded;
	}

	/// <summary>
	/// Notifies only on a real change; for example, two failed loads in a row raise one
	/// notification, not two.
	/// </summary>
	private void SetDataLoaded(bool value)
	{
		if (this.IsDataLoaded() != value)
		{
			this.dataLoaded = value;
			this.OnChanged();
		}
	}

	/// <summary>
	/// When there is no client or it is not connected, the earlier reference identity is kept and
	/// shown. A failed read clears it. The file is not reloaded here.
	/// </summary>
	internal void AttachClient(BramelinSession value)
	{
		this.SetBramelinClient(value);
		if (this.GetBramelinClient() != null && this.GetBramelinClient().IsConnected)
		{
			try
			{
				this.SetSavedIdentity(this.GetBramelinClient().BramelinDriver.IdentifikacneUdaje());
			}
			catch (Exception)
			{
				this.SetSavedIdentity((IdentifikacneUdaje)null);
			}
		}
		this.ShowSavedIdentity(this.GetSavedIdentity());
	}

	/// <summary>
	/// Displays the identity itself without comparison and leaves text colours as an earlier
	/// LoadFile set them. Any exception while filling hides the data panel and shows the status
	/// label instead.
	/// </summary>
	private void ShowSavedIdentity(IdentifikacneUdaje iu)
	{
		try
		{
			if (iu != null)
			{
				this.dataPanel.Visible = true;
				this.statusLabel.Visible = false;
				this.dicTextBox.Text = iu.Dic;
				this.dkpTextBox.Text = iu.DKP;
				this.icoTextBox.Text = iu.Ico;
				this.icDphTextBox.Text = iu.IcDph;
				this.vatPayerTextBox.Text = (iu.JePlatcaDph ? StringResources.Lookup(1497172886) : StringResources.Lookup(1497172888));
				this.mobileTextBox.Text = (iu.JeMobilna ? StringResources.Lookup(1497172886) : StringResources.Lookup(1497172888));
				this.companyRichTextBox.Text = BramelinDialogs.BuildInfoText(iu.NazovFirmy, iu.Ulica, iu.SupisneCislo, iu.OrientacneCislo, iu.Psc, iu.Mesto);
				this.orgUnitRichTextBox.Text = BramelinDialogs.BuildInfoText(iu.NazovOrganizacnejJednotky, iu.OrgJednotkaUlica, iu.OrgJednotkaSupineCislo, iu.OrgJednotkaOrientacneCislo, iu.OrgJednotkaPsc, iu.OrgJednotkaMesto);
			}
			else
			{
				this.dataPanel.Visible = false;
				this.statusLabel.Visible = true;
			}
		}
		catch (Exception)
		{
			this.dataPanel.Visible = false;
			this.statusLabel.Visible = true;
		}
	}

	/// <summary>
	/// Shows the IU stored in a CHDU message against the given identity, coloured like a loaded
	/// file.
	/// </summary>
	internal void ShowDifferences(IdentifikacneUdaje iu, BramelinDrv.CHDU.ChduMessage message)
	{
		// Set first, because LoadFile reads the reference identity when choosing colours.
		this.SetSavedIdentity(iu);
		string path = string.Empty;
		if (message != null && !string.IsNullOrEmpty(message.Request))
		{
			// The request text goes to a new temporary file so that LoadFile can read it like a
			// chosen file. Without a request the path stays empty and LoadFile shows the no-file
			// status.
			path = Path.GetTempFileName();
			File.WriteAllText(path, message.Request);
		}
		this.filePathTextBox.Text = path;
		this.LoadFile();
	}

	internal void Reload()
	{
		this.ResetForClient(this.GetBramelinClient());
	}

	/// <summary>
	/// Clearing the path sends LoadFile down the no-file branch, which clears the loaded flag. The
	/// reference identity is left untouched.
	/// </summary>
	internal void ResetForClient(BramelinSession value)
	{
		this.SetBramelinClient(value);
		this.filePathTextBox.Text = string.Empty;
		this.LoadFile();
	}

	public void BrowseFile()
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		try
		{
			openFileDialog.Title = StringResources.Lookup(1497174968);
			// The filter is a hidden string; the stand-in's marker is no valid filter, and then the
			// dialog opens without one.
			try
			{
				openFileDialog.Filter = StringResources.Lookup(1497174815);
			}
			catch (ArgumentException)
			{
			}
			openFileDialog.Multiselect = false;
			// The dialog result is not checked. On cancel the file name stays empty, so the test
			// below keeps the previous path.
			openFileDialog.ShowDialog();
			if (!string.IsNullOrEmpty(openFileDialog.FileName) && File.Exists(openFileDialog.FileName))
			{
				this.filePathTextBox.Text = openFileDialog.FileName;
				this.LoadFile();
			}
		}
		finally
		{
			if (openFileDialog != null)
			{
				((IDisposable)openFileDialog).Dispose();
			}
		}
	}

	/// <summary>
	/// Returns false and focuses the path box after a warning when the path is empty or names no
	/// existing file; otherwise returns true silently.
	/// </summary>
	public bool ValidateFile()
	{
		bool result = true;
		if (string.IsNullOrEmpty(this.FilePath()))
		{
			MessageBox.Show(this, StringResources.Lookup(1497174886), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.filePathTextBox.Focus();
			result = false;
		}
		else if (!File.Exists(this.FilePath()))
		{
			MessageBox.Show(this, string.Format(StringResources.Lookup(1497174763), this.FilePath()), StringResources.Lookup(1497173940), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.filePathTextBox.Focus();
			result = false;
		}
		return result;
	}

	private void AppendColored(RichTextBox orb, string text, Color color)
	{
		// Collapses the selection to the end so the colour applies only to the text appended next.
		orb.Select(orb.TextLength, 0);
		orb.SelectionColor = color;
		orb.AppendText(text);
	}

	/// <summary>
	/// A null reference means no comparison (black), equal strings give green, anything else red.
	/// For example, ("Main", null) is black and ("Main", "") is red.
	/// </summary>
	private Color CompareColor(string valSubj, string valSign)
	{
		if (valSign == null)
		{
			return Color.Black;
		}
		if (valSubj == valSign)
		{
			return Color.Green;
		}
		return Color.Red;
	}

	/// <summary>
	/// The first six strings are the shown values; the six x-prefixed strings are the matching
	/// reference values used only for colouring.
	/// </summary>
	private void ShowAddress(RichTextBox orb, string name, string cst, string re, string bn, string pc, string mn, string xsn, string xst, string xre, string xbn, string xpc, string xmn)
	{
		orb.Text = string.Empty;
		if (!string.IsNullOrEmpty(name))
		{
			this.AppendColored(orb, name + Environment.NewLine, this.CompareColor(name, xsn));
		}
		// The street line is written when any of street, re or bn is non-empty.
		if (!(string.IsNullOrEmpty(cst) & string.IsNullOrEmpty(re) & string.IsNullOrEmpty(bn)))
		{
			if (!string.IsNullOrEmpty(cst))
			{
				this.AppendColored(orb, cst + StringResources.Lookup(1497171414), this.CompareColor(cst, xst));
			}
			// When both numbers are present, they are joined by a black separator so that only the
			// numbers themselves are coloured.
			if (!string.IsNullOrEmpty(re) && !string.IsNullOrEmpty(bn))
			{
				this.AppendColored(orb, re, this.CompareColor(re, xre));
				this.AppendColored(orb, StringResources.Lookup(1497172876), Color.Black);
				this.AppendColored(orb, bn, this.CompareColor(bn, xbn));
			}
			else if (!string.IsNullOrEmpty(re))
			{
				this.AppendColored(orb, re, this.CompareColor(re, xre));
			}
			else if (!string.IsNullOrEmpty(bn))
			{
				this.AppendColored(orb, bn, this.CompareColor(bn, xbn));
			}
			this.AppendColored(orb, Environment.NewLine, Color.Black);
		}
		if (!string.IsNullOrEmpty(pc))
		{
			this.AppendColored(orb, pc + StringResources.Lookup(1497171414), this.CompareColor(pc, xpc));
		}
		if (!string.IsNullOrEmpty(mn))
		{
			this.AppendColored(orb, mn, this.CompareColor(mn, xmn));
		}
	}

	private void LoadFile()
	{
		this.warningLabel.Visible = false;
		this.warningLabel.Text = string.Empty;
		try
		{
			if (string.IsNullOrEmpty(this.filePathTextBox.Text))
			{
				this.statusLabel.Visible = true;
				this.statusLabel.Text = StringResources.Lookup(1497174654);
				this.SetDataLoaded(false);
			}
			else if (!File.Exists(this.filePathTextBox.Text))
			{
				this.statusLabel.Visible = true;
				this.statusLabel.Text = StringResources.Lookup(1497175995) + this.filePathTextBox.Text + StringResources.Lookup(1497175990);
				this.SetDataLoaded(false);
			}
			else
			{
				// Parsing errors from IdentityData fall to the outer catch, which shows the
				// exception message in the status label.
				IdentityData identityData = new IdentityData(File.ReadAllText(this.filePathTextBox.Text));
				this.dataPanel.Visible = true;
				this.statusLabel.Visible = false;
				this.dicTextBox.Text = identityData.getDic();
				this.dkpTextBox.Text = identityData.getCashRegisterCode();
				this.icoTextBox.Text = identityData.getIco();
				this.icDphTextBox.Text = identityData.getIcDph();
				this.vatPayerTextBox.Text = (identityData.JePlatca ? StringResources.Lookup(1497172886) : StringResources.Lookup(1497172888));
				this.mobileTextBox.Text = (identityData.JeMobilna ? StringResources.Lookup(1497172886) : StringResources.Lookup(1497172888));
				// The fallback is an empty string when a reference identity exists and null
				// otherwise. With a reference whose Ulica is null and a file street of "X", the
				// comparison value becomes "", so the street shows red. Without a reference, every
				// address part shows black.
				string value = (this.GetSavedIdentity() != null) ? string.Empty : null;
				this.ShowAddress(this.companyRichTextBox, identityData.getCorporateBodyFullName(), identityData.getStreetName(), identityData.getPropertyRegistrationNumber(), identityData.getBuildingNumber(), identityData.getPostalCode(), identityData.getMunicipality(), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().NazovFirmy : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().Ulica : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().SupisneCislo : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().OrientacneCislo : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().Psc : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().Mesto : null) ?? value));
				this.ShowAddress(this.orgUnitRichTextBox, identityData.getOrganizationUnitName(), identityData.getOrganizationUnitStreetName(), identityData.getOrganizationUnitPropertyRegistrationNumber(), identityData.getOrganizationUnitBuildingNumber(), identityData.getOrganizationUnitPostalCode(), identityData.getOrganizationUnitMunicipality(), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().NazovOrganizacnejJednotky : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().OrgJednotkaUlica : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().OrgJednotkaSupineCislo : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().OrgJednotkaOrientacneCislo : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().OrgJednotkaPsc : null) ?? value), (((this.GetSavedIdentity() != null) ? this.GetSavedIdentity().OrgJednotkaMesto : null) ?? value));
				// String != compares by value, so only differing text turns a field red.
				if (this.GetSavedIdentity() != null)
				{
					if (this.GetSavedIdentity().Dic != identityData.getDic())
					{
						this.dicTextBox.ForeColor = Color.Red;
					}
					else
					{
						this.dicTextBox.ForeColor = Color.Green;
					}
					if (this.GetSavedIdentity().DKP != identityData.getCashRegisterCode())
					{
						this.dkpTextBox.ForeColor = Color.Red;
					}
					else
					{
						this.dkpTextBox.ForeColor = Color.Green;
					}
					if (this.GetSavedIdentity().Ico != identityData.getIco())
					{
						this.icoTextBox.ForeColor = Color.Red;
					}
					else
					{
						this.icoTextBox.ForeColor = Color.Green;
					}
					if (this.GetSavedIdentity().IcDph != identityData.getIcDph())
					{
						this.icDphTextBox.ForeColor = Color.Red;
					}
					else
					{
						this.icDphTextBox.ForeColor = Color.Green;
					}
					if (this.GetSavedIdentity().JePlatcaDph != identityData.JePlatca)
					{
						this.vatPayerTextBox.ForeColor = Color.Red;
					}
					else
					{
						this.vatPayerTextBox.ForeColor = Color.Green;
					}
					if (this.GetSavedIdentity().JeMobilna != identityData.JeMobilna)
					{
						this.mobileTextBox.ForeColor = Color.Red;
					}
					else
					{
						this.mobileTextBox.ForeColor = Color.Green;
					}
				}
				else
				{
					this.dicTextBox.ForeColor = Color.Black;
					this.dkpTextBox.ForeColor = Color.Black;
					this.icoTextBox.ForeColor = Color.Black;
					this.icDphTextBox.ForeColor = Color.Black;
					this.vatPayerTextBox.ForeColor = Color.Black;
					this.mobileTextBox.ForeColor = Color.Black;
				}
				try
				{
					// Runs only with a client that reports the DIC/DKP pair as invalid. It reads
					// the stored CHDU info and sends a registration, and a warning appears only
					// for a non-null response whose state code is 0. Any exception here is
					// swallowed, so the file still counts as loaded.
					if (this.GetBramelinClient() != null && !this.GetBramelinClient().IsValidDicDkp(identityData.getDic(), identityData.getCashRegisterCode()))
					{
						BramelinDrv.CHDU.ChduStoredInfo chduStoredInfo = this.GetBramelinClient().GetChduDriver().GetChduStoredInfo();
						SiteResponse response = BosSender.SendRegistration(chduStoredInfo.RegisterKey, chduStoredInfo.SerialNumber, identityData.getDic(), identityData.getCashRegisterCode());
						if (response != null && response.StateCode == 0)
						{
							this.warningLabel.Visible = true;
							// The format string receives four arguments in order: DIC, cash
							// register code, response message and response date/time.
							this.warningLabel.Text = string.Format(StringResources.Lookup(1497175972), new object[]
							{
								identityData.getDic(),
								identityData.getCashRegisterCode(),
								response.GetMessage(),
								response.GetDateTime()
							});
						}
					}
				}
				catch (Exception)
				{
				}
				// Reached only after every field, address and colour is filled.
				this.SetDataLoaded(true);
			}
		}
		catch (Exception ex)
		{
			// Any failure in the steps above leaves the status label showing the exception text
			// and clears the loaded flag.
			this.statusLabel.Visible = true;
			this.statusLabel.Text = ex.Message;
			this.SetDataLoaded(false);
		}
	}

	private void OnChanged()
	{
		// Reads the field once into a local, so a concurrent removal between the null check and
		// the call cannot empty the delegate being invoked.
		Action action = this.changed;
		if (action != null)
		{
			action();
		}
	}

	private void BrowseButton_Click(object sender, EventArgs e)
	{
		this.BrowseFile();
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
	/// statusLabel and dataPanel both sit in dataGroupBox over the same area, and the code switches
	/// between them by toggling Visible.
	/// </summary>
	private void InitializeComponent()
	{
		this.filePathTextBox = new TextBox();
		this.filePathLabel = new Label();
		this.browseButton = new Button();
		this.dataPanel = new Panel();
		this.orgUnitGroupBox = new GroupBox();
		this.orgUnitRichTextBox = new RichTextBox();
		this.companyGroupBox = new GroupBox();
		this.companyRichTextBox = new RichTextBox();
		this.mobileLabel = new Label();
		this.mobileTextBox = new TextBox();
		this.vatPayerLabel = new Label();
		this.vatPayerTextBox = new TextBox();
		this.dicLabel = new Label();
		this.icoLabel = new Label();
		this.dkpTextBox = new TextBox();
		this.icDphLabel = new Label();
		this.dkpLabel = new Label();
		this.icDphTextBox = new TextBox();
		this.dicTextBox = new TextBox();
		this.icoTextBox = new TextBox();
		this.statusLabel = new Label();
		this.dataGroupBox = new GroupBox();
		this.warningLabel = new Label();
		this.dataPanel.SuspendLayout();
		this.orgUnitGroupBox.SuspendLayout();
		this.companyGroupBox.SuspendLayout();
		this.dataGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.filePathTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.filePathTextBox.Location = new Point(6, 24);
		this.filePathTextBox.Name = StringResources.Lookup(1497175069);
		this.filePathTextBox.ReadOnly = true;
		this.filePathTextBox.Size = new Size(561, 20);
		this.filePathTextBox.TabIndex = 27;
		this.filePathLabel.AutoSize = true;
		this.filePathLabel.Location = new Point(6, 8);
		this.filePathLabel.Name = StringResources.Lookup(1497175188);
		this.filePathLabel.Size = new Size(232, 13);
		this.filePathLabel.TabIndex = 26;
		this.filePathLabel.Text = StringResources.Lookup(1497174477);
		this.browseButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.browseButton.Location = new Point(573, 22);
		this.browseButton.Name = StringResources.Lookup(1497175406);
		this.browseButton.Size = new Size(33, 23);
		this.browseButton.TabIndex = 28;
		this.browseButton.Text = StringResources.Lookup(1497175198);
		this.browseButton.UseVisualStyleBackColor = true;
		this.browseButton.Click += this.BrowseButton_Click;
		this.dataPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.dataPanel.Controls.Add(this.orgUnitGroupBox);
		this.dataPanel.Controls.Add(this.companyGroupBox);
		this.dataPanel.Controls.Add(this.mobileLabel);
		this.dataPanel.Controls.Add(this.mobileTextBox);
		this.dataPanel.Controls.Add(this.vatPayerLabel);
		this.dataPanel.Controls.Add(this.vatPayerTextBox);
		this.dataPanel.Controls.Add(this.dicLabel);
		this.dataPanel.Controls.Add(this.icoLabel);
		this.dataPanel.Controls.Add(this.dkpTextBox);
		this.dataPanel.Controls.Add(this.icDphLabel);
		this.dataPanel.Controls.Add(this.dkpLabel);
		this.dataPanel.Controls.Add(this.icDphTextBox);
		this.dataPanel.Controls.Add(this.dicTextBox);
		this.dataPanel.Controls.Add(this.icoTextBox);
		this.dataPanel.Location = new Point(6, 19);
		this.dataPanel.Name = StringResources.Lookup(1497172774);
		this.dataPanel.Size = new Size(588, 195);
		this.dataPanel.TabIndex = 0;
		this.orgUnitGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.orgUnitGroupBox.Controls.Add(this.orgUnitRichTextBox);
		this.orgUnitGroupBox.Location = new Point(260, 104);
		this.orgUnitGroupBox.Name = StringResources.Lookup(1497172818);
		this.orgUnitGroupBox.Size = new Size(325, 89);
		this.orgUnitGroupBox.TabIndex = 22;
		this.orgUnitGroupBox.TabStop = false;
		this.orgUnitGroupBox.Text = StringResources.Lookup(1497172804);
		this.orgUnitRichTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.orgUnitRichTextBox.BackColor = SystemColors.Control;
		this.orgUnitRichTextBox.BorderStyle = BorderStyle.None;
		this.orgUnitRichTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.orgUnitRichTextBox.Location = new Point(6, 18);
		this.orgUnitRichTextBox.Name = StringResources.Lookup(1497172844);
		this.orgUnitRichTextBox.Size = new Size(313, 65);
		this.orgUnitRichTextBox.TabIndex = 16;
		this.orgUnitRichTextBox.Text = "";
		this.companyGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.companyGroupBox.Controls.Add(this.companyRichTextBox);
		this.companyGroupBox.Location = new Point(7, 104);
		this.companyGroupBox.Name = StringResources.Lookup(1497172630);
		this.companyGroupBox.Size = new Size(246, 89);
		this.companyGroupBox.TabIndex = 21;
		this.companyGroupBox.TabStop = false;
		this.companyGroupBox.Text = StringResources.Lookup(1497172664);
		this.companyRichTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.companyRichTextBox.BackColor = SystemColors.Control;
		this.companyRichTextBox.BorderStyle = BorderStyle.None;
		this.companyRichTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.companyRichTextBox.Location = new Point(6, 18);
		this.companyRichTextBox.Name = StringResources.Lookup(1497172652);
		this.companyRichTextBox.Size = new Size(234, 65);
		this.companyRichTextBox.TabIndex = 16;
		this.companyRichTextBox.Text = "";
		this.mobileLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.mobileLabel.AutoSize = true;
		this.mobileLabel.Location = new Point(263, 35);
		this.mobileLabel.Name = StringResources.Lookup(1497172690);
		this.mobileLabel.Size = new Size(47, 13);
		this.mobileLabel.TabIndex = 19;
		this.mobileLabel.Text = StringResources.Lookup(1497172679);
		this.mobileTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.mobileTextBox.BackColor = SystemColors.Control;
		this.mobileTextBox.BorderStyle = BorderStyle.None;
		this.mobileTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.mobileTextBox.Location = new Point(331, 33);
		this.mobileTextBox.Name = StringResources.Lookup(1497172720);
		this.mobileTextBox.Size = new Size(253, 15);
		this.mobileTextBox.TabIndex = 20;
		this.vatPayerLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.vatPayerLabel.AutoSize = true;
		this.vatPayerLabel.Location = new Point(263, 9);
		this.vatPayerLabel.Name = StringResources.Lookup(1497172709);
		this.vatPayerLabel.Size = new Size(66, 13);
		this.vatPayerLabel.TabIndex = 17;
		this.vatPayerLabel.Text = StringResources.Lookup(1497172490);
		this.vatPayerTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.vatPayerTextBox.BackColor = SystemColors.Control;
		this.vatPayerTextBox.BorderStyle = BorderStyle.None;
		this.vatPayerTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.vatPayerTextBox.Location = new Point(331, 6);
		this.vatPayerTextBox.Name = StringResources.Lookup(1497172536);
		this.vatPayerTextBox.Size = new Size(253, 15);
		this.vatPayerTextBox.TabIndex = 18;
		this.dicLabel.AutoSize = true;
		this.dicLabel.Location = new Point(9, 10);
		this.dicLabel.Name = StringResources.Lookup(1497172525);
		this.dicLabel.Size = new Size(28, 13);
		this.dicLabel.TabIndex = 0;
		this.dicLabel.Text = StringResources.Lookup(1497170913);
		this.icoLabel.AutoSize = true;
		this.icoLabel.Location = new Point(9, 35);
		this.icoLabel.Name = StringResources.Lookup(1497172573);
		this.icoLabel.Size = new Size(28, 13);
		this.icoLabel.TabIndex = 1;
		this.icoLabel.Text = StringResources.Lookup(1497172557);
		this.dkpTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.dkpTextBox.BackColor = SystemColors.Control;
		this.dkpTextBox.BorderStyle = BorderStyle.None;
		this.dkpTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.dkpTextBox.Location = new Point(92, 80);
		this.dkpTextBox.Name = StringResources.Lookup(1497172606);
		this.dkpTextBox.Size = new Size(163, 15);
		this.dkpTextBox.TabIndex = 15;
		this.icDphLabel.AutoSize = true;
		this.icDphLabel.Location = new Point(9, 59);
		this.icDphLabel.Name = StringResources.Lookup(1497172590);
		this.icDphLabel.Size = new Size(46, 13);
		this.icDphLabel.TabIndex = 2;
		this.icDphLabel.Text = StringResources.Lookup(1497172371);
		this.dkpLabel.AutoSize = true;
		this.dkpLabel.Location = new Point(9, 82);
		this.dkpLabel.Name = StringResources.Lookup(1497172358);
		this.dkpLabel.Size = new Size(84, 13);
		this.dkpLabel.TabIndex = 3;
		this.dkpLabel.Text = StringResources.Lookup(1497170738);
		this.icDphTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.icDphTextBox.BackColor = SystemColors.Control;
		this.icDphTextBox.BorderStyle = BorderStyle.None;
		this.icDphTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.icDphTextBox.Location = new Point(92, 57);
		this.icDphTextBox.Name = StringResources.Lookup(1497172406);
		this.icDphTextBox.Size = new Size(163, 15);
		this.icDphTextBox.TabIndex = 14;
		this.dicTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.dicTextBox.BackColor = SystemColors.Control;
		this.dicTextBox.BorderStyle = BorderStyle.None;
		this.dicTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.dicTextBox.Location = new Point(92, 8);
		this.dicTextBox.Name = StringResources.Lookup(1497172443);
		this.dicTextBox.Size = new Size(163, 15);
		this.dicTextBox.TabIndex = 12;
		this.icoTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.icoTextBox.BackColor = SystemColors.Control;
		this.icoTextBox.BorderStyle = BorderStyle.None;
		this.icoTextBox.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.icoTextBox.Location = new Point(92, 33);
		this.icoTextBox.Name = StringResources.Lookup(1497172427);
		this.icoTextBox.Size = new Size(163, 15);
		this.icoTextBox.TabIndex = 13;
		this.statusLabel.Dock = DockStyle.Top;
		this.statusLabel.Font = new Font(StringResources.Lookup(1497171027), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.statusLabel.ForeColor = Color.Black;
		this.statusLabel.Location = new Point(3, 16);
		this.statusLabel.Name = StringResources.Lookup(1497175421);
		this.statusLabel.Size = new Size(594, 201);
		this.statusLabel.TabIndex = 1;
		this.statusLabel.Text = StringResources.Lookup(1497172969);
		this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.dataGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.dataGroupBox.Controls.Add(this.statusLabel);
		this.dataGroupBox.Controls.Add(this.dataPanel);
		this.dataGroupBox.Location = new Point(6, 50);
		this.dataGroupBox.Name = StringResources.Lookup(1497172868);
		this.dataGroupBox.Size = new Size(600, 220);
		this.dataGroupBox.TabIndex = 29;
		this.dataGroupBox.TabStop = false;
		this.dataGroupBox.Text = StringResources.Lookup(1497172907);
		this.warningLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.warningLabel.Font = new Font(StringResources.Lookup(1497171027), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.warningLabel.ForeColor = Color.FromArgb(255, 128, 0);
		this.warningLabel.Location = new Point(6, 273);
		this.warningLabel.Name = StringResources.Lookup(1497175374);
		this.warningLabel.Size = new Size(600, 110);
		this.warningLabel.TabIndex = 30;
		this.warningLabel.Text = StringResources.Lookup(1497173940);
		this.warningLabel.Visible = false;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.Controls.Add(this.warningLabel);
		base.Controls.Add(this.dataGroupBox);
		base.Controls.Add(this.browseButton);
		base.Controls.Add(this.filePathLabel);
		base.Controls.Add(this.filePathTextBox);
		base.Name = StringResources.Lookup(1497174310);
		base.Size = new Size(612, 390);
		this.dataPanel.ResumeLayout(false);
		this.dataPanel.PerformLayout();
		this.orgUnitGroupBox.ResumeLayout(false);
		this.companyGroupBox.ResumeLayout(false);
		this.dataGroupBox.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
