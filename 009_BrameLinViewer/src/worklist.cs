/// <summary>
/// Supplies Windows Forms helpers for a viewer: an event descriptor that routes a Changed
/// subscription through Document's AddChanged and RemoveChanged methods, a group box that collapses
/// to a 20-pixel title strip, a guard that reports whether a JobRunner is running, and a modal
/// property-grid editor. The group box stores an expanded size, refreshed on paint while expanded
/// and restored on expand. Collapsing hides children and records them, so expanding shows those
/// children again. Boxes sharing a parent and group index behave like radio buttons through
/// SetSelected, and with parent resizing on, collapse and expand also adjust the parent's height
/// and an enclosing TableLayoutPanel row.
/// </summary>
internal sealed class EventHandlerDescriptor : System.ComponentModel.EventDescriptor {
    public EventHandlerDescriptor(System.ComponentModel.MemberDescriptor descriptor) : base(descriptor) {
    }
    /// <summary>
    /// Subscribers are stored by Document itself, so this descriptor keeps no handler list;
    /// RemoveEventHandler forwards the same way.
    /// </summary>
    public override void AddEventHandler(object component, System.Delegate value) {
        (component as Document).AddChanged(value as System.EventHandler);
    }
    public override System.Type ComponentType {
        get {
            return typeof(Document);
        }
    }
    public override System.Type EventType {
        get {
            return typeof(System.EventHandler);
        }
    }
    /// <summary>
    /// Tells the component model that more than one handler may be attached to this event.
    /// </summary>
    public override bool IsMulticast {
        get {
            return true;
        }
    }
    public override void RemoveEventHandler(object component, System.Delegate value) {
        (component as Document).RemoveChanged(value as System.EventHandler);
    }
}

internal sealed class CollapsibleGroupBox : TitledGroupBox {
    private bool collapsed;
    private bool selected;
    /// <summary>
    /// Set only for the duration of the collapse branch of SetCollapsed, and checked by
    /// RememberExpandedSize.
    /// </summary>
    private bool collapsing;
    private bool hasCheckBox;
    private System.EventHandler collapsedChanged;
    private System.EventHandler checkBoxClicked;
    private int groupIndex;
    private bool resizesParent;
    /// <summary>
    /// An 11 by 11 area in the title strip, used both to draw the expand or checkbox image and to
    /// hit-test clicks.
    /// </summary>
    private System.Drawing.Rectangle toggleBounds = new System.Drawing.Rectangle(8, 2, 11, 11);
    private bool expandButtonVisible = true;
    /// <summary>
    /// Size restored when expanding; stays Empty until a paint while expanded, ApplySize or
    /// SetSelected fills it.
    /// </summary>
    protected System.Drawing.Size expandedSize = System.Drawing.Size.Empty;
    /// <summary>
    /// Top of the next child placed by AddChildControl; starts at 10 to leave room under the title.
    /// </summary>
    protected int nextControlY = 10;
    /// <summary>
    /// Children hidden by collapsing or added while collapsed, made visible again by the next
    /// expand.
    /// </summary>
    private System.Collections.Generic.List<System.Windows.Forms.Control> hiddenControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();

    public CollapsibleGroupBox() {
    }

