using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>
/// Small helpers shared by the fiscal module (FM, Paragon, Platidla, TextyNaBlocku) and the
/// ElcomEKasa Paragon: commercial rounding, the 5-cent cash rounding, text filters and the file
/// reads and writes of the files kept under CestaHDD.
/// </summary>
public static class Ostatne {

  /// <summary>
  /// Commercial rounding: a midpoint goes away from zero, so 2.345 gives 2.35 and -2.345 gives -2.35.
  /// </summary>
  public static decimal Round(decimal Cislo, int Desatiny) {
    return Math.Round(Cislo, Desatiny, MidpointRounding.AwayFromZero);
  }

  public static double Round(double Cislo, int Desatiny) {
    return Math.Round(Cislo, Desatiny, MidpointRounding.AwayFromZero);
  }

  /// <summary>
  /// Cash rounding to five cents: .01 and .02 go down to .00, .03 and .04 up to .05, .06 and .07
  /// down to .05, .08 and .09 up to .10. A negative amount is rounded the same way on its magnitude.
  /// </summary>
  public static decimal RoundNaPatCentov(decimal Cislo) {
    return Math.Round(Round(Cislo, 2) * 20m, 0, MidpointRounding.AwayFromZero) / 20m;
  }

  /// <summary>
  /// Drops the control characters that neither the printer nor the CHDU document can carry; line
  /// breaks and tabs stay. Null gives an empty string.
  /// </summary>
  public static string IbaPovoleneZnaky(string Text) {
    if (string.IsNullOrEmpty(Text)) return string.Empty;
    return new string(Text.Where(z => !char.IsControl(z) || z == '\r' || z == '\n' || z == '\t').ToArray());
  }

  public static string IbaCisla(string Text) {
    if (string.IsNullOrEmpty(Text)) return string.Empty;
    return new string(Text.Where(z => char.IsDigit(z)).ToArray());
  }

  public static string IbaPismena(string Text) {
    if (string.IsNullOrEmpty(Text)) return string.Empty;
    return new string(Text.Where(z => char.IsLetter(z)).ToArray());
  }

  /// <summary>
  /// "Žltý kôň" gives "Zlty kon": letters are split from their accents, and the accents are dropped.
  /// </summary>
  public static string RemoveDiacritics(string Text) {
    if (string.IsNullOrEmpty(Text)) return string.Empty;
    var sb = new StringBuilder();
    foreach (char z in Text.Normalize(NormalizationForm.FormD)) {
      if (CharUnicodeInfo.GetUnicodeCategory(z) != UnicodeCategory.NonSpacingMark) sb.Append(z);
    }
    return sb.ToString().Normalize(NormalizationForm.FormC);
  }

  /// <summary>
  /// Ends a folder path with a separator, so "C:\PIPE" becomes "C:\PIPE\" and the file names can be
  /// appended to it directly.
  /// </summary>
  public static string AddBs(string Cesta) {
    if (string.IsNullOrEmpty(Cesta) || Cesta.EndsWith("\\") || Cesta.EndsWith(Path.DirectorySeparatorChar.ToString())) return Cesta;
    return Cesta + Path.DirectorySeparatorChar;
  }

  /// <summary>
  /// Reads a text file in the Windows code page 1250, or in the encoding its byte order mark names.
  /// An unreadable file gives an empty string.
  /// </summary>
  public static string FileToStr(string Subor) {
    try {
      using (var sr = new StreamReader(Subor, Encoding.GetEncoding(1250), true)) {
        return sr.ReadToEnd();
      }
    } catch (Exception) {
      return string.Empty;
    }
  }

  /// <summary>
  /// Writes (or appends) the text in the Windows code page 1250; false when it cannot be written.
  /// </summary>
  public static bool StrToFile(string Text, string Subor, bool Pridat) {
    return Zapis(Text, Subor, Pridat, Encoding.GetEncoding(1250));
  }

  public static bool StrToFileUTF8(string Text, string Subor, bool Pridat = false) {
    return Zapis(Text, Subor, Pridat, Encoding.UTF8);
  }

  private static bool Zapis(string Text, string Subor, bool Pridat, Encoding Kodovanie) {
    try {
      using (var sw = new StreamWriter(Subor, Pridat, Kodovanie)) {
        sw.Write(Text);
      }
      return true;
    } catch (Exception) {
      return false;
    }
  }

}
