using global::Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Core.Models;

public class AvalancheGeometry
{
	/// <summary>
	/// The geometry kind names how Coordinates must be read.
	/// </summary>
	[global::Newtonsoft.Json.JsonProperty("type", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Type { get; set; }

	// Untyped: the payload is GeoJSON, whose coordinates are a nested array whose depth depends on the
	// geometry type, so it is read generically rather than committing to a fixed shape here.
	[global::Newtonsoft.Json.JsonProperty("coordinates", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public JToken? Coordinates { get; set; }
}
