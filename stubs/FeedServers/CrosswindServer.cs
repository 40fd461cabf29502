// STAND-IN (stubs/): not product code. The crosswind endpoint on 127.0.0.1:
// GET {base}/layers/crosswind/{lat}/{lon}/{heading}?hours=H answers, for each hour of the window,
// the crosswind component and risk level of the wind it was configured with (speed in m/s, direction
// the wind blows from) across the requested heading. When started with a key, a request must carry
// it in the Subscription-Key header (or subscription-key query parameter): missing is 401, wrong is 403.
using System.Globalization;
using System.Text.Json.Nodes;

namespace LanviTix.Stubs.FeedServers;

public sealed class CrosswindServer : LoopbackHttpServer
{
    private const string PathMarker = "/layers/crosswind/";
    private readonly double _windSpeedMs;
    private readonly double _windFromDeg;
    private readonly string? _key;

    public CrosswindServer(int port, double windSpeedMs, double windFromDeg, string? key = null, Action<string>? log = null)
        : base(port, log)
    {
        _windSpeedMs = windSpeedMs;
        _windFromDeg = windFromDeg;
        _key = string.IsNullOrWhiteSpace(key) ? null : key;
    }

    /// <summary>Risk bands of the crosswind component's magnitude (m/s).</summary>
    public static (int Level, string Name) Risk(double componentMs) => Math.Abs(componentMs) switch
    {
        < 5 => (0, "low"),
        < 10 => (1, "moderate"),
        < 15 => (2, "high"),
        _ => (3, "severe"),
    };

    protected override (int Status, string ContentType, string Body) Answer(
        string method, Uri url, IReadOnlyDictionary<string, string> headers)
    {
        var query = System.Web.HttpUtility.ParseQueryString(url.Query);
        if (_key is not null)
        {
            var sent = headers.TryGetValue("Subscription-Key", out var h) ? h : query["subscription-key"];
            if (sent is null) return (401, "application/json", """{"error":"a subscription key is required"}""");
            if (sent != _key) return (403, "application/json", """{"error":"the subscription key is not valid"}""");
        }

        var path = url.AbsolutePath;
        var at = path.IndexOf(PathMarker, StringComparison.Ordinal);
        var parts = at < 0 ? [] : path[(at + PathMarker.Length)..].Split('/');
        var hoursText = query["hours"] ?? "1.5";
        if (method != "GET" || parts.Length != 3
            || !TryNumber(parts[0], out var lat) || !TryNumber(parts[1], out var lon) || !TryNumber(parts[2], out var heading)
            || !TryNumber(hoursText, out var hours) || hours <= 0)
            return (404, "application/json", """{"error":"expected GET .../layers/crosswind/{lat}/{lon}/{heading}?hours=H"}""");

        // Angle of the wind off the bow, folded into [-180, 180); positive = from starboard.
        var angle = (_windFromDeg - heading + 540d) % 360d - 180d;
        var component = _windSpeedMs * Math.Sin(angle * Math.PI / 180d);
        var (level, risk) = Risk(component);
        var start = DateTime.UtcNow;
        start = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0, DateTimeKind.Utc);
        var series = new JsonArray();
        for (var i = 0; i < Math.Max(1, (int)Math.Ceiling(hours)); i++)
        {
            series.Add(new JsonObject
            {
                ["valid_time"] = start.AddHours(i).ToString("yyyyMMdd.HHmm", CultureInfo.InvariantCulture),
                ["wind_speed_ms"] = _windSpeedMs,
                ["wind_dir_deg"] = _windFromDeg,
                ["crosswind_angle_deg"] = Math.Round(angle, 1),
                ["crosswind_component_ms"] = Math.Round(component, 2),
                ["risk"] = risk,
                ["risk_level"] = level,
            });
        }

        var body = new JsonObject
        {
            ["lat"] = lat, ["lon"] = lon, ["heading"] = heading,
            ["max_risk"] = risk, ["max_risk_level"] = level, ["series"] = series,
        };
        return (200, "application/json", body.ToJsonString());
    }

    private static bool TryNumber(string text, out double value) =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) && double.IsFinite(value);
}
