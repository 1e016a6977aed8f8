using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

using BramelinDrv.CHDU;
using BramelinDrv.Print.PrintSettings;

namespace BramelinDrvAPI {
	/// <summary>
	/// A daily closing as stored in XML under the root Uzavierka. Starting and ending balances are
	/// kept for five payment slots.
	/// </summary>
	[Serializable]
	[XmlRoot("Uzavierka")]
	public class DennaUzavierka {
		/// <summary>
		/// The count and sum objects are created up front. Because XmlSerializer keeps objects
		/// already assigned when their element is missing, ExportReport and GetPocetPohybov can
		/// read them without a null check.
		/// </summary>
		public DennaUzavierka() {
			this.PocetPrihlasene = new DennaUzavierkaPocet();
			this.PocetNeprihlasene = new DennaUzavierkaPocet();

			this.SumaPrihlasene = new DennaUzavierkaSuma();
			this.SumaNeprihlasene = new DennaUzavierkaSuma();
		}

		[XmlElement("DatumU")]
		public DateTime DatumUzavierky { get; set; }

		[XmlElement("DatumV")]
		public DateTime DatumVytvorenia { get; set; }

		[XmlElement("BlokZ")]
		public Int64 PrvyBlok { get; set; }

		[XmlElement("BlokK")]
		public Int64 PoslednyBlok { get; set; }

		[XmlElement("PU")]
		public Int64 PredchadzajucaUzavierka { get; set; }

		/// <summary>
		/// The starting balance for payment slot 1. The _P2 to _P5 fields are slots 2 to 5.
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

		[XmlElement("DatumNeprD")]
		public DateTime DatumPrvehoNeprihlDokladu { get; set; }

		[XmlElement("PocetP")]
		public DennaUzavierkaPocet PocetPrihlasene { get; set; }

		[XmlElement("PocetN")]
		public DennaUzavierkaPocet PocetNeprihlasene { get; set; }

		[XmlElement("SumaP")]
		public DennaUzavierkaSuma SumaPrihlasene { get; set; }

		[XmlElement("SumaN")]
		public DennaUzavierkaSuma SumaNeprihlasene { get; set; }

