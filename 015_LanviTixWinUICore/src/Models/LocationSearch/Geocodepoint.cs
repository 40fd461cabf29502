/*
 * A point supplied for a search result, pairing a geometry with how it was calculated and its
 * usage types. Null fields are skipped in JSON.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Geocodepoint
{
    [JsonProperty("geometry", NullValueHandling = NullValueHandling.Ignore)]
    public Geometry? Geometry { get; set; }

    [JsonProperty("calculationMethod", NullValueHandling = NullValueHandling.Ignore)]
    public string? CalculationMethod { get; set; }

    [JsonProperty("usageTypes", NullValueHandling = NullValueHandling.Ignore)]
    public List<string>? UsageTypes { get; set; }
}
