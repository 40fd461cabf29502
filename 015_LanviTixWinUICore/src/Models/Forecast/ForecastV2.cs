namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// The forecast the forecast service returns for one location; LocationName is set by the app
/// after the location look-up.
/// </summary>
public class ForecastV2
{
    public string? LocationName { get; set; }

    public CurrentConditions? Current { get; set; }

    public List<Hour>? Hourly { get; set; }

    public List<Day>? Daily { get; set; }
}

/// <summary>
/// The conditions now, as the forecast controls show them.
/// </summary>
public class CurrentConditions
{
    public double Temperature { get; set; }
    public double FeelsLike { get; set; }
    public double Humidity { get; set; }
    public double DewPoint { get; set; }
    public double Visibility { get; set; }
    public double Pressure { get; set; }
    public double WindSpeed { get; set; }
    public double WindDirection { get; set; }
    public string? Icon { get; set; }
}

/// <summary>
/// One forecast day.
/// </summary>
public class Day
{
    public DateTimeOffset Date { get; set; }
    public double MoonPhase { get; set; }
    public DateTimeOffset? Sunrise { get; set; }
    public DateTimeOffset? Sunset { get; set; }
    public string? Text { get; set; }
}
