/*
 * Browses the blocks stored through BrameLinViewerApp.ChduDriver one at a time, showing each
 * block's header fields, its decoded text, a hex dump and its parsed stamp. All navigation ends in
 * the same step: the buttons, Ctrl+Right/Left and the F8 jump dialog either read one block
 * directly or search with LoadNextBrameLinBlock or LoadPreviousBrameLinBlock. Each of these sets
 * currentBrameLinBlock and then calls SetBrameLinBlockInfo, which fills the tabs and, through
 * SetInfo, the header. The searches test blocks against a filter built from tfBrameLinBloky.
 * isBrameLinBlockHeaderInicialized makes OnLoad's initial backward scan run once per connection,
 * and Disconnect resets it. Save and Restore keep only the tab ID and the filter settings.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrameLinViewer.Extensions;
using BrameLinViewerSettings = BrameLinViewer.Settings.XML;

namespace BrameLinViewer.Controls.TabControls
{
    public partial class tabPageTaxISblocksControl : tabPageBase
    {
        /// <summary>
        /// Set by OnLoad once its initial scan is done, or when the scan is skipped because
        /// auto-search is suspended. Disconnect clears it, and so does OnLoad when there is no
        /// connection, so OnVisibleChanged will run OnLoad again.
        /// </summary>
        private bool isBrameLinBlockHeaderInicialized;
        /// <summary>
        /// Index of the block on display and the cursor for stepping: Next searches from one past
        /// it and Previous from one before it. Disconnect sets it to -1, so a Next right after that
        /// starts searching at block 0.
        /// </summary>
        private long currentBrameLinBlock;

        #region Konstruktor
        /// <summary>
        /// SetInfo(null) blanks the bracketed placeholder texts from the designer. The filter is
        /// fully checked before its group is narrowed to the Blocks, MessageGroup and MessageType
        /// flags. Stamp link clicks are routed to StampBrameLinBlocks_LinkClicked.
        /// </summary>
        public tabPageTaxISblocksControl()
        {
            InitializeComponent();
            SetInfo(null);
            tfBrameLinBloky.CheckAll();
            tfBrameLinBloky.FilterGroup = EBramelinFilterCategory.Blocks | EBramelinFilterCategory.MessageGroup | EBramelinFilterCategory.MessageType;
            stampBrameLinBlocks.LinkClicked += new Action<Stamp.EStampBlockType, long>(StampBrameLinBlocks_LinkClicked);
        }
        #endregion

        #region Event handlers
        private void btnReadBrameLinBlockJump_Click(object sender, EventArgs e)
        {
            JumpTo();
        }

        private void btnBrameLinBlocksNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        private void btnBrameLinBlocksPrevious_Click(object sender, EventArgs e)
        {
            Previous();
        }

        /// <summary>
        /// SetInfo writes this link's text as "&lt;decimal&gt; - &lt;binary&gt;". Spaces are
        /// removed and the part before the first '-' is parsed, so "37 - ..." opens block index 37.
        /// After Disconnect the text is empty, so Split yields one empty part, TryParse fails and
        /// nothing opens. Nothing happens either when the admin connection cannot be made.
        /// </summary>
        private void OnQuickIndexDec_value_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel lb = sender as LinkLabel;
            if (lb != null)
            {
                //zisti ci je pripojeny a v pripade potreby sa pripoji
                if (!BrameLinViewerApp.AdminConnection.Connect(this))
                {
                    return;
                }
                else
                {
                    string[] parts = lb.Text.Replace(" ", String.Empty).Split('-');
                    if (parts.Length > 0)
                    {
                        long positionA = 0;
                        if (long.TryParse(parts[0], out positionA))
                        {
                            BrameLinViewerApp.OpenChduBlockIndex(positionA);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a link in the stamp tab. Auto-search is suspended around the switch.
        /// Only the listed message stamp types ask the application to display the clicked block
        /// number. Any other stamp type goes to default, so only the suspend and resume pair runs.
        /// </summary>
        private void StampBrameLinBlocks_LinkClicked(Stamp.EStampBlockType BlockType, long BlockNumber)
        {
            BrameLinViewerApp.SusspendedAutoSearch();
            switch (BlockType)
            {
                case Stamp.EStampBlockType.BramelinStampMessage:    
                case Stamp.EStampBlockType.BramelinStampMessage_02:
                case Stamp.EStampBlockType.BramelinStampMessage_03:
                case Stamp.EStampBlockType.BramelinStampMessage_04:
                case Stamp.EStampBlockType.BramelinStampMessage_05:
                case Stamp.EStampBlockType.BramelinStampMessage_06:
                case Stamp.EStampBlockType.BramelinStampMessage_07:
                case Stamp.EStampBlockType.BramelinStampMessage_08:
                case Stamp.EStampBlockType.BramelinStampMessage_09:
                case Stamp.EStampBlockType.BramelinStampMessage_0A:
                    {
                        //zobrazit blok na záložke Hľadaj
                        BrameLinViewerApp.DisplayBrameLinBlock(BlockNumber);
                    }
                    break;
                default:
                    break;
            }
            BrameLinViewerApp.ResumeAutoSearch();
        }
        #endregion

        #region Metody slúžiace pre spravovanie vizuálnej časti formulára
        /// <summary>
        /// Clears the header and resets the cursor and the scan flag, so the next time the page
        /// becomes visible OnLoad scans the newly connected device.
        /// </summary>
        public void Disconnect()
        {
            this.SetInfo(null);
            isBrameLinBlockHeaderInicialized = false;
            currentBrameLinBlock = -1;
        }

        /// <summary>
        /// With null, all seven header fields are emptied. Otherwise the quick index bytes are
        /// shown twice: as space-separated hex, and as their long value followed by its binary form
        /// from SFunctions. The ?? "" and ?.Trim handle a null hex result. The message type is
        /// shown as "(number) - name".
        /// </summary>
        private void SetInfo(BlockInfo Info)
        {
            if (Info != null)
            {
                lbReadBrameLinBlock_blockId_value.Text             = String.Format("{0}", Info.StartingBlock);
                lbReadBrameLinBlock_blockCount_value.Text          = String.Format("{0}", Info.BlockCount);
                lbReadBrameLinBlock_QuickIndex_text.Text           = (BramelinDrv.CHDU.BConvert.BytesToHex(Info.QuickIndex, " ") ?? "")?.Trim();
                lbReadBrameLinBlock_QuickIndexDec_text.Text        = String.Format("{0} - {1}", BramelinDrv.CHDU.BConvert.BytesToLong(Info.QuickIndex), SFunctions.QuickIndexToBinary(BramelinDrv.CHDU.BConvert.BytesToLong(Info.QuickIndex)));
                lbReadBrameLinBlock_printed_value.Text             = Info.Printed ? "Áno" : "Nie";
                lbReadBrameLinBlock_messageType_text.Text          = String.Format("({0}) - {1}", (int)Info.MessageType, SFunctions.GetMessageTypeStr(Info.MessageType));
                lbReadBrameLinBlock_messagePart_text.Text          = SFunctions.GetMessagePartText(Info.MessagePart);
            }
            else
            {
                lbReadBrameLinBlock_blockId_value.Text = String.Empty;
                lbReadBrameLinBlock_blockCount_value.Text = String.Empty;
                lbReadBrameLinBlock_QuickIndex_text.Text = String.Empty;
                lbReadBrameLinBlock_QuickIndexDec_text.Text = String.Empty;
                lbReadBrameLinBlock_printed_value.Text = String.Empty;
                lbReadBrameLinBlock_messageType_text.Text = String.Empty;
                lbReadBrameLinBlock_messagePart_text.Text = String.Empty;
            }
        }

        /// <summary>
        /// Only this control's cursor changes, not the whole application's.
        /// </summary>
        private void SetWaitCursor(bool wait)
        {
            if (wait)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// If the current block is 5, the search starts at 6 and stops at the first later block
        /// that passes the filter. The cursor is reset before the message box, which appears only
        /// when no such block exists up to the end.
        /// </summary>
        private void Next()
        {
            SetWaitCursor(true);
            bool retVal = this.LoadNextBrameLinBlock(currentBrameLinBlock + 1);
            SetWaitCursor(false);
            if (!retVal)
            {
                MessageBox.Show(this, "Na chdú už nie je zapísaný ďalší blok vyhovujúci filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// If the current block is 0, the search starts at -1, the backward loop does not run, and
        /// the "no previous block" message appears.
        /// </summary>
        private void Previous()
        {
            SetWaitCursor(true);
            bool retVal = this.LoadPreviousBrameLinBlock(currentBrameLinBlock - 1);
            SetWaitCursor(false);
            if (!retVal)
            {
                MessageBox.Show(this, "Na chdú už nie je zapísaný predchádzajúci blok vyhovujúci filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// F8 opens the jump dialog, and Ctrl+Right and Ctrl+Left step forward and back. The base
        /// implementation is still called for every key, including these, and its result is
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.F8))
            {
                this.JumpTo();
            }
            else if (keyData == (Keys.Control | Keys.Right))
            {
                this.Next();
            }
            else if (keyData == (Keys.Control | Keys.Left))
            {
                this.Previous();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The dialog starts at the stored StartChduID when the driver reports a non-negative one,
        /// otherwise at 0.
        /// </summary>
        private void JumpTo()
        {
            long blockIdForJump = 0;
            var storedInfo = BrameLinViewerApp.ChduDriver.GetChduStoredInfo();
            if (storedInfo != null && storedInfo.StartChduID >= 0)
            {
                blockIdForJump = storedInfo.StartChduID;
            }
            using (FormBramelinBlockJump f = new FormBramelinBlockJump(BrameLinViewerApp.ChduDriver.GetUsedBlockCount(), blockIdForJump))
            {
                f.ShowDialog(this);
                if (f.DialogResult == DialogResult.OK)
                {
                    // The used count is read again after the dialog closes, and the range check
                    // uses that value.
                    long usedBlockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
                    switch (f.JumpType)
                    {
                        case FormBramelinBlockJump.EBlockJumpType.Position:
                            // Accepts only indexes of used blocks: with 100 used blocks, positions
                            // 0 to 99 are read directly, without any filter.
                            if ((f.Position >= 0) && (f.Position < usedBlockCount))
                            {
                                try
                                {
                                    var blockData = BrameLinViewerApp.ChduDriver.ReadBlock(f.Position);
                                    currentBrameLinBlock = f.Position;
                                    SetBrameLinBlockInfo(blockData);
                                }
                                catch (Exception)
                                {
                                    MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show(this, "Požadované id bloku je momo rozsah!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            break;
                        case FormBramelinBlockJump.EBlockJumpType.PositionByFilter:
                            // For a non-negative position, the search for a match starts forward
                            // from that position.
                            if (f.Position >= 0) //chce od danej pozicie
                            {
                                this.SetWaitCursor(true);
                                if (!this.LoadNextBrameLinBlock(f.Position))
                                {
                                    this.SetWaitCursor(false);
                                    MessageBox.Show(this, "Na chdú nie je zapísaný BrameLin blok vyhovujúci filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    this.SetWaitCursor(false);
                                }
                            }
                            else if (f.Position < 0) //chce odzadu
                            {
                                this.SetWaitCursor(true);
                                // A negative entry counts from the end: -40 becomes 40, and the
                                // backward filtered search starts at block 40.
                                if (!this.LoadPreviousBrameLinBlock(-1 * f.Position))
                                {
                                    this.SetWaitCursor(false);
                                    MessageBox.Show(this, "Na chdú nie je zapísaný BrameLin blok vyhovujúci filtrovacej podmienke", "BrameLin správa", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    this.SetWaitCursor(false);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A fresh filter is built from the filter control's current state on each call. A null
        /// filter lets every block match. Each candidate is checked by its block index alone, and
        /// the full block is read only for the first match. A read failure skips that block.
        /// Returns false without reading anything when startPosition is at or past the used count,
        /// for example Next from the last block.
        /// </summary>
        private bool LoadNextBrameLinBlock(long startPosition)
        {
            Int64 bcount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
            Int64 iter = startPosition;
            BramelinDrv.CHDU.IChduFilter filter = null;
            filter = tfBrameLinBloky.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver);
            while (iter < bcount)
            {
                try
                {
                    var actBlockIndex = BrameLinViewerApp.ChduDriver.ReadBlockIndex(iter);
                    if (filter == null || filter.IsFilterSuccess(actBlockIndex, iter))
                    {
                        var blockData = BrameLinViewerApp.ChduDriver.ReadBlock(iter);
                        currentBrameLinBlock = iter;
                        SetBrameLinBlockInfo(blockData);
                        return true;
                    }
                    else
                    {
                        iter++;
                    }
                }
                catch (Exception)
                {
                    iter++;
                    continue;
                }
            }

            return false;
        }

        /// <summary>
        /// This mirrors LoadNextBrameLinBlock but walks downward to block 0. The current block is
        /// taken from the block's own ID, not from the loop counter.
        /// </summary>
        private bool LoadPreviousBrameLinBlock(long startPosition)
        {
            Int64 bcount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
            Int64 iter = startPosition;
            BramelinDrv.CHDU.IChduFilter filter = null;
            filter = tfBrameLinBloky.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver);
            while (iter >= 0)
            {
                try
                {
                    var actBlockIndex = BrameLinViewerApp.ChduDriver.ReadBlockIndex(iter);
                    if (filter == null || filter.IsFilterSuccess(actBlockIndex, iter))
                    {
                        var blockData = BrameLinViewerApp.ChduDriver.ReadBlock(iter);
                        currentBrameLinBlock = blockData.ID;
                        SetBrameLinBlockInfo(blockData);
                        return true;
                    }
                    else
                    {
                        iter--;
                    }
                }
                catch (Exception)
                {
                    iter--;
                    continue;
                }
            }

            return false;
        }



        /// <summary>
        /// The printed flag chooses how the bytes are decoded. The stamp is parsed from the same
        /// data. The header is rebuilt with the used block count queried again. A null block clears
        /// only the Text and Hexa tabs, and the header and stamp keep their previous content.
        /// </summary>
        private void SetBrameLinBlockInfo(BramelinDrv.CHDU.ChduBlockData block)
        {
            if (block != null)
            {
                string blockText = this.GetBlockString(block.Data, block.BlockIndex.IsPrinted);

                txtBrameLinBlockText.Text = blockText;
                txtBrameLinBlockHexa.Text = BramelinDrv.CHDU.BConvert.BytesToHex(block.Data, " ") ?? "";

                var msgStamp = BramelinDrv.CHDU.MessageStamp.CreateMessageStamp(block.Data);
                SetStampInfo(msgStamp);

                SetInfo(new BlockInfo(block.ID, BrameLinViewerApp.ChduDriver.GetUsedBlockCount(), block.BlockIndex.IsPrinted, block.BlockIndex != null ? block.BlockIndex.Bytes : new byte[0], block.BlockIndex.MessageType, block.GetMessagePartType()));
            }
            else
            {
                txtBrameLinBlockText.Text = String.Empty;
                txtBrameLinBlockHexa.Text = String.Empty;
            }
        }

        /// <summary>
        /// Public entry point for showing a block by number. A number outside 0 to usedCount-1 is
        /// ignored without a message. Only a failed read shows the error box.
        /// </summary>
        public void JumpToBrameLinBlock(long blockNumber)
        {
            try
            {
                if (blockNumber > -1 && blockNumber < BrameLinViewerApp.ChduDriver.GetUsedBlockCount())
                {
                    var blockData = BrameLinViewerApp.ChduDriver.ReadBlock(blockNumber);
                    currentBrameLinBlock = blockNumber;
                    SetBrameLinBlockInfo(blockData);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For printed blocks every zero byte is removed before decoding with code page 852, so
        /// bytes 41 00 42 become "AB". Other blocks go through BytesToString with its default
        /// decoding.
        /// </summary>
        private string GetBlockString(byte[] Data, bool IsPrinted)
        {
            string retVal = String.Empty;
            if (IsPrinted)
            {
                var tmpList = Data.ToList();
                tmpList.RemoveAll(new Predicate<byte>(item => { return item == 0; }));
                retVal = BramelinDrv.CHDU.BConvert.BytesToString(tmpList.ToArray(), Encoding.GetEncoding("ibm852"));
            }
            else
            {
                retVal = BramelinDrv.CHDU.BConvert.BytesToString(Data);
            }
            return retVal;
        }
        #endregion

        // OnLoad runs once; after a Disconnect the page scans the newly connected CHDU when shown.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Because of the flag, showing the page again after a completed scan does not scan
            // again.
            if (this.Visible && !isBrameLinBlockHeaderInicialized)
                this.OnLoad(EventArgs.Empty);
        }

        /// <summary>
        /// Unless auto-search is suspended, the first load on a live connection scans from the
        /// newest block toward block 0. It shows the first block whose full data passes the filter.
        /// When auto-search is suspended, the page is marked initialized without scanning, so it
        /// stays blank until Disconnect resets the flag.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (BrameLinViewerApp.AutoSearchSusspendet)
            {
                isBrameLinBlockHeaderInicialized = true;
            }
            else
            {
                if (!isBrameLinBlockHeaderInicialized && BrameLinViewerApp.Connected)
                {
                    isBrameLinBlockHeaderInicialized = true;
                    var count = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
                    BramelinDrv.CHDU.IChduFilter filter = null;
                    filter = tfBrameLinBloky.BuildBaseChduFilter(BrameLinViewerApp.ChduDriver);
                    // With 100 used blocks the loop visits 99 down to 0. Each step reads the whole
                    // block, not only its index. A read that throws is swallowed and the loop
                    // moves on to the next lower block.
                    for (long iter = count - 1; iter >= 0; iter--)
                    {
                        try
                        {
                            var blockData = BrameLinViewerApp.ChduDriver.ReadBlock(iter);
                            if (blockData != null)
                            {
                                if (filter == null || filter.IsFilterSuccess(blockData))
                                {
                                    currentBrameLinBlock = blockData.ID;
                                    SetInfo(new BlockInfo(blockData.ID, count, blockData.BlockIndex.IsPrinted, blockData.BlockIndex != null ? blockData.BlockIndex.Bytes : new byte[0], blockData.BlockIndex.MessageType, blockData.GetMessagePartType()));
                                    SetBrameLinBlockInfo(blockData);
                                    break;
                                }
                            }
                        }
                        catch (Exception) { }

                        if (iter >= count || iter < 0)
                        {
                            SetBrameLinBlockInfo(null);
                        }

                    } //for
                }
                else
                {
                    // Resetting the flag when there is no connection lets the scan run the next
                    // time the page becomes visible after connecting.
                    if (!BrameLinViewerApp.Connected)
                    {
                        isBrameLinBlockHeaderInicialized = false;
                        txtBrameLinBlockText.Text = String.Empty;
                        txtBrameLinBlockHexa.Text = String.Empty;
                    }
                }
            }

            //focus aktívneho tabu
            tabControl1.Focus();
        }

        private void SetStampInfo(BramelinDrv.CHDU.MessageStamp msg)
        {
            stampBrameLinBlocks.SetStampInfo(msg);
        }

        /// <summary>
        /// Returns a TabSettingSer with this tab's ID. The filter settings are added only when the
        /// filter control implements ISavable; otherwise Filter is left unset.
        /// </summary>
        public override object Save()
        {
            BrameLinViewerSettings.TabSettingSer tabSet = new BrameLinViewerSettings.TabSettingSer();
            tabSet.Id = this.ID;
            var set = tfBrameLinBloky as BrameLinViewer.Core.ISavable;
            if (set != null)
            {
                tabSet.Filter = set.Save() as BrameLinViewerSettings.FilterSettingsSer;
            }
            return tabSet;
        }

        /// <summary>
        /// Data of any other type is ignored. tabSet.Filter is passed on as it is, even when it is
        /// null.
        /// </summary>
        public override void Restore(object Data)
        {
            BrameLinViewerSettings.TabSettingSer tabSet = Data as BrameLinViewerSettings.TabSettingSer;
            if (tabSet != null && tfBrameLinBloky != null)
            {
                tfBrameLinBloky.Restore(tabSet.Filter);
            }
        }
    }
}
