/*
 * Panel that stacks several registered view controls in one fill area and shows one at a time,
 * chosen by radio buttons in the bottom bar. A subclass calls RegisterRenderControl for each view.
 * A view and its radio are linked only by name: the control gets the control prefix and the radio
 * gets the radio prefix, each followed by the lowercased view name. Checking a radio maps its name
 * back to the view, ShowPage hides every other view and calls the OnStateChanged hook, and the two
 * bottom buttons call the RendererAction hook.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace BrameLinViewer.Controls
{
/// <summary>
/// Panel that shows one of several registered views of a text, chosen by radio buttons, with two
/// action buttons (save to a file, copy to the clipboard).
/// </summary>
internal partial class TextRenderControl : UserControl
{
    /// <summary>
    /// Actions of the two buttons at the bottom of the panel.
    /// </summary>
    public enum ERendererAction
    {
        SaveToDisc,
        SaveToClipboard
    }

    /// <summary>
    /// Prefix of the names of the registered views.
    /// </summary>
    protected static readonly string CONTROL_PREFIX = StringTable.eba(-1236732442);

    private string _funcName;

    /// <summary>
    /// Registered views in registration order; ShowPage toggles visibility over exactly this list.
    /// </summary>
    private IList<Control> _controlTable;

    /// <summary>
    /// Backing value of IsSwichable. It starts false, but the radio panel stays visible until
    /// IsExpanded(false) or OnLoad hides it.
    /// </summary>
    private bool _displayButton;

    private IContainer components;

    private FlowLayoutPanel radiosPanel;

    private Panel tabPagesPanel;

    private Button buttonPrev;

    private Panel bottomPanel;

    private FlowLayoutPanel buttonsPanel;

    private Button buttonNext;

    public TextRenderControl()
    {
        // The child panels are created first because RegisterRenderControl adds into them.
        BuildUI();

        _controlTable = new List<Control>();
    }

    /// <summary>
    /// Whether the radio buttons for switching the view are shown.
    /// </summary>
    public bool IsSwichable
    {
        get { return IsExpanded(); }
        set { IsExpanded(value); }
    }

    public virtual bool IsExpanded()
    {
        return this._displayButton;
    }
    public virtual void IsExpanded(bool value)
    {
        this._displayButton = value;

        // Hiding the radios re-selects the view marked first, so a view stays shown even though
        // the user can no longer switch.
        if (!IsExpanded())
        {
            radiosPanel.Visible = false;

            BuildUI(_funcName);
        }
        else
        {
            radiosPanel.Visible = true;
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // With no registered view there is nothing to switch to, so the radio bar is hidden and no
        // view is selected.
        if (_controlTable.Count <= 0)
        {
            radiosPanel.Visible = false;
            return;
        }

        // Checking the first view's radio raises CheckedChanged, which shows that view; with no
        // view marked first, nothing is shown.
        BuildUI(_funcName);
    }

    /// <exception cref="DuplicateNameException">Имя записи уже встречалось.</exception>
    protected RadioButton RegisterRenderControl(string name, Control control, bool isFirst)
    {
        RadioButton radioButton = null;

        // Names are compared after ToLower, so registering "Text" after "text" throws
        // DuplicateNameException.
        if (IsNameFree(name))
        {
            radioButton = new RadioButton()
            {
                Name = StringTable.eba(-1236786437) + name.ToLower(),
                Text = name,
                AutoSize = true
            };

            radioButton.CheckedChanged += new System.EventHandler(
                RadioButton_CheckedChanged);
            radiosPanel.Controls.Add(radioButton);

            control.Dock = DockStyle.Fill;
            control.Name = StringTable.eba(-1236732442) + name.ToLower();

            _controlTable.Add(control);
            tabPagesPanel.Controls.Add(control);

            // If several registrations pass isFirst, the last one becomes the initial view.
            if (isFirst)
                _funcName = name;
        }
        else
            throw new System.Data.DuplicateNameException(
                StringTable.eba(-1236786447) + name + StringTable.eba(-1236786543));

        return radioButton;
    }

    void RadioButton_CheckedChanged(object sender, EventArgs e) 
    {
        Control ctrl = sender as Control;
        if (ctrl != null)
        {
            string nameOfControl = ctrl.Name;
            // Only buttons whose name contains the radio prefix are handled; the rest of the name
            // is the lowercased view name.
            if (nameOfControl.IndexOf(StringTable.eba(-1236786437)) > -1)
            {
                // Skips the radio prefix of the button name.
                nameOfControl = StringTable.eba(-1236732442) + nameOfControl.Substring(StringTable.eba(-1236786437).Length);
                // Searches only the direct children of tabPagesPanel, where RegisterRenderControl
                // put each view under this mapped name.
                Control[] ctrlList = tabPagesPanel.Controls.Find(nameOfControl, false);
                if (ctrlList != null && ctrlList.Length != 0)
                {
                    Control currCtrl = ctrlList[0];
                    // Called both when a radio gains its check and when it loses it. The Checked
                    // value reaches OnStateChanged as categoryChanged, while ShowPage shows the
                    // matching view in either case.
                    ShowPage(currCtrl, (sender as RadioButton).Checked);
                }
            }
        }
    }

    private void ShowPage(Control currCtrl, bool categoryChanged)
    {
        // Every registered view except currCtrl is hidden, so at most one is visible afterwards.
        foreach (var ctrl in _controlTable)
        {
            if (ctrl == currCtrl)
                ctrl.Visible = true;
            else
                ctrl.Visible = false;
        }

        OnStateChanged(currCtrl, categoryChanged);
    }
    private void BuildUI(string name)
    {
        if (name == null)
            return;

        // For a plain view name offset is 0, so the search name is the radio prefix plus the
        // lowercased view name, as built in RegisterRenderControl.
        int offset = name.IndexOf(StringTable.eba(-1236786437));

        if (offset == -1)
            offset = 0;

        Control[] foundedButtons = radiosPanel.Controls.Find(
            StringTable.eba(-1236786437) + name.ToLower().Substring(offset), false);

        if (foundedButtons != null && foundedButtons.Length != 0)
        {
            if (foundedButtons[0] is RadioButton radioButton)
            {
                // Setting Checked raises CheckedChanged only when the value changes, so an already
                // checked radio does not show its view again.
                radioButton.Checked = true;
            }
        }
    }

    /// <summary>
    /// Проверяет, нет ли записи с таким же именем (true, если нет).
    /// </summary>
    private bool IsNameFree(string name)
    {
        // Looks only at the direct children of tabPagesPanel, under the same prefixed lowercased
        // name that RegisterRenderControl assigns.
        Control[] controlsFound = tabPagesPanel.Controls.Find(
            StringTable.eba(-1236732442) + name.ToLower(), false);

        if (controlsFound != null && controlsFound.Length != 0)
            return false;

        return true;
    }

    protected virtual void OnStateChanged(Control control, bool categoryChanged)
    {

    }

    protected virtual void RendererAction(ERendererAction action)
    {

    }

    private void Button_Click(object sender, EventArgs e)
    {
        // buttonNext copies to the clipboard and buttonPrev saves to disc; the button names do not
        // reflect their actions.
        if (sender == buttonNext)
        {
            RendererAction(ERendererAction.SaveToClipboard);
        }
        else if (sender == buttonPrev)
        {
            RendererAction(ERendererAction.SaveToDisc);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void BuildUI()
    {
        this.radiosPanel = new FlowLayoutPanel();
        this.tabPagesPanel = new Panel();
        this.buttonPrev = new Button();
        this.bottomPanel = new Panel();
        this.buttonsPanel = new FlowLayoutPanel();
        this.buttonNext = new Button();
        this.bottomPanel.SuspendLayout();
        this.buttonsPanel.SuspendLayout();
        this.SuspendLayout();

        this.radiosPanel.Dock = DockStyle.Fill;
        // Radios flow from the right edge, so the first registered radio sits rightmost.
        this.radiosPanel.FlowDirection = FlowDirection.RightToLeft;
        this.radiosPanel.Location = new Point(228, 0);
        this.radiosPanel.Name = StringTable.eba(-1236786512);
        this.radiosPanel.Size = new Size(177, 25);
        this.radiosPanel.TabIndex = 0;

        this.tabPagesPanel.Dock = DockStyle.Fill;
        this.tabPagesPanel.Location = new Point(0, 0);
        this.tabPagesPanel.Name = StringTable.eba(-1236786602);
        this.tabPagesPanel.Size = new Size(405, 249);
        this.tabPagesPanel.TabIndex = 1;

        this.buttonPrev.Location = new Point(3, 1);
        this.buttonPrev.Margin = new Padding(3, 1, 0, 3);
        this.buttonPrev.Name = StringTable.eba(-1236786622);
        this.buttonPrev.Size = new Size(128, 23);
        this.buttonPrev.TabIndex = 0;
        this.buttonPrev.Text = StringTable.eba(-1236786579);
        this.buttonPrev.UseVisualStyleBackColor = true;
        this.buttonPrev.Click += new System.EventHandler(this.Button_Click);

        // radiosPanel is added before buttonsPanel. Docking is laid out from the last child back,
        // so buttonsPanel claims the left strip first and the Fill panel takes what remains.
        this.bottomPanel.Controls.Add(this.radiosPanel);
        this.bottomPanel.Controls.Add(this.buttonsPanel);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(0, 249);
        this.bottomPanel.Name = StringTable.eba(-1236731410);
        this.bottomPanel.Size = new Size(405, 25);
        this.bottomPanel.TabIndex = 1;

        this.buttonsPanel.Controls.Add(this.buttonPrev);
        this.buttonsPanel.Controls.Add(this.buttonNext);
        this.buttonsPanel.Dock = DockStyle.Left;
        this.buttonsPanel.Location = new Point(0, 0);
        this.buttonsPanel.Name = StringTable.eba(-1236786630);
        this.buttonsPanel.Size = new Size(228, 25);
        this.buttonsPanel.TabIndex = 0;

        this.buttonNext.Location = new Point(134, 1);
        this.buttonNext.Margin = new Padding(3, 1, 3, 3);
        this.buttonNext.Name = StringTable.eba(-1236786651);
        this.buttonNext.Size = new Size(88, 23);
        this.buttonNext.TabIndex = 1;
        this.buttonNext.Text = StringTable.eba(-1236786221);
        this.buttonNext.UseVisualStyleBackColor = true;
        this.buttonNext.Click += new System.EventHandler(this.Button_Click);

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        // Same ordering rule: bottomPanel docks to the bottom first and tabPagesPanel fills the
        // rest.
        this.Controls.Add(this.tabPagesPanel);
        this.Controls.Add(this.bottomPanel);
        this.Name = StringTable.eba(-1236786194);
        this.Size = new Size(405, 274);
        this.bottomPanel.ResumeLayout(false);
        this.buttonsPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
}
