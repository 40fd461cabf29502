/*
 * One attribution entry read from JSON: a name and a link that default to empty, and an image
 * resource that is skipped while null.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Presentation.Models
{
    public class TectonicAttribution
    {
        [JsonProperty("image_resource", NullValueHandling = NullValueHandling.Ignore)]
        public string? ImageResource { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; } = string.Empty;

        [JsonProperty("url")]
        public string Url { get; set; } = string.Empty;
    }
}
