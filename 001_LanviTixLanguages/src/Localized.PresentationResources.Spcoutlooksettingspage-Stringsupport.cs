/*
 * Exposes localized UI strings for several presentation pages as instance properties, each of
 * which resolves one fixed key through Strings.Get every time it is read. Each nested resource
 * class keeps a static, ordinal-keyed cache that maps its keys to an ordered list of named
 * placeholders. NumericRewrite uses the position of each name in that list to turn "{name}"
 * markers into "{0}", "{1}" and so on. Each Format method reads the property, rewrites it, then
 * passes its arguments to string.Format in list order. GetKeyDirectly builds a full key from a
 * page prefix and falls back to a default when the lookup yields null or empty. Only the
 * string-support class lists any placeholders or offers Format methods.
 */
using System;
using System.Collections.Generic;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages;

public static partial class Localized {
        public sealed partial class PresentationResources {
        public sealed partial class SpcoutlooksettingspageResources {
            /// <summary>
            /// Every key here maps to an empty list, so no string on this page is treated as having
            /// named placeholders. The dictionary is static readonly and built once when the type
            /// initializes, and all instances share it. StringComparer.Ordinal means a key matches
            /// only when it is character-for-character identical, including case and the leading
            /// hyphen.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_spcoutlooksettingspage-title"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_1"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_2"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_3"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_4"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_5"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_6"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_7"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-day_8"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-categorical"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-hail"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-tornado"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-wind"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-probabilistic"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-opacity_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-fill_shapes_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-no_discussion_available"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-fetch_error_title"] = new List<PlaceholderInfo>(),
                ["-presentation_spcoutlooksettingspage-retry_button_content"] = new List<PlaceholderInfo>(),
            };
            
            
            
            /// <summary>
            /// Immutable pair that describes one named placeholder in a localized template. Each
            /// resource class declares its own private copy, so the lists in one class's cache
            /// cannot hold another class's PlaceholderInfo.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                /// <summary>
                /// The bare placeholder name, without braces. The rewrite wraps it as "{" + Name +
                /// "}" and searches the template for that exact text.
                /// </summary>
                public string Name { get; }
                /// <summary>
                /// Descriptive type label stored with the name. The rewrite matches on Name alone,
                /// so this value does not change how a template is transformed.
                /// </summary>
                public string TypeName { get; }

                /// <summary>
                /// Stores both values as given, with no checks. A null name would make the search
                /// text just "{}", because string concatenation treats null as empty.
                /// </summary>
                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
            
        }
        /// <summary>
        /// Strings for the special-statement page. Its cache lists only empty placeholder lists, so
        /// there are no Format methods and every property returns the looked-up text as it is.
        /// </summary>
        public sealed class SpecialstatementinfopageResources {
            /// <summary>
            /// Holds eight keys, one for each property below, and none of them has placeholders. A
            /// key added to a property but not here still resolves through Strings.Get; it simply
            /// would not be rewritten.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_specialstatementinfopage-title"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-statement"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-special_weather_statement"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-retrieving_statement_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-details_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-unexpected_error_text_block"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-dont_show_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_specialstatementinfopage-alerts_on_map_text_block_text"] = new List<PlaceholderInfo>(),
            };
            
            /// <summary>
            /// Converts named placeholders in a template into the numeric form string.Format needs,
            /// using the cached list order as the index. A key that is absent, or that maps to an
            /// empty list, skips the loop and returns the input untouched. In this class every
            /// entry is empty, so the input always comes back unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                // The short-circuit means an unknown key never throws here; the template simply
                // passes through, named braces and all.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }


                // The loop index becomes the format index, so the list order must match the order
                // of arguments handed to string.Format. If two entries were swapped, the values
                // would land in each other's slots.
                for (int i = 0; i < placeholders.Count; i++) {
                    var placeholder = placeholders[i];
                    // String.Replace is ordinal and replaces every occurrence, so a name that
                    // appears twice in a template becomes the same index twice. A name missing
                    // from the template leaves the string unchanged for that step. If the template
                    // were null, this call would throw a NullReferenceException.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                // The result may still contain brace text that was not a listed name.
                // string.Format would then treat that text as a format item and throw a
                // FormatException if it is not a valid numeric item.
                return localizedValue;
            }
        
