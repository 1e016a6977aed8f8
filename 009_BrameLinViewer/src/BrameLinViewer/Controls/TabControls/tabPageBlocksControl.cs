/*
 * Shows one CHDU block at a time: header fields (block number, used block count, printed flag,
 * quick index in hex and decimal) plus the block's data as text and as hex. The first time the
 * page loads, or is shown again after a reset, it reads blocks backward from the last used one and
 * displays the first readable block. currentBlock holds the shown position: Next and Previous step
 * from it, skipping blocks whose read throws, and JumpTo takes a position from a dialog.
 * Disconnect clears the display and resets the scan flag, so the next time the page becomes
 * visible it scans again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BrameLinViewer.Core;
using BrameLinViewer.Forms;

using BramelinDrv.CHDU;

using BConvert = BramelinDrv.CHDU.BConvert;
using BrameLinViewer.Extensions;

namespace BrameLinViewer.Controls.TabControls
{
	public partial class tabPageBlocksControl : tabPageBase
	{
		/// <summary>
		/// True once the initial scan has run, or when auto search is suspended; while false,
		/// OnVisibleChanged reruns OnLoad.
		/// </summary>
		private bool isBlockHeaderInicialized = false;
		/// <summary>
		/// Index of the shown block. Next reads currentBlock + 1 and Previous reads currentBlock -
		/// 1.
		/// </summary>
		private long currentBlock = 0;

		public tabPageBlocksControl()
		{
			InitializeComponent();
			// Clears the designer's bracketed placeholder texts before any block is read.
			SetInfo(null);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F8)
			{
				JumpTo();
			}
			else if (keyData == (Keys.Control | Keys.Space | Keys.MButton | Keys.RButton | Keys.LButton))
			{
				// Control plus Space|MButton|RButton|LButton (32+4+2+1 = 39) equals Keys.Right, so
				// Ctrl+Right moves to the next block.
				Next();
			}
			else if (keyData == (Keys.Control | Keys.Space | Keys.MButton | Keys.LButton))
			{
				// Control plus Space|MButton|LButton (32+4+1 = 37) equals Keys.Left, so Ctrl+Left
				// moves to the previous block.
				Previous();
			}

			// The base call still runs after each shortcut, so the keys are not marked as handled
			// here.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public void Disconnect()
		{
			SetInfo(null);
			isBlockHeaderInicialized = false;
			// Set to -1 so that a Next with no scan in between starts at block 0.
			currentBlock = -1;
		}

		// OnLoad runs once; after a Disconnect the page scans the newly connected CHDU when shown.
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible && !isBlockHeaderInicialized)
				this.OnLoad(EventArgs.Empty);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (BrameLinViewerApp.AutoSearchSusspendet)
			{
				// The flag is set without reading anything, so later visibility changes don't
				// start a scan either.
				isBlockHeaderInicialized = true;
			}
			else
			{
				if (!isBlockHeaderInicialized && BrameLinViewerApp.Connected)
				{
					// The flag is set before reading, so a scan in which every read fails is not
					// repeated on each show.
					isBlockHeaderInicialized = true;

					long usedBlockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
					// Reads from the newest block down. For example, with 10 used blocks it tries
					// 9, then 8 if 9 throws, and so on. Exceptions are swallowed, and the loop
					// stops at the first non-null block.
					for (long ii = usedBlockCount - 1; ii >= 0; ii--)
					{
						try
						{
							ChduBlockData block = BrameLinViewerApp.ChduDriver.ReadBlock(ii);
							if (block != null)
							{
								currentBlock = block.ID;
								SetInfo(new BlockInfo(block.ID, usedBlockCount, block.BlockIndex.IsPrinted, block.BlockIndex == null ? new byte[0] : block.BlockIndex.Bytes, block.BlockIndex.MessageType, block.GetMessagePartType()));
								SetBlockInfo(block);
								break;
							}
						}
						catch (Exception)
						{
						}

						if (ii >= usedBlockCount || ii < 0)
						{
							SetBlockInfo(null);
						}
					}
				}

				// Resetting the flag lets the scan run the next time the page is shown after
				// connecting.
				if (!BrameLinViewerApp.Connected)
				{
					isBlockHeaderInicialized = false;
					txtBlockText.Text = string.Empty;
					txtBlockHexa.Text = string.Empty;
				}
			}

			tabControl2.Focus();
		}

		private void SetInfo(BlockInfo Info)
		{
			if (Info != null)
			{
				lbReadBlock_blockId_value.Text = string.Format("{0}", Info.StartingBlock);
				lbReadBlock_blockCount_value.Text = string.Format("{0}", Info.BlockCount);

				lbReadBlock_quickIndex_value.Text = BramelinDrv.CHDU.BConvert.BytesToHex(Info.QuickIndex, " ")?.Trim();
				// The text has the form "decimal - binary". OnQuickIndexDec_value_Click parses the
				// part before '-' back into a number.
				lbReadBlock_quickIndexDec_value.Text = string.Format("{0} - {1}", BramelinDrv.CHDU.BConvert.BytesToLong(Info.QuickIndex), SFunctions.QuickIndexToBinary(BramelinDrv.CHDU.BConvert.BytesToLong(Info.QuickIndex)));

				lbReadBlock_printed_value.Text = Info.Printed ? "Áno" : "Nie";
			}
			else
			{
				lbReadBlock_blockId_value.Text = string.Empty;
				lbReadBlock_blockCount_value.Text = string.Empty;

				lbReadBlock_quickIndex_value.Text = string.Empty;
				lbReadBlock_quickIndexDec_value.Text = string.Empty;

				lbReadBlock_printed_value.Text = string.Empty;
			}
		}

		private void SetBlockInfo(ChduBlockData block)
		{
			if (block != null)
			{
				// Printed blocks are decoded with code page 852 after zero bytes are removed;
				// other blocks use BConvert's default decoding.
				txtBlockText.Text = GetBlockString(block.Data, block.BlockIndex.IsPrinted);
				txtBlockHexa.Text = BramelinDrv.CHDU.BConvert.BytesToHex(block.Data, " ");

				MessageStamp msg = MessageStamp.CreateMessageStamp(block.Data);
				SetStampInfo(msg);

				// The used block count is fetched again from the driver, so the header reflects
				// the current count.
				SetInfo(new BlockInfo(block.ID, BrameLinViewerApp.ChduDriver.GetUsedBlockCount(), block.BlockIndex.IsPrinted, block.BlockIndex == null ? new byte[0] : block.BlockIndex.Bytes, block.BlockIndex.MessageType, block.GetMessagePartType()));
			}
			else
			{
				txtBlockText.Text = string.Empty;
				txtBlockHexa.Text = string.Empty;
			}
		}

		private void SetStampInfo(MessageStamp msg)
		{
		}

		public void JumpToBlock(long blockNumber)
		{
			try
			{
				// An out-of-range number is ignored without any message; only a failing read shows
				// the error box.
				if (blockNumber > -1 && blockNumber < BrameLinViewerApp.ChduDriver.GetUsedBlockCount())
				{
					ChduBlockData rBlock = BrameLinViewerApp.ChduDriver.ReadBlock(blockNumber);
					currentBlock = blockNumber;
					SetBlockInfo(rBlock);
				}
			}
			catch (Exception)
			{
				MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba",MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		private string GetBlockString(byte[] Data, bool IsPrinted)
		{
			string strValue = string.Empty;

			if (IsPrinted)
			{
				List<byte> buffer = Data.ToList();
				// Removes zero bytes anywhere in the data, not just at the end, so {0x41, 0, 0x42}
				// decodes as "AB".
				buffer.RemoveAll(item => item == 0);
				strValue = BConvert.BytesToString(buffer.ToArray(), Encoding.GetEncoding("ibm852"));
			}
			else
			{
				strValue = BConvert.BytesToString(Data);
			}

			return strValue;
		}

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

		public override object Save()
		{
			return null;
		}

		public override void Restore(object Data)
		{
			//NOP
		}

		private void Next()
		{

			SetWaitCursor(true);
			try
			{
				long blockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
				// Each block whose read throws is skipped. If every remaining read fails, the
				// display and currentBlock stay unchanged.
				long ii = currentBlock + 1;
				while (ii < blockCount)
				{
					try
					{
						ChduBlockData block = BrameLinViewerApp.ChduDriver.ReadBlock(ii);
						currentBlock = ii;
						SetBlockInfo(block);
						break;
					}
					catch (Exception)
					{
						ii++;
					}
				}
			}
			finally
			{
				SetWaitCursor(false);
			}
		}

		private void Previous()
		{
			SetWaitCursor(true);
			try
			{
				long blockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
				// Steps down past failing reads until one succeeds or index 0 has been tried.
				long ii = currentBlock - 1;
				while (ii >= 0)
				{
					try
					{
						ChduBlockData block = BrameLinViewerApp.ChduDriver.ReadBlock(ii);
						currentBlock = block.ID;
						SetBlockInfo(block);
						break;
					}
					catch (Exception)
					{
						ii--;
					}
				}
			}
			finally
			{
				SetWaitCursor(false);
			}
		}

		private void JumpTo()
		{
			long firstBlockID = 0;
			// The dialog gets the stored start ID as the first block number, or 0 when the info is
			// missing or negative.
			DriverStoredInfo info = BrameLinViewerApp.ChduDriver.GetChduStoredInfo();
			if (info != null && info.StartChduID >= 0)
			{
				firstBlockID = info.StartChduID;
			}

			using (FormBlockJump form = new FormBlockJump(BrameLinViewerApp.ChduDriver.GetUsedBlockCount(), firstBlockID))
			{
				form.ShowDialog(this);
				if (form.DialogResult == DialogResult.OK)
				{
					long blockCount = BrameLinViewerApp.ChduDriver.GetUsedBlockCount();
					// The chosen position is checked against a freshly read used block count.
					if (form.Position >= 0 && form.Position < blockCount)
					{
						try
						{
							ChduBlockData block = BrameLinViewerApp.ChduDriver.ReadBlock(form.Position);
							currentBlock = form.Position;
							SetBlockInfo(block);
						}
						catch (Exception)
						{
							MessageBox.Show(this, "Nepodarilo sa načítať požadovaný blok!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						}
					}
					else
					{
						MessageBox.Show(this, "Požadované id bloku je momo rozsah!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
			}
		}

		private void btnReadBlockJump_Click(object sender, EventArgs e)
		{
			JumpTo();
		}

		private void btnBlocksNext_Click(object sender, EventArgs e)
		{
			Next();
		}

		private void btnBlocksPrevious_Click(object sender, EventArgs e)
		{
			Previous();
		}

		private void OnQuickIndexDec_value_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			LinkLabel link = sender as LinkLabel;
			if (link != null)
			{
				// The index view opens only if the admin connection succeeds.
				if (BrameLinViewerApp.AdminConnection.Connect(this))
				{
					// For example, "1234 - 10011010010" loses its spaces and splits on '-', so
					// values[0] is "1234".
					string[] values = link.Text.Replace(" ", string.Empty).Split(new char[] { '-' });
					if (values.Length > 0 && long.TryParse(values[0], out long index))
					{
						BrameLinViewerApp.OpenChduBlockIndex(index);
					}
				}
			}
		}
	}
}
