/*
 * Builds reports, closings and key checks for a cash-register driver on top of the CHDU driver
 * that ajl() returns. The stamp report walks CHDU blocks downward over a date range. It pairs
 * BlockBeginsLogon stamps with BlockLogoff stamps, follows a chain of fail blocks and renders the
 * collected entries as HTML. The closing and its copy call RekapitulaciaNeprihlDokladov when
 * RekapitulaciaND is set. AU and IU handling decodes first, then checks the stored keystore, then
 * loads, and stops at the first failure. Mail goes out only when a mailing definition for the
 * document names a recipient.
 */
namespace BramelinDrvAPI
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class BramelinDrvAPI
    {
        /// <summary>
        /// Scans CHDU blocks from the block returned by tu(ajl(), DatumOd, DatumDo) down toward
        /// StartChduID. BlockBeginsLogon stamps go into doklady and BlockLogoff stamps into
        /// prihlasenia. It then walks the fail-block chain starting at the last stamp read. Any
        /// exception, including a repeated dictionary key, returns a status built from that
        /// exception rather than a partial list.
        /// </summary>
        private BramelinStavOfflineDoklStatus tu(BramelinStavOfflineDoklParams prms)
        {
            BramelinDokladInfo dokladInfo;
            System.Collections.Generic.Dictionary<string, BramelinDokladInfo> prihlasenia;
            long blockId;
            BramelinDokladInfo doklad;
            BramelinDrv.CHDU.ChduMessage message;
            BramelinDrv.CHDU.ChduBlockIndex blockIndex;
            BramelinDokladInfo failDoklad;
            BramelinDrv.PrintParams printParams;
            int pocetNeprihlasenych;
            System.Collections.Generic.Dictionary<string, BramelinDokladInfo> doklady;
            System.Collections.Generic.List<BramelinDokladInfo> neprihlaseneDoklady;
            BramelinStavOfflineDoklStatus tsodStatus;
            BramelinDrv.CHDU.MessageStampBlock lastStampBlock;
            long failBlockId;
            string html;
            BramelinStavOfflineDoklStatus result;
            try
            {
                // Both dictionaries are keyed by ajj() of each entry. Dictionary.Add throws on a
                // repeated key, so two stamps sharing a key send the whole call to the catch
                // block.
                doklady = new System.Collections.Generic.Dictionary<string, BramelinDokladInfo>();
                prihlasenia = new System.Collections.Generic.Dictionary<string, BramelinDokladInfo>();
                blockId = this.tu(ajl(), prms.DatumOd, prms.DatumDo);
                BramelinDrv.CHDU.ChduStoredInfo chduInfoBramelin = ajl().GetChduStoredInfo();
                lastStampBlock = null;
                pocetNeprihlasenych = 0;
                // StartChduID itself is never read. Every path through the body lowers blockId by
                // at least one, so the loop always ends.
                while (blockId > chduInfoBramelin.StartChduID)
                {
                    blockIndex = ajl().ReadBlockIndex(blockId);
                    if (blockIndex.IsStampMessage == true)
                    {
                        // Only stamp messages of these two types are parsed. Any other block falls
                        // through to the generic step at the bottom of the loop.
                        if (blockIndex.MessageType == BramelinDrv.CHDU.EMessageType.BlockBeginsLogon || blockIndex.MessageType == BramelinDrv.CHDU.EMessageType.BlockLogoff)
                        {
                            BramelinDrv.CHDU.MessageStampBlock stampBlock = ajl().ReadStampBlock(blockId);
                            if (stampBlock != null)
                            {
                                if (stampBlock.Stamp != null)
                                {
                                    // lastStampBlock is set before the date checks. After the loop
                                    // it therefore holds the lowest-numbered stamp read, including
                                    // one older than DatumOd that caused the break. The fail-chain
                                    // walk starts from it.
                                    lastStampBlock = stampBlock;

                                    #region date range
                                    // The scan ends at the first stamp dated before DatumOd and
                                    // reads no lower blocks.
                                    if (stampBlock.Stamp.Date < prms.DatumOd)
                                        break;
                                    // Stamps newer than DatumDo are skipped, not collected. The
                                    // step is MessageBlockNumber, or 1 when that is 0. For
                                    // example, a message spanning 3 blocks moves blockId down by
                                    // 3.
                                    if (stampBlock.Stamp.Date > prms.DatumDo)
                                    {
                                        blockId -= stampBlock.MessageBlockNumber == 0 ? 1 : stampBlock.MessageBlockNumber;
                                        continue;
                                    }
                                    #endregion

                                    dokladInfo = new BramelinDokladInfo();
                                    dokladInfo.DatumVystavenia = stampBlock.Stamp.Date;
                                    dokladInfo.ExterneCislo = stampBlock.Stamp.ExternalId;
                                    dokladInfo.HodnotaDokladu = stampBlock.Stamp.Amount;
                                    dokladInfo.TypDokladu = stampBlock.Stamp.ReceiptType;
                                    dokladInfo.PoradoveCislo = stampBlock.Stamp.ReceiptNumber;
                                    dokladInfo.sr(stampBlock.Stamp.FirstLoginMessageBlock);
                                    dokladInfo.IdentifikatorBlokuChdu = stampBlock.GetUniqueBlockIdentifier(ajl(), true);
                                    doklad = dokladInfo;

                                    if (blockIndex.MessageType == BramelinDrv.CHDU.EMessageType.BlockBeginsLogon)
                                    {
                                        // For a BlockBeginsLogon stamp, sr is called a second time
                                        // with StartBlockId, after the first call with
                                        // FirstLoginMessageBlock.
                                        doklad.sr(stampBlock.StartBlockId);

                                        // Matching tries three keys in order: ajj(), then
                                        // ExterneCislo, then ss(). The first hit copies that
                                        // logoff entry's DatumVystavenia into DatumPrihlasenia.
                                        // prihlasenia fills as the scan moves down, so only logoff
                                        // stamps at higher block ids, already visited, can match.
                                        if (prihlasenia.ContainsKey(doklad.ajj()))
                                        {
                                            BramelinDokladInfo prihlasenie = prihlasenia[doklad.ajj()];
                                            doklad.DatumPrihlasenia = prihlasenie.DatumVystavenia;
                                        }
                                        else if (prihlasenia.ContainsKey(doklad.ExterneCislo))
                                        {
                                            BramelinDokladInfo prihlasenie = prihlasenia[doklad.ExterneCislo];
                                            doklad.DatumPrihlasenia = prihlasenie.DatumVystavenia;
                                        }
                                        else if (prihlasenia.ContainsKey(doklad.ss()))
                                        {
                                            BramelinDokladInfo prihlasenie = prihlasenia[doklad.ss()];
                                            doklad.DatumPrihlasenia = prihlasenie.DatumVystavenia;
                                        }
                                        // An entry with no match keeps DatumPrihlasenia null and
                                        // raises pocetNeprihlasenych. Matched entries are still
                                        // stored in doklady and appear in the result.
                                        if (doklad.DatumPrihlasenia == null)
                                            pocetNeprihlasenych++;
                                        doklady.Add(doklad.ajj(), doklad);
                                    }
                                    else if (blockIndex.MessageType == BramelinDrv.CHDU.EMessageType.BlockLogoff)
                                    {
                                        // Logoff stamps are not reported themselves; they only
                                        // serve as lookup targets for lower BlockBeginsLogon
                                        // stamps.
                                        prihlasenia.Add(doklad.ajj(), doklad);
                                    }
                                }
                                // Steps past the whole stamp message, also when its Stamp is null.
                                blockId -= stampBlock.MessageBlockNumber == 0 ? 1 : stampBlock.MessageBlockNumber;
                                continue;
                            }
                            else
                            {
                                // When the stamp block can't be read, the step falls back to the
                                // index's BlockNumber.
                                blockId -= blockIndex.BlockNumber == 0 ? 1 : blockIndex.BlockNumber;
                                continue;
                            }
                        }
                    }
                    // Generic step for non-stamp blocks and other message types. A null index
                    // moves down by exactly one block.
                    if (blockIndex != null)
                    {
                        blockId -= blockIndex.BlockNumber == 0 ? 1 : blockIndex.BlockNumber;
                    }
                    else
                    {
                        blockId--;
                    }
                }
                // If no stamp was read in the scanned range, no fail chain is followed.
                if (lastStampBlock != null)
                {
                    failBlockId = lastStampBlock.Stamp.LastFailBlock;
                    // Follows LastFailBlock, then each message's BeforeFailBlock, until -1. A
                    // message that can't be read, or has no stamp, ends the walk early.
                    while (failBlockId != -1)
                    {
                        message = ajl().ReadMessage(failBlockId);
                        if (message == null || message.Stamp == null)
                        {
                            break;
                        }
                        failDoklad = new BramelinDokladInfo();
                        failDoklad.DatumVystavenia = message.Stamp.Date;
                        failDoklad.ExterneCislo = message.Stamp.ExternalId;
                        failDoklad.HodnotaDokladu = message.Stamp.Amount;
                        failDoklad.TypDokladu = message.Stamp.ReceiptType;
                        failDoklad.PoradoveCislo = message.Stamp.ReceiptNumber;
                        // When FirstLoginMessageBlock is -1, the message's StartBlockID is passed
                        // to sr instead.
                        failDoklad.sr(message.Stamp.FirstLoginMessageBlock == -1 ? message.StartBlockID : message.Stamp.FirstLoginMessageBlock);
                        failDoklad.IdentifikatorBlokuChdu = message.GetUniqueBlockIdentifier(ajl(), true);
                        dokladInfo = failDoklad;
                        // Entries already collected by the scan are skipped, which also keeps Add
                        // from throwing for them. New ones get the same three-key matching and
                        // counting. No date filter is applied to fail-chain entries.
                        if (!doklady.ContainsKey(dokladInfo.ajj()))
                        {
                            if (prihlasenia.ContainsKey(dokladInfo.ajj()))
                            {
                                BramelinDokladInfo prihlasenie = prihlasenia[dokladInfo.ajj()];
                                dokladInfo.DatumPrihlasenia = prihlasenie.DatumVystavenia;
                            }
                            else if (prihlasenia.ContainsKey(dokladInfo.ExterneCislo))
                            {
                                BramelinDokladInfo prihlasenie = prihlasenia[dokladInfo.ExterneCislo];
                                dokladInfo.DatumPrihlasenia = prihlasenie.DatumVystavenia;
                            }
                            else if (prihlasenia.ContainsKey(dokladInfo.ss()))
                            {
                                BramelinDokladInfo prihlasenie = prihlasenia[dokladInfo.ss()];
                                dokladInfo.DatumPrihlasenia = prihlasenie.DatumVystavenia;
                            }
                            if (dokladInfo.DatumPrihlasenia == null)
                                pocetNeprihlasenych++;
                            doklady.Add(dokladInfo.ajj(), dokladInfo);
                        }
                        failBlockId = message.Stamp.BeforeFailBlock;
                    }
                }
                // The list holds every collected entry, matched or not. It is sorted newest first
                // because y1 is compared to x1.
                neprihlaseneDoklady = doklady.Values.ToList();
                neprihlaseneDoklady.Sort((x1, y1) => y1.DatumVystavenia.CompareTo(x1.DatumVystavenia));
                printParams = new BramelinDrv.PrintParams();
                // The same range is passed twice: with time as "d. M. yyyy H:mm:ss" under
                // DATUM_OD/DATUM_DO, and as date only under the _S_DPH keys.
                printParams.Add("DATUM_OD", string.Format("{0:d. M. yyyy H:mm:ss}", prms.DatumOd));
                printParams.Add("DATUM_DO", string.Format("{0:d. M. yyyy H:mm:ss}", prms.DatumDo));
                printParams.Add("DATUM_OD_S_DPH", string.Format("{0:d. M. yyyy}", prms.DatumOd));
                printParams.Add("DATUM_DO_S_DPH", string.Format("{0:d. M. yyyy}", prms.DatumDo));
                printParams.Add("POCET_DOKLADOV_NEPRIHL", pocetNeprihlasenych.ToString());

                html = string.Empty;
                // With no entries, no template is printed and HTML stays an empty string, not
                // null.
                if (neprihlaseneDoklady.Count > 0)
                {
                    html = st.PrintTextSpecial(
                        "BRAMELIN_OFFLINE_DOKL_UZAVIERKA_HTML_INFO",
                        printParams,
                        null, null,
                        neprihlaseneDoklady.ToArray(), prms.TlacVystup, BramelinDrv.CHDU.EMessageType.Void, prms.Printer);
                }

                tsodStatus = new BramelinStavOfflineDoklStatus();
                tsodStatus.NeprihlaseneDoklady = neprihlaseneDoklady.ToArray();
                tsodStatus.PocetAktualneNeprihlasenych = pocetNeprihlasenych;
                tsodStatus.HTML = html;
                result = tsodStatus;
            }
            catch (Exception ex)
            {
                result = new BramelinStavOfflineDoklStatus(ex);
            }
            return result;
        }

        /// <summary>
        /// Runs the interval closing from the last MonthlySummary block to now, or from the last
        /// ZUZ block when no MonthlySummary exists. Unless Predbezna is set, it stores the result
        /// as a new MonthlySummary message and mails the HTML. Predbezna skips both the write and
        /// the mail and adds a screen note to the printout.
        /// </summary>
        private BramelinZmenovaUzavierkaStatus tu(BramelinZmenovaUzavierkaParams prms)
        {
            BramelinZmenovaUzavierkaStatus tuzaStatus = new BramelinZmenovaUzavierkaStatus();
            IntervalovaUzavierkaPars iuParams;
            IntervalovaUzavierkaStatus intUzStatus;
            long lastBlock;
            BramelinStavOfflineDoklParams offlineParams;
            PrintParams printParams;
            BramelinDrv.CHDU.MessageStamp stamp;
            BramelinStavOfflineDoklStatus soStatus;
            System.DateTime datumOd;
            BramelinDrv.CHDU.ChduResultWriteBlock writeResult;
            BramelinZmenovaUzavierkaStatus errorStatus;
            try
            {
                // DatumOd stays MinValue unless the previous MonthlySummary stamp is more than 31
                // days old.
                datumOd = DateTime.MinValue;
                lastBlock = ajl().FindLastBlock(new BramelinDrv.CHDU.EMessageType[] { BramelinDrv.CHDU.EMessageType.MonthlySummary }, -1);
                if (lastBlock == -1)
                {
                    lastBlock = ajl().FindLastBlock(new BramelinDrv.CHDU.EMessageType[] { BramelinDrv.CHDU.EMessageType.ZUZ }, -1);
                }
                else
                {
                    stamp = ajl().ReadMessageStamp(lastBlock);
                    if (stamp != null)
                    {
                        // Compares whole days against today. A summary stamped 40 days ago sets
                        // datumOd to midnight on the first of the current month; one exactly 31
                        // days old leaves MinValue. When lastBlock came from the ZUZ search, no
                        // stamp is read.
                        if ((System.DateTime.Today - stamp.Date.Date).TotalDays > 31D)
                            datumOd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1, 0, 0, 0);
                    }
                }
                iuParams = new IntervalovaUzavierkaPars();
                iuParams.DatumOd = datumOd;
                iuParams.DatumDo = DateTime.Now;
                iuParams.lr(lastBlock);
                iuParams.RozpisDph = prms.RozpisDph;
                // The computation prints nothing. Printing is done separately below so that it can
                // carry printParams and can also run just to produce mail HTML.
                iuParams.TlacVystup = TlacVystup.Nie;
                intUzStatus = this.tu(iuParams);
                tuzaStatus.Uzavierka = intUzStatus.Uzavierka;
                if (!prms.Predbezna)
                {
                    // The closing object is serialized with BConvert and written. Its
                    // UniqueBlockIdentifier is returned so the copy overload can fetch this exact
                    // message later.
                    writeResult = ajl().WriteBytes(BramelinDrv.CHDU.EMessageType.MonthlySummary, BramelinDrv.CHDU.BConvert.GetObjectBytes(intUzStatus.Uzavierka), null, false);
                    tuzaStatus.UniqueBlockIdentifier = writeResult.UniqueBlockIdentifier;
                }
                // Printing also runs when TlacVystup is Nie if akd finds a recipient for the rest
                // action, because the mail body is the HTML produced here.
                if (prms.TlacVystup != TlacVystup.Nie || akd(prms.GetRestAction()))
                {
                    printParams = null;
                    if (prms.Predbezna)
                    {
                        printParams = new PrintParams();
                        printParams.AddPrintParam("SCREEN_INFO_TEXT", "Požiadali ste o výpis z predbežnej mesačnej uzávierky.");
                    }
                    intUzStatus = this.tu(intUzStatus.Uzavierka, prms.TlacVystup, t.db(-527492988), printParams, prms.Printer);
                    tuzaStatus.HTML = intUzStatus.HTML;
                }
                // The report covers exactly the closing's DatumUzavierkyOd to DatumUzavierkyDo
                // range; Printer is not copied into offlineParams.
                if (prms.RekapitulaciaND)
                {
                    offlineParams = new BramelinStavOfflineDoklParams();
                    offlineParams.DatumOd = tuzaStatus.Uzavierka.DatumUzavierkyOd;
                    offlineParams.DatumDo = tuzaStatus.Uzavierka.DatumUzavierkyDo;
                    offlineParams.TlacVystup = prms.TlacVystup;
                    soStatus = RekapitulaciaNeprihlDokladov(offlineParams);
                    tuzaStatus.HTML_Rekapitulacie = soStatus.HTML;
                    tuzaStatus.NeprihlaseneDoklady = soStatus.NeprihlaseneDoklady;
                }
                if (!prms.Predbezna)
                {
                    // The mail body is the closing HTML, two newlines, then the report HTML.
                    // Because of the newlines the text is never empty, even when both HTML parts
                    // are null.
                    this.tu(prms.GetRestAction(), t.db(-527492982), tuzaStatus.HTML + System.Environment.NewLine + System.Environment.NewLine + tuzaStatus.HTML_Rekapitulacie, null);
                }
            }
            catch (Exception ex)
            {
                // The error status keeps the closing and HTML produced before the failure, so a
                // caller still gets what was computed.
                errorStatus = new BramelinZmenovaUzavierkaStatus(ex);
                errorStatus.Uzavierka = tuzaStatus.Uzavierka;
                errorStatus.HTML = tuzaStatus.HTML;
                return errorStatus;
            }
            return tuzaStatus;
        }

        /// <summary>
        /// Fetches a stored closing either by UniqueBlockIdentifier or from the block returned by
        /// tu(ajl(), MinValue, DatumPo). If that block is not a MonthlySummary, its stamp's
        /// LastTurnsFinancialStatement is followed; -1 or a missing stamp means not found. The
        /// deserialized IntervalovaUzavierka is reprinted and nothing new is written.
        /// </summary>
        private BramelinZmenovaUzavierkaStatus tu(BramelinKopiaZmenovejUzavierkyParams prms)
        {
            BramelinZmenovaUzavierkaStatus status;
            BramelinDrv.CHDU.ChduMessage message = null;
            BramelinZmenovaUzavierkaStatus notFound;
            BramelinZmenovaUzavierkaStatus result;
            BramelinStavOfflineDoklParams offlineParams;
            BramelinZmenovaUzavierkaStatus errorStatus;
            long blockId;
            // A non-empty identifier takes precedence, and DatumPo is then not used.
            if (!string.IsNullOrEmpty(prms.UniqueBlockIdentifier))
            {
                message = ajl().ReadMessage(prms.UniqueBlockIdentifier);
            }
            else
            {
                blockId = this.tu(ajl(), System.DateTime.MinValue, prms.DatumPo);
                if (blockId != -1)
                {
                    message = ajl().ReadMessage(blockId);
                    if (message != null && message.StartBlockIndex.MessageType != BramelinDrv.CHDU.EMessageType.MonthlySummary)
                    {
                        if (message.Stamp != null && message.Stamp.LastTurnsFinancialStatement != -1)
                        {
                            message = ajl().ReadMessage(message.Stamp.LastTurnsFinancialStatement);
                        }
                        else
                        {
                            message = null;
                        }
                    }
                }
            }
            // The lookup above runs outside any try, so exceptions from reading the CHDU reach the
            // caller. Only deserialization, printing and the report are caught.
            if (message != null)
            {
                status = new BramelinZmenovaUzavierkaStatus();
                try
                {
                    status.Uzavierka = BramelinDrv.CHDU.BConvert.GetObject<IntervalovaUzavierka>(message.RequestData);
                    status.UniqueBlockIdentifier = message.GetUniqueBlockIdentifier(ajl(), true);
                    if (prms.TlacVystup != TlacVystup.Nie)
                    {
                        IntervalovaUzavierkaStatus intUzStatus = this.tu(status.Uzavierka, prms.TlacVystup, t.db(-527492988), null, prms.Printer);
                        status.HTML = intUzStatus.HTML;
                    }
                    if (prms.RekapitulaciaND)
                    {
                        offlineParams = new BramelinStavOfflineDoklParams();
                        offlineParams.DatumOd = status.Uzavierka.DatumUzavierkyOd;
                        offlineParams.DatumDo = status.Uzavierka.DatumUzavierkyDo;
                        offlineParams.TlacVystup = prms.TlacVystup;
                        BramelinStavOfflineDoklStatus soStatus = RekapitulaciaNeprihlDokladov(offlineParams);
                        status.HTML_Rekapitulacie = soStatus.HTML;
                        status.NeprihlaseneDoklady = soStatus.NeprihlaseneDoklady;
                    }
                    result = status;
                }
                catch (Exception ex)
                {
                    // Every field filled before the failure is copied, so the caller still gets a
                    // partly built result.
                    errorStatus = new BramelinZmenovaUzavierkaStatus(ex);
                    errorStatus.HTML = status.HTML;
                    errorStatus.HTML_Rekapitulacie = status.HTML_Rekapitulacie;
                    errorStatus.Uzavierka = status.Uzavierka;
                    errorStatus.UniqueBlockIdentifier = status.UniqueBlockIdentifier;
                    errorStatus.NeprihlaseneDoklady = status.NeprihlaseneDoklady;
                    result = errorStatus;
                }
            }
            else
            {
                // Not found is reported as a status with ErrorCode -1 rather than as an exception.
                notFound = new BramelinZmenovaUzavierkaStatus();
                notFound.OK = false;
                notFound.ErrorCode = -1;
                notFound.Message = "Nebolo nájdene zmenový uzávierkový doklad.";
                return notFound;
            }
            return result;
        }

        /// <summary>
        /// Returns true only when a mailing definition exists for the document and has a non-empty
        /// MailTo. The closing uses it to decide whether HTML must be produced for mailing.
        /// </summary>
        private bool akd(string dokument)
        {
            BramelinDrv.Print.PrintSettings.MailingDefs mailingDefs = st.GetMailingDefinitions();
            if (mailingDefs != null)
            {
                BramelinDrv.Print.PrintSettings.MailDef mailDef = mailingDefs.GetMailDefForDocument(dokument);
                if (mailDef != null && !string.IsNullOrEmpty(mailDef.MailTo))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An empty text returns false before any lookup. A non-empty Subject from the definition
        /// replaces predmet. Variables in the subject are then filled from printParams.pu(), or
        /// from null when no params are given.
        /// </summary>
        private bool tu(string dokument, string predmet, string text, PrintParams printParams)
        {
            if (!string.IsNullOrEmpty(text))
            {
                BramelinDrv.Print.PrintSettings.MailingDefs mailingDefs = st.GetMailingDefinitions();
                if (mailingDefs != null)
                {
                    BramelinDrv.Print.PrintSettings.MailDef mailDef = mailingDefs.GetMailDefForDocument(dokument);
                    if (mailDef != null && !string.IsNullOrEmpty(mailDef.MailTo))
                    {
                        if (string.IsNullOrEmpty(mailDef.Subject) == false)
                            predmet = mailDef.Subject;
                        predmet = st.ReplaceVariables(predmet, string.Empty, printParams != null ? printParams.pu() : null, null);
                        return this.tu(mailDef.MailTo, predmet, text);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sends through BramelinSite.aen with the stored register key and serial number, and
        /// returns true only when StateCode is 0. An empty recipient, a non-zero state and any
        /// exception all give false, so the caller can't tell them apart.
        /// </summary>
        private bool tu(string mailTo, string predmet, string text)
        {
            try
            {
                if (string.IsNullOrEmpty(mailTo) == false)
                {
                    BramelinDrv.CHDU.ChduStoredInfo chduInfoBramelin = ajl().GetChduStoredInfo();
                    Talterix.BosConnector.BosSetDataResponse bosSetDataResponse = BramelinSite.aen(chduInfoBramelin.RegisterKey, chduInfoBramelin.SerialNumber, mailTo, predmet, text);
                    if (bosSetDataResponse.StateCode == 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reprints the most recent BlockLogon or BlockBeginsLogon block. A -1 result from
        /// FindLastBlock is passed on unchanged.
        /// </summary>
        private BramelinDrv.BramelinDrvPrintResult tu(BramelinDrv.BramelinDrvPrintOptions options, string printer)
        {
            BramelinDrv.CHDU.ChduDriver driver = ajl();
            long lastBlock = driver.FindLastBlock(new BramelinDrv.CHDU.EMessageType[] {
                BramelinDrv.CHDU.EMessageType.BlockLogon,
                BramelinDrv.CHDU.EMessageType.BlockBeginsLogon
            }, -1);
            return st.PrintCopy(lastBlock, options, printer);
        }

        /// <summary>
        /// Returns exactly five entries, for payment slots 1 to 5 in order, and always reports OK.
        /// There is no catch, so exceptions from the payment lookup reach the caller.
        /// </summary>
        private DefiniciaPlatidielStatus ajy()
        {
            BramelinDrv.Print.PrintSettings.PaymentDef payment;
            int poradie;
            DefiniciaPlatidielStatus status;
            System.Collections.Generic.List<DefiniciaPlatidla> platidla = new System.Collections.Generic.List<DefiniciaPlatidla>();
            BramelinDrv.Print.PrintSettings.PaymentDefs payments = st.GetPayments();
            for (poradie = 1; poradie <= 5; poradie++)
            {
                payment = payments.GetPayment(poradie);
                platidla.Add(new DefiniciaPlatidla()
                {
                    Index = payment.Index,
                    Mena = payment.Currency,
                    Nazov = payment.Payment,
                    PocetDesatinnychMiest = payment.DecimalPlaces,
                    VydavaSa = payment.ChangeMoney,
                });
            }
            status = new DefiniciaPlatidielStatus();
            status.OK = true;
            status.ErrorCode = 0;
            status.Platidla = platidla.ToArray();
            return status;
        }

        /// <summary>
        /// status and network are set before the identity read, so they are filled even when that
        /// read fails. A driver exception keeps its own ErrorCode; any other exception uses 4025.
        /// When BramelinInfo() returns null, dkp and the dates stay unset.
        /// </summary>
        internal InfoBramelinStatus ajz()
        {
            InfoBramelinStatus info = new InfoBramelinStatus();
            info.status = BramelinInfo();
            info.network = new BramelinNetworkState(TestPripojenia());
            if (info.status != null)
            {
                info.dkp = info.status.Dkp;
                info.SetDatumPoslednehoDokladu(info.status.DatumPoslednehoDokladu);
                info.SetDatumNajstarsejSpravy(info.status.DatumNajstarsejSpravy);
                info.SetExpiraciaAU(info.status.ExpiraciaAU);
            }
            try
            {
                info.iu = new BramelinIdentityData(st.GetIdentityData(false));
            }
            catch (BramelinDrv.BramelinDrvException ex)
            {
                info.OK = false;
                info.Message = ex.Message;
                info.ErrorCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                info.OK = false;
                info.Message = ex.Message;
                info.ErrorCode = 4025;
            }
            return info;
        }

        /// <summary>
        /// Validates AU and/or IU text without storing anything. Each part is parsed in its own
        /// try. A later exception overwrites error only when the earlier parts succeeded, so error
        /// holds the first failure. Checks return in order: AU parse, keystore open, IU parse, then
        /// cash register code and DIC agreement when all three exist.
        /// </summary>
        private AuIuStatus tu(AuIuParams prms)
        {
            AuIuStatus status = new AuIuStatus();
            string error = string.Empty;
            bool hasAu = !string.IsNullOrEmpty(prms.au);
            bool hasIu = !string.IsNullOrEmpty(prms.iu);
            if (hasAu)
            {
                try
                {
                    status.au = new AuData(prms.au);
                }
                catch (Exception ex)
                {
                    status.au = null;
                    error = ex.Message;
                }
                try
                {
                    status.keystore = new BramelinAuthKeystore(prms.au, prms.pass);
                }
                catch (Exception ex2)
                {
                    status.keystore = null;
                    if (status.au != null)
                    {
                        error = ex2.Message;
                    }
                }
            }
            if (hasIu)
            {
                try
                {
                    status.iu = new BramelinIdentityData(new BramelinDrv.WebClient.IdentityData(prms.iu));
                }
                catch (Exception ex3)
                {
                    status.iu = null;
                    if (status.au != null && status.keystore != null)
                    {
                        error = ex3.Message;
                    }
                }
            }
            // When both au and iu are empty, no check applies and the status is returned as
            // created.
            if (hasAu && status.au == null)
            {
                status.OK = false;
                status.ErrorCode = 400;
                if (prms != null && !string.IsNullOrEmpty(prms.au))
                {
                    status.Message = t.db(-527493093) + System.Environment.NewLine + error;
                }
                else
                {
                    status.Message = "AU nie je k dispozícii.";
                }
                return status;
            }
            if (hasAu && status.keystore == null)
            {
                if (prms != null && !string.IsNullOrEmpty(prms.au))
                {
                    // An empty password and a wrong one produce different messages, both with
                    // ErrorCode 400.
                    if (string.IsNullOrEmpty(prms.pass))
                    {
                        status.Message = t.db(-527493147);
                    }
                    else
                    {
                        status.Message = t.db(-527493135);
                    }
                    status.OK = false;
                    status.ErrorCode = 400;
                }
                return status;
            }
            if (hasIu && status.iu == null)
            {
                if (prms != null && !string.IsNullOrEmpty(prms.iu))
                {
                    status.OK = false;
                    status.ErrorCode = 400;
                    status.Message = t.db(-527493173) + System.Environment.NewLine + error;
                    return status;
                }
                status.OK = false;
                status.ErrorCode = 400;
                status.Message = t.db(-527493362) + System.Environment.NewLine + error;
                return status;
            }
            // The cross-check runs only when AU, keystore and IU all exist. A cash register code
            // mismatch is tested before a DIC mismatch, and only the first difference found is
            // reported.
            if (status.keystore != null && status.au != null && status.iu != null)
            {
                if (status.keystore.cashRegisterCode != status.iu.organizationUnit.cashRegisterCode)
                {
                    status.OK = false;
                    status.Message = t.db(-527493351);
                    status.ErrorCode = 400;
                }
                else if (status.keystore.dic != status.iu.dic)
                {
                    status.Message = t.db(-527493306);
                    status.ErrorCode = 400;
                }
            }
            return status;
        }

        /// <summary>
        /// Applies the same AU checks as the combined validator, without IU. error keeps the parse
        /// failure rather than the keystore failure when both fail.
        /// </summary>
        private AuStatus tu(DecodeAuParams prms)
        {
            AuStatus au = new AuStatus();
            string error = string.Empty;
            try
            {
                au.au = new AuData(prms.au);
            }
            catch (Exception ex)
            {
                au.au = null;
                error = ex.Message;
            }
            try
            {
                au.keystore = new BramelinAuthKeystore(prms.au, prms.pass);
            }
            catch (Exception ex)
            {
                au.keystore = null;
                if (au.au != null)
                {
                    error = ex.Message;
                }
            }
            if (au.au == null)
            {
                au.OK = false;
                au.ErrorCode = 400;
                if (prms != null && !string.IsNullOrEmpty(prms.au))
                {
                    au.Message = t.db(-527493093) + System.Environment.NewLine + error;
                }
                else
                {
                    au.Message = "AU nie je k dispozícii.";
                }
                return au;
            }
            if (au.keystore == null)
            {
                if (prms != null && !string.IsNullOrEmpty(prms.au))
                {
                    if (string.IsNullOrEmpty(prms.pass))
                    {
                        au.Message = t.db(-527493147);
                    }
                    else
                    {
                        au.Message = t.db(-527493135);
                    }
                    au.OK = false;
                    au.ErrorCode = 400;
                }
                return au;
            }
            return au;
        }

        /// <summary>
        /// The message tells null or empty input apart from text that won't parse; both use
        /// ErrorCode 400. A null prms throws inside the try, and because prms is null it takes the
        /// second message.
        /// </summary>
        private IuStatus tu(DecodeIuParams prms)
        {
            IuStatus iuStatus = new IuStatus();
            try
            {
                iuStatus.iu = new BramelinIdentityData(new BramelinDrv.WebClient.IdentityData(prms.iu));
            }
            catch (Exception ex)
            {
                if (prms != null && !string.IsNullOrEmpty(prms.iu))
                {
                    iuStatus.OK = false;
                    iuStatus.ErrorCode = 400;
                    iuStatus.Message = t.db(-527493173) + System.Environment.NewLine + ex.Message;
                    return iuStatus;
                }
                iuStatus.OK = false;
                iuStatus.ErrorCode = 400;
                iuStatus.Message = t.db(-527493362) + System.Environment.NewLine + ex.Message;
                return iuStatus;
            }
            return iuStatus;
        }

        /// <summary>
        /// Loads AU first, then IU, each only when its text is non-empty. The first failing step's
        /// OK, codes and message are copied and later steps are skipped. AuOk and IuOk show which
        /// steps ran and how each ended. The order matters because the IU load requires an AU
        /// already stored in the driver.
        /// </summary>
        private AuIuStatus tv(AuIuParams prms)
        {
            try
            {
                AuIuStatus auIuStatus = new AuIuStatus();
                AuStatus auStatus;
                NahrajAuParams nahrajAUParams;
                if (!string.IsNullOrEmpty(prms.au))
                {
                    nahrajAUParams = new NahrajAuParams();
                    nahrajAUParams.au = prms.au;
                    nahrajAUParams.pass = prms.pass;
                    nahrajAUParams.passOld = prms.passOld;
                    auStatus = this.tu(nahrajAUParams);
                    auIuStatus.au = auStatus.au;
                    auIuStatus.AuOk = auStatus.OK;
                    if (!auStatus.OK)
                    {
                        auIuStatus.OK = auStatus.OK;
                        auIuStatus.ErrorCode = auStatus.ErrorCode;
                        auIuStatus.WarningCode = auStatus.WarningCode;
                        auIuStatus.Message = auStatus.Message;
                        return auIuStatus;
                    }
                }
                IuStatus iuStatus;
                NahrajIuParams nahrajIUParams;
                if (!string.IsNullOrEmpty(prms.iu))
                {
                    nahrajIUParams = new NahrajIuParams();
                    nahrajIUParams.iu = prms.iu;
                    nahrajIUParams.pass = prms.pass;
                    iuStatus = this.tu(nahrajIUParams);
                    auIuStatus.iu = iuStatus.iu;
                    auIuStatus.IuOk = iuStatus.OK;
                    if (!iuStatus.OK)
                    {
                        auIuStatus.OK = iuStatus.OK;
                        auIuStatus.ErrorCode = iuStatus.ErrorCode;
                        auIuStatus.WarningCode = iuStatus.WarningCode;
                        auIuStatus.Message = iuStatus.Message;
                        return auIuStatus;
                    }
                }
                return auIuStatus;
            }
            catch (Exception ex)
            {
                return new AuIuStatus(ex);
            }
        }

        /// <summary>
        /// Decodes the AU. If the driver already holds an AU, passOld must open its keystore before
        /// it is replaced; otherwise an exception ends in AuStatus(ex). The returned status is the
        /// decode result, with OK, codes and message replaced by the load result when NahrajAU
        /// fails.
        /// </summary>
        private AuStatus tu(NahrajAuParams prms)
        {
            AuStatus au;
            BramelinDrvAPIInitResult initResult;
            DecodeAuParams decParams;
            AuStatus status;
            try
            {
                decParams = new DecodeAuParams();
                decParams.au = prms.au;
                decParams.pass = prms.pass;
                au = this.tu(decParams);
                BramelinDrv.BramelinDrvStatusResult bramelinStatus = st.GetStatus();
                if (bramelinStatus.ExistsAU == true)
                {
                    try
                    {
                        st.GetKeyStore(prms.passOld, false);
                    }
                    catch (Exception ex)
                    {
                        throw new BramelinDrvAPIException(t.db(-527493445) + System.Environment.NewLine + ex.Message + ex.StackTrace);
                    }
                }
                initResult = NahrajAU(prms.au, prms.pass);
                if (!initResult.OK)
                {
                    au.OK = initResult.OK;
                    au.ErrorCode = initResult.ErrorCode;
                    au.WarningCode = initResult.WarningCode;
                    au.Message = initResult.Message;
                }
                status = au;
            }
            catch (Exception ex)
            {
                status = new AuStatus(ex);
            }
            return status;
        }

        /// <summary>
        /// The IU is loaded only when decoding succeeded; otherwise the decode status is returned
        /// as is. Loading needs a stored AU and a pass that opens its keystore. A failure of either
        /// throws and becomes IuStatus(ex).
        /// </summary>
        private IuStatus tu(NahrajIuParams prms)
        {
            IuStatus iuStatus;
            BramelinDrvAPIInitResult initResult;
            DecodeIuParams decParams;
            IuStatus status;
            try
            {
                decParams = new DecodeIuParams();
                decParams.iu = prms.iu;
                iuStatus = this.tu(decParams);
                if (iuStatus.iu != null && iuStatus.OK == true)
                {
                    BramelinDrv.BramelinDrvStatusResult bramelinStatus = st.GetStatus();
                    if (!bramelinStatus.ExistsAU)
                    {
                        throw new BramelinDrvAPIException("Pre nahratie identifikačného kľúča musíte mať nahraný autorizačný kľúč.");
                    }
                    try
                    {
                        st.GetKeyStore(prms.pass, false);
                    }
                    catch (Exception ex)
                    {
                        throw new BramelinDrvAPIException(t.db(-527493445) + System.Environment.NewLine + ex.Message + ex.StackTrace);
                    }
                    initResult = NahrajIU(prms.iu);
                    if (!initResult.OK)
                    {
                        iuStatus.OK = initResult.OK;
                        iuStatus.ErrorCode = initResult.ErrorCode;
                        iuStatus.WarningCode = initResult.WarningCode;
                        iuStatus.Message = initResult.Message;
                    }
                }
                status = iuStatus;
            }
            catch (Exception ex)
            {
                status = new IuStatus(ex);
            }
            return status;
        }

        public bool Ready { get { return su; } }

        public string DKP { get { return sw; } }

        public string Heslo { get { return sz; } }

        public string DIC { get { return sx; } }

        public bool AutoLoginOfflineDocuments { get { return ta; } }

        /// <summary>
        /// Synchronized accessors lock on the instance, so a concurrent subscribe and unsubscribe
        /// can't drop a handler.
        /// </summary>
        public event BramelinDrvAPITraceHandler Trace
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { tl += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { tl -= value; }
        }

        public void OnTrace(BramelinDrvAPITraceArgs args)
        {
            if (tl != null)
            {
                tl(args);
            }
        }

        public BramelinDrvAPIInitResult Init(BramelinDrvAPISettings settings)
        {
            return this.tu(settings);
        }

        public void Close()
        {
            tw();
        }

        /// <summary>
        /// Exceptions from loading become a failed result instead of propagating to the caller.
        /// </summary>
        public BramelinDrvAPIInitResult NahrajAU(string xml, string heslo)
        {
            try
            {
                return this.tu(xml, heslo);
            }
            catch (Exception ex)
            {
                return new BramelinDrvAPIInitResult(ex);
            }
        }

        public BramelinDrvAPIInitResult ResetAU(ResetAuParams prms)
        {
            return resetAU(prms);
        }

        public BramelinDrvAPIInitResult NahrajIU(string xml)
        {
            return akc(xml);
        }

        /// <summary>
        /// Tests two endpoints and the network time. The time server counts as reachable when
        /// GetNetworkTime returns anything other than DateTime.MinValue. ElapsedMilliseconds covers
        /// only that call.
        /// </summary>
        public BramelinDrvAPI.BramelinDrvAPITestPripojeniaResult TestPripojenia()
        {
            BramelinDrvAPITestPripojeniaResult tr = new BramelinDrvAPITestPripojeniaResult();
            tr.FinancnaSprava = global::BramelinDrvAPI.Common.CheckConnect.Test(t.db(-527493628));
            tr.BramelinDrv = global::BramelinDrvAPI.Common.CheckConnect.Test(t.db(-527493509));
            tr.TimeServer = new global::BramelinDrvAPI.Common.CheckConnectResult();
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            tr.DatumACas = global::BramelinDrvAPI.Common.NetworkTime.GetNetworkTime();
            stopwatch.Stop();
            tr.TimeServer = new global::BramelinDrvAPI.Common.CheckConnectResult
            {
                Ok = tr.DatumACas != DateTime.MinValue,
                ElapsedMilliseconds = stopwatch.ElapsedMilliseconds,
                Message = string.Empty
            };
            return tr;
        }

        public BramelinDrvAPISendStatus UhradaFaktury(UhradaFakturyParams ufParams)
        {
            return this.tu(ufParams);
        }

        public BramelinDrvAPISendStatus Vklad(VkladParams vkParams)
        {
            return this.tu(vkParams);
        }

        public BramelinDrvAPISendStatus Vyber(VyberParams vyParams)
        {
            return this.tu(vyParams);
        }

        public BramelinDrvAPISendStatus ImportujDoklad(ImportujDokladParams impDoklad)
        {
            return XmlDoklady.ImportujDoklad(this, impDoklad);
        }

        public BramelinDrvAPISendStatus PokladnicnyDoklad(PokladnicnyDokladParams pdParams)
        {
            return this.tu(pdParams);
        }

        public BramelinDrvAPISendStatus NeplatnyDoklad(NeplatnyDokladParams ndParams)
        {
            return this.tu(ndParams);
        }

        public BramelinDrvAPISendStatus XmlDoklad(string xmlDoklad, TlacVystup tlacVystup)
        {
            return this.tu(xmlDoklad, tlacVystup);
        }

        public bool TlacTextu(BramelinDrvAPITlacTextParams pars)
        {
            return this.tu(pars);
        }

        public string TlacTextuSablona(BramelinDrvAPITlacTextParams pars)
        {
            return this.akg(pars);
        }

        public string TlacDokladuSablona(BramelinDrvAPITlacDokladParams pars)
        {
            // When requested, the drawer is opened before printing, so it opens even if the print
            // then fails.
            if (pars.OtvorZasuvku == true)
            {
                OtvorZasuvkuPars oz = new OtvorZasuvkuPars();
                oz.Typ = TypZasuvky.X;
                OtvorZasuvku(oz);
            }
            pars.Doklad.AddPrintParam(t.db(-527493713), pars.SablonaId);
            return st.PrintPlainTextTemplated(pars.Doklad.__n37098999274447a838e0203d(), pars.TlacVystup, pars.Printer);
        }

        public BramelinDrvAPISendStatus[] OdosliNeodoslane(BramelinDrvAPIOdosliNeodoslaneParams pars)
        {
            return this.tu(pars, false, true);
        }

        public BramelinStatus NastavRychlostTlaciarne(BramelinNastavTlaciarentParams pars)
        {
            return this.tu(pars);
        }

        public BramelinStatus NastavRychlostVstupuRS232(BramelinNastavRS232Params pars)
        {
            return this.tu(pars);
        }

        /// <summary>
        /// When tj is set, the call goes through tu with a name from t.db and the result is cast to
        /// BramelinDrvAPIStatus. Otherwise the result of ajx() is returned.
        /// </summary>
        public BramelinDrvAPIStatus GetStatus()
        {
            if (tj != null)
            {
                return (BramelinDrvAPIStatus)this.tu(null, t.db(-527470491), typeof(BramelinDrvAPIStatus));
            }
            return ajx();
        }

        /// <summary>
        /// Follows the same routing as GetStatus: through tu when tj is set, otherwise through the
        /// IsBramelinReadyParams overload.
        /// </summary>
        public BramelinDrvAPIStatus IsBramelinReady(IsBramelinReadyParams prms)
        {
            if (tj != null)
            {
                return (BramelinDrvAPIStatus)this.tu(null, t.db(-527493700), typeof(BramelinDrvAPIStatus));
            }
            return this.tu(prms);
        }
    }
}
