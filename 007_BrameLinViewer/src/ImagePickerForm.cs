/*
 * Lets the user pick one PNG file, loads it into a Bitmap held in a field, and shows it in a
 * picture box with its path in a read-only text box. The select handler sets or clears the bitmap,
 * the path and the preview together. The OK handler closes with OK only while a bitmap is held;
 * otherwise it shows an error and keeps the dialog open. Callers read the result through
 * GetSelectedImage once the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ImagePickerForm : Form
{
	#region Variables

	/// <summary>
	/// The selected image, or null until a file loads and again after a failed or missing file.
	/// GetSelectedImage returns this same instance, and the preview shows it too.
	/// </summary>
	private Bitmap _logo;
	private IContainer components;
	private Panel pnlButtons;
	private Button BtnCancel;
	private Button BtnOk;
	private PictureBox PictBoxLogo;
	private TextBox TxtSelectedImgPath;
	private Button SelectImgButton;

	#endregion

	#region Controls Create Event Functions

	/// <summary>
	/// ダイアログ 生成
	/// </summary>
	public ImagePickerForm()
	{
		//
		// コンポーネントの初期化
		//
		InitializeComponent();
	}

	#endregion
	#region Get/Set Proeprties

	/// <summary>
	/// イメージ取得
	/// </summary>
	/// <returns></returns>
	public Bitmap GetSelectedImage()
	{
		return _logo;
	}

	private void SetSelectedImage(Bitmap image)
	{
		_logo = image;
	}

	#endregion

	#region Event Functions

	/// <summary>
	/// イメージ 選択
	/// </summary>
	private void SelectImgButtonClick(object obj, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		try
		{
			//ダイアログのタイトルを設定する
			dialog.Title = "Select Institution Logo File";
			dialog.Filter = "PNG files (*.png)|*.png";
			//ユーザーが複数のファイルを選択可能かを示す値を設定する
			dialog.Multiselect = false;
			//ダイアログの表示
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// An empty or missing name goes to the else branch, which clears the bitmap, path
				// and preview together so the three never disagree.
				if ((!string.IsNullOrEmpty(dialog.FileName)) && (System.IO.File.Exists(dialog.FileName)))
				{
					// The Bitmap is built straight from the file, so a file that is not a readable
					// image clears the selection.
					try
					{
						this.SetSelectedImage(new Bitmap(dialog.FileName));
					}
					catch (ArgumentException)
					{
						this.SetSelectedImage(null);
						this.TxtSelectedImgPath.Text = string.Empty;
						this.PictBoxLogo.Image = null;
						return;
					}

					// This is reached only after the Bitmap constructor succeeded, so the path and
					// preview change only for a loaded image.
					this.TxtSelectedImgPath.Text = dialog.FileName;
					this.PictBoxLogo.Image = this.GetSelectedImage();
				}
				else
				{
					this.SetSelectedImage(null);
					this.TxtSelectedImgPath.Text = string.Empty;
					this.PictBoxLogo.Image = null;
				}
			}
		}
		finally
		{
			(dialog as IDisposable).Dispose();
		}
	}

	
	/// <summary>
	/// OKボタン クリック
	/// </summary>
	private void BtnOkClick(object obj, EventArgs e)
	{
		// 検査
		if (this.GetSelectedImage() != null)
		{
			// OK に設定
			this.DialogResult = DialogResult.OK;
		}
		else
		{
			// With no image held, the error box is owned by this form, and the dialog stays open
			// so the user can still pick a file or cancel.
			MessageBox.Show(this, "Please select an image.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// この段階では、DialogResult を None にしておく
			this.DialogResult = DialogResult.None;
		}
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
	/// Wires the picker button to SelectImgButtonClick and OK to BtnOkClick, while Cancel closes
	/// the dialog through its DialogResult property alone, with no handler.
	/// </summary>
	private void InitializeComponent()
	{
		this.pnlButtons = new Panel();
		this.BtnCancel = new Button();
		this.BtnOk = new Button();
		this.PictBoxLogo = new PictureBox();
		this.TxtSelectedImgPath = new TextBox();
		this.SelectImgButton = new Button();
		this.pnlButtons.SuspendLayout();
		((ISupportInitialize)(this.PictBoxLogo)).BeginInit();
		this.SuspendLayout();
		// 
		// pnlButtons
		// 
		this.pnlButtons.BackColor = Color.WhiteSmoke;
		this.pnlButtons.Controls.Add(this.BtnCancel);
		this.pnlButtons.Controls.Add(this.BtnOk);
		this.pnlButtons.Dock = DockStyle.Bottom;
		this.pnlButtons.Location = new Point(0, 246);
		this.pnlButtons.Name = StringResources.Lookup(1497176497);
		this.pnlButtons.Size = new Size(369, 43);
		this.pnlButtons.TabIndex = 7;
		// 
		// BtnCancel
		// 
		this.BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.BtnCancel.DialogResult = DialogResult.Cancel;
		this.BtnCancel.Location = new Point(256, 3);
		this.BtnCancel.Name = StringResources.Lookup(1497176492);
		this.BtnCancel.Size = new Size(110, 36);
		this.BtnCancel.TabIndex = 1;
		this.BtnCancel.Text = StringResources.Lookup(1497176540);
		this.BtnCancel.UseVisualStyleBackColor = true;
		// 
		// BtnOk
		// 
		this.BtnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.BtnOk.Location = new Point(140, 3);
		this.BtnOk.Name = StringResources.Lookup(1497176513);
		this.BtnOk.Size = new Size(110, 36);
		this.BtnOk.TabIndex = 0;
		this.BtnOk.Text = StringResources.Lookup(1497195700);
		this.BtnOk.UseVisualStyleBackColor = true;
		this.BtnOk.Click += new EventHandler(this.BtnOkClick);
		// 
		// PictBoxLogo
		// 
		this.PictBoxLogo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.PictBoxLogo.BorderStyle = BorderStyle.Fixed3D;
		this.PictBoxLogo.Location = new Point(42, 12);
		this.PictBoxLogo.Name = StringResources.Lookup(1497195357);
		this.PictBoxLogo.Size = new Size(286, 195);
		this.PictBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
		this.PictBoxLogo.TabIndex = 8;
		this.PictBoxLogo.TabStop = false;
		// 
		// TxtSelectedImgPath
		// 
		this.TxtSelectedImgPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.TxtSelectedImgPath.Location = new Point(12, 219);
		this.TxtSelectedImgPath.Name = StringResources.Lookup(1497195341);
		this.TxtSelectedImgPath.ReadOnly = true;
		this.TxtSelectedImgPath.Size = new Size(301, 20);
		this.TxtSelectedImgPath.TabIndex = 9;
		// 
		// SelectImgButton
		// 
		this.SelectImgButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.SelectImgButton.Location = new Point(319, 217);
		this.SelectImgButton.Name = StringResources.Lookup(1497195391);
		this.SelectImgButton.Size = new Size(47, 23);
		this.SelectImgButton.TabIndex = 10;
		this.SelectImgButton.Text = StringResources.Lookup(1497175198);
		this.SelectImgButton.UseVisualStyleBackColor = true;
		this.SelectImgButton.Click += new EventHandler(this.SelectImgButtonClick);
		// 
		// ImagePickerForm
		// 
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(369, 289);
		this.Controls.Add(this.SelectImgButton);
		this.Controls.Add(this.TxtSelectedImgPath);
		this.Controls.Add(this.PictBoxLogo);
		this.Controls.Add(this.pnlButtons);
		this.Name = StringResources.Lookup(1497195368);
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringResources.Lookup(1497184976);
		this.pnlButtons.ResumeLayout(false);
		((ISupportInitialize)(this.PictBoxLogo)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
