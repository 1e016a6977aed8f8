/*
 * When the form is first shown, it starts a background task that runs the callback carried in the
 * handler parameters, handing it a status-update delegate and this form's cancellation token. A
 * continuation stores the task's result and closes the form on the UI thread. Closing the form
 * while the task field is still set asks the user to confirm, and signals the cancellation source
 * only if they agree. The task field doubles as the "still running" flag: it is cleared just
 * before the completion-driven Close, so that close happens without a prompt.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.Task;

namespace BrameLinViewer.Forms
{
/// <summary>
/// Φόρμα προόδου για εμφάνιση αποτελεσμάτων
/// </summary>
public sealed class FormGenerateAsync : Form
{
	/// <summary>
	/// Passed unchanged into the AsyncTaskParam built in OnShown.
	/// </summary>
	private readonly Invoker _proxy;

	private readonly AsyncTaskParams _handler;

	/// <summary>
	/// Set in OnShown and cleared by Complete; ConfirmCancel treats a non-null value as work still
	/// running.
	/// </summary>
	private System.Threading.Tasks.Task<object> _task;

	private bool _cancelConfirmed;

	/// <summary>
	/// Assigned only when the task ran to completion, so it stays null after a cancelled or faulted
	/// run.
	/// </summary>
	private object _result;

	/// <summary>
	/// One source per form, created in the constructor; its token goes to the task, and Cancel is
	/// called on a confirmed close.
	/// </summary>
	private CancelationTokenSourceChdu _cancellation;

	private IContainer _components;

	private FlowLayoutPanel _buttonPanel;

	private Button _cancelButton;

	private PictureBox _iconPictureBox;

	private TextBox _titleTextBox;

	private TextBox _descriptionTextBox;

	/// <summary>
	/// Δημιουργία της φόρμας
	/// </summary>
	/// <param name="proxy">
	/// Ο διαμεσολαβητής της διαδικασίας
	/// </param>
	/// <param name="handler">
	/// Η ενέργεια που εκτελείται
	/// </param>
	/// <param name="title">
	/// Ο τίτλος της φόρμας
	/// </param>
	/// <param name="resultKind">
	/// Η Πληροφορία αποτελέσματος
	/// </param>
	/// <param name="useKindAsTitle">
	/// Αν η Πληροφορία αποτελέσματος εμφανίζεται αυτούσια
	/// </param>
	internal FormGenerateAsync(Invoker proxy, AsyncTaskParams handler, string title, string resultKind = null, bool useKindAsTitle = false)
	{
		InitializeComponent();
		Icon = ResourcesHandler.GetResourceFile<Icon>("BrameLinViewer", "Resources", "taxisdrv_viewer.ico", SFunctions.GetIconFromStream);
		Text = title;
		if (useKindAsTitle)
		{
			_titleTextBox.Text = resultKind;
		}
		else
		{
			// When resultKind is null or empty, its part and the first table string are both
			// dropped, leaving the prefix followed by the second table string.
			_titleTextBox.Text = "Αποτελέσματα του " + (string.IsNullOrEmpty(resultKind) ? string.Empty : resultKind + StringTable.eba(-1236749777)) + StringTable.eba(-1236747746);
		}

		_proxy = proxy;
		_handler = handler;
		_task = null;
		_cancellation = new CancelationTokenSourceChdu();
	}

	/// <summary>
	/// Ερώτηση αν ο χρήστης επιβεβαίωσε τη διακοπή
	/// </summary>
	public bool IsCancelConfirmed()
	{
		return this._cancelConfirmed;
	}

	private void SetCancelConfirmed(bool value)
	{
		this._cancelConfirmed = value;
	}

	/// <summary>
	/// Ερώτηση για την ασύγχρονη διαδικασία που εμφανίζει τα αποτελέσματα
	/// </summary>
	public System.Threading.Tasks.Task<object> ActiveTask
	{
		get { return this._task; }
	}

	public object RetVal
	{
		get { return _result; }
	}

	public System.Threading.Tasks.Task<object> GetTask()
	{
		return this._task;
	}

	/// <summary>
	/// Ερώτηση για το αποτέλεσμα της διαδικασίας
	/// </summary>
	public object GetResult()
	{
		return _result;
	}

	/// <summary>
	/// The on shown.
	/// </summary>
	/// <param name="e">
	/// The e.
	/// </param>
	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		// Starting here rather than in the constructor means the window handle exists, which the
		// Invoke calls in UpdateStatus and Complete need.
		_task = new TaskFactory().StartNew<object>(
			RunOperation, 
			new AsyncTaskParam(_proxy, new AsyncTaskParams(_handler, _cancellation.Token), UpdateStatus))
			.ContinueWith<object>(Complete);
	}

	private void UpdateStatus(object text)
	{
		// Called from the background task through the delegate in AsyncTaskParam, so the update is
		// marshalled to the UI thread; a non-string argument clears the box because "as" yields
		// null.
		if (_descriptionTextBox.InvokeRequired)
		{
			_descriptionTextBox.Invoke(
				new MethodInvoker(
					delegate
					{
						_descriptionTextBox.Text = text as string;
					}));
		}
		else
		{
			_descriptionTextBox.Text = text as string;
		}
	}

	/// <summary>
	/// The on closing.
	/// </summary>
	/// <param name="e">
	/// The e.
	/// </param>
	protected override void OnClosing(CancelEventArgs e)
	{
		base.OnClosing(e);
		if (!ConfirmCancel())
		{
			// Setting Cancel keeps the form open and the task running when the user declines.
			e.Cancel = true;
			return;
		}

		_cancellation.Cancel();
	}

	private bool ConfirmCancel()
	{
		// With no task (finished, or never started), closing needs no confirmation.
		if (_task != null)
		{
			if (
				MessageBox.Show(
					"Δεν έχουν εμφανιστεί όλα τα αποτελέσματα. Είστε βέβαιοι ότι επιθυμείτε να διακοπεί η εμφάνιση των αποτελεσμάτων;", 
					"Προειδοποίηση", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Exclamation, 
					MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				SetCancelConfirmed(true);
				return true;
			}

			return false;
		}

		return true;
	}

	private object RunOperation(object state)
	{
		object result = null;
		// The callback receives the whole AsyncTaskParam, not just its TaskParams; any other state
		// type yields a null result without calling anything.
		var context = state as AsyncTaskParam;
		if (context != null)
		{
			result = context.TaskParams.Callback.Invoke(state);
		}

		return result;
	}

	/// <summary>
	/// Υλοποίηση της Dispose
	/// </summary>
	/// <param name="disposing">
	/// Αν γίνεται dispose
	/// </param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && _components != null)
		{
			_components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Φόρτωση του ελέγχου
	/// </summary>
	[SuppressMessage("ReSharper", "ResourceItemNotResolved")]
	private void InitializeComponent()
	{
		_buttonPanel = new FlowLayoutPanel();
		_cancelButton = new Button();
		_iconPictureBox = new PictureBox();
		_titleTextBox = new TextBox();
		_descriptionTextBox = new TextBox();
		_buttonPanel.SuspendLayout();
		((ISupportInitialize)_iconPictureBox).BeginInit();
		SuspendLayout();
		_buttonPanel.BackColor = SystemColors.ControlLight;
		_buttonPanel.Controls.Add(_cancelButton);
		_buttonPanel.Dock = DockStyle.Bottom;
		_buttonPanel.FlowDirection = FlowDirection.RightToLeft;
		_buttonPanel.Location = new Point(0, 89);
		_buttonPanel.Name = "flowLayoutPanel1";
		_buttonPanel.Size = new Size(356, 35);
		_buttonPanel.TabIndex = 14;
		_cancelButton.DialogResult = DialogResult.Cancel;
		_cancelButton.Location = new Point(278, 5);
		_cancelButton.Margin = new Padding(3, 5, 3, 5);
		_cancelButton.Name = "buttonCancel";
		_cancelButton.Size = new Size(75, 25);
		_cancelButton.TabIndex = 11;
		_cancelButton.Text = "Ακύρωση";
		_cancelButton.UseVisualStyleBackColor = true;
		_iconPictureBox.Image = Resource.spinner;
		_iconPictureBox.InitialImage = Resource.spinner;
		_iconPictureBox.Location = new Point(12, 12);
		_iconPictureBox.Name = "pb";
		_iconPictureBox.Size = new Size(65, 59);
		_iconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
		_iconPictureBox.TabIndex = 15;
		_iconPictureBox.TabStop = false;
		_titleTextBox.BackColor = Color.White;
		_titleTextBox.BorderStyle = BorderStyle.None;
		_titleTextBox.Location = new Point(83, 12);
		_titleTextBox.Multiline = true;
		_titleTextBox.Name = "XmlViewerTitle";
		_titleTextBox.ReadOnly = true;
		_titleTextBox.Size = new Size(265, 19);
		_titleTextBox.TabIndex = 16;
		_titleTextBox.Text = "XmlViewerTitle";
		_descriptionTextBox.BackColor = Color.White;
		_descriptionTextBox.BorderStyle = BorderStyle.None;
		_descriptionTextBox.Location = new Point(83, 37);
		_descriptionTextBox.Multiline = true;
		_descriptionTextBox.Name = "XmlViewerDescription";
		_descriptionTextBox.ReadOnly = true;
		_descriptionTextBox.Size = new Size(265, 46);
		_descriptionTextBox.TabIndex = 17;
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		CancelButton = _cancelButton;
		ClientSize = new Size(356, 124);
		Controls.Add(_descriptionTextBox);
		Controls.Add(_titleTextBox);
		Controls.Add(_iconPictureBox);
		Controls.Add(_buttonPanel);
		Name = "XmlViewer";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "XmlViewer";
		_buttonPanel.ResumeLayout(false);
		((ISupportInitialize)_iconPictureBox).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	private object Complete(System.Threading.Tasks.Task<object> t)
	{
		if (t.Status == TaskStatus.RanToCompletion)
		{
			_result = t.Result;
		}

		if (InvokeRequired)
		{
			// Invoke runs Close synchronously on the UI thread, after _result is assigned.
			Invoke(
				new MethodInvoker(
					() =>
					{
						// Clearing the task before Close makes ConfirmCancel return true at once,
						// so a normal finish shows no warning and cancels nothing.
						_task = null;
						Close();
					}));
		}
		else
		{
			_task = null;
			Close();
		}

		return t.Result;
	}
}
}
