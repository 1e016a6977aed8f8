/*
 * Turns a month number into a fixed month name for display. Numbers 1 through 12 each map to one
 * name, and any other number yields null.
 */
using System;

namespace BrameLinViewer.Helpers
{
    static class TimeHelper
    {
        internal static String GetMonthNameFromNumber(Int32 Month,Boolean Initcap = true)
        {
            String name = null;
            switch (Month)
            {
                case 1 : name = "Január"; break;
                case 2: name = "Február"; break;
                case 3 : name = "Marec"; break;
                case 4 : name = "Apríl"; break;
                case 5 : name = "Máj"; break;
                case 6 : name = "Jún"; break;
                case 7 : name = "Júl"; break;
                case 8 : name = "August"; break;
                case 9 : name = "September"; break;
                case 10: name = "Október"; break;
                case 11: name = "November"; break;
                case 12: name = "December"; break;
            }

            // The null check keeps an out-of-range month from throwing. With Initcap false, the
            // name is lower-cased under the current culture.
            if (name != null && !Initcap)
                name = name.ToLower();

            return name;
        }
    }
}
