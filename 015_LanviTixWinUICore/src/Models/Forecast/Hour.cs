namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// One forecast hour.
/// </summary>
public class Hour
{
    public DateTimeOffset Time { get; set; }

    public double PrecipitationProbablity { get; set; }
}
