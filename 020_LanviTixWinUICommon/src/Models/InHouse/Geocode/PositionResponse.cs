/*
 * Carries a result's coordinates from the lat and lon JSON keys as nullable doubles, which stay
 * null when a key is missing.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Models.InHouse.Geocode;

public class PositionResponse
{
	[JsonProperty(PropertyName = "lat", NullValueHandling = NullValueHandling.Ignore)]
	public double? Latitude { get; set; }

	[JsonProperty(PropertyName = "lon", NullValueHandling = NullValueHandling.Ignore)]
	public double? Longitude { get; set; }
}