    /// <summary>
    /// Lock-free add: combines the handler with the delegate just read and swaps it in with
    /// CompareExchange only if the field still holds that value; otherwise it retries with the
    /// newer value. The other three add and remove methods use the same loop.
    /// </summary>
    public void AddCollapsedChanged(System.EventHandler handler) {
        System.EventHandler left = collapsedChanged;
        System.EventHandler right;
        do {
            right = left;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(right, handler);
            left = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref collapsedChanged, combined, right);
        } while (left != right);
    }

    public void RemoveCollapsedChanged(System.EventHandler handler) {
        System.EventHandler left = collapsedChanged;
        System.EventHandler right;
        do {
            right = left;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(right, handler);
            left = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref collapsedChanged, combined, right);
        } while (left != right);
    }

    public void AddCheckBoxClicked(System.EventHandler handler) {
        System.EventHandler left = checkBoxClicked;
        System.EventHandler right;
        do {
            right = left;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Combine(right, handler);
            left = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref checkBoxClicked, combined, right);
        } while (left != right);
    }

    public void RemoveCheckBoxClicked(System.EventHandler handler) {
        System.EventHandler left = checkBoxClicked;
        System.EventHandler right;
        do {
            right = left;
            System.EventHandler combined = (System.EventHandler)System.Delegate.Remove(right, handler);
            left = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref checkBoxClicked, combined, right);
        } while (left != right);
    }

    public System.Drawing.Size GetClientSize() {
        return this.ClientSize;
    }

    /// <summary>
    /// While collapsed and not selected, the request is kept for later and only its width is
    /// applied, e.g. (200, 150) stores expandedSize (200, 150) and sets ClientSize to (200, 20).
    /// </summary>
    public void ApplySize(System.Drawing.Size value) {
        if (IsCollapsed() && !IsSelected()) {
            expandedSize = value;
            this.ClientSize = new System.Drawing.Size(value.Width, 20);
            return;
        }
        this.ClientSize = value;
    }

    public int GetExpandedHeight() {
        return expandedSize.Height;
    }

    public bool IsCollapsed() {
        return collapsed;
    }

    /// <summary>
    /// Acts only on a real change and never counts already hidden children; the two-argument
    /// overload runs unconditionally.
    /// </summary>
    public void SetCollapsed(bool value) {
        if (value != collapsed) {
            SetCollapsed(value, false);
        }
    }

    public bool IsCollapsing() {
        return collapsing;
    }

    /// <summary>
    /// includeHidden makes collapse record children that were already invisible, so the next expand
    /// shows them too.
    /// </summary>
    public void SetCollapsed(bool value, bool includeHidden) {
        collapsed = value;
        if (!collapsed) {
            // Each TableLayoutPanel ancestor gets the row holding this box's parent fixed at the
            // expanded height plus the grandparent's vertical margin; a negative row is skipped.
            if (IsResizingParent()) {
                for (System.Windows.Forms.Control control = this.Parent; control != null; control = control.Parent) {
                    if (control is System.Windows.Forms.TableLayoutPanel tableLayoutPanel) {
                        int row = tableLayoutPanel.GetRow(this.Parent);
                        if (row >= 0) {
                            tableLayoutPanel.RowStyles[row].Height = (float)(expandedSize.Height + this.Parent.Parent.Margin.Vertical);
                            tableLayoutPanel.RowStyles[row].SizeType = System.Windows.Forms.SizeType.Absolute;
                        }
                    }
                }
            }
            this.Size = expandedSize;
            this.Height = expandedSize.Height;
            // If nothing was recorded and the box has a checkbox, every current child is treated
            // as hidden so all become visible.
            if (hiddenControls.Count == 0 && HasCheckBox()) {
                foreach (System.Windows.Forms.Control control2 in this.Controls) {
                    hiddenControls.Add(control2);
                }
            }
            foreach (System.Windows.Forms.Control item in hiddenControls) {
                item.Visible = true;
            }
            // Emptied so the next collapse starts a fresh record.
            hiddenControls.Clear();
            if (IsResizingParent() && this.Parent != null) {
                // The parent grows by the height gained over the 20-pixel strip plus 2, e.g.
                // parent 300 and box 120 gives 300 + 120 + 2 - 20 = 402; collapsing at the same
                // height subtracts it back to 300.
                this.Parent.Height = this.Parent.Height + this.Height + 2 - 20;
            }
        } else {
            collapsing = true;
            if (IsResizingParent() && this.Parent != null) {
                // Uses the height before it drops to 20, so it mirrors the growth done on expand.
                this.Parent.Height = this.Parent.Height - this.Height - 2 + 20;
            }
            this.Height = 20;
            // Only the first TableLayoutPanel ancestor is changed: its row goes to AutoSize so it
            // follows the collapsed strip.
            if (IsResizingParent()) {
                for (System.Windows.Forms.Control control3 = this.Parent; control3 != null; control3 = control3.Parent) {
                    if (control3 is System.Windows.Forms.TableLayoutPanel tableLayoutPanel2) {
                        int row2 = tableLayoutPanel2.GetRow(this.Parent);
                        if (row2 < 0) {
                            break;
                        }
                        tableLayoutPanel2.RowStyles[row2].Height = 0f;
                        tableLayoutPanel2.RowStyles[row2].SizeType = System.Windows.Forms.SizeType.AutoSize;
                        break;
                    }
                }
            }
            collapsing = false;
            // Rebuilt from scratch so that expanding restores only children visible now (or all
            // with includeHidden), leaving ones the caller had hidden still hidden.
            hiddenControls.Clear();
            foreach (System.Windows.Forms.Control control4 in this.Controls) {
                // While this box is not shown, children report not visible, so all are recorded.
                if (control4.Visible || includeHidden || !this.Visible) {
                    hiddenControls.Add(control4);
                }
                control4.Visible = false;
            }
        }
        // Repaints so the toggle image matches the new state.
        this.Invalidate();
    }

    /// <summary>
    /// Same fixed 20 pixels used by ApplySize and SetCollapsed.
    /// </summary>
    public int GetCollapsedHeight() {
        return 20;
    }

    public bool IsExpandButtonVisible() {
        return expandButtonVisible;
    }

    public void SetExpandButtonVisible(bool value) {
        if (expandButtonVisible != value) {
            expandButtonVisible = value;
            this.Invalidate();
        }
    }

    /// <summary>
    /// Empty when the button is hidden, so the click test and title offset both shrink to zero
    /// width.
    /// </summary>
    protected System.Drawing.Rectangle GetToggleBounds() {
        if (expandButtonVisible) {
            return toggleBounds;
        }
        return System.Drawing.Rectangle.Empty;
    }

    public int GetGroupIndex() {
        return groupIndex;
    }

    public void SetGroupIndex(int value) {
        groupIndex = value;
    }

    public bool HasCheckBox() {
        return hasCheckBox;
    }

    public void SetHasCheckBox(bool value) {
        if (hasCheckBox != value) {
            hasCheckBox = value;
            this.Invalidate();
        }
    }

    public bool IsSelected() {
        return selected;
    }

    /// <summary>
    /// Selecting collapses and deselects every bordered sibling box with the same group index,
    /// resets expandedSize to DefaultSize and expands this box; deselecting collapses it. An
    /// unchanged value still reapplies the matching expand or collapse.
    /// </summary>
    public void SetSelected(bool value) {
        if (value != selected) {
            selected = value;
            if (selected && this.Parent != null) {
                foreach (object child in this.Parent.Controls) {
                    CollapsibleGroupBox other = child as CollapsibleGroupBox;
                    if (other == null || !other.GetShowBorder() || other == this || other.GetGroupIndex() != GetGroupIndex()) {
                        continue;
                    }
                    other.SetSelected(false);
                    other.SetCollapsed(true);
                }
                expandedSize = this.DefaultSize;
                this.SetCollapsed(false);
            } else if (!selected) {
                this.SetCollapsed(true);
            }
            this.Invalidate();
        } else if (value) {
            this.SetCollapsed(false);
        } else {
            this.SetCollapsed(true);
        }
    }

    public bool IsResizingParent() {
        return resizesParent;
    }

    public void SetResizesParent(bool value) {
        resizesParent = value;
    }

    /// <summary>
    /// A click inside the toggle area toggles and raises CollapsedChanged; otherwise, with a
    /// checkbox, a mouse-up anywhere on the box raises CheckBoxClicked and skips the base handler.
    /// </summary>
    protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
        if (GetToggleBounds().Contains(e.Location) && expandButtonVisible) {
            ToggleCollapsed();
            return;
        }
        if (hasCheckBox) {
            OnCheckBoxClicked(System.EventArgs.Empty);
            return;
        }
        base.OnMouseUp(e);
    }

    /// <summary>
    /// Without a border the default painting runs; with one, the expanded size is stored first,
    /// then the frame, then the expand image, or the checkbox image only when the button is hidden.
    /// </summary>
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
        if (!GetShowBorder()) {
            base.OnPaint(e);
            return;
        }
        RememberExpandedSize();
        DrawTitleBorder(e.Graphics);
        if (IsExpandButtonVisible()) {
            DrawExpandButton(e.Graphics);
        } else if (HasCheckBox()) {
            DrawCheckBox(e.Graphics);
        }
    }

    /// <summary>
    /// Children added while collapsed are hidden and recorded so the next expand shows them.
    /// </summary>
    protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e) {
        base.OnControlAdded(e);
        if (IsCollapsed()) {
            hiddenControls.Add(e.Control);
            e.Control.Visible = false;
        }
    }

    /// <summary>
    /// Draws the themed frame 6 pixels down, then places the title at 8 plus the toggle width plus
    /// 2; with a checkbox the full toggle width counts even if the button is hidden. E.g. visible
    /// toggle gives text at 21, and 50-pixel text ends at 72.
    /// </summary>
    protected override void DrawTitleBorder(System.Drawing.Graphics g) {
        System.Drawing.Rectangle clientRectangle = this.ClientRectangle;
        int x = clientRectangle.X;
        clientRectangle = this.ClientRectangle;
        int num = clientRectangle.Y + 6;
        clientRectangle = this.ClientRectangle;
        int width = clientRectangle.Width;
        clientRectangle = this.ClientRectangle;
        System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(x, num, width, clientRectangle.Height - 6);
        System.Windows.Forms.GroupBoxRenderer.DrawGroupBox(g, rectangle, this.Enabled ? System.Windows.Forms.VisualStyles.GroupBoxState.Normal : System.Windows.Forms.VisualStyles.GroupBoxState.Disabled);
        int x2 = rectangle.X + 8;
        clientRectangle = GetToggleBounds();
        int num2 = x2 + clientRectangle.Width + 2;
        if (hasCheckBox) {
            num2 = rectangle.X + 8 + toggleBounds.Width + 2;
        }
        int num3 = (int)g.MeasureString(Text, this.Font).Width;
        // Keeps the erased strip at least one pixel wide for an empty title.
        num3 = ((num3 < 1) ? 1 : num3);
        int num4 = num2 + num3 + 1;
        // A 4-pixel line in the parent's back colour covers the frame edge behind the title text.
        System.Drawing.Pen pen = new System.Drawing.Pen(this.Parent.BackColor);
        try {
            pen.Width = 4f;
            g.DrawLine(pen, num2, rectangle.Y + 1, num4, rectangle.Y + 1);
        } finally {
            if (pen != null) {
                ((System.IDisposable)pen).Dispose();
            }
        }
        System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(GetBorderColor());
        try {
            g.DrawString(Text, this.Font, solidBrush, (float)num2, 0f);
        } finally {
            if (solidBrush != null) {
                ((System.IDisposable)solidBrush).Dispose();
            }
        }
        // A 2-pixel border in the border colour is drawn as separate segments, leaving gaps for
        // the toggle icon and the title text: left side, top pieces around the icon and after the
        // text, right side and bottom.
        System.Drawing.Pen pen2 = new System.Drawing.Pen(GetBorderColor(), 2f);
        try {
            System.Drawing.Graphics graphics = g;
            System.Drawing.Pen pen3 = pen2;
            clientRectangle = this.ClientRectangle;
            graphics.DrawLine(pen3, 1, 7, 1, clientRectangle.Height - 2);
            g.DrawLine(pen2, 1, 7, 7, 7);
            System.Drawing.Graphics graphics2 = g;
            System.Drawing.Pen pen4 = pen2;
            int x3 = 8;
            clientRectangle = GetToggleBounds();
            graphics2.DrawLine(pen4, x3 + clientRectangle.Width, 7, 12 + GetToggleBounds().Width, 7);
            System.Drawing.Graphics graphics3 = g;
            System.Drawing.Pen pen5 = pen2;
            int x4 = num4;
            clientRectangle = this.ClientRectangle;
            graphics3.DrawLine(pen5, x4, 7, clientRectangle.Width - 2, 7);
            System.Drawing.Graphics graphics4 = g;
            System.Drawing.Pen pen6 = pen2;
            clientRectangle = this.ClientRectangle;
            int x5 = clientRectangle.Width - 2;
            int num5 = 7;
            clientRectangle = this.ClientRectangle;
            int width2 = clientRectangle.Width - 2;
            clientRectangle = this.ClientRectangle;
            graphics4.DrawLine(pen6, x5, num5, width2, clientRectangle.Height - 2);
            System.Drawing.Graphics graphics5 = g;
            System.Drawing.Pen pen7 = pen2;
            clientRectangle = this.ClientRectangle;
            int x6 = clientRectangle.Width - 2;
            clientRectangle = this.ClientRectangle;
            int y = clientRectangle.Height - 1;
            clientRectangle = this.ClientRectangle;
            graphics5.DrawLine(pen7, x6, y, 1, clientRectangle.Height - 1);
        } finally {
            if (pen2 != null) {
                ((System.IDisposable)pen2).Dispose();
            }
        }
    }

    /// <summary>
    /// Chooses the image by collapsed state; the button is drawn at the toggle bounds.
    /// </summary>
    private void DrawExpandButton(System.Drawing.Graphics g) {
        if (expandButtonVisible) {
            if (IsCollapsed()) {
                g.DrawImage(ImageResources.GetCollapsedImage(), GetToggleBounds());
            } else {
                g.DrawImage(ImageResources.GetExpandedImage(), GetToggleBounds());
            }
        }
    }

    /// <summary>
    /// Uses the same two images keyed on selection, always at the fixed toggle bounds.
    /// </summary>
    private void DrawCheckBox(System.Drawing.Graphics g) {
        if (hasCheckBox) {
            if (IsSelected()) {
                g.DrawImage(ImageResources.GetCollapsedImage(), toggleBounds);
            } else {
                g.DrawImage(ImageResources.GetExpandedImage(), toggleBounds);
            }
        }
    }

    /// <summary>
    /// SetCollapsed raises no event, so CollapsedChanged fires only through this method.
    /// </summary>
    public void ToggleCollapsed() {
        SetCollapsed(!IsCollapsed());
        OnCollapsedChanged(System.EventArgs.Empty);
    }

    protected void OnCollapsedChanged(System.EventArgs e) {
        if (collapsedChanged != null) {
            collapsedChanged(this, e);
        }
    }

    protected void OnCheckBoxClicked(System.EventArgs e) {
        if (checkBoxClicked != null) {
            checkBoxClicked(this, e);
        }
    }

    /// <summary>
    /// Skipped while collapsed or collapsing so the 20-pixel strip never replaces the size to
    /// restore.
    /// </summary>
    private void RememberExpandedSize() {
        if (!collapsing && !collapsed) {
            expandedSize = this.Size;
        }
    }

    /// <summary>
    /// Stacks children: each goes at x 5, 2 pixels below the running position, inset 5 on each
    /// side; the position then advances by the child's height plus 2 and the box is resized to fit.
    /// E.g. a first child 20 high sits at y 12, nextControlY becomes 32, requested client height
    /// 34.
    /// </summary>
    public void AddChildControl(System.Windows.Forms.Control control) {
        control.Location = new System.Drawing.Point(5, nextControlY + 2);
        control.Width = this.ClientRectangle.Width - 10;
        this.Controls.Add(control);
        nextControlY += control.Height + 2;
        ApplySize(new System.Drawing.Size(this.ClientRectangle.Width, nextControlY + 2));
    }
}

public sealed class LockGuard {
    private JobRunner runner;

    public LockGuard(JobRunner runner) {
        this.runner = runner;
    }

    public bool IsLocked() {
        return runner.IsRunning();
    }

    /// <summary>
    /// Raises JobException whenever the runner reports it is running.
    /// </summary>
    public void ThrowIfLocked() {
        if (IsLocked()) {
            throw new JobException();
        }
    }
}

internal sealed class ModalValueEditor : System.Drawing.Design.UITypeEditor {
    public ModalValueEditor() {
    }

    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
        return System.Drawing.Design.UITypeEditorEditStyle.Modal;
    }

    /// <summary>
    /// Opens the dialog only when an editor service is available, seeding it from the current
    /// string; on OK the value becomes the dialog result's string form, otherwise the value passed
    /// in is returned unchanged.
    /// </summary>
    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
        if (provider != null && (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) != null) {
            ValueDialog dialog = new ValueDialog(ValueConverter.FromString(value as string));
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                value = dialog.GetValue().ToString();
            }
        }
        return value;
    }
}
