/*
 * One administrative district of an address, with an optional short name and full name.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.LocationSearch;

public class AdminDistrict
{
    [JsonProperty("shortName", NullValueHandling = NullValueHandling.Ignore)]
    public string? ShortName { get; set; }

    [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
    public string? Name { get; set; }
}
