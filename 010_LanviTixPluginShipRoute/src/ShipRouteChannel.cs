using LanviTix.Extension.LocationBridge.Sources.ShipData;
using LanviTix.Extensibility;

namespace LanviTix.Plugin.ShipRoute;

/// <summary>
/// Builds the <c>route</c> channel payload from a SHIP_DATA document: the route's waypoints (none
/// when the document carries no route), its issue stamp, the speed over ground, and the next port
/// with its ETA read in the configured clock, for the asset the reporter reports as.
/// </summary>
public static class ShipRouteChannel
{
    public static RouteChannelPayload Build(ShipRouteConfig config, ShipDataDocument document, DateTimeOffset receivedUtc) =>
        new()
        {
            ReceivedUtc = receivedUtc,
            AssetId = NotifyPayloads.ResolveAssetId(config, document),
            IssuedUtc = document.Route?.IssuedUtc,
            SpeedKnots = document.SpeedOverGroundKnots,
            Destination = document.Voyage is { } voyage
                ? new RouteDestination { Name = voyage.NextPort, EtaUtc = document.EtaUtc(config.EtaWrittenInUtc) }
                : null,
            Waypoints = document.Route?.Waypoints
                            .Select(w => new RouteWaypoint { Latitude = w.Lat, Longitude = w.Lon, Name = w.Name })
                            .ToList()
                        ?? [],
        };
}
