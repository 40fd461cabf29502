/*
 * Maps on-screen text for several presentation pages (Helppage, Hidefradarsettingspage,
 * Historicalhurricanemapobjectpage, Historyradarcommandbar, Hurricanelitepage,
 * Hurricanesettingspage, Hurricanespage) to localized strings. Each nested page class has
 * read-only properties that pass one fixed resource key to Strings.Get. Each key is
 * "-presentation_" plus the lowercase page name plus "-" plus the entry name. Each class also has
 * a GetKeyDirectly method that builds the same kind of key from a caller-supplied suffix and
 * substitutes a default when the lookup comes back null or empty. The per-page placeholder tables
 * and NumericRewrite turn named placeholders such as "{name}" into positional ones such as "{0}";
 * every table entry shown has an empty list, so for those keys the rewrite hands back its input
 * unchanged. No instance fields exist; the only shared state is the static tables, built at type
 * initialization and afterwards only read.
 */
using System;
using System.Collections.Generic;

using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages;
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed partial class HelppageResources
        {
            /// <summary>
            /// Keyed by the full resource key rather than the short suffix GetKeyDirectly takes,
            /// and compared ordinally, so "-presentation_helppage-Title" with a capital T would not
            /// find this entry. An empty list records that the title has no named placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_helppage-title"] = new List<PlaceholderInfo>
                {
                },
            };

            /// <summary>
            /// Describes one named placeholder inside a localized value; its position in the owning
            /// list, not any field here, decides which number the rewrite gives it.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public string Name { get; }
                /// <summary>
                /// Stored with the name but not consulted by the rewrite logic, which matches on
                /// Name alone.
                /// </summary>
                public string TypeName { get; }

                /// <summary>
                /// Both values are kept exactly as passed; a null name would later make the rewrite
                /// search for the literal text "{}".
                /// </summary>
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }
            }

            /// <summary>
            /// Fetches any help page entry by its suffix, so key "title" reads
            /// "-presentation_helppage-title". The suffix is appended as is, so passing an already
            /// prefixed key doubles the prefix and the lookup misses.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // A null key concatenates as empty, giving just the bare page prefix as the lookup
                // key.
                string resourceKey = "-presentation_helppage-" + key;
                string value = Strings.Get(resourceKey);
                
                // Null and empty both count as absent, so an entry deliberately translated to an
                // empty string still yields defaultValue.
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                // With no default given the caller gets "", never null, from this path.
                return defaultValue;
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        /// <summary>
        /// Holds the strings for the Hidefradarsettingspage; each property below reads one key that
        /// also appears in the placeholder table, and the property name is the Pascal-case form of
        /// that key's suffix.
        /// </summary>
        public sealed class HidefradarsettingspageResources
        {
            /// <summary>
            /// Every entry maps to an empty list, which tells NumericRewrite that none of these
            /// texts contain named placeholders to renumber.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_hidefradarsettingspage-animation_slider_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-animation_speed_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-classic_radar_opacity_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-continuous_min_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-enhancements_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-five_min_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-global_satellite_enhancement_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-hd_radar_title"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-historical_title"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-loop_interval_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-loop_length_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-min_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-per_station_title"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-precipitation_classification_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-radar_title"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-show_future_radar_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-storm_centers_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-temp_map_title"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hidefradarsettingspage-ten_min_text_block_text"] = new List<PlaceholderInfo>
                {
                },
            };

            /// <summary>
            /// Same shape as in the other page classes but a separate private type, so lists from
            /// one page class cannot be placed in another's table.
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

            /// <summary>
            /// Renumbers named placeholders in an already fetched value using the list stored for
            /// key. With a list of [minutes, station], "{station}: {minutes} min" becomes "{1}: {0}
            /// min".
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A key missing from the table and a key with an empty list are treated alike: the
                // value comes back untouched. For the entries shown here that is always the
                // outcome.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // The loop index is the positional number assigned, so reordering the list changes
                // which argument each placeholder binds to.
                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo placeholder = placeholders[i];
                    // string.Replace swaps every occurrence, so a name used twice in one text
                    // becomes the same index twice; a name absent from the text leaves it
                    // unchanged.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Reads straight from Strings.Get without the empty-value fallback of GetKeyDirectly
            /// and without NumericRewrite, so the looked-up value is passed on exactly as returned.
            /// </summary>
            public string AnimationSliderTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-animation_slider_text_block_text");
            } }
            public string AnimationSpeedTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-animation_speed_text_block_text");
            } }
            public string ClassicRadarOpacityTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-classic_radar_opacity_text_block_text");
            } }
            public string ContinuousMinTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-continuous_min_text_block_text");
            } }
            public string EnhancementsTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-enhancements_text_block_text");
            } }
            public string FiveMinTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-five_min_text_block_text");
            } }
            public string GlobalSatelliteEnhancementTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-global_satellite_enhancement_text_block_text");
            } }
            /// <summary>
            /// The suffix "hd_radar_title" yields the same key that
            /// GetKeyDirectly("hd_radar_title") builds, but this property has no default.
            /// </summary>
            public string HdRadarTitle { get {
                return Strings.Get("-presentation_hidefradarsettingspage-hd_radar_title");
            } }
            public string HistoricalTitle { get {
                return Strings.Get("-presentation_hidefradarsettingspage-historical_title");
            } }
            public string LoopIntervalTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-loop_interval_text_block_text");
            } }
            public string LoopLengthTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-loop_length_text_block_text");
            } }
            public string MinTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-min_text_block_text");
            } }
            public string PerStationTitle { get {
                return Strings.Get("-presentation_hidefradarsettingspage-per_station_title");
            } }
            public string PrecipitationClassificationTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-precipitation_classification_text_block_text");
            } }
            public string RadarTitle { get {
                return Strings.Get("-presentation_hidefradarsettingspage-radar_title");
            } }
            public string ShowFutureRadarTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-show_future_radar_text_block_text");
            } }
            public string StormCentersTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-storm_centers_text_block_text");
            } }
            public string TempMapTitle { get {
                return Strings.Get("-presentation_hidefradarsettingspage-temp_map_title");
            } }
            public string TenMinTextBlockText { get {
                return Strings.Get("-presentation_hidefradarsettingspage-ten_min_text_block_text");
            } }

            /// <summary>
            /// Suffix lookup for the Hidefradarsettingspage: "radar_title" resolves to
            /// "-presentation_hidefradarsettingspage-radar_title", the key behind RadarTitle, yet
            /// an empty result here is replaced by defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string resourceKey = "-presentation_hidefradarsettingspage-" + key;
                string value = Strings.Get(resourceKey);
                
                // Returning early only for a non-empty value keeps the fallback in one place for
                // both null and "".
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                return defaultValue;
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        /// <summary>
        /// Holds the strings for the Historicalhurricanemapobjectpage, whose keys and property
        /// names follow the same suffix-to-Pascal-case pairing as the other page classes.
        /// </summary>
        public sealed class HistoricalhurricanemapobjectpageResources
        {
            /// <summary>
            /// Each listed key has an empty list; a key added later with named placeholders needs
            /// its names listed here in the intended argument order.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_historicalhurricanemapobjectpage-course_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-discussion_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-error_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-ground_speed_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-gusts_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-historical_hurricane"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-pressure_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-retrieving_historical_hurricane_details_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historicalhurricanemapobjectpage-wind_speed_text_block_text"] = new List<PlaceholderInfo>
                {
                },
            };

            /// <summary>
            /// Name is matched against the text between braces; TypeName is only carried along.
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

            /// <summary>
            /// Same renumbering as the other page classes, driven by this class's table. For a list
            /// [gust] the value "Gusts {gust} mph" becomes "Gusts {0} mph"; any brace text not in
            /// the list, such as "{unit}", stays as written.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // TryGetValue is ordinal here too, so the key must match the table's spelling and
                // case exactly for any rewrite to happen.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // Replacements run in list order on the progressively modified string, each pass
                // working on the output of the previous one.
                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo placeholder = placeholders[i];
                    // Index text comes from i.ToString(), giving "0", "1", and so on for the list
                    // positions.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// One fixed key per property; no formatting or caching happens on this side, so each
            /// read performs a fresh Strings.Get call.
            /// </summary>
            public string CourseTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-course_text_block_text");
            } }
            public string DiscussionTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-discussion_text_block_text");
            } }
            public string ErrorTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-error_text_block_text");
            } }
            public string GroundSpeedTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-ground_speed_text_block_text");
            } }
            public string GustsTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-gusts_text_block_text");
            } }
            public string HistoricalHurricane { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-historical_hurricane");
            } }
            public string PressureTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-pressure_text_block_text");
            } }
            /// <summary>
            /// The longest key in this class; the suffix
            /// "retrieving_historical_hurricane_details_text_block_text" is what GetKeyDirectly
            /// would need to reach it.
            /// </summary>
            public string RetrievingHistoricalHurricaneDetailsTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-retrieving_historical_hurricane_details_text_block_text");
            } }
            public string WindSpeedTextBlockText { get {
                return Strings.Get("-presentation_historicalhurricanemapobjectpage-wind_speed_text_block_text");
            } }

            /// <summary>
            /// Suffix lookup for the Historicalhurricanemapobjectpage; "error_text_block_text" maps
            /// to the same key as ErrorTextBlockText, with defaultValue substituted when the result
            /// is null or empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string resourceKey = "-presentation_historicalhurricanemapobjectpage-" + key;
                string value = Strings.Get(resourceKey);
                
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                // Reached both when the resource is missing and when its text is empty.
                return defaultValue;
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        /// <summary>
        /// Holds the strings for the Historyradarcommandbar; its table and properties both cover
        /// the animation slider toggle and animation speed entries.
        /// </summary>
        public sealed class HistoryradarcommandbarResources
        {
            /// <summary>
            /// Both entries list no placeholders, so rewriting either key returns the text as
            /// fetched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_historyradarcommandbar-animation_slider_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_historyradarcommandbar-animation_speed_text_block_text"] = new List<PlaceholderInfo>
                {
                },
            };

            /// <summary>
            /// Private to this class, so only this class's table can hold these instances.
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

            /// <summary>
            /// Renumbers placeholders for this command bar's keys. With list [speed], "Speed:
            /// {speed}x" turns into "Speed: {0}x"; with the empty lists defined here the text
            /// returns unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // Short-circuit order matters: the Count check runs only after TryGetValue
                // succeeded, so placeholders is never read when the key is absent.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo placeholder = placeholders[i];
                    // A placeholder name containing braces would produce doubled braces in the
                    // search text and so would match only text written that way.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// The key names a toggle button; the property just forwards the looked-up text.
            /// </summary>
            public string AnimationSliderToggleButtonText { get {
                return Strings.Get("-presentation_historyradarcommandbar-animation_slider_toggle_button_text");
            } }
            public string AnimationSpeedTextBlockText { get {
                return Strings.Get("-presentation_historyradarcommandbar-animation_speed_text_block_text");
            } }

            /// <summary>
            /// Suffix lookup for the Historyradarcommandbar, e.g. "animation_speed_text_block_text"
            /// gives the same key as AnimationSpeedTextBlockText but falls back to defaultValue on
            /// an empty result.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string resourceKey = "-presentation_historyradarcommandbar-" + key;
                string value = Strings.Get(resourceKey);
                
                // IsNullOrEmpty does not treat whitespace as empty, so a value of " " is returned
                // as is.
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                return defaultValue;
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        /// <summary>
        /// Holds the strings for the Hurricanelitepage: the page name entry and its loading text.
        /// </summary>
        public sealed class HurricanelitepageResources
        {
            /// <summary>
            /// Two entries, both with empty placeholder lists.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_hurricanelitepage-hurricane_lite"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanelitepage-loading_text_block_text"] = new List<PlaceholderInfo>
                {
                },
            };

            /// <summary>
            /// Holds the placeholder name and a type name for one entry of this class's table.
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

            /// <summary>
            /// Renumbering for Hurricanelitepage keys; a list [percent] would turn "Loading
            /// {percent}%" into "Loading {0}%".
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // Any lookup failure here is silent: the caller gets the original text rather than
                // an exception.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo placeholder = placeholders[i];
                    // Each pass creates a new string, and the result of one pass is the input to
                    // the next.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// The entry suffix is "hurricane_lite", so GetKeyDirectly("hurricane_lite") reaches
            /// the same resource.
            /// </summary>
            public string HurricaneLite { get {
                return Strings.Get("-presentation_hurricanelitepage-hurricane_lite");
            } }
            public string LoadingTextBlockText { get {
                return Strings.Get("-presentation_hurricanelitepage-loading_text_block_text");
            } }

            /// <summary>
            /// Suffix lookup for the Hurricanelitepage; "loading_text_block_text" resolves to the
            /// same key as LoadingTextBlockText.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string resourceKey = "-presentation_hurricanelitepage-" + key;
                string value = Strings.Get(resourceKey);
                
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                // An explicit default lets callers tell a missing entry from a present one by
                // passing a sentinel value.
                return defaultValue;
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        /// <summary>
        /// Holds the strings for the Hurricanesettingspage, the largest table in this file; every
        /// property corresponds to one table key by suffix.
        /// </summary>
        public sealed class HurricanesettingspageResources
        {
            /// <summary>
            /// All entries, including the two selector option texts and the warning text, list no
            /// placeholders, so NumericRewrite leaves each value as fetched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_hurricanesettingspage-aoi_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-area_of_interest_opacity_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-cone_of_probability_button_content"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-cone_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-current_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-displaying_speed_forecast_selector_option1text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-displaying_speed_forecast_selector_option2text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-error_message_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-historical_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-loading_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-mode_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-past_track_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-path_display_hint_text_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-path_display_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-spaghetti_models_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-speed_forecast_selector_warning_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-storm_center_location_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-time_of_arrival_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-title"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-track_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-tropical_cyclone_opacity_text_block_text"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-wind_speed_forecast_button_content"] = new List<PlaceholderInfo>
                {
                },
                ["-presentation_hurricanesettingspage-windspeed_forecast_toggle_button_text"] = new List<PlaceholderInfo>
                {
                },
            };

            /// <summary>
            /// Instances would be created only when building table entries; nothing here changes
            /// them afterwards because both properties are get-only.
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

            /// <summary>
            /// Renumbering for Hurricanesettingspage keys; a list [hours, name] would turn "{name}
            /// arrives in {hours} h" into "{1} arrives in {0} h", showing that list order, not text
            /// order, sets the numbers.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // An absent key and an empty list both return localizedValue as passed in.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo placeholder = placeholders[i];
                    // Matching is exact and case-sensitive, so "{Name}" is not replaced for a
                    // placeholder called "name".
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }

            public string AoiToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-aoi_toggle_button_text");
            } }
            public string AreaOfInterestOpacityTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-area_of_interest_opacity_text_block_text");
            } }
            public string ConeOfProbabilityButtonContent { get {
                return Strings.Get("-presentation_hurricanesettingspage-cone_of_probability_button_content");
            } }
            public string ConeToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-cone_toggle_button_text");
            } }
            public string CurrentTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-current_text_block_text");
            } }
            /// <summary>
            /// The suffix ends in "option1text" with no separator before "text", and GetKeyDirectly
            /// must be given it spelled that way.
            /// </summary>
            public string DisplayingSpeedForecastSelectorOption1text { get {
                return Strings.Get("-presentation_hurricanesettingspage-displaying_speed_forecast_selector_option1text");
            } }
            public string DisplayingSpeedForecastSelectorOption2text { get {
                return Strings.Get("-presentation_hurricanesettingspage-displaying_speed_forecast_selector_option2text");
            } }
            public string ErrorMessageTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-error_message_text_block_text");
            } }
            public string HistoricalTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-historical_text_block_text");
            } }
            public string LoadingTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-loading_text_block_text");
            } }
            public string ModeTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-mode_text_block_text");
            } }
            public string PastTrackToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-past_track_toggle_button_text");
            } }
            public string PathDisplayHintTextText { get {
                return Strings.Get("-presentation_hurricanesettingspage-path_display_hint_text_text");
            } }
            public string PathDisplayTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-path_display_text_block_text");
            } }
            public string SpaghettiModelsToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-spaghetti_models_toggle_button_text");
            } }
            public string SpeedForecastSelectorWarningText { get {
                return Strings.Get("-presentation_hurricanesettingspage-speed_forecast_selector_warning_text");
            } }
            public string StormCenterLocationToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-storm_center_location_toggle_button_text");
            } }
            public string TimeOfArrivalToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-time_of_arrival_toggle_button_text");
            } }
            /// <summary>
            /// Resolves "-presentation_hurricanesettingspage-title"; other page classes use the
            /// same "title" suffix under their own prefixes, so the keys do not collide.
            /// </summary>
            public string Title { get {
                return Strings.Get("-presentation_hurricanesettingspage-title");
            } }
            public string TrackToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-track_toggle_button_text");
            } }
            public string TropicalCycloneOpacityTextBlockText { get {
                return Strings.Get("-presentation_hurricanesettingspage-tropical_cyclone_opacity_text_block_text");
            } }
            public string WindSpeedForecastButtonContent { get {
                return Strings.Get("-presentation_hurricanesettingspage-wind_speed_forecast_button_content");
            } }
            public string WindspeedForecastToggleButtonText { get {
                return Strings.Get("-presentation_hurricanesettingspage-windspeed_forecast_toggle_button_text");
            } }

            /// <summary>
            /// Suffix lookup for the Hurricanesettingspage; "mode_text_block_text" yields the same
            /// key as ModeTextBlockText, but an empty result becomes defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string resourceKey = "-presentation_hurricanesettingspage-" + key;
                string value = Strings.Get(resourceKey);
                
                // The value is returned as found, without NumericRewrite applied.
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                return defaultValue;
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed partial class HurricanespageResources
        {
            /// <summary>
            /// Same renumbering as the other page classes, reading this class's _placeholderCache
            /// and PlaceholderInfo type; a key that has no table entry simply comes back
            /// unrewritten.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // The loop does nothing when the list is empty, but the guard above already
                // returns in that case.
                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Resolves "-presentation_hurricanespage-title", distinct from the
            /// Hurricanesettingspage title key.
            /// </summary>
            public string Title { get {
                return Strings.Get("-presentation_hurricanespage-title");
            } }
            public string GustsTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-gusts_text_block_text");
            } }
            public string PressureTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-pressure_text_block_text");
            } }
            public string GroundSpeedTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-ground_speed_text_block_text");
            } }
            public string CourseTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-course_text_block_text");
            } }
            /// <summary>
            /// Uses the same key pattern as the other properties; the suffix
            /// "location_text_block_text" is what GetKeyDirectly would need.
            /// </summary>
            public string LocationTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-location_text_block_text");
            } }
            public string DiscussionTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-discussion_text_block_text");
            } }
            public string WindSpeedTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-wind_speed_text_block_text");
            } }
            public string RetrievingHistoricalHurricaneDetailsTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-retrieving_historical_hurricane_details_text_block_text");
            } }
            public string ErrorTextBlockText { get {
                return Strings.Get("-presentation_hurricanespage-error_text_block_text");
            } }

            /// <summary>
            /// Suffix lookup for the Hurricanespage: "wind_speed_text_block_text" reaches the key
            /// behind WindSpeedTextBlockText, and an empty or null result is replaced by
            /// defaultValue, which itself defaults to "".
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string resourceKey = "-presentation_hurricanespage-" + key;
                string value = Strings.Get(resourceKey);
                
                // The same null-or-empty test as in every other page class keeps the fallback
                // behavior uniform across pages.
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
                
                return defaultValue;
            }
        }
    }
}
