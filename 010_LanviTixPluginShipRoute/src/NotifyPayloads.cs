using System.Text.Json.Nodes;
using LanviTix.Extension.LocationBridge.Sources.ShipData;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>
/// What the reporter sends to the Notify portal, built from a SHIP_DATA document: the asset it
/// reports as, the position body, the route body, and the signature that tells one route from
/// another. Absent values are left out of the bodies.
/// </summary>
public static class NotifyPayloads
{
    /// <summary>The configured asset id, else <c>imo:</c> + the ship's own IMO, else <c>null</c>.</summary>
    public static string? ResolveAssetId(ShipRouteConfig config, ShipDataDocument document) =>
        config.AssetId ?? (document.OwnShip?.Imo is { } imo ? "imo:" + imo : null);

    /// <summary>The configured ship name, else the ship's own name from the document.</summary>
    public static string? ResolveName(ShipRouteConfig config, ShipDataDocument document) =>
        config.ShipName ?? document.OwnShip?.Name;

    /// <summary>The position body; the fix time is the document's position stamp, else its own clock, else <paramref name="now"/>.</summary>
    public static JsonObject Position(string assetId, string? name, ShipDataDocument document, DateTimeOffset now) =>
        WithoutNulls(new JsonObject
        {
            ["assetId"] = assetId,
            ["name"] = name,
            ["latitude"] = document.Fix.Lat,
            ["longitude"] = document.Fix.Lon,
            ["headingTrue"] = document.Fix.HeadingTrue,
            ["speedKnots"] = document.SpeedOverGroundKnots,
            ["timestampUtc"] = document.PositionUtc ?? document.DocumentUtc ?? now,
            ["reportedUtc"] = now,
        });

    /// <summary>The route body — the whole route, which the PUT replaces — or <c>null</c> when the document carries none.</summary>
    public static JsonObject? Route(string? name, ShipDataDocument document, bool etaWrittenInUtc, DateTimeOffset now)
    {
        if (document.Route is not { } route)
            return null;

        var waypoints = new JsonArray();
        foreach (var waypoint in route.Waypoints)
            waypoints.Add(WithoutNulls(new JsonObject
            {
                ["latitude"] = waypoint.Lat,
                ["longitude"] = waypoint.Lon,
                ["name"] = waypoint.Name,
            }));

        return WithoutNulls(new JsonObject
        {
            ["name"] = name,
            ["issuedUtc"] = route.IssuedUtc,
            ["type"] = route.Type,
            ["destination"] = document.Voyage is { } voyage
                ? WithoutNulls(new JsonObject { ["name"] = voyage.NextPort, ["etaUtc"] = document.EtaUtc(etaWrittenInUtc) })
                : null,
            ["waypoints"] = waypoints,
            ["sentUtc"] = now,
        });
    }

    /// <summary>
    /// What the route would say to this portal about this asset — the route body without the name and
    /// the send time — or <c>null</c> when the document carries no route. Equal signatures need not be
    /// sent twice.
    /// </summary>
    public static string? RouteSignature(Uri apiBaseUrl, string assetId, ShipDataDocument document, bool etaWrittenInUtc) =>
        Route(null, document, etaWrittenInUtc, default) is { } route
            ? apiBaseUrl + " " + assetId + " " + route.ToJsonString()
            : null;

    private static JsonObject WithoutNulls(JsonObject body)
    {
        foreach (var key in body.Where(p => p.Value is null).Select(p => p.Key).ToList())
            body.Remove(key);
        return body;
    }
}
