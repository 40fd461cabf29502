/*
 * Adds a TimeSpan to a DateTimeOffset, but returns MaxValue or MinValue instead of letting Add
 * throw when the result would fall outside the representable range.
 */
using System;

namespace LanviTix.WinUI.Core.StaticHelpers;

public static class DateTimeOffSetHelper
{
    public static DateTimeOffset SafeAdd(this DateTimeOffset dateTimeOffset, TimeSpan timeSpan)
    {
        // Both the local clock ticks and the UTC ticks must stay in range, so the smaller of the
        // two headrooms sets the limit.
        long maxTicksAdded = Math.Min(
            DateTime.MaxValue.Ticks - dateTimeOffset.Ticks,
            DateTimeOffset.MaxValue.UtcTicks - dateTimeOffset.UtcTicks
        );

        if (timeSpan.Ticks > maxTicksAdded)
        {
            return DateTimeOffset.MaxValue;
        }

        long minTicksAdded = Math.Max(
            DateTime.MinValue.Ticks - dateTimeOffset.Ticks,
            DateTimeOffset.MinValue.UtcTicks - dateTimeOffset.UtcTicks
        );

        if (timeSpan.Ticks < minTicksAdded)
        {
            return DateTimeOffset.MinValue;
        }

        return dateTimeOffset.Add(timeSpan);
    }
}
