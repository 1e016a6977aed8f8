using System;
using ObneDor.FiscalModul;
using ObneDor.FiscalModul.TordelixBrameLin;
using Xunit;

/// <summary>
/// The receipt arithmetic of the fiscal module: items and their VAT letters (Paragon), the cash
/// rounding to five cents and the change (Platidla), in the order FM.ParagonUzatvorit uses them.
/// The rates are those in force today (from 2025: A 23 %, B 5 %, C 0 %).
/// </summary>
public class FiscalModulTests
{
	[Fact]
	public void ReceiptTotalsPerVatLetterAndCashChangeRoundedToFiveCents()
	{
		var p = new Paragon("TEST");
		p.PolozkaPridat("1", "Rozok", 2, 0.12m, 'A', "ks", "", "", "", ePolozkaTyp.Normalna);
		p.PolozkaPridat("2", "Mlieko", 1, 1.19m, 'B', "ks", "", "", "", ePolozkaTyp.Normalna);
		p.PolozkaPridat("3", "Zlava", 1, 0.10m, 'A', "ks", "", "", "", ePolozkaTyp.Zlava);

		// A: 0.24 - 0.10 = 0.14 gross, VAT 0.14 * 23 / 123 = 0.026 -> 0.03; B: 1.19 gross, VAT 0.057 -> 0.06.
		Assert.Equal(0.14m, p.PolozkyDph.get_Spolu('A'));
		Assert.Equal(0.03m, p.PolozkyDph.get_Dph('A'));
		Assert.Equal(0.11m, p.PolozkyDph.get_Zaklad('A'));
		Assert.Equal(1.13m, p.PolozkyDph.get_Zaklad('B'));
		Assert.Equal(1.33m, p.SumaCelkom);

		p.Platidla.Inicializacia(p.SumaCelkom);
		Assert.True(p.Platidla.PridatHotovost(5m));
		Assert.Equal(1.35m, p.Platidla.Celkom);
		Assert.Equal(0.02m, p.Platidla.Zaokruhlenie);
		Assert.Equal(3.65m, p.Platidla.Vydavok);
		Assert.Equal(0m, p.Platidla.Zostava);
	}

	[Fact]
	public void OnlyTheCashPartIsRoundedAndOnlyWhenCashComesLast()
	{
		var kartaPotom = new Platidla();
		kartaPotom.Inicializacia(10.03m);
		kartaPotom.PridatHotovost(5m);
		kartaPotom.PridatKarta(5.03m);
		Assert.Equal(10.03m, kartaPotom.Celkom);
		Assert.Equal(0m, kartaPotom.Vydavok);

		var hotovostPotom = new Platidla();
		hotovostPotom.Inicializacia(10.03m);
		hotovostPotom.PridatKarta(5m);
		hotovostPotom.PridatHotovost(5.05m);
		// 10.03 - 5.00 by card leaves 5.03 for cash, which rounds to 5.05.
		Assert.Equal(10.05m, hotovostPotom.Celkom);
		Assert.Equal(0m, hotovostPotom.Vydavok);
		Assert.False(hotovostPotom.PridatHotovost(1m));
	}

	[Fact]
	public void AWrongVatLetterIsRefusedAndLeavesTheReceiptUnchanged()
	{
		var p = new Paragon("TEST");
		p.PolozkaPridat("1", "Rozok", 1, 0.12m, 'A', "ks", "", "", "", ePolozkaTyp.Normalna);
		Assert.Throws<Paragon.Polozka.ExceptionDphIndex>(() => p.PolozkaPridat("2", "X", 1, 1m, 'Q', "ks", "", "", "", ePolozkaTyp.Normalna));
		Assert.Single(p.Polozky);
		Assert.Equal(0.12m, p.SumaCelkom);
	}
}
