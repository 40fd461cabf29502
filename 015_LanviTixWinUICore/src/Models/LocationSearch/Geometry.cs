/*
 * Shape of a location search result, given as a type string and a flat list of float coordinates.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Geometry
{
    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string? Type { get; set; }

    [JsonProperty("coordinates", NullValueHandling = NullValueHandling.Ignore)]
    public List<float>? Coordinates { get; set; }
}
