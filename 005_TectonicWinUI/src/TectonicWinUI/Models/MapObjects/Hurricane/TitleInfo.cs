/*
 * One language's hurricane title, paired with the language code it belongs to.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects.Hurricane
{
    public class TitleInfo
    {
        [JsonProperty("language")]
        public string Language { get; set; }
        [JsonProperty("title")]
        public string Title { get; set; }
    }
}
