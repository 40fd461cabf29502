/*
 * Converts crosswind speeds between m/s and the three named units and gives a short and a long
 * label for each unit; any other unit value is treated as knots by every method here.
 */
namespace LanviTix.WinUI.Core.Enums;

/// <summary>
/// Conversion constants and display labels for the crosswind speed unit.
/// Speeds are held in m/s and converted to the chosen
/// <see cref="CrosswindSpeedUnit"/> for display.
/// </summary>
public static class CrosswindSpeedUnits
{
    /// <summary>1 m/s in knots (international nautical mile).</summary>
    public const double MetresPerSecondToKnots = 1.9438444924406046;
    /// <summary>
    /// 1 m/s in statute miles per hour; ToMetresPerSecond divides by the same factor, so a round
    /// trip returns the input up to floating-point error.
    /// </summary>
    public const double MetresPerSecondToMilesPerHour = 2.236936292054402;

    public const CrosswindSpeedUnit Default = CrosswindSpeedUnit.Knots;

    /// <summary>
    /// Unmatched values recurse once with Knots, which always matches, so the recursion stops after
    /// one step; the other three methods fall back the same way.
    /// </summary>
    public static string Label(CrosswindSpeedUnit unit) => unit switch
    {
        CrosswindSpeedUnit.Knots => "kt",
        CrosswindSpeedUnit.MilesPerHour => "mph",
        CrosswindSpeedUnit.MetresPerSecond => "m/s",
        _ => Label(CrosswindSpeedUnit.Knots),
    };

    public static string Description(CrosswindSpeedUnit unit) => unit switch
    {
        CrosswindSpeedUnit.Knots => "Knots (kt)",
        CrosswindSpeedUnit.MilesPerHour => "Miles per hour (mph)",
        CrosswindSpeedUnit.MetresPerSecond => "Metres per second (m/s)",
        _ => Description(CrosswindSpeedUnit.Knots),
    };

    /// <summary>
    /// Example: 10 m/s in Knots gives 19.438444924406046.
    /// </summary>
    public static double FromMetresPerSecond(double metresPerSecond, CrosswindSpeedUnit unit) => unit switch
    {
        CrosswindSpeedUnit.Knots => metresPerSecond * MetresPerSecondToKnots,
        CrosswindSpeedUnit.MilesPerHour => metresPerSecond * MetresPerSecondToMilesPerHour,
        CrosswindSpeedUnit.MetresPerSecond => metresPerSecond,
        _ => FromMetresPerSecond(metresPerSecond, CrosswindSpeedUnit.Knots),
    };

    public static double ToMetresPerSecond(double value, CrosswindSpeedUnit unit) => unit switch
    {
        CrosswindSpeedUnit.Knots => value / MetresPerSecondToKnots,
        CrosswindSpeedUnit.MilesPerHour => value / MetresPerSecondToMilesPerHour,
        CrosswindSpeedUnit.MetresPerSecond => value,
        _ => ToMetresPerSecond(value, CrosswindSpeedUnit.Knots),
    };

    public static string Format(double metresPerSecond, CrosswindSpeedUnit unit)
    {
        var value = FromMetresPerSecond(metresPerSecond, unit);
        // Rounds to two decimals away from zero, then "0.##" drops trailing zeros using the
        // current culture, so 10 m/s in knots shows "19.44" and 5 m/s in MetresPerSecond shows
        // "5".
        return Math.Round(value, 2, MidpointRounding.AwayFromZero).ToString("0.##");
    }
}
