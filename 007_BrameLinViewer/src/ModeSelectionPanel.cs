/*
 * Wizard page where the user picks one of four choice kinds with radio buttons and enters name,
 * code and notes in an embedded CredentialsInputPanel. The title, key and detail getters read
 * straight from that panel, and ValidatePage uses the selected kind to decide which panel fields
 * are required. Every radio change, and the page's Initialize call, runs UpdateNavigation from the
 * base page, so navigation state follows the current choice. While the page is inactive it never
 * fails validation.
 */
using System;
using System.Windows.Forms;

public sealed class ModeSelectionPanel : WizardPage
{
    /// <summary>
    /// Holds the same instance as credentialsInputPanel, set once in the constructor; all field
    /// reads go through GetItemState.
    /// </summary>
    private CredentialsInputPanel mItemState;
    private System.ComponentModel.IContainer components = null;
    private CredentialsInputPanel credentialsInputPanel;
    private System.Windows.Forms.Panel pnlButtons;
    private System.Windows.Forms.RadioButton rbOther;
    private System.Windows.Forms.RadioButton rbPrimary;
    private System.Windows.Forms.RadioButton rbSecondary;
    private System.Windows.Forms.Label lblChoice;
    private System.Windows.Forms.RadioButton rbNone;

    public ModeSelectionPanel ()
    {
        this.InitializeComponent ();

        // Has to follow InitializeComponent, which is where the panel is created.
        this.SetItemState (this.credentialsInputPanel);
    }

    public CredentialsInputPanel GetItemState ()
    {
        return mItemState;
    }

    private void SetItemState (CredentialsInputPanel value)
    {
        mItemState = value;
    }

    internal string GetItemTitle ()
    {
        return this.GetItemState ().GetNameText ();
    }

    internal string GetItemKey ()
    {
        return this.GetItemState ().GetCodeText ();
    }

    internal string GetItemDetail ()
    {
        return this.GetItemState ().GetNotesText ();
    }

    /// <summary>
    /// Checks run in the order None, Secondary, Primary, Other, and the first checked button wins;
    /// if none is checked, the starting None value is returned.
    /// </summary>
    internal ChoiceKind GetSelectedChoice ()
    {
        ChoiceKind choice = ChoiceKind.None;
        if (this.rbNone.Checked)
        {
            choice = ChoiceKind.None;
        }
        else if (this.rbSecondary.Checked)
        {
            choice = ChoiceKind.Secondary;
        }
        else if (this.rbPrimary.Checked)
        {
            choice = ChoiceKind.Primary;
        }
        else if (this.rbOther.Checked)
        {
            choice = ChoiceKind.Other;
        }
        return choice;
    }

    /// <summary>
    /// Checking one radio clears the others in pnlButtons and raises CheckedChanged, which
    /// refreshes navigation through RadioButtonCheckedChanged. A ChoiceKind value outside the four
    /// cases leaves the buttons as they are.
    /// </summary>
    internal void SetSelectedChoice (ChoiceKind choice)
    {
        switch (choice)
        {
            case ChoiceKind.None:
                this.rbNone.Checked = true;
                break;
            case ChoiceKind.Primary:
                this.rbPrimary.Checked = true;
                break;
            case ChoiceKind.Secondary:
                this.rbSecondary.Checked = true;
                break;
            case ChoiceKind.Other:
                this.rbOther.Checked = true;
                break;
        }
    }

    /// <summary>
    /// Always true, so the inner branch of ValidatePage always runs on an active page.
    /// </summary>
    public bool CanSave ()
    {
        return true;
    }

    #region WizardPage

    public override bool ValidatePage ()
    {
        bool isValid = false;
        // An inactive page reports valid so that it never holds up the wizard.
        if (this.IsPageActive ())
        {
            if (this.CanSave ())
            {
                // Primary and Secondary both need name and code, and Other needs only the code.
                // None has no case, so an active page with None selected leaves isValid false.
                switch (this.GetSelectedChoice ())
                {
                    case ChoiceKind.Primary:
                    case ChoiceKind.Secondary:
                        isValid = this.GetItemState ().ValidateRequiredFields (CredentialsInputPanel.RequiredFields.NameAndCode);
                        break;
                    case ChoiceKind.Other:
                        isValid = this.GetItemState ().ValidateRequiredFields (CredentialsInputPanel.RequiredFields.Code);
                        break;
                }
            }
        }
        else
        {
            isValid = true;
        }
        return isValid;
    }

    public override ImageEntry CreateMessage ()
    {
        // Builds an ImageEntry from one looked-up string and a null second argument.
        return new ImageEntry (StringResources.Lookup (1497211767), null);
    }

    public override void Reset ()
    {
        base.Reset ();
    }

    public override void Initialize (InitContext context)
    {
        // Base setup runs first, then UpdateNavigation, so navigation matches the radio checked by
        // the designer, which never raised the handler.
        base.Initialize (context);
        this.UpdateNavigation ();
    }

    /// <summary>
    /// Always false, whatever choice or input the page holds.
    /// </summary>
    public override bool IsRequired ()
    {
        return false;
    }

    #endregion WizardPage

    /// <summary>
    /// Shared by all four radios; it fires for the button being cleared as well as the one being
    /// checked, so navigation is refreshed twice per switch.
    /// </summary>
    private void RadioButtonCheckedChanged (object sender, EventArgs e)
    {
        this.UpdateNavigation ();
    }

    protected override void Dispose (bool disposing)
    {
        // components is never assigned in this class, so the null check lets disposal go straight
        // to the base page.
        if (disposing && (this.components != null))
        {
            this.components.Dispose ();
        }
        base.Dispose (disposing);
    }

