/*
 * Holds a hurricane record whose display_ fields are ready-made strings for showing, while titles,
 * discussions and locations carry per-language variants as arrays of language and text pairs.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects.Hurricane
{
    public class HurricaneV2
    {
        /// <summary>
        /// Has no JsonProperty, so Newtonsoft matches it to a "DetailUrl" key case-insensitively,
        /// or it is left for code to set.
        /// </summary>
        public string DetailUrl { get; set; }
        [JsonProperty("id")]
        public string Id { get; set; }
        [JsonProperty("display_name")]
        public string Name { get; set; }
        [JsonProperty("display_title")]
        public string Title { get; set; }
        [JsonProperty("display_title_alt")]
        public string TitleAlt { get; set; }
        [JsonProperty("titles")]
        public TitleInfo[] Titles { get; set; }
        [JsonProperty("display_phenomenon")]
        public string Phenomenon { get; set; }
        [JsonProperty("display_discussion")]
        public string Discussion { get; set; }
        [JsonProperty("discussions")]
        public DiscussionInfo[] Discussions { get; set; }
        /// <summary>
        /// Typed as object[] so each element keeps whatever JSON shape arrives; callers must
        /// inspect the runtime type.
        /// </summary>
        [JsonProperty("display_alt_discussions")]
        public object[] DiscussionsAlt { get; set; }
        [JsonProperty("display_location")]
        public string Location { get; set; }
        [JsonProperty("locations")]
        public LocationInfo[] Locations { get; set; }
        [JsonProperty("display_winds")]
        public string Winds { get; set; }
        [JsonProperty("display_gusts")]
        public string Gusts { get; set; }
        [JsonProperty("display_heading")]
        public string Heading { get; set; }
        [JsonProperty("display_groundspeed")]
        public string Groundspeed { get; set; }
        [JsonProperty("display_pressure")]
        public string Pressure { get; set; }
        [JsonProperty("display_date")]
        public string Date { get; set; }
        /// <summary>
        /// Kept separate from display_date and display_date_noaa, and each of them is a
        /// preformatted string, not a parsed date.
        /// </summary>
        [JsonProperty("display_date_utc")]
        public string Date_UTC { get; set; }
        [JsonProperty("display_date_noaa")]
        public string DateNoaa { get; set; }
    }
}
