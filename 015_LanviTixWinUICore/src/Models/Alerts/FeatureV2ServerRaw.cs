/*
 * Mirrors a raw server feature whose alert fields sit under a nested properties object, and
 * exposes its descriptions and emphasis at the top level for callers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanviTix.WinUI.Core.Models.Alerts;

public class FeatureV2ServerRaw
{
    /// <summary>
    /// This has no JsonProperty attribute and binds to the properties key by its member name. The
    /// two forwarding getters below return null whenever it is absent.
    /// </summary>
    public Properties? properties { get; set; }

    public JsonPropertiesDictionary? Descriptions => properties?.Descriptions;
        
    public AlertEmphasis? Emphasis => properties?.Emphasis;

    [JsonProperty("geometry", NullValueHandling = NullValueHandling.Ignore)]
    public FeatureV2ServerRawGeometry? Geometry { get; set; }

    [JsonProperty("bbox", NullValueHandling = NullValueHandling.Ignore)]
    public double[]? BoundingBox { get; set; }


    public class Properties
    {
        [JsonProperty("descriptions", NullValueHandling = NullValueHandling.Ignore)]
        public JsonPropertiesDictionary? Descriptions { get; set; }

        [JsonProperty("emphasis", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AlertEmphasis? Emphasis { get; set; }

        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        public string? Tag { get; set; }
    }
}
