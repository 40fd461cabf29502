/*
 * Exposes localized text for shared notification alert levels and for a set of weather display
 * controls, grouped into nested resource classes under Localized. Each string property passes a
 * fixed key, built from a per-group prefix and a snake_case suffix, to Strings.Get, and it does so
 * on every read rather than storing the result. GetKeyDirectly lets callers pass only the suffix
 * and supplies a fallback when the lookup comes back null or empty. Most groups also keep an
 * ordinal dictionary from full key to an ordered list of placeholder descriptions, which
 * NumericRewrite uses to turn named placeholders such as {name} into positional ones such as {0}.
 * In every dictionary shown, each key maps to an empty list.
 */
using System;
using System.Collections.Generic;

// ReSharper disable All
namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class CommonResources
    {
        /// <summary>
        /// Declared with no entries. The nested group classes each declare a private static field
        /// with this same name, which hides this one inside them. Ordinal comparison makes key
        /// matches exact and case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

        /// <summary>
        /// An immutable pair describing one named placeholder. NumericRewrite matches Name as the
        /// text between braces in a localized value, and TypeName is stored next to it. Nested
        /// classes declare their own private type with this name, so each group's dictionary uses
        /// its own copy.
        /// </summary>
        private sealed class PlaceholderInfo
        {
            public string Name { get; }
            public string TypeName { get; }

            /// <summary>
            /// Stores both arguments as given, without checks, so a null name would later be
            /// inserted into the "{...}" search text as an empty name.
            /// </summary>
            public PlaceholderInfo(string name, string typeName)
            {
                Name = name;
                TypeName = typeName;
            }
        }

        /// <summary>
        /// Alert-level labels. Each property reads a key under the "-common_notificationalerts-"
        /// prefix, and GetKeyDirectly reaches the same keys when given only the suffix.
        /// </summary>
        public sealed class NotificationalertsResources
        {
            /// <summary>
            /// This class stores nothing; every read of this property calls Strings.Get again with
            /// the full key.
            /// </summary>
            public string Considerable => Strings.Get("-common_notificationalerts-considerable");

            public string Extreme => Strings.Get("-common_notificationalerts-extreme");

            public string High => Strings.Get("-common_notificationalerts-high");

            public string Low => Strings.Get("-common_notificationalerts-low");

            public string Moderate => Strings.Get("-common_notificationalerts-moderate");

            /// <summary>
            /// The key suffix contains an underscore, so GetKeyDirectly must be passed "no_rating"
            /// to reach this same entry.
            /// </summary>
            public string NoRating => Strings.Get("-common_notificationalerts-no_rating");

            public string Off => Strings.Get("-common_notificationalerts-off");

            /// <summary>
            /// Builds the full key by putting the group prefix in front of the caller's suffix. For
            /// example, "high" becomes "-common_notificationalerts-high", the same key the High
            /// property reads. A null or empty result from Strings.Get falls back to defaultValue,
            /// which is the empty string when the caller passes none.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // Must stay identical to the prefix in the property keys above, or a suffix lookup
                // would reach a different entry from the matching property.
                var prefix = "-common_notificationalerts-";
                // In C#, concatenating a null key adds nothing, so a null suffix makes the lookup
                // use the bare prefix.
                var attempt = Strings.Get(prefix + key);
                // IsNullOrEmpty treats a null result and an empty translation the same way.
                // Whitespace-only text still counts as found and is returned.
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// Maps each key this class reads to its placeholder list, in positional order. All
            /// seven lists are empty, so NumericRewrite returns any of these texts exactly as
            /// fetched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-common_notificationalerts-considerable"] = [],
                ["-common_notificationalerts-extreme"] = [],
                ["-common_notificationalerts-high"] = [],
                ["-common_notificationalerts-low"] = [],
                ["-common_notificationalerts-moderate"] = [],
                ["-common_notificationalerts-no_rating"] = [],
                ["-common_notificationalerts-off"] = []
            };

            /// <summary>
            /// This private type hides the enclosing CommonResources.PlaceholderInfo, and the
            /// dictionary above is typed with this one.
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
            /// Converts named placeholders into numbered ones in list order, so the result can be
            /// passed to positional formatting such as string.Format. Example: with a list [speed,
            /// unit] and the value "Wind {speed} {unit}", the loop gives "Wind {0} {1}". A key that
            /// is not in the dictionary, or whose list is empty, returns the value untouched.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // Returning here skips all Replace calls for keys that have no placeholders.
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    // The list index i becomes the placeholder number, so the order of the list
                    // decides which argument fills which slot, not the order in which names appear
                    // in the text. Replace changes every occurrence and compares ordinally, so
                    // "{Speed}" in the text would not match a name "speed".
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }
    }

    public sealed partial class ControlsResources
    {
        /// <summary>
        /// Each group object is created when its ControlsResources instance is constructed, and
        /// every later read returns that same object.
        /// </summary>
        public AqidisplaybarResources Aqidisplaybar { get; } = new();
        public ChartseriesviewmodelResources Chartseriesviewmodel { get; } = new();
        public ConnectionwarningResources Connectionwarning { get; } = new();
        public DayarctemperaturegradientResources Dayarctemperaturegradient { get; } = new();
        public DayforecastviewmodelResources Dayforecastviewmodel { get; } = new();
        public ForecastdailyviewerResources Forecastdailyviewer { get; } = new();
        public ForecastdashboardResources Forecastdashboard { get; } = new();
        public ForecastdisplayResources Forecastdisplay { get; } = new();
        public ForecastretrievalResources Forecastretrieval { get; } = new();
        public ForecastviewmodelResources Forecastviewmodel { get; } = new();
        public HourlyforecastResources Hourlyforecast { get; } = new();
        public NowcastgraphResources Nowcastgraph { get; } = new();
        public ReactionpickerResources Reactionpicker { get; } = new();
        public SummaryResources Summary { get; } = new();
        public TemperaturedetailResources Temperaturedetail { get; } = new();
        public WeeklyforecastgraphResources Weeklyforecastgraph { get; } = new();
        public WinddetailsResources Winddetails { get; } = new();

        /// <summary>
        /// Starts with no entries. Until an entry is added, the ControlsResources-level
        /// NumericRewrite below returns every input unchanged.
        /// </summary>
        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

        /// <summary>
        /// The placeholder description used by the ControlsResources-level dictionary. Each nested
        /// group below declares its own type with this name.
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
        /// Works the same way as the nested rewrites but reads the ControlsResources-level
        /// dictionary, so its keys must be in full prefixed form, for example
        /// "-controls_forecastdisplay-loading_text_block_text".
        /// </summary>
        private static string NumericRewrite(string localizedValue, string key)
        {
            if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                return localizedValue;

            for (var i = 0; i < cached.Count; i++)
            {
                var info = cached[i];
                localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
            }
            return localizedValue;
        }

        /// <summary>
        /// Holds the single AQI display bar label. Its GetKeyDirectly suffix is
        /// "aqi_display_bar_text_block_text".
        /// </summary>
        public sealed class AqidisplaybarResources
        {
            public string AqiDisplayBarTextBlockText => Strings.Get("-controls_aqidisplaybar-aqi_display_bar_text_block_text");

            /// <summary>
            /// Only keys under "-controls_aqidisplaybar-" can be reached through this method.
            /// Passing a key from another group looks up a combined string that no property here
            /// uses.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_aqidisplaybar-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// One entry with no placeholders, so NumericRewrite returns this label as fetched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_aqidisplaybar-aqi_display_bar_text_block_text"] = []
            };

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
            /// This method reads the one-entry dictionary above, because the nested field hides the
            /// ControlsResources-level one.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class ChartseriesviewmodelResources
        {
            /// <summary>
            /// The key suffix spells out "ten_days_at_a_glance", and GetKeyDirectly needs that
            /// exact text.
            /// </summary>
            public string TenDaysAtAGlance => Strings.Get("-controls_chartseriesviewmodel-ten_days_at_a_glance");

            public string WeekAtAGlance => Strings.Get("-controls_chartseriesviewmodel-week_at_a_glance");

            /// <summary>
            /// Passing "week_at_a_glance" returns the same text as WeekAtAGlance. Any suffix for
            /// which Strings.Get gives null or empty returns defaultValue instead.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_chartseriesviewmodel-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// Two keys, one for each property, and both placeholder lists are empty.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_chartseriesviewmodel-ten_days_at_a_glance"] = [],
                ["-controls_chartseriesviewmodel-week_at_a_glance"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class ConnectionwarningResources
        {
            /// <summary>
            /// Header and subheader are separate keys, so each can be translated on its own.
            /// </summary>
            public string HeaderTextBlockText => Strings.Get("-controls_connectionwarning-header_text_block_text");

            public string SubheaderTextBlockText => Strings.Get("-controls_connectionwarning-subheader_text_block_text");

            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_connectionwarning-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// Both connection warning keys are listed, each with no placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_connectionwarning-header_text_block_text"] = [],
                ["-controls_connectionwarning-subheader_text_block_text"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class DayarctemperaturegradientResources
        {
            /// <summary>
            /// A single label. Its suffix for GetKeyDirectly is "now_text_block_text".
            /// </summary>
            public string NowTextBlockText => Strings.Get("-controls_dayarctemperaturegradient-now_text_block_text");

            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_dayarctemperaturegradient-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// The only entry has an empty list, so rewriting leaves this text as fetched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_dayarctemperaturegradient-now_text_block_text"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        /// <summary>
        /// Ten sky-condition labels. Each "Mostly" variant has its own key with a "mostly_" suffix,
        /// rather than being built by joining two translated words.
        /// </summary>
        public sealed class DayforecastviewmodelResources
        {
            public string Overcast => Strings.Get("-controls_dayforecastviewmodel-overcast");

            public string Cloudy => Strings.Get("-controls_dayforecastviewmodel-cloudy");

            public string Patchy => Strings.Get("-controls_dayforecastviewmodel-patchy");

            public string Hazy => Strings.Get("-controls_dayforecastviewmodel-hazy");

            public string MostlyOvercast => Strings.Get("-controls_dayforecastviewmodel-mostly_overcast");

            public string MostlyCloudy => Strings.Get("-controls_dayforecastviewmodel-mostly_cloudy");

            public string MostlyPatchy => Strings.Get("-controls_dayforecastviewmodel-mostly_patchy");

            public string MostlyHazy => Strings.Get("-controls_dayforecastviewmodel-mostly_hazy");

            public string Clear => Strings.Get("-controls_dayforecastviewmodel-clear");

            public string MostlyClear => Strings.Get("-controls_dayforecastviewmodel-mostly_clear");

            /// <summary>
            /// A caller holding a condition suffix such as "mostly_cloudy" can fetch the label here
            /// without choosing among the ten properties. Ordinal keys mean "mostly cloudy" with a
            /// space, or "Mostly_Cloudy", would not match the same entry.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_dayforecastviewmodel-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// Lists all ten keys in the same order as the properties, and every list is empty.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_dayforecastviewmodel-overcast"] = [],
                ["-controls_dayforecastviewmodel-cloudy"] = [],
                ["-controls_dayforecastviewmodel-patchy"] = [],
                ["-controls_dayforecastviewmodel-hazy"] = [],
                ["-controls_dayforecastviewmodel-mostly_overcast"] = [],
                ["-controls_dayforecastviewmodel-mostly_cloudy"] = [],
                ["-controls_dayforecastviewmodel-mostly_patchy"] = [],
                ["-controls_dayforecastviewmodel-mostly_hazy"] = [],
                ["-controls_dayforecastviewmodel-clear"] = [],
                ["-controls_dayforecastviewmodel-mostly_clear"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class ForecastdailyviewerResources
        {
            /// <summary>
            /// The key suffix is "detailed10_day_text_block_text", with no underscore between
            /// "detailed" and "10", and it must be passed that way to GetKeyDirectly.
            /// </summary>
            public string Detailed10DayTextBlockText => Strings.Get("-controls_forecastdailyviewer-detailed10_day_text_block_text");

            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_forecastdailyviewer-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// One entry with an empty placeholder list.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_forecastdailyviewer-detailed10_day_text_block_text"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class ForecastdashboardResources
        {
            /// <summary>
            /// The key suffix writes "feelslike" as one word, so GetKeyDirectly needs
            /// "feelslike_text_block_text".
            /// </summary>
            public string FeelslikeTextBlockText => Strings.Get("-controls_forecastdashboard-feelslike_text_block_text");

            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_forecastdashboard-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// A single key with no placeholders, so NumericRewrite returns it as fetched.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_forecastdashboard-feelslike_text_block_text"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class ForecastdisplayResources
        {
            /// <summary>
            /// The three forecast display labels each read their own key, and each is fetched again
            /// on every access.
            /// </summary>
            public string LoadingTextBlockText => Strings.Get("-controls_forecastdisplay-loading_text_block_text");

            public string HistoricaltemperaturetrendsTextBlockText => Strings.Get("-controls_forecastdisplay-historicaltemperaturetrends_text_block_text");

            public string ColorsAreAssignedTextBlockText => Strings.Get("-controls_forecastdisplay-colors_are_assigned_text_block_text");

            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_forecastdisplay-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// Three entries, one for each property, all with empty lists.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_forecastdisplay-loading_text_block_text"] = [],
                ["-controls_forecastdisplay-historicaltemperaturetrends_text_block_text"] = [],
                ["-controls_forecastdisplay-colors_are_assigned_text_block_text"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed class ForecastretrievalResources
        {
            /// <summary>
            /// GetKeyDirectly with the suffix "location_name_na" reaches this same entry.
            /// </summary>
            public string LocationNameNa => Strings.Get("-controls_forecastretrieval-location_name_na");

            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var prefix = "-controls_forecastretrieval-";
                var attempt = Strings.Get(prefix + key);
                if (!string.IsNullOrEmpty(attempt))
                    return attempt;

                return defaultValue;
            }

            /// <summary>
            /// A single key with no placeholders.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_forecastretrieval-location_name_na"] = []
            };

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

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }

        public sealed partial class ForecastviewmodelResources
        {
            /// <summary>
            /// Each property here reads a key under the "-controls_forecastviewmodel-" prefix, and
            /// the key text must be matched exactly as written by anything that looks it up.
            /// </summary>
            public string Fromthe => Strings.Get("-controls_forecastviewmodel-fromthe");

            public string Still => Strings.Get("-controls_forecastviewmodel-still");

            public string Sunrise => Strings.Get("-controls_forecastviewmodel-sunrise");

            /// <summary>
            /// The key text is used exactly as written. A lookup with any other spelling reaches a
            /// different key.
            /// </summary>
            public string MileAbreviation => Strings.Get("-controls_forecastviewmodel-mile_abreviation");

            public string KilometerAbreviation => Strings.Get("-controls_forecastviewmodel-kilometer_abreviation");

            public string MillibarAbreviation => Strings.Get("-controls_forecastviewmodel-millibar_abreviation");

            public string InchesOfMercuryAbreviation => Strings.Get("-controls_forecastviewmodel-inches_of_mercury_abreviation");

            public string TenDaysForecast => Strings.Get("-controls_forecastviewmodel-ten_days_forecast");

            /// <summary>
            /// Like the other unit labels, this text is fetched through Strings.Get on every read.
            /// </summary>
            public string Mph => Strings.Get("-controls_forecastviewmodel-mph");

            public string Temp => Strings.Get("-controls_forecastviewmodel-temp");

            /// <summary>
            /// Uses the same named-to-positional rewrite. Any key without a non-empty placeholder
            /// list in the dictionary it reads is returned unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var cached) || cached.Count == 0)
                    return localizedValue;

                for (var i = 0; i < cached.Count; i++)
                {
                    var info = cached[i];
                    // List position sets the number, so the first entry becomes {0}. Example:
                    // [temp] turns "{temp}°" into "{0}°".
                    localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{i}}}");
                }
                return localizedValue;
            }
        }
    }
}
