/*
 * Hosts wizard pages one at a time in a view area and moves between them with the Back, Next,
 * Finish and Cancel buttons. GetView<T> creates each page type once and only if it reports IsUsed,
 * adds it to a list and wires its callbacks back into the form. Navigate swaps the shown page,
 * firing the old page's Deactive and Prerelay hooks and the new page's Postrelay and Active hooks.
 * OnOperateCompleted hands the shared status and session to the new page and sets the buttons from
 * it. Forward moves follow a fixed order from BramelinPanel through BramelinDriverPanel and
 * PrintSettingsDialog to ModeSelectionPanel, whose final step prints and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// ページを順に切り替えるウィザード ダイアログ
/// </summary>
public sealed class WizardForm : Form
{

	#region Variables

	private WizardPage _CurrentView;
	/// <summary>
	/// Pages in the order they were first created, with the list itself created on first use by
	/// GetPages. Previous and next pages are found by position in this list, not by type.
	/// </summary>
	private IList<WizardPage> _Views;
	/// <summary>
	/// Status and session are handed to pages in OnOperateCompleted each time a page is shown.
	/// Values replaced through SetStatus or SetContext reach only pages shown afterwards.
	/// </summary>
	private BramelinInfoStatus _InfoStatus;
	private BramelinSession _db;
	private IContainer components;
	private FlowLayoutPanel pButtonArea;
	private Panel pViewArea;
	private Button btnFinish;
	private Button btnNext;
	private Button btnBack;
	private Button btnCancel;

	#endregion

	#region Controls Create Event Functions

	/// <summary>
	/// コンストラクタ
	/// </summary>
	/// <param name="info"></param>
	/// <param name="db"></param>
	internal WizardForm(BramelinInfoStatus info, BramelinSession db)
	{
		InitializeComponent();
		this.Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
		
		//
		// 各パラメータを保持
		//
		this._InfoStatus = info;
		// Both must be stored before InitView, because the first navigation runs
		// OnOperateCompleted, which passes them to the first page.
		this._db = db;

		//
		// 画面初期化
		//
		this.InitView();
		
	}

	#endregion

	#region Get/Set Properties

	/// <summary>
	/// 現在のビューを取得
	/// </summary>
	/// <returns></returns>
	public WizardPage GetView()
	{
		return this._CurrentView;
	}

	/// <summary>
	/// 現在のビューを設定
	/// </summary>
	/// <param name="view"></param>
	public void ShowPage(WizardPage view)
	{
		this._CurrentView = view;
		// Clearing first keeps exactly one page in the view area.
		this.pViewArea.Controls.Clear();
		this.GetView().Dock = DockStyle.Fill;
		this.pViewArea.Controls.Add(this.GetView());
	}
	
	/// <summary>
	/// 前のビューを取得
	/// </summary>
	/// <returns>前のビュー(無い時は null を返却)</returns>
	public WizardPage GetPreviousPage()
	{
		WizardPage ret = null;
		// IndexOf gives -1 when no page is current, so the index > 0 test returns null both then
		// and on the first page.
		int index = GetPages().IndexOf(this.GetView());
		if (index > 0)
		{
			ret = GetPages()[index - 1];
		}
		return ret;
	}
	/// <summary>
	/// 後ろのビューを取得
	/// </summary>
	/// <returns>後ろのビュー(無い時は null を返却)</returns>
	public WizardPage GetNextPage()
	{
		WizardPage ret = null;
		int index = GetPages().IndexOf(this.GetView());
		// On the last page (index Count-1) this returns null. With no current page, the index is
		// -1 and the first page is returned. Example: with three pages and the current one at
		// index 1, the page at index 2 is returned.
		if (index < GetPages().Count - 1)
		{
			ret = GetPages()[index + 1];
		}
		return ret;
	}

	/// <summary>
	/// ビュー一覧を取得
	/// </summary>
	/// <returns></returns>
	public IList<WizardPage> GetPages()
	{
		if (_Views == null)
		{
			_Views = new List<WizardPage>();
		}
		return _Views;
	}

	internal BramelinInfoStatus GetStatus()
	{
		return this._InfoStatus;
	}
	internal void SetStatus(BramelinInfoStatus infoStatus)
	{
		this._InfoStatus = infoStatus;
	}

	internal BramelinSession GetContext()
	{
		return this._db;
	}
	internal void SetContext(BramelinSession db)
	{
		this._db = db;
	}
	#endregion

	#region Initialize Function

	/// <summary>
	/// 最初のビューを表示
	/// </summary>
	private void InitView()
	{
		//
		// 最初に表示するビューを設定
		//
		Navigate(GetView<BramelinPanel>(), InitContext.None);
	}
	
	/// <summary>
	/// 指定した型のビューが存在するかを返す
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	private bool Exists(Type type)
	{
		//
		// 返却値初期 false
		//
		bool isExists = false;
		
		//
		// 独自リストから指定したビューを探す
		//
		foreach (WizardPage view in GetPages())
		{
			// The match is on the exact type, so a subclass of the requested type does not count
			// as existing.
			if (view.GetType() == type)
			{
				isExists = true;
				break;
			}
		}
					
		//
		//  存在するかを返す
		//
		return isExists;
	}
	#endregion

	#region Controls State

	/// <summary>
	/// Navigating to the page already shown does nothing, so no hooks fire twice.
	/// </summary>
	public void Navigate(WizardPage newView, InitContext operationType)
	{
		// A null newView, which GetView<T> returns when the page already exists or is not used,
		// leaves the current page shown.
		if (newView != null && (this.GetView() != newView))
		{

			// 現在のビューの非活性、活性化前イベントを発火
			GetView()?.Deactive(operationType);
			GetView()?.Prerelay(operationType);


			//
			// ビューの切替
			//
			ShowPage(newView);
			newView.Dock = DockStyle.Fill;
			pViewArea.Controls.Clear();
			pViewArea.Controls.Add(newView);


			//
			// 現在のビューの非活性、活性化後イベントを発火
			GetView()?.Postrelay(operationType);
			// OnOperateCompleted runs between Postrelay and Active, so the page has its status,
			// session and buttons set before its Active hook fires.
			OnOperateCompleted(newView);
			GetView()?.Active(operationType);
		}
	}

	/// <summary>
	/// Returns a new page of type T only the first time T is requested and only if the page reports
	/// IsUsed. Otherwise it returns null, which Navigate treats as staying put. A T that is not a
	/// WizardPage also yields null.
	/// </summary>
	private WizardPage GetView<T>() where T : new()
	{
		//
		// ビュー初期 null
		//
		WizardPage view = null;
		
		//
		// 指定したビューが存在せず
		//
		if (!Exists(typeof(T)))
		{
			//
			// 指定したビューのインスタンスを生成
			//
			var newView = new T() as WizardPage;
	
			//
			// 使用する場合
			//
			if (newView != null && newView.IsUsed())
			{
				//
				// ビュー 一覧に追加
				//
				GetPages().Add(newView);

				// 戻る、更新、実行のイベント追加
				newView.AddPreviousAction(OnBackRequested);
				// These callbacks let a page ask for Back, for Finish or for a refresh of the
				// buttons without holding a reference to the form.
				newView.AddUpdatedAction(OnPageUpdated);
				newView.AddExecuteAction(OnActionRequested);

				view = newView;
			}
		}
		
		//
		// ビュー が返却される
		//
		return view;
	}

	/// <summary>
	/// コントロール 状態の設定
	/// </summary>
	/// <param name="current"></param>
	protected void OnOperateCompleted(WizardPage current)
	{
		//
		// ボタンのキャプション、表示状態の設定
		//
		this.pButtonArea.Visible = ((current.IsCancelUSED()) || (current.IsPreviousUSED()) || (current.IsNextUSED()));
		// Status and session are handed over on every display, including a return through Back.
		if (current is BramelinPanel)
		{
			((BramelinPanel)current).LoadInfo(this.GetStatus(), this.GetContext());
		}
		else if (current is BramelinDriverPanel)
		{
			((BramelinDriverPanel)current).AttachSession(this.GetContext());
		}
		if (current is PrintSettingsDialog)
		{
			((PrintSettingsDialog)current).OnSessionChanged(this.GetContext());
		}
		
		// A null entry leaves the button's earlier caption and image in place, while its
		// visibility is still set from the page on the following line.
		ImageEntry entry = current.GetBackButtonEntry();
		if (entry != null) {
			SetButtonState(this.btnBack, entry.GetName(), entry.GetImage());
		}
		this.btnBack.Visible = current.IsBackButtonUsed();
		
		entry = current.GetNextButtonEntry();
		if (entry != null) {
			SetButtonState(this.btnNext, entry.GetName(), entry.GetImage());
		}
		this.btnNext.Visible = current.IsNextButtonUsed();
		
		entry = current.GetFinishButtonEntry();
		if (entry != null) {
			SetButtonState(this.btnFinish, entry.GetName(), entry.GetImage());
		}
		this.btnFinish.Visible = current.IsFinishButtonUsed();
		
		entry = current.GetCancelButtonEntry();
		if (entry != null) {
			SetButtonState(this.btnCancel, entry.GetName(), entry.GetImage());
		}
		this.btnCancel.Visible = current.IsCancelButtonUsed();
		
		
		// Enabled states are applied after all visibility is set, then the page's own Wizard hook
		// runs last.
		ReflectFinishAndNextButtonEnabled();
		current.Wizard();
	}
	private void SetButtonState(Button button, string caption, Image icon)
	{
		if (button != null) {
			button.Visible = true;
			button.Text = caption;
			button.Image = icon;
			Size size = TextRenderer.MeasureText(caption, button.Font, button.Size, TextFormatFlags.Default);
			// The width is the text width plus 30 px, plus 16 px when an icon is shown, with a
			// floor of 120. For example, a 70 px caption with an icon gives 116, which is raised
			// to 120, while a 100 px caption gives 146.
			int width = size.Width + 30 + (icon != null ? 16: 0);
			if (width < 120 ) {
				width = 120;
			}
			button.Size = new Size(width, button.Size.Height);
		}
	}
	private void ReflectFinishAndNextButtonEnabled()
	{
		// On the first two page types, Finish follows HasData or IsDriverReady. Next is disabled
		// only while the page has not finished painting and has a non-blank subtitle or driver
		// name.
		BramelinPanel currentView = GetView() as BramelinPanel;
		
		if (currentView != null) {
			btnFinish.Enabled = currentView.HasData();
			if (!GetView().IsPaintEnd() && !String.IsNullOrWhiteSpace(currentView.GetSubtitle())) {
				btnNext.Enabled = false;
			} else {
				btnNext.Enabled = true;
			}
		} else {
			BramelinDriverPanel driverView = GetView() as BramelinDriverPanel;
			if (driverView != null) {
				btnFinish.Enabled = driverView.IsDriverReady();
				if (!GetView().IsPaintEnd() && !String.IsNullOrWhiteSpace(driverView.GetDriverName())) {
					btnNext.Enabled = false;
				} else {
					btnNext.Enabled = true;
				}
			} else {
				// Any other page enables both buttons.
				btnFinish.Enabled = true;
				btnNext.Enabled = true;
			}
		}
	}

	#endregion

	#region Event Functions

	private void OnButtonClicked(object obj, EventArgs e)
	{
		// Back, Next and Finish share this handler. Next and Finish differ only in the isNext flag
		// given to GoForward.
		if (obj == btnBack) {
			GoBack();
			return;
		}
		if (obj == btnNext) {
			GoForward(true);
			return;
		}
		if (obj == btnFinish) {
			GoForward(false);
		}
	}

	private void GoBack()
	{
		// Back works only between adjacent steps of the fixed order. For example, from
		// PrintSettingsDialog it moves only if the previous page in the list is a
		// BramelinDriverPanel; otherwise nothing happens.
		Type type = GetView().GetType();
		WizardPage previous = GetPreviousPage();
		if (previous == null)
		{
			return;
		}
		Type previousType = previous.GetType();

		//
		// 直前のビューが一つ前の段階である場合のみ戻る
		//
		if ((type == typeof(BramelinDriverPanel) && previousType == typeof(BramelinPanel))
			|| (type == typeof(PrintSettingsDialog) && previousType == typeof(BramelinDriverPanel))
			|| (type == typeof(ModeSelectionPanel) && previousType == typeof(PrintSettingsDialog)))
		{
			Navigate(previous, InitContext.Prev);
		}
	}

	private void GoForward(bool isNext)
	{
		WizardPage current = GetView();
		Type type = current.GetType();

		bool canProceed;
		// On BramelinPanel, Next requires EnsureDecrypted to succeed, while Finish checks
		// IsPreviousUSED. The other three page types check IsPreviousUSED for both, and any other
		// type ends the move.
		if (type == typeof(BramelinPanel))
		{
			canProceed = isNext ? ((BramelinPanel)current).EnsureDecrypted() : current.IsPreviousUSED();
		}
		else if (type == typeof(BramelinDriverPanel) || type == typeof(PrintSettingsDialog) || type == typeof(ModeSelectionPanel))
		{
			canProceed = current.IsPreviousUSED();
		}
		else
		{
			return;
		}
		if (!canProceed)
		{
			return;
		}

		//
		// 「次へ」以外の場合は現在のビューの処理結果を確認
		//
		if (!isNext && !current.IsUsed())
		{
			return;
		}

		//
		// 次のビューが存在する場合はビュー 切替え
		//
		WizardPage next = GetNextPage();
		// A next page already in the list is reused, so it keeps its state from an earlier visit.
		if (next != null)
		{
			Navigate(next, InitContext.Next);
			return;
		}

		//
		// 次のビューのインスタンスを生成して切替え
		//
		if (type == typeof(BramelinPanel))
		{
			// With no page after the current one yet, the next type in the fixed order is created.
			// If GetView<T> returns null, Navigate leaves the current page shown.
			Navigate(GetView<BramelinDriverPanel>(), InitContext.Next);
		}
		else if (type == typeof(BramelinDriverPanel))
		{
			Navigate(GetView<PrintSettingsDialog>(), InitContext.Next);
		}
		else if (type == typeof(PrintSettingsDialog))
		{
			Navigate(GetView<ModeSelectionPanel>(), InitContext.Next);
		}
		else
		{
			// Only ModeSelectionPanel reaches this branch, given the type checks above, so the
			// cast holds.
			ModeSelectionPanel modeView = (ModeSelectionPanel)current;
			BramelinDialogs.PrintReport(this, GetContext(), modeView.GetSelectedChoice(), modeView.GetItemTitle(), modeView.GetItemKey(), modeView.GetItemDetail());
			this.Close();
		}
	}

	public void OnBackRequested()
	{
		// Page callbacks go through the button handler, so page-triggered moves follow the same
		// rules as clicks.
		OnButtonClicked(btnBack, EventArgs.Empty);
	}

	public void OnActionRequested()
	{
		OnButtonClicked(btnFinish, EventArgs.Empty);
	}

	/// <summary>
	/// Runs when a page reports an update, so the enabled states and the Finish caption follow the
	/// page's current data.
	/// </summary>
	protected void OnPageUpdated()
	{
		ReflectFinishAndNextButtonEnabled();
		ReflectFinishButtonCaption();
	}

	private void ReflectFinishButtonCaption()
	{
		ModeSelectionPanel modeView = GetView() as ModeSelectionPanel;
		if (modeView == null)
		{
			return;
		}
		// The caption is set through SetButtonState, which also resizes the button.
		// ChoiceKind.None hides Finish, and values not listed leave it unchanged.
		switch (modeView.GetSelectedChoice())
		{
			case ChoiceKind.None:
				btnFinish.Visible = false;
				break;
			case ChoiceKind.Preview:
				btnFinish.Visible = false;
				SetButtonState(btnFinish, StringResources.Lookup(1497203380), null);
				break;
			case ChoiceKind.Print:
				SetButtonState(btnFinish, StringResources.Lookup(1497203435), null);
				break;
			case ChoiceKind.Save:
				SetButtonState(btnFinish, StringResources.Lookup(1497203240), null);
				break;
		}
	}

	void OnCancelButtonClicked(object obj, EventArgs e)
	{
		// Cancel closes the form without consulting the current page.
		this.Close();
	}
	#endregion

	#region Protected Event Functions

	/// <summary>
	/// Disposing managed resources
	/// </summary>
	/// <param name="disposing">true to dispose managed resources, false to do nothing</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (this.components != null) {
				this.components.Dispose();
			}
		}

		base.Dispose(disposing);
	}
	
	#endregion

	/// <summary>
	/// pButtonArea flows right to left, so Cancel sits rightmost, followed by Finish, Next and
	/// Back. A button widened by SetButtonState pushes its neighbours aside instead of overlapping
	/// them.
	/// </summary>
	private void InitializeComponent()
	{
		this.pButtonArea = new FlowLayoutPanel();
		this.btnCancel = new Button();
		this.btnFinish = new Button();
		this.btnNext = new Button();
		this.btnBack = new Button();
		this.pViewArea = new Panel();
		this.pButtonArea.SuspendLayout();
		this.SuspendLayout();
		// 
		// pButtonArea
		// 
		this.pButtonArea.BackColor = Color.WhiteSmoke;
		this.pButtonArea.Controls.Add(this.btnCancel);
		this.pButtonArea.Controls.Add(this.btnFinish);
		this.pButtonArea.Controls.Add(this.btnNext);
		this.pButtonArea.Controls.Add(this.btnBack);
		this.pButtonArea.Dock = DockStyle.Bottom;
		this.pButtonArea.FlowDirection = FlowDirection.RightToLeft;
		this.pButtonArea.Location = new Point(0, 446);
		this.pButtonArea.Name = StringResources.Lookup(1497203089);
		this.pButtonArea.Size = new Size(800, 42);
		this.pButtonArea.TabIndex = 0;
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new Point(677, 3);
		this.btnCancel.Name = StringResources.Lookup(1497176492);
		this.btnCancel.Size = new Size(120, 36);
		this.btnCancel.TabIndex = 3;
		this.btnCancel.Text = StringResources.Lookup(1497203076);
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new EventHandler(this.OnCancelButtonClicked);
		// 
		// btnFinish
		// 
		this.btnFinish.Location = new Point(553, 3);
		this.btnFinish.Margin = new Padding(1, 3, 1, 3);
		this.btnFinish.Name = StringResources.Lookup(1497203153);
		this.btnFinish.Size = new Size(120, 36);
		this.btnFinish.TabIndex = 0;
		this.btnFinish.Text = StringResources.Lookup(1497203136);
		this.btnFinish.UseVisualStyleBackColor = true;
		this.btnFinish.Click += new EventHandler(this.OnButtonClicked);
		// 
		// btnNext
		// 
		this.btnNext.Location = new Point(429, 3);
		this.btnNext.Margin = new Padding(1, 3, 1, 3);
		this.btnNext.Name = StringResources.Lookup(1497203171);
		this.btnNext.Size = new Size(122, 36);
		this.btnNext.TabIndex = 1;
		this.btnNext.Text = StringResources.Lookup(1497202973);
		this.btnNext.UseVisualStyleBackColor = true;
		this.btnNext.Click += new EventHandler(this.OnButtonClicked);
		// 
		// btnBack
		// 
		this.btnBack.Location = new Point(305, 3);
		this.btnBack.Margin = new Padding(1, 3, 3, 3);
		this.btnBack.Name = StringResources.Lookup(1497202996);
		this.btnBack.Size = new Size(120, 36);
		this.btnBack.TabIndex = 2;
		this.btnBack.Text = StringResources.Lookup(1497202982);
		this.btnBack.UseVisualStyleBackColor = true;
		this.btnBack.Click += new EventHandler(this.OnButtonClicked);
		// 
		// pViewArea
		// 
		this.pViewArea.Dock = DockStyle.Fill;
		this.pViewArea.Location = new Point(0, 0);
		this.pViewArea.Name = StringResources.Lookup(1497203031);
		this.pViewArea.Size = new Size(800, 446);
		this.pViewArea.TabIndex = 1;
		// 
		// WizardForm
		// 
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(800, 488);
		this.Controls.Add(this.pViewArea);
		this.Controls.Add(this.pButtonArea);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResources.Lookup(1497203014);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringResources.Lookup(1497203048);
		this.pButtonArea.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
