/*
 * Subclasses the WinForms TabControl to draw its own tab strip, which sits on the left by default
 * with fixed-size tabs. A 10x10 close cross can be shown in each tab's top-right corner, and the
 * strip can collapse when only one page exists or when the tabs are hidden. OnControlAdded
 * measures each new page to size the tabs. With UserPaint set, OnPaint paints the strip through
 * DrawTabButton and DrawTabText, and OnDrawItem holds the owner-draw path. OnSelectedIndexChanged
 * rejects disabled pages and calls OnDeActivated and OnActivated on tabPageBase children.
 * ChangeIndexTagPage keeps _lastSelectedIndex on the same page when it reorders pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing.Drawing2D;
using BrameLinViewer.Controls.TabControls;
using BrameLinViewer;

namespace BrameLinViewer
{
    public class STabControl : TabControl
    {
        #region "Constants"
        /// <summary>
        /// Padding added around measured tab text: 10 px across and 12 px down. Half the width, 5
        /// px, is also the gap between a tab image and its text.
        /// </summary>
        protected readonly Size TextPageSpacing = new Size(10, 12);
        #endregion

        #region "Property Variables"
        private bool _visibleTabPage = true;
        /// <summary>
        /// Largest padded text size of any page added so far. It only grows, so removing a
        /// long-titled page leaves the tabs as wide as before.
        /// </summary>
        private Size _maxPageSize = new Size(0, 0);
        private bool _noBorderPage = true;
        private bool _visibleOneTabPage;
        private bool _closeTabPage;

        /// <summary>
        /// Colour for the selected tab's fill, the 5 px frame in OnPaint and the empty strip area
        /// beside Top/Bottom tabs.
        /// </summary>
        protected Color _tabControlBackgroundColor = Color.LightGray;
        /// <summary>
        /// Fill for unselected tabs, the painted background and the tab edge lines.
        /// </summary>
        protected Color _unSelectedTabPageBackColor = Color.White;
        /// <summary>
        /// Text colour of the selected tab in DrawTabText; the unselected and disabled colours
        /// below are used there too.
        /// </summary>
        protected Color _selectedTextTabPageBackColor = Color.Blue;
        protected Color _unSelectedTextTabPageBackColor = Color.Black;
        protected Color _disableTextTabPageBackColor = Color.Gray;
        protected Color _checkVisitTabPageColor = Color.Red;
        private ContentAlignment _headerAlignment = ContentAlignment.MiddleLeft;
        #endregion

        /// <summary>
        /// Callback run before a tab is closed; returning false keeps the tab.
        /// </summary>
        public delegate Boolean PreRemoveTab(int indx);

        /// <summary>
        /// Cleared whenever CloseTabPage is set to true, so a handler must be assigned after that
        /// property is turned on.
        /// </summary>
        public PreRemoveTab PreRemoveTabPage;
        /// <summary>
        /// Raised after a page has been removed through its close cross, with this control as
        /// sender.
        /// </summary>
        public event EventHandler RemoveTabPage;
        /// <summary>
        /// Index of the last accepted selection; it is used to send the selection back from
        /// disabled pages and to find the page to deactivate. It starts at 0.
        /// </summary>
        int _lastSelectedIndex;
        /// <summary>
        /// Counts tabs processed by OnPaint across all paints; page back colours are forced to
        /// white only while it is below TabCount.
        /// </summary>
        int setColor;

        #region constructors
        public STabControl()
            : base()
        {
            #region Set default style for Custom TabControl

            // Default look: tabs on the left, each fixed at 32 by 100, and drawn by this class
            // rather than by the system.
            ShowToolTips = true;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(32, 100);
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Alignment = TabAlignment.Left;
            Appearance = TabAppearance.Normal;
            SizeMode = TabSizeMode.Fixed;
            HeaderAlignment = ContentAlignment.MiddleLeft;

            #endregion

            // UserPaint with AllPaintingInWmPaint routes all painting of the control through
            // OnPaint.
            this.SetStyle(
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.UserPaint, true);
        }

        #endregion

        #region properties
        /// <summary>
        /// When false and there is at most one page, the tab strip is collapsed: OnDrawItem draws
        /// nothing, OnControlAdded shrinks ItemSize, and WndProc answers message 0x1328 itself.
        /// </summary>
        [DefaultValue(false)]
        public bool VisibleOneTabPage
        {
            get { return _visibleOneTabPage; }
            set { _visibleOneTabPage = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [DefaultValue(false)]
        public bool ShortKeysOnAllPages { get; set; }

        [DefaultValue(true)]
        public bool VisibleTabPage
        {
            get { return _visibleTabPage; }
            // Hiding sets ItemSize to (0, 1) so the strip takes no room. Setting true again
            // changes no size here; sizes are next recomputed when a control is added.
            set
            {
                _visibleTabPage = value;
                if (!_visibleTabPage)
                {
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        /// <summary>
        /// Read by WndProc, which enlarges the rectangle carried by message 0x1328 when this is
        /// true and there are several pages.
        /// </summary>
        [DefaultValue(true)]
        public bool NoBorderPage
        {
            get { return _noBorderPage; }
            set { _noBorderPage = value; }
        }

        [DefaultValue(false)]
        public bool CloseTabPage
        {
            get { return _closeTabPage; }
            // Turning the cross on forces owner-drawn fixed tabs so the cross can be drawn at a
            // known spot, and drops any earlier PreRemoveTabPage handler.
            set
            {
                _closeTabPage = value;
                if (_closeTabPage)
                {
                    PreRemoveTabPage = null;
                    DrawMode = TabDrawMode.OwnerDrawFixed;
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        public Size PreferredSize
        {
            get
            {
                // The size is computed by SFunctions.GetPreferedSizeFromSystemTypes with this
                // control, not by the base TabControl.
                return SFunctions.GetPreferedSizeFromSystemTypes(
                  this);
            }
        }
        #endregion

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            #region Отрисовывание вкладочных элементов

            base.OnDrawItem(e);

            // A collapsed strip draws nothing, either with at most one page and VisibleOneTabPage
            // off or with VisibleTabPage off.
            if ((TabCount <= 1 && !_visibleOneTabPage))
                return;

            if (!_visibleTabPage)
                return;

            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            TabPage page = TabPages[e.Index];
            Rectangle textrect = GetTabRect(e.Index);

            Color controlText;
            // The selected tab gets dark blue text; other tabs use the event's fore colour over
            // the default background.
            if (e.State == DrawItemState.Selected)
            {
                controlText = Color.DarkBlue;
                e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
            }
            else
            {
                controlText = e.ForeColor;
                e.DrawBackground();
            }

            // Disabled pages get ControlDark text, near-aligned for left tabs, far-aligned for
            // right tabs and centred otherwise.
            if (!TabPages[e.Index].Enabled)
            {
                StringFormat format = new StringFormat();
                if (Alignment == TabAlignment.Left)
                {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                }
                else if (Alignment == TabAlignment.Right)
                {
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                }
                else
                {
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                }

                graphics.DrawString(page.Text, e.Font, SystemBrushes.ControlDark,
                                    textrect, new StringFormat(format));
            }
            else
            {
                using (Brush ForeBrush = new SolidBrush(controlText))
                {
                    StringFormat format = new StringFormat();

                    // With close crosses the text is pinned top-left and a cross is drawn from
                    // (Right-8, Y+2) to (Right-2, Y+8). That places it inside the 10x10 corner box
                    // that OnMouseClick hit-tests.
                    if (CloseTabPage)
                    {
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Near;

                        using (Pen forePen = new Pen(Color.Black))
                        {
                            graphics.DrawLine(forePen, textrect.X + textrect.Width - 10 + 2, textrect.Y + 2,
                                textrect.X + textrect.Width - 2, textrect.Y + 8);
                            graphics.DrawLine(forePen, textrect.X + textrect.Width - 2, textrect.Y + 2,
                                textrect.X + textrect.Width - 10 + 2, textrect.Y + 8);
                        }
                    }
                    else
                    {
                        if (Alignment == TabAlignment.Left)
                        {
                            format.Alignment = StringAlignment.Near;
                            format.LineAlignment = StringAlignment.Center;
                        }
                        else if (Alignment == TabAlignment.Right)
                        {
                            format.Alignment = StringAlignment.Far;
                            format.LineAlignment = StringAlignment.Center;
                        }
                        else
                        {
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                        }
                    }
                    graphics.DrawString(page.Text, e.Font, ForeBrush, textrect,
                                        new StringFormat(format));
                }
            }
            // For horizontal strips the area right of the last tab is filled with the background
            // colour. Its location adds the control's Left and Top to the tab rectangle, and its
            // width runs to the control's Right.
            if (Alignment == TabAlignment.Top ||
                Alignment == TabAlignment.Bottom)
            {
                using (Brush fillBrush = new SolidBrush(_tabControlBackgroundColor))
                {
                    var last = GetTabRect(TabPages.Count - 1);
                    var empty = new Rectangle();
                    if (Alignment == TabAlignment.Top)
                        empty.Location = new Point(last.Right + Left, Top);
                    else if (Alignment == TabAlignment.Bottom)
                        empty.Location = new Point(last.Right + Left,
                            Top + Height - ItemSize.Height);

                    empty.Size = new Size(Right - empty.Left, last.Height);

                    e.Graphics.FillRectangle(fillBrush, empty);
                }
            }
            #endregion
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Each tab's hit box is its top-right 10x10 corner. For a tab at (0,0,100,32) that is
            // (90,0,10,10), and a click at (95,5) closes the tab.
            if (CloseTabPage)
            {
                for (int i = 0; i < TabCount; i++)
                {
                    Rectangle r = this.GetTabRect(i);
                    r = new Rectangle(r.X + r.Width - 10, r.Y, 10, 10);
                    Point p = new Point(e.X, e.Y);

                    if (r.Contains(p))
                    {
                        // Removal happens inside the loop, so TabCount is read again after each
                        // close.
                        CloseTab(i);
                    }
                }
            }
        }

        void CloseTab(int i)
        {
            // A PreRemoveTabPage handler that returns false leaves the page in place and raises no
            // RemoveTabPage.
            if (PreRemoveTabPage != null)
            {
                if (!PreRemoveTabPage(i))
                {
                    return;
                }
            }
            TabPages.Remove(TabPages[i]);
            if (RemoveTabPage != null)
            {
                RemoveTabPage(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sizes tabs as pages are added. A page whose text measures 60x15 becomes 70 wide, then
        /// 80x27 with padding; if that exceeds _maxPageSize, it gives side tabs an ItemSize of (27,
        /// 80).
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (Alignment == TabAlignment.Left ||
                (Alignment == TabAlignment.Right && e.Control as TabPage != null))
            {
                TabPage tp = e.Control as TabPage;
                Size sz;
                sz = TextRenderer.MeasureText(e.Control.Text, e.Control.Font);
                sz.Width += 10;
                // An image adds its width plus 5 px, matching the offset DrawTabText uses before
                // the text.
                if ((ImageList != null && tp.ImageIndex > -1 && ImageList.Images[tp.ImageIndex] != null))
                {
                    sz.Width += ImageList.Images[tp.ImageIndex].Width + (TextPageSpacing.Width / 2);
                }
                if (sz.Width + TextPageSpacing.Width > _maxPageSize.Width)
                {
                    _maxPageSize.Width = sz.Width + TextPageSpacing.Width;
                }
                if (sz.Height + TextPageSpacing.Height > _maxPageSize.Height)
                {
                    _maxPageSize.Height = sz.Height + TextPageSpacing.Height;
                }
            }

            if (!_visibleTabPage)
                return;

            // With at most one page the strip collapses unless VisibleOneTabPage is set.
            if ((TabCount <= 1 && !_visibleOneTabPage))
            {
                ItemSize = new Size(0, 1);
                SizeMode = TabSizeMode.Fixed;
                return;
            }

            if (Alignment == TabAlignment.Left || Alignment == TabAlignment.Right)
            {
                if (DrawMode == TabDrawMode.OwnerDrawFixed)
                {
                    SizeMode = TabSizeMode.Fixed;
                    // ItemSize takes height first here, the same order the constructor uses with
                    // (32, 100) for left-side tabs.
                    ItemSize = new Size(_maxPageSize.Height, _maxPageSize.Width);
                    return;
                }
            }

            // Each page added here gets a trailing space that widens its tab for the cross. While
            // there are at most two pages, page 0 also gets one, which covers a first page that
            // left through the collapse branch.
            if (_closeTabPage)
            {
                if (TabCount <= 2)
                {
                    TabPages[0].Text += " ";
                }
                e.Control.Text += " ";
            }
            // Non-side or non-owner-drawn strips fall back to 22 px high tabs sized to their text.
            ItemSize = new Size(0, 22);
            SizeMode = TabSizeMode.Normal;
        }

        void page_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Redraws every close cross through CreateGraphics, red under the cursor and black
        /// otherwise. The result is overwritten by the next paint.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Both cross lines run from (r.X+2, r.Y+2) to (r.X+8, r.Y+8) inside the 10x10 hit box,
            // the same shape OnDrawItem draws.
            base.OnMouseMove(e);

            if (CloseTabPage)
            {
                using (Graphics g = this.CreateGraphics())
                for (int i = 0; i < TabCount; i++)
                {
                    Rectangle r = this.GetTabRect(i);
                    r = new Rectangle(r.X + r.Width - 10, r.Y, 10, 10);

                    Point p = new Point(e.X, e.Y);

                    using (System.Drawing.Pen forePen = new Pen(Color.Black))
                    {
                        if (r.Contains(p))
                        {
                            forePen.Color = Color.Red;
                        }

                        g.DrawLine(forePen, r.X + r.Width - 10 + 2, r.Y + 2, r.X + r.Width - 2, r.Y + r.Height - 2);
                        g.DrawLine(forePen, r.X + r.Width - 2, r.Y + 2, r.X + r.Width - 10 + 2, r.Y + r.Height - 2);
                    }
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control repaints every cross in black, undoing any red left by
            // OnMouseMove.
            base.OnMouseLeave(e);
            if (CloseTabPage)
            {
                using (Graphics g = this.CreateGraphics())
                using (Pen forePen = new Pen(Color.Black))
                {
                    for (int i = 0; i < TabCount; i++)
                    {
                        Rectangle r = this.GetTabRect(i);
                        r = new Rectangle(r.X + r.Width - 10, r.Y, 10, 10);

                        g.DrawLine(forePen, r.X + r.Width - 10 + 2, r.Y + 2, r.X + r.Width - 2, r.Y + r.Height - 2);
                        g.DrawLine(forePen, r.X + r.Width - 2, r.Y + 2, r.X + r.Width - 10 + 2, r.Y + r.Height - 2);
                    }
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // The previous index is saved before _lastSelectedIndex is updated so the page being
            // left can still be deactivated.
            int lastindex = _lastSelectedIndex;
            // Choosing a disabled page sends the selection back to the last accepted page.
            // Returning before the base call means SelectedIndexChanged listeners never see the
            // disabled page.
            if (SelectedTab != null && !SelectedTab.Enabled)
            {
                SelectedIndex = _lastSelectedIndex;
                return;
            }

            _lastSelectedIndex = SelectedIndex;

            base.OnSelectedIndexChanged(e);

            // Deactivation of the old page's tabPageBase children runs before activation of the
            // new one. The bounds check covers pages removed since that index was stored.
            if (lastindex != -1 && lastindex < TabPages.Count && TabPages[lastindex].Controls.Count > 0)
            {
                foreach (var ctrl in TabPages[lastindex].Controls)
                {
                    var tpb = ctrl as tabPageBase;
                    if (tpb != null)
                    {
                        tpb.OnDeActivated();
                    }
                }
            }
            
            // Only direct children that are tabPageBase are told; other controls on the page are
            // skipped.
            if (SelectedIndex > -1 && SelectedTab.Controls.Count > 0)
            {
                foreach (var ctrl in TabPages[SelectedIndex].Controls)
                {
                    var tpb = ctrl as tabPageBase;
                    if (tpb != null)
                    {
                       tpb.OnActivated();
                    }
                }
            }

        }

        protected override void WndProc(ref Message m)
        {
            // While the strip is collapsed, message 0x1328 is answered with Result 1 at run time
            // and never reaches the base control; in the designer it passes through.
            if ((!_visibleOneTabPage && TabCount <= 1) || !_visibleTabPage)
            {
                if (m.Msg == 0x1328 && !this.DesignMode)
                {
                    m.Result = (IntPtr)1;
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else if (TabCount > 1)
            {
                // With several pages and NoBorderPage, the Rectangle in LParam is enlarged and
                // written back before the base control handles it. For example (10,30,200,100)
                // becomes (7,29,204,106).
                if (NoBorderPage && m.Msg == 0x1328)
                {
                    Rectangle rect = (Rectangle)m.GetLParam(typeof(Rectangle));
                    Marshal.StructureToPtr(new Rectangle(rect.Left - 3, rect.Top - 1, rect.Width + 4, rect.Height + 6), m.LParam, true);
                }

                base.WndProc(ref m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Both size hooks return the control's current Size and are virtual for subclasses to
        /// refine.
        /// </summary>
        public virtual Size GetChildsSize()
        {
            return Size;
        }

        public virtual Size GetChildsSizeMin()
        {
            return Size;
        }

        #region Обработка контрола пенелей
        /// <summary>
        /// Moves the page with key tabName to index. An index of -1 or past the end moves it to the
        /// end; any other index of 0 or below leaves the order as it is.
        /// </summary>
        public TabPage ChangeIndexTagPage(string tabName, int index)
        {
            if (TabPages.ContainsKey(tabName))
            {
                var tabPage = TabPages[tabName];
                if (tabPage != null)
                {
                    // Moving A to the end of A,B,C,D while C (index 2) was last selected lowers
                    // _lastSelectedIndex to 1, where C now sits.
                    if (index == -1 || index >= TabPages.Count)
                    {
                        if (_lastSelectedIndex != -1 && _lastSelectedIndex > TabPages.IndexOf(TabPages[tabName]))
                        {
                            _lastSelectedIndex--;
                        }

                        TabPages.RemoveByKey(tabName);
                        TabPages.Add(tabPage);
                    }
                    else if (index > 0)
                    {
                        // Moving from 0 to 3 with last selected 2 gives 1. Moving from 3 to 1 with
                        // last selected 2 gives 3, so the index still names the same page.
                        if (_lastSelectedIndex != -1)
                        {
                            if (_lastSelectedIndex < index && _lastSelectedIndex > TabPages.IndexOf(TabPages[tabName]))
                            {
                                _lastSelectedIndex--;
                            }
                            else if (_lastSelectedIndex > index && _lastSelectedIndex < TabPages.IndexOf(TabPages[tabName]))
                            {
                                _lastSelectedIndex++;
                            }
                        }

                        TabPages.RemoveByKey(tabName);
                        TabPages.Insert(index, tabPage);
                    }
                }
            }
            // Every path returns null; the moved page is not handed back.
            return null;
        }

        /// <summary>
        /// A menu item whose Name is a page key selects that page. Otherwise a Name such as "#2"
        /// selects the page at index 2.
        /// </summary>
        void OnChangeTabMenuClick(object sender, ToolStripItemClickedEventArgs e)
        {
            if (TabPages.ContainsKey(e.ClickedItem.Name))
            {
                SelectedTab = TabPages[e.ClickedItem.Name];
            }
            else
            {
                int i = 0;
                if (e.ClickedItem.Name.StartsWith("#") && Int32.TryParse(e.ClickedItem.Name.Substring(1), out i))
                {
                    SelectedTab = TabPages[i];
                }
            }
        }
        #endregion
        #region Придание TabControl более наглядного вида

        #region Определение свойств
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment HeaderAlignment
        {
            get { return _headerAlignment; }
            set
            {
                _headerAlignment = value;
                // Repainting is needed because DrawTabText reads HeaderAlignment on every paint.
                Invalidate(); // Refresh component.
            }
        }
        #endregion

        #region Отрисовка элементов

        /// <summary>
        /// Отрисовка элементов
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Each paint fills the clip area, then draws each tab's button before its text so the
            // text lands on top.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Brush brush = new SolidBrush(_unSelectedTabPageBackColor))
            {
                g.FillRectangle(brush, e.ClipRectangle);
                for (int i = 0; i < TabPages.Count; i++)
                {
                    // With three pages the first paint whitens all three while setColor runs 0, 1,
                    // 2. From then on setColor is at least 3, so later paints leave page colours
                    // alone.
                    if (setColor < TabCount)
                    {
                        TabPages[i].BackColor = Color.White;
                    }

                    setColor += 1;
                    DrawTabButton(g, i);
                    DrawTabText(g, i);
                }
                // A 5 px frame in the background colour is drawn around both the client area and
                // the page display area.
                using (Pen pen = new Pen(_tabControlBackgroundColor))
                {
                    pen.Width = 5.0F;
                    g.DrawRectangle(pen, this.ClientRectangle);
                    g.DrawRectangle(pen, this.DisplayRectangle);
                }
            }
        }

        /// <summary>
        /// Отрисовка кнопки переключения закладок
        /// </summary>
        protected void DrawTabButton(Graphics g, Int32 TabPageIndex)
        {
            // Each tab rectangle is widened by 2 px, and the first tab is moved down 2 px and
            // shortened by 2 px.
            Rectangle TabRectangle = GetTabRect(TabPageIndex);
            TabRectangle.Width += 2;
            if (TabPageIndex == 0)
            {
                TabRectangle.Height -= 2;
                TabRectangle.Y += 2;
            }
            using (Brush regularButtonBrush = new SolidBrush(_tabControlBackgroundColor))
            {
                using (Brush regularTabPageBrush = new SolidBrush(_unSelectedTabPageBackColor))
                {
                    // The selected tab gets the background fill and, when the control has focus, a
                    // focus rectangle inset by 2 px.
                    if (this.SelectedIndex == TabPageIndex)
                    {
                        g.FillRectangle(regularButtonBrush, TabRectangle);
                        if (this.Focused)
                        {
                            ControlPaint.DrawFocusRectangle(g, new Rectangle(TabRectangle.Left + 2,
                                TabRectangle.Top + 2, TabRectangle.Width - 4, TabRectangle.Height - 5));
                        }
                    }
                    else
                    {
                        g.FillRectangle(regularTabPageBrush, TabRectangle);
                    }

                    using (Pen TabDraw = new Pen(this._unSelectedTabPageBackColor))
                    {
                        // The top edge is drawn when the control's own TabIndex, its place in
                        // focus order, is 0; left and bottom edges are drawn for every tab.
                        if (this.TabIndex == 0)
                        {
                            g.DrawLine(TabDraw, TabRectangle.Left, TabRectangle.Top,
                                TabRectangle.Right, TabRectangle.Top);
                        }

                        g.DrawLine(TabDraw, TabRectangle.Left, TabRectangle.Top,
                            TabRectangle.Left, TabRectangle.Bottom - 1);
                        g.DrawLine(TabDraw, TabRectangle.Left, TabRectangle.Bottom - 1,
                            TabRectangle.Right, TabRectangle.Bottom - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Отрисовка текста кнопок
        /// </summary>
        protected void DrawTabText(Graphics g, Int32 TabPageIndex)
        {
            Single TextLeft = 0;
            Single TextTop = 0;
            String TabName;
            SizeF TextSize;

            Rectangle TabBounds = GetTabRect(TabPageIndex);
            TabName = TabPages[TabPageIndex].Text;
            TextSize = g.MeasureString(TabName, this.Font);
            // Left alignment starts the text 13 px in, right alignment ends it 3 px before the
            // tab's right edge, and centre alignment centres it in the width minus 6 px.
            switch (HeaderAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    TextLeft = (1 * TabBounds.Left) + 3 + 10;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    TextLeft = (TabBounds.Right - TextSize.Width) - 3;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    TextLeft = TabBounds.Left + ((float)TabBounds.Width - 3f - 3f - TextSize.Width) / 2;
                    break;
            }

            // Middle alignment in a tab with top 0 and height 27, holding 15 px text, gives a top
            // of (27-15-3)/2 = 4.5.
            switch (HeaderAlignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    TextTop = 3 + TabBounds.Top;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    TextTop = (TabBounds.Bottom - TextSize.Height) - 3;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    TextTop = TabBounds.Top + ((TabBounds.Height - TextSize.Height - 3) / 2);
                    break;
            }

            using (Brush TextBrush = new SolidBrush(_selectedTextTabPageBackColor))
            {
                using (Brush TextBrushNSel = new SolidBrush(_unSelectedTextTabPageBackColor))
                {
                    using (Brush TextBrushD = new SolidBrush(_disableTextTabPageBackColor))
                    {
                        using (Brush TextBrushM = new SolidBrush(_checkVisitTabPageColor))
                        {
                            // Enabled pages draw their image first, then blue text when selected
                            // and black text otherwise; disabled pages draw gray text without an
                            // image.
                            if (TabPages[TabPageIndex].Enabled)
                            {
                                // Images are taken by the page's ImageIndex, as used when sizing.
                                // An index outside the list gives no image.
                                int imageIndex = TabPages[TabPageIndex].ImageIndex;
                                if (ImageList != null && imageIndex > -1 && imageIndex < ImageList.Images.Count && ImageList.Images[imageIndex] != null)
                                {
                                    g.DrawImage(ImageList.Images[imageIndex], TextLeft, TextTop);
                                    TextLeft += ImageList.Images[imageIndex].Width + TextPageSpacing.Width / 2;
                                }
                                if (this.SelectedIndex == TabPageIndex)
                                {
                                    g.DrawString(TabName, this.Font, TextBrush, TextLeft,
                                        TextTop);
                                }
                                else
                                {
                                    g.DrawString(TabName, this.Font, TextBrushNSel, TextLeft,
                                        TextTop);
                                }
                            }
                            else
                            {
                                g.DrawString(TabName, this.Font, TextBrushD, TextLeft,
                                    TextTop);
                            }
                        }

                    }
                }
            }
        }


        #endregion
        #endregion

        #region Call your base versions of protected virtual or abstract methods
        /// <summary>
        /// Call your base versions of protected virtual or abstract methods
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only if InitializeComponent was run; otherwise it is
            // null and is skipped.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Set only by InitializeComponent and released in Dispose.
        /// </summary>
        IContainer components;
        /// <summary>
        /// Creates the components container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
      
        }
    }
}
