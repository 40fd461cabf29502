/*
 * Deserializes one geocode result (type, id, name, address, position and two distance forms) and
 * builds a display Label from the name and address. Position and the distance object are nested
 * types read from their own JSON objects.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Common.Models.InHouse.Geocode;


public class LocationItemResponse
{
	[JsonProperty(PropertyName = "type", NullValueHandling = NullValueHandling.Ignore)]
	public string Type { get; set; }

	[JsonProperty(PropertyName = "id", NullValueHandling = NullValueHandling.Ignore)]
	public string Id { get; set; }

	[JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
	public string Name { get; set; }

	[JsonProperty(PropertyName = "address", NullValueHandling = NullValueHandling.Ignore)]
	public string Address { get; set; }

	[JsonProperty(PropertyName = "position", NullValueHandling = NullValueHandling.Ignore)] 
	public PositionResponse Position { get; set; }

	[JsonProperty(PropertyName = "distance", NullValueHandling = NullValueHandling.Ignore)]
	public DistanceResponse DistanceResponse { get; set; }

	/// <summary>
	/// A separate numeric key from the distance object; each can be present or absent on its own,
	/// and a missing one stays null.
	/// </summary>
	[JsonProperty(PropertyName = "dist", NullValueHandling = NullValueHandling.Ignore)]
	public double? Dist { get; set; }


	public string Label
	{
		get
		{
			// Name and Address are joined with one comma-space even when Name already ends in a
			// comma. For example, "Cafe" with "Main St" gives "Cafe, Main St", "Cafe," with "Main
			// St" gives the same, and "Cafe," with no address gives "Cafe". A null part counts as
			// empty. A one-character name or address is treated like an empty one when the
			// separator is chosen, but the address is still appended.
			var label = Name ?? string.Empty;
			var locationAddress = Address ?? string.Empty;
			if (locationAddress.Length > 1)
			{
				if (label.Length > 1)
				{
					if (label[^1] != ',')
					{
						label = $"{label}, ";
					}
					else
					{
						label = $"{label} ";
					}
				}
			}
			else
			{
				if (label.Length > 1)
				{
					if (label[^1] == ',')
					{
						label = label.Substring(0, label.Length - 1);
					}
				}
			}

			label += locationAddress;
			return label;
		}
	}
}
