using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace LanviTix.Extensibility;

/// <summary>
///     Payload of the route channel - the route of the asset this host describes.
/// </summary>
/// <remarks>
///     <see cref="ReceivedUtc" /> is kept out of <see cref="SameRouteAs" />, so
///     an unchanged route compares equal however recently it was read.
/// </remarks>
public sealed class RouteChannelPayload
{
    /// <summary>
    ///     Last time the route was observed to be current. Excluded from
    ///     <see cref="SameRouteAs" /> deliberately.
    /// </summary>
    [JsonPropertyName("receivedUtc")]
    public required DateTimeOffset ReceivedUtc { get; init; }

    /// <summary>The identifier of the asset carrying it, or absent.</summary>
    [JsonPropertyName("assetId")]
    public string? AssetId { get; init; }

    /// <summary>The route's own name, or absent.</summary>
    [JsonPropertyName("name")]
    public string? Name { get; init; }

    /// <summary>When the route was issued.</summary>
    [JsonPropertyName("issuedUtc")]
    public DateTimeOffset? IssuedUtc { get; init; }

    /// <summary>Speed assumed for the route, knots.</summary>
    [JsonPropertyName("speedKnots")]
    public double? SpeedKnots { get; init; }

    /// <summary>
    ///     The route's destination, or absent.
    /// </summary>
    [JsonPropertyName("destination")]
    public RouteDestination? Destination { get; init; }

    /// <summary>
    ///     The route's waypoints, in order.
    /// </summary>
    [JsonPropertyName("waypoints")]
    public required IReadOnlyList<RouteWaypoint> Waypoints { get; init; }

    /// <summary>
    ///     Whether the payload holds any waypoints.
    /// </summary>
    [JsonIgnore] public bool HasRoute => Waypoints.Count > 0;

    /// <summary>
    /// Null optional members are left out of the JSON, so an absent assetId, name or destination is
    /// not sent as an explicit null.
    /// </summary>
    private static readonly JsonSerializerOptions SerializerOptions = new()
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    /// <summary>
    ///     Whether this route already is <paramref name="other" /> - i.e.
    ///     whether publishing it would say nothing new. <see cref="ReceivedUtc" />,
    ///     which changes on every read of an unchanged route, is not compared.
    /// </summary>
    public bool SameRouteAs(RouteChannelPayload? other)
    {
        // Destination uses record value equality, and SequenceEqual compares waypoints one by one
        // with record equality, so the order of waypoints counts; SpeedKnots is not compared, so a
        // route that differs only in speed counts as the same.
        return other is not null &&
               string.Equals(AssetId, other.AssetId, StringComparison.Ordinal) &&
               string.Equals(Name, other.Name, StringComparison.Ordinal) &&
               IssuedUtc == other.IssuedUtc &&
               Destination == other.Destination &&
               Waypoints.SequenceEqual(other.Waypoints);
    }

    /// <summary>The JSON node to hand to <see cref="IPluginHostContext.PublishAsync" />.</summary>
    public JsonNode ToJsonNode()
    {
        // Serializing a non-null instance gives an object node, so the null-forgiving operator
        // only silences the annotation.
        var node = JsonSerializer.SerializeToNode(this, SerializerOptions);
        return node!;
    }

    /// <summary>
    ///     Parses a node read from a channel - a subscription or a retained
    ///     message - or <c>null</c> when it does not fit the schema.
    /// </summary>
    public static RouteChannelPayload? FromJsonNode(JsonNode node)
    {
        // Null input reads as not fitting the schema.
        if (node is null)
        {
            return null;
        }

        try
        {
            // A route without a waypoints member fails the required check and throws, which the
            // catch turns into null; an empty array parses, and HasRoute then reports false.
            return JsonSerializer.Deserialize<RouteChannelPayload>(node, SerializerOptions);
        }
        catch (JsonException)
        {
            // Malformed input reads as absent, not as an exception.
            return null;
        }
    }
}

/// <summary>
///     A waypoint of a route.
/// </summary>
public sealed record RouteWaypoint
{
    /// <summary>WGS84, decimal degrees.</summary>
    [JsonPropertyName("latitude")]
    public required double Latitude { get; init; }

    /// <summary>WGS84, decimal degrees.</summary>
    [JsonPropertyName("longitude")]
    public required double Longitude { get; init; }

    /// <summary>
    ///     The waypoint's identifier, or absent.
    /// </summary>
    [JsonPropertyName("name")]
    public string? Name { get; init; }

    /// <summary>When the waypoint is expected to be reached.</summary>
    [JsonPropertyName("etaUtc")]
    public DateTimeOffset? EtaUtc { get; init; }
}

/// <summary>
///     The destination of a route.
/// </summary>
public sealed record RouteDestination
{
    /// <summary>
    ///     The code it was declared by, or absent.
    /// </summary>
    [JsonPropertyName("code")]
    public string? Code { get; init; }

    /// <summary>
    ///     Its name, or absent.
    /// </summary>
    [JsonPropertyName("name")]
    public string? Name { get; init; }

    /// <summary>When it is expected to be reached.</summary>
    [JsonPropertyName("etaUtc")]
    public DateTimeOffset? EtaUtc { get; init; }
}
