/*
 * Matches input of the form "prefix.text" against the filter's value. The input is split at the
 * last dot, and the prefix is stored for DisplayText, which therefore reflects the most recent
 * Match call.
 */
using System;
using System.Linq;

public sealed class WordFilter : FilterBase
{
    private string regId;
    private string regNumber;

    public WordFilter(string regNumber)
        : base(regNumber)
    {
        this.regNumber = Value.ToLower();
    }

    public override MatchResult Match(string data)
    {
        int idx = data.LastIndexOf('.');

        if (idx < 0)
            return MatchResult.NOT_MATCH;


        string value = data.Substring(idx + 1);
        regId = data.Substring(0, idx);

        if (value == string.Empty)
            return MatchResult.PART_MATCH;
        if (Value.StartsWith(value, StringComparison.InvariantCultureIgnoreCase))
            return MatchResult.FULL_MATCH;


        // For example, with Value "Apple", the input "3.ap" is a FULL_MATCH and "3.pl" is a
        // PART_MATCH.
        if (regNumber.Contains(value.ToLower()))
            return MatchResult.PART_MATCH;
        return MatchResult.NOT_MATCH;
    }

    public override string DisplayText()
    {
        return regId + ". " + Value;
    }
}
