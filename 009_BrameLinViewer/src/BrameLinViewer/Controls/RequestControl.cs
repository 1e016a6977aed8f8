/*
 * Hosts ten docked child views, one for each kind of message block, and shows only the one that
 * matches the current message type. SetText first calls ActivateVisualComponent, which stores the
 * type, hides every child and makes the matching one visible. It then assigns Text, whose setter
 * passes the XML string to that same child through SetXmlText. Types with no child view fall back
 * to the control's own base Text. Link clicks from the uzávierka view are raised again through
 * this control's LinkClicked event.
 */
using System;
using System.Windows.Forms;
using BramelinDrv.CHDU;
using BrameLinViewer.Core;

namespace BrameLinViewer.Controls
{
	public partial class RequestControl : UserControl
	{


        /// <summary>
        /// Raised when ucUzavierka reports a link click; sender and arguments pass on unchanged, so
        /// sender is the child, not this control.
        /// </summary>
        public event LinkLabelLinkClickedEventHandler LinkClicked;

		/// <summary>
		/// Backing field for CurrentType, which decides which child receives text.
		/// </summary>
		private EMessageType currentType;
		public RequestControl()
		{
			InitializeComponent();
            // Only ucUzavierka is subscribed here, so it is the only child whose clicks reach
            // LinkClicked.
            ucUzavierka.LinkClicked += new LinkLabelLinkClickedEventHandler(this.child_LinkClicked);
            // Starts as Undefined, so a Text assignment made before any SetText falls to the
            // default branch and goes to base.Text.
            this.CurrentType = EMessageType.Undefined;
			// All children start hidden until ActivateVisualComponent picks one.
			HideAll();
		}
        public override string Text
        {
            set
            {
                // Null is ignored entirely: no child is updated and base.Text keeps its old value.
                if (value != null)
                {
                    // Routing depends on CurrentType, so ActivateVisualComponent must run first,
                    // as SetText does; otherwise the text reaches the child for the previous type,
                    // which may be hidden.
                    switch (CurrentType)
                    {
                        case EMessageType.MessageBlock:     // StartBlock
                            {
                                ucStartBlock.SetXmlText(value);
                                break;
                            }
                        case EMessageType.ReceiptBlock:     // uzávierka
                            {
                                ucUzavierka.SetXmlText(value);
                                break;
                            }
                        case EMessageType.ServiceMessage:  // služobná správa
                            {
                                ucServiceMessage.SetXmlText(value);
                                break;
                            }
                        case EMessageType.IsIdentity:   // IS
                            {
                                ucIdentityData.SetXmlText(value);
                                break;
                            }
                        case EMessageType.SvcIdAuthentication:  // Ověrovacia služba
                            {
                                ucAuthentifyData.SetXmlText(value);
                                break;
                            }
                        // All eight receipt and note types, storno or not, share the one document
                        // view.
                        case EMessageType.SaleReceiptStorno:
                        case EMessageType.SaleReceipt:
                        case EMessageType.DutyNoteStorno:
                        case EMessageType.DutyNote:
                        case EMessageType.DutyReceiptStorno:
                        case EMessageType.DutyReceipt:
                        case EMessageType.TaxReceiptStorno:
                        case EMessageType.TaxReceipt:       //Daňový doklad
                            {
                                ucDocument.SetXmlText(value);
                                break;
                            }
                        // The seven EET record types all share ucLocation.
                        case EMessageType.CreateEET:
                        case EMessageType.CreateEETStorno:
                        case EMessageType.AddEET:
                        case EMessageType.AddEETStorno:
                        case EMessageType.DeleteEET:
                        case EMessageType.DeleteEETStorno:
                        case EMessageType.SendEET:   // evidenčný záznam
                            {
                                ucLocation.SetXmlText(value);
                                break;
                            }
                        case EMessageType.CorrectTotal:     // korekcia celkovej sumy
                            {
                                ucCorectTotal.SetXmlText(value);
                                break;
                            }
                        case EMessageType.CorrectReceiptId:     // korekcia identifikátora dokladu
                            {
                                ucCorrectReceiptId.SetXmlText(value);
                                break;
                            }
                        case EMessageType.Vynimka48:     // výnimka 48
                            {
                                ucVynimka48.SetXmlText(value);
                                break;
                            }
                        // Any type not listed, Undefined included, stores the text on the control
                        // itself.
                        default:
                            {
                                base.Text = value;
                            }
                            break;
                    }
                }
            }
            get
			{
				// Returns only what the default branch stored; text routed to a child does not
				// show up here.
				return base.Text;
			}
		}

