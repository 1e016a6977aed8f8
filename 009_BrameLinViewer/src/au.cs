using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Stellt eine einzelne Zelle mit Beschriftung oder eingebettetem Inhalt dar.
/// </summary>
/// <remarks>
/// Eine Zelle besteht aus einem Rahmen (welcher Größe, Farben und Ausrichtung bestimmt) und optional einem Inhalt (Control).
/// </remarks>
public sealed partial class ContentCell {
    #region Felder

    /// <summary>
    /// Inhaltselement der Zelle
    /// </summary>
    private System.Windows.Forms.Control zonecntcntrl;
    private DockStyle zoneaDock;

    /// <summary>
    /// Rahmen mit dem Inhalt (für Text usw.).
    /// </summary>
    private GradientLabel element;

    /// <summary>
    /// Reihenfolge
    /// </summary>
    private int zone_nr;

    /// <summary>
    /// UserObject
    /// </summary>
    private object decorator;

    /// <summary>
    /// Aktiv
    /// </summary>
    private bool cOffer;

    #endregion Felder

    #region Konstruktoren

    /// <summary>
    /// Parametrisierter Konstruktor der Klasse <see cref="ContentCell"/>.
    /// </summary>
    /// <param name="context">Kontext der Zelle</param>
    /// <param name="content">Inhalt zum Hinzufügen</param>
    /// <param name="text">Beschriftung</param>
    /// <param name="active">Aktiv</param>
    /// <param name="fill">Bestimmt, ob die Zelle den Platz ausfüllt</param>
    private ContentCell(CellContext context, Control content, string text, bool active, bool fill) {
        // The context and content have to be set before InitializeLayout, because the layout reads
        // the view's font and character height and the content.
        SetContext(context);
        SetActive(active);
        SetContent(content);
        InitializeLayout();
        // Dock and name are applied after the label has been created, since SetName writes through
        // GetNode.
        SetDock(fill ? DockStyle.Fill : DockStyle.None);
        SetName(text);
    }

    /// <summary>
    /// Parametrisierter Konstruktor der Klasse <see cref="ContentCell"/> für Text.
    /// </summary>
    public ContentCell(CellContext context, string text, bool active, bool fill)
        : this(context, null, text, active, fill) {
    }

    /// <summary>
    /// Parametrisierter Konstruktor der Klasse <see cref="ContentCell"/> für Text.
    /// </summary>
    public ContentCell(CellContext context, string text)
        : this(context, null, text, true, true) {
    }

    /// <summary>
    /// Konstruktor für ein Content der Klasse <see cref="ContentCell"/>.
    /// </summary>
    public ContentCell(CellContext context, Control content, bool active, bool fill)
        : this(context, content, null, active, fill) {
    }

    /// <summary>
    /// Konstruktor für ein Content der Klasse <see cref="ContentCell"/>.
    /// </summary>
    public ContentCell(CellContext context, Control content)
        : this(context, content, null, true, true) {
    }

    #endregion Konstruktoren

    #region Eigenschaften

    /// <summary>
    /// Text
    /// </summary>
    public string GetName() {
        return GetNode().GetText();
    }

    public void SetName(string value) {
        GetNode().SetText(value);
    }

    /// <summary>
    /// Kontext
    /// </summary>
    public CellContext GetContext() {
        return context;
    }

    public void SetContext(CellContext value) {
        context = value;
    }

    /// <summary>
    /// Hintergrund
    /// </summary>
    public Color GetBackColor() {
        return this.GetNode().BackColor;
    }

    public void SetBackColor(Color value) {
        this.GetNode().BackColor = value;
    }

    /// <summary>
    /// Auswahlfarbe
    /// </summary>
    public Color GetSelectionColor() {
        return GetNode().GetGradientStart();
    }

    public void SetSelectionColor(Color value) {
        GetNode().SetGradientStart(value);
    }

    /// <summary>
    /// Rahmenfarbe
    /// </summary>
    public Color GetHoverColor() {
        return GetNode().GetBorderColor();
    }

    public void SetHoverColor(Color value) {
        GetNode().SetBorderColor(value);
    }

    /// <summary>
    /// Vordergrund
    /// </summary>
    public Color GetForeColor() {
        return GetNode().ForeColor;
    }

    public void SetForeColor(Color value) {
        GetNode().ForeColor = value;
    }

