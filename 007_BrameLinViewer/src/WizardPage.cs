/*
 * Base WinForms control for wizard pages: a white header with a title label and a right-docked
 * icon, three handler lists (content changed, loading, loaded) kept with lock-free add and remove,
 * and virtual hooks that subclasses override. The members in the region give the wizard its own
 * names for these. Entering a page runs Initialize, then OnInitializing, then OnLoaded, and
 * leaving it runs OnClosing. OnPageChanged marks the page changed and raises content changed.
 * Every button query defaults to true, and every button entry comes from a Create...Item method or
 * from the null-returning image hooks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

public class WizardPage : UserControl {

    /// <summary>
    /// Set once by Initialize() and cleared by nothing shown, so Reset leaves it set.
    /// </summary>
    private bool isInitialized;

    /// <summary>
    /// Null while no handler is attached; it is written only through the compare-exchange loops
    /// below.
    /// </summary>
    private Action contentChanged;

    private Action loading;

    private Action loaded;

    private string caption;

    private object tag;

    /// <summary>
    /// Dispose releases it only when it is non-null.
    /// </summary>
    private IContainer components;

    private Panel headerPanel;

    private Label titleLabel;

    private PictureBox iconPictureBox;

    public WizardPage() {
        InitializeComponent();
    }

    /// <summary>
    /// Lock-free add: combines a snapshot with the handler and stores the result only if the field
    /// still holds that snapshot. If another thread added B in between, CompareExchange returns the
    /// list with B, and the loop recombines B with the handler and tries again.
    /// </summary>
    public void AddContentChanged(Action handler) {
        Action current = contentChanged;

        Action expected;
        do {

            expected = current;

            Action combined = (Action)Delegate.Combine(expected, handler);

            // CompareExchange returns the value it found, so a result equal to expected means the
            // swap took place.
            current = System.Threading.Interlocked.CompareExchange(ref contentChanged, combined, expected);
        } while ((object)current != expected);
    }

    /// <summary>
    /// Delegate.Remove drops the last occurrence of the handler. Removing the only handler leaves
    /// null, so RaiseContentChanged does nothing, and removing an absent handler stores the list
    /// unchanged.
    /// </summary>
    public void RemoveContentChanged(Action handler) {
        Action current = contentChanged;

        Action expected;
        do {

            expected = current;

            Action remaining = (Action)Delegate.Remove(expected, handler);

            current = System.Threading.Interlocked.CompareExchange(ref contentChanged, remaining, expected);
        } while ((object)current != expected);
    }

    /// <summary>
    /// Same lock-free pattern as AddContentChanged, applied to the loading list.
    /// </summary>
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

    /// <summary>
    /// Same lock-free pattern, applied to the loaded list.
    /// </summary>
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
    /// A one-way flag, so later calls do nothing; an override that skips this base call leaves
    /// IsInitialized false.
    /// </summary>
    public virtual void Initialize() {

        if (!this.isInitialized) {
            this.isInitialized = true;
        }
    }

    /// <summary>
    /// Invokes the handlers in the order they were added, on the calling thread, and does nothing
    /// while the list is empty.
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
    /// True in the designer, or when the process name exactly equals a string from StringResources,
    /// since the == comparison is ordinal and case-sensitive.
    /// </summary>
    protected bool IsRuntimeHost() {
        return this.DesignMode || Process.GetCurrentProcess().ProcessName == StringResources.Lookup2(1497211993);
    }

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
    /// Each call builds a new ImageEntry from a resource string with a null second argument; the
    /// button getters below all go through these four factories.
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

    #region Members under the names the wizards and pages call

    // Both wizards and their pages name the members above with other words; each name below
    // leads to the member of the same role.

    public virtual void Initialize(InitContext context) {
        // The flag is set before OnInitializing, so overrides already see IsInitialized as true.
        this.Initialize();
        this.OnInitializing(context);
    }

    public virtual void Reset() {
    }

    public bool IsUsed() {
        return this.IsEnabledForUser();
    }

    public bool IsAvailable() {
        return this.IsEnabledForUser();
    }

    public void SetData(object value) {
        this.SetTag(value);
    }

    public void SetHeaderText(string value) {
        this.SetTitle(value);
    }

    /// <summary>
    /// Adds to the loading list rather than replacing it, so calling this or SetBackHandler twice
    /// leaves both handlers attached.
    /// </summary>
    public void AddPreviousAction(Action handler) {
        this.AddLoading(handler);
    }

    public void SetBackHandler(Action handler) {
        this.AddLoading(handler);
    }

    /// <summary>
    /// Adds to the loaded list, so repeated calls stack handlers.
    /// </summary>
    public void AddExecuteAction(Action handler) {
        this.AddLoaded(handler);
    }

    public void SetNextHandler(Action handler) {
        this.AddLoaded(handler);
    }

    public void AddUpdatedAction(Action handler) {
        this.AddContentChanged(handler);
    }

    /// <summary>
    /// Set only by OnPageChanged and cleared by nothing shown, so Reset leaves it set.
    /// </summary>
    private bool isChanged;

    public bool IsChanged() {
        return this.isChanged;
    }

    /// <summary>
    /// The flag is set before raising, so handlers that read IsChanged already see true.
    /// </summary>
    public void OnPageChanged() {
        this.isChanged = true;
        this.RaiseContentChanged();
    }

    /// <summary>
    /// Raises content changed without marking the page changed.
    /// </summary>
    public void UpdateNavigation() {
        this.RaiseContentChanged();
    }

    /// <summary>
    /// A page is selected while the wizard shows it.
    /// </summary>
    public bool IsSelected() {
        // Turns false as soon as the page is removed from its host's controls.
        return this.Parent != null;
    }

    public bool IsPageActive() {
        return this.IsSelected();
    }

    public void Deactive(InitContext context) {
        this.OnClosing(context);
    }

    public void OnPageLeaving(InitContext context) {
        this.OnClosing(context);
    }

    public void Prerelay(InitContext context) {
    }

    public void OnStateChanged(InitContext context) {
    }

    public void Postrelay(InitContext context) {
        this.OnLoading(context);
    }

    public void PreparePage(InitContext context) {
        this.OnLoading(context);
    }

    /// <summary>
    /// Runs after the wizard has set the buttons for the page, so a page's own navigation update
    /// (ModeSelectionPanel hides Finish until a choice is made) comes last.
    /// </summary>
    public void Active(InitContext context) {
        // Runs Initialize(context) on every activation. On a second activation Initialize() does
        // nothing, but OnInitializing runs again, then OnLoaded.
        this.Initialize(context);
        this.OnLoaded(context);
    }

    public virtual void OnPageEntered(InitContext context) {
        this.Initialize(context);
        this.OnLoaded(context);
    }

    public void Wizard() {
    }

    /// <summary>
    /// The page hook the wizard host calls on Next; it hides ContainerControl.Validate.
    /// </summary>
    public new virtual bool Validate() {
        // Defaults to CanPrint, which is true, so Next proceeds unless a subclass overrides
        // Validate or CanPrint.
        return this.CanPrint();
    }

    public virtual bool ApplyPage() {
        return true;
    }

    public virtual bool Apply() {
        return true;
    }

    public virtual bool ValidatePage() {
        return true;
    }

    public bool IsPreviousUSED() {
        // && short-circuits in this order, so when ApplyPage returns false, neither Apply nor
        // ValidatePage is called.
        return this.ApplyPage() && this.Apply() && this.ValidatePage();
    }

    /// <summary>
    /// Defers to ApplyPage, so overriding ApplyPage changes this result as well.
    /// </summary>
    public virtual bool EnsureDecrypted() {
        return this.ApplyPage();
    }

    public virtual bool CanSkip() {
        return true;
    }

    public virtual bool IsSkipAllowed() {
        return this.CanSkip();
    }

    public virtual bool IsRequired() {
        return true;
    }

    public virtual bool RequiresConfirmation() {
        return true;
    }

    public virtual bool HasAuthorityUpdate() {
        return true;
    }

    public bool IsPaintEnd() {
        return this.HasAuthorityUpdate();
    }

    public bool IsCancelUSED() {
        return this.CanClose();
    }

    /// <summary>
    /// The button queries map to hooks: Back to CanSkip, Next and caption to IsRequired, Finish to
    /// RequiresConfirmation, Cancel and close to CanClose, and all of them are true by default.
    /// </summary>
    public bool IsNextUSED() {
        return this.IsRequired();
    }

    public bool IsBackButtonUsed() {
        return this.CanSkip();
    }

    public bool IsNextButtonUsed() {
        return this.IsRequired();
    }

    public bool IsFinishButtonUsed() {
        return this.RequiresConfirmation();
    }

    public bool IsCancelButtonUsed() {
        return this.CanClose();
    }

    public bool IsBackVisible() {
        return this.CanSkip();
    }

    public bool IsCaptionVisible() {
        return this.IsRequired();
    }

    public bool IsCloseVisible() {
        return this.CanClose();
    }

    public virtual ImageEntry GetImage() {
        return null;
    }

    public virtual ImageEntry CreateMessage() {
        return null;
    }

    public virtual ImageEntry GetImageEntry() {
        return null;
    }

    public ImageEntry GetBackButtonEntry() {
        return this.CreateCaptionItem();
    }

    public ImageEntry GetNextButtonEntry() {
        return this.CreateFooterItem();
    }

    public ImageEntry GetFinishButtonEntry() {
        // Takes the first non-null of the three hooks, so it returns null by default; if a
        // subclass overrides only CreateMessage, its entry is returned.
        return this.GetImage() ?? this.CreateMessage() ?? this.GetImageEntry();
    }

    public ImageEntry GetCancelButtonEntry() {
        return this.CreateCloseItem();
    }

    public ImageEntry GetBackButton() {
        return this.CreateCaptionItem();
    }

    /// <summary>
    /// Unlike GetNextButtonEntry, which returns the footer item, this returns the save item.
    /// </summary>
    public ImageEntry GetNextButton() {
        return this.CreateSaveItem();
    }

    public ImageEntry GetCloseButton() {
        return this.CreateCloseItem();
    }

    #endregion

    /// <summary>
    /// Releases the components first, then lets the base class dispose the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {

        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended during setup and resumed at the end, with the icon's BeginInit paired to
    /// EndInit. The header is 74 high and docked to the top. The icon docks right at 75 wide, so
    /// the title fills the remaining 609 − 75 = 534, which matches the label width and the icon's X
    /// of 534.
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