		/// <summary>
		/// Fills the print map with the dates, the per-slot balances, their totals, and the
		/// balances grouped by currency, then the count and sum summaries.
		/// </summary>
		internal void FillPrintParams(PrintParams map, CultureInfo culture, PaymentDefs paymentDefs) {
			map.AddPrintParam(StringTable.eba(-1236686270), String.Format(StringTable.eba(-1236763181), this.DatumUzavierky));
			map.AddPrintParam(StringTable.eba(-1236686222), String.Format(StringTable.eba(-1236688667), this.DatumUzavierky));
			map.AddPrintParam(StringTable.eba(-1236686239), String.Format(StringTable.eba(-1236763181), this.DatumVytvorenia));
			map.AddPrintParam(StringTable.eba(-1236686332), String.Format(StringTable.eba(-1236688667), this.DatumVytvorenia));
			map.AddPrintParam(StringTable.eba(-1236686298), this.PociatocnyZostatok.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685880), this.PociatocnyZostatok_P2.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685835), this.PociatocnyZostatok_P3.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685922), this.PociatocnyZostatok_P4.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685941), this.PociatocnyZostatok_P5.ToString(StringTable.eba(-1236685869), culture));
			// The total of all five slots, added up whatever their currency is.
			map.AddPrintParam(StringTable.eba(-1236685900), (this.PociatocnyZostatok + this.PociatocnyZostatok_P2 + this.PociatocnyZostatok_P3 + this.PociatocnyZostatok_P4 + this.PociatocnyZostatok_P5).ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685918), this.KonecnyZostatok.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236686001), this.KonecnyZostatok_P2.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685960), this.KonecnyZostatok_P3.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236685979), this.KonecnyZostatok_P4.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236686066), this.KonecnyZostatok_P5.ToString(StringTable.eba(-1236685869), culture));
			map.AddPrintParam(StringTable.eba(-1236686021), (this.KonecnyZostatok + this.KonecnyZostatok_P2 + this.KonecnyZostatok_P3 + this.KonecnyZostatok_P4 + this.KonecnyZostatok_P5).ToString(StringTable.eba(-1236685869), culture));
			// Without payment definitions, the per-currency fields are left out and only the
			// per-slot and total fields are written.
			if (paymentDefs != null) {
				// dictionary holds starting balances and dictionary2 holds ending balances. Both
				// are keyed by currency.
				Dictionary<String, Decimal> dictionary = new Dictionary<String, Decimal>();
				Dictionary<String, Decimal> dictionary2 = new Dictionary<String, Decimal>();
				for (Int32 i = 1; i <= 5; i++) {
					// A slot with no definition is skipped, so its balance goes into no currency
					// group.
					PaymentDef paymentDef = paymentDefs.GetPayment(i);
					if (paymentDef != null) {
						// Both dictionaries gain a key at the same time, so the indexing into
						// dictionary2 below always finds the key.
						if (!dictionary.ContainsKey(paymentDef.Currency)) {
							dictionary.Add(paymentDef.Currency, 0);
							dictionary2.Add(paymentDef.Currency, 0);
						}
						if (i == 1) {
							dictionary[paymentDef.Currency] += this.PociatocnyZostatok;
							dictionary2[paymentDef.Currency] += this.KonecnyZostatok;
						} else if (i == 2) {
							dictionary[paymentDef.Currency] += this.PociatocnyZostatok_P2;
							dictionary2[paymentDef.Currency] += this.KonecnyZostatok_P2;
						} else if (i == 3) {
							dictionary[paymentDef.Currency] += this.PociatocnyZostatok_P3;
							dictionary2[paymentDef.Currency] += this.KonecnyZostatok_P3;
						} else if (i == 4) {
							dictionary[paymentDef.Currency] += this.PociatocnyZostatok_P4;
							dictionary2[paymentDef.Currency] += this.KonecnyZostatok_P4;
						} else if (i == 5) {
							dictionary[paymentDef.Currency] += this.PociatocnyZostatok_P5;
							dictionary2[paymentDef.Currency] += this.KonecnyZostatok_P5;
						}
					}
				}
				// Currency groups are numbered from 1. For example, P1 EUR 100, P2 EUR 20 and P3
				// USD 5 give group 1 = EUR 120 and group 2 = USD 5.
				Int32 num = 1;
				foreach (String key in dictionary.Keys) {
					map.AddPrintParam(String.Format(StringTable.eba(-1236686039), num), dictionary[key].ToString(StringTable.eba(-1236685869), culture));
					map.AddPrintParam(String.Format(StringTable.eba(-1236685616), num), dictionary2[key].ToString(StringTable.eba(-1236685869), culture));
					map.AddPrintParam(String.Format(StringTable.eba(-1236685573), num), key);
					num++;
				}
			}
			// The summaries are written after the balances, using the logic shared with interval
			// closings.
			IntervalovaUzavierka.Vyplnit(map, this.PocetPrihlasene, this.PocetNeprihlasene, culture);
			IntervalovaUzavierka.Vyplnit(map, this.SumaPrihlasene, this.SumaNeprihlasene, culture);
		}
	}

	[Serializable]
	public class DennaUzavierkaPocet {
		/// <summary>
		/// Creates every per-slot breakdown object, so the slot sums never hit null.
		/// </summary>
		public DennaUzavierkaPocet() {
			this.PlatidlaOprava = new DennaUzavierkaPocetPlatidiel();
			this.PlatidlaPokladnicnyDoklad = new DennaUzavierkaPocetPlatidiel();
			this.PlatidlaUhradaFaktury = new DennaUzavierkaPocetPlatidiel();
			this.PlatidlaVklad = new DennaUzavierkaPocetPlatidiel();
			this.PlatidlaVyber = new DennaUzavierkaPocetPlatidiel();
			this.PlatidlaZamena = new DennaUzavierkaPocetPlatidiel();
		}

		[DefaultValue(0)]
		[XmlElement("PD")]
		public Int32 PokladnicnyDoklad { get; set; }

		[XmlElement("PPD")]
		public DennaUzavierkaPocetPlatidiel PlatidlaPokladnicnyDoklad { get; set; }

		[DefaultValue(0)]
		[XmlElement("UF")]
		public Int32 UhradaFaktury { get; set; }

		[XmlElement("PUF")]
		public DennaUzavierkaPocetPlatidiel PlatidlaUhradaFaktury { get; set; }

		[DefaultValue(0)]
		[XmlElement("VK")]
		public Int32 Vklad { get; set; }

		[XmlElement("PVK")]
		public DennaUzavierkaPocetPlatidiel PlatidlaVklad { get; set; }

		[DefaultValue(0)]
		[XmlElement("VY")]
		public Int32 Vyber { get; set; }

		[XmlElement("PVY")]
		public DennaUzavierkaPocetPlatidiel PlatidlaVyber { get; set; }

		[DefaultValue(0)]
		[XmlElement("O")]
		public Int32 Oprava { get; set; }

		[XmlElement("PO")]
		public DennaUzavierkaPocetPlatidiel PlatidlaOprava { get; set; }

		[DefaultValue(0)]
		[XmlElement("Z")]
		public Int32 Zamena { get; set; }

		[XmlElement("PZ")]
		public DennaUzavierkaPocetPlatidiel PlatidlaZamena { get; set; }

		/// <summary>
		/// Poloha is stored here but is not part of either GetPocetPohybov total.
		/// </summary>
		[DefaultValue(0)]
		[XmlElement("P")]
		public Int32 Poloha { get; set; }

		/// <summary>
		/// Total movements across the six kinds. For example, 3 PD + 1 VK + 2 VY gives 6.
		/// </summary>
		public Int32 GetPocetPohybov() {
			return (this.PokladnicnyDoklad + this.UhradaFaktury + this.Vklad + this.Vyber + this.Oprava + this.Zamena);
		}

		/// <summary>
		/// Movements that used the given payment slot, summed over all six kinds. A slot value
		/// outside P1 to P5 returns 0.
		/// </summary>
		public Int32 GetPocetPohybov(TypPlatidla platidlo) {
			switch (platidlo) {
				case TypPlatidla.P1:
					return (this.PlatidlaPokladnicnyDoklad.Pocet_P1 + this.PlatidlaUhradaFaktury.Pocet_P1 + this.PlatidlaVklad.Pocet_P1 + this.PlatidlaVyber.Pocet_P1 + this.PlatidlaOprava.Pocet_P1 + this.PlatidlaZamena.Pocet_P1);
				case TypPlatidla.P2:
					return (this.PlatidlaPokladnicnyDoklad.Pocet_P2 + this.PlatidlaUhradaFaktury.Pocet_P2 + this.PlatidlaVklad.Pocet_P2 + this.PlatidlaVyber.Pocet_P2 + this.PlatidlaOprava.Pocet_P2 + this.PlatidlaZamena.Pocet_P2);
				case TypPlatidla.P3:
					return (this.PlatidlaPokladnicnyDoklad.Pocet_P3 + this.PlatidlaUhradaFaktury.Pocet_P3 + this.PlatidlaVklad.Pocet_P3 + this.PlatidlaVyber.Pocet_P3 + this.PlatidlaOprava.Pocet_P3 + this.PlatidlaZamena.Pocet_P3);
				case TypPlatidla.P4:
					return (this.PlatidlaPokladnicnyDoklad.Pocet_P4 + this.PlatidlaUhradaFaktury.Pocet_P4 + this.PlatidlaVklad.Pocet_P4 + this.PlatidlaVyber.Pocet_P4 + this.PlatidlaOprava.Pocet_P4 + this.PlatidlaZamena.Pocet_P4);
				case TypPlatidla.P5:
					return (this.PlatidlaPokladnicnyDoklad.Pocet_P5 + this.PlatidlaUhradaFaktury.Pocet_P5 + this.PlatidlaVklad.Pocet_P5 + this.PlatidlaVyber.Pocet_P5 + this.PlatidlaOprava.Pocet_P5 + this.PlatidlaZamena.Pocet_P5);
				default:
					return 0;
			}
		}
	}

	/// <summary>
	/// Per-slot counts for one movement kind. A missing element loads as 0.
	/// </summary>
	[Serializable]
	public class DennaUzavierkaPocetPlatidiel {
		public DennaUzavierkaPocetPlatidiel() {
		}

		[DefaultValue(0)]
		[XmlElement("P1")]
		public Int32 Pocet_P1 { get; set; }

		[DefaultValue(0)]
		[XmlElement("P2")]
		public Int32 Pocet_P2 { get; set; }

		[DefaultValue(0)]
		[XmlElement("P3")]
		public Int32 Pocet_P3 { get; set; }

		[DefaultValue(0)]
		[XmlElement("P4")]
		public Int32 Pocet_P4 { get; set; }

		[DefaultValue(0)]
		[XmlElement("P5")]
		public Int32 Pocet_P5 { get; set; }

		/// <summary>
		/// Counts stamps, not amounts: each slot gains 1 when that slot's amount is non-zero,
		/// negative amounts included. A null stamp adds nothing.
		/// </summary>
		internal void AddCount(MessageStamp stamp) {
			if (stamp != null) {
				Pocet_P1 += stamp.Amount_P1 != 0 ? 1 : 0;
				Pocet_P2 += stamp.Amount_P2 != 0 ? 1 : 0;
				Pocet_P3 += stamp.Amount_P3 != 0 ? 1 : 0;
				Pocet_P4 += stamp.Amount_P4 != 0 ? 1 : 0;
				Pocet_P5 += stamp.Amount_P5 != 0 ? 1 : 0;
			}
		}

		internal void AddPocet(MessageStamp stamp) {
			AddCount(stamp);
		}
	}

	// The viewer's copy of the VAT breakdown; BramelinDrvAPI.dll builds 012's DennaUzavierkaRozpis.cs.
