/*
 * Intersection part of an address: a base street, up to two secondary streets, an intersection
 * type and a display name. Each is optional, omitted from JSON when null and ignored on read when
 * null.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Intersection
{
    [JsonProperty("baseStreet", NullValueHandling = NullValueHandling.Ignore)]
    public string? BaseStreet { get; set; }

    [JsonProperty("displayName", NullValueHandling = NullValueHandling.Ignore)]
    public string? DisplayName { get; set; }

    [JsonProperty("intersectionType", NullValueHandling = NullValueHandling.Ignore)]
    public string? IntersectionType { get; set; }

    [JsonProperty("secondaryStreet1", NullValueHandling = NullValueHandling.Ignore)]
    public string? SecondaryStreet1 { get; set; }

    [JsonProperty("secondaryStreet2", NullValueHandling = NullValueHandling.Ignore)]
    public string? SecondaryStreet2 { get; set; }
}
