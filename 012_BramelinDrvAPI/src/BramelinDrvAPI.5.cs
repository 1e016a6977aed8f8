/*
 * Builds, reads and prints cash register closures, and handles a few device settings and status
 * checks for the BramelinDrvAPI class. Daily closures are read back from stored DailyClose
 * messages through ChduDriver() and converted with BConvert.GetObject. An interval closure is
 * instead computed by walking stored blocks backwards and summing their stamps. Each printed
 * report follows one path: the closure fills a PrintParams set, a BramelinDrvAPITlacTextParams
 * builds the template, and st.PrintTextTemplated renders it. Several entry points first hand the
 * request to doCallRestMethod when tj is non-null, and use the local driver only otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.Print;
using BramelinDrv.WebClient;
using BramelinDrv.Common;

namespace BramelinDrvAPI
{
    public partial class BramelinDrvAPI
    {
        /// <summary>
        /// Denna uzavierka
        /// </summary>
        /// <returns>Denna uzavierka</returns>
        private DennaUzavierkaStatus doDennaUzavierka()
        {
            // Stays null if the stored request does not convert to a DennaUzavierka, which gives
            // an empty result below rather than an error.
            DennaUzavierka du = null;
            try
            {
                ChduMessage msgDU = null;
                // Only the newest DailyClose message is read, so the result holds at most one
                // closure.
                msgDU = ChduDriver().ReadLastMessage(new EMessageType[] { EMessageType.DailyClose });
                du = BConvert.GetObject(msgDU.RequestData, typeof(DennaUzavierka)) as DennaUzavierka;

            }
            catch (BramelinDrvException ex)
            {
                // Driver error 4002 is not treated as a failure here: it yields OK with an empty
                // array, the same shape as when nothing converts, while every other driver error
                // propagates to the caller.
                if (ex.ErrorCode == 4002)
                {
                    DennaUzavierkaStatus resStat = new DennaUzavierkaStatus();
                    resStat.OK = true;
                    resStat.DenneUzavierky = new DennaUzavierka[] { };
                    return resStat;
                }
                else
                {
                    throw ex;
                }
            }
            // The result is OK with zero or one closure, so callers check DenneUzavierky.Length
            // rather than OK to learn whether a closure exists.
            return new DennaUzavierkaStatus() { OK = true, DenneUzavierky = (du == null) ? new DennaUzavierka[] { } : new DennaUzavierka[] { du } };

        }

        /// <summary>
        /// Denna uzavierka za datum
        /// </summary>
        /// <param name="dtParams">Datum</param>
        /// <returns>Denna uzavierka</returns>
        private DennaUzavierkaStatus doDennaUzavierka(DennaUzavierkaPars dtParams)
        {
            // When tj is set, the whole request goes to doCallRestMethod and its result is cast to
            // the status type, so local storage is not read at all.
            if (tj != null)
            {
                return (DennaUzavierkaStatus)doCallRestMethod(dtParams);
            }

            List<DennaUzavierka> arrRes = new List<DennaUzavierka>();

            // Every message in the period is converted, and ones whose request data is not a
            // DennaUzavierka are skipped; the array keeps the order of getMessagesFromPeriod and
            // may be empty.
            foreach (var chduRow in getMessagesFromPeriod(dtParams.DatumOd, dtParams.DatumDo))
            {

                DennaUzavierka dnvzDay = BConvert.GetObject((chduRow as ChduMessage).RequestData, typeof(DennaUzavierka)) as DennaUzavierka;
                if (dnvzDay != null)
                {
                    arrRes.Add(dnvzDay);
                }
            }

            return new DennaUzavierkaStatus() { OK = true, DenneUzavierky = arrRes.ToArray() };
        }

        /// <summary>
        /// Predbezna uzavierka
        /// </summary>
        /// <returns>Predbezna uzavierka</returns>
        private PredbeznaUzavierkaStatus doPredbeznaUzavierka()
        {
            // Uses the DateTime overload with today's date; a null result is passed through and is
            // detected by the parameterized doPredbeznaUzavierka, which reports error 4022.
            DennaUzavierka du = doDennaUzavierka(DateTime.Today);

            // OK is always true here, even when no closure was found.
            return new PredbeznaUzavierkaStatus() { OK = true, DennaUzavierka = du };
        }

        /// <summary>
        /// Prints one daily close chosen by parms, either the newest stored one or the one stored
        /// on the calendar day of parms.Datum.
        /// </summary>
        private TlacUzavierkyStatus doTlacUzavierky(TlacUzavierkyPars parms)
        {
            if (tj != null)
            {
                return (TlacUzavierkyStatus)doCallRestMethod(parms);
            }

            // The returned status is discarded; the call is only made before storage is read.
            getBramelinStatus();

            DennaUzavierkaStatus stat = null;

            // VytlacPoslednu selects the newest stored daily close regardless of Datum; otherwise
            // only closures stored on Datum's calendar day are searched.
            if (parms.VytlacPoslednu)
            {
                stat = doDennaUzavierka();
            }
            else
            {
                DennaUzavierkaPars p = new DennaUzavierkaPars();
                // The range covers the whole day of Datum and ignores its time: for a Datum at
                // 14:35 the range runs from 00:00:00.000 to 23:59:59.999 of that same day.
                p.DatumOd = new DateTime(parms.Datum.Year, parms.Datum.Month, parms.Datum.Day, 0, 0, 0, 0);
                p.DatumDo = new DateTime(parms.Datum.Year, parms.Datum.Month, parms.Datum.Day, 23, 59, 59, 999);
                stat = doDennaUzavierka(p);
            }
            if (!stat.OK)
            {
                return new TlacUzavierkyStatus(stat);
            }
            // An empty list means no closure was found for the request, which becomes error 4022
            // with Datum formatted into the message.
            if (stat.DenneUzavierky.Length == 0)
            {
                TlacUzavierkyStatus resStat = new TlacUzavierkyStatus();
                resStat.OK = false;
                resStat.ErrorCode = 4022;
                resStat.Message = string.Format(BramelinDrvAPI.API_MESSAGES.LastDayClose_DayNotClosed, parms.Datum);
                return resStat;
            }
            // Only the first closure found is printed, with isPredbezna false so the closing
            // template is used rather than the report one.
            return doTlacUzavierky(stat.DenneUzavierky[0], parms.TlacVystup, false, parms.Printer);

        }

        /// <summary>
        /// Computes an interval closure from stored stamps between DatumOd and DatumDo and prints
        /// it; DateTime.MinValue and DateTime.MaxValue act as open ends whose dates are then taken
        /// from the stamps found.
        /// </summary>
        private IntervalovaUzavierkaStatus doIntervalovaUzavierka(IntervalovaUzavierkaPars parms)
        {
            #region Vypocitanie podkladov do uzavierky
            // PoslednyBlok starts at -1 and stays there until the first in-range stamp is met,
            // which is how the code after the walk knows whether anything was found.
            IntervalovaUzavierka uz = new IntervalovaUzavierka();
            uz.DatumUzavierkyOd = parms.DatumOd;
            uz.DatumUzavierkyDo = parms.DatumDo;
            uz.PoslednyBlok = -1;
            uz.DatumVytvorenia = DateTime.Now;

            // The VAT breakdown object exists only when RozpisDph is requested, and the ticket
            // branch below adds to it only under the same flag.
            if (parms.RozpisDph)
            {
                uz.RozpisPD = new DennaUzavierkaRozpis(parms.DatumDo);
            }

            try
            {

                ChduDriver().CreateMessageStamp();

                // The walk starts at the last stored block reported for the date range and moves
                // towards older blocks.
                long PosledBlok = getLastChduMessage(this.ChduDriver(), parms.DatumOd, parms.DatumDo);

                // PsblKoniecIntUz caps the starting block: for a last block of 900 and
                // PsblKoniecIntUz of 850, the walk starts at 850.
                if (parms.PsblKoniecIntUz < PosledBlok)
                    PosledBlok = parms.PsblKoniecIntUz;

                ChduStoredInfo chduInfo = ChduDriver().GetChduStoredInfo();

                // The lower bound is the larger of the storage's first block and PrsblKoniecIntUz.
                // For StartChduID 1 and PrsblKoniecIntUz 400, blocks down to 401 are visited,
                // because the loop stops once PosledBlok is no longer above the bound.
                long chduFirst = chduInfo.StartChduID;

                if (chduFirst < parms.PrsblKoniecIntUz)
                {
                    chduFirst = parms.PrsblKoniecIntUz;
                }

                #region Prechod zapisov na CHDU
                // PrvyBlok remembers the block visited in the current pass, and long.MaxValue
                // means no pass has run yet; PosledBlok_Original keeps the start point for the
                // fallback after the loop.
                long PrvyBlok = long.MaxValue;
                long PosledBlok_Original = PosledBlok;
                // Each pass must lower PosledBlok by at least one block so that the loop ends.
                while (PosledBlok > chduFirst)
                {
                    PrvyBlok = PosledBlok;

                    // The index tells whether the block holds a stamped message, and of which
                    // type, before the full stamp block is read.
                    ChduBlockIndex idx = ChduDriver().ReadBlockIndex(PosledBlok);

                    // Only sale, correct-sale and correction-receipt messages, online or
                    // offline-acknowledged, contribute to the totals; every other block is simply
                    // stepped over.
                    if (idx.IsStampMessage && (idx.MessageType == EMessageType.Sale || idx.MessageType == EMessageType.SaleOfflineAck || idx.MessageType == EMessageType.CorrectSale || idx.MessageType == EMessageType.CorrectSaleOfflineAck || idx.MessageType == EMessageType.CorrectionReceipt || idx.MessageType == EMessageType.CorrectionReceiptOfflineAck))
                    {
                        MessageStampBlock msb = ChduDriver().ReadStampBlock(PosledBlok);
                        if (msb != null)
                        {
                            if (msb.Stamp != null)
                            {
                                // velky skok
                                if (msb.Stamp.Date < parms.DatumOd)
                                {
                                    // Blocks are visited from newest to oldest, so the first stamp
                                    // older than DatumOd ends the whole walk and older blocks are
                                    // never examined.
                                    break;
                                }
                                // maly skok
                                else if (msb.Stamp.Date > parms.DatumDo)
                                {
                                    // A stamp newer than DatumDo is skipped by stepping back the
                                    // length of its message, with at least one block, like the
                                    // guarded step below.
                                    PosledBlok -= msb.MessageBlockNumber == 0 ? 1 : msb.MessageBlockNumber;
                                    // The continue skips the start-date lookup at the end of the
                                    // pass, so a stamp newer than DatumDo never sets
                                    // DatumUzavierkyOd.
                                    continue;
                                }



                                // Online Sale messages add to the Prihlasene counters and sums,
                                // and SaleOfflineAck messages add to the Neprihlasene ones. For
                                // each receipt type, the count, the per-payment count, the amount
                                // and the per-payment amount are raised together.
                                switch (msb.Stamp.GetReceiptType())
                                {
                                    case EReceiptType.CashDeposit:
                                        if (msb.MessageType == EMessageType.Sale)
                                        {
                                            uz.PocetPrihlasene.Vklad += 1;
                                            uz.PocetPrihlasene.PlatidlaVklad.AddPocet(msb.Stamp);

                                            uz.SumaPrihlasene.Vklad += msb.Stamp.Amount;
                                            uz.SumaPrihlasene.PlatidlaVklad.AddSumu(msb.Stamp);
                                        }
                                        else if (msb.MessageType == EMessageType.SaleOfflineAck)
                                        {
                                            uz.PocetNeprihlasene.Vklad += 1;
                                            uz.PocetNeprihlasene.PlatidlaVklad.AddPocet(msb.Stamp);

                                            uz.SumaNeprihlasene.Vklad += msb.Stamp.Amount;
                                            uz.SumaNeprihlasene.PlatidlaVklad.AddSumu(msb.Stamp);
                                        }
                                        break;

                                    case EReceiptType.CashWithdrawal:
                                        if (msb.MessageType == EMessageType.Sale)
                                        {
                                            uz.PocetPrihlasene.Vyber += 1;
                                            uz.PocetPrihlasene.PlatidlaVyber.AddPocet(msb.Stamp);

                                            uz.SumaPrihlasene.Vyber += msb.Stamp.Amount;
                                            uz.SumaPrihlasene.PlatidlaVyber.AddSumu(msb.Stamp);
                                        }
                                        else if (msb.MessageType == EMessageType.SaleOfflineAck)
                                        {
                                            uz.PocetNeprihlasene.Vyber += 1;
                                            uz.PocetNeprihlasene.PlatidlaVyber.AddPocet(msb.Stamp);

                                            uz.SumaNeprihlasene.Vyber += msb.Stamp.Amount;
                                            uz.SumaNeprihlasene.PlatidlaVyber.AddSumu(msb.Stamp);
                                        }
                                        break;

                                    case EReceiptType.CashRegisterTicket:
                                        if (msb.MessageType == EMessageType.Sale)
                                        {
                                            uz.PocetPrihlasene.PokladnicnyDoklad += 1;
                                            uz.PocetPrihlasene.PlatidlaPokladnicnyDoklad.AddPocet(msb.Stamp);

                                            uz.SumaPrihlasene.PokladnicnyDoklad += msb.Stamp.Amount;
                                            uz.SumaPrihlasene.PlatidlaPokladnicnyDoklad.AddSumu(msb.Stamp);
                                        }
                                        else if (msb.MessageType == EMessageType.SaleOfflineAck)
                                        {
                                            uz.PocetNeprihlasene.PokladnicnyDoklad += 1;
                                            uz.PocetNeprihlasene.PlatidlaPokladnicnyDoklad.AddPocet(msb.Stamp);

                                            uz.SumaNeprihlasene.PokladnicnyDoklad += msb.Stamp.Amount;
                                            uz.SumaNeprihlasene.PlatidlaPokladnicnyDoklad.AddSumu(msb.Stamp);
                                        }
                                        // With RozpisDph set, the full message is read again so
                                        // that its VAT recapitulation can be added line by line to
                                        // RozpisPD; c counts the lines added.
                                        if (parms.RozpisDph)
                                        {
                                            ChduMessage chduDoklad = ChduDriver().ReadMessage(PosledBlok);

                                            DataMessage dat = new DataMessage(chduDoklad.Request, chduDoklad.Response, chduDoklad.PrintMessage, chduDoklad.Stamp);

                                            if (dat != null)
                                            {
                                                BramelinDrvRekap rekap = dat.getRekapitulaciaDPH();

                                                int c = 0;

                                                if (rekap != null)
                                                {
                                                    foreach (BramelinDrvPolozkaRozpisuDPH rozpisDoklad in rekap.GetRozpisDPH())
                                                    {
                                                        c++;
                                                        uz.RozpisPD.AddPolozkuRozpisu(new PolozkaRozpisuDPH()
                                                        {
                                                            Uroven = BConvert.ConvertToEnum(rozpisDoklad.Uroven, UrovenDPH.B),
                                                            Sadzba = rozpisDoklad.Sadzba,
                                                            Zaklad = rozpisDoklad.Zaklad,
                                                            DPH = rozpisDoklad.DPH
                                                        });
                                                    }

                                                }

                                                // When a ticket has no recapitulation lines and was
                                                // created before GetDatumZmenyDPH, three lines are
                                                // built from the message's own tax fields instead:
                                                // level B at 0, H at 20 and D1 at 10. An empty field
                                                // counts as "0".
                                                if (c == 0 && dat.createDateDT < BramelinDrvPovoleneSadzbyDPH.GetDatumZmenyDPH())
                                                {
                                                    uz.RozpisPD.AddPolozkuRozpisu(new PolozkaRozpisuDPH()
                                                    {
                                                        Uroven = UrovenDPH.B,
                                                        Sadzba = 0.0,
                                                        Zaklad = MessageUtils.getDoubleFromString(string.IsNullOrEmpty(dat.getTaxFreeAmount()) ? "0" : dat.getTaxFreeAmount()),
                                                        DPH = 0.0
                                                    });
                                                    uz.RozpisPD.AddPolozkuRozpisu(new PolozkaRozpisuDPH()
                                                    {
                                                        Uroven = UrovenDPH.H,
                                                        Sadzba = 20.0,
                                                        Zaklad = MessageUtils.getDoubleFromString(string.IsNullOrEmpty(dat.getTaxBaseBasic()) ? "0" : dat.getTaxBaseBasic()),
                                                        DPH = MessageUtils.getDoubleFromString(string.IsNullOrEmpty(dat.getBasicVatAmount()) ? "0" : dat.getBasicVatAmount())
                                                    });
                                                    uz.RozpisPD.AddPolozkuRozpisu(new PolozkaRozpisuDPH()
                                                    {
                                                        Uroven = UrovenDPH.D1,
                                                        Sadzba = 10.0,
                                                        Zaklad = MessageUtils.getDoubleFromString(string.IsNullOrEmpty(dat.getTaxBaseReduced()) ? "0" : dat.getTaxBaseReduced()),
                                                        DPH = MessageUtils.getDoubleFromString(string.IsNullOrEmpty(dat.getReducedVatAmount()) ? "0" : dat.getReducedVatAmount())
                                                    });
                                                }
                                            }

                                        }

                                        break;
                                    case EReceiptType.InvoicePayment:
                                        if (msb.MessageType == EMessageType.Sale)
                                        {
                                            uz.PocetPrihlasene.UhradaFaktury += 1;
                                            uz.PocetPrihlasene.PlatidlaUhradaFaktury.AddPocet(msb.Stamp);

                                            uz.SumaPrihlasene.UhradaFaktury += msb.Stamp.Amount;
                                            uz.SumaPrihlasene.PlatidlaUhradaFaktury.AddSumu(msb.Stamp);
                                        }
                                        else if (msb.MessageType == EMessageType.SaleOfflineAck)
                                        {
                                            uz.PocetNeprihlasene.UhradaFaktury += 1;
                                            uz.PocetNeprihlasene.PlatidlaUhradaFaktury.AddPocet(msb.Stamp);

                                            uz.SumaNeprihlasene.UhradaFaktury += msb.Stamp.Amount;
                                            uz.SumaNeprihlasene.PlatidlaUhradaFaktury.AddSumu(msb.Stamp);

                                        }
                                        break;

                                    // Opravenka receipts are counted only for CorrectionReceipt
                                    // messages; offline-acknowledged ones add nothing here.
                                    case EReceiptType.Opravenka:
                                        if (msb.MessageType == EMessageType.CorrectionReceipt)
                                        {
                                            uz.PocetPrihlasene.Oprava += 1;
                                            uz.PocetPrihlasene.PlatidlaOprava.AddPocet(msb.Stamp);

                                            uz.SumaPrihlasene.Oprava += msb.Stamp.Amount;
                                            uz.SumaPrihlasene.PlatidlaOprava.AddSumu(msb.Stamp);
                                        }
                                        break;

                                    // Exchange receipts are counted only for
                                    // CorrectionReceiptOfflineAck, and always into the Prihlasene
                                    // totals. The amount goes only to the per-payment
                                    // PlatidlaZamena sum, not to a Zamena total.
                                    case EReceiptType.Exchange:
                                        if (msb.MessageType == EMessageType.CorrectionReceiptOfflineAck)
                                        {
                                            uz.PocetPrihlasene.Zamena += 1;
                                            uz.PocetPrihlasene.PlatidlaZamena.AddPocet(msb.Stamp);

                                            uz.SumaPrihlasene.PlatidlaZamena.AddSumu(msb.Stamp);
                                        }
                                        break;

                                    // RegistersPosition only raises counts; no amount is added.
                                    case EReceiptType.RegistersPosition:
                                        if (msb.MessageType == EMessageType.CorrectSale)
                                        {
                                            uz.PocetPrihlasene.Poloha += 1;
                                        }
                                        else if (msb.MessageType == EMessageType.CorrectSaleOfflineAck)
                                        {
                                            uz.PocetNeprihlasene.Poloha += 1;
                                        }
                                        break;
                                }
                                // The first in-range stamp is the newest one, so it alone sets
                                // PoslednyBlok and the ending balances; with an open-ended
                                // DatumDo, the closure's end date becomes that stamp's date.
                                if (uz.PoslednyBlok == -1)
                                {
                                    uz.PoslednyBlok = PosledBlok;
                                    uz.KonecnyZostatok = msb.Stamp.Total_P1;
                                    uz.KonecnyZostatok_P2 = msb.Stamp.Total_P2;
                                    uz.KonecnyZostatok_P3 = msb.Stamp.Total_P3;
                                    uz.KonecnyZostatok_P4 = msb.Stamp.Total_P4;
                                    uz.KonecnyZostatok_P5 = msb.Stamp.Total_P5;

                                    if (parms.DatumDo == DateTime.MaxValue)
                                    {
                                        uz.DatumUzavierkyDo = msb.Stamp.Date;
                                    }
                                }
                                // These values are overwritten on every in-range stamp, so after
                                // the walk they describe the oldest stamp reached: PrvyBlok is its
                                // block and the starting balance is its total before its own
                                // amount.
                                uz.PrvyBlok = PosledBlok;

                                // Example for payment 1: Total_P1 150, Amount_P1 50 and Vydavok 10
                                // give a starting balance of 110. The other payments do not add
                                // Vydavok.
                                uz.PociatocnyZostatok = msb.Stamp.Total_P1 - msb.Stamp.Amount_P1 + msb.Stamp.Vydavok;
                                uz.PociatocnyZostatok_P2 = msb.Stamp.Total_P2 - msb.Stamp.Amount_P2;
                                uz.PociatocnyZostatok_P3 = msb.Stamp.Total_P3 - msb.Stamp.Amount_P3;
                                uz.PociatocnyZostatok_P4 = msb.Stamp.Total_P4 - msb.Stamp.Amount_P4;
                                uz.PociatocnyZostatok_P5 = msb.Stamp.Total_P5 - msb.Stamp.Amount_P5;

                                // With an open-ended DatumOd, the start date follows each in-range
                                // stamp and so ends at the oldest one.
                                if (parms.DatumOd == DateTime.MinValue)
                                {
                                    uz.DatumUzavierkyOd = msb.Stamp.Date;
                                }
                                
                            }
                            // Steps back over the whole message, by at least one block; a stamp
                            // block without a stamp is stepped over in the same way.
                            PosledBlok -= msb.MessageBlockNumber == 0 ? 1 : msb.MessageBlockNumber;
                        }
                        else
                        {
                            // If the stamp block could not be read, the index's block count is
                            // used instead, again with at least one block.
                            PosledBlok -= idx.BlockNumber == 0 ? 1 : idx.BlockNumber;
                        }

                    }
                    else if (idx != null)
                    {
                        PosledBlok -= idx.BlockNumber == 0 ? 1 : idx.BlockNumber;
                    }
                    else
                    {
                        // Without an index, the walk moves back a single block.
                        PosledBlok -= 1;
                    }

                    // With an open-ended DatumOd and a PrsblKoniecIntUz limit, the start date is
                    // taken from the message at the block just visited, whatever its type; a
                    // failed read leaves the date unchanged.
                    if ((parms.DatumOd == DateTime.MinValue) && parms.PrsblKoniecIntUz != long.MinValue && PrvyBlok != long.MaxValue && PrvyBlok != -1)
                    {
                        try
                        {
                            var msg = ChduDriver().ReadMessage(PrvyBlok);
                            if ((msg != null) && (msg.Stamp != null))
                            {
                                uz.DatumUzavierkyOd = msg.Stamp.Date;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                #endregion

                // When no in-range stamp was found, the stamp at the starting block fills both the
                // ending and the starting balances with the same totals, so the closure shows no
                // movement. PrvyBlok is then set to where the walk stopped.
                if (uz.PoslednyBlok == -1)
                {
                    MessageStampBlock msb = ChduDriver().ReadStampBlock(PosledBlok_Original);
                    if (msb != null)
                    {
                        uz.PoslednyBlok = PosledBlok_Original;
                        uz.KonecnyZostatok = msb.Stamp.Total_P1;
                        uz.KonecnyZostatok_P2 = msb.Stamp.Total_P2;
                        uz.KonecnyZostatok_P3 = msb.Stamp.Total_P3;
                        uz.KonecnyZostatok_P4 = msb.Stamp.Total_P4;
                        uz.KonecnyZostatok_P5 = msb.Stamp.Total_P5;

                        if (parms.DatumDo == DateTime.MaxValue)
                        {
                            uz.DatumUzavierkyDo = msb.Stamp.Date;
                        }

                        uz.PrvyBlok = PosledBlok;
                        uz.PociatocnyZostatok = msb.Stamp.Total_P1;
                        uz.PociatocnyZostatok_P2 = msb.Stamp.Total_P2;
                        uz.PociatocnyZostatok_P3 = msb.Stamp.Total_P3;
                        uz.PociatocnyZostatok_P4 = msb.Stamp.Total_P4;
                        uz.PociatocnyZostatok_P5 = msb.Stamp.Total_P5;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while collecting returns an error status, and nothing is printed.
                return new IntervalovaUzavierkaStatus(ex);

            }
            #endregion

            // The computed closure is printed with the Active_Closure template and no extra print
            // parameters.
            IntervalovaUzavierkaStatus stat = doTlacIntervalovaUzavierka(uz, parms.TlacVystup, API_MESSAGES.Active_Closure, null, printer: parms.Printer);
            return stat;

        }


        /// <summary>
        /// Prints an interval closure under the given template id, but only when TlacVystup is not
        /// None.
        /// </summary>
        private IntervalovaUzavierkaStatus doTlacIntervalovaUzavierka(IntervalovaUzavierka uzv, TlacVystup TlacVystup, string templateId, PrintParams PrintParams, string printer)
        {

            // The closure is attached before printing, so callers get the data even when printing
            // is off or fails.
            IntervalovaUzavierkaStatus stat = new IntervalovaUzavierkaStatus() { Uzavierka = uzv };

            if (TlacVystup != TlacVystup.None)
            {


                PrintParams prms = new PrintParams();
                // The closure writes its own values into prms, with tg and the payment definitions
                // from st.GetPayments() passed along.
                uzv.FillPrintParams(prms, tg, st.GetPayments());

                if (PrintParams != null)
                {
                    // Caller-supplied parameters are added after the closure's own ones.
                    prms.Add(PrintParams);
                }

                BramelinDrvAPITlacTextParams params1 = new BramelinDrvAPITlacTextParams() { SablonaId = templateId, PrintParams = prms, TlacVystup = TlacVystup };
                // A template or print failure is swallowed: the status keeps its closure and HTML
                // stays unset.
                try
                {
                    var parms = params1.BuildTemplate();
                    stat.HTML = st.PrintTextTemplated(parms, TlacVystup, EMessageType.ActiveClose, printer);
                }
                catch (System.Exception)
                {

                }
            }

            return stat;
        }


        /// <summary>
        /// Predbezna uzavierka
        /// </summary>
        /// <param name="parms">Tlac vystup</param>
        /// <returns>Predbezna uzavierka</returns>
        private PredbeznaUzavierkaStatus doPredbeznaUzavierka(PredbeznaUzavierkaPars parms)
        {
            // The request is forwarded to doCallRestMethod when tj is set, as in the other closure
            // entry points.
            if (tj != null)
            {
                return (PredbeznaUzavierkaStatus)doCallRestMethod(parms);
            }

            getBramelinStatus();

            // The parameterless variant always reports OK, so it is the null check below that
            // detects a missing closure.
            PredbeznaUzavierkaStatus st = doPredbeznaUzavierka();

            if (!st.OK)
            {
                return st;
            }
            if (st.DennaUzavierka == null)
            {
                // Uses the same error code 4022 as printing does, but the message is used without
                // a date formatted into it.
                return new PredbeznaUzavierkaStatus() { OK = false, ErrorCode = 4022, Message = BramelinDrvAPI.API_MESSAGES.LastDayClose_DayNotClosed };
            }
            if (parms.TlacVystup != TlacVystup.None)
            {
                // isPredbezna true selects the report template. Only HTML is copied back, so a
                // print failure does not change OK on the returned status.
                TlacUzavierkyStatus templateStatus = doTlacUzavierky(st.DennaUzavierka, parms.TlacVystup, true, parms.Printer);
                st.HTML = templateStatus.HTML;
            }
            return st;


        }


        /// <summary>
        /// Dekodovanie a tlac denej uzavierky
        /// </summary>
        /// <param name="du">Denna uzavierka</param>
        /// <param name="TlacVystup">Vystup tlace</param>
        /// <returns>Tlac uzavierky</returns>
        private TlacUzavierkyStatus doTlacUzavierky(DennaUzavierka du, TlacVystup TlacVystup, bool isPredbezna, string printer)
        {

            PrintParams prms = new PrintParams();
            du.FillPrintParams(prms, tg, st.GetPayments());

            // isPredbezna chooses between Report_EOD_Description and Close_EOD_Description as the
            // template id; both print under the ActiveClose message type.
            BramelinDrvAPITlacTextParams params1 = new BramelinDrvAPITlacTextParams() { SablonaId = (isPredbezna) ? API_MESSAGES.Report_EOD_Description : API_MESSAGES.Close_EOD_Description, PrintParams = prms, TlacVystup = TlacVystup };
            try
            {
                var parms = params1.BuildTemplate();
                var html = st.PrintTextTemplated(parms, params1.TlacVystup, EMessageType.ActiveClose, printer);
                return new TlacUzavierkyStatus() { HTML = html };
            }
            catch (System.Exception ex)
            {
                // Failures in building or printing become an error status instead of an exception.
                return new TlacUzavierkyStatus(ex);
            }
        }



        /// <summary>
        /// Test Bramelin ready pre prevadzku
        /// </summary>
        /// <returns>Status dokumentu</returns>
        private BramelinDrvAPIStatus doIsBramelinReady(IsBramelinReadyParams parms)
        {

            // A negative MaxRozdielDatumov disables the clock check, as does a Datum left at
            // DateTime.MinValue.
            if (parms.MaxRozdielDatumov >= 0)
            {
                try
                {
                    if (parms.Datum != DateTime.MinValue)
                    {
                        // The difference is positive when Datum is ahead of the local clock; only
                        // its absolute size in seconds is compared with MaxRozdielDatumov.
                        TimeSpan rozdiel = parms.Datum - DateTime.Now;
                        if (Math.Abs(rozdiel.TotalSeconds) > parms.MaxRozdielDatumov)
                        {
                            string s = API_MESSAGES.TaxislIsReady_DatePrintedIsNotTodayDate;

                            // Only the largest non-zero whole unit is appended, and the casts
                            // truncate toward zero. For example, a Datum 2 h 10 min behind now
                            // gives TotalDays -0.09, which becomes 0, and TotalHours -2.17, which
                            // becomes 2, so the hour text with 2 is added. A gap under one second
                            // adds no unit text.
                            if (Math.Abs((int)rozdiel.TotalDays) > 0)
                            {
                                s += string.Format(API_MESSAGES.TaxislIsReady_DayCount, Math.Abs((int)rozdiel.TotalDays));
                            }
                            else if (Math.Abs((int)rozdiel.TotalHours) > 0)
                            {
                                s += string.Format(API_MESSAGES.TaxislIsReady_HourCount, Math.Abs((int)rozdiel.TotalHours));
                            }
                            else if (Math.Abs((int)rozdiel.TotalMinutes) > 0)
                            {
                                s += string.Format(API_MESSAGES.TaxislIsReady_MinuteCount, Math.Abs((int)rozdiel.TotalMinutes));
                            }
                            else if (Math.Abs((int)rozdiel.TotalSeconds) > 0)
                            {
                                s += string.Format(API_MESSAGES.TaxislIsReady_SecondsCount, Math.Abs((int)rozdiel.TotalSeconds));
                            }

                            // Error 5003 is returned before the device status is read.
                            return new BramelinDrvAPIStatus() { OK = false, ErrorCode = 5003, Message = s };
                        }
                    }


                }
                catch (Exception ex)
                {
                    // Any exception in the check becomes error 8888 carrying the exception's
                    // message.
                    return new BramelinDrvAPIStatus() { OK = false, ErrorCode = 8888, Message = ex.Message };
                }

            }

            BramelinDrvStatusResult statusResult = st.GetStatus(parms.Printer);
            if (statusResult != null)
            {
                if (statusResult.ErrorCode == 0)
                {
                    // With no error, a set lowest warning bit is turned into a failure with
                    // ErrorCode 1; other warning bits leave the result as it is. A null result
                    // goes to the status constructor unchanged.
                    if ((statusResult.WarningCode & 1) == 1)
                    {
                        statusResult.OK = false;
                        statusResult.ErrorCode = 1;
                    }
                }
            }

            return new BramelinDrvAPIStatus(statusResult);
        }

        /// <summary>
        /// Status taxisu
        /// </summary>
        /// <returns>Status taxisu</returns>
        private BramelinDrvAPIStatus doGetBramelinStatus()
        {
            try
            {
                BramelinDrvAPIStatus resstat = null;
                // basicBramelinStatus(true) is checked first, and st.GetStatus() is asked only
                // when it reports OK.
                BramelinStatus taxStat = basicBramelinStatus(true);
                if (!taxStat.OK)
                {
                    resstat = new BramelinDrvAPIStatus(taxStat);
                }
                else
                {
                    resstat = new BramelinDrvAPIStatus(st.GetStatus());
                }
                // UserMessage is attached in both cases.
                resstat.UserMessage = UserMessage;

                return resstat;

            }
            catch (System.Exception ex)
            {
                return new BramelinDrvAPIStatus(ex);

            }
        }

        /// <summary>
        /// Nastavenie parametrov tlaciarni
        /// </summary>
        /// <returns>Status operacie</returns>
        private BramelinStatus BramelinNastavTlaciarenDriver(BramelinNastavTlaciarentParams parms)
        {
            try
            {
                // The two settings are applied one after the other with no rollback: if the second
                // call fails, the new baud rate stays set.
                ChduDriver().SetPrinterBaudRate(parms.Rychlost);
                ChduDriver().SetPrinterCheckReady(parms.KontrolovatPripojenie);

                return new BramelinStatus() { OK = true, ErrorCode = 0, Message = String.Empty };
            }
            catch (BramelinDrvException ex)
            {
                // Driver exceptions keep their own error code, while any other exception reports
                // -1.
                return new BramelinStatus() { OK = false, ErrorCode = ex.ErrorCode, Message = ex.Message };
            }
            catch (System.Exception ex)
            {
                return new BramelinStatus() { OK = false, ErrorCode = -1, Message = ex.Message };

            }
        }

        /// <summary>
        /// Nastav RS232 rychlost
        /// </summary>
        /// <returns>Status operacie</returns>
        private BramelinStatus BramelinNastavRS232(BramelinNastavRS232Params parms)
        {
            try
            {
                ChduDriver().SetBaudRateRS232(parms.Rychlost);
                return new BramelinStatus() { OK = true, ErrorCode = 0, Message = String.Empty };
            }
            catch (System.Exception ex)
            {
                // Unlike the printer setting, every exception here goes through the BramelinStatus
                // exception constructor.
                return new BramelinStatus(ex);
            }

        }


        /// <summary>
        /// Vrati verziu BramelinDrvAPI.dll
        /// </summary>
        /// <returns>Verzia BramelinDrvAPI.dll</returns>
        public static string GetAssemblyVersion()
        {
            // Reports the file version resource of the file this assembly was loaded from, which
            // can differ from the assembly version.
            var assembly = Assembly.GetExecutingAssembly();
            var fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);

            return fileVersionInfo.FileVersion;
        }

        public static string GetAssemblyPath()
        {
            var assembly = Assembly.GetExecutingAssembly();

            return Path.GetDirectoryName(assembly.Location);
        }


        /// <summary>
        /// Records a move of money between two payment types of the same currency and prints a slip
        /// for it.
        /// </summary>
        private BramelinZamenaPlatidlaStatus doZamenaPlatidla(BramelinZamenaPlatidlaParams parms)
        {
            getBramelinStatus();

            PrintParams prms;


            BramelinDrv.Print.PrintSettings.PaymentDefs pds = st.GetPayments();
            // Both payment definitions are looked up by the numeric values of the ZobratZ and
            // VlozitDo enums.
            BramelinDrv.Print.PrintSettings.PaymentDef from = pds.GetPayment((int)parms.ZobratZ), to = pds.GetPayment((int)parms.VlozitDo);

            // The exchange is refused with 8014 before anything is written when the two payments
            // use different currencies.
            if (from.Currency != to.Currency)
            {
                return new BramelinZamenaPlatidlaStatus() { OK = false, ErrorCode = 8014, Message = string.Format(API_MESSAGES.CKALoan_CurrencyTypesNotMatching, from.Currency, to.Currency) };
            }
            BramelinZamenaPlatidlaMessage tzpm = new BramelinZamenaPlatidlaMessage(parms);
            // The exchange is written to storage before anything is printed, so a later print
            // failure does not undo it.
            BramelinDrv.CHDU.ChduResultWriteBlock res = ChduDriver().WriteCorrectMessage(tzpm, false);

            prms = new PrintParams();
            // Both date parameters use the current culture; the first spells out day and month
            // names, while the second is fully numeric.
            prms.AddPrintParam(API_MESSAGES.CKALoan_Datum, DateTime.Now.ToString("dddd d. MMMM yyyy H:mm:ss"));
            prms.AddPrintParam(API_MESSAGES.CKALoan_Datum2, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            prms.AddPrintParam(API_MESSAGES.CKALoan_Od, from.Payment);
            // Both amounts come from Suma_od, with the source shown negated and the target as it
            // is, formatted with N2. A Suma_od of 25 prints as -25.00 and 25.00, with separators
            // depending on the culture.
            prms.AddPrintParam(API_MESSAGES.CKALoan_Suma, (-1M * tzpm.Suma_od).ToString("N2"));
            prms.AddPrintParam(API_MESSAGES.CKALoan_Mena, from.Currency);
            prms.AddPrintParam(API_MESSAGES.CKALoan_Do, to.Payment);
            prms.AddPrintParam(API_MESSAGES.CKALoan_Suma2, tzpm.Suma_od.ToString("N2"));
            prms.AddPrintParam(API_MESSAGES.CKALoan_Mena2, to.Currency);
            prms.AddPrintParam(API_MESSAGES.CKALoan_Dovod, parms.Dovod);


            BramelinDrvAPITlacTextParams tpt = new BramelinDrvAPITlacTextParams() { SablonaId = API_MESSAGES.CKALoan_CKATemplateId_1, PrintParams = prms, TlacVystup = parms.TlacVystup };
            string html = String.Empty;

            try
            {
                html = st.PrintTextTemplated(tpt.BuildTemplate(), tpt.TlacVystup, EMessageType.PaymentExchange, tpt.Printer);
            }
            catch (System.Exception)
            {

                // A print failure still returns the write result, only without HTML.
                return new BramelinZamenaPlatidlaStatus(res);
            }

            BramelinZamenaPlatidlaStatus retstat = new BramelinZamenaPlatidlaStatus(res);
            retstat.HTML = html;

            return retstat;
        }

    }
}
