using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

/// <summary>
///     Payload of the crosswind channel - the published hourly wind series for a
///     position and heading.
/// </summary>
public sealed class CrosswindChannelPayload
{
    /// <summary>When this reading was taken at the source.</summary>
    [JsonPropertyName("receivedUtc")]
    public required DateTimeOffset ReceivedUtc { get; init; }

    /// <summary>Position the series is for, degrees WGS84.</summary>
    [JsonPropertyName("latitude")]
    public required double Latitude { get; init; }

    /// <summary>Position the series is for, degrees WGS84.</summary>
    [JsonPropertyName("longitude")]
    public required double Longitude { get; init; }

    /// <summary>
    ///     Heading the wind is projected onto (compass, degrees true).
    /// </summary>
    [JsonPropertyName("headingTrue")]
    public required double HeadingTrue { get; init; }

    /// <summary>
    ///     The highest <c>riskLevel</c> for this reading.
    /// </summary>
    [JsonPropertyName("maxRiskLevel")]
    public required int MaxRiskLevel { get; init; }

    /// <summary>
    ///     The highest <c>riskLevel</c> anywhere in <see cref="Series" />.
    /// </summary>
    [JsonPropertyName("seriesMaxRiskLevel")]
    public required int SeriesMaxRiskLevel { get; init; }

    /// <summary>
    ///     The hourly series, one entry per <see cref="CrosswindSeriesEntry.ValidTimeUtc" />.
    /// </summary>
    [JsonPropertyName("series")]
    public required IReadOnlyList<CrosswindSeriesEntry> Series { get; init; }

    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>The JSON node to hand to <see cref="IPluginHostContext.PublishAsync" />.</summary>
    public JsonNode ToJsonNode()
    {
        // WhenWritingNull leaves the null-valued optional entry fields out of the JSON instead of
        // writing them as explicit nulls.
        var node = JsonSerializer.SerializeToNode(this, SerializerOptions);
        // Serializing a non-null class instance always yields an object node, so the
        // null-forgiving operator only silences the nullable annotation.
        return node!;
    }

    /// <summary>
    ///     Parses a node read from a channel - a subscription or a retained message -
    ///     or <c>null</c> when it is not a crosswind payload.
    /// </summary>
    public static CrosswindChannelPayload? FromJsonNode(JsonNode node)
    {
        // The parameter is declared non-nullable, but a caller without nullable checks can still
        // pass null; that input reads as "not a crosswind payload" rather than throwing.
        if (node is null)
        {
            return null;
        }

        try
        {
            // A JSON null literal deserializes to null without throwing, so a null return covers
            // that case as well.
            return JsonSerializer.Deserialize<CrosswindChannelPayload>(node, SerializerOptions);
        }
        catch (JsonException)
        {
            // Missing required members, wrong token types and unparsable dates all raise
            // JsonException, so any malformed node reads as absent instead of failing the
            // subscriber.
            return null;
        }
    }
}