    /// <summary>
    /// Anordnung
    /// </summary>
    public StringAlignment GetAlignment() {
        return GetNode().GetTextAlignment();
    }

    public void SetAlignment(StringAlignment value) {
        GetNode().SetTextAlignment(value);
    }

    /// <summary>
    /// Schriftart
    /// </summary>
    public Font GetFont() {
        return GetNode().Font;
    }

    public void SetFont(Font value) {
        GetNode().Font = value;
    }

    /// <summary>
    /// Click
    /// </summary>
    public void AddClick(EventHandler value) {
        GetNode().Click += value;
    }

    public void RemoveClick(EventHandler value) {
        GetNode().Click -= value;
    }

    /// <summary>
    /// Inhalt
    /// </summary>
    public Control GetContent() {
        return this.zonecntcntrl;
    }

    public void SetContent(Control value) {
        this.zonecntcntrl = value;
    }

    /// <summary>
    /// DockStyle
    /// </summary>
    public DockStyle GetDock() {
        return this.zoneaDock;
    }

    public void SetDock(DockStyle value) {
        this.zoneaDock = value;
    }

    /// <summary>
    /// Width
    /// </summary>
    public int GetWidth() {
        return this.GetNode().Width;
    }

    public void SetWidth(int value) {
        this.GetNode().Width = value;
    }

    /// <summary>
    /// Height
    /// </summary>
    public int GetHeight() {
        return this.GetNode().Height;
    }

    public void SetHeight(int value) {
        this.GetNode().Height = value;
    }

    /// <summary>
    /// Rahmen
    /// </summary>
    public GradientLabel GetNode() {
        return this.element;
    }

    /// <summary>
    /// Setzt den Rahmen
    /// </summary>
    private void SetNode(GradientLabel value) {
        this.element = value;
    }

    /// <summary>
    /// Reihenfolge
    /// </summary>
    internal int GetZOrder() {
        return this.zone_nr;
    }

    internal void SetZOrder(int value) {
        this.zone_nr = value;
    }

    /// <summary>
    /// UserObject
    /// </summary>
    public object GetTag() {
        return this.decorator;
    }

    public void SetTag(object value) {
        this.decorator = value;
    }

    /// <summary>
    /// Cursor
    /// </summary>
    public Cursor GetCursor() {
        return this.GetNode().Cursor;
    }

    public void SetCursor(Cursor value) {
        this.GetNode().Cursor = value;
    }

    /// <summary>
    /// Aktiv
    /// </summary>
    public bool IsActive() {
        return this.cOffer;
    }

    public void SetActive(bool value) {
        this.cOffer = value;
    }

    #endregion Eigenschaften

    #region Methoden

    /// <summary>
    /// Wählt die Zelle in der Ansicht aus und aktualisiert die Darstellung.
    /// </summary>
    public void Refresh() {
        // Selects the cell, scrolls its label into view and redraws the cells, in that order.
        GetContext().View.SelectCell(GetContext(), true);
        GetContext().View.EnsureVisible(GetNode().Bounds);
        GetContext().View.UpdateCells();
    }

    /// <summary>
    /// Erzeugt den Rahmen und setzt dessen Attribute.
    /// </summary>
    protected void InitializeLayout() {
        // Creates the label and hooks its click to the cell; any setter that goes through GetNode
        // fails before this line has run.
        SetNode(new GradientLabel());
        GetNode().Click += new EventHandler(HandleClick);

        // Attribute des Rahmens setzen.
        SetCursor(Cursors.Default);
        SetHoverColor(Color.Silver);
        SetSelectionColor(Color.White);
        // This starts as silver for a text-only cell; a cell with content gets the control colour
        // again below.
        SetBackColor(GetContent() == null ? Color.Silver : SystemColors.Control);
        SetForeColor(Color.Black);
        SetAlignment(StringAlignment.Near);
        // The parent's font is used when the view has a parent, otherwise the view's own font.
        SetFont(GetContext().View.Parent == null ? GetContext().View.Font : GetContext().View.Parent.Font);

        if (GetContent() != null) {
            // Inhalt dem Rahmen hinzufügen
            GetNode().Controls.Add(GetContent());

            // Rahmengröße an den Inhalt anpassen.
            Size prefSize = GetContent().GetPreferredSize(GetContent().Size);
            // The label is made 2 px larger than the content's preferred size in each direction,
            // e.g. content of 100×20 gives a 102×22 label.
            GetNode().Width = prefSize.Width + 2;
            GetNode().Height = prefSize.Height + 2;

            GetContent().Dock = DockStyle.Fill;
            GetContent().Visible = true;
            SetBackColor(SystemColors.Control);
            // A cell with content returns here, so only text cells get the line-height-based
            // height.
            return;
        }

        // kein Content
        GetNode().Height = GetContext().View.GetCharHeight() + 5;
    }

