/*
 * Owner-draws a TabControl that hides its tab strip while it holds a single page, sizes vertical
 * tabs to fit their widest caption, and can draw a small X in each tab's corner that closes the
 * page on click. OnControlAdded measures each new page and switches ItemSize and SizeMode between
 * a collapsed strip and visible tabs, and WndProc then either enlarges or suppresses the native
 * content-rectangle adjustment to match. OnPaint, DrawTabBackground and DrawTabText paint the
 * strip. The mouse handlers hit-test and redraw the close marks using the same 10-pixel square at
 * each tab's top-right corner. Closing goes through an optional veto callback before the page is
 * removed and the closed handlers run, and selection changes notify settings panels on the pages
 * being left and entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

public sealed class ClosableTabControl : TabControl
{
    /// <summary>
    /// Win32 tab-control message that converts between the window rectangle and the page display
    /// rectangle; WndProc intercepts it to enlarge or suppress the area reserved for tabs.
    /// </summary>
    private const int TCM_ADJUSTRECT = 0x1328;

    /// <summary>
    /// Padding added around measured caption text in OnControlAdded: 10 pixels of width and 12 of
    /// height. Half the width, 5 pixels, is also the gap between a tab image and its caption.
    /// </summary>
    protected readonly Size tabPadding = new Size(10, 12);
    private bool useCustomDrawing = true;
    private bool showCloseButtons = false;
    private Size maxTabSize = new Size(0, 0);
    private bool adjustContentRect = true;
    private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
    /// <summary>
    /// Index of the most recently accepted selection. OnSelectedIndexChanged returns to it when a
    /// disabled page is picked, and MoveTabToIndex shifts it so it keeps naming the same page after
    /// a move.
    /// </summary>
    private int lastTab;
    /// <summary>
    /// Counts tabs visited by OnPaint across all paints, so pages are forced to a white background
    /// only until the count reaches TabCount.
    /// </summary>
    private int tabLoadCounter;

    protected Color tabBackColor = Color.LightGray;
    protected Color pageBackColor = Color.White;
    protected Color selectedTextColor = Color.Blue;
    protected Color normalTextColor = Color.Black;
    protected Color disabledTextColor = Color.Gray;
    protected Color accentColor = Color.Red;

    /// <summary>
    /// Optional veto consulted by CloseTab; returning false keeps the page.
    /// SetShowCloseButtons(true) resets it to null, so assign it after enabling close buttons.
    /// </summary>
    public ItemClosingHandler ItemClosingCallback;

    /// <summary>
    /// Starts with fixed-size, owner-drawn tabs on the left, and turns on user painting so OnPaint
    /// draws the whole control. The ItemSize values follow the same (height, width) order that
    /// OnControlAdded uses when it writes the measured sizes.
    /// </summary>
    public ClosableTabControl()
    {
        this.ShowToolTips = true;
        this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this.ItemSize = new System.Drawing.Size(32, 100);
        this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
        this.Alignment = TabAlignment.Left;
        this.Appearance = TabAppearance.Normal;
        this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this.SetTextAlignment(ContentAlignment.MiddleLeft);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.UserPaint, true);
    }

    /// <summary>
    /// Handlers that run after CloseTab has removed a page; they are reachable only through
    /// AddTabClosed and RemoveTabClosed.
    /// </summary>
    private EventHandler tabClosed;

    public void AddTabClosed(EventHandler handler) { tabClosed += handler; }

    public void RemoveTabClosed(EventHandler handler) { tabClosed -= handler; }

    private bool selectionHighlight;
    public bool GetSelectionHighlight() { return selectionHighlight; }
    public void SetSelectionHighlight(bool value) { this.selectionHighlight = value; }

    /// <summary>
    /// When true, the strip and custom drawing stay active with a single page instead of
    /// collapsing.
    /// </summary>
    private bool alwaysShowTabs;
    public bool GetAlwaysShowTabs() { return this.alwaysShowTabs; }
    public void SetAlwaysShowTabs(bool value) { this.alwaysShowTabs = value; }

    public bool GetUseCustomDrawing() { return this.useCustomDrawing; }
    /// <summary>
    /// Turning custom drawing off collapses the strip to one pixel at once. Turning it back on
    /// changes nothing until OnControlAdded recalculates sizes for the next added page.
    /// </summary>
    public void SetUseCustomDrawing(bool value)
    {
        this.useCustomDrawing = value;
        if (!useCustomDrawing)
        {
            this.ItemSize = new System.Drawing.Size(0, 1);
            this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        }
    }

    public bool GetAdjustContentRect() { return this.adjustContentRect; }
    public void SetAdjustContentRect(bool value) { this.adjustContentRect = value; }

    public bool GetShowCloseButtons() { return this.showCloseButtons; }

    /// <summary>
    /// Enabling close buttons forces fixed, owner-drawn tabs and clears ItemClosingCallback.
    /// Disabling them only clears the flag and leaves draw and size modes as they were.
    /// </summary>
    public void SetShowCloseButtons(bool value)
    {
        this.showCloseButtons = value;
        if (showCloseButtons)
        {
            this.ItemClosingCallback = null;
            this.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;                   
            this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;               
        }
    }

    public System.Drawing.Size CalculateSize()
    {
        return Converter.abu(this);
    }

    /// <summary>
    /// Draws one tab while the strip is visible and custom drawing is on. The caption is aligned by
    /// the strip side: near for Left, far for Right, centred otherwise. Disabled pages use
    /// SystemBrushes.ControlDark.
    /// </summary>
    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        base.OnDrawItem(e);
        if (this.TabCount > 1 || this.alwaysShowTabs)
        {
            if (this.useCustomDrawing)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                TabPage page = this.TabPages[e.Index];
                Rectangle recBack = this.GetTabRect(e.Index);
                Color text = Color.Black;
                // Only a state of exactly Selected counts here. A selected tab that also carries
                // Focus or another flag falls to the else branch and gets the event's fore colour
                // and default background.
                if (e.State == System.Windows.Forms.DrawItemState.Selected)
                {
                    text = Color.DarkBlue;
                    e.Graphics.FillRectangle(Brushes.Transparent, e.Bounds);
                }
                else
                {
                    text = e.ForeColor;
                    e.DrawBackground();
                }
                if (!this.TabPages[e.Index].Enabled)
                {
                    StringFormat stringFormat = new StringFormat();
                    if (this.Alignment == System.Windows.Forms.TabAlignment.Left)
                    {
                        stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                        stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    }
                    else if (this.Alignment == System.Windows.Forms.TabAlignment.Right)
                    {
                        stringFormat.Alignment = System.Drawing.StringAlignment.Far;
                        stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    }
                    else
                    {
                        stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                        stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    }
                    g.DrawString(page.Text, e.Font, SystemBrushes.ControlDark, recBack, new StringFormat(stringFormat));
                }
                else
                {
                    using (Brush foreground = new SolidBrush(text))
                    {
                        StringFormat stringFormat = new StringFormat();

                        // With close buttons the caption is anchored top-left and an X is drawn in
                        // the top-right corner. For a tab rectangle ending at x=100 with y=0, the
                        // strokes run from (92,2) to (98,8) and from (98,2) to (92,8).
                        if (this.showCloseButtons)
                        {
                            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                            stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
                            using (Pen border = new Pen(Brushes.Black))
                            {
                                g.DrawLine(border, recBack.X + recBack.Width - 10 + 2, recBack.Y + 2, recBack.X + recBack.Width - 2, recBack.Y + 8);
                                g.DrawLine(border, recBack.X + recBack.Width - 2, recBack.Y + 2, recBack.X + recBack.Width - 10 + 2, recBack.Y + 8);
                            }
                        }
                        else
                        {
                            if (this.Alignment == System.Windows.Forms.TabAlignment.Left)
                            {
                                stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            }
                            else if (this.Alignment == System.Windows.Forms.TabAlignment.Right)
                            {
                                stringFormat.Alignment = System.Drawing.StringAlignment.Far;
                                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            }
                            else
                            {
                                stringFormat.Alignment = System.Drawing.StringAlignment.Center;
                                stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            }
                        }

                        g.DrawString(page.Text, e.Font, foreground, recBack, new StringFormat(stringFormat));
                    }
                }

                // For horizontal strips, paints the space to the right of the last tab in
                // tabBackColor, one tab high. The start point adds the control's own Left and Top
                // to the tab rectangle.
                if (this.Alignment == System.Windows.Forms.TabAlignment.Top || this.Alignment == System.Windows.Forms.TabAlignment.Bottom)
                {
                    using (Brush filler = new SolidBrush(this.tabBackColor))
                    {
                        Rectangle tabs = this.GetTabRect(this.TabPages.Count - 1);
                        Rectangle body = new Rectangle();
                        if (this.Alignment == System.Windows.Forms.TabAlignment.Top)
                        {
                            body.Location = new Point(tabs.Right + this.Left, this.Top);
                        }
                        else if (this.Alignment == System.Windows.Forms.TabAlignment.Bottom)
                        {
                            body.Location = new Point(tabs.Right + this.Left, (this.Top + this.Height) - this.ItemSize.Height);
                        }
                        body.Size = new Size(this.Right - body.Left, tabs.Height);
                        e.Graphics.FillRectangle(filler, body);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hit-tests the 10-by-10 square at each tab's top-right corner, the same square that
    /// OnMouseMove and OnMouseLeave redraw, and closes the tab whose square holds the click.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);
        if (this.showCloseButtons)
        {
            for (int index = 0; index < this.TabCount; index++)
            {
                Rectangle r = this.GetTabRect(index);
                r = new Rectangle(r.X + r.Width - 10, r.Y, 10, 10);
                Point p = new Point(e.X, e.Y);
                if (r.Contains(p))
                {
                    CloseTab(index);
                }
            }           
        }
    }

    /// <summary>
    /// Receives the index of the tab about to close; return true to let CloseTab remove it.
    /// </summary>
    public delegate bool ItemClosingHandler(int index);

    /// <summary>
    /// Asks ItemClosingCallback first, if it is set, and returns unchanged when it answers false.
    /// Otherwise removes the page at index and then raises tabClosed.
    /// </summary>
    private void CloseTab(int index)
    {
        if (this.ItemClosingCallback != null)
        {
            if (!this.ItemClosingCallback(index))
            {
                return;
            }
        }
        this.TabPages.Remove(TabPages[index]);
        if (this.tabClosed != null)
        {
            tabClosed(this, new EventArgs());
        }
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
        base.OnControlAdded(e);
        // Measures pages added to a left-hand strip and TabPage controls added to a right-hand
        // one; maxTabSize only ever grows. A caption measuring 60 by 15 gives width 70, plus 10
        // padding makes 80, and height 15 plus 12 makes 27. A 16-pixel image adds another 21 of
        // width.
        if (this.Alignment == TabAlignment.Left || (this.Alignment == TabAlignment.Right && e.Control is TabPage))
        {
            TabPage tp = e.Control as TabPage;
            Size sz = TextRenderer.MeasureText(e.Control.Text, e.Control.Font);
            sz.Width += 10;
            if (this.ImageList != null && tp.ImageIndex > -1 && this.ImageList.Images[tp.ImageIndex] != null)
                sz.Width += (this.ImageList.Images[tp.ImageIndex].Width + (this.tabPadding.Width >> 1));
            if ((sz.Width + this.tabPadding.Width) > this.maxTabSize.Width)
                this.maxTabSize.Width = sz.Width + this.tabPadding.Width;
            if ((sz.Height + this.tabPadding.Height) > this.maxTabSize.Height)
                this.maxTabSize.Height = sz.Height + this.tabPadding.Height;
        }
        // Under custom drawing, each added page chooses between a visible strip and a collapsed
        // one.
        if (this.useCustomDrawing)
        {
            if (TabCount > 1 || alwaysShowTabs)
            {
                if (this.Alignment == TabAlignment.Left || this.Alignment == TabAlignment.Right)
                {
                    // Vertical owner-drawn strips take the measured size, height first, and return
                    // here, so the caption padding for close buttons below applies only to the
                    // other strips.
                    if (DrawMode == TabDrawMode.OwnerDrawFixed)
                    {
                        this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
                        this.ItemSize = new System.Drawing.Size(this.maxTabSize.Height, this.maxTabSize.Width);
                        return;
                    }
                }
                if (this.showCloseButtons)
                {
                    // Three spaces are appended to captions to leave room for the X. While the
                    // strip holds at most two pages, page 0 is padded as well, which covers the
                    // first page added before the strip appeared.
                    if (this.TabCount <= 2)
                    {
                        this.TabPages[0].Text += "   ";
                    }
                    e.Control.Text += "   ";
                }
                // The other visible strips fall back to normal sizing with 22-pixel-high tabs, so
                // tab widths follow the captions.
                this.ItemSize = new System.Drawing.Size(0, 22);
                this.SizeMode = System.Windows.Forms.TabSizeMode.Normal;
            }
            else
            {
                // A single page collapses the strip to a one-pixel fixed size.
                if (!this.alwaysShowTabs)
                {
                    this.ItemSize = new System.Drawing.Size(0, 1);
                    this.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
                }
            }
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        // Draws straight onto the control outside a paint cycle, so every X is redrawn on each
        // move: red under the cursor, black elsewhere. The Graphics object is disposed after drawing.
        if (this.showCloseButtons)
        {              
            using (Graphics g = this.CreateGraphics())
            for (int index = 0; index < this.TabCount; index++)
            {
                Rectangle r = this.GetTabRect(index);
                r = new Rectangle(r.X + r.Width - 10, r.Y, 10, 10);
                Point p = new Point(e.X, e.Y);
                using (Pen border = new Pen(Brushes.Black))
                {
                    if (r.Contains(p))
                    {
                        border.Color = Color.Red;
                    }

                    // The X is inset 2 pixels inside the 10-by-10 hit square, so it spans 6 by 6.
                    g.DrawLine(border, r.X + r.Width - 10 + 2, r.Y + 2, r.X + r.Width - 2, r.Y + r.Height - 2);
                    g.DrawLine(border, r.X + r.Width - 2, r.Y + 2, r.X + r.Width - 10 + 2, r.Y + r.Height - 2);
                }
            }
        }
    }

    /// <summary>
    /// Repaints every close mark in black when the cursor leaves, so no red highlight from
    /// OnMouseMove stays behind.
    /// </summary>
    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        if (this.showCloseButtons)
        {
            using (Graphics g = this.CreateGraphics())
            using (Pen border = new Pen(Brushes.Black))
            {
                for (int index = 0; index < this.TabCount; index++)
                {
                    Rectangle r = this.GetTabRect(index);
                    r = new Rectangle(r.X + r.Width - 10, r.Y, 10, 10);
                    g.DrawLine(border, r.X + r.Width - 10 + 2, r.Y + 2, r.X + r.Width - 2, r.Y + r.Height - 2);
                    g.DrawLine(border, r.X + r.Width - 2, r.Y + 2, r.X + r.Width - 10 + 2, r.Y + r.Height - 2);
                }
            }
        }
    }

    /// <summary>
    /// A disabled page is rejected by selecting lastTab again and returning before the base event,
    /// which leaves lastTab and the panels as they were. Otherwise the new index is stored, the
    /// base event is raised, and then OnDeactivated runs on BaseSettingsPanel children of the
    /// previous page and OnActivated on those of the new one.
    /// </summary>
    protected override void OnSelectedIndexChanged(EventArgs e)
    {
        int last = lastTab;
        if (this.SelectedTab != null && !this.SelectedTab.Enabled)
        {
            this.SelectedIndex = lastTab;
            return;
        }
        lastTab = SelectedIndex;
        base.OnSelectedIndexChanged(e);
        // The bounds check skips a previous index that no longer exists after pages were removed;
        // lastTab starts at 0 as a field default.
        if (last != -1 && last < this.TabCount && this.TabPages[last].Controls.Count > 0)
        {
            foreach (Control c in this.TabPages[last].Controls)
            {
                BaseSettingsPanel panel = c as BaseSettingsPanel;
                if (panel != null)
                {
                    panel.OnDeactivated();
                }
            }
        }

        if (this.SelectedIndex > -1 && this.SelectedTab.Controls.Count > 0)
        {
            foreach (Control c in this.TabPages[SelectedIndex].Controls)
            {
                BaseSettingsPanel panel = c as BaseSettingsPanel;
                if (panel != null)
                {
                    panel.OnActivated();
                }
            }
        }
    }

    /// <summary>
    /// When the strip is visible under custom drawing and holds at least two pages, the rectangle
    /// returned for TCM_ADJUSTRECT is widened to cover the native border: (10, 30, 200, 100)
    /// becomes (7, 29, 204, 106). With a single page under alwaysShowTabs the message passes
    /// through unchanged.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        if (((this.alwaysShowTabs || TabCount>1) && this.useCustomDrawing))
        {
            if (TabCount > 1)
            {
                if (this.GetAdjustContentRect() && m.Msg == TCM_ADJUSTRECT)
                {
                    var rec = (Rectangle)m.GetLParam(typeof(Rectangle));

                    Marshal.StructureToPtr(new Rectangle(rec.Left - 3, rec.Top - 1,
                      rec.Width + 4,
                      rec.Height + 6),
                      m.LParam, true);
                }
                base.WndProc(ref m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        else
        {
            // With the strip hidden or custom drawing off, the code answers 1 without calling the
            // base procedure, so the native adjustment is not applied and pages fill the whole
            // control. The designer still gets the normal handling.
            if (m.Msg == TCM_ADJUSTRECT && !this.DesignMode)
            {
                m.Result = (IntPtr)1;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }

    public System.Drawing.Size GetControlSize()
    {
        return Size;
    }

    public System.Drawing.Size GetControlSizeCopy()
    {
        return Size;
    }

    /// <summary>
    /// Moves the page with the given key; an nTo of -1 or past the end appends it. lastTab is
    /// adjusted so it still names the same page: in A B C D, moving B to index 3 gives A C D B, so
    /// a lastTab of 2 (C) becomes 1.
    /// </summary>
    public System.Windows.Forms.TabPage MoveTabToIndex(string key, int nTo)
    {
        if (this.TabPages.ContainsKey(key))
        {
            TabPage t = this.TabPages[key];
            if (t != null)
            {
                if (nTo == -1 || nTo >= TabPages.Count)
                {
                    if (lastTab != -1 && lastTab > TabPages.IndexOf(TabPages[key]))
                    {
                        lastTab -=1;
                    }
                    this.TabPages.RemoveByKey(key);
                    this.TabPages.Add(t);
                }
                else if (nTo > 0)
                {
                    // Moving a page leftwards past lastTab pushes that page one slot right: moving
                    // D to index 1 in A B C D gives A D B C, so a lastTab of 2 becomes 3.
                    if (lastTab != -1)
                    {
                        if (lastTab < nTo && lastTab > TabPages.IndexOf(TabPages[key]))
                        {
                            lastTab -= 1;
                        }
                        else if (lastTab > nTo && lastTab < TabPages.IndexOf(TabPages[key]))
                        {
                            lastTab += 1;
                        }
                    }
                    this.TabPages.RemoveByKey(key);
                    this.TabPages.Insert(nTo, t);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Selects a page from a menu item, first by using the item's Name as a page key. Names made of
    /// g followed by digits are then read as an index, so g3 selects TabPages[3].
    /// </summary>
    private void ms_itmCurrent_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (this.TabPages.ContainsKey(e.ClickedItem.Name))
        {
            this.SelectedTab = this.TabPages[e.ClickedItem.Name];
        }
        else
        {
            int index;
            if (e.ClickedItem.Name.StartsWith("g") && int.TryParse(e.ClickedItem.Name.Substring(1), out index))
            {
                this.SelectedTab = this.TabPages[index];
            }
        }
    }

    /// <summary>
    /// Paints the clip area in pageBackColor, then each tab's background and caption, then a
    /// 5-pixel tabBackColor frame around both the client and display rectangles. With three pages,
    /// the first paint visits counts 0, 1 and 2, all below 3, so every page is set to white; later
    /// paints skip that step.
    /// </summary>
    protected override void OnPaint(PaintEventArgs pe)
    {
        base.OnPaint(pe);
        System.Drawing.Graphics g = pe.Graphics;
        using (Brush backgroundBrush = new SolidBrush(pageBackColor))
        {
            g.FillRectangle(backgroundBrush, pe.ClipRectangle);
            int i;
            // Draw each tab
            for (i = 0; i <= this.TabPages.Count - 1; i++)
            {
                if (tabLoadCounter < this.TabCount)
                {
                    this.TabPages[i].BackColor = Color.White;
                }
                tabLoadCounter += 1;
                this.DrawTabBackground(g, i);
                this.DrawTabText(g, i);
            }
            using (Pen border = new Pen(tabBackColor))
            {
                border.Width = 5;
                g.DrawRectangle(border, this.ClientRectangle);
                g.DrawRectangle(border, this.DisplayRectangle);
            }
        }

    }

    /// <summary>
    /// The tab rectangle is widened by 2 pixels, and the first tab is shortened and moved down by
    /// 2. The selected tab is filled with tabBackColor, plus an inset focus rectangle while the
    /// control has focus; other tabs use pageBackColor. The left and bottom edges are then stroked
    /// in pageBackColor.
    /// </summary>
    protected void DrawTabBackground(System.Drawing.Graphics g, int index)
    {
        System.Drawing.Rectangle r = this.GetTabRect(index);
        r.Width += 2;
        if ((index == 0))
        {
            r.Height -= 2;
            r.Y += 2;
        }

        using (Brush br = new SolidBrush(this.tabBackColor))
        {
            using (Brush whiteBrush = new SolidBrush(this.pageBackColor))
            {
                if (this.SelectedIndex == index)
                {
                    g.FillRectangle(br, r);
                    if (this.Focused)
                    {
                        ControlPaint.DrawFocusRectangle(g, new Rectangle(r.Left + 2, r.Top + 2, r.Width - 4, r.Height - 5));
                    }
                }
                else
                {
                    g.FillRectangle(whiteBrush, r);
                }
                using (Pen pen = new Pen(this.pageBackColor))
                {
                    if ((this.TabIndex == 0))
                    {
                        g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                    }
                    g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                    g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
                }
            }
        }
    }

    public ContentAlignment GetTextAlignment()
    {
        return this.textAlignment;
    }

    /// <summary>
    /// Stores the alignment that DrawTabText uses and invalidates the control so the strip repaints
    /// with it.
    /// </summary>
    public void SetTextAlignment(ContentAlignment tabContentAlignment)
    {
        this.textAlignment = tabContentAlignment;
        this.Invalidate();
    }

    /// <summary>
    /// Places the caption by textAlignment with a 3-pixel margin, plus 10 more on the left for left
    /// alignments. For a tab at Left 0 that is 100 wide, a 40-pixel caption starts at 13 when
    /// left-aligned, 57 when right-aligned and 27 when centred.
    /// </summary>
    protected void DrawTabText(System.Drawing.Graphics g, int index)
    {
        ContentAlignment alignment;
        float Xpos = 0f;
        float Ypos = 0f;
        string tabName = this.TabPages[index].Text;
        Single stringWidth;
        System.Drawing.Rectangle tabRectangle = this.GetTabRect(index);
        switch (this.GetTextAlignment())
        {
            case ContentAlignment.TopLeft:
            case ContentAlignment.MiddleLeft:
            case ContentAlignment.BottomLeft:
                Xpos = tabRectangle.Left + 3 + 10;
                break;
            case ContentAlignment.TopRight:
            case ContentAlignment.MiddleRight:
            case ContentAlignment.BottomRight:
                stringWidth = g.MeasureString(tabName, this.Font).Width;
                Xpos = tabRectangle.Right - stringWidth - 3;
                break;
            case ContentAlignment.TopCenter:
            case ContentAlignment.MiddleCenter:
            case ContentAlignment.BottomCenter:
                stringWidth = g.MeasureString(tabName, this.Font).Width;
                Xpos = tabRectangle.Left + ((tabRectangle.Width - 3 - 3 - stringWidth) / 2);
                break;
        }

        // Top alignments sit 3 pixels below the tab's top, bottom alignments end 3 pixels above
        // its bottom, and middle alignments centre within the height less 3.
        alignment = this.GetTextAlignment();
        switch (alignment)
        {
            case ContentAlignment.TopLeft:
            case ContentAlignment.TopCenter:
            case ContentAlignment.TopRight:
                Ypos = tabRectangle.Top + 3;
                break;
            case ContentAlignment.BottomLeft:
            case ContentAlignment.BottomCenter:
            case ContentAlignment.BottomRight:
                Ypos = tabRectangle.Bottom - g.MeasureString(tabName, this.Font).Height - 3;
                break;
            case ContentAlignment.MiddleLeft:
            case ContentAlignment.MiddleCenter:
            case ContentAlignment.MiddleRight:
                Ypos = tabRectangle.Top + (tabRectangle.Height - 3 - g.MeasureString(tabName, this.Font).Height) / 2;
                break;
        }

        using (Brush highLightColor = new SolidBrush(this.selectedTextColor))
        {
            using (Brush foreColor = new SolidBrush(this.normalTextColor))
            {
                using (Brush disableColor = new SolidBrush(this.disabledTextColor))
                {
                    using (Brush errorColor = new SolidBrush(this.accentColor))
                    {
                        // Enabled pages may draw an image first, which shifts the caption right by
                        // the image width plus 5. The selected page uses selectedTextColor and the
                        // others normalTextColor. Disabled pages draw only the caption, in
                        // disabledTextColor.
                        if (this.TabPages[index].Enabled)
                        {
                            // Images are chosen by the page's ImageIndex when it is within the
                            // image list.
                            int imageIndex = this.TabPages[index].ImageIndex;
                            if (this.ImageList != null && imageIndex > -1 && imageIndex < this.ImageList.Images.Count && this.ImageList.Images[imageIndex] != null)
                            {
                                g.DrawImage(ImageList.Images[imageIndex], Xpos, Ypos);
                                Xpos = Xpos + ImageList.Images[imageIndex].Width + (this.tabPadding.Width >> 1);
                            }

                            if (this.SelectedIndex == index)
                            {
                                g.DrawString(tabName, this.Font, highLightColor, Xpos, Ypos);
                            }
                            else
                            {
                                g.DrawString(tabName, this.Font, foreColor, Xpos, Ypos);
                            }
                        }
                        else
                        {
                            g.DrawString(tabName, this.Font, disableColor, Xpos, Ypos);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Disposes the components container when it exists, then the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
            this.components.Dispose();
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
}
