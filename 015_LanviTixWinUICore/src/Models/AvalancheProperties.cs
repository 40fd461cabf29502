/*
 * Maps the properties object of an avalanche forecast feature from JSON onto mostly nullable
 * fields. Every property uses NullValueHandling.Ignore, so nulls are left out when writing and
 * skipped when reading. Several JSON names differ from the C# names, such as center_link for
 * CenterUrl and lang_default for DefaultLanguage.
 */
namespace LanviTix.WinUI.Core.Models;

public class AvalancheProperties
{
	[global::Newtonsoft.Json.JsonProperty("begin", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public int? Begin { get; set; }

	[global::Newtonsoft.Json.JsonProperty("center", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Center { get; set; }

	[global::Newtonsoft.Json.JsonProperty("center_link", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? CenterUrl { get; set; }

	[global::Newtonsoft.Json.JsonProperty("color", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Color { get; set; }

	[global::Newtonsoft.Json.JsonProperty("danger", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Danger { get; set; }

	/// <summary>
	/// Starts as an empty dictionary, and because a JSON null is skipped rather than assigned, a
	/// null descriptions value leaves it empty instead of null; Headlines behaves the same way.
	/// </summary>
	[global::Newtonsoft.Json.JsonProperty("descriptions", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public JsonPropertiesDictionary Descriptions { get; set; } = new JsonPropertiesDictionary();

	[global::Newtonsoft.Json.JsonProperty("details_url", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? DetailsUrl { get; set; }

	[global::Newtonsoft.Json.JsonProperty("end", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public int? End { get; set; }

	[global::Newtonsoft.Json.JsonProperty("headlines", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public JsonPropertiesDictionary Headlines { get; set; } = new JsonPropertiesDictionary();

	[global::Newtonsoft.Json.JsonProperty("id", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Id { get; set; }

	/// <summary>
	/// Starts as "en"; when lang_default is absent or null in the JSON, that value stays, since the
	/// reader skips the null instead of overwriting it.
	/// </summary>
	[global::Newtonsoft.Json.JsonProperty("lang_default", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? DefaultLanguage { get; set; } = "en"; // Apparently this property actually has a default


	[global::Newtonsoft.Json.JsonProperty("name", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Name { get; set; }

	/// <summary>
	/// Hyphenated names such as stroke-outline cannot be C# identifiers, so the attribute carries
	/// the mapping; strokeColor in the same payload is camel-case instead.
	/// </summary>
	[global::Newtonsoft.Json.JsonProperty("stroke-outline", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? StrokeOutlineColor { get; set; }

	[global::Newtonsoft.Json.JsonProperty("stroke-outline-width", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public int? StrokeOutlineWidth { get; set; }

	[global::Newtonsoft.Json.JsonProperty("strokeColor", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? StrokeColor { get; set; }

	[global::Newtonsoft.Json.JsonProperty("tag", NullValueHandling = global::Newtonsoft.Json.NullValueHandling.Ignore)]
	public string? Tag { get; set; }
}
