using LanviTix.WinUI.Core.Interfaces.Forecast;

namespace LanviTix.Controls.Forecast.ViewModels;

/// <summary>
/// One entry of the hourly strip and the day ring: a forecast hour, or a sunrise or sunset
/// (<see cref="IsSunInfo"/>), which carries its time, name and icon only.
/// </summary>
public class HourVm : IHour
{
    public DateTimeOffset Time { get; set; }

    public double Temperature { get; set; }

    public double PrecipitationProbability { get; set; }

    public double SkyCover { get; set; }

    public bool IsSunInfo { get; init; }

    /// <summary>
    /// Wind direction in degrees, the direction the wind comes from.
    /// </summary>
    public double Direction { get; init; }

    /// <summary>
    /// "72°" for an hour, "Sunrise" or "Sunset" for a sun entry.
    /// </summary>
    public string? TemperatureLabel { get; init; }

    public string? SpeedLabel { get; init; }

    /// <summary>
    /// A <see cref="LanviTix.WinUI.Core.Enums.GraphicNameType"/> name, turned into an image by the
    /// ForecastIconTranslator.
    /// </summary>
    public string? Icon { get; init; }
}
