/*
 * Read-only view of a correction record. SetXmlText turns the given text into UTF-8 bytes, decodes
 * them into a CorrectTotal through BConvert, and shows its amount as currency and its description.
 * A null result or any exception clears both boxes instead. SetDataMessage ignores its argument,
 * so this view shows nothing from a DataMessage.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Shared;

namespace BrameLinViewer.Controls
{

/// <summary>
/// Έλεγχος προβολής της Διορθωτικής εγγραφής
/// </summary>
public sealed class UCCorectTotal : UserControl, IMessageControl
{
	private IContainer _components;

	private Label _titleLabel;

	private Label _amountLabel;

	private LabeledTextBox _amountTextBox;

	private Label _descriptionLabel;

	private LabeledTextBox _descriptionTextBox;

	/// <summary>
	/// Δημιουργία του ελέγχου
	/// </summary>
	public UCCorectTotal()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Φορτώνει το περιεχόμενο
	/// </summary>
	/// <param name="value">
	/// Το περιεχόμενο
	/// </param>
	public void SetXmlText(string value)
	{
		try
		{
			// Any exception here, including a null value reaching GetBytes, is swallowed and falls
			// through to clearing the boxes.
			var total = BConvert.GetObject<CorrectTotal>(Encoding.UTF8.GetBytes(value).ToList());
			if (total != null)
			{
				// The "C" format uses the current thread's culture, so the currency symbol and
				// decimal separator follow the user's settings.
				_amountTextBox.Text = total.TotalAmount().ToString(@"C");
				_descriptionTextBox.Text = total.TotalValue();
				return;
			}
		}
		catch (Exception)
		{
		}

		// Reached on a null result or a caught exception, so values from an earlier call never
		// stay on screen.
		_amountTextBox.Text = string.Empty;
		_descriptionTextBox.Text = string.Empty;
	}

	/// <summary>
	/// This view shows nothing from a DataMessage.
	/// </summary>
	public void SetDataMessage(BramelinDrv.WebClient.DataMessage dataMessage)
	{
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
		_titleLabel = new Label();
		_amountLabel = new Label();
		_amountTextBox = new LabeledTextBox();
		_descriptionLabel = new Label();
		_descriptionTextBox = new LabeledTextBox();
		SuspendLayout();
		_titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		_titleLabel.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, 238);
		_titleLabel.ForeColor = Color.Blue;
		_titleLabel.Location = new Point(3, 0);
		_titleLabel.Name = "label5";
		_titleLabel.Size = new Size(647, 29);
		_titleLabel.TabIndex = 31;
		_titleLabel.Text = "Διορθωτική εγγραφή";
		_titleLabel.TextAlign = ContentAlignment.TopCenter;
		_amountLabel.AutoSize = true;
		_amountLabel.Location = new Point(10, 44);
		_amountLabel.Name = "label7";
		_amountLabel.Size = new Size(82, 13);
		_amountLabel.TabIndex = 32;
		_amountLabel.Text = "Ποσό Διόρθωσης";
		_amountTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		_amountTextBox.BackColor = Color.Transparent;
		_amountTextBox.BorderStyle = BorderStyle.None;
		_amountTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
		_amountTextBox.Location = new Point(106, 44);
		_amountTextBox.Name = "m2";
		_amountTextBox.ReadOnly = true;
		_amountTextBox.Size = new Size(536, 13);
		_amountTextBox.TabIndex = 33;
		_amountTextBox.Text = "0,01";
		_descriptionLabel.AutoSize = true;
		_descriptionLabel.Location = new Point(10, 68);
		_descriptionLabel.Name = "label1";
		_descriptionLabel.Size = new Size(60, 13);
		_descriptionLabel.TabIndex = 34;
		_descriptionLabel.Text = "Περιγραφή";
		_descriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		_descriptionTextBox.BackColor = Color.Transparent;
		_descriptionTextBox.BorderStyle = BorderStyle.None;
		_descriptionTextBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 238);
		_descriptionTextBox.Location = new Point(106, 68);
		_descriptionTextBox.Multiline = true;
		_descriptionTextBox.Name = "mrkA";
		_descriptionTextBox.ReadOnly = true;
		_descriptionTextBox.Size = new Size(536, 209);
		_descriptionTextBox.TabIndex = 35;
		_descriptionTextBox.Text = @"Lorem Ipsum, είναι απλά ένα κείμενο χωρίς νόημα, που χρησιμοποιείται σαν προσωρινό κείμενο, μέχρι να γραφτεί το τελικό. Το λατινικό που χρησιμοποιείται συνήθως είναι πολλές φορές ακατανόητο και δεν ακολουθεί κάποια συγκεκριμένη νομοτέλεια, όπως στο ελληνικό που το Lorem Ipsum που θα γραφεί, θα είναι συγκεκριμένο και χωρίς νόημα.";
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = Color.White;
		Controls.Add(_descriptionLabel);
		Controls.Add(_descriptionTextBox);
		Controls.Add(_amountLabel);
		Controls.Add(_amountTextBox);
		Controls.Add(_titleLabel);
		Name = "CorrectionTotalViewerControl";
		Size = new Size(653, 289);
		ResumeLayout(false);
		PerformLayout();
	}
}
}
