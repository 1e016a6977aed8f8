/*
 * Two-way value converter contract, taking target type, parameter and culture each way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

public interface IFormatConverter
{
    object Convert(object value, Type targetType, object parameter, CultureInfo culture);
    object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
}
