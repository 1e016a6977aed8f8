/*
 * Shows an initialization record's date, serial number and key. While an admin connection is open,
 * it also shows the decrypted key and its '#'-separated parts. SetXmlText stores the text, parses
 * its UTF-8 bytes into InitializationDriverData and fills the fields; when parsing fails, it hides
 * everything except the raw text. InitUExportPart switches between the connect button and the
 * decrypted fields by connection state. The button's handler connects and then replays the stored
 * text through SetXmlText.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.WebClient;
using BrameLinViewer;

namespace BrameLinViewer.Controls
{

/// <summary>
/// Control which displays details of initialization driver data.
/// </summary>
public sealed class UCStartBlock : UserControl, IMessageControl 
{
    #region Private Members
    /// <summary>
    /// Last text given to SetXmlText; HandleButtonClick replays it after a successful connect so
    /// the caller need not resend it.
    /// </summary>
    private String               initializationData;
    private IContainer           components;
    private Label                labelPart1;
    private Label                labelSerial;
    private Label                labelDate;
    private Label                labelKey;
    private Label                labelPart3;
    private LabeledTextBox      textDate;
    private LabeledTextBox      textPart3;
    private LabeledTextBox      textKey;
    private LabeledTextBox      textSerial;
    private LabeledTextBox      textPart1;
    private Button               buttonClearData;
    private LabeledTextBox      textPart2;
    private Label                labelPart2;
    private LabeledTextBox      textDecrypted;
    private Label                labelDecrypted;

    #endregion // Private Members

    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public UCStartBlock()
    {
        // Must run first, because InitUExportPart sets visibility on controls that
        // InitializeComponent creates.
        InitializeComponent();
        InitUExportPart(BrameLinViewerApp.AdminConnection.IsConnected);
    }
    
    #endregion // Constructors

    #region Public Methods

    /// <summary>
    /// Sets the control data using specified InitializationData object.
    /// </summary>
    /// <param name="data"></param>
    public void SetXmlText(String data) {
	
        // Stored before parsing, so a later connect replays the text even when it failed to parse.
        initializationData = data;

        // Initializes the decoded part of the control.
        InitUExportPart(BrameLinViewerApp.AdminConnection.IsConnected);

        // Parses control data.
        InitializationDriverData initDriverData = BConvert.GetObject(System.Text.Encoding.UTF8.GetBytes(data).ToList(), typeof(InitializationDriverData)) as InitializationDriverData;

        // Generates UI controls.
        if (initDriverData != null) {
	
            // Shown again because an earlier call with unparsable text hid these controls.
            textDate.Visible = labelSerial.Visible = textSerial.Visible = labelKey.Visible = textKey.Visible = true;

            // Restores the caption, since the failure branch overwrites labelDate with the raw
            // text.
            labelDate.Text = StringTable.Get(-1236688656);
            textDate.Text = String.Format(StringTable.Get(-1236688667), initDriverData.Date);
            textSerial.Text = initDriverData.ExternalSerialNumber;
            textKey.Text = initDriverData.Key;

            // Decrypted fields are filled only while connected; otherwise they are blanked so
            // values from an earlier record do not remain.
            if (BrameLinViewerApp.AdminConnection.IsConnected) {
	
                try {
	
                    String confidentialityCode = String.Empty;
                    if (initDriverData.Mode == 1) {
	
                        confidentialityCode = DecryptKey(initDriverData.Key, initDriverData.Mode);
                    }
                    else {
	
                        confidentialityCode = DecryptKey(initDriverData.Key, initDriverData.Mode);
                    }

                    textDecrypted.Text = confidentialityCode;

                    // Split always yields at least one element, so part 1 is the text before the
                    // first '#', or the whole text when there is none. For example, "A#B" gives
                    // "A", "B" and an empty third part, and with "A#B#C#D" the piece "D" is not
                    // shown.
                    String[] split = confidentialityCode.Split('#');
                    if (split.Length > 0) {
	
                        textPart1.Text = split[0];
                    }
                    else {
	
                        textPart1.Text = String.Empty;
                    }

                    if (split.Length > 1) {
	
                        textPart2.Text = split[1];
                    }
                    else {
	
                        textPart2.Text = String.Empty;
                    }

                    if (split.Length > 2) {
	
                        textPart3.Text = split[2];
                    }
                    else {
	
                        textPart3.Text = String.Empty;
                    }
                }
                catch (Exception) {
	
                    // All four fields are cleared together so no mix of old and new parts stays on
                    // screen.
                    textDecrypted.Text = String.Empty;
                    textPart1.Text = String.Empty;
                    textPart2.Text = String.Empty;
                    textPart3.Text = String.Empty;
                }
            }
            else {
	
                textDecrypted.Text = String.Empty;
                textPart1.Text = String.Empty;
                textPart2.Text = String.Empty;
                textPart3.Text = String.Empty;
            }
        }
        else {
	
            // Unparsable text is shown as-is in the date label, which stays visible while every
            // other field and the button are hidden.
            labelDate.Text = data;

            textDate.Visible = labelSerial.Visible = textSerial.Visible = labelKey.Visible = textKey.Visible =
            labelPart1.Visible = textPart1.Visible = labelPart2.Visible = textPart2.Visible = textPart3.Visible =
            labelPart3.Visible = buttonClearData.Visible = labelDecrypted.Visible = textDecrypted.Visible = false;
        }
    }

    /// <summary>
    /// Decryption of the start block key: neither the routines (BlockWriter.DecryptKey,
    /// DecryptKeyModeOne) nor the key they take stand anywhere in the sources, so the decrypted
    /// fields stay empty (the caller clears them on this exception).
    /// </summary>
    private static String DecryptKey(String key, int mode) {
        throw new NotSupportedException("Dešifrovanie kľúča nie je k dispozícii.");
    }

    /// <summary>
    /// True hides the connect button and shows the decrypted fields; false does the reverse. Date,
    /// serial and key fields are left untouched.
    /// </summary>
    private void InitUExportPart(Boolean visible) {
	
        buttonClearData.Visible = !visible;
        labelDecrypted.Visible = textDecrypted.Visible = visible;
        labelPart2.Visible = textPart2.Visible = visible;
        labelPart3.Visible = textPart3.Visible = visible;
        labelPart1.Visible = textPart1.Visible = visible;
    }

    private void HandleButtonClick(object sender, EventArgs e) {
	
        // Only a true result from Connect changes the display; otherwise the control stays as it
        // is.
        if (BrameLinViewerApp.AdminConnection.Connect(this)) {
	
            if (!String.IsNullOrEmpty(initializationData)) {
	
                // Re-running SetXmlText parses again and, now connected, attempts decryption and
                // shows the decrypted fields.
                SetXmlText(initializationData);
            }
            else {
	
                // With no stored text there is nothing to decrypt, so the decrypted fields are
                // only revealed, still empty.
                InitUExportPart(true);
            }
        }
    }

    /// <summary>
    /// Sets the control data using specified DataMessage object.
    /// </summary>
    /// <param name="data"></param>
    public void SetDataMessage(DataMessage data) {
	
        // Ignored; no DataMessage related content is shown.
    }

    #endregion // Public Methods

    #region Protected Methods

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(Boolean disposing) {
	
        if (disposing && (components != null)) {
	
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion // Protected Methods

    #region Component Designer generated code

    /// <summary>
    /// Creates the controls with the decrypted and part fields hidden and wires the button to
    /// HandleButtonClick. All property changes are made between SuspendLayout and ResumeLayout, so
    /// layout runs once at the end.
    /// </summary>
    private void InitializeComponent() {
        this.labelPart1 = new System.Windows.Forms.Label();
        this.labelSerial = new System.Windows.Forms.Label();
        this.labelDate = new System.Windows.Forms.Label();
        this.labelKey = new System.Windows.Forms.Label();
        this.labelPart3 = new System.Windows.Forms.Label();
        this.textDate = new LabeledTextBox();
        this.textPart3 = new LabeledTextBox();
        this.textKey = new LabeledTextBox();
        this.textSerial = new LabeledTextBox();
        this.textPart1 = new LabeledTextBox();
        this.buttonClearData = new System.Windows.Forms.Button();
        this.textPart2 = new LabeledTextBox();
        this.labelPart2 = new System.Windows.Forms.Label();
        this.textDecrypted = new LabeledTextBox();
        this.labelDecrypted = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // labelPart1
        // 
        this.labelPart1.AutoSize = true;
        this.labelPart1.Location = new System.Drawing.Point(13, 112);
        this.labelPart1.Name = StringTable.Get(-1236688761);
        this.labelPart1.Size = new System.Drawing.Size(106, 13);
        this.labelPart1.TabIndex = 7;
        this.labelPart1.Text = StringTable.Get(-1236688717);
        this.labelPart1.Visible = false;
        // 
        // labelSerial
        // 
        this.labelSerial.AutoSize = true;
        this.labelSerial.Location = new System.Drawing.Point(13, 42);
        this.labelSerial.Name = StringTable.Get(-1236688810);
        this.labelSerial.Size = new System.Drawing.Size(109, 13);
        this.labelSerial.TabIndex = 3;
        this.labelSerial.Text = StringTable.Get(-1236688776);
        // 
        // labelDate
        // 
        this.labelDate.AutoSize = true;
        this.labelDate.Location = new System.Drawing.Point(13, 16);
        this.labelDate.Name = StringTable.Get(-1236772734);
        this.labelDate.Size = new System.Drawing.Size(41, 13);
        this.labelDate.TabIndex = 1;
        this.labelDate.Text = StringTable.Get(-1236688656);
        // 
        // labelKey
        // 
        this.labelKey.AutoSize = true;
        this.labelKey.Location = new System.Drawing.Point(13, 67);
        this.labelKey.Name = StringTable.Get(-1236688889);
        this.labelKey.Size = new System.Drawing.Size(33, 13);
        this.labelKey.TabIndex = 5;
        this.labelKey.Text = StringTable.Get(-1236688840);
        // 
        // labelPart3
        // 
        this.labelPart3.AutoSize = true;
        this.labelPart3.Location = new System.Drawing.Point(13, 157);
        this.labelPart3.Name = StringTable.Get(-1236688855);
        this.labelPart3.Size = new System.Drawing.Size(93, 13);
        this.labelPart3.TabIndex = 11;
        this.labelPart3.Text = StringTable.Get(-1236688430);
        this.labelPart3.Visible = false;
        // 
        // textDate
        // 
        this.textDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textDate.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textDate.Location = new System.Drawing.Point(134, 16);
        this.textDate.Name = StringTable.Get(-1236688407);
        this.textDate.Size = new System.Drawing.Size(289, 13);
        this.textDate.TabIndex = 2;
        this.textDate.Text = StringTable.Get(-1236730338);
        // 
        // textPart3
        // 
        this.textPart3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textPart3.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textPart3.Location = new System.Drawing.Point(134, 157);
        this.textPart3.Name = StringTable.Get(-1236688490);
        this.textPart3.Size = new System.Drawing.Size(289, 13);
        this.textPart3.TabIndex = 12;
        this.textPart3.Text = StringTable.Get(-1236688450);
        this.textPart3.Visible = false;
        // 
        // textKey
        // 
        this.textKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textKey.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textKey.Location = new System.Drawing.Point(134, 67);
        this.textKey.Name = StringTable.Get(-1236688557);
        this.textKey.Size = new System.Drawing.Size(289, 13);
        this.textKey.TabIndex = 6;
        this.textKey.Text = StringTable.Get(-1236688573);
        // 
        // textSerial
        // 
        this.textSerial.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textSerial.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textSerial.Location = new System.Drawing.Point(134, 42);
        this.textSerial.Name = StringTable.Get(-1236688530);
        this.textSerial.Size = new System.Drawing.Size(289, 13);
        this.textSerial.TabIndex = 4;
        this.textSerial.Text = StringTable.Get(-1236688625);
        // 
        // textPart1
        // 
        this.textPart1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textPart1.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textPart1.Location = new System.Drawing.Point(134, 112);
        this.textPart1.Name = StringTable.Get(-1236688168);
        this.textPart1.Size = new System.Drawing.Size(289, 13);
        this.textPart1.TabIndex = 8;
        this.textPart1.Text = StringTable.Get(-1236688189);
        this.textPart1.Visible = false;
        // 
        // buttonClearData
        // 
        this.buttonClearData.Location = new System.Drawing.Point(14, 88);
        this.buttonClearData.Name = StringTable.Get(-1236688153);
        this.buttonClearData.Size = new System.Drawing.Size(163, 37);
        this.buttonClearData.TabIndex = 0;
        this.buttonClearData.Text = StringTable.Get(-1236688237);
        this.buttonClearData.UseVisualStyleBackColor = true;
        this.buttonClearData.Click += new System.EventHandler(this.HandleButtonClick);
        // 
        // textPart2
        // 
        this.textPart2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textPart2.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textPart2.Location = new System.Drawing.Point(134, 134);
        this.textPart2.Name = StringTable.Get(-1236688304);
        this.textPart2.Size = new System.Drawing.Size(289, 13);
        this.textPart2.TabIndex = 10;
        this.textPart2.Text = StringTable.Get(-1236688259);
        this.textPart2.Visible = false;
        // 
        // labelPart2
        // 
        this.labelPart2.AutoSize = true;
        this.labelPart2.Location = new System.Drawing.Point(13, 132);
        this.labelPart2.Name = StringTable.Get(-1236792766);
        this.labelPart2.Size = new System.Drawing.Size(37, 13);
        this.labelPart2.TabIndex = 9;
        this.labelPart2.Text = StringTable.Get(-1236766276);
        this.labelPart2.Visible = false;
        // 
        // textDecrypted
        // 
        this.textDecrypted.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.textDecrypted.Font = new System.Drawing.Font(StringTable.Get(-1236747223), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.textDecrypted.Location = new System.Drawing.Point(134, 89);
        this.textDecrypted.Name = StringTable.Get(-1236688273);
        this.textDecrypted.Size = new System.Drawing.Size(289, 13);
        this.textDecrypted.TabIndex = 14;
        this.textDecrypted.Text = StringTable.Get(-1236688362);
        this.textDecrypted.Visible = false;
        // 
        // labelDecrypted
        // 
        this.labelDecrypted.AutoSize = true;
        this.labelDecrypted.Location = new System.Drawing.Point(13, 89);
        this.labelDecrypted.Name = StringTable.Get(-1236688339);
        this.labelDecrypted.Size = new System.Drawing.Size(91, 13);
        this.labelDecrypted.TabIndex = 13;
        this.labelDecrypted.Text = StringTable.Get(-1236687911);
        this.labelDecrypted.Visible = false;
        // 
        // InitializationView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.buttonClearData);
        this.Controls.Add(this.textDecrypted);
        this.Controls.Add(this.labelDecrypted);
        this.Controls.Add(this.textPart2);
        this.Controls.Add(this.labelPart2);
        this.Controls.Add(this.textPart3);
        this.Controls.Add(this.textKey);
        this.Controls.Add(this.textSerial);
        this.Controls.Add(this.textPart1);
        this.Controls.Add(this.textDate);
        this.Controls.Add(this.labelPart3);
        this.Controls.Add(this.labelKey);
        this.Controls.Add(this.labelDate);
        this.Controls.Add(this.labelSerial);
        this.Controls.Add(this.labelPart1);
        this.Name = StringTable.Get(-1236687890);
        this.Size = new System.Drawing.Size(438, 183);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
}
