namespace LanviTix.WinUI.Core.Models.Earthquake;

/// <summary>
/// Details of one earthquake from its details URL; the Display* fields come ready to show.
/// </summary>
public class EarthquakeInfo
{
    public string? Title { get; set; }
    public string? DisplayTitle { get; set; }
    public double Magnitude { get; set; }
    public string? DisplayMagnitude { get; set; }
    public string? DisplayDatetime { get; set; }
    public string? DisplayLocation { get; set; }
    public string? DisplayAlert { get; set; }
    public string? DisplayGap { get; set; }
    public string? DisplayDepth { get; set; }
    public string? DisplayRms { get; set; }
    public string? DisplaySignificance { get; set; }
    public string? DisplayCdi { get; set; }
    public string? DisplayStatus { get; set; }

    /// <summary>Key for the news articles about this earthquake; null when there are none.</summary>
    public string? ArticlesUrlLookup { get; set; }
}
