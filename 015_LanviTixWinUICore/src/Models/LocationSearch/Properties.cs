/*
 * Properties of a location search feature: geocode points, the address read by LatLonLookupResult,
 * a confidence string, match codes and a type. Each is skipped in JSON when null.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Properties
{
    [JsonProperty("geocodePoints", NullValueHandling = NullValueHandling.Ignore)]
    public List<Geocodepoint>? GeocodePoints { get; set; }

    [JsonProperty("address", NullValueHandling = NullValueHandling.Ignore)]
    public Address? Address { get; set; }

    [JsonProperty("confidence", NullValueHandling = NullValueHandling.Ignore)]
    public string? Confidence { get; set; }

    [JsonProperty("matchCodes", NullValueHandling = NullValueHandling.Ignore)]
    public List<string>? MatchCodes { get; set; }

    [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
    public string? Type { get; set; }
}
