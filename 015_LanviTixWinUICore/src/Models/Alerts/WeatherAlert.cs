/*
 * Plain Newtonsoft shapes for a UK alert feature. UkAlertData carries geometry, a bounding box and
 * a Properties object with the alert's fields, whose descriptions and headlines are read only in
 * English. None of these types raise change notifications.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Core.Models.Alerts;

public class UkAlertData
{
    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string? Type { get; set; }

    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    [JsonProperty("geometry", NullValueHandling = NullValueHandling.Ignore)]
    public UKGeometry? Geometry { get; set; }

    [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
    public Properties? Properties { get; set; }

    [JsonProperty("bbox", NullValueHandling = NullValueHandling.Ignore)]
    public double[]? BoundingBox { get; set; }
}

public class UKGeometry
{
    public string? type { get; set; }

    /// <summary>
    /// JArray accepts coordinate arrays of any nesting depth, so points and polygons deserialize
    /// into the same member.
    /// </summary>
    public JArray? coordinates { get; set; }
}

public class Properties
{
    /// <summary>
    /// Because this int is not nullable, a missing or null begin leaves 0, and the same holds for
    /// end and priority below.
    /// </summary>
    [JsonProperty("begin", NullValueHandling = NullValueHandling.Ignore)]
    public int Begin { get; set; }

    [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
    public string? Color { get; set; }

    [JsonProperty("descriptions", NullValueHandling = NullValueHandling.Ignore)]
    public Descriptions? Descriptions { get; set; }

    [JsonProperty("details_url", NullValueHandling = NullValueHandling.Ignore)]
    public string? DetailsUrl { get; set; }

    [JsonProperty("end", NullValueHandling = NullValueHandling.Ignore)]
    public int End { get; set; }

    /// <summary>
    /// Unlike the other keys in this class, this JSON name starts with a capital letter.
    /// </summary>
    [JsonProperty("Headlines", NullValueHandling = NullValueHandling.Ignore)]
    public Headlines? Headlines { get; set; }

    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    [JsonProperty("lang_default", NullValueHandling = NullValueHandling.Ignore)]
    public string? LangDefault { get; set; }

    [JsonProperty("priority", NullValueHandling = NullValueHandling.Ignore)]
    public int Priority { get; set; }

    [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
    public string? Status { get; set; }

    [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
    public string? Tag { get; set; }

    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string? Type { get; set; }
}

/// <summary>
/// Only an en member exists, so text in other languages has nothing to bind to and is not kept.
/// </summary>
public class Descriptions
{
    public string? en { get; set; }
}

public class Headlines
{
    public string? en { get; set; }
}
