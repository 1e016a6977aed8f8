/*
 * Runs a step-by-step wizard inside one form. WizardPage instances are created on demand, kept in
 * a list in creation order, and shown one at a time in pagePanel above shared back, next and close
 * buttons. The constructor stores the info status and session, creates an empty ChduRecord that
 * each page receives through SetData, and opens on InfoPage. Next walks InfoPage, ChduInfoPanel,
 * PasswordPage, ConfirmPage and MessagePanel whenever the current page validates. Pages can also
 * trigger navigation through the handlers CreatePage gives them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

public sealed class WizardHostForm : Form
{
    private WizardPage currentPage;
    /// <summary>
    /// Created lazily by GetPages; list order is creation order and drives the previous and next
    /// lookups.
    /// </summary>
    private IList<WizardPage> pages;
    private BramelinInfoStatus info;
    private BramelinSession context;
    /// <summary>
    /// Handed to each page when it is created, so a later SetState does not reach pages that
    /// already exist.
    /// </summary>
    private ChduRecord state;
    private IContainer components;
    private FlowLayoutPanel buttonPanel;
    private Button nextButton;
    private Button backButton;
    private Panel pagePanel;
    private Button closeButton;

    internal WizardHostForm(BramelinInfoStatus info, BramelinSession context)
    {
        InitializeComponent();
        Icon = ResourceLoader.LoadResource<Icon>(StringResources.Lookup(1497176950), StringResources.Lookup(1497176934), StringResources.Lookup(1497176726), stream => new Icon(stream));
        this.info = info;
        this.context = context;
        // State must exist before ShowFirstPage, since CreatePage passes it to the new InfoPage.
        SetState(new ChduRecord());
        ShowFirstPage();
    }

    internal ChduRecord GetState()
    {
        return state;
    }

    internal void SetState(ChduRecord value)
    {
        state = value;
    }

    public WizardPage GetCurrentPage()
    {
        return currentPage;
    }

    public void AttachPage(WizardPage page)
    {
        currentPage = page;
        pagePanel.Controls.Clear();
        GetCurrentPage().Dock = DockStyle.Fill;
        pagePanel.Controls.Add(GetCurrentPage());
    }

    /// <summary>
    /// IndexOf gives -1 when the current page is null or unlisted, and 0 for the first page; both
    /// cases yield null.
    /// </summary>
    public WizardPage GetPreviousPage()
    {
        WizardPage previous = null;
        int index = GetPages().IndexOf(GetCurrentPage());
        if (index > 0)
        {
            previous = GetPages()[index - 1];
        }
        return previous;
    }

    /// <summary>
    /// Returns null when the current page is last. If the current page is null or unlisted, index
    /// -1 makes the first listed page the result.
    /// </summary>
    public WizardPage GetNextPage()
    {
        WizardPage next = null;
        int index = GetPages().IndexOf(GetCurrentPage());
        if (index < GetPages().Count - 1)
        {
            next = GetPages()[index + 1];
        }
        return next;
    }

    public IList<WizardPage> GetPages()
    {
        if (pages == null)
        {
            pages = new List<WizardPage>();
        }
        return pages;
    }

    internal BramelinInfoStatus GetInfo()
    {
        return info;
    }

    internal void SetInfo(BramelinInfoStatus value)
    {
        info = value;
    }

    internal BramelinSession GetContext()
    {
        return context;
    }

    internal void SetContext(BramelinSession value)
    {
        context = value;
    }

    private void ShowFirstPage()
    {
        NavigateTo(CreatePage<InfoPage>(), InitContext.First);
    }

    private bool HasPage(Type pageType)
    {
        bool found = false;
        foreach (WizardPage page in GetPages())
        {
            if (page.GetType() == pageType)
            {
                found = true;
                break;
            }
        }
        return found;
    }

    /// <summary>
    /// Ignores null and the page already shown. The outgoing page gets OnPageLeaving and
    /// OnStateChanged; the new page is then attached, prepared, configured by ApplyPageState and
    /// told OnPageEntered, all with the same initContext.
    /// </summary>
    public void NavigateTo(WizardPage page, InitContext initContext)
    {
        if (page != null && GetCurrentPage() != page)
        {
            GetCurrentPage()?.OnPageLeaving(initContext);
            OnPageEntered(GetCurrentPage());
            GetCurrentPage()?.OnStateChanged(initContext);
            AttachPage(page);
            page.Dock = DockStyle.Fill;
            pagePanel.Controls.Clear();
            pagePanel.Controls.Add(page);
            GetCurrentPage()?.PreparePage(initContext);
            ApplyPageState(page);
            GetCurrentPage()?.OnPageEntered(initContext);
            backButton.Enabled = page.IsSkipAllowed();
        }
    }

    public void OnPageEntered(WizardPage page)
    {
    }

    /// <summary>
    /// Returns null and adds nothing when a page of exactly type T is already listed, when T is not
    /// a WizardPage, or when IsAvailable is false. GoNext then passes null to NavigateTo and the
    /// wizard stays where it is.
    /// </summary>
    private WizardPage CreatePage<T>() where T : new()
    {
        WizardPage created = null;
        if (!HasPage(typeof(T)))
        {
            WizardPage page = new T() as WizardPage;
            if (page != null && page.IsAvailable())
            {
                page.SetData(GetState());
                GetPages().Add(page);
                page.SetBackHandler(ClickBack);
                page.SetNextHandler(ClickNext);
                created = page;
            }
        }
        return created;
    }

    /// <summary>
    /// The visibilities set by the BramelinPanel and PrintSettingsDialog checks are later
    /// reassigned from IsBackVisible, IsCaptionVisible and IsCloseVisible, so the page's own
    /// answers are what remain. A button keeps its earlier text and image when the page supplies no
    /// ImageEntry.
    /// </summary>
    protected void ApplyPageState(WizardPage page)
    {
        if (page.GetType() == typeof(BramelinPanel))
        {
            backButton.Visible = false;
        }
        else
        {
            backButton.Visible = true;
        }

        if (page.GetType() == typeof(PrintSettingsDialog))
        {
            nextButton.Visible = false;
        }
        else
        {
            nextButton.Visible = true;
        }

        ChduInfoPanel chduPanel = page as ChduInfoPanel;
        if (chduPanel != null)
        {
            chduPanel.UpdateStatus(GetInfo(), GetContext());
        }
        else
        {
            ConfirmPage confirmPage = page as ConfirmPage;
            if (confirmPage != null)
            {
                confirmPage.SetSession(GetContext());
            }
        }

        ImageEntry entry = page.GetBackButton();
        if (entry != null)
        {
            SetupButton(backButton, entry.GetName(), entry.GetImage());
        }
        backButton.Visible = page.IsBackVisible();

        entry = page.GetNextButton();
        if (entry != null)
        {
            SetupButton(nextButton, entry.GetName(), entry.GetImage());
        }
        nextButton.Visible = page.IsCaptionVisible();

        entry = page.GetCloseButton();
        if (entry != null)
        {
            SetupButton(closeButton, entry.GetName(), entry.GetImage());
        }
        closeButton.Visible = page.IsCloseVisible();

        page.GetBackButton();
    }

    /// <summary>
    /// Width is the measured text plus 30, plus 16 more with an image, with a minimum of 120. A
    /// 70-pixel caption with an image gives 116, raised to 120; a 100-pixel caption with an image
    /// gives 146.
    /// </summary>
    private void SetupButton(Button button, string text, Image image)
    {
        if (button != null)
        {
            button.Visible = true;
            button.Text = text;
            button.Image = image;
            Size textSize = TextRenderer.MeasureText(text, button.Font, button.Size, TextFormatFlags.Default);
            int width = textSize.Width + 30 + (image != null ? 16 : 0);
            if (width < 120)
            {
                width = 120;
            }
            button.Size = new Size(width, button.Size.Height);
        }
    }

    /// <summary>
    /// ClickBack and ClickNext pass the buttons as sender, so navigation started by a page follows
    /// the same path as a click.
    /// </summary>
    private void NavigationButton_Click(object sender, EventArgs e)
    {
        if (sender == backButton)
        {
            GoBack();
            return;
        }
        if (sender == nextButton)
        {
            GoNext();
        }
    }

    /// <summary>
    /// Only three moves are allowed: ChduInfoPanel to InfoPage, ConfirmPage to PasswordPage, and
    /// MessagePanel to ConfirmPage. Each happens only when the preceding listed page has that type;
    /// every other page stays put.
    /// </summary>
    private void GoBack()
    {
        Type pageType = GetCurrentPage().GetType();
        WizardPage previous = GetPreviousPage();

        if (pageType == typeof(InfoPage) || pageType == typeof(PasswordPage))
        {
            return;
        }

        if (pageType == typeof(ChduInfoPanel))
        {
            if (previous != null && previous.GetType() == typeof(InfoPage))
            {
                NavigateTo(previous, InitContext.Back);
            }
        }
        else if (pageType == typeof(ConfirmPage))
        {
            if (previous != null && previous.GetType() == typeof(PasswordPage))
            {
                NavigateTo(previous, InitContext.Back);
            }
        }
        else if (pageType == typeof(MessagePanel) && previous != null && previous.GetType() == typeof(ConfirmPage))
        {
            NavigateTo(previous, InitContext.Back);
        }
    }

    /// <summary>
    /// A page already following the current one in the list is reused rather than recreated;
    /// otherwise the next type is created. MessagePanel and any other type have no next step.
    /// </summary>
    private void GoNext()
    {
        WizardPage page = GetCurrentPage();
        Type pageType = page.GetType();

        if (pageType == typeof(InfoPage))
        {
            if (page.Validate())
            {
                NavigateTo(GetNextPage() ?? CreatePage<ChduInfoPanel>(), InitContext.Next);
            }
        }
        else if (pageType == typeof(ChduInfoPanel))
        {
            if (page.Validate())
            {
                NavigateTo(GetNextPage() ?? CreatePage<PasswordPage>(), InitContext.Next);
            }
        }
        else if (pageType == typeof(PasswordPage))
        {
            if (page.Validate())
            {
                NavigateTo(GetNextPage() ?? CreatePage<ConfirmPage>(), InitContext.Next);
            }
        }
        else if (pageType == typeof(ConfirmPage))
        {
            if (page.Validate())
            {
                NavigateTo(GetNextPage() ?? CreatePage<MessagePanel>(), InitContext.Next);
            }
        }
    }

    public void ClickBack()
    {
        NavigationButton_Click(backButton, EventArgs.Empty);
    }

    public void ClickNext()
    {
        NavigationButton_Click(nextButton, EventArgs.Empty);
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// buttonPanel flows right to left, so closeButton, added first, sits rightmost. It has no
    /// DialogResult and closes the form through CloseButton_Click.
    /// </summary>
    private void InitializeComponent()
    {
        buttonPanel = new FlowLayoutPanel();
        closeButton = new Button();
        nextButton = new Button();
        backButton = new Button();
        pagePanel = new Panel();
        buttonPanel.SuspendLayout();
        SuspendLayout();
        // 
        // buttonPanel
        // 
        buttonPanel.BackColor = Color.WhiteSmoke;
        buttonPanel.Controls.Add(closeButton);
        buttonPanel.Controls.Add(nextButton);
        buttonPanel.Controls.Add(backButton);
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonPanel.Location = new Point(0, 566);
        buttonPanel.Name = StringResources.Lookup(1497203089);
        buttonPanel.Size = new Size(744, 40);
        buttonPanel.TabIndex = 1;
        // 
        // closeButton
        // 
        closeButton.Location = new Point(621, 3);
        closeButton.Margin = new Padding(1, 3, 3, 3);
        closeButton.Name = StringResources.Lookup(1497176492);
        closeButton.Size = new Size(120, 36);
        closeButton.TabIndex = 4;
        closeButton.Text = StringResources.Lookup(1497203076);
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += new EventHandler(CloseButton_Click);
        // 
        // nextButton
        // 
        nextButton.Location = new Point(497, 3);
        nextButton.Margin = new Padding(1, 3, 3, 3);
        nextButton.Name = StringResources.Lookup(1497203153);
        nextButton.Size = new Size(120, 36);
        nextButton.TabIndex = 0;
        nextButton.Text = StringResources.Lookup(1497206538);
        nextButton.UseVisualStyleBackColor = true;
        nextButton.Click += new EventHandler(NavigationButton_Click);
        // 
        // backButton
        // 
        backButton.Location = new Point(375, 3);
        backButton.Margin = new Padding(1, 3, 1, 3);
        backButton.Name = StringResources.Lookup(1497202996);
        backButton.Size = new Size(120, 36);
        backButton.TabIndex = 2;
        backButton.Text = StringResources.Lookup(1497202982);
        backButton.UseVisualStyleBackColor = true;
        backButton.Click += new EventHandler(NavigationButton_Click);
        // 
        // pagePanel
        // 
        pagePanel.Dock = DockStyle.Fill;
        pagePanel.Location = new Point(0, 0);
        pagePanel.Name = StringResources.Lookup(1497203031);
        pagePanel.Size = new Size(744, 566);
        pagePanel.TabIndex = 2;
        // 
        // WizardHostForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(744, 606);
        Controls.Add(pagePanel);
        Controls.Add(buttonPanel);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.Lookup(1497206583);
        StartPosition = FormStartPosition.CenterParent;
        Text = StringResources.Lookup(1497206618);
        buttonPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
