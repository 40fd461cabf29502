/*
 * Shared JSON-mapped flags, colour and identity fields inherited by map objects such as
 * SpecialStatementInfo. Because every attribute uses NullValueHandling.Ignore, a JSON null is
 * skipped during deserialization, so the non-nullable bool and long properties keep their defaults
 * (false, 0) instead of failing.
 */
using Newtonsoft.Json;
namespace TectonicWinUI.Models;

public class CommonTectonicProps
{
    [JsonProperty("tectonic_dedup_id", NullValueHandling = NullValueHandling.Ignore)]
    public string TectonicDedupId { get; set; }

    [JsonProperty("tectonic_hoverable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsHoverable { get; set; }

    [JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
    public string ObjectTypeName { get; set; }

    [JsonProperty("tectonic_parsed_fill_color", NullValueHandling = NullValueHandling.Ignore)]
    public long FillColor { get; set; }

    [JsonProperty("tectonic_parsed_stroke_color", NullValueHandling = NullValueHandling.Ignore)]
    public long StrokeColor { get; set; }

    [JsonProperty("tectonic_tappable", NullValueHandling = NullValueHandling.Ignore)]
    public bool Tappable { get; set; }
}
