/*
 * Provides an architecture label and round-up extensions; for example 10:07 rounded with 15
 * minutes gives 10:15, while exact multiples stay unchanged.
 */
namespace LanviTix.WinUI.Common.Helpers;

public static class Utilities
{
    public static string AppArchitecture()
    {
        return "ARM64";
    }

    // https://stackoverflow.com/questions/13071240/how-to-round-up-time-to-the-nearest-quarter-hour
    public static DateTimeOffset RoundUp(this DateTimeOffset dt, TimeSpan d) => new(((dt.Ticks + d.Ticks - 1) / d.Ticks) * d.Ticks, dt.Offset);

    public static TimeSpan RoundUp(this TimeSpan dt, TimeSpan d) => new(((dt.Ticks + d.Ticks - 1) / d.Ticks) * d.Ticks);
}
