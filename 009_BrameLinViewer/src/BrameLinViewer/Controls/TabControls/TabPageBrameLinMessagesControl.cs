/*
 * Shows one CHDU message at a time: a header with its start block, block count, printed flag and
 * type, tabs for request, response, print, service text, stamp and a combined text view, and a
 * filter panel below. The first visible load scans backwards from the last used block for the
 * newest stamped message that passes the filter. Next, Previous, the jump dialog, stamp links and
 * block-id links then move through the CHDU with the driver. Every path that shows a message
 * stores its position in currentMessageBlock and its size in currentMessageBlockCount, and Next
 * and Previous step from those two values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrameLinViewer.Core;
using BrameLinViewer.DataSources;
using BrameLinViewer.Settings.XML;
using BramelinDrv.CHDU;

namespace BrameLinViewer.Controls.TabControls
{
	public partial class tabPageBrameLinMessagesControl : tabPageBase
	{
		/// <summary>
		/// Guards the backward scan in OnLoad so it runs once per connection; Disconnect clears it
		/// so the next time the page is shown it scans again.
		/// </summary>
		private bool isMessageInicialized = false;
		/// <summary>
		/// Block where the shown message was read from. Most paths store the message's
		/// StartBlockID, but JumpToMessage and LoadNextMessage store the block they read at.
		/// Disconnect sets it to -1.
		/// </summary>
		private long currentMessageBlock;
		/// <summary>
		/// Block count of the shown message, added to currentMessageBlock by Next to find where the
		/// following message starts.
		/// </summary>
		private long currentMessageBlockCount;

		#region Konštruktor

		/// <summary>
		/// Clears the designer placeholder text in the header, selects every filter option in the
		/// All group, and subscribes to stamp links, which use their own delegate rather than the
		/// LinkLabel event.
		/// </summary>
		public tabPageBrameLinMessagesControl()
		{
			this.InitializeComponent();

			// Nastavim prazdne udaje
			this.SetInfo(null);

			this.brameLinFilter1.CheckAll();
			this.brameLinFilter1.FilterGroup = EBramelinFilterCategory.All;

			this.stampMessages.LinkClicked += StampMessages_LinkClicked;
		}

		#endregion

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F8 opens the jump dialog, Ctrl+Right shows the next message and Ctrl+Left the
			// previous one. The key is still passed to the base method, and its result is
			// returned.
			if (keyData == (Keys.F8))
				this.JumpTo();
			else if (keyData == (Keys.Control | Keys.Right))
				this.Next();
			else if (keyData == (Keys.Control | Keys.Left))
				this.Previous();
			return base.ProcessCmdKey(ref msg, keyData);
		}

		#region Public methods

		/// <summary>
		/// Resetuje Tab na stlavu pred odpojenim.
		/// </summary>
		public void Disconnect()
		{
			// Nastavim prazdne udaje
			this.SetInfo(null);

			// Resetting the flag makes OnVisibleChanged run OnLoad, and so the scan, again for the
			// next connection.
			this.isMessageInicialized = false;

			// -1 marks that no message is shown.
			this.currentMessageBlock = -1;
			this.currentMessageBlockCount = -1;
		}

		#endregion

		#region Eventy

		private void btnReadMessagesJump_Click(object sender, EventArgs e)
		{
			this.JumpTo();
		}

		/// <summary>
		/// Zobrazi okno pre skocenie na urcity index.
		/// </summary>
		private void JumpTo()
		{
			// The dialog is offered the stored StartChduID as a start point only when stored info
			// exists and the id is not negative; otherwise it gets 0.
			long startFrom = 0;
			DriverStoredInfo info = BrameLinViewerApp.ChduDriver.GetChduStoredInfo();
			if (info != null && info.StartChduID >= 0)
				startFrom = info.StartChduID;
            using (FormMessageJump jumpDialog = new FormMessageJump(BrameLinViewerApp.ChduDriver.GetUsedBlockCount(), startFrom))
            {
                jumpDialog.ShowDialog(this);
                if (jumpDialog.DialogResult == DialogResult.OK)
                {
                    switch (jumpDialog.JumpType)
                    {
                        // Position-like jumps share a range check against the live used-block
                        // count: with 100 used blocks, positions 0 to 99 are read and 100 shows
                        // the out-of-range error.
                        case FormMessageJump.EMessageJumpType.Position:
                        case FormMessageJump.EMessageJumpType.StartChdu:
                        case FormMessageJump.EMessageJumpType.CustomPosition:
                            long maxID = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
                            if (jumpDialog.Position >= 0 && jumpDialog.Position < maxID)
                            {
                                try
                                {
                                    ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessage(jumpDialog.Position);
                                    // For these jump types currentMessageBlock is set to
                                    // msg.StartBlockID, so a position inside a message is moved
                                    // to the start of that message before later Next and
                                    // Previous steps.
                                    this.currentMessageBlock = msg.StartBlockID;
                                    this.currentMessageBlockCount = msg.BlockCount;
                                    this.SetMessageInfo(msg);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Požadované id bloku je mimo rozsah!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                            break;
                        // A non-negative position scans forward from block 0 whatever its value. A
                        // negative one scans backwards from its absolute value, so -50 starts the
                        // backward search at block 50.
                        case FormMessageJump.EMessageJumpType.PositionByFilter:
                            if (jumpDialog.Position >= 0)
                            {
                                if (this.LoadNextMessage(0) == false)
                                {
                                    // Prisli sme na koniec cyklu a nemame nacitanu ziadnu spravu
                                    MessageBox.Show(this, "Na chdú nie je zapísaná správa vyhovujúca filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                if (jumpDialog.Position < 0)
                                {
                                    if (this.LoadPreviousMessage((-1) * jumpDialog.Position) == false)
                                    {
                                        // Prisli sme na koniec cyklu a nemame nacitanu ziadnu spravu
                                        MessageBox.Show(this, "Na chdú nie je zapísaná správa vyhovujúca filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
                            break;
                        // Reads the message by document number, year and month, and shows the
                        // message's start block in the header.
                        case FormMessageJump.EMessageJumpType.Document:
                            try
                            {
                                ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessage(jumpDialog.CisloDokl.Cislo, jumpDialog.CisloDokl.Year, jumpDialog.CisloDokl.Month);
                                this.currentMessageBlock = msg.StartBlockID;
                                this.currentMessageBlockCount = msg.BlockCount;
                                this.SetMessageInfo(msg);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                            break;
                        // The external-id lookup is limited to the four message types in the
                        // array.
                        case FormMessageJump.EMessageJumpType.ExternalId:
                            try
                            {
                                ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessageFromExternalId(jumpDialog.ExternalId, new EMessageType[] { EMessageType.Error, EMessageType.Up_reakcia, EMessageType.Up_darkovy_poukaz, EMessageType.Up_jednoduchy});
                                this.currentMessageBlock = msg.StartBlockID;
                                this.currentMessageBlockCount = msg.BlockCount;
                                this.SetMessageInfo(msg);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                            break;
                    }
                }
            }
		}

		#endregion

		#region GUI methods

		// OnLoad runs once; after a Disconnect the page scans the newly connected CHDU when shown.
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible && !isMessageInicialized)
				this.OnLoad(EventArgs.Empty);
		}

		/// <summary>
		/// While auto-search is suspended the scan is skipped but the page is still marked
		/// initialized, so showing it later does not scan.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (BrameLinViewerApp.AutoSearchSusspendet == false)
			{
				if (this.isMessageInicialized == false && BrameLinViewerApp.Connected)
				{
					this.isMessageInicialized = true;
					// The scan starts at the last used block and keeps the first message, from
					// newest to oldest, that has a stamp and passes the base filter. A null filter
					// accepts any stamped message.
					long count = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();

					IChduFilter filter = this.brameLinFilter1.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver);
					
					for (long i = count - 1; i >= 0; i--)
					{
						try
						{
							ChduMessage message = BrameLinViewerApp.ChduDriver.ReadMessage(i);
							if (message != null && message.Stamp != null)
							{
								if (filter == null || filter.IsFilterSuccess(message))
								{
									this.currentMessageBlock = message.StartBlockID;
									this.currentMessageBlockCount = message.BlockCount;
									// The header is filled here and again inside SetMessageInfo
									// with the same values.
									SetInfo(new BlockInfo(message.StartBlockID, message.BlockCount, message.StartBlockIndex == null ? false : message.StartBlockIndex.IsPrinted, new byte[0], message.StartBlockIndex.MessageType));
									this.SetMessageInfo(message);
									break;
								}
							}
							// Setting i to the message's start block, followed by the loop's i--,
							// makes the next read the block just before this message, so a message
							// spanning several blocks is read only once. A read that throws is
							// swallowed, and the loop moves to the previous block.
							if (message.StartBlockID > 0)
							{
								i = message.StartBlockID;
							}
						}
						catch (Exception ex)
						{
						}

						// Clears the shown message when i has left the range 0 to count-1.
						if (i >= count || i < 0)
						{
							this.SetMessageInfo(null);
						}
					}
				}

				// On a disconnected driver the renderers and service text are emptied and the flag
				// is cleared so the next load scans again.
				if (BrameLinViewerApp.Connected == false)
				{
					this.isMessageInicialized = false;
					this.startChduControl1.SetText(EMessageType.None, EMessagePart.STARTING_BLOCK, string.Empty);
					this.responseRenderer.SetText(EMessageType.None, EMessagePart.STARTING_BLOCK, string.Empty);
					this.printRenderer.SetText(EMessageType.None, EMessagePart.STARTING_BLOCK, string.Empty);
					this.txtService.Text = string.Empty;
				}
			}
			else
			{
				this.isMessageInicialized = true;
			}

			// Aby zacalo fungovat filtrovanie po pozicii
			this.tcMessage.Focus();
		}

		#endregion

		/// <summary>
		/// Unlike DisplayMessage, this stores blockNumber itself rather than the message's
		/// StartBlockID, so Next continues from blockNumber plus the message's block count. A
		/// number outside 0 to count-1 does nothing and shows no message.
		/// </summary>
		public void JumpToMessage(long blockNumber)
		{
			try
			{
				if (blockNumber > -1 && blockNumber < BrameLinViewerApp.ChduDriver.GetUsedBlockCount())
				{
					ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessage(blockNumber);
					this.currentMessageBlock = blockNumber;
					this.currentMessageBlockCount = msg.BlockCount;
					this.SetMessageInfo(msg);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Fills the request, response and print renderers and then builds the combined view by
		/// reading back each renderer's Text. The combined view holds request, response, print,
		/// service text and stamp bytes in that order. Blank parts are skipped, and the others are
		/// separated by two lines that each hold one space. With null every view and the stamp are
		/// cleared, but the header labels keep their previous values.
		/// </summary>
		private void SetMessageInfo(ChduMessage msg)
		{
			if (msg != null)
			{
				this.txtService.Text = msg.ServiceMessage;
				this.startChduControl1.SetText(msg.StartBlockIndex.MessageType, EMessagePart.STARTING_BLOCK, this.GetBlockString(msg.RequestData.ToArray(), msg.StartBlockIndex.IsPrinted));
				this.responseRenderer.SetText(msg.StartBlockIndex.MessageType, EMessagePart.RESPONSE_BLOCK, this.GetBlockString(msg.ResponseData.ToArray(), msg.StartBlockIndex.IsPrinted));
				this.printRenderer.SetText(msg.StartBlockIndex.MessageType, EMessagePart.PRINT_BLOCK, this.GetBlockString(msg.PrintMessageData.ToArray(), msg.StartBlockIndex.IsPrinted));
				txtAll.Text = String.Empty;
				if (!string.IsNullOrWhiteSpace(this.startChduControl1.Text)) 
				    txtAll.Text+= this.startChduControl1.Text;
				if (!string.IsNullOrWhiteSpace(this.responseRenderer.Text)) 
				   txtAll.Text+= Environment.NewLine + " " + Environment.NewLine + " " +this.responseRenderer.Text;
				if (!string.IsNullOrWhiteSpace(this.printRenderer.Text)) 
				    txtAll.Text+= Environment.NewLine + " " + Environment.NewLine + " " +this.printRenderer.Text;
				if (!string.IsNullOrWhiteSpace(this.txtService.Text)) 
				    txtAll.Text+= Environment.NewLine + " " + Environment.NewLine + " " +this.txtService.Text;
				var stampBytes = BConvert.BytesToString(msg.StampData);
				if (!string.IsNullOrWhiteSpace(stampBytes)) 
				    txtAll.Text+= Environment.NewLine + " " + Environment.NewLine + " " +stampBytes;
			}
			else
			{
				this.startChduControl1.SetText(EMessageType.None, EMessagePart.STARTING_BLOCK, string.Empty);
				this.responseRenderer.SetText(EMessageType.None, EMessagePart.STARTING_BLOCK, string.Empty);
				this.printRenderer.SetText(EMessageType.None, EMessagePart.STARTING_BLOCK, string.Empty);
				this.txtService.Text = string.Empty;
				txtAll.Text = String.Empty;
			}
			// Runs for both cases, so a null message also clears the stamp tab.
			this.SetStampInfo(msg != null ? msg.Stamp : null);

			if (msg != null)
			{
				this.SetInfo(new BlockInfo(msg.StartBlockID, msg.BlockCount, msg.StartBlockIndex == null ? false : msg.StartBlockIndex.IsPrinted, new byte[0], msg.StartBlockIndex.MessageType));
			}
		}

		/// <summary>
		/// For printed messages every zero byte is removed, wherever it is, and the rest is decoded
		/// with code page 852. For example, 0x41 0x00 0x42 becomes "AB". Unprinted data goes
		/// through BConvert without an encoding.
		/// </summary>
		private string GetBlockString(byte[] Data, bool IsPrinted)
		{
			string Response = string.Empty;

			if (IsPrinted)
			{
				List<byte> messageData = Data.ToList<byte>();
				messageData.RemoveAll(item => item == (byte)0);
				Response = BConvert.BytesToString(messageData.ToArray(), Encoding.GetEncoding("ibm852"));
			}
			else
			{
				Response = BConvert.BytesToString(Data);
			}

			return Response;
		}

		/// <summary>
		/// A null stamp is passed on to the stamp control, which is how SetMessageInfo clears it.
		/// </summary>
		private void SetStampInfo(MessageStamp msg)
		{
			if (this.stampMessages != null)
				this.stampMessages.SetStampInfo(msg);
		}

		#region Čítanie správy

		/// <summary>
		/// Skoci na definovaný block stampu
		/// </summary>
		/// <param name="blockId">Pozicia v CHDU</param>
		public void DisplayMessage(long blockId)
		{
			// The cursor is reset after the try/catch, so it returns to normal after both success
			// and failure. A null message leaves the current position and display unchanged.
			this.SetWaitCursor(true);
			try
			{
				ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessage(blockId);
				if (msg != null)
				{
					this.currentMessageBlock = msg.StartBlockID;
					this.currentMessageBlockCount = msg.BlockCount;
					this.SetMessageInfo(msg);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, string.Format("Nepodarilo sa načítať požadovaný blok číslo {0}!", blockId), "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}

			this.SetWaitCursor(false);
		}

		/// <summary>
		/// Scans forward from startBlock to the first message that passes the full filter, shows it
		/// and returns true, or returns false at the end of the used blocks. It stores pos, the
		/// block the message was read at, as the current block.
		/// </summary>
		private bool LoadNextMessage(long startBlock)
		{
			this.SetWaitCursor(true);
			long blockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
			long pos = startBlock;

			ExtensionChduFilterMessages filter = this.brameLinFilter1.BuildChduFilter();
			// With StartFromLastStartBlock the scan never starts before the stored StartChduID; it
			// starts there when that id is greater than startBlock.
			if (filter != null && filter.StartFromLastStartBlock)
			{
				// Ak mam zadefinovane ze berie posledny blok ako blok odkedy zacal nacitavat
				DriverStoredInfo info = BrameLinViewerApp.ChduDriver.GetChduStoredInfo();
				if (info != null && info.StartChduID > pos)
					pos = info.StartChduID;
			}

			while (pos < blockCount)
			{
				try
				{
					ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessage(pos);
					if (filter == null || ((ChduFilterMessages)filter).IsFilterSuccess(msg))
					{
						this.currentMessageBlock = pos;
						this.currentMessageBlockCount = msg.BlockCount;
						this.SetMessageInfo(msg);
						this.SetWaitCursor(false);
						return true;
					}
					else
					{
						// Skips the whole rejected message: a 3-block message read at 10 moves the
						// scan to 13.
						pos += msg.BlockCount;
					}
				}
				catch (Exception ex)
				{
					// A block that cannot be read is skipped one block at a time.
					pos++;
				}
			}

			this.SetWaitCursor(false);
			return false;

		}

		/// <summary>
		/// Scans backwards from startIndex to the nearest message that passes the base filter. It
		/// returns true after showing that message, or false once the position drops below 0.
		/// </summary>
		private bool LoadPreviousMessage(long startIndex)
		{
			this.SetWaitCursor(true);
			long blockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
			long pos = startIndex;
			IChduFilter filter = null;
			filter = this.brameLinFilter1.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver);

			while (pos >= 0)
			{
				try
				{
					// For a non-empty filter that is not a date-time filter, the cheaper block
					// index is tested first. If it fails, the position steps back by the index's
					// BlockNumber without reading the full message.
					if (filter != null && filter.IsEmpty() == false && filter.IsDateTimeFilter() == false)
					{
						// Budem chodit od konca postupne po ulozenych blokoch (aby to bolo rychlejsie).
						ChduBlockIndex bIndex = BrameLinViewerApp.ChduDriver.ReadBlockIndex(pos);
						if (filter.IsFilterSuccess(bIndex, pos) == false)
						{
							// Som na blokuy startovacieho bloku spravy ktory nevyhohuvuje podmienke. Treba si skocit
							// na zaciatocny blok
							pos -= bIndex.BlockNumber;
							continue;
						}
					}
					// Namiesto toho aby som procesoval jeden blok potrebujem nacitat cely ChDU chunk.
					// Ten sa vyrezeme z Index casti a jednotlive spravy z data casti.
					ChduMessage msg = BrameLinViewerApp.ChduDriver.ReadMessage(pos);

					if (filter == null || filter.IsFilterSuccess(msg))
					{
						// The message is read again from its StartBlockID so the display and
						// currentMessageBlock point at the start of the message, even when pos was
						// inside it.
						msg = BrameLinViewerApp.ChduDriver.ReadMessage(msg.StartBlockID);
						this.currentMessageBlock = msg.StartBlockID;
						this.currentMessageBlockCount = msg.BlockCount;
						this.SetMessageInfo(msg);
						this.SetWaitCursor(false);
						return true;
					}
					else
					{
						// Steps back by the rejected message's size: a 4-block message read at 20
						// moves the scan to 16.
						pos -= msg.BlockCount;
					}
				}
				catch (Exception ex)
				{
					// An unreadable block moves the scan back by one.
					pos--;
				}
			}

			this.SetWaitCursor(false);
			return false;

		}

		#endregion

		#region GUI methods

		/// <summary>
		/// The wait cursor is set only on this control.
		/// </summary>
		private void SetWaitCursor(bool wait)
		{
			if (wait)
				this.Cursor = Cursors.WaitCursor;
			else
				this.Cursor = Cursors.Default;
		}

		#endregion end gui

		#region GUI events

		private void btnNext_Click(object sender, EventArgs e)
		{
			this.Next();
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			this.Previous();
		}

		/// <summary>
		/// The next search starts just after the shown message: start block 10 with 3 blocks starts
		/// at 13.
		/// </summary>
		private void Next()
		{
			if (this.LoadNextMessage(this.currentMessageBlock + this.currentMessageBlockCount) == false)
			{
				// Prisli sme na koniec cyklu a nemame nacitanu ziadnu spravu
				MessageBox.Show(this, "Na chdú už nie je zapísaná ďalšia správa vyhovujúca filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		}

		/// <summary>
		/// The previous search starts one block before the shown message's stored block.
		/// </summary>
		private void Previous()
		{
			if (this.LoadPreviousMessage(this.currentMessageBlock - 1) == false)
			{
				// Prisli sme na koniec cyklu a nemame nacitanu ziadnu spravu
				MessageBox.Show(this, "Na chdú už nie je zapísaná predchádzajúca správa vyhovujúca filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		}

		#endregion

		#region GUI random methods

		/// <summary>
		/// The total count is queried live from the driver each time, and the type is shown as its
		/// numeric value in parentheses followed by its text. A null argument empties all five
		/// header values.
		/// </summary>
		private void SetInfo(BlockInfo Info)
		{
			if (Info != null)
			{
				this.lbRead_blockId_value.Text = string.Format("{0}", Info.StartingBlock);
				this.lbRead_blockCount_value.Text = string.Format("{0}", Info.BlockCount);
				this.lbRead_allBlockCount_value.Text = string.Format("{0}", BrameLinViewerApp.ChduDriver.GetUsedBlockCount());
				this.lbRead_printed_value.Text = Info.Printed == true ? "Áno" : "Nie";
				this.lbRead_messageType_text.Text = string.Format("({0}) - {1}", (int)Info.MessageType, SFunctions.GetMessageTypeStr(Info.MessageType));
			}
			else
			{
				this.lbRead_blockId_value.Text = string.Empty;
				this.lbRead_blockCount_value.Text = string.Empty;
				this.lbRead_allBlockCount_value.Text = string.Empty;
				this.lbRead_printed_value.Text = string.Empty;
				this.lbRead_messageType_text.Text = string.Empty;
			}
		}

        /// <summary>
        /// Auto-search is suspended around the jump, and OnLoad skips its scan while it is
        /// suspended. Only the listed stamp block types trigger a jump.
        /// </summary>
        void StampMessages_LinkClicked(Stamp.EStampBlockType BlockType, long BlockNumber)
        {
            BrameLinViewerApp.SusspendedAutoSearch();
            switch (BlockType)
            {
                case Stamp.EStampBlockType.RequestBlock:
                case Stamp.EStampBlockType.Prepare:
                case Stamp.EStampBlockType.Reject:
                case Stamp.EStampBlockType.Confirm:
                case Stamp.EStampBlockType.ResponceBlock:
                case Stamp.EStampBlockType.AfterConfirmation:
                case Stamp.EStampBlockType.Queued:
                case Stamp.EStampBlockType.Print:
                case Stamp.EStampBlockType.Value:
                case Stamp.EStampBlockType.Storno:
                    BrameLinViewerApp.JumpToMessage(BlockNumber);
                    break;
            }
            BrameLinViewerApp.ResumeAutoSearch();
        }

        /// <summary>
        /// Handles the header start-block link and the LinkClicked events of the three renderers.
        /// Only text that parses as a non-negative whole number, such as "125", opens that block.
        /// Empty or placeholder text is ignored, and exceptions are swallowed.
        /// </summary>
        private void lbRead_blockId_value_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel link = sender as LinkLabel;

			if (link != null)
			{
				try
				{
                    long blockNum;
                    if (long.TryParse(link.Text, out blockNum) && blockNum >= 0)
					{
						BrameLinViewerApp.DisplayBrameLinBlock(blockNum);
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		#endregion

		#region Implementacie ISavable

		/// <summary>
		/// Saves the tab id and the filter panel's settings, which Restore later hands back to the
		/// filter.
		/// </summary>
		public override object Save()
		{
			TabSettingSer result = new TabSettingSer();
			result.Id = this.ID;

			ISavable filter = this.brameLinFilter1;
			if (filter != null)
				result.Filter = filter.Save() as FilterSettingsSer;

			return result;
		}

		/// <summary>
		/// Data that is not a TabSettingSer is ignored, and the filter keeps its current state.
		/// </summary>
		public override void Restore(Object Data)
		{
			TabSettingSer set = Data as TabSettingSer;
			if (set != null)
			{
				if (this.brameLinFilter1 != null)
					this.brameLinFilter1.Restore(set.Filter);
			}
		}

		#endregion
	}
}
