/*
 * Provides loose conversions from arbitrary objects to decimal, bool, text and enum values,
 * accepting bools, strings or other values. Decimal parsing rewrites the separator to the current
 * culture's before Convert.ToDecimal runs. The enum helpers share ConvertTo, which reports failure
 * through a flag instead of throwing.
 */
using System;
using System.Linq;

public static class ConvertHelper
{

    //konverzia z hodnot do typu decimal
    public static decimal ToDecimal(object o)
    {
        // The exact strings "1" and "0" short-circuit; for other values a null o throws at
        // ToString.
        if (o is bool)
        {
            if ((bool)o == false)
                return 0;
            else
                return 1;
        }
        else if (o is string)
        {
            if (o.ToString() == "1")
                return 1;
            if (o.ToString() == "0")
                return 0;
        }

        string value = o.ToString();
        // Example: "1,5" and "1.5" both become 1.5 in either a dot or a comma culture; a culture
        // using another separator gets the string unchanged.
        if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
        {
            value = value.Replace(',', '.');
        }
        else if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
        {
            value = value.Replace('.', ',');
        }
        return Convert.ToDecimal(value);
    }

    //konverzia z hodnot do typu Boolean
    public static bool ToBool(object o)
    {
        // Strings match "1", TRUE or ÁNO and "0", FALSE or NIE, ignoring case; any other value is
        // true only when its ToString is exactly "1".
        if (o is bool)
        {
            if ((bool)o)
                return true;
            else
                return false;
        }
        else if (o is string)
        {
            if (o as string == "1" || o.ToString().ToUpper() == "TRUE" || o.ToString().ToUpper() == "ÁNO")
            {
                return true;
            }

            else if (o as string == "0" || o.ToString().ToUpper() == "FALSE" || o.ToString().ToUpper() == "NIE")
            {
                return false;
            }
        }
        if (o.ToString() == "1")
            return true;
        return false;
    }


    //konverzia typu decimal do stringu
    public static string DecimalToString(decimal dec)
    {
        // Formats with the current culture and then swaps a comma for a dot, so 1.5 comes out as
        // "1.5" in both common cultures.
        return dec.ToString().Replace(',', '.');
    }

    public static string BytesToString(byte[] bytes, System.Text.Encoding encoding)
    {
        return new string(encoding.GetChars(bytes.ToArray()));
    }

    #region "Prevod na typ enum T"

    /// <summary>
    /// On failure, result is default(T) and the return value is false.
    /// </summary>
    public static bool TryConvert<T>(object stringValue, out T result)
    {
        System.Boolean status;
        result = ConvertTo<T>(stringValue, out status, default(T));
        return status;
    }

    public static T ConvertOrDefault<T>(object stringValue, T e)
    {
        System.Boolean status;
        return ConvertTo<T>(stringValue, out status, e);
    }
    /// <summary>
    /// A boxed int is unboxed straight to T, which works for int and for int-based enums; other
    /// values go through Enum.Parse by name or number. For example, "Monday" as DayOfWeek gives
    /// Monday, "Mon" gives e with success false, and null also gives e with success false.
    /// </summary>
    public static T ConvertTo<T>(object stringValue, out bool success, T e)
    {
        T obj = e;
        success = true;
        if (stringValue != null)
        {
            try
            {
                if (stringValue.GetType() == typeof(string))
                {
                    obj = (T)System.Enum.Parse(typeof(T), stringValue as string);
                }
                else if (stringValue.GetType() == typeof(int))
                {
                    obj = (T)(stringValue);
                }
                else
                {
                    obj = (T)System.Enum.Parse(typeof(T), stringValue.ToString());
                }
            }
            catch (Exception)
            {
                success = false;
            }
        }
        else
        {
            obj = e;
            success = false;
        }
        return obj;
    }



    #endregion
}
