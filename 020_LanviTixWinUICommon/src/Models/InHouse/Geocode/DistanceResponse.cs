/*
 * Receives a distance from a geocode JSON reply as three strings: a raw meters value and
 * ready-made metric and imperial display texts.
 */
using Newtonsoft.Json;


namespace LanviTix.WinUI.Common.Models.InHouse.Geocode;

public class DistanceResponse
{
	/// <summary>
	/// Kept as a string, so arithmetic needs parsing first; Ignore leaves the property null when
	/// the key holds null.
	/// </summary>
	[JsonProperty(PropertyName = "meters", NullValueHandling = NullValueHandling.Ignore)]
	public string meters { get; set; }

	[JsonProperty(PropertyName = "display_metric", NullValueHandling = NullValueHandling.Ignore)]
	public string DisplayMetric { get; set; }

	[JsonProperty(PropertyName = "display_imperial", NullValueHandling = NullValueHandling.Ignore)]
	public string DisplayImperial { get; set; }
	
}
