/*
 * Holds the totals for a date interval and turns them into named string parameters for a print
 * layout. The class is an XML-serializable record with interval dates, a block range, opening and
 * closing balances for payment slots 1 to 5, and count and sum objects for a P group and an N
 * group. The instance Vyplnit first writes the dates and per-slot balances. When PaymentDefs are
 * given, it then regroups those balances by currency. Next it calls the two static Vyplnit
 * overloads for counts and sums, and finally fills the RozpisPD breakdown if one is present. Every
 * step writes into the same PrintParams instance, and the currency step overwrites balance keys
 * that the step before it added.
 */
namespace BramelinDrvAPI
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Globalization;
	using BramelinDrv.Print.PrintSettings;

	/// <summary>
	/// XmlRoot names the root element, and each property's XmlElement gives the short element name
	/// that XmlSerializer reads and writes. Renaming a C# property keeps the XML format unchanged.
	/// Changing an element name means XML written under the old name no longer fills that property.
	/// </summary>
	[XmlRoot("IntervalovaUzavierka"), Serializable]
	public class IntervalovaUzavierka
	{
		#region Konstruktor
		/// <summary>
		/// Creates the two count objects and the two sum objects up front, so Vyplnit and the
		/// static overloads can dereference them without null checks. XmlSerializer runs this
		/// constructor before it fills elements, so XML with no PocetP, PocetN, SumaP or SumaN
		/// element still yields empty objects.
		/// </summary>
		public IntervalovaUzavierka()
		{
			this.PocetPrihlasene = new DennaUzavierkaPocet();
			this.PocetNeprihlasene = new DennaUzavierkaPocet();

			// RozpisPD is deliberately not created here. It stays null unless it is set or read
			// from XML, which is why Vyplnit checks it before use.
			this.SumaPrihlasene = new DennaUzavierkaSuma();
			this.SumaNeprihlasene = new DennaUzavierkaSuma();
		}
		#endregion

		#region Vlastnosti
		/// <summary>
		/// These are the interval bounds. Vyplnit prints each one twice: once with the culture's
		/// short date pattern and once with a fixed day.month.year pattern.
		/// </summary>
		[XmlElement("DatumOd")]
		public DateTime DatumUzavierkyOd { get; set; }

		[XmlElement("DatumDo")]
		public DateTime DatumUzavierkyDo { get; set; }

		[XmlElement("DatumV")]
		public DateTime DatumVytvorenia { get; set; }

		[XmlElement("BlokZ")]
		public long PrvyBlok { get; set; }

		[XmlElement("BlokK")]
		public long PoslednyBlok { get; set; }

		/// <summary>
		/// Opening balances for payment slots 1 to 5. The unsuffixed property is slot 1; it maps to
		/// key IU_Z_P1 and to case 1 of the currency grouping in Vyplnit.
		/// </summary>
		[XmlElement("ZostP")]
		public Decimal PociatocnyZostatok { get; set; }

		[XmlElement("ZostP2")]
		public Decimal PociatocnyZostatok_P2 { get; set; }

		[XmlElement("ZostP3")]
		public Decimal PociatocnyZostatok_P3 { get; set; }

		[XmlElement("ZostP4")]
		public Decimal PociatocnyZostatok_P4 { get; set; }

		[XmlElement("ZostP5")]
		public Decimal PociatocnyZostatok_P5 { get; set; }

		/// <summary>
		/// Closing balances use the same slot layout: slot 1 unsuffixed, slots 2 to 5 suffixed.
		/// They are printed under the IU_Z2_P keys.
		/// </summary>
		[XmlElement("ZostK")]
		public Decimal KonecnyZostatok { get; set; }

		[XmlElement("ZostK2")]
		public Decimal KonecnyZostatok_P2 { get; set; }

		[XmlElement("ZostK3")]
		public Decimal KonecnyZostatok_P3 { get; set; }

		[XmlElement("ZostK4")]
		public Decimal KonecnyZostatok_P4 { get; set; }

		[XmlElement("ZostK5")]
		public Decimal KonecnyZostatok_P5 { get; set; }

		/// <summary>
		/// Counts for the P and N groups. The count overload prints each group separately and also
		/// their sum, with key groups _P, _N and _C.
		/// </summary>
		[XmlElement("PocetP")]
		public DennaUzavierkaPocet PocetPrihlasene { get; set; }

		[XmlElement("PocetN")]
		public DennaUzavierkaPocet PocetNeprihlasene { get; set; }

		/// <summary>
		/// Sums for the P and N groups, printed by the sum overload with the same group split plus
		/// combined values.
		/// </summary>
		[XmlElement("SumaP")]
		public DennaUzavierkaSuma SumaPrihlasene { get; set; }

		[XmlElement("SumaN")]
		public DennaUzavierkaSuma SumaNeprihlasene { get; set; }

		/// <summary>
		/// Optional breakdown. When it is null, Vyplnit adds none of its keys.
		/// </summary>
		[XmlElement("RozpisPD")]
		public DennaUzavierkaRozpis RozpisPD { get; set; }
		#endregion

		#region Vyplnenie do tlacovej zostavy
		/// <summary>
		/// Only forwards to Vyplnit, so both entry points produce exactly the same parameter keys
		/// and values.
		/// </summary>
		internal void FillPrintParams(PrintParams ret, CultureInfo ci, PaymentDefs paymentDefs)
		{
			Vyplnit(ret, ci, paymentDefs);
		}

		/// <summary>
		/// Fills ret in a fixed order: dates, per-slot balances with their totals, optional
		/// regrouping by currency, counts, sums, and the breakdown. The currency step must run
		/// after the balance step, because it reassigns IU_Z_P and IU_Z2_P keys that the balance
		/// step added. ci controls number formatting only; the first pair of dates does not use it.
		/// </summary>
		internal void Vyplnit(PrintParams ret, CultureInfo ci, 
			PaymentDefs paymentDefs)
		{
			// string.Format is called without a provider, so "{0:d}" uses the current thread
			// culture's short date pattern, not ci.
			ret.AddPrintParam("IU_DatumOd", string.Format("{0:d}", 
				this.DatumUzavierkyOd));
			ret.AddPrintParam("IU_DatumDo", string.Format("{0:d}", 
				this.DatumUzavierkyDo));

			// In a custom date format the dots are literal characters. These keys therefore always
			// come out as two-digit day, two-digit month and four-digit year separated by dots,
			// whatever the culture's date separator.
			ret.AddPrintParam("IU_DatumOd2", string.Format("{0:dd.MM.yyyy}", 
				this.DatumUzavierkyOd));
			ret.AddPrintParam("IU_DatumDo2", string.Format("{0:dd.MM.yyyy}", 
				this.DatumUzavierkyDo));

			// N2 with ci adds group separators and exactly two decimals in ci's symbols. For
			// example, 1234.5 prints as 1,234.50 under en-US.
			ret.AddPrintParam("IU_Z_P1", this.PociatocnyZostatok.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z_P2", this.PociatocnyZostatok_P2.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z_P3", this.PociatocnyZostatok_P3.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z_P4", this.PociatocnyZostatok_P4.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z_P5", this.PociatocnyZostatok_P5.ToString(
				"N2", ci));
			// IU_Z_P adds all five opening balances regardless of currency. The currency step does
			// not touch this key, so it still mixes currencies when the slots use different ones.
			ret.AddPrintParam("IU_Z_P", (this.PociatocnyZostatok +
				this.PociatocnyZostatok_P2 + this.PociatocnyZostatok_P3 +
				this.PociatocnyZostatok_P4 + this.PociatocnyZostatok_P5)
				.ToString("N2", ci));

			// Closing balances repeat the same layout under IU_Z2_P1 to IU_Z2_P5, with IU_Z2_P as
			// the plain sum of all five.
			ret.AddPrintParam("IU_Z2_P1", this.KonecnyZostatok.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z2_P2", this.KonecnyZostatok_P2.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z2_P3", this.KonecnyZostatok_P3.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z2_P4", this.KonecnyZostatok_P4.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z2_P5", this.KonecnyZostatok_P5.ToString(
				"N2", ci));
			ret.AddPrintParam("IU_Z2_P", (this.KonecnyZostatok + 
				this.KonecnyZostatok_P2 + this.KonecnyZostatok_P3 +
				this.KonecnyZostatok_P4 + this.KonecnyZostatok_P5)
				.ToString("N2", ci));

			// Without PaymentDefs, the per-slot balances above stay as written and no IU_ZL_P keys
			// appear. With them, balances of slots that share a currency are added together, and
			// the results are renumbered per currency.
			if (paymentDefs != null)
			{
				//calkove zostatky pokladni
				var dikZostatokP = new Dictionary<string, decimal>();
				// Both dictionaries always receive a key at the same moment. This guarantees that
				// a key taken from dikZostatokP can be read from dikZostatokK in the loop below.
				var dikZostatokK = new Dictionary<string, decimal>();

				// Slots run from 1 to 5, matching the five balance pairs. A slot for which
				// GetPayment returns null adds nothing, and its balances are left out of every
				// currency total.
				for (int i = 1; i <= 5; i++)
				{
					// A slot's currency comes from its PaymentDef, so the grouping depends
					// entirely on how PaymentDefs assigns currencies to slot numbers.
					PaymentDef pd = paymentDefs.GetPayment(i);

					if (pd != null)
					{
						// The check on dikZostatokP alone is enough because both dictionaries are
						// filled together. Currency is the key, so a null Currency makes
						// ContainsKey throw ArgumentNullException. Keys compare by the default
						// ordinal string comparison, which treats codes differing only in case as
						// separate groups.
						if (!dikZostatokP.ContainsKey(pd.Currency))
						{
							dikZostatokP.Add(pd.Currency, new decimal(0));
							dikZostatokK.Add(pd.Currency, new decimal(0));
						}

						// Picks the opening and closing balance pair for slot i. For example, slot
						// 1 EUR with opening 100, slot 2 USD with opening 50 and slot 3 EUR with
						// opening 20 give opening totals of EUR 120 and USD 50.
						switch (i)
						{
							case 1:
								dikZostatokP[pd.Currency] += 
									this.PociatocnyZostatok;
								dikZostatokK[pd.Currency] += 
									this.KonecnyZostatok;
								break;

							case 2:
								dikZostatokP[pd.Currency] += 
									this.PociatocnyZostatok_P2;
								dikZostatokK[pd.Currency] += 
									this.KonecnyZostatok_P2;
								break;

							case 3:
								dikZostatokP[pd.Currency] += 
									this.PociatocnyZostatok_P3;
								dikZostatokK[pd.Currency] += 
									this.KonecnyZostatok_P3;
								break;

							case 4:
								dikZostatokP[pd.Currency] += 
									this.PociatocnyZostatok_P4;
								dikZostatokK[pd.Currency] += 
									this.KonecnyZostatok_P4;
								break;

							case 5:
								dikZostatokP[pd.Currency] += 
									this.PociatocnyZostatok_P5;
								dikZostatokK[pd.Currency] += 
									this.KonecnyZostatok_P5;
								break;

							// Not reached, since i runs only from 1 to 5.
							default:
								break;
						}
					}
				}

				//vloz do parametrov
				int iP = 1;
				// Currencies are numbered from 1 in the dictionary's enumeration order. In the
				// example above, IU_Z_P1 becomes 120, IU_Z_P2 becomes 50, IU_ZL_P1 and IU_ZL_P2
				// hold the two currency strings, and IU_Z_P3 to IU_Z_P5 keep the per-slot values
				// written earlier. Only as many keys are rewritten as there are currencies.
				foreach (var key in dikZostatokP.Keys)
				{
					// These keys were already added by the per-slot step, so the totals are
					// assigned through the indexer under the same names. The closing total for a
					// currency lands at the same number as its opening total.
					ret[string.Format("IU_Z_P{0}", iP)] = 
						dikZostatokP[key].ToString("N2", ci);
					ret[string.Format("IU_Z2_P{0}", iP)] = 
						dikZostatokK[key].ToString("N2", ci);
					// IU_ZL_P keys do not exist before this loop, so they are added here. Each one
					// carries the currency string, which lets the layout label the regrouped
					// balances.
					ret.AddPrintParam(string.Format("IU_ZL_P{0}", iP), key);

					iP++;
				}
			}

			//dolozit aj uzavierku
			Vyplnit(ret, this.PocetPrihlasene, this.PocetNeprihlasene, ci);
			// Sums follow counts. The two overloads write disjoint key families, I_Pocet and
			// I_Suma, so swapping the calls would not change the result.
			Vyplnit(ret, this.SumaPrihlasene, this.SumaNeprihlasene, ci);

			//rozpis pokladni
			if (this.RozpisPD != null)
			{
				// The breakdown writes its own keys into the same ret, using the same ci.
				this.RozpisPD.Vyplnit(ret, ci);
			}
		}

		/// <summary>
		/// Writes count keys of the form I_Pocet, then a kind, then a group and an optional slot.
		/// Group P reads pocetP, group N reads pocetN, and group C adds the two. A key without a
		/// slot digit holds that kind's overall count. Both arguments are dereferenced without
		/// checks, so they must be non-null. Values use plain ToString, so ci has no effect on
		/// them.
		/// </summary>
		internal static void Vyplnit(PrintParams ret, DennaUzavierkaPocet pocetP,
			DennaUzavierkaPocet pocetN, CultureInfo ci)
		{
			//pocty
			ret.AddPrintParam("I_PocetPD_P", pocetP.PokladnicnyDoklad.ToString());
			// Per-slot counts come from the Platidla object of the same kind, Pocet_P1 to
			// Pocet_P5, mapped to key suffixes 1 to 5.
			ret.AddPrintParam("I_PocetPD_P1", pocetP.PlatidlaPokladnicnyDoklad.Pocet_P1.ToString());
			ret.AddPrintParam("I_PocetPD_P2", pocetP.PlatidlaPokladnicnyDoklad.Pocet_P2.ToString());
			ret.AddPrintParam("I_PocetPD_P3", pocetP.PlatidlaPokladnicnyDoklad.Pocet_P3.ToString());
			ret.AddPrintParam("I_PocetPD_P4", pocetP.PlatidlaPokladnicnyDoklad.Pocet_P4.ToString());
			ret.AddPrintParam("I_PocetPD_P5", pocetP.PlatidlaPokladnicnyDoklad.Pocet_P5.ToString());

			ret.AddPrintParam("I_PocetPD_N", pocetN.PokladnicnyDoklad.ToString());
			ret.AddPrintParam("I_PocetPD_N1", pocetN.PlatidlaPokladnicnyDoklad.Pocet_P1.ToString());
			ret.AddPrintParam("I_PocetPD_N2", pocetN.PlatidlaPokladnicnyDoklad.Pocet_P2.ToString());
			ret.AddPrintParam("I_PocetPD_N3", pocetN.PlatidlaPokladnicnyDoklad.Pocet_P3.ToString());
			ret.AddPrintParam("I_PocetPD_N4", pocetN.PlatidlaPokladnicnyDoklad.Pocet_P4.ToString());
			ret.AddPrintParam("I_PocetPD_N5", pocetN.PlatidlaPokladnicnyDoklad.Pocet_P5.ToString());

			// C keys add the P and N counts before formatting. For example, 3 documents in P and 2
			// in N give I_PocetPD_C = 5; the per-slot C1 to C5 keys are formed the same way.
			ret.AddPrintParam("I_PocetPD_C", (pocetP.PokladnicnyDoklad +
				pocetN.PokladnicnyDoklad).ToString());
			ret.AddPrintParam("I_PocetPD_C1", (pocetP.PlatidlaPokladnicnyDoklad.Pocet_P1 +
				pocetN.PlatidlaPokladnicnyDoklad.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetPD_C2", (pocetP.PlatidlaPokladnicnyDoklad.Pocet_P2 +
				pocetN.PlatidlaPokladnicnyDoklad.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetPD_C3", (pocetP.PlatidlaPokladnicnyDoklad.Pocet_P3 +
				pocetN.PlatidlaPokladnicnyDoklad.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetPD_C4", (pocetP.PlatidlaPokladnicnyDoklad.Pocet_P4 +
				pocetN.PlatidlaPokladnicnyDoklad.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetPD_C5", (pocetP.PlatidlaPokladnicnyDoklad.Pocet_P5 +
				pocetN.PlatidlaPokladnicnyDoklad.Pocet_P5).ToString());

			// UhradaFaktury under FV follows the same P, N and C pattern, with overall and
			// per-slot keys.
			ret.AddPrintParam("I_PocetFV_P", (pocetP.UhradaFaktury).ToString());
			ret.AddPrintParam("I_PocetFV_P1", (pocetP.PlatidlaUhradaFaktury.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetFV_P2", (pocetP.PlatidlaUhradaFaktury.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetFV_P3", (pocetP.PlatidlaUhradaFaktury.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetFV_P4", (pocetP.PlatidlaUhradaFaktury.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetFV_P5", (pocetP.PlatidlaUhradaFaktury.Pocet_P5).ToString());

			ret.AddPrintParam("I_PocetFV_N", (pocetN.UhradaFaktury).ToString());
			ret.AddPrintParam("I_PocetFV_N1", (pocetN.PlatidlaUhradaFaktury.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetFV_N2", (pocetN.PlatidlaUhradaFaktury.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetFV_N3", (pocetN.PlatidlaUhradaFaktury.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetFV_N4", (pocetN.PlatidlaUhradaFaktury.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetFV_N5", (pocetN.PlatidlaUhradaFaktury.Pocet_P5).ToString());

			ret.AddPrintParam("I_PocetFV_C", (pocetP.UhradaFaktury + pocetN.UhradaFaktury).ToString());
			ret.AddPrintParam("I_PocetFV_C1", (pocetP.PlatidlaUhradaFaktury.Pocet_P1 + pocetN.PlatidlaUhradaFaktury.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetFV_C2", (pocetP.PlatidlaUhradaFaktury.Pocet_P2 + pocetN.PlatidlaUhradaFaktury.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetFV_C3", (pocetP.PlatidlaUhradaFaktury.Pocet_P3 + pocetN.PlatidlaUhradaFaktury.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetFV_C4", (pocetP.PlatidlaUhradaFaktury.Pocet_P4 + pocetN.PlatidlaUhradaFaktury.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetFV_C5", (pocetP.PlatidlaUhradaFaktury.Pocet_P5 + pocetN.PlatidlaUhradaFaktury.Pocet_P5).ToString());

			// Vklad under V repeats the P, N and C pattern.
			ret.AddPrintParam("I_PocetV_P", (pocetP.Vklad).ToString());
			ret.AddPrintParam("I_PocetV_P1", (pocetP.PlatidlaVklad.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetV_P2", (pocetP.PlatidlaVklad.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetV_P3", (pocetP.PlatidlaVklad.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetV_P4", (pocetP.PlatidlaVklad.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetV_P5", (pocetP.PlatidlaVklad.Pocet_P5).ToString());

			ret.AddPrintParam("I_PocetV_N", (pocetN.Vklad).ToString());
			ret.AddPrintParam("I_PocetV_N1", (pocetN.PlatidlaVklad.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetV_N2", (pocetN.PlatidlaVklad.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetV_N3", (pocetN.PlatidlaVklad.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetV_N4", (pocetN.PlatidlaVklad.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetV_N5", (pocetN.PlatidlaVklad.Pocet_P5).ToString());

			ret.AddPrintParam("I_PocetV_C", (pocetP.Vklad + pocetN.Vklad).ToString());
			ret.AddPrintParam("I_PocetV_C1", (pocetP.PlatidlaVklad.Pocet_P1 + pocetN.PlatidlaVklad.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetV_C2", (pocetP.PlatidlaVklad.Pocet_P2 + pocetN.PlatidlaVklad.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetV_C3", (pocetP.PlatidlaVklad.Pocet_P3 + pocetN.PlatidlaVklad.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetV_C4", (pocetP.PlatidlaVklad.Pocet_P4 + pocetN.PlatidlaVklad.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetV_C5", (pocetP.PlatidlaVklad.Pocet_P5 + pocetN.PlatidlaVklad.Pocet_P5).ToString());

			// Vyber under S repeats the P, N and C pattern.
			ret.AddPrintParam("I_PocetS_P", (pocetP.Vyber).ToString());
			ret.AddPrintParam("I_PocetS_P1", (pocetP.PlatidlaVyber.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetS_P2", (pocetP.PlatidlaVyber.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetS_P3", (pocetP.PlatidlaVyber.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetS_P4", (pocetP.PlatidlaVyber.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetS_P5", (pocetP.PlatidlaVyber.Pocet_P5).ToString());

			ret.AddPrintParam("I_PocetS_N", (pocetN.Vyber).ToString());
			ret.AddPrintParam("I_PocetS_N1", (pocetN.PlatidlaVyber.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetS_N2", (pocetN.PlatidlaVyber.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetS_N3", (pocetN.PlatidlaVyber.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetS_N4", (pocetN.PlatidlaVyber.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetS_N5", (pocetN.PlatidlaVyber.Pocet_P5).ToString());

			ret.AddPrintParam("I_PocetS_C", (pocetP.Vyber + pocetN.Vyber).ToString());
			ret.AddPrintParam("I_PocetS_C1", (pocetP.PlatidlaVyber.Pocet_P1 + pocetN.PlatidlaVyber.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetS_C2", (pocetP.PlatidlaVyber.Pocet_P2 + pocetN.PlatidlaVyber.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetS_C3", (pocetP.PlatidlaVyber.Pocet_P3 + pocetN.PlatidlaVyber.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetS_C4", (pocetP.PlatidlaVyber.Pocet_P4 + pocetN.PlatidlaVyber.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetS_C5", (pocetP.PlatidlaVyber.Pocet_P5 + pocetN.PlatidlaVyber.Pocet_P5).ToString());

			// Poloha has only overall counts per group and combined, with no per-slot keys.
			ret.AddPrintParam("I_PocetP_P", (pocetP.Poloha).ToString());
			ret.AddPrintParam("I_PocetP_N", (pocetN.Poloha).ToString());
			ret.AddPrintParam("I_PocetP_C", (pocetP.Poloha + pocetN.Poloha).ToString());

			// Oprava is printed for the P group only, as an overall count and per slot. No N or C
			// keys exist for it.
			ret.AddPrintParam("I_PocetO_P", (pocetP.Oprava).ToString());
			ret.AddPrintParam("I_PocetO_P1", (pocetP.PlatidlaOprava.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetO_P2", (pocetP.PlatidlaOprava.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetO_P3", (pocetP.PlatidlaOprava.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetO_P4", (pocetP.PlatidlaOprava.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetO_P5", (pocetP.PlatidlaOprava.Pocet_P5).ToString());

			// Zamena is likewise printed for the P group only, so a layout asking for an N or C
			// Zamena count finds no such key.
			ret.AddPrintParam("I_PocetZ_P", (pocetP.Zamena).ToString());
			ret.AddPrintParam("I_PocetZ_P1", (pocetP.PlatidlaZamena.Pocet_P1).ToString());
			ret.AddPrintParam("I_PocetZ_P2", (pocetP.PlatidlaZamena.Pocet_P2).ToString());
			ret.AddPrintParam("I_PocetZ_P3", (pocetP.PlatidlaZamena.Pocet_P3).ToString());
			ret.AddPrintParam("I_PocetZ_P4", (pocetP.PlatidlaZamena.Pocet_P4).ToString());
			ret.AddPrintParam("I_PocetZ_P5", (pocetP.PlatidlaZamena.Pocet_P5).ToString());

			//celkova suma pohybov
			ret.AddPrintParam("I_PocetPohybov_P", (pocetP.GetPocetPohybov()).ToString());
			// GetPocetPohybov with no argument gives the group's overall figure, and with a
			// TypPlatidla it gives the figure for one slot. P1 to P5 of that enum map to key
			// suffixes 1 to 5.
			ret.AddPrintParam("I_PocetPohybov_P1", (pocetP.GetPocetPohybov(TypPlatidla.P1)).ToString());
			ret.AddPrintParam("I_PocetPohybov_P2", (pocetP.GetPocetPohybov(TypPlatidla.P2)).ToString());
			ret.AddPrintParam("I_PocetPohybov_P3", (pocetP.GetPocetPohybov(TypPlatidla.P3)).ToString());
			ret.AddPrintParam("I_PocetPohybov_P4", (pocetP.GetPocetPohybov(TypPlatidla.P4)).ToString());
			ret.AddPrintParam("I_PocetPohybov_P5", (pocetP.GetPocetPohybov(TypPlatidla.P5)).ToString());

			// The same figures are read from the N group.
			ret.AddPrintParam("I_PocetPohybov_N", (pocetN.GetPocetPohybov()).ToString());
			ret.AddPrintParam("I_PocetPohybov_N1", (pocetN.GetPocetPohybov(TypPlatidla.P1)).ToString());
			ret.AddPrintParam("I_PocetPohybov_N2", (pocetN.GetPocetPohybov(TypPlatidla.P2)).ToString());
			ret.AddPrintParam("I_PocetPohybov_N3", (pocetN.GetPocetPohybov(TypPlatidla.P3)).ToString());
			ret.AddPrintParam("I_PocetPohybov_N4", (pocetN.GetPocetPohybov(TypPlatidla.P4)).ToString());
			ret.AddPrintParam("I_PocetPohybov_N5", (pocetN.GetPocetPohybov(TypPlatidla.P5)).ToString());

			// Combined figures add the P and N results of the same call before formatting.
			ret.AddPrintParam("I_PocetPohybov_C", (pocetP.GetPocetPohybov() + pocetN.GetPocetPohybov()).ToString());
			ret.AddPrintParam("I_PocetPohybov_C1", (pocetP.GetPocetPohybov(TypPlatidla.P1) + pocetN.GetPocetPohybov(TypPlatidla.P1)).ToString());
			ret.AddPrintParam("I_PocetPohybov_C2", (pocetP.GetPocetPohybov(TypPlatidla.P2) + pocetN.GetPocetPohybov(TypPlatidla.P2)).ToString());
			ret.AddPrintParam("I_PocetPohybov_C3", (pocetP.GetPocetPohybov(TypPlatidla.P3) + pocetN.GetPocetPohybov(TypPlatidla.P3)).ToString());
			ret.AddPrintParam("I_PocetPohybov_C4", (pocetP.GetPocetPohybov(TypPlatidla.P4) + pocetN.GetPocetPohybov(TypPlatidla.P4)).ToString());
			ret.AddPrintParam("I_PocetPohybov_C5", (pocetP.GetPocetPohybov(TypPlatidla.P5) + pocetN.GetPocetPohybov(TypPlatidla.P5)).ToString());
		}

		/// <summary>
		/// Writes sum keys starting with I_Suma and a kind. _P and _N are group totals. _P1 to _P5
		/// and _N1 to _N5 are per-slot values from Celkom_P1 to Celkom_P5. _C is the combined total
		/// and _SC1 to _SC5 are combined per-slot values. Unlike the count overload, combined
		/// per-slot keys use SC, not C. Values are formatted N2 with ci, and both inputs must be
		/// non-null.
		/// </summary>
		internal static void Vyplnit(PrintParams ret, DennaUzavierkaSuma sumaP,
			DennaUzavierkaSuma sumaN, CultureInfo ci)
		{
			//sumy
			ret.AddPrintParam("I_SumaPD_C", (sumaP.PokladnicnyDoklad +
				sumaN.PokladnicnyDoklad).ToString("N2", ci));
			// Group totals and their per-slot splits come from separate properties, so they are
			// printed as stored, not derived from one another here.
			ret.AddPrintParam("I_SumaPD_P", sumaP.PokladnicnyDoklad.ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaPD_P1", sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P1.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_P2", sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P2.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_P3", sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P3.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_P4", sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P4.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_P5", sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P5.ToString("N2", ci));

			ret.AddPrintParam("I_SumaPD_N", sumaN.PokladnicnyDoklad.ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaPD_N1", sumaN.PlatidlaPokladnicnyDoklad.
				Celkom_P1.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_N2", sumaN.PlatidlaPokladnicnyDoklad.
				Celkom_P2.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_N3", sumaN.PlatidlaPokladnicnyDoklad.
				Celkom_P3.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_N4", sumaN.PlatidlaPokladnicnyDoklad.
				Celkom_P4.ToString("N2", ci));
			ret.AddPrintParam("I_SumaPD_N5", sumaN.PlatidlaPokladnicnyDoklad.
				Celkom_P5.ToString("N2", ci));

			// Combined per-slot sums add the P and N values before formatting. For example, 10.50
			// in P and 4.25 in N for slot 1 give I_SumaPD_SC1 = 14.75 under en-US.
			ret.AddPrintParam("I_SumaPD_SC1", (sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P1 + sumaN.PlatidlaPokladnicnyDoklad.Celkom_P1).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaPD_SC2", (sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P2 + sumaN.PlatidlaPokladnicnyDoklad.Celkom_P2).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaPD_SC3", (sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P3 + sumaN.PlatidlaPokladnicnyDoklad.Celkom_P3).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaPD_SC4", (sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P4 + sumaN.PlatidlaPokladnicnyDoklad.Celkom_P4).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaPD_SC5", (sumaP.PlatidlaPokladnicnyDoklad.
				Celkom_P5 + sumaN.PlatidlaPokladnicnyDoklad.Celkom_P5).ToString(
				"N2", ci));

			// UhradaFaktury under FV follows the same C, P, N and SC pattern.
			ret.AddPrintParam("I_SumaFV_C", (sumaP.UhradaFaktury +
				sumaN.UhradaFaktury).ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_P", sumaP.UhradaFaktury.ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaFV_P1", sumaP.PlatidlaUhradaFaktury.
				Celkom_P1.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_P2", sumaP.PlatidlaUhradaFaktury.
				Celkom_P2.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_P3", sumaP.PlatidlaUhradaFaktury.
				Celkom_P3.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_P4", sumaP.PlatidlaUhradaFaktury.
				Celkom_P4.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_P5", sumaP.PlatidlaUhradaFaktury.
				Celkom_P5.ToString("N2", ci));

			ret.AddPrintParam("I_SumaFV_N", sumaN.UhradaFaktury.ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaFV_N1", sumaN.PlatidlaUhradaFaktury.
				Celkom_P1.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_N2", sumaN.PlatidlaUhradaFaktury.
				Celkom_P2.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_N3", sumaN.PlatidlaUhradaFaktury.
				Celkom_P3.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_N4", sumaN.PlatidlaUhradaFaktury.
				Celkom_P4.ToString("N2", ci));
			ret.AddPrintParam("I_SumaFV_N5", sumaN.PlatidlaUhradaFaktury.
				Celkom_P5.ToString("N2", ci));

			ret.AddPrintParam("I_SumaFV_SC1", (sumaP.PlatidlaUhradaFaktury.
				Celkom_P1 + sumaN.PlatidlaUhradaFaktury.Celkom_P1).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaFV_SC2", (sumaP.PlatidlaUhradaFaktury.
				Celkom_P2 + sumaN.PlatidlaUhradaFaktury.Celkom_P2).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaFV_SC3", (sumaP.PlatidlaUhradaFaktury.
				Celkom_P3 + sumaN.PlatidlaUhradaFaktury.Celkom_P3).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaFV_SC4", (sumaP.PlatidlaUhradaFaktury.
				Celkom_P4 + sumaN.PlatidlaUhradaFaktury.Celkom_P4).ToString(
				"N2", ci));
			ret.AddPrintParam("I_SumaFV_SC5", (sumaP.PlatidlaUhradaFaktury.
				Celkom_P5 + sumaN.PlatidlaUhradaFaktury.Celkom_P5).ToString(
				"N2", ci));

			// Vklad under V follows the same pattern, with the combined total first.
			ret.AddPrintParam("I_SumaV_C", (sumaP.Vklad + sumaN.Vklad)
				.ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_P", (sumaP.Vklad).ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_P1", sumaP.PlatidlaVklad.Celkom_P1.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_P2", sumaP.PlatidlaVklad.Celkom_P2.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_P3", sumaP.PlatidlaVklad.Celkom_P3.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_P4", sumaP.PlatidlaVklad.Celkom_P4.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_P5", sumaP.PlatidlaVklad.Celkom_P5.
				ToString("N2", ci));

			ret.AddPrintParam("I_SumaV_N", (sumaN.Vklad).ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_N1", sumaN.PlatidlaVklad.Celkom_P1.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_N2", sumaN.PlatidlaVklad.Celkom_P2.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_N3", sumaN.PlatidlaVklad.Celkom_P3.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_N4", sumaN.PlatidlaVklad.Celkom_P4.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_N5", sumaN.PlatidlaVklad.Celkom_P5.
				ToString("N2", ci));

			ret.AddPrintParam("I_SumaV_SC1", (sumaP.PlatidlaVklad.Celkom_P1 +
				sumaN.PlatidlaVklad.Celkom_P1).ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_SC2", (sumaP.PlatidlaVklad.Celkom_P2 +
				sumaN.PlatidlaVklad.Celkom_P2).ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_SC3", (sumaP.PlatidlaVklad.Celkom_P3 +
				sumaN.PlatidlaVklad.Celkom_P3).ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_SC4", (sumaP.PlatidlaVklad.Celkom_P4 +
				sumaN.PlatidlaVklad.Celkom_P4).ToString("N2", ci));
			ret.AddPrintParam("I_SumaV_SC5", (sumaP.PlatidlaVklad.Celkom_P5 +
				sumaN.PlatidlaVklad.Celkom_P5).ToString("N2", ci));

			// Vyber under S follows the same pattern, with the combined total first.
			ret.AddPrintParam("I_SumaS_C", (sumaP.Vyber + sumaN.Vyber)
				.ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_P", sumaP.Vyber.ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_P1", sumaP.PlatidlaVyber.Celkom_P1.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_P2", sumaP.PlatidlaVyber.Celkom_P2.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_P3", sumaP.PlatidlaVyber.Celkom_P3.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_P4", sumaP.PlatidlaVyber.Celkom_P4.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_P5", sumaP.PlatidlaVyber.Celkom_P5.
				ToString("N2", ci));

			ret.AddPrintParam("I_SumaS_N", sumaN.Vyber.ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_N1", sumaN.PlatidlaVyber.Celkom_P1.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_N2", sumaN.PlatidlaVyber.Celkom_P2.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_N3", sumaN.PlatidlaVyber.Celkom_P3.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_N4", sumaN.PlatidlaVyber.Celkom_P4.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_N5", sumaN.PlatidlaVyber.Celkom_P5.
				ToString("N2", ci));

			ret.AddPrintParam("I_SumaS_SC1", (sumaP.PlatidlaVyber.Celkom_P1 +
				sumaN.PlatidlaVyber.Celkom_P1).ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_SC2", (sumaP.PlatidlaVyber.Celkom_P2 +
				sumaN.PlatidlaVyber.Celkom_P2).ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_SC3", (sumaP.PlatidlaVyber.Celkom_P3 +
				sumaN.PlatidlaVyber.Celkom_P3).ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_SC4", (sumaP.PlatidlaVyber.Celkom_P4 +
				sumaN.PlatidlaVyber.Celkom_P4).ToString("N2", ci));
			ret.AddPrintParam("I_SumaS_SC5", (sumaP.PlatidlaVyber.Celkom_P5 +
				sumaN.PlatidlaVyber.Celkom_P5).ToString("N2", ci));

			// Oprava is printed for the P group only, as its total and its per-slot values.
			ret.AddPrintParam("I_SumaO_P", sumaP.Oprava.ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_P1", sumaP.PlatidlaOprava.Celkom_P1.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_P2", sumaP.PlatidlaOprava.Celkom_P2.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_P3", sumaP.PlatidlaOprava.Celkom_P3.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_P4", sumaP.PlatidlaOprava.Celkom_P4.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_P5", sumaP.PlatidlaOprava.Celkom_P5.
				ToString("N2", ci));

			// The I_SumaO_C1 to C5 keys are filled from the P group's PlatidlaZamena per-slot
			// sums. No Zamena total and no N-group values are written here.
			ret.AddPrintParam("I_SumaO_C1", sumaP.PlatidlaZamena.Celkom_P1.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_C2", sumaP.PlatidlaZamena.Celkom_P2.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_C3", sumaP.PlatidlaZamena.Celkom_P3.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_C4", sumaP.PlatidlaZamena.Celkom_P4.
				ToString("N2", ci));
			ret.AddPrintParam("I_SumaO_C5", sumaP.PlatidlaZamena.Celkom_P5.
				ToString("N2", ci));

			//celkova suma pohybov
			ret.AddPrintParam("I_SumaPohybov_P", sumaP.GetSumaPohybov().ToString());
			// GetSumaPohybov results use plain ToString, not N2 with ci, so they follow the
			// current thread culture and the value's own scale. A decimal 1234.5, for example,
			// prints as 1234.5 under en-US, with no group separator and no padding to two
			// decimals.
			ret.AddPrintParam("I_SumaPohybov_P1", sumaP.GetSumaPohybov(TypPlatidla.P1).ToString());
			ret.AddPrintParam("I_SumaPohybov_P2", sumaP.GetSumaPohybov(TypPlatidla.P2).ToString());
			ret.AddPrintParam("I_SumaPohybov_P3", sumaP.GetSumaPohybov(TypPlatidla.P3).ToString());
			ret.AddPrintParam("I_SumaPohybov_P4", sumaP.GetSumaPohybov(TypPlatidla.P4).ToString());
			ret.AddPrintParam("I_SumaPohybov_P5", sumaP.GetSumaPohybov(TypPlatidla.P5).ToString());

			// The same figures are read from the N group, in the same plain format.
			ret.AddPrintParam("I_SumaPohybov_N", sumaN.GetSumaPohybov().ToString());
			ret.AddPrintParam("I_SumaPohybov_N1", sumaN.GetSumaPohybov(TypPlatidla.P1).ToString());
			ret.AddPrintParam("I_SumaPohybov_N2", sumaN.GetSumaPohybov(TypPlatidla.P2).ToString());
			ret.AddPrintParam("I_SumaPohybov_N3", sumaN.GetSumaPohybov(TypPlatidla.P3).ToString());
			ret.AddPrintParam("I_SumaPohybov_N4", sumaN.GetSumaPohybov(TypPlatidla.P4).ToString());
			ret.AddPrintParam("I_SumaPohybov_N5", sumaN.GetSumaPohybov(TypPlatidla.P5).ToString());

			// Combined figures add the P and N results of the same call before formatting, again
			// without ci.
			ret.AddPrintParam("I_SumaPohybov_C", (sumaP.GetSumaPohybov() + sumaN.GetSumaPohybov()).ToString());
			ret.AddPrintParam("I_SumaPohybov_C1", (sumaP.GetSumaPohybov(TypPlatidla.P1) + sumaN.GetSumaPohybov(TypPlatidla.P1)).ToString());
			ret.AddPrintParam("I_SumaPohybov_C2", (sumaP.GetSumaPohybov(TypPlatidla.P2) + sumaN.GetSumaPohybov(TypPlatidla.P2)).ToString());
			ret.AddPrintParam("I_SumaPohybov_C3", (sumaP.GetSumaPohybov(TypPlatidla.P3) + sumaN.GetSumaPohybov(TypPlatidla.P3)).ToString());
			ret.AddPrintParam("I_SumaPohybov_C4", (sumaP.GetSumaPohybov(TypPlatidla.P4) + sumaN.GetSumaPohybov(TypPlatidla.P4)).ToString());
			ret.AddPrintParam("I_SumaPohybov_C5", (sumaP.GetSumaPohybov(TypPlatidla.P5) + sumaN.GetSumaPohybov(TypPlatidla.P5)).ToString());
		}
		#endregion
	}
}
