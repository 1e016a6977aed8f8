/*
 * Integer conversions between hours, minutes, seconds and milliseconds. Divisions truncate, so
 * SecondsToMinutes(119) is 1. Products larger than int.MaxValue do not fit: HoursToMilliseconds
 * works up to 596 hours, but 597 hours would need 2,149,200,000.
 */
using brameLin.watchdog.Core;

internal static class TimeConversions
{
	internal static int HoursToSeconds(int period)
	{
		return period * 60 * 60;
	}

	internal static int MinutesToSeconds(int period)
	{
		return period * 60;
	}

	internal static int SecondsToMinutes(int period)
	{
		return period / 60;
	}

	internal static int MinuteCountToSeconds(int period)
	{
		return period * 60;
	}

	internal static int SecondsToWholeMinutes(int period)
	{
		return period / 60;
	}

	internal static int SecondsToHours(int period)
	{
		return period / 60 / 60;
	}

	internal static int SecondsToMilliseconds(int period)
	{
		return period * 1000;
	}

	internal static int MinutesToMilliseconds(int period)
	{
		return TimeConversions.SecondsToMilliseconds(period * 60);
	}

	internal static int HoursToMilliseconds(int period)
	{
		return TimeConversions.MinutesToMilliseconds(period * 60);
	}

	internal static int MillisecondsToSeconds(int period)
	{
		return period / 1000;
	}

	internal static int MillisecondsToMinutes(int period)
	{
		return period / 1000 / 60;
	}

	internal static int MillisecondsToHours(int period)
	{
		return period / 1000 / 60 / 60;
	}

	/// <summary>
	/// A day is converted as 24 hours, so only up to 24 days fit in an int; 25 days would need
	/// 2,160,000,000 ms. An unrecognised unit returns the period unchanged, as if it were already
	/// milliseconds.
	/// </summary>
	internal static int ToMilliseconds(int period, ETimeUnit timeUnit)
	{
		switch (timeUnit)
		{
		case ETimeUnit.Second:
			return TimeConversions.SecondsToMilliseconds(period);
		case ETimeUnit.Minute:
			return TimeConversions.MinutesToMilliseconds(period);
		case ETimeUnit.Hour:
			return TimeConversions.HoursToMilliseconds(period);
		case ETimeUnit.Day:
			return TimeConversions.HoursToMilliseconds(period * 24);
		default:
			return period;
		}
	}
}
