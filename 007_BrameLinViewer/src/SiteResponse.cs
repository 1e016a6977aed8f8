/*
 * Wraps a BOS set-data response and reads three values from it through GetValue, each under a
 * looked-up key. Parse failures fall back to defaults instead of throwing.
 */
using static Talterix.BosConnector;
using System;

internal sealed class SiteResponse : Talterix.BosSiteResponse
{
    public SiteResponse(BosSetDataResponse bosResponse) : base(bosResponse) { }

    public string GetMessage()
    {
        return this.bosResponse.GetValue(StringResources.Lookup(1497171406));
    }

    public DateTime GetDateTime()
    {
        DateTime datetime;
        // A missing or unparsable date yields DateTime.MinValue, which callers can test for.
        if (DateTime.TryParse(this.bosResponse.GetValue(StringResources.Lookup(1497171455)), out datetime))
        {
            return datetime;
        }
        return DateTime.MinValue;
    }

    public int GetIntValue()
    {
        int i;
        // A non-integer value returns 0, which cannot be told apart from a real zero.
        if (int.TryParse(this.bosResponse.GetValue(StringResources.Lookup(1497171425)), out i))
        {
            return i;
        }
        return 0;
    }
}
