using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Base wizard page. A white header, 74 pixels high and docked on top, holds the title and the
/// icon. Subclasses override the hooks and capability flags.
/// </summary>
public class WizardPage : UserControl {

    private bool isInitialized;

    private Action contentChanged;

    private Action loading;

    private Action loaded;

    private string caption;

    private object tag;

    private IContainer components;

    private Panel headerPanel;

    private Label titleLabel;

    private PictureBox iconPictureBox;

    public WizardPage() {
        InitializeComponent();
    }

    /// <summary>
    /// Lock-free subscribe. Combine builds a new list, and CompareExchange installs it only if no
    /// other thread replaced the field meanwhile; otherwise the loop retries with the fresh value.
    /// The other add and remove methods use the same pattern.
    /// </summary>
    public void AddContentChanged(Action handler) {
        Action current = contentChanged;

        Action expected;
        do {

            expected = current;

            Action combined = (Action)Delegate.Combine(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref contentChanged, combined, expected);
        } while ((object)current != expected);
    }

    public void RemoveContentChanged(Action handler) {
        Action current = contentChanged;

        Action expected;
        do {

            expected = current;

            // Removing a handler that isn't subscribed leaves the list unchanged. Removing the
            // last handler sets the field to null.
            Action remaining = (Action)Delegate.Remove(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref contentChanged, remaining, expected);
        } while ((object)current != expected);
    }

    public void AddLoading(Action handler) {
        Action current = loading;

        Action expected;
        do {

            expected = current;

            Action combined = (Action)Delegate.Combine(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref loading, combined, expected);
        } while ((object)current != expected);
    }

    public void RemoveLoading(Action handler) {
        Action current = loading;

        Action expected;
        do {

            expected = current;

            Action remaining = (Action)Delegate.Remove(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref loading, remaining, expected);
        } while ((object)current != expected);
    }

    public void AddLoaded(Action handler) {
        Action current = loaded;

        Action expected;
        do {

            expected = current;

            Action combined = (Action)Delegate.Combine(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref loaded, combined, expected);
        } while ((object)current != expected);
    }

    public void RemoveLoaded(Action handler) {
        Action current = loaded;

        Action expected;
        do {

            expected = current;

            Action remaining = (Action)Delegate.Remove(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref loaded, remaining, expected);
        } while ((object)current != expected);
    }

    public virtual string GetCaption() {
        return this.caption;
    }

    public virtual void SetCaption(string value) {
        this.caption = value;
    }

    public bool IsInitialized() {
        return this.isInitialized;
    }

    public string GetTitle() {
        return this.titleLabel.Text;
    }

    public void SetTitle(string value) {
        this.titleLabel.Text = value;
    }

    public object GetTag() {
        return this.tag;
    }

    public void SetTag(object value) {
        this.tag = value;
    }

    /// <summary>
    /// The flag is set once and never cleared, so overrides must call base to mark the page
    /// initialized.
    /// </summary>
    public virtual void Initialize() {

        if (!this.isInitialized) {
            this.isInitialized = true;
        }
    }

    /// <summary>
    /// Does nothing when there are no subscribers. Otherwise handlers run synchronously on the
    /// calling thread, in subscription order.
    /// </summary>
    public void RaiseContentChanged() {

        if (this.contentChanged != null) {
            this.contentChanged.Invoke();
        }
    }

    public void RaiseLoading() {

        if (this.loading != null) {
            this.loading.Invoke();
        }
    }

    public void RaiseLoaded() {

        if (this.loaded != null) {
            this.loaded.Invoke();
        }
    }

    /// <summary>
    /// Also true when the process name equals a stored resource string.
    /// </summary>
    protected bool IsRuntimeHost() {
        return this.DesignMode || Process.GetCurrentProcess().ProcessName == StringResources.Lookup2(1497211993);
    }

    /// <summary>
    /// All capability defaults are true, IsReadOnly included; subclasses override them to restrict.
    /// </summary>
    public virtual bool CanSave() {
        return true;
    }

    public virtual void OnInitializing(InitContext context) {
    }

    public virtual void OnLoading(InitContext context) {
    }

    public virtual void OnLoaded(InitContext context) {
    }

    public virtual void OnClosing(InitContext context) {
    }

    public virtual bool CanClose() {
        return true;
    }

    public virtual bool CanExport() {
        return true;
    }

    public virtual bool CanPrint() {
        return true;
    }

    public virtual bool CanRefresh() {
        return true;
    }

    public virtual bool CanEdit() {
        return true;
    }

    public virtual bool IsVisibleInToolbar() {
        return true;
    }

    public virtual bool IsEnabledForUser() {
        return true;
    }

    public virtual bool IsReadOnly() {
        return true;
    }

    /// <summary>
    /// Each call builds a new entry from resource text, with a null second argument.
    /// </summary>
    public virtual ImageEntry CreateCaptionItem() {
        return new ImageEntry(StringResources.Lookup2(1497202982), null);
    }

    public virtual ImageEntry CreateFooterItem() {
        return new ImageEntry(StringResources.Lookup2(1497202973), null);
    }

    public virtual ImageEntry CreateSaveItem() {
        return new ImageEntry(StringResources.Lookup2(1497206538), null);
    }

    public virtual ImageEntry CreateCloseItem() {
        return new ImageEntry(StringResources.Lookup2(1497203076), null);
    }

    protected override void Dispose(bool disposing) {

        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout stays suspended while the children are configured. The icon docks right at 75 wide
    /// and the title fills the rest: 609 - 75 = 534.
    /// </summary>
    private void InitializeComponent() {
        this.headerPanel = new Panel();
        this.titleLabel = new Label();
        this.iconPictureBox = new PictureBox();
        this.headerPanel.SuspendLayout();

        ((System.ComponentModel.ISupportInitialize)this.iconPictureBox).BeginInit();
        this.SuspendLayout();

        this.headerPanel.BackColor = Color.White;
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Controls.Add(this.iconPictureBox);
        this.headerPanel.Dock = DockStyle.Top;
        this.headerPanel.Location = new Point(0, 0);
        this.headerPanel.Name = StringResources.Lookup2(1497211988);
        this.headerPanel.Size = new Size(609, 74);
        this.headerPanel.TabIndex = 1;

        this.titleLabel.Dock = DockStyle.Fill;
        this.titleLabel.Font = new Font(StringResources.Lookup2(1497171027), 15.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.titleLabel.Location = new Point(0, 0);
        this.titleLabel.Margin = new Padding(0);
        this.titleLabel.Name = StringResources.Lookup2(1497212027);
        this.titleLabel.Padding = new Padding(10, 0, 0, 0);
        this.titleLabel.Size = new Size(534, 74);
        this.titleLabel.TabIndex = 2;
        this.titleLabel.Text = StringResources.Lookup2(1497212010);
        this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;

        this.iconPictureBox.Dock = DockStyle.Right;
        this.iconPictureBox.Image = Resources2.FifthBitmap();
        this.iconPictureBox.Location = new Point(534, 0);
        this.iconPictureBox.Name = StringResources.Lookup2(1497212004);
        this.iconPictureBox.Size = new Size(75, 74);
        this.iconPictureBox.TabIndex = 3;
        this.iconPictureBox.TabStop = false;

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.headerPanel);
        this.Name = StringResources.Lookup2(1497211790);
        this.Size = new Size(609, 368);
        this.headerPanel.ResumeLayout(false);

        ((System.ComponentModel.ISupportInitialize)this.iconPictureBox).EndInit();
        this.ResumeLayout(false);
    }
}
