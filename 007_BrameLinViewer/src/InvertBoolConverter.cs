/*
 * Negates a bool in both directions, so Convert and ConvertBack match; a value that is not a bool
 * throws at the cast.
 */
using System;
using System.Globalization;

public sealed class InvertBoolConverter : IFormatConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !(bool)value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return !(bool)value;
    }
}
