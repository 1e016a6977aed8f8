/*
 * Inverts a boolean in both directions, so Convert and ConvertBack are one operation; a null or
 * non-bool value fails the cast.
 */
using System;
using System.Globalization;

public sealed class BoolNegationConverter : IFormatConverter
{
	public BoolNegationConverter()
	{
	}

	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return !(bool)value;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return !(bool)value;
	}
}
