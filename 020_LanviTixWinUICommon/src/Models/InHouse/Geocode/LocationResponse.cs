/*
 * Wraps the geocode reply's results array; Results stays null when the key is missing or null.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Models.InHouse.Geocode;

public class LocationResponse
{
	[JsonProperty(PropertyName = "results", NullValueHandling = NullValueHandling.Ignore)]
	public List<LocationItemResponse> Results { get; set; }
}