		/// <summary>
		/// Gets or sets the current type (id of message block)
		/// </summary>
		public EMessageType CurrentType
		{
			get{
				return this.currentType;
			}
			// Private setter, so the type changes only through ActivateVisualComponent.
			private set
			{
				this.currentType = value;
			}
		}

		/// <summary>
		/// Sets the text field for given message type
		/// </summary>
		/// <param name="MessageType">Type of message block</param>
		/// <param name="NewText">Text to be set</param>
		public void SetText(EMessageType MessageType, string NewText)
		{
			// The type must be set before Text so that the setter routes to the child just made
			// visible.
			this.ActivateVisualComponent(MessageType);
			this.Text = NewText;
		}
		/// <summary>
		/// Activates right visual component depending on EMessageType
		/// </summary>
		/// <param name="MessageType"></param>
		
		public void ActivateVisualComponent(EMessageType MessageType)
		{
			// The type is stored even when no case below matches; every child then stays hidden
			// and a later Text assignment goes to base.Text.
			this.CurrentType = MessageType;
			// Hiding first ensures that at most one child is visible after the switch.
			this.HideAll();
			// Maps the same types to the same children as the Text setter, so the view made
			// visible is the one that receives the text.
			switch (MessageType)
			{
				case EMessageType.MessageBlock:     // StartBlock
				{
					this.ucStartBlock.Visible = true;
						break;
				}
                case EMessageType.ReceiptBlock:     // uzávierka
                    {
                        this.ucUzavierka.Visible = true;
                        break;
                    }
                case EMessageType.ServiceMessage:  // služobná správa
                    {
                        this.ucServiceMessage.Visible = true;
                        break;
                    }
                case EMessageType.IsIdentity:   // IS
                    {
                        this.ucIdentityData.Visible = true;
                        break;
                    }
                case EMessageType.SvcIdAuthentication:  // Ověrovacia služba
                    {
                        this.ucAuthentifyData.Visible = true;
                        break;
                    }
                case EMessageType.SaleReceiptStorno:
                case EMessageType.SaleReceipt:
                case EMessageType.DutyNoteStorno:
                case EMessageType.DutyNote:
                case EMessageType.DutyReceiptStorno:
                case EMessageType.DutyReceipt:
                case EMessageType.TaxReceiptStorno:
                case EMessageType.TaxReceipt:       //Daňový doklad
                    {
                        this.ucDocument.Visible = true;
                        break;
                    }
                case EMessageType.CreateEET:
                case EMessageType.CreateEETStorno:
                case EMessageType.AddEET:
                case EMessageType.AddEETStorno:
                case EMessageType.DeleteEET:
                case EMessageType.DeleteEETStorno:
                case EMessageType.SendEET:   // evidenčný záznam
                    {
                        this.ucLocation.Visible = true;
                        break;
                    }
                case EMessageType.CorrectTotal:     // korekcia celkovej sumy
                    {
                        this.ucCorectTotal.Visible = true;
                        break;
                    }
                case EMessageType.CorrectReceiptId:     // korekcia identifikátora dokladu
                    {
                        this.ucCorrectReceiptId.Visible = true;
                        break;
                    }
                case EMessageType.Vynimka48:    // výnimka 48
                    {
                        this.ucVynimka48.Visible = true;
                        break;
                    }
            }
		}

		/// <summary>
		/// Hides all registered visual components
		/// </summary>
		private void HideAll()
		{
			// Walks every control in Controls, which holds the ten child views added by the
			// designer.
			foreach (Control c in this.Controls)
			{
				c.Visible = false;
			}
		}

        private void child_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            // With no subscribers the null-conditional call does nothing and the click is dropped.
            this.LinkClicked?.Invoke( sender, e );
        }
    }
}
