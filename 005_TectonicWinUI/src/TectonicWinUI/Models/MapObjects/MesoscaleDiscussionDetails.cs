/*
 * Models a mesoscale discussion as a GeoJSON-style feature with a bounding box, polygon geometry
 * and a properties block. Headline and description are exposed only in resolved form, built from
 * the per-language dictionaries, the single-language JSON value and lang_default through
 * LocalizationHelper.ResolveLocalized.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using TectonicWinUI.Models.Helpers;

namespace TectonicWinUI.Models.MapObjects
{
    public class MesoscaleDiscussionDetails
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
            [JsonProperty("color")]
            public string Color { get; set; }
            [JsonProperty("description")]
            private string JsonDescription { get; set; }
            [JsonIgnore]

            public string Description => LocalizationHelper.ResolveLocalized(Descriptions, JsonDescription, LangDefault);
            [JsonProperty("descriptions")]

            public LanviTix.WinUI.Core.Models.JsonPropertiesDictionary Descriptions { get; set; }

            [JsonProperty("details_url")]
            public string DetailsUrl { get; set; }
            /// <summary>
            /// Nullable, so a missing or null end stays null instead of 0.
            /// </summary>
            [JsonProperty("end")]
            public int? End { get; set; }
            [JsonProperty("headline")]
            private string JsonHeadline { get; set; }
            [JsonIgnore]

            public string Headline => LocalizationHelper.ResolveLocalized(Headlines, JsonHeadline, LangDefault);
            [JsonProperty("headlines")]
            public LanviTix.WinUI.Core.Models.JsonPropertiesDictionary Headlines { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }
            [JsonProperty("image_url")]
            public string ImageUrl { get; set; }
            /// <summary>
            /// Passed as the fallback language to both resolved texts, which are computed on each
            /// read, so read them only after deserialization has filled this.
            /// </summary>
            [JsonProperty("lang_default")]
            public string LangDefault { get; set; }
            [JsonProperty("locations")]
            public string Locations { get; set; }
            [JsonProperty("status")]
            public string Status { get; set; }
            [JsonProperty("tag")]
            public string Tag { get; set; }
        }
    }
}