    private void InitializeComponent ()
    {
        this.credentialsInputPanel = new CredentialsInputPanel ();
        this.pnlButtons = new System.Windows.Forms.Panel ();
        this.lblChoice = new System.Windows.Forms.Label ();
        this.rbNone = new System.Windows.Forms.RadioButton ();
        this.rbOther = new System.Windows.Forms.RadioButton ();
        this.rbPrimary = new System.Windows.Forms.RadioButton ();
        this.rbSecondary = new System.Windows.Forms.RadioButton ();
        this.pnlButtons.SuspendLayout ();
        this.SuspendLayout ();
        // 
        // credentialsInputPanel
        // 
        this.credentialsInputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.credentialsInputPanel.Location = new System.Drawing.Point (0, 74);
        this.credentialsInputPanel.Name = StringResources.Lookup (1497211574);
        this.credentialsInputPanel.Size = new System.Drawing.Size (609, 264);
        this.credentialsInputPanel.TabIndex = 2;
        // 
        // pnlButtons
        // 
        this.pnlButtons.Controls.Add (this.lblChoice);
        this.pnlButtons.Controls.Add (this.rbNone);
        this.pnlButtons.Controls.Add (this.rbOther);
        this.pnlButtons.Controls.Add (this.rbPrimary);
        this.pnlButtons.Controls.Add (this.rbSecondary);
        // The button strip is docked to the bottom at 30 pixels, and the credentials panel fills
        // what remains above it.
        this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlButtons.Location = new System.Drawing.Point (0, 338);
        this.pnlButtons.Name = StringResources.Lookup (1497176497);
        this.pnlButtons.Size = new System.Drawing.Size (609, 30);
        this.pnlButtons.TabIndex = 4;
        // 
        // lblChoice
        // 
        this.lblChoice.AutoSize = true;
        this.lblChoice.Location = new System.Drawing.Point (5, 7);
        this.lblChoice.Name = StringResources.Lookup (1497211601);
        this.lblChoice.Size = new System.Drawing.Size (53, 13);
        this.lblChoice.TabIndex = 4;
        this.lblChoice.Text = StringResources.Lookup (1497211586);
        // 
        // rbNone
        // 
        this.rbNone.AutoSize = true;
        // None starts checked, and because the handler is attached only afterwards, no
        // CheckedChanged runs during construction.
        this.rbNone.Checked = true;
        this.rbNone.Location = new System.Drawing.Point (337, 6);
        this.rbNone.Name = StringResources.Lookup (1497211634);
        this.rbNone.Size = new System.Drawing.Size (187, 17);
        this.rbNone.TabIndex = 3;
        this.rbNone.TabStop = true;
        this.rbNone.Text = StringResources.Lookup (1497211617);
        this.rbNone.UseVisualStyleBackColor = true;
        this.rbNone.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // rbOther
        // 
        this.rbOther.AutoSize = true;
        this.rbOther.Location = new System.Drawing.Point (223, 5);
        this.rbOther.Name = StringResources.Lookup (1497211480);
        this.rbOther.Size = new System.Drawing.Size (108, 17);
        this.rbOther.TabIndex = 2;
        this.rbOther.TabStop = true;
        this.rbOther.Text = StringResources.Lookup (1497187223);
        this.rbOther.UseVisualStyleBackColor = true;
        this.rbOther.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // rbPrimary
        // 
        this.rbPrimary.AutoSize = true;
        this.rbPrimary.Location = new System.Drawing.Point (155, 6);
        this.rbPrimary.Name = StringResources.Lookup (1497211459);
        this.rbPrimary.Size = new System.Drawing.Size (62, 17);
        this.rbPrimary.TabIndex = 1;
        this.rbPrimary.TabStop = true;
        this.rbPrimary.Text = StringResources.Lookup (1497187294);
        this.rbPrimary.UseVisualStyleBackColor = true;
        this.rbPrimary.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // rbSecondary
        // 
        this.rbSecondary.AutoSize = true;
        // Tab order runs left to right across the strip: Secondary, Primary, Other, None, at x 89,
        // 155, 223 and 337.
        this.rbSecondary.Location = new System.Drawing.Point (89, 6);
        this.rbSecondary.Name = StringResources.Lookup (1497211518);
        this.rbSecondary.Size = new System.Drawing.Size (60, 17);
        this.rbSecondary.TabIndex = 0;
        this.rbSecondary.TabStop = true;
        this.rbSecondary.Text = StringResources.Lookup (1497187396);
        this.rbSecondary.UseVisualStyleBackColor = true;
        this.rbSecondary.CheckedChanged += new System.EventHandler (this.RadioButtonCheckedChanged);
        // 
        // ModeSelectionPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.SetTitle (StringResources.Lookup (1497211496));
        this.Controls.Add (this.credentialsInputPanel);
        this.Controls.Add (this.pnlButtons);
        this.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
        this.Name = StringResources.Lookup (1497211301);
        // Both children are moved to index 0 in turn, which leaves credentialsInputPanel at 0 and
        // pnlButtons at 1. Docking works from the highest index down, so the strip claims the
        // bottom before the panel fills the rest.
        this.Controls.SetChildIndex (this.pnlButtons, 0);
        this.Controls.SetChildIndex (this.credentialsInputPanel, 0);
        this.pnlButtons.ResumeLayout (false);
        this.pnlButtons.PerformLayout ();
        this.ResumeLayout (false);
    }
}
