/*
 * Models a meteorology note as a GeoJSON-style feature with polygon geometry and a properties
 * block whose title and notes arrive as per-language dictionaries. Title and Notes are resolved
 * from those dictionaries against lang_default through LocalizationHelper.ResolveLocalized, with
 * no single-language fallback.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using TectonicWinUI.Models.Helpers;

namespace TectonicWinUI.Models.MapObjects
{
    public class MeteorologyNoteDetails
    {
        [JsonProperty("type")]
        public string Type { get; set; }
        [JsonProperty("bbox")]
        public float[] BoundingBox { get; set; }
        [JsonProperty("geometry")]
        public GeometryInfo Geometry { get; set; }
        [JsonProperty("properties")]
        public PropertiesInfo Properties { get; set; }

        public class GeometryInfo
        {
            [JsonProperty("type")]
            public string Type { get; set; }
            [JsonProperty("coordinates")]
            public float[][][] Coordinates { get; set; }
        }

        public class PropertiesInfo
        {
            [JsonProperty("id")]
            public string Id { get; set; }
            /// <summary>
            /// The JSON key "title" holds the whole per-language map, not a plain string, which is
            /// why this is a dictionary with a separate resolved Title.
            /// </summary>
            [JsonProperty("title")]
            public LanviTix.WinUI.Core.Models.JsonPropertiesDictionary Titles { get; set; }
            [JsonIgnore]
            public string Title => LocalizationHelper.ResolveLocalized(Titles, null, LangDefault);

            [JsonProperty("notes")]
            public LanviTix.WinUI.Core.Models.JsonPropertiesDictionary NotesMap { get; set; }
            [JsonIgnore]
            public string Notes => LocalizationHelper.ResolveLocalized(NotesMap, null, LangDefault);

            [JsonProperty("author")]
            public string Author { get; set; }
            [JsonProperty("updated")]
            public string Updated { get; set; }
            [JsonProperty("lang_default")]
            public string LangDefault { get; set; }
            [JsonProperty("published_at")]
            public string PublishedAt { get; set; }
            [JsonProperty("expires_at")]
            public string ExpiresAt { get; set; }
            [JsonProperty("image")]
            public string Image { get; set; }
            /// <summary>
            /// Fill and stroke stay as raw strings here, and nothing in this class parses them.
            /// </summary>
            [JsonProperty("fill")]
            public string Fill { get; set; }
            [JsonProperty("stroke")]
            public string Stroke { get; set; }
        }
    }
}
