namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// One hourly forecast entry; Temp is the temperature as the service sends it, a string.
/// </summary>
public class CoreHourly
{
    public string? Temp { get; set; }
}