#if BRAMELIN_VIEWER_ROZPIS

	/// <summary>
	/// The VAT breakdown: base 0 has no tax counterpart, while bases 1 and 2 each pair with Dph1
	/// and Dph2.
	/// </summary>
	[Serializable]
	public class DennaUzavierkaRozpis {
		public DennaUzavierkaRozpis() {
		}

		public Decimal Zaklad0 { get; set; }

		public Decimal Zaklad1 { get; set; }

		public Decimal Zaklad2 { get; set; }

		public Decimal Dph1 { get; set; }

		public Decimal Dph2 { get; set; }

		public Decimal CelkomZaklad {
			get {
				return (this.Zaklad0 + this.Zaklad1 + this.Zaklad2);
			}
		}

		public Decimal CelkomDph {
			get {
				return (this.Dph1 + this.Dph2);
			}
		}

		/// <summary>
		/// Gross total = all bases + all VAT. For example, bases 10 + 100 + 50 and VAT 20 + 5 give
		/// 185.
		/// </summary>
		public Decimal Celkom {
			get {
				return (this.CelkomDph + this.CelkomZaklad);
			}
		}

		/// <summary>
		/// Writes the breakdown into the print map with the same number format that ExportReport
		/// uses for balances.
		/// </summary>
		internal void ExportBreakdown(PrintParamsMap map, CultureInfo culture) {
			map.AddPrintParam(StringTable.eba(-1236685593), this.Zaklad0.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685678), this.Zaklad1.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685695), this.Zaklad1.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685651), this.Zaklad2.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685736), this.Zaklad2.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685756), 0.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685710), this.Dph1.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685728), this.Dph1.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685809), this.Dph2.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685763), this.Dph2.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685784), this.CelkomZaklad.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685359), this.CelkomDph.ToString(StringTable.eba(-1236685869), culture)).
				WithEntry(StringTable.eba(-1236685319), this.Celkom.ToString(StringTable.eba(-1236685869), culture));
		}
	}
#endif
}
