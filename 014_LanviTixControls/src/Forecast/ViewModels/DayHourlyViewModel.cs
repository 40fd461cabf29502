using System.Globalization;
using Windows.UI;

namespace LanviTix.Controls.Forecast.ViewModels;

/// <summary>
/// One hour of a day's temperature and cloud cover bars.
/// </summary>
public class DayHourlyViewModel
{
    public DateTimeOffset LocalTime { get; set; }

    public double Temperature { get; set; }

    public double PrecipitationPercent { get; set; }

    /// <summary>
    /// Sky cover in percent.
    /// </summary>
    public double CloudCover { get; set; }

    public Color TempColor { get; set; }

    public Color CloudColor { get; set; }

    public bool IsHighTemp { get; set; }

    public bool IsLowTemp { get; set; }

    public bool IsHighCloud { get; set; }

    public bool IsLowCloud { get; set; }

    /// <summary>
    /// The hour on the forecast's own clock, e.g. "3 PM".
    /// </summary>
    public string HourLabel => LocalTime.ToString("h tt", CultureInfo.CurrentCulture);
}