    protected void HandleClick(object sender, EventArgs e) {
        GetContext().View.OnCellClicked(this);
    }

    #endregion Methoden
}

/// <summary>
/// Panel zur Darstellung einer Meldung als Text, XML, visuelle Ansicht oder Druckansicht.
/// </summary>
internal sealed class MessageViewPanel : OptionPanel {
    #region Fields

    /// <summary>
    /// Event-Behandlungsroutinen, wenn der Benutzer auf einen Link in der visuellen Ansicht klickt.
    /// </summary>
    private System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkLabelLinkClicked;

    /// <summary>
    /// Gesetzt, solange eine neue Meldung geladen wird.
    /// </summary>
    private bool busy;

    /// <summary>
    /// Inhalt der angezeigten Meldung.
    /// </summary>
    private string content;

    /// <summary>
    /// Typ der Meldung.
    /// </summary>
    private BramelinDrv.CHDU.EMessageType contenttype;

    /// <summary>
    /// Teil der Meldung.
    /// </summary>
    private BramelinDrv.CHDU.EMessagePart contentassignment;

    /// <summary>
    /// Gesetzt, wenn die visuelle Ansicht die aktuelle Meldung enthält.
    /// </summary>
    private bool visualLoaded;

    /// <summary>
    /// Gesetzt, wenn die XML-Ansicht die aktuelle Meldung enthält.
    /// </summary>
    private bool xmlLoaded;

    /// <summary>
    /// Gesetzt, wenn die Druckansicht die aktuelle Meldung enthält.
    /// </summary>
    private bool printLoaded;

    /// <summary>
    /// Visuelle Ansicht
    /// </summary>
    private MessagePanel displayfeld;

    /// <summary>
    /// Textbox für die Darstellung der Meldung als Text.
    /// </summary>
    private System.Windows.Forms.TextBox textbox;

    /// <summary>
    /// Textbox für die Darstellung der Meldung als XML.
    /// </summary>
    private ValidatingTextBox xmltextinspektor;

    /// <summary>
    /// Darstellung der Meldung mit Steuerzeichen.
    /// </summary>
    private ControlCharViewer functionspreview;

    /// <summary>
    /// Visuelle Ansicht
    /// </summary>
    private System.Windows.Forms.RadioButton visualradiobutton;

    /// <summary>
    /// Textfeld
    /// </summary>
    private System.Windows.Forms.RadioButton textradiobutton;

    /// <summary>
    /// XML
    /// </summary>
    private System.Windows.Forms.RadioButton xmlradiobutton;

    /// <summary>
    /// Funktionen
    /// </summary>
    private System.Windows.Forms.RadioButton functionsradiobutton;

    /// <summary>
    /// Liste mit der Reihenfolge der zuletzt gewählten Ansichten
    /// </summary>
    private IList<RenderingType> sortedDetailsTabPages;

    /// <summary>
    /// Bestimmt, wie die anfängliche Ansicht gewählt wird.
    /// </summary>
    private DisplayMode sourceMode;

    /// <summary>
    /// Indiziert, ob die Textansicht gewählt ist.
    /// </summary>
    private bool textEnabled;

    /// <summary>
    /// Indiziert, ob die XML-Ansicht gewählt ist.
    /// </summary>
    private bool xmlEnabled;

    /// <summary>
    /// Indiziert, ob die visuelle Ansicht gewählt ist.
    /// </summary>
    private bool visualEnabled;

    /// <summary>
    /// Indiziert, ob die Druckansicht gewählt ist.
    /// </summary>
    private bool printEnabled;

    /// <summary>
    /// Container für Komponenten
    /// </summary>
    private System.ComponentModel.IContainer components;

    #endregion

    #region Constructor

