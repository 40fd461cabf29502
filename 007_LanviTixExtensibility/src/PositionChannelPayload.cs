using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

/// <summary>
///     Payload of the position channel - a position fix.
/// </summary>
/// <remarks>
///     Heading, speed and accuracy may each be absent.
/// </remarks>
public sealed class PositionChannelPayload
{
    /// <summary>WGS84 decimal degrees.</summary>
    [JsonPropertyName("latitude")]
    public required double Latitude { get; init; }

    /// <summary>WGS84 decimal degrees.</summary>
    [JsonPropertyName("longitude")]
    public required double Longitude { get; init; }

    /// <summary>Compass, degrees true.</summary>
    [JsonPropertyName("headingTrue")]
    public double? HeadingTrue { get; init; }

    /// <summary>Knots.</summary>
    [JsonPropertyName("speedKnots")]
    public double? SpeedKnots { get; init; }

    /// <summary>Horizontal accuracy, metres.</summary>
    [JsonPropertyName("accuracyMeters")]
    public double? AccuracyMeters { get; init; }

    /// <summary>When this fix was taken at the source.</summary>
    [JsonPropertyName("timestampUtc")]
    public required DateTimeOffset TimestampUtc { get; init; }

    /// <summary>
    /// Absent heading, speed and accuracy are left out of the JSON rather than written as null.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>The JSON node to hand to <see cref="IPluginHostContext.PublishAsync" />.</summary>
    public JsonNode ToJsonNode()
    {
        // A class instance always serializes to an object node, so the null-forgiving operator
        // only silences the annotation.
        var node = JsonSerializer.SerializeToNode(this, SerializerOptions);
        return node!;
    }

    /// <summary>
    ///     Parses a node read from a channel - a subscription or a retained message -
    ///     or <c>null</c> when it is not a position payload.
    /// </summary>
    public static PositionChannelPayload? FromJsonNode(JsonNode node)
    {
        // Null input reads as "not a position payload"; the parameter's non-null declaration is
        // not enforced at run time.
        if (node is null)
        {
            return null;
        }

        try
        {
            // Without a custom converter, latitude and longitude must be JSON numbers; quoted
            // numbers raise JsonException.
            return JsonSerializer.Deserialize<PositionChannelPayload>(node, SerializerOptions);
        }
        catch (JsonException)
        {
            // A malformed node reads as absent and does not throw to the subscriber.
            return null;
        }
    }
}
