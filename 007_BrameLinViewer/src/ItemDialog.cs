/// <summary>
/// Modal dialog that shows one OptionalNumberPanel above an OK/Cancel strip and passes the panel's
/// number and enabled state to the caller after it closes. The constructor builds the controls,
/// sets the window icon from a looked-up resource, and then stores the designer-created panel in
/// mItem, which every accessor reads through GetItem. Both buttons carry DialogResult values and
/// serve as the form's accept and cancel buttons, so Enter and Esc also close the dialog.
/// </summary>
internal sealed class ItemDialog : System.Windows.Forms.Form
{
    private OptionalNumberPanel mItem;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel pnlButtons;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private OptionalNumberPanel optionalNumberPanel;

    internal ItemDialog ()
    {
        this.InitializeComponent ();

        // The lambda turns the loaded resource stream into an Icon; the three looked-up strings go
        // to ResourceLoader unchanged.
        this.Icon = ResourceLoader.LoadResource<System.Drawing.Icon> (StringResources.Lookup (1497176950), StringResources.Lookup (1497176934), StringResources.Lookup (1497176726), stream => new System.Drawing.Icon (stream));
        // Must run after InitializeComponent, because optionalNumberPanel stays null until that
        // method creates it; until this line, GetItem returns null.
        this.SetItem (this.optionalNumberPanel);
    }

    public OptionalNumberPanel GetItem ()
    {
        return mItem;
    }

    private void SetItem (OptionalNumberPanel value)
    {
        mItem = value;
    }

    /// <summary>
    /// Passes on the panel's nullable value unchanged, so a null from GetNumericValue reaches the
    /// caller as null.
    /// </summary>
    internal int? GetNullableId ()
    {
        return this.GetItem ().GetNumericValue ();
    }

    /// <summary>
    /// Forwards the panel's IsEnabled result; no check on the number happens here.
    /// </summary>
    internal bool IsSelectionValid ()
    {
        return this.GetItem ().IsEnabled ();
    }

    protected override void Dispose (bool disposing)
    {
        // components is never assigned in this class, so the null check lets disposal go straight
        // to the base form.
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
        this.pnlButtons = new System.Windows.Forms.Panel ();
        this.btnCancel = new System.Windows.Forms.Button ();
        this.btnOk = new System.Windows.Forms.Button ();
        this.optionalNumberPanel = new OptionalNumberPanel ();
        this.pnlButtons.SuspendLayout ();
        this.SuspendLayout ();
        // 
        // pnlButtons
        // 
        this.pnlButtons.BackColor = System.Drawing.Color.WhiteSmoke;
        this.pnlButtons.Controls.Add (this.btnCancel);
        this.pnlButtons.Controls.Add (this.btnOk);
        // Docked to the bottom at 43 pixels, which leaves 60 of the 103-pixel client height for
        // the filled panel above.
        this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlButtons.Location = new System.Drawing.Point (0, 60);
        this.pnlButtons.Name = StringResources.Lookup (1497176497);
        this.pnlButtons.Size = new System.Drawing.Size (330, 43);
        this.pnlButtons.TabIndex = 3;
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point (217, 3);
        this.btnCancel.Name = StringResources.Lookup (1497176492);
        this.btnCancel.Size = new System.Drawing.Size (110, 36);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = StringResources.Lookup (1497176540);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOk
        // 
        this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        // OK sits to the left of Cancel; both are anchored top-right, so they follow the right
        // edge if the form's width changes.
        this.btnOk.Location = new System.Drawing.Point (101, 3);
        this.btnOk.Name = StringResources.Lookup (1497176513);
        this.btnOk.Size = new System.Drawing.Size (110, 36);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = StringResources.Lookup (1497202896);
        this.btnOk.UseVisualStyleBackColor = true;
        // 
        // optionalNumberPanel
        // 
        this.optionalNumberPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.optionalNumberPanel.Location = new System.Drawing.Point (0, 0);
        this.optionalNumberPanel.Name = StringResources.Lookup (1497206698);
        this.optionalNumberPanel.Size = new System.Drawing.Size (330, 60);
        this.optionalNumberPanel.TabIndex = 4;
        // 
        // ItemDialog
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size (330, 103);
        // The fill panel is added before the bottom strip, so the strip has the higher child index
        // and WinForms docks it first; if the two adds were swapped, the panel would fill the
        // whole client area under the strip.
        this.Controls.Add (this.optionalNumberPanel);
        this.Controls.Add (this.pnlButtons);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.Lookup (1497206736);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringResources.Lookup (1497206777);
        this.pnlButtons.ResumeLayout (false);
        this.ResumeLayout (false);

    }
    #endregion
}
