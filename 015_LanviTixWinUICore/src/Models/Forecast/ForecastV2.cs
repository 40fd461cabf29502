namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// The forecast the forecast service returns for one location; LocationName is set by the app
/// after the location look-up.
/// </summary>
public class ForecastV2
{
    public string? LocationName { get; set; }
}
