/*
 * Country of an address, holding its name and the ISO code that LatLonLookupResult compares
 * against "US".
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class Countryregion
{
    [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
    public string? Name { get; set; }

    [JsonProperty("iso", NullValueHandling = NullValueHandling.Ignore)]
    public string? Iso { get; set; }
}
