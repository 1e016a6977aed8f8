/*
 * Builds and stores daily financial statements (DennaUzavierka) from the block store that
 * GetChduDriver() exposes, and reads stored statements back by date range. Both builders find the
 * latest SwitchOn or DailyFinancialStatement message through GetLastStartMessage and seed the new
 * statement's opening state from it. They then walk the stamp blocks backward from the newest used
 * block and total the receipts of the newest day they count. BuildDailyStatement only returns the
 * result; CreateDailyStatement applies the stored-info and tf guards, skips today's receipts and
 * writes a DailyFinancialStatement message. ReadDailyStatements follows the
 * BeforeFinancialStatement links of those written stamps back through older statements.
 */
using System;
using System.Collections.Generic;
using BramelinDrv.CHDU;

namespace BramelinDrvAPI
{
    public partial class BramelinDrvAPI
    {
        /// <summary>
        /// Computes a statement for the most recent day that has counted receipts and returns it
        /// without writing anything. Receipts are totalled only for the day of the newest counted
        /// stamp. defaultDate is used as the statement date only when no stamp was counted at all.
        /// The behaviour depends on the tf field: with LastDay or Off, an older-day stamp ends the
        /// scan; with LastOrLastDay, it does so only when the start message was not a daily
        /// statement.
        /// </summary>
        private DennaUzavierka BuildDailyStatement(DateTime defaultDate)
        {
            MessageStampBlock stampBlock;
            long blockId, startBlockId, failBlock;
            ChduMessage lastMessage;
            DennaUzavierka previous;
            EReceiptType receiptType;
            ChduBlockIndex blockIndex;
            bool counted;
            // A fresh statement starts with default counts and sums and DatumUzavierky at
            // DateTime.MinValue. The later checks rely on that MinValue to tell whether a
            // statement day has been fixed yet.
            DennaUzavierka statement = new DennaUzavierka();
            statement.DatumVytvorenia = DateTime.Now;

            MessageStamp stamp = GetChduDriver().CreateMessageStamp();

            // These defaults apply when no start message exists: the scan then runs down to block
            // 1, and startType counts as SwitchOn for the LastOrLastDay check.
            startBlockId = 0;
            lastMessage = GetLastStartMessage();
            EMessageType startType = EMessageType.SwitchOn;
            if (lastMessage != null)
            {
                startType = lastMessage.StartBlockIndex.MessageType;
                startBlockId = lastMessage.StartBlockID;
                // After a previous daily statement, the new statement links back to it and begins
                // right after its blocks. For example, StartBlockID 500 with BlockCount 3 gives
                // PrvyBlok 503, and the scan below stops above block 500.
                if (lastMessage.StartBlockIndex.MessageType == EMessageType.DailyFinancialStatement)
                {
                    statement.PredchadzajucaUzavierka = lastMessage.StartBlockID;
                    statement.PrvyBlok = lastMessage.StartBlockID + lastMessage.BlockCount;

                    // The previous statement is rebuilt from the request bytes stored with it. If
                    // that yields no DennaUzavierka, the balances keep their defaults.
                    previous = BConvert.GetObject(lastMessage.RequestData, typeof(DennaUzavierka)) as DennaUzavierka;
                    if (previous != null)
                    {
                        statement.PociatocnyZostatok = previous.KonecnyZostatok;
                        statement.PociatocnyZostatok_P2 = previous.KonecnyZostatok_P2;
                        statement.PociatocnyZostatok_P3 = previous.KonecnyZostatok_P3;
                        statement.PociatocnyZostatok_P4 = previous.KonecnyZostatok_P4;
                        statement.PociatocnyZostatok_P5 = previous.KonecnyZostatok_P5;

                        // Closing balances are prefilled with the previous closing balances. A day
                        // with no counted stamps therefore reports closing equal to opening
                        // instead of zero.
                        statement.KonecnyZostatok = previous.KonecnyZostatok;
                        statement.KonecnyZostatok_P2 = previous.KonecnyZostatok_P2;
                        statement.KonecnyZostatok_P3 = previous.KonecnyZostatok_P3;
                        statement.KonecnyZostatok_P4 = previous.KonecnyZostatok_P4;
                        statement.KonecnyZostatok_P5 = previous.KonecnyZostatok_P5;
                    }

                    // This sets the back-link on the local stamp only. The method writes nothing,
                    // so the value stays inside this method.
                    stamp.BeforeFinancialStatement = startBlockId;
                }
                else if (lastMessage.StartBlockIndex.MessageType == EMessageType.SwitchOn)
                {
                    // After a SwitchOn there is no earlier statement: -1 marks the missing link,
                    // and all opening and closing balances start from zero.
                    statement.PredchadzajucaUzavierka = -1;
                    statement.PrvyBlok = lastMessage.StartBlockID + lastMessage.BlockCount;
                    statement.PociatocnyZostatok = 0;
                    statement.PociatocnyZostatok_P2 = 0;
                    statement.PociatocnyZostatok_P3 = 0;
                    statement.PociatocnyZostatok_P4 = 0;
                    statement.PociatocnyZostatok_P5 = 0;

                    statement.KonecnyZostatok = 0;
                    statement.KonecnyZostatok_P2 = 0;
                    statement.KonecnyZostatok_P3 = 0;
                    statement.KonecnyZostatok_P4 = 0;
                    statement.KonecnyZostatok_P5 = 0;
                }
            }

            // The scan starts at the newest used block (count - 1) and walks toward older blocks.
            // Newer stamps are therefore seen first.
            blockId = GetChduDriver().GetUsedBlockCount() - 1;
            failBlock = Int64.MaxValue;
            // The loop excludes startBlockId itself, so the start message is never counted. A
            // break in the day-boundary checks below can also end it early.
            while (blockId > startBlockId)
            {
                blockIndex = GetChduDriver().ReadBlockIndex(blockId);
                // Only stamp messages of the six receipt-bearing types are read in full. Any other
                // indexed block is skipped by its own block count further down.
                if (blockIndex != null && blockIndex.IsStampMessage && ((blockIndex.MessageType == EMessageType.Sale) || (blockIndex.MessageType == EMessageType.Payment) || (blockIndex.MessageType == EMessageType.OpenPosition) || (blockIndex.MessageType == EMessageType.ClosePosition) || (blockIndex.MessageType == EMessageType.Correction) || (blockIndex.MessageType == EMessageType.Exchange)))
                {
                    stampBlock = GetChduDriver().ReadStampBlock(blockId);
                    if (stampBlock != null)
                    {
                        if (blockId == Int64.MaxValue) blockId = stampBlock.BlockId;

                        // The day-boundary checks only fire once DatumUzavierky is set. While it
                        // is still DateTime.MinValue, its Date is never greater than a stamp date,
                        // so the first stamps can never stop the scan.
                        if (tf == ETypeFinantialStatement.LastOrLastDay)
                        {
                            // Under LastOrLastDay, a stamp from an earlier day ends the scan only
                            // when the start message was not a daily statement. After a statement,
                            // the range and opening balances stay as taken from it, and
                            // earlier-day stamps are just not counted.
                            if ((startType != EMessageType.DailyFinancialStatement) && (stampBlock.Stamp != null) && statement.DatumUzavierky.Date > stampBlock.Stamp.Date.Date)
                            {
                                // The older-day stamp closes the previous day, so its running
                                // totals become this day's opening balances. The day then starts
                                // one block after it. For example, a stamp at block 80 dated the
                                // day before gives PrvyBlok 81, with opening balances equal to
                                // block 80's Total_P1 to Total_P5.
                                statement.PrvyBlok = blockId + 1;
                                statement.PociatocnyZostatok = stampBlock.Stamp.Total_P1;
                                statement.PociatocnyZostatok_P2 = stampBlock.Stamp.Total_P2;
                                statement.PociatocnyZostatok_P3 = stampBlock.Stamp.Total_P3;
                                statement.PociatocnyZostatok_P4 = stampBlock.Stamp.Total_P4;
                                statement.PociatocnyZostatok_P5 = stampBlock.Stamp.Total_P5;
                                break;
                            }
                        }
                        else if (tf == ETypeFinantialStatement.LastDay || tf == ETypeFinantialStatement.Off)
                        {
                            // Under LastDay and Off, the first older-day stamp always bounds the
                            // day, even after a previous daily statement. Its totals then replace
                            // the opening balances copied from that statement.
                            if ((stampBlock.Stamp != null) && statement.DatumUzavierky.Date > stampBlock.Stamp.Date.Date)
                            {
                                statement.PrvyBlok = blockId + 1;
                                statement.PociatocnyZostatok = stampBlock.Stamp.Total_P1;
                                statement.PociatocnyZostatok_P2 = stampBlock.Stamp.Total_P2;
                                statement.PociatocnyZostatok_P3 = stampBlock.Stamp.Total_P3;
                                statement.PociatocnyZostatok_P4 = stampBlock.Stamp.Total_P4;
                                statement.PociatocnyZostatok_P5 = stampBlock.Stamp.Total_P5;
                                break;
                            }
                        }

                        if (stampBlock.Stamp != null)
                        {
                            // A stamp counts while no day is fixed yet, or when it falls on the
                            // fixed day. Stamps from other days fall through and are only stepped
                            // over.
                            if (statement.DatumUzavierky == DateTime.MinValue || stampBlock.Stamp.Date.Date == statement.DatumUzavierky.Date)
                            {
                                if (failBlock == Int64.MaxValue)
                                    failBlock = stampBlock.Stamp.LastFailBlock;

                                // counted records whether the stamp matched one of the pairs of
                                // receipt type and message type below. Only a matched stamp may
                                // fix the statement day and the closing balances.
                                counted = false;

                                // Each case pairs the stamp's receipt type with its message type.
                                // Sale goes to the Prihlasene totals and Payment to the
                                // Neprihlasene totals. Any other combination is ignored and leaves
                                // counted false.
                                receiptType = stampBlock.Stamp.GetReceiptType();
                                switch (receiptType)
                                {
                                    case EReceiptType.Deposit:
                                        // Each counted stamp raises the document count and the
                                        // per-tender count, and adds its Amount to the sum and the
                                        // per-tender amounts.
                                        if (stampBlock.MessageType == EMessageType.Sale)
                                        {
                                            statement.PocetPrihlasene.Vklad++;
                                            statement.PocetPrihlasene.PlatidlaVklad.AddCount(stampBlock.Stamp);
                                            statement.SumaPrihlasene.Vklad += stampBlock.Stamp.Amount;
                                            statement.SumaPrihlasene.PlatidlaVklad.AddAmount(stampBlock.Stamp);

                                            counted = true;
                                        }
                                        else if (stampBlock.MessageType == EMessageType.Payment)
                                        {
                                            statement.PocetNeprihlasene.Vklad++;
                                            statement.PocetNeprihlasene.PlatidlaVklad.AddCount(stampBlock.Stamp);
                                            statement.SumaNeprihlasene.Vklad += stampBlock.Stamp.Amount;
                                            statement.SumaNeprihlasene.PlatidlaVklad.AddAmount(stampBlock.Stamp);
                                            // This is overwritten on every Payment stamp. Because
                                            // the scan runs newest to oldest, the value left at
                                            // the end is the date of the oldest such stamp in the
                                            // day.
                                            statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;

                                            counted = true;
                                        }
                                        break;
                                    case EReceiptType.Withdrawal:
                                        if (stampBlock.MessageType == EMessageType.Sale)
                                        {
                                            statement.PocetPrihlasene.Vyber++;
                                            statement.PocetPrihlasene.PlatidlaVyber.AddCount(stampBlock.Stamp);
                                            statement.SumaPrihlasene.Vyber += stampBlock.Stamp.Amount;
                                            statement.SumaPrihlasene.PlatidlaVyber.AddAmount(stampBlock.Stamp);

                                            counted = true;
                                        }
                                        else if (stampBlock.MessageType == EMessageType.Payment)
                                        {
                                            statement.PocetNeprihlasene.Vyber++;
                                            statement.PocetNeprihlasene.PlatidlaVyber.AddCount(stampBlock.Stamp);
                                            statement.SumaNeprihlasene.Vyber += stampBlock.Stamp.Amount;
                                            statement.SumaNeprihlasene.PlatidlaVyber.AddAmount(stampBlock.Stamp);
                                            statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;

                                            counted = true;
                                        }
                                        break;
                                    case EReceiptType.Receipt:
                                        if (stampBlock.MessageType == EMessageType.Sale)
                                        {
                                            statement.PocetPrihlasene.PokladnicnyDoklad++;
                                            statement.PocetPrihlasene.PlatidlaPokladnicnyDoklad.AddCount(stampBlock.Stamp);
                                            statement.SumaPrihlasene.PokladnicnyDoklad += stampBlock.Stamp.Amount;
                                            statement.SumaPrihlasene.PlatidlaPokladnicnyDoklad.AddAmount(stampBlock.Stamp);

                                            counted = true;
                                        }
                                        else if (stampBlock.MessageType == EMessageType.Payment)
                                        {
                                            statement.PocetNeprihlasene.PokladnicnyDoklad++;
                                            statement.PocetNeprihlasene.PlatidlaPokladnicnyDoklad.AddCount(stampBlock.Stamp);
                                            statement.SumaNeprihlasene.PokladnicnyDoklad += stampBlock.Stamp.Amount;
                                            statement.SumaNeprihlasene.PlatidlaPokladnicnyDoklad.AddAmount(stampBlock.Stamp);
                                            statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;

                                            counted = true;
                                        }
                                        break;
                                    case EReceiptType.Invoice:
                                        if (stampBlock.MessageType == EMessageType.Sale)
                                        {
                                            statement.PocetPrihlasene.UhradaFaktury++;
                                            statement.PocetPrihlasene.PlatidlaUhradaFaktury.AddCount(stampBlock.Stamp);
                                            statement.SumaPrihlasene.UhradaFaktury += stampBlock.Stamp.Amount;
                                            statement.SumaPrihlasene.PlatidlaUhradaFaktury.AddAmount(stampBlock.Stamp);

                                            counted = true;
                                        }
                                        else if (stampBlock.MessageType == EMessageType.Payment)
                                        {
                                            statement.PocetNeprihlasene.UhradaFaktury++;
                                            statement.PocetNeprihlasene.PlatidlaUhradaFaktury.AddCount(stampBlock.Stamp);
                                            statement.SumaNeprihlasene.UhradaFaktury += stampBlock.Stamp.Amount;
                                            statement.SumaNeprihlasene.PlatidlaUhradaFaktury.AddAmount(stampBlock.Stamp);
                                            statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;

                                            counted = true;
                                        }
                                        break;
                                    // Balance receipts are counted only when they come in a
                                    // Correction message, and only on the Prihlasene side.
                                    case EReceiptType.Balance:
                                        if (stampBlock.MessageType == EMessageType.Correction)
                                        {
                                            statement.PocetPrihlasene.Oprava++;
                                            statement.PocetPrihlasene.PlatidlaOprava.AddCount(stampBlock.Stamp);
                                            statement.SumaPrihlasene.Oprava += stampBlock.Stamp.Amount;
                                            statement.SumaPrihlasene.PlatidlaOprava.AddAmount(stampBlock.Stamp);

                                            counted = true;
                                        }
                                        break;
                                    // Exchange stamps add to the count and the per-tender amounts,
                                    // but never to a SumaPrihlasene total.
                                    case EReceiptType.Exchange:
                                        if (stampBlock.MessageType == EMessageType.Exchange)
                                        {
                                            statement.PocetPrihlasene.Zamena++;
                                            statement.PocetPrihlasene.PlatidlaZamena.AddCount(stampBlock.Stamp);
                                            statement.SumaPrihlasene.PlatidlaZamena.AddAmount(stampBlock.Stamp);

                                            counted = true;
                                        }
                                        break;
                                    // Position stamps only raise counts: OpenPosition on the
                                    // Prihlasene side, ClosePosition on the Neprihlasene side,
                                    // where it also updates the date of the oldest such document.
                                    // No amounts are added.
                                    case EReceiptType.Position:
                                        if (stampBlock.MessageType == EMessageType.OpenPosition)
                                        {
                                            statement.PocetPrihlasene.Poloha++;

                                            counted = true;
                                        }
                                        else if (stampBlock.MessageType == EMessageType.ClosePosition)
                                        {
                                            statement.PocetNeprihlasene.Poloha++;
                                            statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;

                                            counted = true;
                                        }
                                        break;
                                }

                                // The first counted stamp is the newest one. It fixes the
                                // statement day, the closing balances and PoslednyBlok. Later,
                                // older stamps only add to the totals and may trigger the
                                // day-boundary break.
                                if (counted && statement.DatumUzavierky == DateTime.MinValue)
                                {
                                    statement.DatumUzavierky = stampBlock.Stamp.Date.Date;
                                    statement.KonecnyZostatok = stampBlock.Stamp.Total_P1;
                                    statement.KonecnyZostatok_P2 = stampBlock.Stamp.Total_P2;
                                    statement.KonecnyZostatok_P3 = stampBlock.Stamp.Total_P3;
                                    statement.KonecnyZostatok_P4 = stampBlock.Stamp.Total_P4;
                                    statement.KonecnyZostatok_P5 = stampBlock.Stamp.Total_P5;

                                    statement.PoslednyBlok = stampBlock.BlockId;
                                }

                                if (failBlock != -1)
                                {
                                    if (stampBlock.MessageType == EMessageType.Payment || stampBlock.MessageType == EMessageType.VATPayment || stampBlock.MessageType == EMessageType.PaymentYear || stampBlock.MessageType == EMessageType.PaymentYearVAT || stampBlock.MessageType == EMessageType.ClosePosition || stampBlock.MessageType == EMessageType.FailurePosition || stampBlock.MessageType == EMessageType.VATPayment2 || stampBlock.MessageType == EMessageType.PaymentYear2)
                                        failBlock = stampBlock.Stamp.BeforeFailBlock;
                                }
                            }
                        }

                        // A message can span several blocks, so the scan jumps back by the
                        // message's block count. A count of 0 is treated as 1, so the loop always
                        // makes progress.
                        blockId -= stampBlock.MessageBlockNumber == 0 ? 1 : stampBlock.MessageBlockNumber;
                    }
                    else blockId--;
                }
                else if (blockIndex != null)
                    blockId -= blockIndex.BlockNumber == 0 ? 1 : blockIndex.BlockNumber;
                else blockId--;
            }

            if (statement != null)
            {
                // No stamp was counted, so the caller's date stands in as the statement date.
                if (statement.DatumUzavierky == DateTime.MinValue) statement.DatumUzavierky = defaultDate;
            }

            return statement;
        }

