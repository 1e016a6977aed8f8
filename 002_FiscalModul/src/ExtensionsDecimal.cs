/*
 * Formats decimals as text: for display with the current culture's currency symbol, or as
 * invariant-culture strings with optional rounding and zero-padding of the fraction.
 */
using System;
using System.Globalization;

public static class ExtensionsDecimal {

  public static string ToCurrency(decimal Cislo) {
    // Trim removes whitespace left at either end, for instance the trailing space when the
    // culture's currency symbol is empty.
    return String.Format("{0:# ##0.00} {1}", Cislo, System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol).Trim();
  }

  public static string ToStringInvariant(decimal Cislo, int RoundDesatiny = -1, int FormatDesatiny = -1) {
    string retVal;
    // Both -1 and 999 mean no rounding. Any other value is the number of decimals for Math.Round,
    // with halves rounded away from zero, so 2.345 with 2 gives 2.35.
    if (RoundDesatiny == -1)
      retVal = Convert.ToString(Cislo, CultureInfo.InvariantCulture);
    else if (RoundDesatiny == 999)
      retVal = Convert.ToString(Cislo, CultureInfo.InvariantCulture);
    else
      retVal = Convert.ToString(Math.Round(Cislo, RoundDesatiny, MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
    // Zeros are added until the fraction has FormatDesatiny digits, and nothing is ever cut off.
    // For example, 7 with 2 gains a dot and gives "7.00", and 2.5 with 3 gives "2.500".
    if (FormatDesatiny > 0) {
      if (!retVal.Contains(".")) retVal += ".";
      int poc = retVal.Split('.')[1].Length;
      int add = FormatDesatiny - poc;
      if (add > 0) {
        string s = new string('0', add);
        retVal += s;
      }
    }
    return retVal;
  }

}
