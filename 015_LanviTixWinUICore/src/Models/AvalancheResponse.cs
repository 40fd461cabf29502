/*
 * Top-level shape of one avalanche forecast feature as read with Newtonsoft.Json, nesting the
 * geometry and properties models; every field is nullable and skipped when null.
 */
namespace LanviTix.WinUI.Core.Models;

public class AvalancheResponse
{
	[global::Newtonsoft.Json.JsonProperty("type", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Type { get; set; }

	[global::Newtonsoft.Json.JsonProperty("id", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Id { get; set; }

	/// <summary>
	/// bbox is read as a plain array of numbers; its length is not checked here.
	/// </summary>
	[global::Newtonsoft.Json.JsonProperty("bbox", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public double[]? BoundingBox { get; set; }

	[global::Newtonsoft.Json.JsonProperty("geometry", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public AvalancheGeometry? Geometry { get; set; }

	[global::Newtonsoft.Json.JsonProperty("properties", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public AvalancheProperties? Properties { get; set; }
}
