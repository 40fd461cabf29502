/*
 * Alert keys for the "uk" region: three colour levels, each prefixed with kUk and a dot.
 */
namespace LanviTix.WinUI.Common.Settings.MapAndPushAlerts.Uk;

public static class UkConstants
{
    public const string kUk = "uk";

    public const string kUkYellow = "uk.yellow";
    public const string kUkAmber = "uk.amber";
    public const string kUkRed = "uk.red";
}
