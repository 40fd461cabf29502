namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// One forecast hour.
/// </summary>
public class Hour
{
    public DateTimeOffset Time { get; set; }

    public double PrecipitationProbablity { get; set; }

    public double Temperature { get; set; }

    public double SkyCover { get; set; }

    public double WindSpeed { get; set; }

    public double WindDirection { get; set; }

    public string? Icon { get; set; }
}
