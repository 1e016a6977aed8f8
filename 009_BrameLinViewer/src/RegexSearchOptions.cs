/*
 * Holds a regex pattern, replacement text and options as plain public fields.
 */
using System.Text.RegularExpressions;

public sealed class RegexSearchOptions {
   public string Pattern, Replacement;
   public RegexOptions Options;
}
