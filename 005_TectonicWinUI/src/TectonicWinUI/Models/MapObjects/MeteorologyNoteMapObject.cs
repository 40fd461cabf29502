/*
 * Represents a meteorology note as a map object. Newtonsoft fills the note fields and the
 * tectonic_ rendering hints, the title is resolved on each read from the per-language dictionary,
 * and the glyph is a rectangle in the fixed FallbackSwatch colour.
 */
using System.Text.Json;
using Windows.UI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Models;
using TectonicWinUI.Models.Helpers;

namespace TectonicWinUI.Models.MapObjects
{
    public class MeteorologyNoteMapObject : IMapObjectV2
        {
            /// <summary>
            /// Falls back to the localized group title whenever the resolved Title is null, so a
            /// note without a resolvable title still gets a header.
            /// </summary>
            public string Header => Title ?? LanviTix.Languages.Localized.Presentation.Stringsupport.MeteorologyNotesMapObjectGroupTitle;
            [JsonProperty("id")]
            public string Id { get; set; }
            [JsonProperty("title")]
            public JsonPropertiesDictionary Titles { get; set; }
            [JsonIgnore]
            public string Title => LocalizationHelper.ResolveLocalized(Titles, null, "en");
            [JsonProperty("author")]
            public string Author { get; set; }
            [JsonProperty("updated")]
            public string Updated { get; set; }
            [JsonProperty("fill")]
            public string Fill { get; set; }
            [JsonProperty("stroke")]
            public string Stroke { get; set; }

            [JsonProperty("tectonic_dedup_id")]
            public string TectonicDedupId { get; set; }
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

            /// <summary>
            /// Fixed colour for the map glyph. Being static, it is never deserialized, even though
            /// it sits among the JSON colour fields.
            /// </summary>
            public static readonly Color FallbackSwatch = Color.FromArgb(255, 138, 62, 209);
            [JsonProperty("tectonic_parsed_stroke_color")]
            public long TectonicParsedStrokeColor { get; set; }
            [JsonProperty("tectonic_tappable")]
            public bool TectonicTappable { get; set; }

            public UIElement UiElement => new MapObjectRect(FallbackSwatch);

            public bool IsAvailableInRequestedLanguage
            {
                get
                {
                    // True only if Titles is non-null and has a key for the current two-letter app
                    // language.
                    return Titles?.ContainsKey(LocalizationHelper.CurrentAppLanguageTwoLetter) ?? false;
                }
            }
        }
}
