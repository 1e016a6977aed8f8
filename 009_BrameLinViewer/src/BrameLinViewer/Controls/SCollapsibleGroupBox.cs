/*
 * Provides a group box that folds down to a 20-pixel strip and unfolds back to a remembered full
 * size, hiding its children while folded and showing them again when unfolded. Clicking the small
 * image at the top left toggles it. In radio mode a click anywhere raises RadioBoxClickedEvent
 * instead, and checking one box folds and unchecks its siblings of the same TypGroup. The full
 * size is taken from each bordered paint while unfolded, from the ClientSize setter while folded,
 * or from DefaultSize when radio-checked. With EnableParentResize set, folding also changes the
 * parent's height and a TableLayoutPanel row style, and AddItem stacks children top to bottom and
 * grows the box to fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.VisualStyles;

namespace BrameLinViewer.Controls
{
    class SCollapsibleGroupBox : SGroupBoxBase
    {
        #region Events
        /// <summary>
        /// Raised by ToggleCollapsed after the collapsed state has already flipped, so handlers
        /// read the new IsCollapsed.
        /// </summary>
        public event EventHandler CollapseBoxClickedEvent;
        /// <summary>
        /// Raised on mouse-up in radio mode for any click not handled by the toggle image.
        /// </summary>
        public event EventHandler RadioBoxClickedEvent;
        #endregion

        #region Fields
        /// <summary>
        /// Hit and draw area of the toggle or radio image, 11 by 11 pixels at (8, 2), inside the
        /// 20-pixel collapsed strip.
        /// </summary>
        private Rectangle m_toggleRect = new Rectangle(8, 2, 11, 11);
        private bool m_collapsed;
        private bool m_check;
        private bool m_bResizingFromCollapse;
        private const int m_collapsedHeight = 20;
        private bool m_showToggleButton = true;
        private bool m_showRadioButton;
        /// <summary>
        /// Size to restore on expand; Size.Empty until a paint, the ClientSize setter or
        /// IsRadioCheck fills it in.
        /// </summary>
        protected Size m_FullSize = Size.Empty;
        protected const int TABSPACING = 5;
        protected const int ITEMSPACING = 2;
        /// <summary>
        /// Y offset below which the next AddItem child goes, less ITEMSPACING; it starts below the
        /// caption.
        /// </summary>
        protected int _lastActualLocation = 10;
        /// <summary>
        /// Children hidden by the last collapse, which are the ones the next expand shows again.
        /// </summary>
        private List<Control> changeCollapsingVisible = new List<Control>();
        #endregion

        #region Constructor
        public SCollapsibleGroupBox() : base()
        {
        }
        #endregion

        #region Properties
        public new Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                // While folded, the requested size is stored for the next expand and only the
                // width is applied, so the box stays 20 pixels tall.
                if (IsCollapsed && !IsRadioCheck)
                {
                    m_FullSize = value;
                    base.ClientSize = new Size(value.Width, m_collapsedHeight);
                }
                else
                {
                    base.ClientSize = value;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int FullHeight
        {
            // Zero until a full size has been stored.
            get { return this.m_FullSize.Height; }
        }

        [DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsCollapsed
        {
            get
            {
                return m_collapsed;
            }
            set
            {
                // Assigning the current value does nothing, so SetCollapsed's resizing and child
                // hiding run only on a real change.
                if (value != m_collapsed)
                {
                    SetCollapsed(value, false);
                }
            }
        }

        public bool IsCollapsing
        {
            get { return this.m_bResizingFromCollapse; }
        }
        public void SetCollapsed(bool collapsed, Boolean itemsIsVisible)
        {
            m_collapsed = collapsed;
            if (!m_collapsed)
            {
                // Each TableLayoutPanel ancestor gets an absolute row height for the row holding
                // this box's parent: full height plus the grandparent's vertical margin.
                if (EnableParentResize)
                {
                    for (Control c = this.Parent; c != null; c = c.Parent)
                    {
                        TableLayoutPanel tlp = c as TableLayoutPanel;
                        if (tlp != null)
                        {
                            int row = tlp.GetRow(this.Parent);
                            if (row >= 0)
                            {
                                tlp.RowStyles[row].Height = m_FullSize.Height + this.Parent.Parent.Margin.Vertical;
                                tlp.RowStyles[row].SizeType = SizeType.Absolute;
                            }
                        }
                    }
                }

                this.Size = m_FullSize;
                this.Height = m_FullSize.Height;
                // A radio box with nothing recorded shows all of its children, because none were
                // hidden through this list.
                if (changeCollapsingVisible.Count == 0 && ShowRadioButton)
                {
                    foreach (Control c in Controls)
                    {
                        changeCollapsingVisible.Add(c);
                    }
                }
                foreach (Control c in changeCollapsingVisible)
                {
                    c.Visible = true;
                }
                changeCollapsingVisible.Clear();
                if (EnableParentResize && Parent != null)
                {
                    // The parent grows by the expanded height plus 2 less the strip height, e.g.
                    // 120 + 2 - 20 = 102 pixels. This mirrors the shrink done on collapse.
                    Parent.Height = Parent.Height + Height + 2 - m_collapsedHeight;
                }
            }
            else
            {
                // Kept true while heights change, so HandleResize does not store a collapsed
                // height as the full size.
                m_bResizingFromCollapse = true;
                if (EnableParentResize && Parent!=null)
                {
                    // Uses Height before it drops to the strip height, so the parent loses the
                    // same amount it gains on expand.
                    Parent.Height = Parent.Height - Height - 2 + m_collapsedHeight;
                }
                Height = m_collapsedHeight;
                if (EnableParentResize)
                {
                    // Unlike expand, only the first TableLayoutPanel ancestor is changed, its row
                    // set to AutoSize so it shrinks to the strip.
                    for (Control c = this.Parent; c != null; c = c.Parent)
                    {
                        TableLayoutPanel tlp = c as TableLayoutPanel;
                        if (tlp != null)
                        {
                            int row = tlp.GetRow(this.Parent);
                            if (row < 0)
                            {
                                break;
                            }
                            tlp.RowStyles[row].Height = 0;
                            tlp.RowStyles[row].SizeType = SizeType.AutoSize;
                            break;
                        }
                    }
                }
                m_bResizingFromCollapse = false;
                changeCollapsingVisible.Clear();
                foreach (Control c in Controls)
                {
                    // With itemsIsVisible true, hidden children are recorded too, so they will be
                    // shown on the next expand.
                    // While this box is not shown, children report not visible, so all are recorded.
                    if (c.Visible || itemsIsVisible || !this.Visible)
                    {
                        changeCollapsingVisible.Add(c);
                    }
                    c.Visible = false;
                }
            }
            SetHeightAfterChange();
            Invalidate();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CollapsedHeight
        {
            get
            {
                return m_collapsedHeight;
            }
        }

        /// <summary>
        /// Hiding the toggle makes ToggleRect empty, which moves the caption left and stops clicks
        /// from toggling.
        /// </summary>
        public bool ShowToogleButton
        {
            get
            {
                return m_showToggleButton;
            }
            set
            {
                if (m_showToggleButton != value)
                {
                    m_showToggleButton = value;
                    this.Invalidate();
                }
            }
        }

        protected Rectangle ToggleRect
        {
            get
            {
                if (m_showToggleButton)
                    return m_toggleRect;
                else
                    return Rectangle.Empty;
            }
        }

        /// <summary>
        /// Only sibling boxes with equal TypGroup values uncheck one another in IsRadioCheck.
        /// </summary>
        public Int32 TypGroup { get; set; }

        /// <summary>
        /// Values of TypGroup.
        /// </summary>
        public static class TYPEGROUP
        {
            public const Int32 Simple = 0;
        }

        public bool ShowRadioButton
        {
            get
            {
                return m_showRadioButton;
            }
            set
            {
                if (m_showRadioButton != value)
                {
                    m_showRadioButton = value;
                    this.Invalidate();
                }
            }
        }

        [DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRadioCheck
        {
            get
            {
                return m_check;
            }
            set
            {
                if (value != m_check)
                {
                    m_check = value;
                    // Checking unchecks and folds every other bordered sibling box with the same
                    // TypGroup, then unfolds this one at DefaultSize.
                    if (m_check && this.Parent != null)
                    {
                        foreach (Object p in this.Parent.Controls)
                        {
                            SCollapsibleGroupBox sg = p as SCollapsibleGroupBox;
                            if (sg != null && sg.ShowBorder && sg != this && (sg.TypGroup == this.TypGroup))
                            {
                                sg.IsRadioCheck = false;
                                sg.IsCollapsed = true;
                            }
                        }
                        m_FullSize = this.DefaultSize;
                        IsCollapsed = false;
                    }
                    else if (!m_check)
                    {
                        IsCollapsed = true;
                    }
                    this.Invalidate();
                }
                else
                {
                    // When the value is unchanged, the fold state is set again to match it:
                    // checked unfolds, unchecked folds.
                    if (Boolean.TrueString == m_check.ToString())
                    {
                        IsCollapsed = false;
                        return;
                    }
                    IsCollapsed = true;
                }
            }
        }
        public bool EnableParentResize { get; set; }
        #endregion

        #region Methods
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // ToggleRect is empty when the toggle is hidden, so the hit test alone would fail. In
            // radio mode any other click is taken over, and base handling is skipped.
            if ((ToggleRect.Contains(e.Location)) && m_showToggleButton)
            {
                ToggleCollapsed(); ;
            }
            else if (m_showRadioButton)
            {
                RadioBoxClicked(EventArgs.Empty);
            }
            else
                base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without a border the base class clears the area and draws only the caption, so no
            // image is drawn.
            if (!ShowBorder)
            {
                base.OnPaint(e);
                return;
            }

            // Records the current size as the full size on each bordered paint while unfolded.
            HandleResize();

            DrawGroupBox(e.Graphics);
            // When both are enabled, only the toggle image is drawn.
            if (ShowToogleButton)
            {
                DrawToggleButton(e.Graphics);
            }
            else if (ShowRadioButton)
            {
                DrawRadioButton(e.Graphics);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Controls added while folded are hidden and recorded, so the next expand shows them.
            if (this.IsCollapsed)
            {
                changeCollapsingVisible.Add(e.Control);
                e.Control.Visible = false;
            }
        }

        private void SetHeightAfterChange()
        {
        }
        protected override void DrawGroupBox(Graphics g)
        {
            // The themed frame starts 6 pixels down so its top edge runs through the caption's
            // middle.
            Rectangle rect = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y + 6,
                                            this.ClientRectangle.Width, this.ClientRectangle.Height - 6);
            GroupBoxRenderer.DrawGroupBox(g, rect, this.Enabled ? GroupBoxState.Normal : GroupBoxState.Disabled);
            // The caption starts past the image: 8 + 11 + 2 = 21 with the toggle shown, 10
            // without. Radio mode always uses 21.
            int left = (rect.X + 8 + ToggleRect.Width + 2);
            if (m_showRadioButton)
                left = (rect.X + 8 + m_toggleRect.Width + 2);
            Int32 txtLen = (Int32)g.MeasureString(Text, this.Font).Width;
            // A width of at least 1 keeps right past left even for an empty caption.
            txtLen = txtLen < 1 ? (int)(1.0) : txtLen;
            Int32 right = left + txtLen + 1;
            // A 4-pixel line in the parent's back colour erases the themed top edge behind the
            // caption, e.g. from x 21 to 62 for a 40-pixel caption.
            using (Pen bgPen = new Pen(this.Parent.BackColor))
            {
                bgPen.Width = 4;
                g.DrawLine(bgPen, left, rect.Y + 1, right, rect.Y + 1);
            }
            using (SolidBrush br = new SolidBrush(this.BorderColor))
            {
                g.DrawString(Text, Font, br, left, 0);
            }
            // The BorderColor frame is drawn over the themed one, leaving gaps for the image and
            // the caption.
            using (Pen p = new Pen(this.BorderColor,2))
            {
                g.DrawLine(p, 1, 7, 1, this.ClientRectangle.Height - 2);
                g.DrawLine(p, 1, 7, 7, 7);
                g.DrawLine(p, 8 + ToggleRect.Width, 7, 12 + ToggleRect.Width, 7);
                g.DrawLine(p, right, 7, this.ClientRectangle.Width - 2, 7);
                g.DrawLine(p, this.ClientRectangle.Width - 2, 7, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 2);
                g.DrawLine(p, this.ClientRectangle.Width - 2, this.ClientRectangle.Height - 1, 1, this.ClientRectangle.Height - 1);
            }
        }

        private void DrawToggleButton(Graphics g)
        {
            if (m_showToggleButton)
            {
                if (IsCollapsed)
                {
                    g.DrawImage(Resource.Expand, ToggleRect);
                }
                else
                {
                    g.DrawImage(Resource.Collapse, ToggleRect);
                }
            }
        }
        private void DrawRadioButton(Graphics g)
        {
            if (m_showRadioButton)
            {
                // A checked radio box shows the Expand image, the same one a collapsed toggle
                // shows.
                if (IsRadioCheck)
                {
                    g.DrawImage(Resource.Expand, m_toggleRect);
                }
                else
                {
                    g.DrawImage(Resource.Collapse, m_toggleRect);
                }
            }
        }
        public void ToggleCollapsed()
        {
            IsCollapsed = !IsCollapsed;
            OnCollapseBoxClicked(EventArgs.Empty);
        }

        protected virtual void OnCollapseBoxClicked(EventArgs e)
        {
            if (CollapseBoxClickedEvent != null)
            {
                CollapseBoxClickedEvent(this, e);
            }
        }
        protected virtual void RadioBoxClicked(EventArgs e)
        {
            if (RadioBoxClickedEvent != null)
            {
                RadioBoxClickedEvent(this, e);
            }
        }
        /// <summary>
        /// Stores the actual full size if not collapsed.
        /// </summary>
        private void HandleResize()
        {
            if (!m_bResizingFromCollapse && !m_collapsed)
            {
                m_FullSize = this.Size;
            }
        }
        #endregion

        #region ContainerFunctions
        public virtual void AddItem(Control in_control)
        {
            // Each child goes 5 pixels in and 2 below the previous one, filling the client width
            // less 5 on each side. For example, a first child 20 tall lands at y 12, moves the
            // offset to 32 and sets the client height to 34.
            in_control.Location = new Point(TABSPACING, _lastActualLocation+ITEMSPACING);
            in_control.Width = this.ClientRectangle.Width - TABSPACING*2;
            this.Controls.Add(in_control);
            _lastActualLocation += in_control.Height + ITEMSPACING;
            // Goes through this class's ClientSize, so a folded box only stores the new size and
            // stays a strip.
            ClientSize = new Size(this.ClientRectangle.Width, _lastActualLocation + ITEMSPACING);
        }
        #endregion
    }
}
