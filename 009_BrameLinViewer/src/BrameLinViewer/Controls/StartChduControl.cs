/*
 * Hosts one received message in four switchable views (plain text box, visual request form, XML
 * viewer and print view) and decides for each message which views are offered and which one is
 * shown. SetText is the entry point: it sets radio button visibility by message type and part,
 * picks a mode from the display-mode setting and the selection history, checks the matching radio
 * button, and then fills the views. OnStateChanged runs when a view is activated. It fills the
 * view's content from the text box on first use, records the user's choice at the front of
 * lastSelectedModes and reports the mode to the shared renderer settings. Per-view initialised
 * flags let only the active view be filled, and SettingText separates switches made by SetText
 * from switches made by the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;
using BrameLinViewer.Extensions;

namespace BrameLinViewer.Controls
{
    /// <summary>
    /// Text-render control whose four child views are registered with the base class. The base
    /// class reports view activation through OnStateChanged and save actions through
    /// RendererAction.
    /// </summary>
    internal class StartChduControl : TextRenderControl
    {
        /// <summary>
        /// True only while SetText runs. OnStateChanged reads it so that radio buttons checked by
        /// SetText do not reorder the user's selection history.
        /// </summary>
        private bool settingText;
        /// <summary>
        /// The exact text passed to the last SetText call. The save-to-file and clipboard actions
        /// write this string rather than the content of any view.
        /// </summary>
        private string originalText;
        private EMessageType currentType;
        private EMessagePart currentPart;
        /// <summary>
        /// Set once the visual form has been filled with the current message. SetText clears it so
        /// that the next activation of the visual view refills it.
        /// </summary>
        private bool isVisualInicialized;
        /// <summary>
        /// Same role as isVisualInicialized, for the XML viewer.
        /// </summary>
        private bool isXmlInicialized;
        /// <summary>
        /// Marks that the print view holds text. OnStateChanged sets it after the first lazy fill,
        /// and SetText only refills the print view once this is already set.
        /// </summary>
        private bool isPrintInicialized;

        private RequestControl sCH;
        private  TextBox tb;
        private XmlControl xC;
        private PrintControl pC;
        private RadioButton rbRequest;
        private RadioButton rbTextBox;
        private RadioButton rbXml;
        private RadioButton rbPrint;

        /// <summary>
        /// Zoznam posledne vybranych display modes. Uchovava sa len stale nanovo vyvorene okna.
        /// </summary>
        private IList<EMessageTypeVisualMode> lastSelectedModes;

        /// <summary>
        /// Chooses where SetText takes its starting mode from: the selection history (UserDefined),
        /// the renderer's stored per-type setting (MessageSpecific), or plain text.
        /// </summary>
        private EMessageTypeDisplayMode messageDisplayMode;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Gets whether the text view is active.
        /// </summary>
        /// <value>
        /// True when the text view is active.
        /// </value>
        public bool IsTextActive
        {
            get;
            protected set;
        }

        public bool IsXmlActive
        {
            get;
            protected set;
        }

        public bool IsVisualActive
        {
            get;
            protected set;
        }

        public bool IsPrintActive
        {
            get;
            protected set;
        }

        /// <summary>
        /// Returns the plain text box content, which SetText sets to the newest message.
        /// OnStateChanged fills the other views lazily from this value.
        /// </summary>
        public string Text
        {
            get
            {
                return tb.Text;
            }
        }

        public EMessageType CurrentType
        {
            get
            {
                return currentType;
            }
            private set
            {
                currentType = value;
            }
        }

        public EMessagePart CurrentPart
        {
            get
            {
                return currentPart;
            }
            private set
            {
                currentPart = value;
            }
        }

        public bool SettingText
        {
            get
            {
                return settingText;
            }
            private set
            {
                settingText = value;
            }
        }

        public EMessageTypeDisplayMode MessageDisplayMode
        {
            get
            {
                return messageDisplayMode;
            }
            set
            {
                messageDisplayMode = value;
            }
        }

        /// <summary>
        /// Creates the four views in the order visual, XML, print, text. Each registration returns
        /// the radio button that SetText later shows, hides or checks. The text box is the only
        /// view registered with true.
        /// </summary>
        public StartChduControl() : base()
        {
            InitializeComponent();

            lastSelectedModes = new List<EMessageTypeVisualMode>();
            MessageDisplayMode = BrameLinViewer.Core.EMessageTypeDisplayMode.UserDefined;
            this.SettingText = false;

            sCH = new RequestControl();
            // Link clicks inside the visual form are passed on to this control's own LinkClicked
            // subscribers.
            sCH.LinkClicked += new LinkLabelLinkClickedEventHandler(child_LinkClicked);
            rbRequest = RegisterRenderControl("Visual", sCH, false);

            xC = new XmlControl() { ReadOnly = true };
            rbXml = RegisterRenderControl("XML", xC, false);

            pC = new PrintControl();
            // The print view's label is a literal UI string and is left unchanged.
            rbPrint = RegisterRenderControl("Text s riadiacími znakmi", pC, false);

            tb = new TextBox();
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.ScrollBars = ScrollBars.Vertical;
            tb.BackColor = Color.White;
            // A monospaced font keeps fixed-width message fields lined up in the raw text view.
            tb.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            rbTextBox = RegisterRenderControl("Text", tb, true);

            // Prva pridana je text - ak sa nikdy nevyber text, pri ukladani do streamu el.form. v OnUnregister sa IndexOutOfRange
            lastSelectedModes.Insert(0, EMessageTypeVisualMode.Text);
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        /// <param name="MessageType">Type of the message.</param>
        /// <param name="NewText">The new text.</param>
        public void SetText(EMessageType MessageType, EMessagePart MessagePart, string NewText)
        {
            originalText = NewText;
            // Raised before any radio button is checked below, so that the resulting
            // OnStateChanged calls leave lastSelectedModes unchanged.
            this.SettingText = true;

            var mode = EMessageTypeVisualMode.Text;
            
            bool xmlOK = false;
            bool visualOK = false;
            bool printOK = false;

            // UserDefined takes the front of the history. The Text entry seeded in the constructor
            // means First() always has an element.
            switch (MessageDisplayMode)
            {
                case EMessageTypeDisplayMode.UserDefined:
                    mode = lastSelectedModes.First();
                    break;
                case EMessageTypeDisplayMode.MessageSpecific:
                    mode = BrameLinViewerApp.TextRenderer.GetRenderingMode(MessageType, MessagePart);
                    break;
                case EMessageTypeDisplayMode.Default:
                    default:
                    mode = EMessageTypeVisualMode.Text;
                    break;
            }
            CurrentType = MessageType;
            CurrentPart = MessagePart;

            // Display-type messages can be shown in the visual form only when the part is a
            // Request. The XML view is offered only if the text parses as XML. The view stays
            // switchable when at least one of these two extra views is available. Print is always
            // hidden here.
            if (MessageType.In (
                EMessageType.msgHLVM_RequestToFO, 
                EMessageType.msgHlasenieCF,
                EMessageType.msgS_riadiacimi_znakmi,
                EMessageType.msgSend_displayTIO_SF , 
                EMessageType.msgSend_displayEO_SF, 
                EMessageType.msgSend_displayFO_CF, 
                EMessageType.msgSend_displayFOYN,
                EMessageType.msgSend_DisplayTextSF,
                EMessageType.msgSend_displayTIO_SF_ZS,
                EMessageType.msgSend_displayEO_SF_ZS,
                EMessageType.msgSend_displayEOYN,
                EMessageType.msgSend_displayTIO_CF,
                EMessageType.msgSend_DisplayTextCF,
                EMessageType.msgSend_DisplayTextTIO_CF,
                EMessageType.msgSend_DisplayTextEO_CF,
                EMessageType.msgSend_DisplayTextTIO_SF,
                EMessageType.msgSend_DisplayTextEO_SF,
                EMessageType.msgSend_DisplayTextEO_SF_ZS,
                EMessageType.msgSend_DisplayTextTIO_SF_ZS,
                EMessageType.msgSend_DisplayText,
                EMessageType.msgSend_DisplayText_ZS,
                (EMessageType)8,
                (EMessageType)9
                    )
               )
            {
                this.IsSwichable = false;                

                //sprava nevyzaduje tlac, alebo to nema zmysel
                rbPrint.Visible = false;

                //vizualne zobrazovanie existuje
                if (MessagePart == EMessagePart.Request)
                {
                    rbRequest.Visible = true;
                    visualOK = true;
                }
                else
                {
                    rbRequest.Visible = false;
                    visualOK = false;
                }

                bool canBeSwitched = true;
                // IsValidXml is read right after assigning the text, so the viewer parses the text
                // before the XML radio button is shown.
                xC.Text = NewText;
                
                if (xC.IsValidXml)
                {
                    //data su validne xml
                    rbXml.Visible = true;
                    xmlOK = true;
                }
                else
                {
                    rbXml.Visible = false;
                    xmlOK = false;

                    // rbRequest.Visible was set just above from MessagePart, so here it still
                    // means the visual view is available.
                    if (!rbRequest.Visible )
                    {
                        //ani jedna ma valid mode - len text
                        canBeSwitched = false;
                    }                    
                }
                
                this.IsSwichable = canBeSwitched;
            }
            else if (MessageType.In(
                EMessageType.msgTimbrovaneINS,
                EMessageType.msgTimbrovaneDOD, 
                EMessageType.msgTimbrovaneSF,
                EMessageType.msgTimbrovaneSF_ZP,
                EMessageType.msgTimbrovaneSF_SZ,
                EMessageType.msgTimbrovaneSF_SK,
                EMessageType.msgTimbrovaneCF,
                EMessageType.msgTimbrovaneCF_ZP,
                EMessageType.msgTimbrovaneCF_SZ,
                EMessageType.msgTimbrovaneCF_SK
                ))
            {
                this.IsSwichable = false;                
                printOK = true;

                xmlOK = false;
                visualOK = false;

                rbPrint.Visible = true;                
                rbXml.Visible = false;
                rbRequest.Visible = false;
                pC.Text = NewText;
                this.IsSwichable = true;
            }
            else
            {
                // For any other type, print is hidden and XML is offered only for valid XML. When
                // the text is not XML, the visibility of rbXml and rbRequest is not changed in
                // this branch.
                this.IsSwichable = false;
                rbPrint.Visible = false;

                xC.Text = NewText;

                if (xC.IsValidXml)
                {
                    //data su validne xml
                    IsSwichable = true;
                    rbXml.Visible = true;
                    xmlOK = true;

                    //requestu nemusi byt vzdy, ale tu to prehliadam.
                    rbRequest.Visible = false;
                }
            }

             // The availability flags computed above decide which candidate modes may be used.
             mode = DetermineVisualModeFromHistory(mode, xmlOK, visualOK, printOK);

            // Zapnutie radio buttonu podla nastaveneho modu
            if (IsSwichable)
            {
                switch (mode)
                {
                    case EMessageTypeVisualMode.Xml:
                        if (xmlOK && !rbXml.Checked)
                        {
                            rbXml.Checked = true;
                        }
                        break;
                    case EMessageTypeVisualMode.Visual:
                        if (visualOK && !rbRequest.Checked)
                        {
                            rbRequest.Checked = true;
                        }
                        break;
                    case EMessageTypeVisualMode.Print:
                        if (printOK && !rbPrint.Checked)
                        {
                            rbPrint.Checked = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            tb.Text = NewText;

            // Reinicializacia controlov
            isVisualInicialized = false;
            isXmlInicialized = false;

            // The active visual form or XML view is refilled with NewText here. Checking a radio
            // button above can run OnStateChanged while tb still holds the previous message, and
            // that lazy fill would use the old text.
            if (IsVisualActive)
            {
                sCH.SetText(MessageType, NewText);
                isVisualInicialized = true;
            }
            else
            {
                if (IsXmlActive)
                {
                    xC.Text = NewText;
                    isXmlInicialized = true; 
                }
                else
                {
                    if (isPrintInicialized)
                    {
                        pC.Text = NewText;
                        isPrintInicialized = true;
                    }
                }
            }
            // From here on, view activations are treated as user choices and recorded in the
            // history.
            this.SettingText = false;
        }

        // Vybere rendering mode podla jeho dostupnosti a historie
        private EMessageTypeVisualMode DetermineVisualModeFromHistory(EMessageTypeVisualMode activeMode, bool isXmlRbActive, bool isVisualRbActive, bool isPrintActive)
        {
            EMessageTypeVisualMode result = activeMode;
            switch (activeMode)
            {
                case EMessageTypeVisualMode.Print:
                    if (!isPrintActive)
                    {
                        result = EMessageTypeVisualMode.Text;
                    }
                    break;
                case EMessageTypeVisualMode.Xml:
                    if (!isXmlRbActive)
                    {
                        result = EMessageTypeVisualMode.Text;
                    }
                    break;
                case EMessageTypeVisualMode.Visual:
                    if (!isVisualRbActive)
                    {
                        result = EMessageTypeVisualMode.Text;
                    }
                    break;
                default:
                    break;
            }

            // Entries are ordered most recent first, as maintained in OnStateChanged.
            foreach (var renderMode in lastSelectedModes)
            {
                bool isFound = false;
                switch (renderMode)
                {
                    case EMessageTypeVisualMode.Text:
                        result = renderMode;
                        isFound = true;
                        break;
                    case EMessageTypeVisualMode.Xml:
                        if (isXmlRbActive)
                        {
                            result = renderMode;
                            isFound = true;
                        }
                        break;
                    case EMessageTypeVisualMode.Print:
                        if (isPrintActive)
                        {
                            result = renderMode;
                            isFound = true;
                        }
                        break;
                    case EMessageTypeVisualMode.Visual:
                        if (isVisualRbActive)
                        {
                            result = renderMode;
                            isFound = true;
                        }
                        break;
                    default:
                        break;
                }

                // Stops at the first usable entry so that older choices cannot override it.
                if (isFound)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Handles the save actions raised by the base class. Both actions use originalText, so the
        /// output is the raw message whatever view is shown.
        /// </summary>
        protected override void RendererAction(TextRenderControl.ERendererAction action)
        {
            switch (action)
            {
                case TextRenderControl.ERendererAction.SaveToDisc:
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        dlg.Filter = "txt súbor (*.txt)|*.txt|Všetky súbory (*.*)|*.*";

                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            // A dialog closed with OK but without a file name writes nothing.
                            if (!String.IsNullOrEmpty(dlg.FileName))
                            {
                                System.IO.File.WriteAllText(dlg.FileName, originalText);
                            }
                        }
                    }
                    break;
                case TextRenderControl.ERendererAction.SaveToClipboard:
                    // Null or empty text is not put on the clipboard, and any earlier clipboard
                    // content remains.
                    if (!String.IsNullOrEmpty(originalText))
                    {
                        Clipboard.SetText(originalText);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs after the base class switches views. It updates the four Is…Active flags, fills the
        /// newly shown view from the text box on its first activation, records the choice and
        /// stores the mode for the current message type and part.
        /// </summary>
        protected override void OnStateChanged(Control ActiveControl, bool activate)
        {
            base.OnStateChanged(ActiveControl, activate);
            // Derives a lower-cased name without CONTROL_PREFIX. When the prefix is not found, the
            // whole name is used.
            int start = ActiveControl.Name.IndexOf(CONTROL_PREFIX);
            if (start == -1)
            {
                start = 0;
            }
            else
            {
                start = CONTROL_PREFIX.Length;
            }
            var controlName = ActiveControl.Name.ToLower().Substring(start);


            // Stays Text for an unrecognised control, and that value is recorded in the history
            // and the renderer settings.
            EMessageTypeVisualMode visualmode = EMessageTypeVisualMode.Text;

            if (ActiveControl == tb)
            {
                this.IsTextActive = true;
                this.IsXmlActive = false;
                this.IsVisualActive = false;
                this.IsPrintActive = false;
                visualmode = EMessageTypeVisualMode.Text;
            }
            else if (ActiveControl == sCH)
            {
                this.IsTextActive = false;
                this.IsVisualActive = true;
                this.IsXmlActive = false;
                this.IsPrintActive = false;
                // Lazy fill: the form is only built from this.Text when it is first shown after
                // SetText cleared the flag.
                if (!isVisualInicialized)
                {
                    sCH.SetText(this.CurrentType, this.Text);
                    isVisualInicialized = true;
                }
                visualmode = EMessageTypeVisualMode.Visual;
            }
            else if (ActiveControl == xC)
            {
                this.IsTextActive = false;
                this.IsVisualActive = false;
                this.IsXmlActive = true;
                this.IsPrintActive = false;
                if (!isXmlInicialized)
                {
                    // Filled from the text box, which SetText updates with every new message.
                    xC.Text = this.Text;
                    isXmlInicialized = true;
                }
                visualmode = EMessageTypeVisualMode.Xml;
            }
            else if (ActiveControl == pC)
            {
                this.IsTextActive = false;
                this.IsVisualActive = false;
                this.IsXmlActive = false;
                this.IsPrintActive = true;
                if (!isPrintInicialized)
                {
                    pC.Text = this.Text;
                    isPrintInicialized = true;
                }
                visualmode = EMessageTypeVisualMode.Print;
            }
            else
            {
                this.IsTextActive = false;
                this.IsVisualActive = false;
                isXmlInicialized = false;
            }

            // Only user-driven activations update the history. The chosen mode is removed and
            // reinserted at the front, so entries stay unique. Example: [Text] and the user picks
            // Xml gives [Xml, Text]; picking Text next gives [Text, Xml].
            if (!this.SettingText & activate)
            {
                if (lastSelectedModes.Contains(visualmode))
                {
                    lastSelectedModes.Remove(visualmode);
                }
                lastSelectedModes.Insert(0, visualmode);
             }
            // Runs on every call, including activations done by SetText. MessageSpecific mode
            // reads this value back through GetRenderingMode for later messages of the same type
            // and part.
            BrameLinViewerApp.TextRenderer.SetRenderingMode(this.CurrentType, this.CurrentPart, visualmode);
        }

        /// <summary>
        /// Re-raises the visual form's link click with the original sender and arguments. Nothing
        /// happens when there are no subscribers.
        /// </summary>
        private void child_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.LinkClicked != null)
            {
                this.LinkClicked(sender, e);
            }
        }

        #region Events

        /// <summary>
        /// Raised when a link in the visual request form is clicked.
        /// </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked;

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only on explicit disposal, then lets the
            // base class dispose the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion Windows designer code

    }
}
