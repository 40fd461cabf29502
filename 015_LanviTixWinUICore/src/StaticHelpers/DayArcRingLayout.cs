using LanviTix.WinUI.Core.Interfaces.Forecast;

namespace LanviTix.WinUI.Core.StaticHelpers;

/// <summary>
/// The 24 panels of the Today's Forecast day ring. Pure math: given today's hourly rows
/// and the hour we are in, decide which hours get a panel, which are the high and low,
/// and which one is now.
/// </summary>
public static class DayArcRingLayout
{
    /// <summary>
    /// The hour of <paramref name="utcNow"/> on the clock given by <paramref name="utcOffset"/>,
    /// so the ring is read on the same clock the hourly rows were stamped with.
    /// </summary>
    public static int NowHour(DateTimeOffset utcNow, TimeSpan utcOffset)
        => utcNow.ToOffset(utcOffset).Hour;

    /// <summary>
    /// Builds one slot per distinct hour, in hour order. The first row seen for an hour wins and
    /// later rows for the same hour are dropped. With no finite temperature, no slot is high or
    /// low.
    /// </summary>
    public static IReadOnlyList<Slot> Build(IEnumerable<IGraphValue> hours, int nowHour)
    {
        var closes = new List<(int Hour, double Temperature)>();
        var seen = new HashSet<int>();
        foreach (var row in hours)
        {
            // Rows stamped with the default minimum time carry no real hour and get no panel.
            if (row.Time <= DateTimeOffset.MinValue)
                continue;

            var hour = row.Time.Hour;
            if (!seen.Add(hour))
                continue;

            closes.Add((hour, row.Temperature));
        }

        // Only finite temperatures can win the high and the low.
        var finite = closes.Where(f => double.IsFinite(f.Temperature)).ToList();
        // On a tie, MaxBy and MinBy keep the first row met in input order, so exactly one hour is
        // marked high and one low.
        var highHour = finite.Count == 0 ? -1 : finite.MaxBy(f => f.Temperature).Hour;
        var lowHour = finite.Count == 0 ? -1 : finite.MinBy(f => f.Temperature).Hour;

        return closes
            .OrderBy(f => f.Hour)
            .Select(f => new Slot(f.Hour, f.Temperature, f.Hour == highHour, f.Hour == lowHour, f.Hour == nowHour))
            .ToList();
    }

    public readonly record struct Slot(int Hour, double Temperature, bool IsHigh, bool IsLow, bool IsNow);
}
