/*
 * Translates responses from the driver client into the module's item types. Both methods call
 * Client and treat any exception the same as a missing response, returning false or null, so a
 * failure's cause is not passed on. VratDenneUzavierky maps each daily closing and derives its
 * document range from the block range.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BramelinDrvAPI;

namespace ObneDor.FiscalModul.TordelixBrameLin
{
    /// <summary>Eet uctovky - fiskalny modul</summary>
    public partial class FM
    {
        /// <summary>
        /// The ref list is always replaced with a new one first, so on a false return the caller
        /// gets an empty list, never its old contents or null.
        /// </summary>
        public bool VratDenneUzavierky(ref List<DennaUzavierkaItem> pUzavierky, DateTime pDatumOd, DateTime pDatumDo)
        {
            pUzavierky = new List<DennaUzavierkaItem>();
            // Returns before any call to Client when OK is false.
            if (!this.OK)
                return false;

            // The end date is moved to midnight after pDatumDo's day. For example, 5 Mar 14:30 to
            // 7 Mar 09:00 is sent as 5 Mar 00:00 to 8 Mar 00:00.
            BramelinDrvAPI.DennaUzavierkaPars vstupPars = new BramelinDrvAPI.DennaUzavierkaPars()
            {
                DatumOd = pDatumOd.Date,
                DatumDo = pDatumDo.Date.AddDays(1),
            };
            DennaUzavierkaStatus vystupStatus;
            try
            {
                vystupStatus = Client.DennaUzavierka(vstupPars);
            }
            catch (Exception ex)
            {
                vystupStatus = null;
            }
            // A null status or null list gives false. An empty list gives true with no items.
            if (vystupStatus?.DenneUzavierky == null)
                return false;

            foreach (BramelinDrvAPI.DennaUzavierka bramelin_uz in vystupStatus.DenneUzavierky)
            {
                // The checked count sums throw OverflowException, which is not caught here.
                // DokladStart and DokladKoniec call the same lookup with the two block numbers
                // swapped.
                DennaUzavierkaItem uz = new DennaUzavierkaItem()
                {
                    Datum = bramelin_uz.DatumUzavierky,
                    DatumVytvorenia = bramelin_uz.DatumVytvorenia,
                    BlokStart = bramelin_uz.PrvyBlok,
                    BlokKoniec = bramelin_uz.PoslednyBlok,
                    ZostatokPociatocny = Convert.ToDecimal(bramelin_uz.PociatocnyZostatok),
                    ZostatokKoncovy = Convert.ToDecimal(bramelin_uz.KonecnyZostatok),
                    PocetPD = checked( bramelin_uz.PocetPrihlasene.PokladnicnyDoklad + bramelin_uz.PocetNeprihlasene.PokladnicnyDoklad ),
                    PocetUF = checked( bramelin_uz.PocetPrihlasene.UhradaFaktury + bramelin_uz.PocetNeprihlasene.UhradaFaktury ),
                    PocetVK = checked( bramelin_uz.PocetPrihlasene.Vklad + bramelin_uz.PocetNeprihlasene.Vklad ),
                    PocetVY = checked( bramelin_uz.PocetPrihlasene.Vyber + bramelin_uz.PocetNeprihlasene.Vyber ),
                    SumaPD = bramelin_uz.SumaPrihlasene.PokladnicnyDoklad + bramelin_uz.SumaNeprihlasene.PokladnicnyDoklad,
                    SumaUF = bramelin_uz.SumaPrihlasene.UhradaFaktury + bramelin_uz.SumaNeprihlasene.UhradaFaktury,
                    SumaVK = bramelin_uz.SumaPrihlasene.Vklad + bramelin_uz.SumaNeprihlasene.Vklad,
                    SumaVY = bramelin_uz.SumaPrihlasene.Vyber + bramelin_uz.SumaNeprihlasene.Vyber,
                    DokladStart = VratCisloDokladuChduBlok(bramelin_uz.PrvyBlok, bramelin_uz.PoslednyBlok), //informacie je potrebne zisti na zaklade BlokStart/BlokKoniec
                    DokladKoniec = VratCisloDokladuChduBlok(bramelin_uz.PoslednyBlok, bramelin_uz.PrvyBlok),
                };
                // Items are added in the order the driver returned them.
                pUzavierky.Add(uz);
            }

            return true;
        }

        /// <summary>
        /// Only the year and month of pDatum go into the request with the document number. Unlike
        /// VratDenneUzavierky, there is no OK check before the client is called.
        /// </summary>
        public DokladItem VratDokladInfo(DateTime pDatum, int pCislo)
        {
            BramelinDrvAPI.BramelinDrvAPIDokladInfoPars vstupPars = new BramelinDrvAPI.BramelinDrvAPIDokladInfoPars()
            {
                Rok = pDatum.Year,
                Mesiac = pDatum.Month,
                CisloDokladu = pCislo
            };
            BramelinDrvAPIDokladInfoStatus vystupStatus;
            try
            {
                vystupStatus = Client.GetDokladInfo(vstupPars);
            }
            catch (Exception ex)
            {
                vystupStatus = null;
            }
            // An exception, a null status and a status with OK false all give null, so callers
            // must check for null.
            if (vystupStatus == null)
                return null;
            else if (!vystupStatus.OK)
                return null;
            else
                return new DokladItem()
                {
                    Datum = vystupStatus.Datum,
                    Cislo = vystupStatus.CisloDokladu,
                    Suma = vystupStatus.HodnotaDokladu,
                    Typ = VratTypDokladuSlovom(vystupStatus.TypDokladu),
                    ID = vystupStatus.ExterneCislo,
                    Total = vystupStatus.Total,
                };

        }

    }
} // namespace ObneDor.FiscalModul.TordelixBrameLin
