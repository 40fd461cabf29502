using LanviTix.WinUI.Core.Interfaces.Forecast;

namespace LanviTix.WinUI.Core.Models.Forecast;

/// <summary>
/// One point on a forecast graph.
/// </summary>
public class GraphValue : IGraphValue
{
    public double PrecipitationProbability { get; set; }

    public double SkyCover { get; set; }

    public double Temperature { get; set; }

    public DateTimeOffset Time { get; set; }
}
