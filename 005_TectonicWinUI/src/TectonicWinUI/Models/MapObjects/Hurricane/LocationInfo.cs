/*
 * One language's location description for a hurricane, paired with its language code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects.Hurricane
{
    public class LocationInfo
    {
        [JsonProperty("language")]
        public string Language { get; set; }
        [JsonProperty("content")]
        public string Content { get; set; }
    }
}
