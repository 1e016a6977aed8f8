/*
 * Shows one message at a time by stacking ten child views, all docked to fill the panel, and
 * making visible only the one that matches the message type. ShowMessage first records the type
 * and picks the view through ShowMessageView, then assigns Text, whose setter routes the string to
 * that same view by the stored type. Link clicks from the daily closure view are relayed to
 * handlers registered through AddLinkClickedHandler.
 */
using System.Drawing;
using System.Windows.Forms;
using BramelinDrv.CHDU;

public sealed class MessagePanel : System.Windows.Forms.UserControl
{
	#region Events

	// На тот случай, когда в тексте сообщения находится ссылка
	private LinkLabelLinkClickedEventHandler _linkClicked;

	/// <summary>
	/// Подписка на нажатие ссылки в тексте сообщения
	/// </summary>
	public void AddLinkClickedHandler(LinkLabelLinkClickedEventHandler handler)
	{
		// Handlers are combined on one delegate, so adding the same one twice makes it run twice
		// per click.
		this._linkClicked += handler;
	}
	/// <summary>
	/// Отписка от нажатия ссылки в тексте сообщения
	/// </summary>
	public void RemoveLinkClickedHandler(LinkLabelLinkClickedEventHandler handler)
	{
		this._linkClicked -= handler;
	}
	#endregion
	#region c-tor

	public MessagePanel()
	{
		InitializeComponent();
		// Only dailyClosureView's link clicks reach _linkClicked. The type is set to the enum's
		// default, but HideControls is called directly instead of ShowMessageView, so the panel
		// starts with no view visible.
		dailyClosureView.AddLinkClicked(new LinkLabelLinkClickedEventHandler(OnLinkClicked));
		SetMessageType(default(EMessageType));
		HideControls();
	}
	#endregion
	#region Props

	// Override
	public override string Text
	{
		get
		{
			return base.Text;
		}
		set
		{
			// A null string is ignored, so the shown view keeps its previous content.
			if (value == null)
				return;

			// Dispatches on the type stored by ShowMessageView, so setting Text before that sends
			// the text to the view of the previous type. The case groups here must match those in
			// ShowMessageView or the text lands in a hidden view. A type with no case goes to
			// base.Text, while ShowMessageView leaves every view hidden for it.
			switch (GetMessageType())
			{
				case EMessageType.TMT_INITIALIZATION:
					initializationView.LoadPayload(value);
					break;
				case EMessageType.TMT_DAILYCLOSURE:
					dailyClosureView.ShowClosure(value);
					break;
				case EMessageType.TMT_WARNING:
					warningMessageView.SetText(value);
					break;
				case EMessageType.TMT_IDENTITY:
					identityPanel.ShowIdentity(value);
					break;
				case EMessageType.TMT_LICENSEKEY:
					licenseKeyPanel.LoadKey(value);
					break;
				case EMessageType.TMT_DECLARFIOREQUEST:
				case EMessageType.TMT_DECLARFIOASKREQUEST:
				case EMessageType.TMT_DECLARFIOASKRESPONSE:
				case EMessageType.TMT_DECLARFIOREQUESTRESPONSE:
				case EMessageType.TMT_COLLATEIDFSREPORTREQUESTRESPONSE:
				case EMessageType.TMT_COLLATEGALFSREPORTREQUESTRESPONSE:
				case EMessageType.TMT_COLLATEABOFSREPORTREQUESTRESPONSE:
				case EMessageType.TMT_COLLATESOCALFSREPORTREQUESTRESPONSE:
					receiptViewer.ShowReceipt(value);
					break;
				case EMessageType.TMT_KVEDCORRECTREQUEST:
				case EMessageType.TMT_KVEDCORRECTRESPONSE:
				case EMessageType.TMT_KVEDASKCORRECTREQUEST:
				case EMessageType.TMT_KVEDASKCORRECTRESPONSE:
				case EMessageType.TMT_REGDATAREQUEST:
				case EMessageType.TMT_REGDATARESPONSE:
				case EMessageType.TMT_REGDATAASKREQUEST:
					detailReceiptPanel.SetText(value);
					break;
				case EMessageType.TMT_TOTAL:
					totalDisplayControl.ShowTotal(value);
					break;
				case EMessageType.TMT_RECEIPTINFO:
					receiptInfoViewer.LoadReceipt(value);
					break;
				case EMessageType.TMT_EMPTY:
					emptyMessageView.SetText(value);
					break;
				default:
					base.Text = value;
					break;
			}

		}//set
	}
	/// <summary>
	/// Текущий тип сообщения
	/// </summary>
	public EMessageType GetMessageType()
	{
		return _eType;
	}
	private void SetMessageType(EMessageType eType)
	{
		_eType = eType;
	}
	#endregion
	#region Methods

