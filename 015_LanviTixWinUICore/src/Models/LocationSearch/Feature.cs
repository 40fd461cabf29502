/*
 * One GeoJSON-style result from the location search: a type, a geometry, properties holding the
 * address, and an optional float bounding box. Null fields are skipped when reading or writing.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Feature
{
    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string? Type { get; set; }

    [JsonProperty("geometry", NullValueHandling = NullValueHandling.Ignore)]
    public Geometry? Geometry { get; set; }

    [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
    public Properties? Properties { get; set; }

    [JsonProperty("bbox", NullValueHandling = NullValueHandling.Ignore)]
    public List<float>? Bbox { get; set; }
}