        /// <summary>
        /// Returns the newest SwitchOn or DailyFinancialStatement message, or whatever the store
        /// returns when it finds none.
        /// </summary>
        private ChduMessage GetLastStartMessage()
        {
            ChduMessage message = null;
            try
            {
                // Both start types are looked up together, so the newer of the two wins.
                // NoCheckConsistent is passed as the read mode for this lookup.
                message = st.GetLastMessage(new EMessageType[] { EMessageType.SwitchOn, EMessageType.DailyFinancialStatement }, EReadMessageMode.NoCheckConsistent);
            }
            catch (BramelinDrv.BramelinDrvException ae)
            {
                // Error code 4002 triggers a second lookup restricted to SwitchOn alone. Every
                // other driver error is rethrown.
                if (ae.ErrorCode == 4002)
                {
                    message = st.GetLastMessage(new EMessageType[] { EMessageType.SwitchOn }, EReadMessageMode.NoCheckConsistent);
                }
                else throw ae;
            }

            return message;
        }

        /// <summary>
        /// Writes a statement for the most recent past day that has receipts and reports the
        /// outcome. Vytvorena means a statement was written and NieSuDoklady means no receipts were
        /// counted. Vypnuta is returned whenever tf is Off, and Nevytvorena when a date guard
        /// fails. Unlike BuildDailyStatement, receipts dated today are never counted and closing
        /// balances are not prefilled.
        /// </summary>
        private EStavVytvoreniaUzavierky CreateDailyStatement()
        {
            DennaUzavierka statement;
            MessageStampBlock stampBlock;
            long blockId, startBlockId, failBlock;
            bool counted;
            ChduMessage lastMessage;
            EReceiptType receiptType;
            ChduBlockIndex blockIndex;
            DennaUzavierka previous;

            // The stored info supplies the dates of the last statement and the last receipt, which
            // decide whether a statement is due at all.
            ChduStoredInfo info = st.GetChduStoredInfo();

            // No statement is made when one was already made today.
            if (info.LastFinancialStatementDT.Date < DateTime.Today)
            {
                // The last receipt must be from before today. If it is dated today, nothing is
                // written and the result is Nevytvorena.
                if (info.LastReceiptDate.Date < DateTime.Today)
                {
                    // If the last receipt falls on the same day as the last statement, that day is
                    // treated as already covered.
                    if (info.LastReceiptDate.Date != info.LastFinancialStatementDT.Date)
                    {
                        // With tf Off, control drops to the end and returns Vypnuta.
                        if (tf != ETypeFinantialStatement.Off)
                        {
                            statement = new DennaUzavierka();

                            MessageStamp stamp = GetChduDriver().CreateMessageStamp();

                            // These defaults apply when no start message exists: the scan reaches
                            // block 1, and startType counts as SwitchOn.
                            startBlockId = 0;
                            EMessageType startType = EMessageType.SwitchOn;
                            lastMessage = GetLastStartMessage();
                            if (lastMessage != null)
                            {
                                startType = lastMessage.StartBlockIndex.MessageType;
                                startBlockId = lastMessage.StartBlockID;
                                if (lastMessage.StartBlockIndex.MessageType == EMessageType.DailyFinancialStatement)
                                {
                                    statement.PredchadzajucaUzavierka = lastMessage.StartBlockID;
                                    statement.PrvyBlok = lastMessage.StartBlockID + lastMessage.BlockCount;

                                    // Opening balances come from the previous statement's closing
                                    // balances. Closing balances stay at their defaults until the
                                    // first counted stamp sets them.
                                    previous = BConvert.GetObject(lastMessage.RequestData, typeof(DennaUzavierka)) as DennaUzavierka;
                                    if (previous != null)
                                    {
                                        statement.PociatocnyZostatok = previous.KonecnyZostatok;
                                        statement.PociatocnyZostatok_P2 = previous.KonecnyZostatok_P2;
                                        statement.PociatocnyZostatok_P3 = previous.KonecnyZostatok_P3;
                                        statement.PociatocnyZostatok_P4 = previous.KonecnyZostatok_P4;
                                        statement.PociatocnyZostatok_P5 = previous.KonecnyZostatok_P5;
                                    }

                                    // The written stamp carries the start block of the previous
                                    // statement. ReadDailyStatements later follows this link to
                                    // walk back from statement to statement.
                                    stamp.BeforeFinancialStatement = startBlockId;
                                }
                                else if (lastMessage.StartBlockIndex.MessageType == EMessageType.SwitchOn)
                                {
                                    // After a SwitchOn, -1 marks the missing previous statement
                                    // and the opening balances start from zero.
                                    statement.PredchadzajucaUzavierka = -1;
                                    statement.PrvyBlok = lastMessage.StartBlockID + lastMessage.BlockCount;
                                    statement.PociatocnyZostatok = 0;
                                    statement.PociatocnyZostatok_P2 = 0;
                                    statement.PociatocnyZostatok_P3 = 0;
                                    statement.PociatocnyZostatok_P4 = 0;
                                    statement.PociatocnyZostatok_P5 = 0;
                                }
                            }

                            // The scan starts at the newest used block and steps toward
                            // startBlockId. It stops just above that block, or earlier at a
                            // day-boundary break.
                            blockId = GetChduDriver().GetUsedBlockCount() - 1;
                            failBlock = Int64.MaxValue;
                            while (blockId > startBlockId)
                            {
                                blockIndex = GetChduDriver().ReadBlockIndex(blockId);
                                if (blockIndex != null && blockIndex.IsStampMessage && ((blockIndex.MessageType == EMessageType.Sale) || (blockIndex.MessageType == EMessageType.Payment) || (blockIndex.MessageType == EMessageType.OpenPosition) || (blockIndex.MessageType == EMessageType.ClosePosition) || (blockIndex.MessageType == EMessageType.Correction) || (blockIndex.MessageType == EMessageType.Exchange)))
                                {
                                    stampBlock = GetChduDriver().ReadStampBlock(blockId);
                                    if (stampBlock != null)
                                    {
                                        if (blockId == Int64.MaxValue) blockId = stampBlock.BlockId;

                                        // The day-boundary test is gated explicitly here: no
                                        // boundary exists before the first counted stamp has fixed
                                        // DatumUzavierky.
                                        if (statement.DatumUzavierky != DateTime.MinValue)
                                        {
                                            if ((stampBlock.Stamp != null) && (tf != ETypeFinantialStatement.Off))
                                            {
                                                if (tf == ETypeFinantialStatement.LastOrLastDay)
                                                {
                                                    // Under LastOrLastDay, an earlier-day stamp bounds
                                                    // the day only when the start message was not a
                                                    // daily statement. In that case the day starts after
                                                    // that stamp and opens with its totals.
                                                    if ((startType != EMessageType.DailyFinancialStatement) && statement.DatumUzavierky.Date > stampBlock.Stamp.Date.Date)
                                                    {
                                                        statement.PrvyBlok = blockId + 1;
                                                        statement.PociatocnyZostatok = stampBlock.Stamp.Total_P1;
                                                        statement.PociatocnyZostatok_P2 = stampBlock.Stamp.Total_P2;
                                                        statement.PociatocnyZostatok_P3 = stampBlock.Stamp.Total_P3;
                                                        statement.PociatocnyZostatok_P4 = stampBlock.Stamp.Total_P4;
                                                        statement.PociatocnyZostatok_P5 = stampBlock.Stamp.Total_P5;
                                                        break;
                                                    }
                                                }
                                                else if (tf == ETypeFinantialStatement.LastDay)
                                                {
                                                    // Under LastDay, the first earlier-day stamp always
                                                    // bounds the day, replacing any opening balances
                                                    // taken from the previous statement.
                                                    if (statement.DatumUzavierky.Date > stampBlock.Stamp.Date.Date)
                                                    {
                                                        statement.PrvyBlok = blockId + 1;
                                                        statement.PociatocnyZostatok = stampBlock.Stamp.Total_P1;
                                                        statement.PociatocnyZostatok_P2 = stampBlock.Stamp.Total_P2;
                                                        statement.PociatocnyZostatok_P3 = stampBlock.Stamp.Total_P3;
                                                        statement.PociatocnyZostatok_P4 = stampBlock.Stamp.Total_P4;
                                                        statement.PociatocnyZostatok_P5 = stampBlock.Stamp.Total_P5;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        if (stampBlock.Stamp != null)
                                        {
                                            // A stamp counts while no day is fixed yet, or when it
                                            // shares the fixed day. Stamps from other days are
                                            // only stepped over.
                                            if (statement.DatumUzavierky == DateTime.MinValue || stampBlock.Stamp.Date.Date == statement.DatumUzavierky.Date)
                                            {
                                                // Today's receipts are skipped, so a stamp from
                                                // today can never fix the statement day. For
                                                // example, if today is the 10th and receipts exist
                                                // on the 9th and 10th, the scan steps past the 10th
                                                // and the first stamp of the 9th sets
                                                // DatumUzavierky.
                                                if (stampBlock.Stamp.Date.Date < DateTime.Today)
                                                {
                                                    if (failBlock == Int64.MaxValue)
                                                        failBlock = stampBlock.Stamp.LastFailBlock;

                                                    counted = false;

                                                    receiptType = stampBlock.Stamp.GetReceiptType();
                                                    switch (receiptType)
                                                    {
                                                        case EReceiptType.Deposit:
                                                            if (stampBlock.MessageType == EMessageType.Sale)
                                                            {
                                                                statement.PocetPrihlasene.Vklad++;
                                                                statement.PocetPrihlasene.PlatidlaVklad.AddCount(stampBlock.Stamp);
                                                                statement.SumaPrihlasene.Vklad += stampBlock.Stamp.Amount;
                                                                statement.SumaPrihlasene.PlatidlaVklad.AddAmount(stampBlock.Stamp);
                                                                counted = true;
                                                            }
                                                            else if (stampBlock.MessageType == EMessageType.Payment)
                                                            {
                                                                statement.PocetNeprihlasene.Vklad++;
                                                                statement.PocetNeprihlasene.PlatidlaVklad.AddCount(stampBlock.Stamp);
                                                                statement.SumaNeprihlasene.Vklad += stampBlock.Stamp.Amount;
                                                                statement.SumaNeprihlasene.PlatidlaVklad.AddAmount(stampBlock.Stamp);
                                                                statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;
                                                                counted = true;
                                                            }
                                                            break;
                                                        case EReceiptType.Withdrawal:
                                                            if (stampBlock.MessageType == EMessageType.Sale)
                                                            {
                                                                statement.PocetPrihlasene.Vyber++;
                                                                statement.PocetPrihlasene.PlatidlaVyber.AddCount(stampBlock.Stamp);
                                                                statement.SumaPrihlasene.Vyber += stampBlock.Stamp.Amount;
                                                                statement.SumaPrihlasene.PlatidlaVyber.AddAmount(stampBlock.Stamp);
                                                                counted = true;
                                                            }
                                                            else if (stampBlock.MessageType == EMessageType.Payment)
                                                            {
                                                                statement.PocetNeprihlasene.Vyber++;
                                                                statement.PocetNeprihlasene.PlatidlaVyber.AddCount(stampBlock.Stamp);
                                                                statement.SumaNeprihlasene.Vyber += stampBlock.Stamp.Amount;
                                                                statement.SumaNeprihlasene.PlatidlaVyber.AddAmount(stampBlock.Stamp);
                                                                statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;
                                                                counted = true;
                                                            }
                                                            break;
                                                        case EReceiptType.Receipt:
                                                            if (stampBlock.MessageType == EMessageType.Sale)
                                                            {
                                                                statement.PocetPrihlasene.PokladnicnyDoklad++;
                                                                statement.PocetPrihlasene.PlatidlaPokladnicnyDoklad.AddCount(stampBlock.Stamp);
                                                                statement.SumaPrihlasene.PokladnicnyDoklad += stampBlock.Stamp.Amount;
                                                                statement.SumaPrihlasene.PlatidlaPokladnicnyDoklad.AddAmount(stampBlock.Stamp);
                                                                counted = true;
                                                            }
                                                            else if (stampBlock.MessageType == EMessageType.Payment)
                                                            {
                                                                statement.PocetNeprihlasene.PokladnicnyDoklad++;
                                                                statement.PocetNeprihlasene.PlatidlaPokladnicnyDoklad.AddCount(stampBlock.Stamp);
                                                                statement.SumaNeprihlasene.PokladnicnyDoklad += stampBlock.Stamp.Amount;
                                                                statement.SumaNeprihlasene.PlatidlaPokladnicnyDoklad.AddAmount(stampBlock.Stamp);
                                                                statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;
                                                                counted = true;
                                                            }
                                                            break;
                                                        case EReceiptType.Invoice:
                                                            if (stampBlock.MessageType == EMessageType.Sale)
                                                            {
                                                                statement.PocetPrihlasene.UhradaFaktury++;
                                                                statement.PocetPrihlasene.PlatidlaUhradaFaktury.AddCount(stampBlock.Stamp);
                                                                statement.SumaPrihlasene.UhradaFaktury += stampBlock.Stamp.Amount;
                                                                statement.SumaPrihlasene.PlatidlaUhradaFaktury.AddAmount(stampBlock.Stamp);
                                                                counted = true;
                                                            }
                                                            else if (stampBlock.MessageType == EMessageType.Payment)
                                                            {
                                                                statement.PocetNeprihlasene.UhradaFaktury++;
                                                                statement.PocetNeprihlasene.PlatidlaUhradaFaktury.AddCount(stampBlock.Stamp);
                                                                statement.SumaNeprihlasene.UhradaFaktury += stampBlock.Stamp.Amount;
                                                                statement.SumaNeprihlasene.PlatidlaUhradaFaktury.AddAmount(stampBlock.Stamp);
                                                                statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;
                                                                counted = true;
                                                            }
                                                            break;
                                                        case EReceiptType.Balance:
                                                            if (stampBlock.MessageType == EMessageType.Correction)
                                                            {
                                                                statement.PocetPrihlasene.Oprava++;
                                                                statement.PocetPrihlasene.PlatidlaOprava.AddCount(stampBlock.Stamp);
                                                                statement.SumaPrihlasene.Oprava += stampBlock.Stamp.Amount;
                                                                statement.SumaPrihlasene.PlatidlaOprava.AddAmount(stampBlock.Stamp);
                                                                counted = true;
                                                            }
                                                            break;
                                                        case EReceiptType.Exchange:
                                                            if (stampBlock.MessageType == EMessageType.Exchange)
                                                            {
                                                                statement.PocetPrihlasene.Zamena++;
                                                                statement.PocetPrihlasene.PlatidlaZamena.AddCount(stampBlock.Stamp);
                                                                statement.SumaPrihlasene.PlatidlaZamena.AddAmount(stampBlock.Stamp);
                                                                counted = true;
                                                            }
                                                            break;
                                                        case EReceiptType.Position:
                                                            if (stampBlock.MessageType == EMessageType.OpenPosition)
                                                            {
                                                                statement.PocetPrihlasene.Poloha++;
                                                                counted = true;
                                                            }
                                                            else if (stampBlock.MessageType == EMessageType.ClosePosition)
                                                            {
                                                                statement.PocetNeprihlasene.Poloha++;
                                                                statement.DatumPrvehoNeprihlDokladu = stampBlock.Stamp.Date;
                                                                counted = true;
                                                            }
                                                            break;
                                                    }

                                                    // The newest counted stamp fixes the statement day,
                                                    // the closing balances and PoslednyBlok. Older
                                                    // stamps of that day only add to the totals.
                                                    if (counted && statement.DatumUzavierky == DateTime.MinValue)
                                                    {
                                                        statement.DatumUzavierky = stampBlock.Stamp.Date.Date;
                                                        statement.KonecnyZostatok = stampBlock.Stamp.Total_P1;
                                                        statement.KonecnyZostatok_P2 = stampBlock.Stamp.Total_P2;
                                                        statement.KonecnyZostatok_P3 = stampBlock.Stamp.Total_P3;
                                                        statement.KonecnyZostatok_P4 = stampBlock.Stamp.Total_P4;
                                                        statement.KonecnyZostatok_P5 = stampBlock.Stamp.Total_P5;
                                                        statement.PoslednyBlok = stampBlock.BlockId;
                                                    }

                                                    if (failBlock != -1)
                                                    {
                                                        if (stampBlock.MessageType == EMessageType.Payment || stampBlock.MessageType == EMessageType.VATPayment || stampBlock.MessageType == EMessageType.PaymentYear || stampBlock.MessageType == EMessageType.PaymentYearVAT || stampBlock.MessageType == EMessageType.ClosePosition || stampBlock.MessageType == EMessageType.FailurePosition || stampBlock.MessageType == EMessageType.VATPayment2 || stampBlock.MessageType == EMessageType.PaymentYear2)
                                                            failBlock = stampBlock.Stamp.BeforeFailBlock;
                                                    }
                                                }
                                            }
                                        }

                                        blockId -= stampBlock.MessageBlockNumber == 0 ? 1 : stampBlock.MessageBlockNumber;
                                    }
                                    else blockId--;
                                }
                                else if (blockIndex != null)
                                    blockId -= blockIndex.BlockNumber == 0 ? 1 : blockIndex.BlockNumber;
                                else blockId--;
                            }

                            // A statement is written only when at least one document of any kind,
                            // on either side, was counted.
                            if (statement.PocetNeprihlasene.Oprava + statement.PocetNeprihlasene.PokladnicnyDoklad + statement.PocetNeprihlasene.Poloha + statement.PocetNeprihlasene.UhradaFaktury + statement.PocetNeprihlasene.Vklad + statement.PocetNeprihlasene.Vyber + statement.PocetNeprihlasene.Zamena +
                                statement.PocetPrihlasene.Oprava + statement.PocetPrihlasene.PokladnicnyDoklad + statement.PocetPrihlasene.Poloha + statement.PocetPrihlasene.UhradaFaktury + statement.PocetPrihlasene.Vklad + statement.PocetPrihlasene.Vyber + statement.PocetPrihlasene.Zamena > 0)
                            {
                                statement.DatumVytvorenia = DateTime.Now;

                                // The stamp date is set to the last millisecond of the statement
                                // day, for example 23:59:59.999 on the 9th. ReadDailyStatements
                                // compares its date range against this stamp date.
                                stamp.Date = new DateTime(statement.DatumUzavierky.Year, statement.DatumUzavierky.Month, statement.DatumUzavierky.Day, 23, 59, 59, 999);
                                // The whole statement is serialized as the message body together
                                // with the prepared stamp. This is the RequestData that both
                                // builders later deserialize as the previous statement.
                                GetChduDriver().WriteBytes(EMessageType.DailyFinancialStatement, BConvert.GetObjectBytes(statement), stamp, false);

                                return EStavVytvoreniaUzavierky.Vytvorena;
                            }

                            // Every guard passed but no documents were counted, so nothing is
                            // written.
                            return EStavVytvoreniaUzavierky.NieSuDoklady;
                        }
                    }
                }
            }

            // Reached when a date guard fails or when tf is Off. Off takes priority, so it reports
            // Vypnuta even if the dates would also have blocked creation.
            if (tf == ETypeFinantialStatement.Off)
                return EStavVytvoreniaUzavierky.Vypnuta;
            return EStavVytvoreniaUzavierky.Nevytvorena;
        }

        /// <summary>
        /// Returns the stored daily statements whose stamp date lies within [dateFrom, dateTo],
        /// oldest first. The walk starts at the newest statement and follows each stamp's
        /// BeforeFinancialStatement link back to the previous one.
        /// </summary>
        private List<ChduMessage> ReadDailyStatements(DateTime dateFrom, DateTime dateTo)
        {
            List<ChduMessage> statements = new List<ChduMessage>();

            ChduMessage message = null;
            try
            {
                // Error code 4002 on this read returns an empty list and skips the licence test at
                // the end. Other driver errors are rethrown.
                message = GetChduDriver().ReadLastMessage(new EMessageType[] { EMessageType.DailyFinancialStatement });
            }
            catch (BramelinDrv.BramelinDrvException ae)
            {
                if (ae.ErrorCode == 4002)
                    return statements;
                throw ae;
            }

            while (message != null)
            {
                // A message without a stamp has no date or back-link, so the walk ends there.
                if (message.Stamp == null) 
                    break;

                // Statements newer than dateTo are skipped but the walk continues past them. The
                // first statement older than dateFrom ends it, because every link leads further
                // back. Stamps end at 23:59:59.999, so a dateTo at midnight of a day excludes that
                // day's statement.
                if (message.Stamp.Date >= dateFrom && message.Stamp.Date <= dateTo)
                    statements.Add(message);
                else if (message.Stamp.Date < dateFrom)
                    break;

                // -1 marks a statement with no earlier one, which ends the chain.
                if (message.Stamp.BeforeFinancialStatement == -1) 
                    break;

                // The next message is read at the block stored as the previous statement's start,
                // as set when the statement was written.
                message = GetChduDriver().ReadMessage(message.Stamp.BeforeFinancialStatement);
            }

            // Statements were collected newest first, so reversing them gives chronological order.
            if (statements.Count > 0) statements.Reverse();

            // The licence check for this feature runs after the statements are collected, so its
            // outcome comes only after all the reads.
            TestLicence(ETestLicence.DailyFinancialStatement);
            return statements;
        }

        /// <summary>
        /// Fetches daily statement messages in the date range through st's message filter instead
        /// of following the back-link chain, and returns them as st provides them.
        /// </summary>
        private List<ChduMessage> GetDailyStatementMessages(DateTime dateFrom, DateTime dateTo)
        {
            return st.GetChduMessages(new ChduFilterMessages() { StartDate = dateFrom, EndDate = dateTo, MessageTypes = new EMessageType[] { EMessageType.DailyFinancialStatement } });
        }
    }
}
