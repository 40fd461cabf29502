using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace LanviTix.Extension.LocationBridge.Crosswind;

/// <summary>
/// The crosswind endpoint's answer: the point and heading the forecast was computed for, the worst risk
/// across the forecast, and the forecast series itself.
/// </summary>
public sealed class CrosswindEndpointResponse
{
    /// <summary>
    /// The UTC form valid_time is read in.
    /// </summary>
    public const string ValidTimeFormat = "yyyyMMdd.HHmm";

    /// <summary>
    /// Reader options: property names match case-insensitively, and numbers written as strings are accepted too.
    /// </summary>
    private static readonly JsonSerializerOptions WireOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        NumberHandling = JsonNumberHandling.AllowReadingFromString,
    };

    /// <summary>
    /// All scalar fields are nullable so a missing property deserializes as null rather than zero,
    /// letting callers tell absent from 0.
    /// </summary>
    [JsonPropertyName("lat")]
    public double? Lat { get; set; }

    [JsonPropertyName("lon")]
    public double? Lon { get; set; }

    [JsonPropertyName("heading")]
    public double? Heading { get; set; }

    [JsonPropertyName("max_risk")]
    public string? MaxRisk { get; set; }

    /// <summary>
    /// With AllowReadingFromString this also accepts a quoted level such as "3".
    /// </summary>
    [JsonPropertyName("max_risk_level")]
    public int? MaxRiskLevel { get; set; }

    /// <summary>
    /// Defaults to an empty array, but an explicit JSON null overwrites it with null.
    /// </summary>
    [JsonPropertyName("series")]
    public CrosswindEndpointSeriesEntry[] Series { get; set; } = [];

    /// <summary>
    /// Parse a body, or explain why there is none. A body that is not valid JSON yields null and an error
    /// instead of an exception.
    /// </summary>
    public static CrosswindEndpointResponse? Parse(string body, out string? error)
    {
        try
        {
            var document = JsonSerializer.Deserialize<CrosswindEndpointResponse>(body, WireOptions);
            // Deserialize returns null for a literal "null" body rather than throwing, so that
            // case is reported through error too; any other object yields a document even when
            // every field is absent.
            error = document is null ? "the response deserialized to nothing" : null;
            return document;
        }
        catch (JsonException ex)
        {
            // Only malformed JSON is caught here; a null body or other exception types still
            // propagate to the caller.
            error = "the response was not valid crosswind JSON: " + ex.Message;
            return null;
        }
    }

    /// <summary>
    /// Turn a valid_time stamp into a UTC instant. The stamp is read as UTC.
    /// </summary>
    public static bool TryParseValidTimeUtc(string? validTime, out DateTime utc) =>
        DateTime.TryParseExact(
            validTime, ValidTimeFormat, CultureInfo.InvariantCulture,
            DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out utc);
}

/// <summary>
/// One interval of the forecast as the endpoint gives it.
/// </summary>
public sealed class CrosswindEndpointSeriesEntry
{
    /// <summary>
    /// Kept as the raw string; TryParseValidTimeUtc turns it into an instant, e.g. "20240101.1230"
    /// becomes 12:30 UTC on that day.
    /// </summary>
    [JsonPropertyName("valid_time")]
    public string? ValidTime { get; set; }

    [JsonPropertyName("wind_speed_ms")]
    public double? WindSpeedMs { get; set; }

    [JsonPropertyName("wind_dir_deg")]
    public double? WindDirDeg { get; set; }

    [JsonPropertyName("crosswind_angle_deg")]
    public double? CrosswindAngleDeg { get; set; }

    [JsonPropertyName("crosswind_component_ms")]
    public double? CrosswindComponentMs { get; set; }

    [JsonPropertyName("risk")]
    public string? Risk { get; set; }

    [JsonPropertyName("risk_level")]
    public int? RiskLevel { get; set; }
}
