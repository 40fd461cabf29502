/*
 * Nullable JSON model for one hurricane detail record: top-level measurements plus lists of
 * per-language titles, discussions and nearby-location descriptions, and a lat/lon position. Every
 * attribute uses NullValueHandling.Ignore, so a JSON null or missing key leaves the property at
 * its default. For the nullable types that default is null, so callers must null-check each value,
 * including the lists, before use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TectonicWinUI.Models.MapObjects;

public class HurricaneDetailsV3
{
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    /// <summary>
    /// Timestamp kept as the raw string from the JSON; no parsing happens here.
    /// </summary>
    [JsonProperty("ts", NullValueHandling = NullValueHandling.Ignore)]
    public string? TS { get; set; }

    [JsonProperty("utc_offset", NullValueHandling = NullValueHandling.Ignore)]
    public string? UtcOffset { get; set; }

    [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
    public string? Name { get; set; }

    [JsonProperty("titles", NullValueHandling = NullValueHandling.Ignore)]
    public List<HDV3Title>? Titles { get; set; }

    [JsonProperty("discussions", NullValueHandling = NullValueHandling.Ignore)]
    public List<HDV3Discussion>? Discussions { get; set; }

    [JsonProperty("locations", NullValueHandling = NullValueHandling.Ignore)]
    public List<HDV3Location>? Locations { get; set; }

    /// <summary>
    /// Wind values are numeric here, while HurricaneV3.MswKph holds the same JSON key as a string.
    /// </summary>
    [JsonProperty("msw_kph", NullValueHandling = NullValueHandling.Ignore)]
    public int? MswKph { get; set; }

    [JsonProperty("gusts_kph", NullValueHandling = NullValueHandling.Ignore)]
    public int? GustsKph { get; set; }

    [JsonProperty("course_degrees", NullValueHandling = NullValueHandling.Ignore)]
    public int? CourseDegrees { get; set; }

    [JsonProperty("groundspeed_kph", NullValueHandling = NullValueHandling.Ignore)]
    public int? GroundspeedKph { get; set; }

    [JsonProperty("pressure_mb", NullValueHandling = NullValueHandling.Ignore)]
    public int? PressureMb { get; set; }

    [JsonProperty("position", NullValueHandling = NullValueHandling.Ignore)]
    public HDV3Position? Position { get; set; }
}

/// <summary>
/// One localized title; Language pairs with Title so a caller can choose the entry for its culture.
/// </summary>
public class HDV3Title
{
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    [JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
    public string? Language { get; set; }

    [JsonProperty("title", NullValueHandling = NullValueHandling.Ignore)]
    public string? Title { get; set; }
}

/// <summary>
/// One localized discussion text, keyed the same way as HDV3Title.
/// </summary>
public class HDV3Discussion
{
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    [JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
    public string? Language { get; set; }

    [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
    public string? Text { get; set; }
}

/// <summary>
/// One localized description of the storm's distance and direction from a named place.
/// </summary>
public class HDV3Location
{
    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    [JsonProperty("language", NullValueHandling = NullValueHandling.Ignore)]
    public string? Language { get; set; }

    /// <summary>
    /// Unlike its siblings this is a non-nullable int, so a null or missing distance reads as 0
    /// rather than null.
    /// </summary>
    [JsonProperty("distance_km", NullValueHandling = NullValueHandling.Ignore)]
    public int DistanceKM { get; set; }

    [JsonProperty("direction", NullValueHandling = NullValueHandling.Ignore)]
    public string? Direction { get; set; }

    [JsonProperty("place", NullValueHandling = NullValueHandling.Ignore)]
    public string? Place { get; set; }
}

/// <summary>
/// Both coordinates are nullable, so a position object with only one of "lat" or "lon" deserializes
/// with the other left null.
/// </summary>
public class HDV3Position
{
    [JsonProperty("lat", NullValueHandling = NullValueHandling.Ignore)]
    public double? Latitude { get; set; }

    [JsonProperty("lon", NullValueHandling = NullValueHandling.Ignore)]
    public double? Longitude { get; set; }
}
