using System.Linq;

namespace LanviTix.Extension.LocationBridge.Sources.ShipData;

/// A point on the route in decimal degrees; the name is an optional waypoint label or null.
public sealed record ShipDataWaypoint(double Lat, double Lon, string? Name);

/// The current leg of the route. <see cref="IssuedUtc"/> is the route timestamp and <see cref="Type"/> the
/// route category, both reported raw. <see cref="Waypoints"/> are the waypoints of the leg in order.
public sealed record ShipDataRoute(DateTimeOffset? IssuedUtc, string? Type, IReadOnlyList<ShipDataWaypoint> Waypoints)
{
    /// True if <paramref name="other"/> is the same leg — same issue stamp, category and waypoints.
    public bool SameRouteAs(ShipDataRoute? other)
        => other is not null &&
           IssuedUtc == other.IssuedUtc &&
           string.Equals(Type, other.Type, StringComparison.Ordinal) &&
           Waypoints.SequenceEqual(other.Waypoints);
}

/// The voyage data: the destination (<see cref="NextPort"/>) and the ETA, kept as the raw date
/// (<see cref="EtaDateRaw"/>) and time (<see cref="EtaTimeRaw"/>) text and as the combined wall-clock value
/// <see cref="EtaAsWritten"/> (null where it couldn't be formed).
public sealed record ShipDataVoyage(
    string? NextPort,
    string? EtaDateRaw,
    string? EtaTimeRaw,
    DateTime? EtaAsWritten)
{
    /// The ETA as a point in time, or <c>null</c> where it can't be defined. <paramref name="writtenInUtc"/> says
    /// whether the as-written stamp is a UTC clock; otherwise <paramref name="timeOffsetHours"/> (a fractional-hour
    /// offset of at most 14 hours either way) is added to it.
    public DateTimeOffset? EtaUtc(bool writtenInUtc, double? timeOffsetHours)
    {
        // Only the combined wall-clock value is used; the raw date and time text is never parsed
        // here, so a missing combined value gives null.
        if (EtaAsWritten is not { } written) return null;
        // The Kind is cleared because a Local-kind value with a zero offset makes the
        // DateTimeOffset constructor throw, and a Utc one would depend on how it was built. The
        // wall-clock digits are kept exactly and read as UTC.
        var asUtc = new DateTimeOffset(DateTime.SpecifyKind(written, DateTimeKind.Unspecified), TimeSpan.Zero);
        // In UTC mode the offset is ignored, so a missing or out-of-range offset still yields a
        // value.
        if (writtenInUtc) return asUtc;
        // The offset is added as stated, e.g. 12:00 written with offset 2 gives 14:00 UTC, and
        // with offset -5.5 gives 06:30 UTC. A NaN, infinite or missing offset, or one beyond ±14
        // hours, gives null instead of reaching AddHours, which throws on NaN.
        return timeOffsetHours is { } offset && double.IsFinite(offset) && Math.Abs(offset) <= 14 ?
            asUtc.AddHours(offset) :
            null;
    }
}

/// A few own-ship particulars reported as text: IMO/MMSI numbers, the vessel name and a ship-type code.
public sealed record ShipDataOwnShip(string? Imo, string? Name, string? Mmsi, string? ShipCode);

/// The data in one ship-data packet. <see cref="Fix"/> is the latest position and is the only thing required;
/// <see cref="PositionUtc"/> = the time of that position, <see cref="DocumentUtc"/> = the packet's own clock,
/// <see cref="SpeedOverGroundKnots"/> = speed over ground (knots), <see cref="Route"/> = the current route leg,
/// <see cref="Voyage"/> = destination and ETA and <see cref="OwnShip"/> = own-ship particulars (each may be null).
/// <see cref="TimeOffsetHours"/> = the shore clock's offset (hours, fractional, either sign; null if absent).
public sealed record ShipDataDocument(
    ShipDataFix Fix,
    DateTimeOffset? PositionUtc = null,
    DateTimeOffset? DocumentUtc = null,
    double? SpeedOverGroundKnots = null,
    double? TimeOffsetHours = null,
    ShipDataRoute? Route = null,
    ShipDataVoyage? Voyage = null,
    ShipDataOwnShip? OwnShip = null)
{
    /// <see cref="Voyage"/>'s ETA as a point in time — see <see cref="ShipDataVoyage.EtaUtc"/> — using this
    /// document's <see cref="TimeOffsetHours"/>; <c>null</c> where it can't be defined.
    public DateTimeOffset? EtaUtc(bool writtenInUtc = true) => Voyage?.EtaUtc(writtenInUtc, TimeOffsetHours);
}