    /// <summary>
    /// The text view is added last and selected, and it seeds the most-recently-used list, so
    /// LastUsed always has an entry for First.
    /// </summary>
    public MessageViewPanel() {
        this.InitializeComponent();

        this.sortedDetailsTabPages = new System.Collections.Generic.List<RenderingType>();

        this.SetSourceMode(DisplayMode.LastUsed);

        this.SetBusy(false);

        this.displayfeld = new MessagePanel();

        this.displayfeld.AddLinkClickedHandler(new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DetailsVisualLinklabelLinkClicked));

        this.visualradiobutton = this.AddOption("Drag&Drops", this.displayfeld, false);

        this.xmltextinspektor = new ValidatingTextBox();

        this.xmltextinspektor.SetValidationEnabled(true);

        this.xmlradiobutton = this.AddOption("XML", this.xmltextinspektor, false);

        this.functionspreview = new ControlCharViewer();

        this.functionsradiobutton = this.AddOption("Functions", this.functionspreview, false);

        this.textbox = new System.Windows.Forms.TextBox() {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical,
            BackColor = System.Drawing.Color.White,
            Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point),
        };

        this.textradiobutton = this.AddOption("Text", this.textbox, true);

        this.sortedDetailsTabPages.Insert(0, RenderingType.Text);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Fügt ein Delegate der LinkLabelLinkClicked-Behandlungsroutine in der Liste der Listener hinzu.
    /// </summary>
    /// <param name="value">Die hinzuzufügende Methode.</param>
    public void AddLinkClicked(System.Windows.Forms.LinkLabelLinkClickedEventHandler value) {
        // Lock-free add: if another thread swapped the delegate in the meantime, the combine is
        // retried against the new value.
        System.Windows.Forms.LinkLabelLinkClickedEventHandler handler = this.LinkLabelLinkClicked;
        System.Windows.Forms.LinkLabelLinkClickedEventHandler handler2;
        do {
            handler2 = handler;
            System.Windows.Forms.LinkLabelLinkClickedEventHandler value2 = (System.Windows.Forms.LinkLabelLinkClickedEventHandler)System.Delegate.Combine(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange<System.Windows.Forms.LinkLabelLinkClickedEventHandler>(ref this.LinkLabelLinkClicked, value2, handler2);
        } while (handler != handler2);
    }

    /// <summary>
    /// Entfernt ein Delegate einer Behandlungsroutine für LinkLabelLinkClicked aus der Liste der Listener.
    /// </summary>
    /// <param name="value">Die zu entfernende Methode.</param>
    public void RemoveLinkClicked(System.Windows.Forms.LinkLabelLinkClickedEventHandler value) {
        // Lock-free removal using the same compare-and-retry loop as adding.
        System.Windows.Forms.LinkLabelLinkClickedEventHandler handler = this.LinkLabelLinkClicked;
        System.Windows.Forms.LinkLabelLinkClickedEventHandler handler2;
        do {
            handler2 = handler;
            System.Windows.Forms.LinkLabelLinkClickedEventHandler value2 = (System.Windows.Forms.LinkLabelLinkClickedEventHandler)System.Delegate.Remove(handler2, value);
            handler = System.Threading.Interlocked.CompareExchange<System.Windows.Forms.LinkLabelLinkClickedEventHandler>(ref this.LinkLabelLinkClicked, value2, handler2);
        } while (handler != handler2);
    }

    /// <summary>
    /// Indiziert, dass die Textansicht gewählt ist.
    /// </summary>
    public bool IsTextEnabled() {
        return this.textEnabled;
    }

    protected void SetTextEnabled(bool value) {
        this.textEnabled = value;
    }

    /// <summary>
    /// Indiziert, dass die XML-Ansicht gewählt ist.
    /// </summary>
    public bool IsXmlEnabled() {
        return this.xmlEnabled;
    }

    protected void SetXmlEnabled(bool value) {
        this.xmlEnabled = value;
    }

    /// <summary>
    /// Indiziert, dass die visuelle Ansicht gewählt ist.
    /// </summary>
    public bool IsVisualEnabled() {
        return this.visualEnabled;
    }

    protected void SetVisualEnabled(bool value) {
        this.visualEnabled = value;
    }

    /// <summary>
    /// Indiziert, dass die Druckansicht gewählt ist.
    /// </summary>
    public bool IsPrintEnabled() {
        return this.printEnabled;
    }

    protected void SetPrintEnabled(bool value) {
        this.printEnabled = value;
    }

    /// <summary>
    /// Liefert die Meldung in Textform.
    /// </summary>
    public string GetText() {
        return this.textbox.Text;
    }

    /// <summary>
    /// Liefert den Meldungstyp
    /// </summary>
    public BramelinDrv.CHDU.EMessageType GetMessageType() {
        return this.contenttype;
    }

    private void SetMessageType(BramelinDrv.CHDU.EMessageType value) {
        this.contenttype = value;
    }

    /// <summary>
    /// Liefert den Meldungsteil
    /// </summary>
    public BramelinDrv.CHDU.EMessagePart GetMessagePart() {
        return this.contentassignment;
    }

    private void SetMessagePart(BramelinDrv.CHDU.EMessagePart value) {
        this.contentassignment = value;
    }

    /// <summary>
    /// Liefert den Status, der angibt, ob gerade eine Meldung geladen wird.
    /// </summary>
    public bool IsBusy() {
        return this.busy;
    }

    private void SetBusy(bool value) {
        this.busy = value;
    }

    /// <summary>
    /// Bestimmt, wie die anfängliche Ansicht einer Meldung gewählt wird.
    /// </summary>
    public DisplayMode GetSourceMode() {
        return this.sourceMode;
    }

    public void SetSourceMode(DisplayMode value) {
        this.sourceMode = value;
    }

    #endregion

    #region Methods

    protected override void OnActionRequested(OptionPanel.PanelAction action) {
        switch (action) {
            case OptionPanel.PanelAction.Save:
                {
                    using (System.Windows.Forms.SaveFileDialog f = new System.Windows.Forms.SaveFileDialog()) {
                        f.Filter = "XML-Files | *.xml | Text-Files | *.txt | All files | *.*";

                        // A cancelled dialog or an empty file name writes nothing.
                        if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(f.FileName)) {
                            System.IO.File.WriteAllText(f.FileName, this.content);
                        }
                    }
                    break;
                }

            case OptionPanel.PanelAction.CopyToClipboard:
                {
                    // Copying a null or empty message is skipped, since the clipboard is not given
                    // an empty text.
                    if (!String.IsNullOrEmpty(this.content)) {
                        System.Windows.Forms.Clipboard.SetText(this.content);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// The busy flag is raised for the whole load, so selection changes caused by code do not
    /// reorder the most-recently-used list.
    /// </summary>
    public void ShowMessage(BramelinDrv.CHDU.EMessageType messagetype, BramelinDrv.CHDU.EMessagePart messagepart, string simkorr) {
        this.content = simkorr;

        this.SetBusy(true);

        RenderingType layout = RenderingType.Text;

        bool hasXmlPage = false; // XML vorhanden?
        bool hasVisualPage = false; // visuelle Ansicht vorhanden?
        bool hasPrintPage = false; // Print vorhanden?

        switch (this.GetSourceMode()) {
            case DisplayMode.LastUsed:
                {
                    layout = System.Linq.Enumerable.First(this.sortedDetailsTabPages);
                    break;
                }

            case DisplayMode.PerMessageType:
                {
                    layout = AppState.GetPreferences().GetRenderingType(messagetype, messagepart);
                    break;
                }

            default:
                {
                    layout = RenderingType.Text;
                    break;
                }
        }

        this.SetMessageType(messagetype);

        this.SetMessagePart(messagepart);

        if (CollectionHelper.IsOneOf(messagetype, new BramelinDrv.CHDU.EMessageType[] {
                (BramelinDrv.CHDU.EMessageType)1, (BramelinDrv.CHDU.EMessageType)18, (BramelinDrv.CHDU.EMessageType)4, (BramelinDrv.CHDU.EMessageType)2,
                (BramelinDrv.CHDU.EMessageType)3, (BramelinDrv.CHDU.EMessageType)10, (BramelinDrv.CHDU.EMessageType)11, (BramelinDrv.CHDU.EMessageType)12,
                (BramelinDrv.CHDU.EMessageType)13, (BramelinDrv.CHDU.EMessageType)30, (BramelinDrv.CHDU.EMessageType)32, (BramelinDrv.CHDU.EMessageType)34,
                (BramelinDrv.CHDU.EMessageType)14, (BramelinDrv.CHDU.EMessageType)15, (BramelinDrv.CHDU.EMessageType)16, (BramelinDrv.CHDU.EMessageType)17,
                (BramelinDrv.CHDU.EMessageType)31, (BramelinDrv.CHDU.EMessageType)33, (BramelinDrv.CHDU.EMessageType)35, (BramelinDrv.CHDU.EMessageType)8,
                (BramelinDrv.CHDU.EMessageType)7, (BramelinDrv.CHDU.EMessageType)36, (BramelinDrv.CHDU.EMessageType)9 })) {
            // The panel is collapsed while the option buttons are switched and expanded again
            // afterwards depending on the views available.
            this.IsExpanded(false);

            this.functionsradiobutton.Visible = false;

            // Only message part 0 gets a visual view in this group.
            if (messagepart == (BramelinDrv.CHDU.EMessagePart)0) {
                this.visualradiobutton.Visible = true;
                hasVisualPage = true;
            } else {
                this.visualradiobutton.Visible = false;
                hasVisualPage = false;
            }

            bool userselect = true;

            this.xmltextinspektor.Text = simkorr;

            // XML-Check
            if (this.xmltextinspektor.IsValid()) {
                this.xmlradiobutton.Visible = true;
                hasXmlPage = true;
            } else {
                this.xmlradiobutton.Visible = false;
                hasXmlPage = false;

                // When XML is invalid and no visual view is shown, the panel stays collapsed
                // because no alternative view exists.
                if (!this.visualradiobutton.Visible) {
                    userselect = false;
                }
            }

            this.IsExpanded(userselect);
        } else if (CollectionHelper.IsOneOf(messagetype, new BramelinDrv.CHDU.EMessageType[] {
                (BramelinDrv.CHDU.EMessageType)20, (BramelinDrv.CHDU.EMessageType)21, (BramelinDrv.CHDU.EMessageType)22, (BramelinDrv.CHDU.EMessageType)23,
                (BramelinDrv.CHDU.EMessageType)24, (BramelinDrv.CHDU.EMessageType)25, (BramelinDrv.CHDU.EMessageType)26, (BramelinDrv.CHDU.EMessageType)27,
                (BramelinDrv.CHDU.EMessageType)28, (BramelinDrv.CHDU.EMessageType)29 })) {
            this.IsExpanded(false);

            hasPrintPage = true;
            hasXmlPage = false;
            hasVisualPage = false;

            this.functionsradiobutton.Visible = true;
            this.xmlradiobutton.Visible = false;
            this.visualradiobutton.Visible = false;

            this.functionspreview.Text = simkorr;

            this.IsExpanded(true);
        } else {
            this.IsExpanded(false);

            this.functionsradiobutton.Visible = false;

            this.xmltextinspektor.Text = simkorr;

            if (this.xmltextinspektor.IsValid()) {
                this.IsExpanded(true);
                this.xmlradiobutton.Visible = true;
                hasXmlPage = true;
                this.visualradiobutton.Visible = false;
            }
        }

        // The preferred layout falls back to the first view in the most-recently-used list that
        // this message supports.
        layout = this.SortLayout(layout, hasXmlPage, hasVisualPage, hasPrintPage);

        // The text view is always refreshed; the other views are loaded on demand when they are
        // selected, through the loaded flags.
        this.textbox.Text = simkorr;

        this.visualLoaded = false;

        this.xmlLoaded = false;

        this.printLoaded = false;

        if (this.IsExpanded()) {
            switch (layout) {
                case RenderingType.Xml:
                    {
                        if (hasXmlPage && !this.xmlradiobutton.Checked) {
                            this.xmlradiobutton.Checked = true;
                        }

                        break;
                    }

                case RenderingType.Visual:
                    {
                        if (hasVisualPage && !this.visualradiobutton.Checked) {
                            this.visualradiobutton.Checked = true;
                        }

                        break;
                    }

                case RenderingType.Print:
                    {
                        if (hasPrintPage && !this.functionsradiobutton.Checked) {
                            this.functionsradiobutton.Checked = true;
                        }

                        break;
                    }
            }
        }

        // Only a visual view that is already active is loaded straight away; others wait for
        // OnSelectionChanged.
        if (this.IsVisualEnabled()) {
            this.displayfeld.ShowMessage(messagetype, simkorr);
            this.visualLoaded = true;
        } else if (this.printLoaded) {
            this.functionspreview.Text = simkorr;
            this.printLoaded = true;
        }

        this.SetBusy(false);
    }

    /// <summary>
    /// First drops a layout the message does not support back to Text, then, only if it was
    /// dropped, takes the most recent supported entry in the list instead; Text is always supported.
    /// </summary>
    private RenderingType SortLayout(RenderingType layout, bool hasXmlPage, bool hasVisualPage, bool hasPrintPage) {
        RenderingType format = layout;

        switch (format) {
            case RenderingType.Print:
                {
                    if (!hasPrintPage) {
                        format = RenderingType.Text;
                    }

                    break;
                }

            case RenderingType.Xml:
                {
                    if (!hasXmlPage) {
                        format = RenderingType.Text;
                    }
                    break;
                }

            case RenderingType.Visual:
                {
                    if (!hasVisualPage) {
                        format = RenderingType.Text;
                    }
                    break;
                }
        }

        // The list holds the views most recent first, so the first supported entry ends the
        // search.
        foreach (RenderingType current in this.sortedDetailsTabPages) {
            if (format == layout) {
                break;
            }

            bool flag = false;

            switch (current) {
                case RenderingType.Text:
                    {
                        format = current;
                        flag = true;
                        break;
                    }

                case RenderingType.Xml:
                    {
                        if (hasXmlPage) {
                            format = current;
                            flag = true;
                        }

                        break;
                    }

                case RenderingType.Print:
                    {
                        if (hasPrintPage) {
                            format = current;
                            flag = true;
                        }

                        break;
                    }

                case RenderingType.Visual:
                    {
                        if (hasVisualPage) {
                            format = current;
                            flag = true;
                        }

                        break;
                    }
            }

            if (flag) {
                break;
            }
        }

        return format;
    }

    protected override void OnSelectionChanged(System.Windows.Forms.Control control, bool byUser) {
        base.OnSelectionChanged(control, byUser);

        RenderingType layout = RenderingType.Text;

        // Exactly one view flag is set per selection, and a view is filled from the text box only
        // if it has not been loaded for the current message.
        if (control == this.textbox) {
            this.SetTextEnabled(true);
            this.SetXmlEnabled(false);
            this.SetVisualEnabled(false);
            this.SetPrintEnabled(false);
            layout = RenderingType.Text;
        } else if (control == this.displayfeld) {
            this.SetTextEnabled(false);
            this.SetVisualEnabled(true);
            this.SetXmlEnabled(false);
            this.SetPrintEnabled(false);

            if (!this.visualLoaded) {
                this.displayfeld.ShowMessage(this.GetMessageType(), this.GetText());
                this.visualLoaded = true;
            }

            layout = RenderingType.Visual;
        } else if (control == this.xmltextinspektor) {
            this.SetTextEnabled(false);
            this.SetVisualEnabled(false);
            this.SetXmlEnabled(true);
            this.SetPrintEnabled(false);

            if (!this.xmlLoaded) {
                this.xmltextinspektor.Text = this.GetText();
                this.xmlLoaded = true;
            }

            layout = RenderingType.Xml;
        } else if (control == this.functionspreview) {
            this.SetTextEnabled(false);
            this.SetVisualEnabled(false);
            this.SetXmlEnabled(false);
            this.SetPrintEnabled(true);

            if (!this.printLoaded) {
                this.functionspreview.Text = this.GetText();
                this.printLoaded = true;
            }

            layout = RenderingType.Print;
        } else {
            this.SetTextEnabled(false);
            this.SetVisualEnabled(false);
            this.xmlLoaded = false;
        }

        // Only user selections outside a load reorder the list; the chosen layout is moved to the
        // front without duplicates.
        if (!this.IsBusy() & byUser) {
            if (this.sortedDetailsTabPages.Contains(layout)) {
                this.sortedDetailsTabPages.Remove(layout);
            }

            this.sortedDetailsTabPages.Insert(0, layout);
        }

        // The layout is stored for this message type and part on every selection change, whether
        // or not the user made it.
        AppState.GetPreferences().SetRenderingType(this.GetMessageType(), this.GetMessagePart(), layout);
    }

    private void DetailsVisualLinklabelLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
        if (this.LinkLabelLinkClicked != null) {
            this.LinkLabelLinkClicked(sender, e);
        }
    }

    /// <summary>
    /// Gibt die verwendeten Ressourcen frei.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (this.components != null) {
                this.components.Dispose();
            }
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode muss nicht mit einem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
}
