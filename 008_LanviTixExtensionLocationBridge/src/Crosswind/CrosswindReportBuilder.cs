using System;
using System.Collections.Generic;

using LanviTix.Extensibility;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
///     Turns a crosswind endpoint response into the published channel payload, and resolves
///     which side of the ship a wind component acts on.
/// </summary>
public static class CrosswindReportBuilder {
    /// <summary>Below this magnitude (m/s) the crosswind component counts as no side.</summary>
    public const double SideEpsilonMs = 0.05;
    /// <summary>
    /// These strings are the side values published to consumers; changing them changes the payload.
    /// </summary>
    public const string SidePort = "port";
    public const string SideStarboard = "starboard";
    public const string SideNone = "none";

    /// <summary>
    ///     Builds the payload from <paramref name="response"/>. Series entries with an unreadable
    ///     valid time or no wind speed are skipped and reported through <paramref name="warn"/>.
    /// </summary>
    public static CrosswindChannelPayload Build(
        CrosswindEndpointResponse response,
        double latitude,
        double longitude,
        double headingTrue,
        DateTimeOffset receivedUtc,
        Action<string>? warn = null) {
        // A null series yields an empty list and a series maximum of 0.
        var entries = response.Series ?? Array.Empty<CrosswindEndpointSeriesEntry>();
        var series = new List<CrosswindSeriesEntry>(entries.Length);
        var seriesMaxRisk = 0;
        foreach (var entry in entries) {
            if (!CrosswindEndpointResponse.TryParseValidTimeUtc(entry.ValidTime, out var validTimeUtc)) {
                warn?.Invoke($"skipping series entry with unreadable valid_time '{entry.ValidTime}'");
                continue;
            }

            if (entry.WindSpeedMs is not double speedMs) {
                warn?.Invoke($"skipping series entry at {entry.ValidTime} — the service supplied no wind speed");
                continue;
            }

            // A missing risk level counts as 0, the same floor the running maximum starts from.
            var risk = entry.RiskLevel.GetValueOrDefault();
            series.Add(new CrosswindSeriesEntry {
                ValidTimeUtc = new DateTimeOffset(validTimeUtc, TimeSpan.Zero),
                SpeedMs = speedMs,
                WindDirDeg = entry.WindDirDeg,
                CrosswindComponentMs = entry.CrosswindComponentMs,
                RiskLevel = risk,
            });
            // Tracks only entries that were kept, so this can differ from the service's own
            // maximum below.
            seriesMaxRisk = Math.Max(seriesMaxRisk, risk);
        }

        return new CrosswindChannelPayload {
            ReceivedUtc = receivedUtc,
            Latitude = latitude,
            Longitude = longitude,
            HeadingTrue = headingTrue,
            MaxRiskLevel = response.MaxRiskLevel.GetValueOrDefault(),
            SeriesMaxRiskLevel = seriesMaxRisk,
            Series = series,
        };
    }

    /// <summary>
    ///     The side the wind acts on and its signed crosswind component (positive = starboard);
    ///     <see cref="SideNone"/> with no component when either angle is missing.
    /// </summary>
    public static (string, double?) ResolveSide(double? windDirDeg, double? headingDeg, double speedMs) {
        if (windDirDeg is not double windDir || headingDeg is not double heading) {
            return (SideNone, null);
        }

        // Folds the difference into [-180, 180); the +540 keeps the left operand of %
        // non-negative. Example: wind 10°, heading 350° gives (10 - 350 + 540) % 360 - 180 = 20.
        var relative = (windDir - heading + 540d) % 360d - 180d;
        // Sine of the relative angle gives the cross-track share of the speed, positive for winds
        // from 0 to 180 degrees to the right. Example: 10 m/s at 20° gives about 3.42 m/s,
        // starboard.
        var component = speedMs * Math.Sin(relative * Math.PI / 180d);
        // Components under the epsilon still come back signed, so callers keep the value even when
        // no side is named.
        return Math.Abs(component) < SideEpsilonMs
            ? (SideNone, component)
            : (component > 0d ? SideStarboard : SidePort, component);
    }
}