	public void ShowMessage(EMessageType eType, string exText)
	{
		// Order matters: the type must be stored before Text is assigned, since the setter routes
		// by it.
		ShowMessageView(eType);
		//
		Text = exText;
	}
	/// <summary>
	/// Показ контрола, соответствующего типу сообщения
	/// </summary>
	public void ShowMessageView(EMessageType eType)
	{
		SetMessageType(eType);
		// Every child is hidden first, so at most one view is visible after the switch; an
		// unlisted type leaves none visible.
		HideControls();

		switch (eType)
		{
			case EMessageType.TMT_INITIALIZATION:
				initializationView.Visible = true;
				break;
			case EMessageType.TMT_DAILYCLOSURE:
				dailyClosureView.Visible = true;
				break;
			case EMessageType.TMT_WARNING:
				warningMessageView.Visible = true;
				break;
			case EMessageType.TMT_IDENTITY:
				identityPanel.Visible = true;
				break;
			case EMessageType.TMT_LICENSEKEY:
				licenseKeyPanel.Visible = true;
				break;
			case EMessageType.TMT_DECLARFIOREQUEST:
			case EMessageType.TMT_DECLARFIOASKREQUEST:
			case EMessageType.TMT_DECLARFIOASKRESPONSE:
			case EMessageType.TMT_DECLARFIOREQUESTRESPONSE:
			case EMessageType.TMT_COLLATEIDFSREPORTREQUESTRESPONSE:
			case EMessageType.TMT_COLLATEGALFSREPORTREQUESTRESPONSE:
			case EMessageType.TMT_COLLATEABOFSREPORTREQUESTRESPONSE:
			case EMessageType.TMT_COLLATESOCALFSREPORTREQUESTRESPONSE:
				receiptViewer.Visible = true;
				break;
			case EMessageType.TMT_KVEDCORRECTREQUEST:
			case EMessageType.TMT_KVEDCORRECTRESPONSE:
			case EMessageType.TMT_KVEDASKCORRECTREQUEST:
			case EMessageType.TMT_KVEDASKCORRECTRESPONSE:
			case EMessageType.TMT_REGDATAREQUEST:
			case EMessageType.TMT_REGDATARESPONSE:
			case EMessageType.TMT_REGDATAASKREQUEST:
				detailReceiptPanel.Visible = true;
				break;
			case EMessageType.TMT_TOTAL:
				totalDisplayControl.Visible = true;
				break;
			case EMessageType.TMT_RECEIPTINFO:
				receiptInfoViewer.Visible = true;
				break;
			case EMessageType.TMT_EMPTY:
				emptyMessageView.Visible = true;
				break;
		}
	}
	/// <summary>
	/// Предварительное скрытие всех контролов
	/// </summary>
	void HideControls()
	{
		// Covers every control in Controls, which here is the ten views added in
		// InitializeComponent.
		foreach (Control ctrl in this.Controls)
		{
			ctrl.Visible = false;
		}
	}
	void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// The null check skips the call when no handler is subscribed.
		if (_linkClicked != null)
			_linkClicked(sender, e);
	}
	#endregion
	#region Designer

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.receiptInfoViewer = new ReceiptInfoViewer();
		this.totalDisplayControl = new TotalDisplayControl();
		this.detailReceiptPanel = new DetailReceiptPanel();
		this.receiptViewer = new ReceiptViewer();
		this.licenseKeyPanel = new LicenseKeyPanel();
		this.identityPanel = new IdentityPanel();
		this.warningMessageView = new WarningMessageView();
		this.dailyClosureView = new DailyClosureView();
		this.initializationView = new InitializationView();
		this.emptyMessageView = new EmptyMessageView();
		this.SuspendLayout();
		// 
		// receiptInfoViewer
		// 
		this.receiptInfoViewer.BackColor = Color.White;
		this.receiptInfoViewer.Dock = DockStyle.Fill;
		this.receiptInfoViewer.Location = new Point(0, 0);
		this.receiptInfoViewer.Name = "receiptInfoViewer";
		this.receiptInfoViewer.Size = new Size(724, 345);
		this.receiptInfoViewer.TabIndex = 8;
		// 
		// totalDisplayControl
		// 
		this.totalDisplayControl.BackColor = Color.White;
		this.totalDisplayControl.Dock = DockStyle.Fill;
		this.totalDisplayControl.Location = new Point(0, 0);
		this.totalDisplayControl.Name = "totalDisplayControl";
		this.totalDisplayControl.Size = new Size(724, 345);
		this.totalDisplayControl.TabIndex = 7;
		// 
		// detailReceiptPanel
		// 
		this.detailReceiptPanel.BackColor = Color.White;
		this.detailReceiptPanel.Dock = DockStyle.Fill;
		this.detailReceiptPanel.Location = new Point(0, 0);
		this.detailReceiptPanel.Name = "detailReceiptPanel";
		this.detailReceiptPanel.Size = new Size(724, 345);
		this.detailReceiptPanel.TabIndex = 6;
		// 
		// receiptViewer
		// 
		this.receiptViewer.Dock = DockStyle.Fill;
		this.receiptViewer.Location = new Point(0, 0);
		this.receiptViewer.Name = "receiptViewer";
		this.receiptViewer.Size = new Size(724, 345);
		this.receiptViewer.TabIndex = 5;
		// 
		// licenseKeyPanel
		// 
		this.licenseKeyPanel.BackColor = Color.White;
		this.licenseKeyPanel.Dock = DockStyle.Fill;
		this.licenseKeyPanel.Location = new Point(0, 0);
		this.licenseKeyPanel.Name = "licenseKeyPanel";
		this.licenseKeyPanel.Size = new Size(724, 345);
		this.licenseKeyPanel.TabIndex = 4;
		// 
		// identityPanel
		// 
		this.identityPanel.AutoScroll = true;
		this.identityPanel.BackColor = Color.White;
		this.identityPanel.Dock = DockStyle.Fill;
		this.identityPanel.Location = new Point(0, 0);
		this.identityPanel.Name = "identityPanel";
		this.identityPanel.Size = new Size(724, 345);
		this.identityPanel.TabIndex = 3;
		// 
		// warningMessageView
		// 
		this.warningMessageView.BackColor = Color.White;
		this.warningMessageView.Dock = DockStyle.Fill;
		this.warningMessageView.Location = new Point(0, 0);
		this.warningMessageView.Name = "warningMessageView";
		this.warningMessageView.Size = new Size(724, 345);
		this.warningMessageView.TabIndex = 2;
		// 
		// dailyClosureView
		// 
		this.dailyClosureView.BackColor = Color.White;
		this.dailyClosureView.Dock = DockStyle.Fill;
		this.dailyClosureView.Location = new Point(0, 0);
		this.dailyClosureView.Name = "dailyClosureView";
		this.dailyClosureView.Size = new Size(724, 345);
		this.dailyClosureView.TabIndex = 1;
		// 
		// initializationView
		// 
		this.initializationView.BackColor = Color.White;
		this.initializationView.Dock = DockStyle.Fill;
		this.initializationView.Location = new Point(0, 0);
		this.initializationView.Name = "initializationView";
		this.initializationView.Size = new Size(724, 345);
		this.initializationView.TabIndex = 0;
		// 
		// emptyMessageView
		// 
		this.emptyMessageView.BackColor = Color.White;
		this.emptyMessageView.Dock = DockStyle.Fill;
		this.emptyMessageView.Location = new Point(0, 0);
		this.emptyMessageView.Name = "emptyMessageView";
		this.emptyMessageView.Size = new Size(724, 345);
		this.emptyMessageView.TabIndex = 9;
		// 
		// MessagePanel
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.emptyMessageView);
		this.Controls.Add(this.receiptInfoViewer);
		this.Controls.Add(this.totalDisplayControl);
		this.Controls.Add(this.detailReceiptPanel);
		this.Controls.Add(this.receiptViewer);
		this.Controls.Add(this.licenseKeyPanel);
		this.Controls.Add(this.identityPanel);
		this.Controls.Add(this.warningMessageView);
		this.Controls.Add(this.dailyClosureView);
		this.Controls.Add(this.initializationView);
		this.Name = "MessagePanel";
		this.Size = new Size(724, 345);
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// Current message type, written only by SetMessageType and read by the Text setter to pick the
	/// target view.
	/// </summary>
	private EMessageType _eType;

	private System.ComponentModel.IContainer components = null;
	private InitializationView initializationView;
	private DailyClosureView dailyClosureView;
	private WarningMessageView warningMessageView;
	private IdentityPanel identityPanel;
	private LicenseKeyPanel licenseKeyPanel;
	private ReceiptViewer receiptViewer;
	private DetailReceiptPanel detailReceiptPanel;
	private TotalDisplayControl totalDisplayControl;
	private ReceiptInfoViewer receiptInfoViewer;
	private EmptyMessageView emptyMessageView;
}