        /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-title"
            /// en-US: {"Value":"Statement from NWS","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string Title => Strings.Get("-presentation_specialstatementinfopage-title");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-statement"
            /// en-US: {"Value":"Statement from NWS","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string Statement => Strings.Get("-presentation_specialstatementinfopage-statement");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-special_weather_statement"
            /// en-US: {"Value":"Special Weather Statement","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string SpecialWeatherStatement => Strings.Get("-presentation_specialstatementinfopage-special_weather_statement");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-retrieving_statement_text_block_text"
            /// en-US: {"Value":"Retrieving Statement...","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string RetrievingStatementTextBlockText => Strings.Get("-presentation_specialstatementinfopage-retrieving_statement_text_block_text");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-details_text_block_text"
            /// en-US: {"Value":"Details","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string DetailsTextBlockText => Strings.Get("-presentation_specialstatementinfopage-details_text_block_text");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-unexpected_error_text_block"
            /// en-US: {"Value":"An unexpected error occurred.","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string UnexpectedErrorTextBlock => Strings.Get("-presentation_specialstatementinfopage-unexpected_error_text_block");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-dont_show_text_block_text"
            /// en-US: {"Value":"Don't show these again","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string DontShowTextBlockText => Strings.Get("-presentation_specialstatementinfopage-dont_show_text_block_text");
            /// <summary>
            /// Localized from "-presentation_specialstatementinfopage-alerts_on_map_text_block_text"
            /// en-US: {"Value":"Alerts on Radar Map","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string AlertsOnMapTextBlockText => Strings.Get("-presentation_specialstatementinfopage-alerts_on_map_text_block_text");
            
