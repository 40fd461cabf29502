/*
 * One language's discussion text from a hurricane record, keyed by its language code.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects.Hurricane
{
    public class DiscussionInfo
    {
        [JsonProperty("language")]
        public string Language { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
    }
}
