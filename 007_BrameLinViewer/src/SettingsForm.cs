/*
 * Modal options form that collects a source choice, a storage choice and several text values,
 * which the caller reads through typed getters after the form closes. Four radio buttons pick the
 * source kind and switch which text boxes are editable; two more in a group box pick the storage
 * mode independently. The tbNewSn box shows a gray placeholder while empty and, on leave, checks
 * that its text has the form two digits, slash, four digits, with a month of 1 to 12. The getters
 * parse the boxes on each call and return fixed fallback values when the text does not fit.
 */
using System;

internal sealed class SettingsForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// All five text boxes start read-only except tbNewKs and tbNewSn, which matches rbChangingKs
    /// being checked at start; RadioButtonCheckedChanged keeps that link afterwards.
    /// </summary>
    private System.Windows.Forms.TextBox tbKs;
    private System.Windows.Forms.RadioButton rbInitialSituation;
    private System.Windows.Forms.TextBox tbDocumentNo;
    private System.Windows.Forms.RadioButton rbChangingModelName;
    private System.Windows.Forms.TextBox tbNewModelName;
    private System.Windows.Forms.TextBox tbNewSn;
    private System.Windows.Forms.RadioButton rbChangingSn;
    private System.Windows.Forms.RadioButton rbChangingKs;
    private System.Windows.Forms.TextBox tbNewKs;
    private System.Windows.Forms.Panel pnlButtons;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    /// <summary>
    /// The group box makes the two storage radios a separate group, so choosing one of them does
    /// not clear the source radios placed directly on the form.
    /// </summary>
    private System.Windows.Forms.GroupBox gbStorageSpace;
    private System.Windows.Forms.RadioButton rbStorageSpaceAutomatic;
    private System.Windows.Forms.RadioButton rbStorageSpaceKb;

    internal SettingsForm ()
    {
        this.InitializeComponent ();

        this.Icon = ResourceLoader.LoadResource<System.Drawing.Icon> (StringResources.Lookup (1497176950), StringResources.Lookup (1497176934), StringResources.Lookup (1497176726), stream => new System.Drawing.Icon (stream));
    }

    #region Methods

    /// <summary>
    /// Returns the first checked source radio in this order; None comes back only if none of the
    /// four is checked.
    /// </summary>
    internal SourceKind GetSourceKind ()
    {
        if (this.rbChangingKs.Checked)
        {
            return SourceKind.ChangingKs;
        }
        if (this.rbChangingSn.Checked)
        {
            return SourceKind.ChangingSn;
        }
        if (this.rbChangingModelName.Checked)
        {
            return SourceKind.ChangingModelName;
        }
        if (this.rbInitialSituation.Checked)
        {
            return SourceKind.InitialSituation;
        }

        return SourceKind.None;
    }

    /// <summary>
    /// Anything other than the Kb radio, including neither radio being checked, counts as
    /// automatic.
    /// </summary>
    internal ModeKind GetModeKind ()
    {
        if (this.rbStorageSpaceKb.Checked)
        {
            return ModeKind.StorageSpaceKb;
        }

        return ModeKind.StorageSpaceAutomatic;
    }

    /// <summary>
    /// Empty or unparsable text yields long.MinValue rather than throwing, so callers must test for
    /// that value.
    /// </summary>
    internal long GetNumber ()
    {
        long number;
        if (long.TryParse (this.tbDocumentNo.Text, out number))
        {
            return number;
        }

        return long.MinValue;
    }

    /// <summary>
    /// Same pattern for tbNewKs, with int.MinValue as the failure value: "12" gives 12 and "ab"
    /// gives int.MinValue.
    /// </summary>
    internal int GetCode ()
    {
        int code;
        if (int.TryParse (this.tbNewKs.Text, out code))
        {
            return code;
        }

        return int.MinValue;
    }

    /// <summary>
    /// Splits tbNewSn on '/' and needs exactly two parts with a four-character second part;
    /// "05/1234" returns 1234. The first part may be up to two characters here, so "5/1234" also
    /// yields 1234, and any failed check gives 0.
    /// </summary>
    internal int GetYear ()
    {
        int year = 0;
        string[] el = this.tbNewSn.Text.Split (new char[] { '/' });
        if (el.Length == 2 && el [0].Length <= 2 && el [1].Length == 4 && int.TryParse (el [1], out year))
        {
            return year;
        }

        return 0;
    }

    /// <summary>
    /// Uses the same split but needs a first part of exactly two characters: "05/1234" gives 5 and
    /// "5/1234" gives 0. The 1 to 12 month range is checked only in tbNewSn_Leave, not here.
    /// </summary>
    internal int GetMonth ()
    {
        int month = 0;
        string[] el = this.tbNewSn.Text.Split (new char[] { '/' });
        if (el.Length == 2 && el [0].Length == 2 && el [1].Length == 4 && int.TryParse (el [0], out month))
        {
            return month;
        }

        return 0;
    }

    /// <summary>
    /// Returns the tbKs text as typed, with no parsing.
    /// </summary>
    internal string GetAlias ()
    {
        return this.tbKs.Text;
    }

    /// <summary>
    /// Returns the tbNewModelName text unchanged.
    /// </summary>
    internal string GetNote ()
    {
        return this.tbNewModelName.Text;
    }

    #endregion

    protected override void Dispose (bool disposing)
    {
        // components is never assigned in this class, so only the base disposal does any work.
        if (disposing && (this.components != null))
        {
            this.components.Dispose ();
        }
        base.Dispose (disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent ()
    {
        this.tbKs = new System.Windows.Forms.TextBox ();
        this.rbInitialSituation = new System.Windows.Forms.RadioButton ();
        this.tbDocumentNo = new System.Windows.Forms.TextBox ();
        this.rbChangingModelName = new System.Windows.Forms.RadioButton ();
        this.tbNewModelName = new System.Windows.Forms.TextBox ();
        this.tbNewSn = new System.Windows.Forms.TextBox ();
        this.rbChangingSn = new System.Windows.Forms.RadioButton ();
        this.rbChangingKs = new System.Windows.Forms.RadioButton ();
        this.tbNewKs = new System.Windows.Forms.TextBox ();
        this.pnlButtons = new System.Windows.Forms.Panel ();
        this.btnCancel = new System.Windows.Forms.Button ();
        this.btnOk = new System.Windows.Forms.Button ();
        this.gbStorageSpace = new System.Windows.Forms.GroupBox ();
        this.rbStorageSpaceAutomatic = new System.Windows.Forms.RadioButton ();
        this.rbStorageSpaceKb = new System.Windows.Forms.RadioButton ();
        this.pnlButtons.SuspendLayout ();
        this.gbStorageSpace.SuspendLayout ();
        this.SuspendLayout ();
        // 
        // tbKs
        // 
        this.tbKs.Location = new System.Drawing.Point (145, 90);
        this.tbKs.Name = "tbKs";
        this.tbKs.ReadOnly = true;
        this.tbKs.Size = new System.Drawing.Size (164, 20);
        this.tbKs.TabIndex = 8;
        // 
        // rbInitialSituation
        // 
        this.rbInitialSituation.AutoSize = true;
        this.rbInitialSituation.Location = new System.Drawing.Point (12, 91);
        this.rbInitialSituation.Name = "rbInitialSituation";
        this.rbInitialSituation.Size = new System.Drawing.Size (131, 17);
        this.rbInitialSituation.TabIndex = 7;
        this.rbInitialSituation.Text = "Kısmi Kilit hakkı ekle";
        this.rbInitialSituation.UseVisualStyleBackColor = true;
        // All four source radios share RadioButtonCheckedChanged, so editability is updated on
        // every change.
        this.rbInitialSituation.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // tbDocumentNo
        // 
        this.tbDocumentNo.Location = new System.Drawing.Point (145, 64);
        this.tbDocumentNo.Name = "tbDocumentNo";
        this.tbDocumentNo.ReadOnly = true;
        this.tbDocumentNo.Size = new System.Drawing.Size (164, 20);
        this.tbDocumentNo.TabIndex = 6;
        // 
        // rbChangingModelName
        // 
        this.rbChangingModelName.AutoSize = true;
        this.rbChangingModelName.Location = new System.Drawing.Point (12, 65);
        this.rbChangingModelName.Name = "rbChangingModelName";
        this.rbChangingModelName.Size = new System.Drawing.Size (115, 17);
        this.rbChangingModelName.TabIndex = 5;
        this.rbChangingModelName.Text = "Sadece Mali Kasa";
        this.rbChangingModelName.UseVisualStyleBackColor = true;
        this.rbChangingModelName.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // tbNewModelName
        // 
        this.tbNewModelName.Location = new System.Drawing.Point (145, 38);
        this.tbNewModelName.Name = "tbNewModelName";
        this.tbNewModelName.ReadOnly = true;
        this.tbNewModelName.Size = new System.Drawing.Size (164, 20);
        this.tbNewModelName.TabIndex = 4;
        // 
        // tbNewSn
        // 
        this.tbNewSn.Location = new System.Drawing.Point (203, 12);
        this.tbNewSn.Name = "tbNewSn";
        this.tbNewSn.Size = new System.Drawing.Size (106, 20);
        this.tbNewSn.TabIndex = 2;
        // Enter and Leave drive the placeholder and the format check for this box.
        this.tbNewSn.Enter += new System.EventHandler (this.tbNewSn_Enter);
        this.tbNewSn.Leave += new System.EventHandler (this.tbNewSn_Leave);
        // 
        // rbChangingSn
        // 
        this.rbChangingSn.AutoSize = true;
        this.rbChangingSn.Location = new System.Drawing.Point (12, 38);
        this.rbChangingSn.Name = "rbChangingSn";
        this.rbChangingSn.Size = new System.Drawing.Size (131, 17);
        this.rbChangingSn.TabIndex = 3;
        this.rbChangingSn.Text = "Eski Mali Kasa - Takip";
        this.rbChangingSn.UseVisualStyleBackColor = true;
        this.rbChangingSn.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // rbChangingKs
        // 
        this.rbChangingKs.AutoSize = true;
        // rbChangingKs is checked before its handler is attached, so the starting read-only states
        // are set directly on the boxes rather than by the handler.
        this.rbChangingKs.Checked = true;
        this.rbChangingKs.Location = new System.Drawing.Point (12, 12);
        this.rbChangingKs.Name = "rbChangingKs";
        this.rbChangingKs.Size = new System.Drawing.Size (93, 17);
        this.rbChangingKs.TabIndex = 0;
        this.rbChangingKs.TabStop = true;
        this.rbChangingKs.Text = "Yeni Mali Kasa";
        this.rbChangingKs.UseVisualStyleBackColor = true;
        this.rbChangingKs.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // tbNewKs
        // 
        this.tbNewKs.Location = new System.Drawing.Point (145, 12);
        this.tbNewKs.Name = "tbNewKs";
        this.tbNewKs.Size = new System.Drawing.Size (56, 20);
        this.tbNewKs.TabIndex = 1;
        // 
        // pnlButtons
        // 
        this.pnlButtons.BackColor = System.Drawing.Color.WhiteSmoke;
        this.pnlButtons.Controls.Add (this.btnCancel);
        this.pnlButtons.Controls.Add (this.btnOk);
        this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlButtons.Location = new System.Drawing.Point (0, 209);
        this.pnlButtons.Name = "pnlButtons";
        this.pnlButtons.Size = new System.Drawing.Size (320, 51);
        this.pnlButtons.TabIndex = 10;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point (211, 8);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size (102, 36);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "&İptal";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOk
        // 
        this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Location = new System.Drawing.Point (103, 8);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size (102, 36);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = "&Tamam";
        this.btnOk.UseVisualStyleBackColor = true;
        // 
        // gbStorageSpace
        // 
        this.gbStorageSpace.Controls.Add (this.rbStorageSpaceAutomatic);
        this.gbStorageSpace.Controls.Add (this.rbStorageSpaceKb);
        this.gbStorageSpace.Location = new System.Drawing.Point (12, 129);
        this.gbStorageSpace.Name = "gbStorageSpace";
        this.gbStorageSpace.Size = new System.Drawing.Size (297, 74);
        this.gbStorageSpace.TabIndex = 9;
        this.gbStorageSpace.TabStop = false;
        this.gbStorageSpace.Text = "Saklama Alanı";
        // 
        // rbStorageSpaceAutomatic
        // 
        this.rbStorageSpaceAutomatic.AutoSize = true;
        this.rbStorageSpaceAutomatic.Location = new System.Drawing.Point (16, 45);
        this.rbStorageSpaceAutomatic.Name = "rbStorageSpaceAutomatic";
        this.rbStorageSpaceAutomatic.Size = new System.Drawing.Size (111, 17);
        this.rbStorageSpaceAutomatic.TabIndex = 1;
        this.rbStorageSpaceAutomatic.Text = "Otomatik Olarak";
        this.rbStorageSpaceAutomatic.UseVisualStyleBackColor = true;
        // 
        // rbStorageSpaceKb
        // 
        this.rbStorageSpaceKb.AutoSize = true;
        // Kb storage starts checked, so GetModeKind returns StorageSpaceKb unless the user changes
        // it.
        this.rbStorageSpaceKb.Checked = true;
        this.rbStorageSpaceKb.Location = new System.Drawing.Point (16, 19);
        this.rbStorageSpaceKb.Name = "rbStorageSpaceKb";
        this.rbStorageSpaceKb.Size = new System.Drawing.Size (120, 17);
        this.rbStorageSpaceKb.TabIndex = 0;
        this.rbStorageSpaceKb.TabStop = true;
        this.rbStorageSpaceKb.Text = "Mali Kasa Alanında";
        this.rbStorageSpaceKb.UseVisualStyleBackColor = true;
        // 
        // SettingsForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        // The client area is 320 by 260; the button strip docks into its bottom 51 pixels, while
        // the other controls sit at fixed positions above it.
        this.ClientSize = new System.Drawing.Size (320, 260);
        this.Controls.Add (this.gbStorageSpace);
        this.Controls.Add (this.pnlButtons);
        this.Controls.Add (this.tbKs);
        this.Controls.Add (this.rbInitialSituation);
        this.Controls.Add (this.tbDocumentNo);
        this.Controls.Add (this.rbChangingModelName);
        this.Controls.Add (this.tbNewModelName);
        this.Controls.Add (this.tbNewSn);
        this.Controls.Add (this.rbChangingSn);
        this.Controls.Add (this.rbChangingKs);
        this.Controls.Add (this.tbNewKs);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AskForChduSnKs";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Değiştirme Seçenekleri";
        this.pnlButtons.ResumeLayout (false);
        this.gbStorageSpace.ResumeLayout (false);
        this.gbStorageSpace.PerformLayout ();
        this.ResumeLayout (false);
        this.PerformLayout ();

    }

    #endregion

    #region EventHandlers

    /// <summary>
    /// Each source choice leaves a fixed set of boxes editable: ChangingKs opens tbNewKs and
    /// tbNewSn, ChangingSn opens tbNewModelName, ChangingModelName opens tbDocumentNo, and
    /// InitialSituation opens tbKs. Every branch sets all five boxes, so no box stays editable from
    /// an earlier choice. The handler also runs for the radio being cleared, but it reads only the
    /// current checked state, so the result is the same.
    /// </summary>
    private void RadioButtonCheckedChanged (object sender, EventArgs e)
    {
        if (this.rbChangingKs.Checked)
        {
            this.tbNewKs.ReadOnly = false;
            this.tbNewSn.ReadOnly = false;
            this.tbDocumentNo.ReadOnly = true;
            this.tbNewModelName.ReadOnly = true;
            this.tbKs.ReadOnly = true;
        }
        else if (this.rbChangingSn.Checked)
        {
            this.tbNewKs.ReadOnly = true;
            this.tbNewSn.ReadOnly = true;
            this.tbDocumentNo.ReadOnly = true;
            this.tbNewModelName.ReadOnly = false;
            this.tbKs.ReadOnly = true;
        }
        else if (this.rbChangingModelName.Checked)
        {
            this.tbNewKs.ReadOnly = true;
            this.tbNewSn.ReadOnly = true;
            this.tbDocumentNo.ReadOnly = false;
            this.tbNewModelName.ReadOnly = true;
            this.tbKs.ReadOnly = true;
        }
        else if (this.rbInitialSituation.Checked)
        {
            this.tbNewKs.ReadOnly = true;
            this.tbNewSn.ReadOnly = true;
            this.tbDocumentNo.ReadOnly = true;
            this.tbNewModelName.ReadOnly = true;
            this.tbKs.ReadOnly = false;
        }
    }

    #endregion EventHandlers

    #region Overridden Form Events

    /// <summary>
    /// Makes sure the placeholder is written on the first load only, so a later load does not
    /// overwrite what the user typed.
    /// </summary>
    private bool firstRun = true;

    protected override void OnLoad (EventArgs e)
    {
        // base.OnLoad raises the Load event to any subscribers before the placeholder is applied.
        base.OnLoad (e);

        if (firstRun)
        {
            // Gray text marks the looked-up placeholder; tbNewSn_Enter and tbNewSn_Leave compare
            // the text against the same lookup to tell it apart from real input.
            this.tbNewSn.Text = StringResources.Lookup (1497194770);
            this.tbNewSn.ForeColor = System.Drawing.Color.Gray;
            this.firstRun = false;
        }
    }

    #endregion Overridden Form Events

    #region Event Handlers

    private void tbNewSn_Enter (object sender, EventArgs e)
    {
        // Only the exact placeholder text is cleared, so a real value is kept when the box gets
        // focus again.
        if (this.tbNewSn.Text == StringResources.Lookup (1497194770))
        {
            this.tbNewSn.Text = string.Empty;
            this.tbNewSn.ForeColor = System.Drawing.Color.Black;
        }
    }

    private void tbNewSn_Leave (object sender, EventArgs e)
    {
        // Leaving the box empty is not an error; the placeholder comes back instead.
        if (this.tbNewSn.Text == string.Empty)
        {
            this.tbNewSn.Text = StringResources.Lookup (1497194770);
            this.tbNewSn.ForeColor = System.Drawing.Color.Gray;
        }
        else
        {
            bool isValid = false;

            string[] el = this.tbNewSn.Text.Split (new char[] { '/' });
            // The month must be exactly two characters and the year exactly four: "05/1234"
            // passes, while "5/1234" and "05/34" fail before any parsing.
            if (el.Length == 2 && el[0].Length == 2 && el [1].Length == 4)
            {
                int month = 0;
                int year = 0;
                if (int.TryParse (el [0], out month) && int.TryParse (el [1], out year))
                {
                    // Only the month range is checked; any four-character year that int.TryParse
                    // accepts passes.
                    if (month >= 1 && month <= 12)
                    {
                        isValid = true;
                    }
                }
            }

            if (!isValid)
            {
                System.Windows.Forms.MessageBox.Show (this, "Sn değeri geçerli değil. Tarih formatı 99/9999. Olmalı", "Validation error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Focus returns to the box with the whole text selected, so the next keystroke
                // replaces the bad value.
                this.tbNewSn.Focus ();
                this.tbNewSn.SelectionStart = 0;
                this.tbNewSn.SelectionLength = this.tbNewSn.Text.Length;
            }
        }
    }

    #endregion Event Handlers
}
