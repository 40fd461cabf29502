using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

/// <summary>
///     One step of a <see cref="CrosswindChannelPayload.Series" />.
/// </summary>
public sealed class CrosswindSeriesEntry
{
    /// <summary>Start of the hour this entry is for.</summary>
    [JsonPropertyName("validTimeUtc")]
    public required DateTimeOffset ValidTimeUtc { get; init; }

    /// <summary>Wind speed at <see cref="CrosswindChannelPayload.Latitude" />/<see cref="CrosswindChannelPayload.Longitude" />, metres per second.</summary>
    [JsonPropertyName("speedMs")]
    public required double SpeedMs { get; init; }

    /// <summary>
    ///     Direction the wind blows *from*, degrees true, or <c>null</c>.
    /// </summary>
    [JsonPropertyName("windDirDeg")]
    public double? WindDirDeg { get; init; }

    /// <summary>
    ///     Component of the wind across the carried heading, metres per second,
    ///     or <c>null</c>.
    /// </summary>
    [JsonPropertyName("crosswindComponentMs")]
    public double? CrosswindComponentMs { get; init; }

    /// <summary>
    ///     How disruptive the wind is, as a risk level.
    /// </summary>
    [JsonPropertyName("riskLevel")]
    public required int RiskLevel { get; init; }
}
