using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using LanviTix.Extensibility;

namespace LanviTix.WinUI.Core.Models;

/// <summary>
/// Client side colours for the own ship route overlay.
/// </summary>
public sealed record ShipRouteMapStyle
{
    /// <summary>
    /// Colour of the planned track LineString.
    /// </summary>
    public string LineColor { get; init; } = "#FF00FF";

    /// <summary>
    /// Stroke width of the planned track.
    /// </summary>
    public double LineWidth { get; init; } = 3;

    /// <summary>
    /// Text colour of the waypoint and destination labels.
    /// </summary>
    public string LabelColor { get; init; } = "#FFFFFF";

    /// <summary>
    /// The colours used when no local preferences are stored.
    /// </summary>
    public static ShipRouteMapStyle Default { get; } = new();
}

/// <summary>
/// Builds the GeoJSON feed body for the own ship route overlay.
/// </summary>
public static class ShipRouteGeoJson
{
    /// <summary>
    /// The feed body used when there is no route.
    /// </summary>
    public const string Empty = """{"type":"FeatureCollection","features":[]}""";

    // Relaxed escaping, so a "<" or ">" in a destination name is not mangled into a
    // unicode escape while an embedded quote still is.
    static readonly JsonSerializerOptions WriteOptions = new()
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
    };

    /// <summary>
    /// Builds the feed body for <paramref name="route"/>, or <see cref="Empty"/> when
    /// it has nothing to show.
    /// </summary>
    /// <param name="route">The projected route, or null.</param>
    /// <param name="style">The colours, or null for <see cref="ShipRouteMapStyle.Default"/>.</param>
    /// <param name="formatTime">
    /// Formats an ETA for the labels, null for <see cref="UtcTime"/>.
    /// </param>
    public static string Build(RouteChannelPayload route, ShipRouteMapStyle? style = null, Func<DateTimeOffset, string>? formatTime = null)
    {
        // No route, or a payload that says it has no route, gives an empty FeatureCollection
        // instead of null, so the feed always holds valid GeoJSON.
        if (route is null || !route.HasRoute)
        {
            return Empty;
        }

        style ??= ShipRouteMapStyle.Default;
        formatTime ??= UtcTime;

        var features = new JsonArray();
        // A LineString needs at least two positions, so a single waypoint gets only its label
        // point.
        if (route.Waypoints.Count >= 2)
        {
            var coordinates = new JsonArray();
            foreach (var waypoint in route.Waypoints)
            {
                // GeoJSON positions are longitude first, then latitude.
                coordinates.Add(Position(waypoint));
            }

            features.Add(Feature(
                new JsonObject
                {
                    ["type"] = "LineString",
                    ["coordinates"] = coordinates
                },
                new JsonObject
                {
                    ["strokeColor"] = style.LineColor,
                    ["strokeWidth"] = style.LineWidth
                }));
        }

        // The last waypoint carries the destination name and ETA when there is one.
        for (var index = 0; index < route.Waypoints.Count; index++)
        {
            var waypoint = route.Waypoints[index];
            // Only the last waypoint gets the destination, so its label and ETA show there and
            // nowhere else.
            var label = Label(
                waypoint,
                index == route.Waypoints.Count - 1 ? route.Destination : null,
                formatTime);
            // Waypoints with no name, destination or ETA get no point, so no empty label is drawn.
            if (label is null)
            {
                continue;
            }

            features.Add(Feature(
                new JsonObject
                {
                    ["type"] = "Point",
                    ["coordinates"] = Position(waypoint)
                },
                new JsonObject
                {
                    ["display_text"] = label,
                    ["display_color"] = style.LabelColor
                }));
        }

        return new JsonObject
        {
            ["type"] = "FeatureCollection",
            ["features"] = features
        }.ToJsonString(WriteOptions);
    }

    /// <summary>
    /// The label for a route point: the point name, then " - " and the destination
    /// and ETA joined by a comma, or whichever of them is set.
    /// </summary>
    /// <remarks>
    /// When a destination is given its ETA takes precedence over the waypoint's own.
    /// </remarks>
    public static string? Label(RouteWaypoint waypoint, RouteDestination? destination, Func<DateTimeOffset, string> formatTime)
    {
        // Names that are whitespace only count as missing; the others are trimmed.
        var name = string.IsNullOrWhiteSpace(waypoint.Name) ? null : waypoint.Name.Trim();
        // The destination name wins over its code; if both are blank the destination adds no text.
        var destinationText = destination is null
            ? null
            : !string.IsNullOrWhiteSpace(destination.Name)
                ? destination.Name.Trim()
                : string.IsNullOrWhiteSpace(destination.Code) ? null : destination.Code.Trim();
        // A destination with no ETA falls back to the waypoint's own ETA.
        var eta = destination?.EtaUtc ?? waypoint.EtaUtc;
        var etaText = eta is { } instant ? "ETA " + formatTime(instant) : null;

        var second = destinationText is not null && etaText is not null
            ? $"{destinationText}, {etaText}"
            : destinationText ?? etaText;

        // For example, name "WP3", destination "Rotterdam" and an ETA give "WP3 - Rotterdam, ETA 4
        // Mar 14:00 UTC". With nothing set the result is null.
        return name is not null && second is not null
            ? $"{name} - {second}"
            : name ?? second;
    }

    /// <summary>
    /// A default ETA label in UTC.
    /// </summary>
    public static string UtcTime(DateTimeOffset instant) =>
        instant.UtcDateTime.ToString("d MMM HH:mm", System.Globalization.CultureInfo.InvariantCulture) + " UTC";

    static JsonArray Position(RouteWaypoint waypoint) => [
        (JsonNode)waypoint.Longitude,
        (JsonNode)waypoint.Latitude
    ];

    static JsonObject Feature(JsonObject geometry, JsonObject properties) => new()
    {
        ["type"] = "Feature",
        ["geometry"] = geometry,
        ["properties"] = properties
    };
}
