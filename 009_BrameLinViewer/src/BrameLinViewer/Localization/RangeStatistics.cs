namespace BrameLinViewer.Localization
{
    /// <summary>
    /// Tags and menu texts of the date range presets (ChduRangeControl). A tag is stored in the
    /// saved settings (RangeSettingsStatisticsSer.RangeStart) and names the preset menu item.
    /// </summary>
    internal static class RangeStatistics
    {
        public const string TAG_CURRENTDAY = "CurrentDay";
        public const string TAG_LASTDAY = "LastDay";
        public const string TAG_LAST2DAY = "Last2Day";
        public const string TAG_LAST3DAY = "Last3Day";
        public const string TAG_LAST4DAY = "Last4Day";
        public const string TAG_LAST5DAY = "Last5Day";
        public const string TAG_LAST6DAY = "Last6Day";
        public const string TAG_CURRENTMONTH = "CurrentMonth";
        public const string TAG_CUSTOM = "Custom";

        public static string CurDay { get { return "Dnes"; } }
        public static string LastDay { get { return "Posledné 2 dni"; } }
        public static string Last2Day { get { return "Posledné 3 dni"; } }
        public static string Last3Day { get { return "Posledné 4 dni"; } }
        public static string Last4Day { get { return "Posledných 5 dní"; } }
        public static string Last5Day { get { return "Posledných 6 dní"; } }
        public static string Last6Day { get { return "Posledný týždeň"; } }
        public static string CurMonth { get { return "Aktuálny mesiac"; } }
    }
}
