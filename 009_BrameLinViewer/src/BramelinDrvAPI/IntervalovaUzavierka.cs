/*
 * Holds one interval closing in an XML-serializable shape and writes it into a PrintParamsMap as
 * keyed text entries for a print template. The stored data is the closing's date range, block
 * range, opening and closing balances for five payment slots, and count and sum summaries split
 * into prihlasene and neprihlasene objects. WriteReport is the entry point. It writes dates and
 * balances, groups the balances by the currency of each defined payment slot, then hands off to
 * the static WriteCountSummary and WriteSumSummary, and finally to the breakdown object if one is
 * set. Amounts go through decimal.ToString("N2", culture), so the caller's CultureInfo decides
 * decimal and group separators.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BramelinDrv;
using System.Globalization;
using BramelinDrv.Print.PrintSettings;

namespace BramelinDrvAPI
{
    /// <summary>
    /// Intervalová uzávierka.
    /// Pouziva sa pri tlacoch cez PrintDriver.
    /// </summary>
    [XmlRoot("IntervalovaUzavierka")]
    [Serializable]
    public class IntervalovaUzavierka
    {
        /// <summary>
        /// Creates the two count objects and the two sum objects, because WriteReport passes them
        /// to the summary writers, which dereference them without null checks. RozpisPD is not
        /// created here and stays null until assigned, which is why WriteReport tests it.
        /// XmlSerializer needs this public parameterless constructor to build instances while
        /// reading XML.
        /// </summary>
        public IntervalovaUzavierka()
        {
            // Count summaries for prihlasene and neprihlasene start as fresh, separate objects, so
            // writing to one never changes the other.
            PocetPrihlasene = new DennaUzavierkaPocet();
            PocetNeprihlasene = new DennaUzavierkaPocet();
            // Sum summaries get the same treatment, so every summary property is non-null on a
            // newly built instance.
            SumaPrihlasene = new DennaUzavierkaSuma();
            SumaNeprihlasene = new DennaUzavierkaSuma();
        }

        /// <summary>
        /// Datum a cas uzavierky od.
        /// </summary>
        [XmlElement("DatumOd")]
        public DateTime DatumUzavierkyOd { get; set; }
        /// <summary>
        /// Datum a cas uzavierky do.
        /// </summary>
        [XmlElement("DatumDo")]
        public DateTime DatumUzavierkyDo { get; set; }
        /// <summary>
        /// Datum vytvorenia uzavierky.
        /// </summary>
        [XmlElement("DatumV")]
        public DateTime DatumVytvorenia { get; set; }
        /// <summary>
        /// Prvý blok.
        /// </summary>
        [XmlElement("BlokZ")]
        public Int64 PrvyBlok { get; set; }
        /// <summary>
        /// Posledný blok.
        /// </summary>
        [XmlElement("BlokK")]
        public Int64 PoslednyBlok { get; set; }
        /// <summary>
        /// Pociatocny zostatok v hl. mene.
        /// </summary>
        [XmlElement("ZostP")]
        public Decimal PociatocnyZostatok { get; set; }
        /// <summary>
        /// Pociatocny zostatok v druhej mene.
        /// </summary>
        [XmlElement("ZostP2")]
        public Decimal PociatocnyZostatok_P2 { get; set; }
        /// <summary>
        /// Pociatocny zostatok v tretej mene.
        /// </summary>
        [XmlElement("ZostP3")]
        public Decimal PociatocnyZostatok_P3 { get; set; }
        /// <summary>
        /// Pociatocny zostatok v štvrtej mene.
        /// </summary>
        [XmlElement("ZostP4")]
        public Decimal PociatocnyZostatok_P4 { get; set; }
        /// <summary>
        /// Pociatocny zostatok v piatej mene.
        /// </summary>
        [XmlElement("ZostP5")]
        public Decimal PociatocnyZostatok_P5 { get; set; }
        /// <summary>
        /// Konecny zostatok v hl. mene.
        /// </summary>
        [XmlElement("ZostK")]
        public Decimal KonecnyZostatok { get; set; }
        /// <summary>
        /// Konecny zostatok v druhej mene.
        /// </summary>
        [XmlElement("ZostK2")]
        public Decimal KonecnyZostatok_P2 { get; set; }
        /// <summary>
        /// Konecny zostatok v tretej mene.
        /// </summary>
        [XmlElement("ZostK3")]
        public Decimal KonecnyZostatok_P3 { get; set; }
        /// <summary>
        /// Konecny zostatok v štvrtej mene.
        /// </summary>
        [XmlElement("ZostK4")]
        public Decimal KonecnyZostatok_P4 { get; set; }
        /// <summary>
        /// Konecny zostatok v piatej mene.
        /// </summary>
        [XmlElement("ZostK5")]
        public Decimal KonecnyZostatok_P5 { get; set; }
        /// <summary>
        /// Pocty prihlasene.
        /// </summary>
        [XmlElement("PocetP")]
        public DennaUzavierkaPocet PocetPrihlasene { get; set; }
        /// <summary>
        /// Pocty neprihlasene.
        /// </summary>
        [XmlElement("PocetN")]
        public DennaUzavierkaPocet PocetNeprihlasene { get; set; }
        /// <summary>
        /// Sumy prihlasene.
        /// </summary>
        [XmlElement("SumaP")]
        public DennaUzavierkaSuma SumaPrihlasene { get; set; }
        /// <summary>
        /// Sumy neprihlasene.
        /// </summary>
        [XmlElement("SumaN")]
        public DennaUzavierkaSuma SumaNeprihlasene { get; set; }
        /// <summary>
        /// Rozpis PD.
        /// </summary>
        [XmlElement("RozpisPD")]
        public DennaUzavierkaRozpis RozpisPD { get; set; }


        /// <summary>
        /// Fills fOut with every entry of the interval closing report, in this order: period dates,
        /// opening balances and their total, closing balances and their total, per-currency totals
        /// (only when defs is given), counts, sums, and the optional breakdown. The ci argument
        /// formats the balances and is passed on to both summary writers and to the breakdown
        /// export. The dates use string.Format without a provider, so they follow the current
        /// culture, not ci. Only the four summary properties must be non-null; RozpisPD and defs
        /// may be null.
        /// </summary>
        internal void WriteReport(PrintParamsMap fOut, CultureInfo ci, PaymentDefs defs)
        {
            // The start and end of the period are each written twice. The first pair, keyed
            // ...PeriodaOd and ...PeriodaDo, uses the format pattern returned by Ld.bc(232, 5)
            // with the date as argument {0}.
            fOut.WithEntry(PrinterCommands.ld_IntUzPeriodaOd, string.Format(Ld.bc(232, 5), DatumUzavierkyOd));
            fOut.WithEntry(PrinterCommands.ld_IntUzPeriodaDo, string.Format(Ld.bc(232, 5), DatumUzavierkyDo));
            // The second pair, under the ...Tl keys, formats the same two dates with the pattern
            // from Ld.bc(232, 0), which gives a separately keyed rendering of each date.
            fOut.WithEntry(PrinterCommands.ld_IntUzPeriodaOdTl, string.Format(Ld.bc(232, 0), DatumUzavierkyOd));
            fOut.WithEntry(PrinterCommands.ld_IntUzPeriodaDoTl, string.Format(Ld.bc(232, 0), DatumUzavierkyDo));
            // Each opening balance is formatted as N2 with ci: two decimals plus the culture's
            // group separator. For example, 1234.5 under en-US prints as 1,234.50, and 0 prints as
            // 0.00.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaZostatokP1, PociatocnyZostatok.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaZostatokP2, PociatocnyZostatok_P2.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaZostatokP3, PociatocnyZostatok_P3.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaZostatokP4, PociatocnyZostatok_P4.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaZostatokP5, PociatocnyZostatok_P5.ToString("N2", ci));
            // This total adds all five opening balances regardless of their currencies. For
            // example, 100 + 20 + 50 + 0 + 0 prints 170.00. The currency-aware split is computed
            // further down, and only when defs is supplied.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaZostatokCelkom, (PociatocnyZostatok + PociatocnyZostatok_P2 + PociatocnyZostatok_P3 + PociatocnyZostatok_P4 + PociatocnyZostatok_P5).ToString("N2", ci));
            // Closing balances follow the same N2/ci formatting and the same slot order as the
            // opening balances above, under the IntUzZost keys.
            fOut.WithEntry(PrinterCommands.ld_IntUzZostP1, KonecnyZostatok.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_IntUzZostP2, KonecnyZostatok_P2.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_IntUzZostP3, KonecnyZostatok_P3.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_IntUzZostP4, KonecnyZostatok_P4.ToString("N2", ci));
            fOut.WithEntry(PrinterCommands.ld_IntUzZostP5, KonecnyZostatok_P5.ToString("N2", ci));
            // The closing grand total is likewise a plain sum of all five slots with no currency
            // conversion, so it matches the opening total only if the slot balances net out the
            // same way.
            fOut.WithEntry(PrinterCommands.ld_IntUzZostCelkom, (KonecnyZostatok + KonecnyZostatok_P2 + KonecnyZostatok_P3 + KonecnyZostatok_P4 + KonecnyZostatok_P5).ToString("N2", ci));

            // Without payment definitions the currency grouping is skipped. No per-currency
            // entries are written, but the per-slot and grand totals above and the summaries below
            // still are.
            if (defs != null)
            {
                // currencies1 accumulates opening balances and currencies2 closing balances, both
                // keyed by the currency string of the slot's PaymentDef. A key is always added to
                // both together. That shared key set lets the output loop read currencies2[key]
                // for every key it takes from currencies1 without a lookup failure.
                Dictionary<string, decimal> currencies1 = new Dictionary<string, decimal>();
                Dictionary<string, decimal> currencies2 = new Dictionary<string, decimal>();
                // Slot numbers run 1..5 to match GetPayment's argument and the switch cases. Slot
                // 1 maps to the unsuffixed balance properties, and slots 2..5 map to the _P2.._P5
                // ones.
                for (int i = 1; i <= 5; i++)
                {
                    // GetPayment is asked for each slot number in turn, and a missing definition
                    // comes back as null.
                    PaymentDef pd = defs.GetPayment(i);
                    // A slot without a definition is skipped. Its balances still count in the
                    // grand totals written above, but they appear in no per-currency total.
                    if(pd != null)
                    {
                        // The first time a currency appears, both dictionaries are seeded with 0
                        // so the += in the switch has an entry to add to. Dictionary rejects null
                        // keys, so every defined slot needs a non-null Currency. Example: slots 1
                        // and 3 are "EUR" and slot 2 is "USD", with opening balances 100, 20 and
                        // 50. That gives currencies1 = {EUR: 150, USD: 20}. The closing balances
                        // are added into currencies2 the same way.
                        if (!currencies1.ContainsKey(pd.Currency))
                        {
                            currencies1.Add(pd.Currency, 0);
                            currencies2.Add(pd.Currency, 0);
                        }
                        // Each case adds the slot's opening and closing balance to the same
                        // currency key. Slots that share a currency therefore add up, while
                        // different currencies stay apart. The cases cover exactly the loop's
                        // range 1..5.
                        switch (i)
                        {
                            case 1: currencies1[pd.Currency] += PociatocnyZostatok;
                                currencies2[pd.Currency] += KonecnyZostatok;
                                break;
                            case 2: currencies1[pd.Currency] += PociatocnyZostatok_P2;
                                currencies2[pd.Currency] += KonecnyZostatok_P2;
                                break;
                            case 3: currencies1[pd.Currency] += PociatocnyZostatok_P3;
                                currencies2[pd.Currency] += KonecnyZostatok_P3;
                                break;
                            case 4: currencies1[pd.Currency] += PociatocnyZostatok_P4;
                                currencies2[pd.Currency] += KonecnyZostatok_P4;
                                break;
                            case 5: currencies1[pd.Currency] += PociatocnyZostatok_P5;
                                currencies2[pd.Currency] += KonecnyZostatok_P5;
                                break;
                        }
                    }
                }
                // i1 numbers the currency groups from 1, in the order the dictionary enumerates
                // its keys. With two distinct currencies it takes the values 1 and 2; with one
                // currency used by all five slots only group 1 is written.
                int i1 = 1;
                foreach(string key in currencies1.Keys)
                {
                    // Each group's entry keys are built by formatting the patterns from Ld.bc(232,
                    // 2), (232, 3) and (232, 4) with the group number. The values are, in turn,
                    // the opening total, the closing total and the currency string. Group numbers
                    // above the count of distinct currencies get no entries at all.
                    fOut.WithEntry(string.Format(Ld.bc(232, 2), i1), currencies1[key].ToString("N2", ci));
                    fOut.WithEntry(string.Format(Ld.bc(232, 3), i1), currencies2[key].ToString("N2", ci));
                    fOut.WithEntry(string.Format(Ld.bc(232, 4), i1), key);
                    i1++;
                }
            }

            // Both summary writers read the instance's own prihlasene and neprihlasene objects.
            // These properties have public setters and are dereferenced without checks, so a null
            // assigned to any of them fails here.
            WriteCountSummary(fOut, PocetPrihlasene, PocetNeprihlasene, ci);
            WriteSumSummary(fOut, SumaPrihlasene, SumaNeprihlasene, ci);
            // Only RozpisPD is optional. When it is null, the report simply has no breakdown
            // entries, and everything written before this point stays in fOut.
            if (RozpisPD != null)
                RozpisPD.ExportBreakdown(fOut, ci);
        }

        /// <summary>
        /// Writes count entries for the movement categories PokladnicnyDoklad, UhradaFaktury,
        /// Vklad, Vyber, Poloha, Oprava and Zamena, then for the aggregate from GetPocetPohybov.
        /// For the first four categories, the order is: the prihlasene total with its five per-slot
        /// counts, the same for neprihlasene, then the combined total and five combined per-slot
        /// counts. The combined values are added here, not read from storage. Values are converted
        /// with parameterless ToString(), so the culture argument is not used. Both arguments and
        /// their Platidla* members must be non-null.
        /// </summary>
        internal static void WriteCountSummary(PrintParamsMap fOut, DennaUzavierkaPocet prihlasene, DennaUzavierkaPocet neprihlasene, CultureInfo culture)
        {
            // PokladnicnyDoklad block. Keys with Ka hold the prihlasene category count and Kn the
            // neprihlasene one. H1..H5 and Hn1..Hn5 hold the per-slot counts from
            // PlatidlaPokladnicnyDoklad.Pocet_P1..P5.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDKaPocetP, prihlasene.PokladnicnyDoklad.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHPocetP1, prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHPocetP2, prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHPocetP3, prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHPocetP4, prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHPocetP5, prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P5.ToString());

            // The neprihlasene half reads the same members from the second argument, so swapping
            // the two arguments would swap these keys' values.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDKnPocetP, neprihlasene.PokladnicnyDoklad.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHnPocetP1, neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHnPocetP2, neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHnPocetP3, neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHnPocetP4, neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHnPocetP5, neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P5.ToString());

            // The combined count is computed on the spot. For example, 3 prihlasene and 2
            // neprihlasene give 5 under the Kc key.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDKcPocetP, (prihlasene.PokladnicnyDoklad + neprihlasene.PokladnicnyDoklad).ToString());

            // Combined per-slot counts add the matching Pocet_Pn of both objects, slot by slot.
            // For example, Pocet_P2 values of 1 and 4 write 5 under the Hc2 key.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHcPocetP1, (prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P1 + neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHcPocetP2, (prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P2 + neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHcPocetP3, (prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P3 + neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHcPocetP4, (prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P4 + neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaPDHcPocetP5, (prihlasene.PlatidlaPokladnicnyDoklad.Pocet_P5 + neprihlasene.PlatidlaPokladnicnyDoklad.Pocet_P5).ToString());

            // The UhradaFaktury block repeats the PokladnicnyDoklad layout exactly, with the FU
            // keys, the UhradaFaktury totals and the PlatidlaUhradaFaktury per-slot counts.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUKaPocetP, prihlasene.UhradaFaktury.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHPocetP1, prihlasene.PlatidlaUhradaFaktury.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHPocetP2, prihlasene.PlatidlaUhradaFaktury.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHPocetP3, prihlasene.PlatidlaUhradaFaktury.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHPocetP4, prihlasene.PlatidlaUhradaFaktury.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHPocetP5, prihlasene.PlatidlaUhradaFaktury.Pocet_P5.ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUKnPocetP, neprihlasene.UhradaFaktury.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHnPocetP1, neprihlasene.PlatidlaUhradaFaktury.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHnPocetP2, neprihlasene.PlatidlaUhradaFaktury.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHnPocetP3, neprihlasene.PlatidlaUhradaFaktury.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHnPocetP4, neprihlasene.PlatidlaUhradaFaktury.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHnPocetP5, neprihlasene.PlatidlaUhradaFaktury.Pocet_P5.ToString());

            // The combined UhradaFaktury count, like the other combined counts, adds the
            // prihlasene and neprihlasene values before converting them to text.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUKcPocetP, (prihlasene.UhradaFaktury + neprihlasene.UhradaFaktury).ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHcPocetP1, (prihlasene.PlatidlaUhradaFaktury.Pocet_P1 + neprihlasene.PlatidlaUhradaFaktury.Pocet_P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHcPocetP2, (prihlasene.PlatidlaUhradaFaktury.Pocet_P2 + neprihlasene.PlatidlaUhradaFaktury.Pocet_P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHcPocetP3, (prihlasene.PlatidlaUhradaFaktury.Pocet_P3 + neprihlasene.PlatidlaUhradaFaktury.Pocet_P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHcPocetP4, (prihlasene.PlatidlaUhradaFaktury.Pocet_P4 + neprihlasene.PlatidlaUhradaFaktury.Pocet_P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaFUHcPocetP5, (prihlasene.PlatidlaUhradaFaktury.Pocet_P5 + neprihlasene.PlatidlaUhradaFaktury.Pocet_P5).ToString());

            // The Vklad block has the same three-part layout (prihlasene, neprihlasene, combined)
            // under the VI keys, reading Vklad and PlatidlaVklad.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIKaPocetP, prihlasene.Vklad.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHPocetP1, prihlasene.PlatidlaVklad.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHPocetP2, prihlasene.PlatidlaVklad.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHPocetP3, prihlasene.PlatidlaVklad.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHPocetP4, prihlasene.PlatidlaVklad.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHPocetP5, prihlasene.PlatidlaVklad.Pocet_P5.ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIKnPocetP, neprihlasene.Vklad.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHnPocetP1, neprihlasene.PlatidlaVklad.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHnPocetP2, neprihlasene.PlatidlaVklad.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHnPocetP3, neprihlasene.PlatidlaVklad.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHnPocetP4, neprihlasene.PlatidlaVklad.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHnPocetP5, neprihlasene.PlatidlaVklad.Pocet_P5.ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIKcPocetP, (prihlasene.Vklad + neprihlasene.Vklad).ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHcPocetP1, (prihlasene.PlatidlaVklad.Pocet_P1 + neprihlasene.PlatidlaVklad.Pocet_P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHcPocetP2, (prihlasene.PlatidlaVklad.Pocet_P2 + neprihlasene.PlatidlaVklad.Pocet_P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHcPocetP3, (prihlasene.PlatidlaVklad.Pocet_P3 + neprihlasene.PlatidlaVklad.Pocet_P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHcPocetP4, (prihlasene.PlatidlaVklad.Pocet_P4 + neprihlasene.PlatidlaVklad.Pocet_P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVIHcPocetP5, (prihlasene.PlatidlaVklad.Pocet_P5 + neprihlasene.PlatidlaVklad.Pocet_P5).ToString());

            // The Vyber block uses the same layout under the VY keys, reading Vyber and
            // PlatidlaVyber.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYKaPocetP, prihlasene.Vyber.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHPocetP1, prihlasene.PlatidlaVyber.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHPocetP2, prihlasene.PlatidlaVyber.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHPocetP3, prihlasene.PlatidlaVyber.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHPocetP4, prihlasene.PlatidlaVyber.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHPocetP5, prihlasene.PlatidlaVyber.Pocet_P5.ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYKnPocetP, neprihlasene.Vyber.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHnPocetP1, neprihlasene.PlatidlaVyber.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHnPocetP2, neprihlasene.PlatidlaVyber.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHnPocetP3, neprihlasene.PlatidlaVyber.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHnPocetP4, neprihlasene.PlatidlaVyber.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHnPocetP5, neprihlasene.PlatidlaVyber.Pocet_P5.ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYKcPocetP, (prihlasene.Vyber + neprihlasene.Vyber).ToString());

            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHcPocetP1, (prihlasene.PlatidlaVyber.Pocet_P1 + neprihlasene.PlatidlaVyber.Pocet_P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHcPocetP2, (prihlasene.PlatidlaVyber.Pocet_P2 + neprihlasene.PlatidlaVyber.Pocet_P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHcPocetP3, (prihlasene.PlatidlaVyber.Pocet_P3 + neprihlasene.PlatidlaVyber.Pocet_P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHcPocetP4, (prihlasene.PlatidlaVyber.Pocet_P4 + neprihlasene.PlatidlaVyber.Pocet_P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVYHcPocetP5, (prihlasene.PlatidlaVyber.Pocet_P5 + neprihlasene.PlatidlaVyber.Pocet_P5).ToString());

            // Poloha has no per-slot breakdown. Only the prihlasene, neprihlasene and combined
            // totals are written, and the combined one is added here.
            fOut.WithEntry(PrinterCommands.ld_UzvierkaPLKaPocetP, prihlasene.Poloha.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzvierkaPLKnPocetP, neprihlasene.Poloha.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzvierkaPLKcPocetP, (prihlasene.Poloha + neprihlasene.Poloha).ToString());

            // Oprava is written from prihlasene only: the category count and the five per-slot
            // counts. No neprihlasene or combined Oprava entries are produced.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaOPKaPocetP, prihlasene.Oprava.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaOPHPocetP1, prihlasene.PlatidlaOprava.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaOPHPocetP2, prihlasene.PlatidlaOprava.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaOPHPocetP3, prihlasene.PlatidlaOprava.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaOPHPocetP4, prihlasene.PlatidlaOprava.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaOPHPocetP5, prihlasene.PlatidlaOprava.Pocet_P5.ToString());

            // Zamena follows the same prihlasene-only pattern as Oprava, using the VZ keys and
            // PlatidlaZamena.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVZKaPocetP, prihlasene.Zamena.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVZHPocetP1, prihlasene.PlatidlaZamena.Pocet_P1.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVZHPocetP2, prihlasene.PlatidlaZamena.Pocet_P2.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVZHPocetP3, prihlasene.PlatidlaZamena.Pocet_P3.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVZHPocetP4, prihlasene.PlatidlaZamena.Pocet_P4.ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVZHPocetP5, prihlasene.PlatidlaZamena.Pocet_P5.ToString());

            // The aggregate counts come from GetPocetPohybov, called with no argument for the
            // overall figure and with MovementType.P1..P5 for the per-slot figures. This method
            // only converts the results to text. The prihlasene values go under Ka/H1..H5.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaKaPocetP, prihlasene.GetPocetPohybov().ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHPocetP1, prihlasene.GetPocetPohybov(MovementType.P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHPocetP2, prihlasene.GetPocetPohybov(MovementType.P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHPocetP3, prihlasene.GetPocetPohybov(MovementType.P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHPocetP4, prihlasene.GetPocetPohybov(MovementType.P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHPocetP5, prihlasene.GetPocetPohybov(MovementType.P5).ToString());
            // The neprihlasene aggregates go under Kn/Hn1..Hn5. Each one is a separate call to
            // GetPocetPohybov on the second argument.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaKnPocetP, neprihlasene.GetPocetPohybov().ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHnPocetP1, neprihlasene.GetPocetPohybov(MovementType.P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHnPocetP2, neprihlasene.GetPocetPohybov(MovementType.P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHnPocetP3, neprihlasene.GetPocetPohybov(MovementType.P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHnPocetP4, neprihlasene.GetPocetPohybov(MovementType.P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHnPocetP5, neprihlasene.GetPocetPohybov(MovementType.P5).ToString());
            // The combined aggregates call GetPocetPohybov again on both objects and add the two
            // results. The earlier calls' values are not reused, so each combined figure costs two
            // more calls.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaKcPocetP, (prihlasene.GetPocetPohybov() + neprihlasene.GetPocetPohybov()).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHcPocetP1, (prihlasene.GetPocetPohybov(MovementType.P1) + neprihlasene.GetPocetPohybov(MovementType.P1)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHcPocetP2, (prihlasene.GetPocetPohybov(MovementType.P2) + neprihlasene.GetPocetPohybov(MovementType.P2)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHcPocetP3, (prihlasene.GetPocetPohybov(MovementType.P3) + neprihlasene.GetPocetPohybov(MovementType.P3)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHcPocetP4, (prihlasene.GetPocetPohybov(MovementType.P4) + neprihlasene.GetPocetPohybov(MovementType.P4)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaHcPocetP5, (prihlasene.GetPocetPohybov(MovementType.P5) + neprihlasene.GetPocetPohybov(MovementType.P5)).ToString());
        }

        /// <summary>
        /// Writes the amount entries, in the same category order as WriteCountSummary, from a pair
        /// of DennaUzavierkaSuma objects. Within PokladnicnyDoklad, UhradaFaktury, Vklad and Vyber,
        /// the order is: combined total first, then the prihlasene total with HP1..HP5, the
        /// neprihlasene total with HN1..HN5, and combined HC1..HC5. Category and per-slot amounts
        /// use N2 with culture. Both arguments and their Platidla* members are dereferenced without
        /// null checks.
        /// </summary>
        internal static void WriteSumSummary(PrintParamsMap fOut, DennaUzavierkaSuma prihlasene, DennaUzavierkaSuma neprihlasene, CultureInfo culture)
        {
            // The combined PokladnicnyDoklad amount is written before its parts. For example,
            // 150.5 prihlasene plus 49.5 neprihlasene prints 200.00 under a culture that uses '.'
            // for decimals.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDoklad, (prihlasene.PokladnicnyDoklad + neprihlasene.PokladnicnyDoklad).ToString("N2", culture));
            // The prihlasene category total comes next, followed by its per-slot amounts from
            // PlatidlaPokladnicnyDoklad.Celkom_P1..P5 under the HP keys.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladP, prihlasene.PokladnicnyDoklad.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHP1, prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHP2, prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHP3, prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHP4, prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHP5, prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P5.ToString("N2", culture));
            // The neprihlasene total and its per-slot amounts use the N and HN keys, mirroring the
            // prihlasene part line for line.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladN, neprihlasene.PokladnicnyDoklad.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHN1, neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHN2, neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHN3, neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHN4, neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHN5, neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P5.ToString("N2", culture));
            // Combined per-slot amounts add the neprihlasene and prihlasene Celkom_Pn for the same
            // slot. Decimal addition is exact at these scales, so the operand order does not
            // change the printed value.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHC1, (neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P1 + prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P1).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHC2, (neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P2 + prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P2).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHC3, (neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P3 + prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P3).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHC4, (neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P4 + prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P4).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlPokladnicnyDokladHC5, (neprihlasene.PlatidlaPokladnicnyDoklad.Celkom_P5 + prihlasene.PlatidlaPokladnicnyDoklad.Celkom_P5).ToString("N2", culture));

            // UhradaFaktury uses the same five-part sequence: combined total, prihlasene total and
            // HP1..HP5, neprihlasene total and HN1..HN5, combined HC1..HC5.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFaktur, (prihlasene.UhradaFaktury + neprihlasene.UhradaFaktury).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturP, prihlasene.UhradaFaktury.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHP1, prihlasene.PlatidlaUhradaFaktury.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHP2, prihlasene.PlatidlaUhradaFaktury.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHP3, prihlasene.PlatidlaUhradaFaktury.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHP4, prihlasene.PlatidlaUhradaFaktury.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHP5, prihlasene.PlatidlaUhradaFaktury.Celkom_P5.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturN, neprihlasene.UhradaFaktury.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHN1, neprihlasene.PlatidlaUhradaFaktury.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHN2, neprihlasene.PlatidlaUhradaFaktury.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHN3, neprihlasene.PlatidlaUhradaFaktury.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHN4, neprihlasene.PlatidlaUhradaFaktury.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHN5, neprihlasene.PlatidlaUhradaFaktury.Celkom_P5.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHC1, (neprihlasene.PlatidlaUhradaFaktury.Celkom_P1 + prihlasene.PlatidlaUhradaFaktury.Celkom_P1).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHC2, (neprihlasene.PlatidlaUhradaFaktury.Celkom_P2 + prihlasene.PlatidlaUhradaFaktury.Celkom_P2).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHC3, (neprihlasene.PlatidlaUhradaFaktury.Celkom_P3 + prihlasene.PlatidlaUhradaFaktury.Celkom_P3).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHC4, (neprihlasene.PlatidlaUhradaFaktury.Celkom_P4 + prihlasene.PlatidlaUhradaFaktury.Celkom_P4).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlUhradaFakturHC5, (neprihlasene.PlatidlaUhradaFaktury.Celkom_P5 + prihlasene.PlatidlaUhradaFaktury.Celkom_P5).ToString("N2", culture));

            // Vklad repeats that sequence with the Vklad totals and PlatidlaVklad.Celkom_P1..P5.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVklad, (prihlasene.Vklad + neprihlasene.Vklad).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladP, prihlasene.Vklad.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHP1, prihlasene.PlatidlaVklad.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHP2, prihlasene.PlatidlaVklad.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHP3, prihlasene.PlatidlaVklad.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHP4, prihlasene.PlatidlaVklad.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHP5, prihlasene.PlatidlaVklad.Celkom_P5.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladN, neprihlasene.Vklad.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHN1, neprihlasene.PlatidlaVklad.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHN2, neprihlasene.PlatidlaVklad.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHN3, neprihlasene.PlatidlaVklad.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHN4, neprihlasene.PlatidlaVklad.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHN5, neprihlasene.PlatidlaVklad.Celkom_P5.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHC1, (neprihlasene.PlatidlaVklad.Celkom_P1 + prihlasene.PlatidlaVklad.Celkom_P1).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHC2, (neprihlasene.PlatidlaVklad.Celkom_P2 + prihlasene.PlatidlaVklad.Celkom_P2).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHC3, (neprihlasene.PlatidlaVklad.Celkom_P3 + prihlasene.PlatidlaVklad.Celkom_P3).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHC4, (neprihlasene.PlatidlaVklad.Celkom_P4 + prihlasene.PlatidlaVklad.Celkom_P4).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVkladHC5, (neprihlasene.PlatidlaVklad.Celkom_P5 + prihlasene.PlatidlaVklad.Celkom_P5).ToString("N2", culture));

            // Vyber repeats it with the Vyber totals and PlatidlaVyber.Celkom_P1..P5.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyber, (prihlasene.Vyber + neprihlasene.Vyber).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberP, prihlasene.Vyber.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHP1, prihlasene.PlatidlaVyber.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHP2, prihlasene.PlatidlaVyber.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHP3, prihlasene.PlatidlaVyber.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHP4, prihlasene.PlatidlaVyber.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHP5, prihlasene.PlatidlaVyber.Celkom_P5.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberN, neprihlasene.Vyber.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHN1, neprihlasene.PlatidlaVyber.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHN2, neprihlasene.PlatidlaVyber.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHN3, neprihlasene.PlatidlaVyber.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHN4, neprihlasene.PlatidlaVyber.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHN5, neprihlasene.PlatidlaVyber.Celkom_P5.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHC1, (neprihlasene.PlatidlaVyber.Celkom_P1 + prihlasene.PlatidlaVyber.Celkom_P1).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHC2, (neprihlasene.PlatidlaVyber.Celkom_P2 + prihlasene.PlatidlaVyber.Celkom_P2).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHC3, (neprihlasene.PlatidlaVyber.Celkom_P3 + prihlasene.PlatidlaVyber.Celkom_P3).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHC4, (neprihlasene.PlatidlaVyber.Celkom_P4 + prihlasene.PlatidlaVyber.Celkom_P4).ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlVyberHC5, (neprihlasene.PlatidlaVyber.Celkom_P5 + prihlasene.PlatidlaVyber.Celkom_P5).ToString("N2", culture));

            // Oprava amounts come from prihlasene only: the category total under the VrStlOprava
            // key and the five per-slot amounts under HP1..HP5.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlOprava, prihlasene.Oprava.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlOpravaHP1, prihlasene.PlatidlaOprava.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlOpravaHP2, prihlasene.PlatidlaOprava.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlOpravaHP3, prihlasene.PlatidlaOprava.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlOpravaHP4, prihlasene.PlatidlaOprava.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlOpravaHP5, prihlasene.PlatidlaOprava.Celkom_P5.ToString("N2", culture));

            // Zamena writes only the five prihlasene per-slot amounts. There is no category total
            // key and no neprihlasene or combined entries for it.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlZamenaHP1, prihlasene.PlatidlaZamena.Celkom_P1.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlZamenaHP2, prihlasene.PlatidlaZamena.Celkom_P2.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlZamenaHP3, prihlasene.PlatidlaZamena.Celkom_P3.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlZamenaHP4, prihlasene.PlatidlaZamena.Celkom_P4.ToString("N2", culture));
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlZamenaHP5, prihlasene.PlatidlaZamena.Celkom_P5.ToString("N2", culture));

            // The aggregate amounts come from GetSumaPohybov, called with no argument for the
            // overall figure and with MovementType.P1..P5 per slot. They go under KP for
            // prihlasene, KN for neprihlasene and KC for combined. These are converted with
            // parameterless ToString(), so the culture argument does not apply to them.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKP, prihlasene.GetSumaPohybov().ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKP_TP1, prihlasene.GetSumaPohybov(MovementType.P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKP_TP2, prihlasene.GetSumaPohybov(MovementType.P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKP_TP3, prihlasene.GetSumaPohybov(MovementType.P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKP_TP4, prihlasene.GetSumaPohybov(MovementType.P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKP_TP5, prihlasene.GetSumaPohybov(MovementType.P5).ToString());
            // The neprihlasene aggregates are fetched the same way from the second argument and
            // written under the KN and KN_TP1..TP5 keys.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKN, neprihlasene.GetSumaPohybov().ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKN_TP1, neprihlasene.GetSumaPohybov(MovementType.P1).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKN_TP2, neprihlasene.GetSumaPohybov(MovementType.P2).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKN_TP3, neprihlasene.GetSumaPohybov(MovementType.P3).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKN_TP4, neprihlasene.GetSumaPohybov(MovementType.P4).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKN_TP5, neprihlasene.GetSumaPohybov(MovementType.P5).ToString());
            // Combined aggregates call GetSumaPohybov on both objects again and add the results
            // before converting them. For example, 10 and 5 give a KC value of 15.
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKC, (prihlasene.GetSumaPohybov() + neprihlasene.GetSumaPohybov()).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKC_TP1, (prihlasene.GetSumaPohybov(MovementType.P1) + neprihlasene.GetSumaPohybov(MovementType.P1)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKC_TP2, (prihlasene.GetSumaPohybov(MovementType.P2) + neprihlasene.GetSumaPohybov(MovementType.P2)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKC_TP3, (prihlasene.GetSumaPohybov(MovementType.P3) + neprihlasene.GetSumaPohybov(MovementType.P3)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKC_TP4, (prihlasene.GetSumaPohybov(MovementType.P4) + neprihlasene.GetSumaPohybov(MovementType.P4)).ToString());
            fOut.WithEntry(PrinterCommands.ld_UzavierkaVrStlKC_TP5, (prihlasene.GetSumaPohybov(MovementType.P5) + neprihlasene.GetSumaPohybov(MovementType.P5)).ToString());
        }
    }
}
