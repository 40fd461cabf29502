/*
 * Two-value period enum in which Day is 0 and is therefore the default.
 */
namespace LanviTix.WinUI.Core.Models
{
    public enum DayNightPeriod
    {
        Day,
        Night
    }
}
