/*
 * Three crosswind speed units; Knots is 0 and so is the default.
 */
namespace LanviTix.WinUI.Core.Enums
{
    public enum CrosswindSpeedUnit {
        Knots,
        MilesPerHour,
        MetresPerSecond
    }
}
