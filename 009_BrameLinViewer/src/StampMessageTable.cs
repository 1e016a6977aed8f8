/*
 * Loads stamp messages from a device reader into a DataTable, one row per matching stamp block.
 * ScanMessages walks block ids backward from an end id down to a begin id. For each block it reads
 * the index, and for stamp messages it also reads the full package, which AddRows flattens into
 * the columns the constructor creates. Progress text goes to the request's OnFill callback during
 * the scan. Handlers registered through AddCompletedHandler run after the loop ends on its own.
 * Rows accumulate across calls, because this code never clears the table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BramelinDrv;

using System.Data;
using System.Threading;

internal sealed class StampMessageTable : DataTable
{
	/// <summary>
	/// AddRows writes every column by name, so a column renamed here must be renamed there too, or
	/// the row indexer throws.
	/// </summary>
	internal StampMessageTable()
	{
		Columns.Add("PoradoveCislo", typeof(long));
		Columns.Add("Číslo", typeof(long));
		Columns.Add("Druh", typeof(string));
		Columns.Add("Tlačené", typeof(bool));
		Columns.Add("BlockNumber", typeof(int));
		Columns.Add("LastFailBlock", typeof(long));
		Columns.Add("BeforeFailBlock", typeof(long));
		Columns.Add("FailCounts", typeof(int));
		Columns.Add("OldestFailBlock", typeof(DateTime));
		Columns.Add("LastReceiptNumber", typeof(int));
		Columns.Add("LastReceiptDate", typeof(DateTime));
		Columns.Add("ReceiptNumber", typeof(int));
		Columns.Add("ChduDateTime", typeof(DateTime));
		Columns.Add("StampBlockNumber", typeof(long));
		Columns.Add("IdentificationId", typeof(long));
		Columns.Add("AutentificationId", typeof(long));
		Columns.Add("StartChduId", typeof(long));
		Columns.Add("Total_P1", typeof(decimal));
		Columns.Add("Total_P2", typeof(decimal));
		Columns.Add("Total_P3", typeof(decimal));
		Columns.Add("Total_P4", typeof(decimal));
		Columns.Add("Total_P5", typeof(decimal));
		Columns.Add("ExternyID", typeof(string));
		Columns.Add("BeforeFinancialStatement", typeof(long));
		Columns.Add("LastFinancialStatement", typeof(long));
		Columns.Add("Amount", typeof(decimal));
		Columns.Add("Amount_P1", typeof(decimal));
		Columns.Add("Amount_P2", typeof(decimal));
		Columns.Add("Amount_P3", typeof(decimal));
		Columns.Add("Amount_P4", typeof(decimal));
		Columns.Add("Amount_P5", typeof(decimal));
		Columns.Add("Nazov", typeof(string));
		Columns.Add("Verzia", typeof(string));
		Columns.Add("ErrorCode", typeof(int));
		Columns.Add("RepairBlock", typeof(long));
		Columns.Add("Vynimka48", typeof(int));
		Columns.Add("FirstLoginMessageBlock", typeof(long));
		Columns.Add("LastTurnsFinancialStatement", typeof(long));
	}

	/// <summary>
	/// Combined completion delegate, invoked by ScanMessages after its loop; it is null while no
	/// handler is registered.
	/// </summary>
	Action _OnFillEnd;
	/// <summary>
	/// Adds a handler without a lock: it combines the delegate it last saw with the new one and
	/// publishes the result with CompareExchange, retrying if another thread replaced the field in
	/// between so neither update is lost. Adding the same handler twice makes it run twice.
	/// </summary>
	public void AddCompletedHandler(Action _uiLoadEnd)
	{
		Action newv;
		Action original;
		Action comparedv = _OnFillEnd;
		do
		{
			original = comparedv;
			newv = (Action)Delegate.Combine(original, _uiLoadEnd);
			comparedv = System.Threading.Interlocked.CompareExchange(ref _OnFillEnd, newv, original);
		} while ((object)comparedv != (object)original);
	}

	/// <summary>
	/// Mirror of AddCompletedHandler using Delegate.Remove; removing a handler that was never added
	/// leaves the field unchanged.
	/// </summary>
	public void RemoveCompletedHandler(Action _uiLoadEnd)
	{
		Action newv;
		Action original;
		Action comparedv = _OnFillEnd;
		do
		{
			original = comparedv;
			newv = (Action)Delegate.Remove(original, _uiLoadEnd);
			comparedv = System.Threading.Interlocked.CompareExchange(ref _OnFillEnd, newv, original);
		} while ((object)comparedv != (object)original);
	}
	/// <summary>
	/// Appends one row for a stamp block; a null record adds nothing. When bHeader is false, stamp
	/// fields still at their placeholder value (-1, 0 or DateTime.MinValue, depending on the field)
	/// are stored as DBNull so the cell stays empty. When it is true, the raw values are kept.
	/// Totals, amounts, names, date and Vynimka48 are copied either way.
	/// </summary>
	private void AddRows(BlockRecord m, bool bHeader, long lastFails)
	{
		if (m == null)
			return;

		var row = NewRow();
		// Example: record id 120 with BlockNumber 3 gives 120 - 3 + 1 = 118.
		row["PoradoveCislo"] = m.GetId() - m.GetBlockIndex().BlockNumber + 1;
		row["Číslo"] = m.GetId();
		// Numeric message type, a dash, then the text Converter.GetTypeText returns for that type.
		row["Druh"] = string.Format("{0}-{1}", (int)m.GetBlockIndex().MessageType, Converter.GetTypeText(m.GetBlockIndex().MessageType));
		row["Tlačené"] = m.GetBlockIndex().IsPrinted;
		row["BlockNumber"] = m.GetBlockIndex().BlockNumber;
		if (bHeader || m.GetMessageStamp().LastFailBlock != -1L)
			row["LastFailBlock"] = m.GetMessageStamp().LastFailBlock;
		else
			row["LastFailBlock"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().BeforeFailBlock != -1L)
			row["BeforeFailBlock"] = m.GetMessageStamp().BeforeFailBlock;
		else
			row["BeforeFailBlock"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().FailCounts != 0)
			row["FailCounts"] = m.GetMessageStamp().FailCounts;
		else
			row["FailCounts"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().OldestFailBlock != DateTime.MinValue)
			row["OldestFailBlock"] = m.GetMessageStamp().OldestFailBlock;
		else
			row["OldestFailBlock"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().LastReceiptNumber != 0)
			row["LastReceiptNumber"] = m.GetMessageStamp().LastReceiptNumber;
		else
			row["LastReceiptNumber"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().LastReceiptDate != DateTime.MinValue)
			row["LastReceiptDate"] = m.GetMessageStamp().LastReceiptDate;
		else
			row["LastReceiptDate"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().ReceiptNumber != 0)
			row["ReceiptNumber"] = m.GetMessageStamp().ReceiptNumber;
		else
			row["ReceiptNumber"] = DBNull.Value;

		row["ChduDateTime"] = m.GetMessageStamp().Date;
		// Not a stamp field but the block id found by the backward walk in ScanMessages, or -1
		// when that walk found none or was off; -1 is stored as is, not as DBNull.
		row["StampBlockNumber"] = lastFails;
		if (bHeader || m.GetMessageStamp().IdentificationID != -1L)
			row["IdentificationId"] = m.GetMessageStamp().IdentificationID;
		else
			row["IdentificationId"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().AutentificationID != -1L)
			row["AutentificationId"] = m.GetMessageStamp().AutentificationID;
		else
			row["AutentificationId"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().StartChduID != -1L)
			row["StartChduId"] = m.GetMessageStamp().StartChduID;
		else
		{
			row["StartChduId"] = DBNull.Value;
		}
		row["Total_P1"] = m.GetMessageStamp().Total_P1;
		row["Total_P2"] = m.GetMessageStamp().Total_P2;
		row["Total_P3"] = m.GetMessageStamp().Total_P3;
		row["Total_P4"] = m.GetMessageStamp().Total_P4;
		row["Total_P5"] = m.GetMessageStamp().Total_P5;
		row["ExternyID"] = m.GetMessageStamp().ExternalId;
		if (bHeader || m.GetMessageStamp().BeforeFinancialStatement != -1L)
			row["BeforeFinancialStatement"] = m.GetMessageStamp().BeforeFinancialStatement;
		else
			row["BeforeFinancialStatement"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().LastFinancialStatement != -1L)
			row["LastFinancialStatement"] = m.GetMessageStamp().LastFinancialStatement;
		else
			row["LastFinancialStatement"] = DBNull.Value;

		row["Amount"] = m.GetMessageStamp().Amount;
		row["Amount_P1"] = m.GetMessageStamp().Amount_P1;
		row["Amount_P2"] = m.GetMessageStamp().Amount_P2;
		row["Amount_P3"] = m.GetMessageStamp().Amount_P3;
		row["Amount_P4"] = m.GetMessageStamp().Amount_P4;
		row["Amount_P5"] = m.GetMessageStamp().Amount_P5;
		row["Nazov"] = m.GetMessageStamp().ReceiptType;
		row["Verzia"] = m.GetMessageStamp().Verzia;
		if (bHeader || m.GetMessageStamp().ErrorCode != 0)
			row["ErrorCode"] = m.GetMessageStamp().ErrorCode;
		else
			row["ErrorCode"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().RepairBlock != -1L)
			row["RepairBlock"] = m.GetMessageStamp().RepairBlock;
		else
			row["RepairBlock"] = DBNull.Value;

		row["Vynimka48"] = m.GetMessageStamp().Vynimka48;
		if (bHeader || m.GetMessageStamp().FirstLoginMessageBlock != -1L)
			row["FirstLoginMessageBlock"] = m.GetMessageStamp().FirstLoginMessageBlock;
		else
			row["FirstLoginMessageBlock"] = DBNull.Value;

		if (bHeader || m.GetMessageStamp().LastTurnsFinancialStatement != -1L)
			row["LastTurnsFinancialStatement"] = m.GetMessageStamp().LastTurnsFinancialStatement;
		else
			row["LastTurnsFinancialStatement"] = DBNull.Value;

		Rows.Add(row);
	}

	/// <summary>
	/// Scans newest block first toward BeginId, adding a row for each stamp that passes the
	/// request's filter.
	/// </summary>
	public void ScanMessages(ChduMessageReader usb, DataRequest ps)
	{
		System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
		sw.Start();
		long EndBlockNoIdentifyBlock = long.MaxValue;
		// An EndBlockId of long.MaxValue means no explicit end. The last block id in the date
		// range is looked up instead, and if that lookup returns -1, the end of the authentication
		// block chunk is used.
		if (ps.GetFilter().EndBlockId == long.MaxValue)
		{
			EndBlockNoIdentifyBlock = BlockLocator.GetLastBlockId(usb, ps.GetFilter().StartDate, ps.GetFilter().EndDate);
			if (EndBlockNoIdentifyBlock == -1L)
				EndBlockNoIdentifyBlock = BlockLocator.GetAutentificationBlockEndChunk(usb, ps.GetFilter().StartDate, ps.GetFilter().EndDate);
		}
		else
			EndBlockNoIdentifyBlock = ps.GetFilter().EndBlockId;

		long BeginId = ps.GetFilter().StartBlockId;
		// In fiscal-period mode the begin id is raised to the fiscal period's end block, so older
		// blocks are not scanned.
		if (ps.GetFilter() != null && ps.GetFilter().IsInFiscalPeriod())
		{
			BlockCursor fpEnd = usb.GetFPEnd();
			if (fpEnd != null && BeginId < fpEnd.GetEndFPblockId())
				BeginId = fpEnd.GetEndFPblockId();
		}
		while (EndBlockNoIdentifyBlock >= BeginId)
		{
			// This check sits outside the try, so a cancellation leaves the method instead of
			// being caught below, and the completion handlers do not run.
			if (ps.GetCancelToken() != null)
				ps.GetCancelToken().ThrowIfCancelationRequested();

			try
			{
				var sm = usb.GetChduIndex(EndBlockNoIdentifyBlock);
				BlockRecord m = null;
				if (sm.IsStampMessage)
				{
					m = new BlockRecord(usb.ReadPackage(EndBlockNoIdentifyBlock));
					long stampBlockId = EndBlockNoIdentifyBlock;
					if (m.GetMessageStamp() != null)
					{
						// Blocks are visited newest first, so the first stamp older than StartDate
						// ends the scan; this return also skips the completion handlers.
						if (m.GetMessageStamp().Date < ps.GetFilter().StartDate)
							return; 
						if (ps.GetFilter() == null || ps.GetFilter().IsEmpty() || ps.GetFilter().Validate(m))
						{
							/*
							 * Do prvý bločky budeme hľadať posledny bloček ktorý nieje autentifk alebo ident
							 * Ak je v nom začiatok poruchy je to posledný vytlačený error
							 */
							long LastFailBlock = -1;
							// Example: stamp block with BlockNumber 3, then block 199 with
							// BlockNumber 2 (3 == 2 + 1, no mark), block 198 with 1, and block 197
							// with 5 that is not a start message (1 != 6), so LastFailBlock
							// becomes 197.
							long stampBlockNumber = sm.BlockNumber;
							if (ps.lastFails())
							{
								// Moves the cursor back block by block to the preceding stamp, but
								// not below BeginId. LastFailBlock keeps the latest visited block that
								// is neither a start message nor one less than the block above it.
								while (EndBlockNoIdentifyBlock > BeginId)
								{
									EndBlockNoIdentifyBlock--;
									var idx = usb.GetChduIndex(EndBlockNoIdentifyBlock);
									if (idx.IsStampMessage)
										break;
									if (!idx.IsStartMessage && stampBlockNumber != idx.BlockNumber + 1)
										LastFailBlock = EndBlockNoIdentifyBlock;
									stampBlockNumber = idx.BlockNumber;
								}
							}
							AddRows(m, ps.bIsNull(), LastFailBlock);
						}
						// Progress text is the stamp date, the current block id and the row count
						// on three lines; it is sent even for stamps the filter rejected.
						if (null != ps.OnFill)
							ps.OnFill(string.Format("{0}{1}{2}{3}{4}", m.GetMessageStamp().Date, Environment.NewLine, EndBlockNoIdentifyBlock, Environment.NewLine, this.Rows.Count));
						// When the inner loop has already moved the cursor, the stride step below
						// is skipped.
						if (ps.lastFails() && EndBlockNoIdentifyBlock != stampBlockId)
							continue;
					}
				}
				// Jumps back over the whole message. Example: block 500 with BlockNumber 4
				// continues at 496; a BlockNumber of 0 or less steps back one block.
				if (sm.BlockNumber > 0)
					EndBlockNoIdentifyBlock -= sm.BlockNumber;
				else
					EndBlockNoIdentifyBlock--;
			}
			catch (Exception)
			{
				// Any failure reading or parsing a block is reported, and the cursor moves back
				// one block, so a single unreadable block does not end the scan.
				if (null != ps.OnFill)
					ps.OnFill(string.Format("Error bloček {0}", EndBlockNoIdentifyBlock));
				EndBlockNoIdentifyBlock--;
			}
		}
		sw.Stop();
		// Reached only when the loop ends on its own, not after the early return or an escaping
		// exception.
		if (null != _OnFillEnd)
			_OnFillEnd();
	}
}
