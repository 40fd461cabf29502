/*
 * Relative path in a lanvitix subfolder, joined with the platform's separator.
 */
namespace LanviTix.WinUI.Common.Helpers.Forecast;

public static class ForecastHelper
{
    public static string SharedForecastLocationFileName { get; } = Path.Combine("lanvitix", "forecastlocation.txt");
}
