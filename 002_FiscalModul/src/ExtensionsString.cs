/*
 * String helpers that test for blank text and convert text to numbers or booleans. Blank input
 * returns 0, and input the conversion rejects returns 0 or false rather than raising the
 * conversion error.
 */
using System;
using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

public static class ExtensionsString {

  public static bool IsEmpty(this string Retazec) {
    // Null and whitespace-only text both count as empty, because the null-conditional Trim passes
    // null through to IsNullOrEmpty.
    return string.IsNullOrEmpty(Retazec?.Trim());
  }

  public static bool IsNotEmpty(this string Retazec) {
    return !IsEmpty(Retazec);
  }

  public static void IfEmpty(ref string Retazec, string HodnotaAkPrazdne) {
    if (IsEmpty(Retazec)) {
      Retazec = HodnotaAkPrazdne;
    }
  }

  public static decimal ToDecimal(this string Retazec) {
    // Commas become dots so that "1,5" and "1.5" both parse as 1.5 under the invariant culture.
    // Text holding both separators, such as "1,234.5", becomes "1.234.5", fails, and returns 0.
    var S = Retazec.Trim().Replace(',', '.');
    if (IsEmpty(S)) {
      return 0;
    } else {
      try {
        return Convert.ToDecimal(S, CultureInfo.InvariantCulture);
      } catch (Exception ex) {
        var X = ex; // aby toto:  Catch ex As Exception Zalomilo takmer vsetky priradenia typu:  Cislo = Retazec.ToDecimal()
        return 0;
      }
    }
  }

  public static double ToDouble(this string Retazec) {
    var S = Retazec.Trim().Replace(',', '.');
    if (IsEmpty(S)) {
      return 0;
    } else {
      try {
        return Convert.ToDouble(S, CultureInfo.InvariantCulture);
      } catch (Exception ex) {
        var X = ex;
        return 0;
      }
    }
  }

  public static int ToInteger(this string Retazec) {
    // Unlike the decimal and double parsers, commas are not replaced here, and "12.5" is rejected
    // by Convert.ToInt32, giving 0.
    string S = Retazec.Trim();
    if (IsEmpty(S)) {
      return 0;
    } else {
      try {
        return Convert.ToInt32(S, CultureInfo.InvariantCulture);
      } catch (Exception ex) {
        var X = ex;
        return 0;
      }
    }
  }

  public static bool IsInList(this string Retazec, params string[] MozneHodnoty) {
    bool retVal = false;
    foreach (string MozHodn in MozneHodnoty) {
      // This is a substring test, not equality, so "ABC" matches "B". The comparison is
      // case-sensitive, and a null Retazec yields false.
      if (Retazec?.Contains(MozHodn) ?? false ) {
        retVal = true;
        break;
      }
    }
    return retVal;
  }

  public static bool IsInListIgnoreCase(this string Retazec, params string[] MozneHodnoty) {
    bool retVal = false;
    foreach (string MozHodn in MozneHodnoty) {
      // Both sides are lowercased with the current culture before the substring test, so "Abc"
      // matches "BC".
      if (Retazec.ToLower().Contains(MozHodn.ToLower())) {
        retVal = true;
        break;
      }
    }
    return retVal;
  }

  public static bool ToBoolean(this string Retazec) {
    try {
      // Visual Basic conversion rules apply, so numeric text such as "1" gives true, just as
      // "True" does. Any conversion error yields false.
      return Conversions.ToBoolean(Retazec);
    } catch (Exception) {
      return false;
    }
  }

}
