/*
 * Collects a daily closing's VAT breakdown as a list of items, one per Sadzba and Uroven pair, and
 * turns it into print parameters. Items enter through PridajPolozku (or its alias
 * AddPolozkuRozpisu), which merges an item into an existing one with the same pair instead of
 * adding a duplicate. The total properties recompute their sums from the list on every read, so
 * they follow the current items. NaplnPrintParams (or Vyplnit) then writes per-item, per-rate and
 * grand-total values into a PrintParams, formatting amounts with the given culture and looking up
 * each item's identifier by DatumRozpisu.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using BramelinDrv.Common;

namespace BramelinDrvAPI
{
    /// <summary>
    ///  Denna uzav.
    /// </summary>
    [Serializable]
    public class DennaUzavierkaRozpis
    {
        /// <summary>
        /// The date is later passed to BramelinDrvPovoleneSadzbyDPH.GetIdentifikator, so the same rate
        /// may map to a different identifier depending on this date.
        /// </summary>
        public DennaUzavierkaRozpis(DateTime datum)
        {
            DatumRozpisu = datum ;
            // Starts empty so PridajPolozku and NaplnPrintParams can iterate without a null check;
            // only the total properties guard against a null list set later through the property.
            RozpisDPH = new List<PolozkaRozpisuDPH>();
        }

        /// <summary>
        /// Uses the current local time, which then drives the identifier lookup in
        /// NaplnPrintParams.
        /// </summary>
        public DennaUzavierkaRozpis()
            : this(DateTime.Now)
        {

        }

        /// <summary>
        /// Datum rozpisu.
        /// </summary>
        public DateTime DatumRozpisu { get; set; }

        /// <summary>
        /// Rozpis DPH.
        /// </summary>
        public List<PolozkaRozpisuDPH> RozpisDPH { get; set; }

        /// <summary>
        /// Celkom základ: početčastky základu DPH na denný uzávierke.
        /// </summary>
        public decimal CelkomZaklad
        {
            get
            {
                // Converts each item's Zaklad to decimal before adding, so the total is a decimal
                // sum; a null list yields 0.
                decimal dc = 0;
                if (RozpisDPH != null)
                {
                    foreach (PolozkaRozpisuDPH suma in this.RozpisDPH)
                    {
                        dc += (decimal) suma.Zaklad;
                    }
                }
                return dc;
            }
        }

        /// <summary>
        /// Celkom DPH: počet čiastok DPH na denný uzávierke. 
        /// </summary>
        public decimal CelkomDph
        {
            get
            {
                decimal dc = 0;
                if (RozpisDPH != null)
                {
                    foreach (PolozkaRozpisuDPH suma in this.RozpisDPH)
                    {
                        dc += (decimal) (suma.DPH);
                    }
                }
                return dc;
            }
        }

        /// <summary>
        /// Celkom: počte čiastka základu s DPH na denný uzávierke.
        /// </summary>
        public decimal Celkom
        {
            get
            {
                // Recomputes both sums on each read, e.g. bases 100 and 50 with VAT 20 and 10 give
                // 180.
                return CelkomDph + CelkomZaklad;
            }
        }

        internal void PridajPolozku(PolozkaRozpisuDPH polozka)
        {
            foreach (PolozkaRozpisuDPH existujuca in this.RozpisDPH)
            {
                // Matching needs both Sadzba and Uroven equal, so an item at rate 20 on one level
                // and one at rate 20 on another level stay separate entries.
                if (existujuca.Sadzba == polozka.Sadzba && existujuca.Uroven == polozka.Uroven)
                {
                    // Adds into the stored item in place; the passed item itself is not kept.
                    existujuca.Zaklad += polozka.Zaklad ;
                    existujuca.DPH += polozka.DPH;
                    return;
                }
            }
            // With no match the passed object itself is stored, so later merges change that same
            // object.
            RozpisDPH.Add(polozka);
        }

        internal void AddPolozkuRozpisu(PolozkaRozpisuDPH polozka)
        {
            PridajPolozku(polozka);
        }

        internal void Vyplnit(PrintParams pp, CultureInfo culture)
        {
            NaplnPrintParams(pp, culture);
        }

        internal void NaplnPrintParams(PrintParams pp, CultureInfo culture)
        {
            // Regroups amounts by rate alone, ignoring Uroven: items (rate 20, base 100, VAT 20)
            // and (rate 20, other level, base 50, VAT 10) become one entry with base 150 and VAT
            // 30.
            Dictionary<double, double> dictSadzby_Zaklad = new Dictionary<double, double>();
            Dictionary<double, double> dictSadzby_Dph = new Dictionary<double, double>();

            foreach (PolozkaRozpisuDPH polozka in this.RozpisDPH)
            {
                if (dictSadzby_Zaklad.ContainsKey(polozka.Sadzba))
                {
                    dictSadzby_Zaklad[polozka.Sadzba] += polozka.Zaklad;
                }
                else
                {
                    dictSadzby_Zaklad.Add(polozka.Sadzba, polozka.Zaklad);
                }
                if (dictSadzby_Dph.ContainsKey(polozka.Sadzba))
                {
                    dictSadzby_Dph[polozka.Sadzba] += polozka.DPH;
                }
                else
                {
                    dictSadzby_Dph.Add(polozka.Sadzba, polozka.DPH);
                }

                // The identifier depends on the date, the level name from EnumNazov.Daj and the
                // rate, and it forms part of every per-item parameter key below.
                string identifikator = BramelinDrv.Common.BramelinDrvPovoleneSadzbyDPH.GetIdentifikator(DatumRozpisu, EnumNazov.Daj(polozka.Uroven), polozka.Sadzba);

                // The rate text is padded to two characters, e.g. 5 becomes ' 5'; the last value
                // is base plus VAT for this one item.
                pp.AddPrintParam("DphSum_" + identifikator + "_PovoleneVstupy", identifikator)
                  .AddPrintParam("DphSum_" + identifikator + "_Sadzba", polozka.Sadzba.ToString().PadLeft(2, ' '))
                  .AddPrintParam("//dajZmluvy12T14//oznZaklad//vSz[@hasValue='true' and @id='3']/" + identifikator, polozka.Zaklad.ToString("0.00", culture))
                  .AddPrintParam("DphSum_" + identifikator, polozka.DPH.ToString("0.00", culture))
                  .AddPrintParam("//dajZmluvy12T9//oznVytvorZal_sum_first//vSz[@hasValue='true' and @id='2']/" + identifikator, (polozka.DPH + polozka.Zaklad).ToString("0.00", culture));
            }

            foreach (double d in dictSadzby_Zaklad.Keys)
            {
                // The key suffix uses d.ToString("00.00") without a culture, so its separator
                // follows the current thread culture, while the values use the passed culture;
                // rate 5 gives the suffix 05.00 under a culture with a dot separator.
                pp.AddPrintParam("DphSum_Sadzby" + d.ToString("00.00"), d.ToString("0.00", culture))
                    .AddPrintParam("//dajZmluvy12T14//oznZaklad/Zaklad_" + d.ToString("00.00"), dictSadzby_Zaklad[d].ToString("0.00", culture))
                    .AddPrintParam("//dajZmluvy12T9//oznZaklad/Zaklad_" + d.ToString("00.00"), dictSadzby_Dph[d].ToString("0.00", culture))
                    .AddPrintParam("//dajZmluvy12T14//oznDph_sum_first/DPH_" + d.ToString("00.00"), (dictSadzby_Zaklad[d] + dictSadzby_Dph[d]).ToString("0.00", culture))
                    ;
            }

            // Grand totals come from the properties, so they cover every item regardless of rate
            // or level.
            pp.AddPrintParam("//dajZmluvy12T14//oznDph_sum_first/Suma_Zaklad", CelkomZaklad.ToString("0.00", culture))
                .AddPrintParam("Suma_Dph", CelkomDph.ToString("0.00", culture))
                .AddPrintParam("//dajZmluvy12T14//oznDph_sum_first/Suma", Celkom.ToString("0.00", culture));
        }


    }
}
