/*
 * Converts unsigned Unix-epoch seconds into a UTC DateTime, or into a DateTimeOffset moved to a
 * fractional hour offset.
 */
using System;

namespace LanviTix.WinUI.Core.StaticHelpers;

public static class DateTimeHelpers
{
    public static DateTime ToDateTime(this uint secondsSinceEpoch)
    {
        DateTime startOfEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        return startOfEpoch.AddSeconds(secondsSinceEpoch);
    }
    public static DateTimeOffset ToDateTime(this uint secondsSinceEpoch, double offset)
    {
        DateTime dt = ToDateTime(secondsSinceEpoch);
        TimeSpan ts = TimeSpan.FromHours(offset);
        // The instant stays the same and only the displayed offset changes; for example, an offset
        // of 5.5 gives +05:30.
        return new DateTimeOffset(dt).ToOffset(ts);
    }
}
