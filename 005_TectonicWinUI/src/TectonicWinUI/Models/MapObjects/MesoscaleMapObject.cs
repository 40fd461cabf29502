/*
 * Represents a mesoscale discussion as a map object. Newtonsoft fills the feature fields plus the
 * tectonic_ rendering hints, while headline and description are resolved on each read from
 * per-language dictionaries, the single-language value and lang_default. The map glyph is a
 * rectangle in FallbackSwatch rather than in the parsed fill or stroke colour.
 */
using System.Text.Json;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using LanviTix.Languages;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LanviTix.WinUI.Core.Models;
using TectonicWinUI.Models.Helpers;
using Windows.UI;

namespace TectonicWinUI.Models.MapObjects
{
    public class MesoscaleMapObject : IMapObjectV2
        {
            /// <summary>
            /// Taken from the localized string resources, so it follows the app language and not
            /// the JSON.
            /// </summary>
            public string Header => LanviTix.Languages.Localized.Presentation.Stringsupport.MesoscaleDiscussionTitle;

            [JsonProperty("color")]
            public string Color { get; set; }
            [JsonProperty("headline")]
            private string JsonHeadline { get; set; }

            [JsonProperty("headlines")]
            public JsonPropertiesDictionary Headlines { get; set; }

            /// <summary>
            /// Has no JsonIgnore, but it has no setter either, so deserialization never writes it.
            /// </summary>
            public string Headline => LocalizationHelper.ResolveLocalized(Headlines, JsonHeadline, LangDefault);

            [JsonProperty("description")]
            private string JsonDescription { get; set; }

            [JsonIgnore]
            public string Description => LocalizationHelper.ResolveLocalized(Descriptions, JsonDescription, LangDefault);

            [JsonProperty("descriptions")]
            public JsonPropertiesDictionary Descriptions { get; set; }

            [JsonProperty("details_url")]
            public string DetailsUrl { get; set; }
            /// <summary>
            /// Typed as object so an end value of any JSON shape, or null, deserializes without
            /// error.
            /// </summary>
            [JsonProperty("end")]
            public object End { get; set; } = null;
            [JsonProperty("id")]
            public string Id { get; set; }
            [JsonProperty("image_url")]
            public string ImageUrl { get; set; }
            [JsonProperty("lang_default")]
            public string LangDefault { get; set; }
            [JsonProperty("locations")]
            public object Locations { get; set; } = null;
            [JsonProperty("status")]
            public string Status { get; set; }
            [JsonProperty("tag")]
            public string Tag { get; set; }

            [JsonProperty("tectonic_dedup_id")]
            public string TectonicDedupId { get; set; }
            /// <summary>
            /// Non-nullable primitives, so a missing key leaves 0 or false in this and the
            /// following tectonic_ fields.
            /// </summary>
            [JsonProperty("tectonic_displayed_opacity")]
            public float TectonicDisplayedOpacity { get; set; }
            [JsonProperty("tectonic_geojson_feature_id")]
            public string TectonicGeojsonFeatureId { get; set; }
            [JsonProperty("tectonic_hoverable")]
            public bool TectonicHoverable { get; set; }
            [JsonProperty("tectonic_object_type")]
            public string TectonicObjectType { get; set; }
            [JsonProperty("tectonic_parsed_fill_color")]
            public long TectonicParsedFillColor { get; set; }
            [JsonProperty("tectonic_parsed_stroke_color")]
            public long TectonicParsedStrokeColor { get; set; }
            [JsonProperty("tectonic_tappable")]
            public bool TectonicTappable { get; set; }

            public static readonly Windows.UI.Color FallbackSwatch = Windows.UI.Color.FromArgb(255, 0, 0, 242);
            /// <summary>
            /// Builds a new MapObjectRect on every read.
            /// </summary>
            public UIElement UiElement => new MapObjectRect(FallbackSwatch);

            public bool IsAvailableInRequestedLanguage
            {
                get
                {
                    // False when Headlines is null or lacks the current two-letter app language
                    // code, for example "de" when only "en" and "fr" keys exist.
                    return Headlines?.ContainsKey(LocalizationHelper.CurrentAppLanguageTwoLetter) ?? false;
                }
            }
        }
}
