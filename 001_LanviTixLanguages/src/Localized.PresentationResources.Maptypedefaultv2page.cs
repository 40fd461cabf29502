/*
 * Exposes the map-type page's translated strings, and each property reads its fixed key through
 * Strings.Get on every access, keeping no value between reads. GetKeyDirectly reaches any key on
 * the page by its suffix and falls back to a default. NumericRewrite turns named placeholders into
 * numbered ones using the static table. Every list in that table is empty here, so the rewrite
 * would leave each of these strings unchanged.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// Sealed and holding no instance state, so any number of instances give the same
            /// results; the placeholder table is static and shared.
            /// </summary>
            public sealed class Maptypedefaultv2pageResources
            {
                /// <summary>
                /// Turns a translated string with named placeholders into one that string.Format
                /// can fill, and the list order decides the index each name gets. For a list [day,
                /// type], "{type} / {day}" becomes "{1} / {0}".
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // A key absent from the table, or one with no placeholders, returns the text
                    // untouched instead of throwing.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        // Replace changes every occurrence of the brace-wrapped name, so a name
                        // used twice gets the same index twice; names not in the list are left as
                        // they are.
                        localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Each getter calls Strings.Get anew, so the text is whatever that call returns at
                /// the moment of the read.
                /// </summary>
                public string Aerial => Strings.Get("-presentation_maptypedefaultv2page-aerial");
                public string Daylight => Strings.Get("-presentation_maptypedefaultv2page-daylight");
                public string FlatGlobeSelectorOption1text => Strings.Get("-presentation_maptypedefaultv2page-flat_globe_selector_option1text");
                public string FlatGlobeSelectorOption2text => Strings.Get("-presentation_maptypedefaultv2page-flat_globe_selector_option2text");
                public string Grayscale => Strings.Get("-presentation_maptypedefaultv2page-grayscale");
                public string Ifr => Strings.Get("-presentation_maptypedefaultv2page-ifr");
                public string IfrH => Strings.Get("-presentation_maptypedefaultv2page-ifr_h");
                public string MapOptionsTextBlockText => Strings.Get("-presentation_maptypedefaultv2page-map_options_text_block_text");
                public string PlacelabelsToggleButtonText => Strings.Get("-presentation_maptypedefaultv2page-placelabels_toggle_button_text");
                public string ProDark => Strings.Get("-presentation_maptypedefaultv2page-pro_dark");
                public string ProLight => Strings.Get("-presentation_maptypedefaultv2page-pro_light");
                public string RoadLabelsToggleButtonText => Strings.Get("-presentation_maptypedefaultv2page-road_labels_toggle_button_text");
                public string Roads => Strings.Get("-presentation_maptypedefaultv2page-roads");
                public string RoadsToggleButtonText => Strings.Get("-presentation_maptypedefaultv2page-roads_toggle_button_text");
                public string Title => Strings.Get("-presentation_maptypedefaultv2page-title");
                public string Topography => Strings.Get("-presentation_maptypedefaultv2page-topography");
                public string Vfr => Strings.Get("-presentation_maptypedefaultv2page-vfr");

                /// <summary>
                /// Builds the full key by adding the page prefix, so "roads" looks up
                /// "-presentation_maptypedefaultv2page-roads".
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var value = Strings.Get("-presentation_maptypedefaultv2page-" + key);
                    // A null result and an empty result both count as missing, so a key that
                    // resolves to an empty string still yields defaultValue, which is itself empty
                    // unless the caller gives one.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// One entry per property key, compared ordinally. Every list is empty, so no
                /// string here has placeholders for NumericRewrite to renumber.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
        ["-presentation_maptypedefaultv2page-aerial"] = new() { },
        ["-presentation_maptypedefaultv2page-daylight"] = new() { },
        ["-presentation_maptypedefaultv2page-flat_globe_selector_option1text"] = new() { },
        ["-presentation_maptypedefaultv2page-flat_globe_selector_option2text"] = new() { },
        ["-presentation_maptypedefaultv2page-grayscale"] = new() { },
        ["-presentation_maptypedefaultv2page-ifr"] = new() { },
        ["-presentation_maptypedefaultv2page-ifr_h"] = new() { },
        ["-presentation_maptypedefaultv2page-map_options_text_block_text"] = new() { },
        ["-presentation_maptypedefaultv2page-placelabels_toggle_button_text"] = new() { },
        ["-presentation_maptypedefaultv2page-pro_dark"] = new() { },
        ["-presentation_maptypedefaultv2page-pro_light"] = new() { },
        ["-presentation_maptypedefaultv2page-road_labels_toggle_button_text"] = new() { },
        ["-presentation_maptypedefaultv2page-roads"] = new() { },
        ["-presentation_maptypedefaultv2page-roads_toggle_button_text"] = new() { },
        ["-presentation_maptypedefaultv2page-title"] = new() { },
        ["-presentation_maptypedefaultv2page-topography"] = new() { },
        ["-presentation_maptypedefaultv2page-vfr"] = new() { },
                };

                /// <summary>
                /// Describes one placeholder by its brace name and its argument type name; Name is
                /// what NumericRewrite matches against the translated text.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }
            }
        }
    }
}