            /// <summary>
            /// Gets a localized string by key directly (alternative to property names)
            /// </summary>
            /// <param name="key">The localization key without the namespace prefix</param>
            /// <param name="defaultValue">Default value if key not found</param>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                // The caller supplies only the suffix. Passing an already-prefixed key would
                // produce a doubled prefix that matches no property key. A null key concatenates
                // as empty, which leaves just the prefix.
                string fullKey = "-presentation_specialstatementinfopage-" + key;
                // This is the same lookup the properties use, but the raw result is returned
                // without NumericRewrite, so any named placeholders stay in their "{name}" form.
                string value = Strings.Get(fullKey);
                // Null and empty results are treated alike. With the default argument, a missing
                // key yields "" rather than null. For example, GetKeyDirectly("title",
                // "Statement") returns "Statement" whenever the lookup for
                // "-presentation_specialstatementinfopage-title" comes back empty.
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }
            
            
            /// <summary>
            /// Private to this class and identical in shape to the other copies. It is referenced
            /// only by the cache's list type, since no list here has entries.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                /// <summary>
                /// The name searched for as "{Name}" during the rewrite.
                /// </summary>
                public string Name { get; }
                /// <summary>
                /// Label kept alongside the name; rewriting does not read it.
                /// </summary>
                public string TypeName { get; }

                /// <summary>
                /// Plain assignment constructor; the instance cannot be changed after construction.
                /// </summary>
                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
            
        }
        /// <summary>
        /// Strings for the splash screen, which has a single key. The rewrite and direct-lookup
        /// helpers follow the same pattern as the neighbouring classes.
        /// </summary>
        public sealed class SplashscreenResources {
            /// <summary>
            /// A single key with no placeholders, so NumericRewrite returns its input unchanged for
            /// every key here.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_splashscreen-loading_text_content_content"] = new List<PlaceholderInfo>(),
            };
            
            /// <summary>
            /// Its output feeds string.Format positionally, which is why names are swapped for
            /// indices. With an empty list there is nothing to swap, and the input is returned
            /// directly.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                // Both a missing key and an empty list lead to the early return, so callers cannot
                // tell the two cases apart from the result.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }


                // Replacements run in list order, and each works on the result of the previous
                // one.
                for (int i = 0; i < placeholders.Count; i++) {
                    var placeholder = placeholders[i];
                    // The index is written with the current culture's integer formatting. For
                    // non-negative list positions this yields plain digits such as "0" or "1".
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                return localizedValue;
            }
        
        /// <summary>
            /// Localized from "-presentation_splashscreen-loading_text_content_content"
            /// en-US: {"Value":"Collecting Radar Data","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string LoadingTextContentContent => Strings.Get("-presentation_splashscreen-loading_text_content_content");
            
            /// <summary>
            /// Gets a localized string by key directly (alternative to property names)
            /// </summary>
            /// <param name="key">The localization key without the namespace prefix</param>
            /// <param name="defaultValue">Default value if key not found</param>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                // Builds the full key as "-presentation_splashscreen-" plus the suffix. For
                // example, "loading_text_content_content" becomes the same key the
                // LoadingTextContentContent property uses.
                string fullKey = "-presentation_splashscreen-" + key;
                string value = Strings.Get(fullKey);
                // Any non-empty lookup result wins over defaultValue, even if that result is
                // whitespace.
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }
            
            
            /// <summary>
            /// Per-class copy of the placeholder descriptor, unreachable from outside this class.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public string Name { get; }
                public string TypeName { get; }

                /// <summary>
                /// Values are stored exactly as passed.
                /// </summary>
                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
            
        }
        /// <summary>
        /// Strings for the storm-chaser video page, mostly relative-time phrases and labels. None
        /// of its keys lists placeholders, so numbers such as counts are not inserted by this
        /// class.
        /// </summary>
        public sealed class StormchaservideopageResources {
            /// <summary>
            /// Thirteen keys, each paired with an empty placeholder list. The order of entries does
            /// not matter here, because the dictionary is looked up by key and only the inner lists
            /// are ordered.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_stormchaservideopage-days_ago"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-hours_ago"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-last_month"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-last_week"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-last_year"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-live_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-show_on_map"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-minutes_ago"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-months_ago"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-views"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-weeks_ago"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-years_ago"] = new List<PlaceholderInfo>(),
                ["-presentation_stormchaservideopage-yesterday"] = new List<PlaceholderInfo>(),
            };
            
            /// <summary>
            /// For this page's keys the early return is always taken, since every cached list is
            /// empty.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                // TryGetValue performs a single ordinal hash lookup, so the cost does not grow
                // with the number of keys.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }


                // When a list has entries, entry i maps to "{i}". A two-entry list therefore
                // yields "{0}" and "{1}".
                for (int i = 0; i < placeholders.Count; i++) {
                    var placeholder = placeholders[i];
                    // Braces are added around the name before searching, so bare text that merely
                    // equals the name, outside braces, is left alone.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                // The returned string is a new instance whenever a replacement changed it, and the
                // original otherwise.
                return localizedValue;
            }
        
        /// <summary>
            /// Localized from "-presentation_stormchaservideopage-days_ago"
            /// en-US: {"Value":"day(s) ago","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string DaysAgo => Strings.Get("-presentation_stormchaservideopage-days_ago");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-hours_ago"
            /// en-US: {"Value":"hour(s) ago","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string HoursAgo => Strings.Get("-presentation_stormchaservideopage-hours_ago");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-last_month"
            /// en-US: {"Value":"Last month","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string LastMonth => Strings.Get("-presentation_stormchaservideopage-last_month");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-last_week"
            /// en-US: {"Value":"Last week","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string LastWeek => Strings.Get("-presentation_stormchaservideopage-last_week");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-last_year"
            /// en-US: {"Value":"Last year","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string LastYear => Strings.Get("-presentation_stormchaservideopage-last_year");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-live_text_block_text"
            /// en-US: {"Value":"Live","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string LiveTextBlockText => Strings.Get("-presentation_stormchaservideopage-live_text_block_text");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-show_on_map"
            /// en-US: {"Value":"Show on Map","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string ShowOnMap => Strings.Get("-presentation_stormchaservideopage-show_on_map");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-minutes_ago"
            /// en-US: {"Value":"minute(s) ago","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string MinutesAgo => Strings.Get("-presentation_stormchaservideopage-minutes_ago");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-months_ago"
            /// en-US: {"Value":"months(s) ago","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string MonthsAgo => Strings.Get("-presentation_stormchaservideopage-months_ago");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-views"
            /// en-US: {"Value":"view(s)","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string Views => Strings.Get("-presentation_stormchaservideopage-views");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-weeks_ago"
            /// en-US: {"Value":"week(s) ago","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string WeeksAgo => Strings.Get("-presentation_stormchaservideopage-weeks_ago");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-years_ago"
            /// en-US: {"Value":"year(s) ago","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string YearsAgo => Strings.Get("-presentation_stormchaservideopage-years_ago");
            /// <summary>
            /// Localized from "-presentation_stormchaservideopage-yesterday"
            /// en-US: {"Value":"Yesterday","Scope":null,"FlowDirection":"LeftToRight","Language":null}
            /// </summary>
            public string Yesterday => Strings.Get("-presentation_stormchaservideopage-yesterday");
            
            /// <summary>
            /// Gets a localized string by key directly (alternative to property names)
            /// </summary>
            /// <param name="key">The localization key without the namespace prefix</param>
            /// <param name="defaultValue">Default value if key not found</param>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                // For example, GetKeyDirectly("views") looks up
                // "-presentation_stormchaservideopage-views", the same key used by the Views
                // property.
                string fullKey = "-presentation_stormchaservideopage-" + key;
                string value = Strings.Get(fullKey);
                // Passing defaultValue as null makes the method return null on a failed lookup.
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }
            
            
            /// <summary>
            /// Descriptor type kept private to this class. Its lists here are all empty.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public string Name { get; }
                public string TypeName { get; }

                /// <summary>
                /// Nothing is computed; the two arguments are stored as they are.
                /// </summary>
                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
            
        }
        /// <summary>
        /// Shared strings for alerts, map configuration, discussions, notes and deep links. This is
        /// the only class whose cache declares placeholders, and the only one with Format methods
        /// that fill them.
        /// </summary>
        public sealed class StringsupportResources {
            /// <summary>
            /// Four keys list placeholders and the rest are empty. For the hour-and-minute key the
            /// order is hours and then minutes, so "{hours}" becomes "{0}" and "{minutes}" becomes
            /// "{1}". Each placeholder is labelled "string", which matches the string parameters of
            /// the Format methods.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_stringsupport-weather_alert_valid_from"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-weather_alert_valid_to"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-weather_alert_at"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-weather_alert_ongoing_until_further_notice"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-weather_alert_expired"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-weather_alert_hr_min_remaining"] = new List<PlaceholderInfo>{new PlaceholderInfo("hours", "string"), new PlaceholderInfo("minutes", "string")},
                ["-presentation_stringsupport-weather_alert_min_remaining"] = new List<PlaceholderInfo>{new PlaceholderInfo("minutes", "string")},
                ["-presentation_stringsupport-weather_alert_minutes_ago"] = new List<PlaceholderInfo>{new PlaceholderInfo("minutes", "string")},
                ["-presentation_stringsupport-weather_alert_hours_ago"] = new List<PlaceholderInfo>{new PlaceholderInfo("hours", "string")},
                ["-presentation_stringsupport-map_config_confirm_layers_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-map_config_confirm_map_type_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-map_config_confirm_apply"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-map_config_confirm_not_now"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-map_config_confirm_skip"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussions_layer_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussions_opacity"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussion_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussion_expand_image"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussion_show_on_map"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussion_image_error"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussion_expired"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mr_notif_setting_mesoscale_discussion"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-generic_error_view_message"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-mesoscale_discussions_map_object_group_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-layers_meteorology_notes"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_opacity"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_map_object_group_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_detail_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_show_on_map"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_expand_image"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_image_error"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-meteorology_notes_expired_banner"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-notifications_meteorology_notes_toggle_text"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-deep_link_content_unavailable_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-deep_link_content_unavailable_message"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-deep_link_update_required_title"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-deep_link_update_required_message"] = new List<PlaceholderInfo>(),
                ["-presentation_stringsupport-deep_link_update_required_action"] = new List<PlaceholderInfo>(),
            };
            
            /// <summary>
            /// For keys with listed names, this turns the named template into a positional one. For
            /// example, if the hour-and-minute template read "{hours} h {minutes} m", the output
            /// would be "{0} h {1} m", ready for string.Format.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                // The single-placeholder keys still go through the loop; they just produce one
                // rewritten index, "{0}".
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }


                // Trace for the minutes-remaining key: its list has one entry, "minutes", so i is
                // 0 and "{minutes}" becomes "{0}", which the Format method fills with its only
                // argument.
                for (int i = 0; i < placeholders.Count; i++) {
                    var placeholder = placeholders[i];
                    // If a translated template renamed a placeholder, that marker would survive
                    // this step unchanged. The later string.Format call would then throw a
                    // FormatException, because "{name}" is not a valid positional item.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i.ToString() + "}");
                }

                // Callers pass the result straight to string.Format, so any literal braces meant
                // for display would need to be doubled in the template.
                return localizedValue;
            }
        
        /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_valid_from"
            /// </summary>
            public string WeatherAlertValidFrom => Strings.Get("-presentation_stringsupport-weather_alert_valid_from");
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_valid_to"
            /// </summary>
            public string WeatherAlertValidTo => Strings.Get("-presentation_stringsupport-weather_alert_valid_to");
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_at"
            /// </summary>
            public string WeatherAlertAt => Strings.Get("-presentation_stringsupport-weather_alert_at");
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_ongoing_until_further_notice"
            /// </summary>
            public string WeatherAlertOngoingUntilFurtherNotice => Strings.Get("-presentation_stringsupport-weather_alert_ongoing_until_further_notice");
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_expired"
            /// </summary>
            public string WeatherAlertExpired => Strings.Get("-presentation_stringsupport-weather_alert_expired");
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_hr_min_remaining"
            /// </summary>
            public string WeatherAlertHrMinRemaining => Strings.Get("-presentation_stringsupport-weather_alert_hr_min_remaining");
            /// <summary>
            /// Reads the template, rewrites "{hours}" and "{minutes}" to "{0}" and "{1}", then
            /// formats. For example, if the template were "{hours} h {minutes} m", calling it with
            /// "2" and "15" would return "2 h 15 m". The key literal must match the cache entry
            /// exactly, or the rewrite is skipped and the named markers stay in place.
            /// </summary>
            public string WeatherAlertHrMinRemainingFormat(string hours, string minutes) => string.Format(NumericRewrite(WeatherAlertHrMinRemaining, "-presentation_stringsupport-weather_alert_hr_min_remaining"), hours, minutes);
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_min_remaining"
            /// </summary>
            public string WeatherAlertMinRemaining => Strings.Get("-presentation_stringsupport-weather_alert_min_remaining");
            /// <summary>
            /// Single-argument case: "{minutes}" becomes "{0}" and is filled with the minutes
            /// argument. A null argument formats as empty text.
            /// </summary>
            public string WeatherAlertMinRemainingFormat(string minutes) => string.Format(NumericRewrite(WeatherAlertMinRemaining, "-presentation_stringsupport-weather_alert_min_remaining"), minutes);
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_minutes_ago"
            /// </summary>
            public string WeatherAlertMinutesAgo => Strings.Get("-presentation_stringsupport-weather_alert_minutes_ago");
            /// <summary>
            /// Same flow as the minutes-remaining method, but it reads the minutes-ago template.
            /// The key literal passed to NumericRewrite and the one the property reads are written
            /// separately, so both must be kept identical.
            /// </summary>
            public string WeatherAlertMinutesAgoFormat(string minutes) => string.Format(NumericRewrite(WeatherAlertMinutesAgo, "-presentation_stringsupport-weather_alert_minutes_ago"), minutes);
            /// <summary>
            /// Localized from "-presentation_stringsupport-weather_alert_hours_ago"
            /// </summary>
            public string WeatherAlertHoursAgo => Strings.Get("-presentation_stringsupport-weather_alert_hours_ago");
            /// <summary>
            /// Replaces "{hours}" with "{0}" and formats with the hours argument. If the template
            /// contained "{minutes}" instead, that name is not listed for this key, so it would
            /// stay unrewritten and make string.Format throw.
            /// </summary>
            public string WeatherAlertHoursAgoFormat(string hours) => string.Format(NumericRewrite(WeatherAlertHoursAgo, "-presentation_stringsupport-weather_alert_hours_ago"), hours);
            /// <summary>
            /// Localized from "-presentation_stringsupport-map_config_confirm_layers_title"
            /// </summary>
            public string MapConfigConfirmLayersTitle => Strings.Get("-presentation_stringsupport-map_config_confirm_layers_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-map_config_confirm_map_type_title"
            /// </summary>
            public string MapConfigConfirmMapTypeTitle => Strings.Get("-presentation_stringsupport-map_config_confirm_map_type_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-map_config_confirm_apply"
            /// </summary>
            public string MapConfigConfirmApply => Strings.Get("-presentation_stringsupport-map_config_confirm_apply");
            /// <summary>
            /// Localized from "-presentation_stringsupport-map_config_confirm_not_now"
            /// </summary>
            public string MapConfigConfirmNotNow => Strings.Get("-presentation_stringsupport-map_config_confirm_not_now");
            /// <summary>
            /// Localized from "-presentation_stringsupport-map_config_confirm_skip"
            /// </summary>
            public string MapConfigConfirmSkip => Strings.Get("-presentation_stringsupport-map_config_confirm_skip");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussions_layer_title"
            /// </summary>
            public string MesoscaleDiscussionsLayerTitle => Strings.Get("-presentation_stringsupport-mesoscale_discussions_layer_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussions_opacity"
            /// </summary>
            public string MesoscaleDiscussionsOpacity => Strings.Get("-presentation_stringsupport-mesoscale_discussions_opacity");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussion_title"
            /// </summary>
            public string MesoscaleDiscussionTitle => Strings.Get("-presentation_stringsupport-mesoscale_discussion_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussion_expand_image"
            /// </summary>
            public string MesoscaleDiscussionExpandImage => Strings.Get("-presentation_stringsupport-mesoscale_discussion_expand_image");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussion_show_on_map"
            /// </summary>
            public string MesoscaleDiscussionShowOnMap => Strings.Get("-presentation_stringsupport-mesoscale_discussion_show_on_map");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussion_image_error"
            /// </summary>
            public string MesoscaleDiscussionImageError => Strings.Get("-presentation_stringsupport-mesoscale_discussion_image_error");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussion_expired"
            /// </summary>
            public string MesoscaleDiscussionExpired => Strings.Get("-presentation_stringsupport-mesoscale_discussion_expired");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mr_notif_setting_mesoscale_discussion"
            /// </summary>
            public string MrNotifSettingMesoscaleDiscussion => Strings.Get("-presentation_stringsupport-mr_notif_setting_mesoscale_discussion");
            /// <summary>
            /// Localized from "-presentation_stringsupport-generic_error_view_message"
            /// </summary>
            public string GenericErrorViewMessage => Strings.Get("-presentation_stringsupport-generic_error_view_message");
            /// <summary>
            /// Localized from "-presentation_stringsupport-mesoscale_discussions_map_object_group_title"
            /// </summary>
            public string MesoscaleDiscussionsMapObjectGroupTitle => Strings.Get("-presentation_stringsupport-mesoscale_discussions_map_object_group_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-layers_meteorology_notes"
            /// </summary>
            public string LayersMeteorologyNotes => Strings.Get("-presentation_stringsupport-layers_meteorology_notes");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_opacity"
            /// </summary>
            public string MeteorologyNotesOpacity => Strings.Get("-presentation_stringsupport-meteorology_notes_opacity");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_map_object_group_title"
            /// </summary>
            public string MeteorologyNotesMapObjectGroupTitle => Strings.Get("-presentation_stringsupport-meteorology_notes_map_object_group_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_detail_title"
            /// </summary>
            public string MeteorologyNotesDetailTitle => Strings.Get("-presentation_stringsupport-meteorology_notes_detail_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_show_on_map"
            /// </summary>
            public string MeteorologyNotesShowOnMap => Strings.Get("-presentation_stringsupport-meteorology_notes_show_on_map");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_expand_image"
            /// </summary>
            public string MeteorologyNotesExpandImage => Strings.Get("-presentation_stringsupport-meteorology_notes_expand_image");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_image_error"
            /// </summary>
            public string MeteorologyNotesImageError => Strings.Get("-presentation_stringsupport-meteorology_notes_image_error");
            /// <summary>
            /// Localized from "-presentation_stringsupport-meteorology_notes_expired_banner"
            /// </summary>
            public string MeteorologyNotesExpiredBanner => Strings.Get("-presentation_stringsupport-meteorology_notes_expired_banner");
            /// <summary>
            /// Localized from "-presentation_stringsupport-notifications_meteorology_notes_toggle_text"
            /// </summary>
            public string NotificationsMeteorologyNotesToggleText => Strings.Get("-presentation_stringsupport-notifications_meteorology_notes_toggle_text");
            /// <summary>
            /// Localized from "-presentation_stringsupport-deep_link_content_unavailable_title"
            /// </summary>
            public string DeepLinkContentUnavailableTitle => Strings.Get("-presentation_stringsupport-deep_link_content_unavailable_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-deep_link_content_unavailable_message"
            /// </summary>
            public string DeepLinkContentUnavailableMessage => Strings.Get("-presentation_stringsupport-deep_link_content_unavailable_message");
            /// <summary>
            /// Localized from "-presentation_stringsupport-deep_link_update_required_title"
            /// </summary>
            public string DeepLinkUpdateRequiredTitle => Strings.Get("-presentation_stringsupport-deep_link_update_required_title");
            /// <summary>
            /// Localized from "-presentation_stringsupport-deep_link_update_required_message"
            /// </summary>
            public string DeepLinkUpdateRequiredMessage => Strings.Get("-presentation_stringsupport-deep_link_update_required_message");
            /// <summary>
            /// Localized from "-presentation_stringsupport-deep_link_update_required_action"
            /// </summary>
            public string DeepLinkUpdateRequiredAction => Strings.Get("-presentation_stringsupport-deep_link_update_required_action");
            
            /// <summary>
            /// Gets a localized string by key directly (alternative to property names)
            /// </summary>
            /// <param name="key">The localization key without the namespace prefix</param>
            /// <param name="defaultValue">Default value if key not found</param>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                // The prefix here is "-presentation_stringsupport-", so a suffix such as
                // "weather_alert_expired" resolves to the key behind WeatherAlertExpired.
                string fullKey = "-presentation_stringsupport-" + key;
                // For keys that carry placeholders, the value comes back with named markers such
                // as "{minutes}", because no rewrite or formatting happens on this path.
                string value = Strings.Get(fullKey);
                // An empty lookup returns defaultValue, so a caller that passes nothing gets ""
                // for missing keys.
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }
            
            
            /// <summary>
            /// The descriptor used by the four placeholder-bearing entries in this class's cache.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                /// <summary>
                /// Must equal the text inside the braces of the translated template, such as
                /// "hours" or "minutes", for the rewrite to find it.
                /// </summary>
                public string Name { get; }
                /// <summary>
                /// Holds "string" in each entry of this class's cache. Rewriting ignores it.
                /// </summary>
                public string TypeName { get; }

                /// <summary>
                /// Each cache entry creates its instances once, during static initialization of the
                /// class.
                /// </summary>
                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
            
        }
    }
}
