/*
 * Maps groups of interface and core text onto lookup keys and fetches each text through
 * Strings.Get, with one nested class per group inside ControlsResources or CoreResources. Each
 * group builds its keys from a fixed prefix plus a suffix. Its properties hard-code the full keys,
 * while GetKeyDirectly takes just the suffix and falls back to a caller-supplied default when the
 * lookup is null or empty. Each group also keeps a static table, compared ordinally, from full
 * keys to lists of placeholders, and NumericRewrite uses it to turn named placeholders such as
 * {name} into positional ones such as {0}, numbered in list order. Every placeholder list here is
 * created empty, so NumericRewrite hands text back unchanged for the keys listed. Nothing stores a
 * fetched string: each property read performs a new lookup.
 */
using System;
using System.Collections.Generic;
using static LanviTix.Languages.Strings;
#pragma warning disable IDE1006
#pragma warning disable IDE0161
#pragma warning disable CS1573
namespace LanviTix.Languages;
/// <summary>
/// Provides strongly-typed access to localized strings.
/// </summary>
#pragma warning disable IDE1006
public static partial class Localized
{
    public sealed partial class ControlsResources
    {
        public sealed partial class ForecastviewmodelResources
        {
            /// <summary>
            /// Gets the sunset.
            /// </summary>
            public string Sunset => Strings.Get("-controls_forecastviewmodel-sunset");
            /// <summary>
            /// Gets the wind.
            /// </summary>
            public string Wind => Strings.Get("-controls_forecastviewmodel-wind");
            /// <summary>
            /// Gets the cloud.
            /// </summary>
            public string Cloud => Strings.Get("-controls_forecastviewmodel-cloud");
            /// <summary>
            /// Gets the precip.
            /// </summary>
            public string Precip => Strings.Get("-controls_forecastviewmodel-precip");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // The prefix here must match the one hard-coded in the properties above. For key
                // "wind" the full key is "-controls_forecastviewmodel-wind", the same one Wind
                // reads. The suffix is inserted as given, with no trimming or case change.
                var fullKey = $"-controls_forecastviewmodel-{key}";
                var localizedValue = Strings.Get(fullKey);
                // Null and empty lookup results are treated alike, and either one returns
                // defaultValue. Because defaultValue is itself empty when omitted, a caller who
                // needs to tell an empty result apart must pass a distinct default.
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// Keyed by full key with an ordinal comparer, so matches are exact and case-sensitive.
            /// Each list gives placeholder order for its key, and an empty list means
            /// NumericRewrite leaves that text as is. Being static, one table serves every instance
            /// of this class.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_forecastviewmodel-fromthe"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-still"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-sunrise"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-mile_abreviation"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-kilometer_abreviation"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-millibar_abreviation"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-inches_of_mercury_abreviation"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-ten_days_forecast"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-mph"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-temp"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-sunset"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-wind"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-cloud"] = new List<PlaceholderInfo>(),
                ["-controls_forecastviewmodel-precip"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                /// <summary>
                /// Both values are fixed here; the get-only properties give no way to change them
                /// afterwards.
                /// </summary>
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                /// <summary>
                /// The text between braces that NumericRewrite searches for: with Name "city",
                /// every "{city}" in the text is replaced.
                /// </summary>
                public string Name { get; }
                /// <summary>
                /// NumericRewrite reads only Name, so TypeName has no effect on the rewrite.
                /// </summary>
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// Holds a single text and uses the same arrangement as the other groups: prefix lookup,
        /// fallback and placeholder table. It is declared without partial, so all of its members
        /// are the ones below.
        /// </summary>
        public sealed class HourlyforecastResources
        {
            /// <summary>
            /// Turns named placeholders into positional ones by walking the key's list in order and
            /// giving the entry at position i the index i. Example: with a list of Name "day" then
            /// "temp", "{day}: {temp}" becomes "{0}: {1}", the positional form that string.Format
            /// uses.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A key absent from the table and a key with an empty list both return early with
                // the text untouched. The lookup is ordinal, so the key must be the exact full
                // key, prefix included.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // The index comes from the position in the list, not from where the placeholder
                // appears in the text. So "{temp} on {day}" with the list day, temp gives "{1} on
                // {0}".
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    // The interpolation "{{{...}}}" puts literal braces around the value, so the
                    // search string is "{day}" and the replacement is "{0}". Replace changes every
                    // occurrence, so a name used twice maps both uses to the same index.
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the hourly forecast text block text.
            /// </summary>
            public string HourlyForecastTextBlockText => Strings.Get("-controls_hourlyforecast-hourly_forecast_text_block_text");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // Same pattern with the "-controls_hourlyforecast-" prefix. The suffix
                // "hourly_forecast_text_block_text" yields the key that
                // HourlyForecastTextBlockText reads.
                var fullKey = $"-controls_hourlyforecast-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// The only entry matches the one property in this class, and its empty list means
            /// NumericRewrite returns that text unchanged.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_hourlyforecast-hourly_forecast_text_block_text"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                /// <summary>
                /// Each group declares its own private PlaceholderInfo, so an instance from one
                /// group's table is a different type from another group's and can't be placed in
                /// it.
                /// </summary>
                public string Name { get; }
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// Eight texts for the short-range graph. Each is read fresh from Strings.Get on every
        /// property access, and no value is kept in the instance.
        /// </summary>
        public sealed class NowcastgraphResources
        {
            /// <summary>
            /// This rewrite is bound to this class's own _placeholderCache, so only keys listed in
            /// this class's table can be rewritten here, not keys from sibling groups.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // All eight nowcast keys have empty lists, so each of them takes this early
                // return.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the next2 hours text block text.
            /// </summary>
            public string Next2HoursTextBlockText => Strings.Get("-controls_nowcastgraph-next2_hours_text_block_text");
            /// <summary>
            /// Gets the now.
            /// </summary>
            public string Now => Strings.Get("-controls_nowcastgraph-now");
            /// <summary>
            /// Gets the min.
            /// </summary>
            public string Min => Strings.Get("-controls_nowcastgraph-min");
            /// <summary>
            /// Gets the hr.
            /// </summary>
            public string Hr => Strings.Get("-controls_nowcastgraph-hr");
            /// <summary>
            /// Gets the heavy.
            /// </summary>
            public string Heavy => Strings.Get("-controls_nowcastgraph-heavy");
            /// <summary>
            /// Gets the moderate.
            /// </summary>
            public string Moderate => Strings.Get("-controls_nowcastgraph-moderate");
            /// <summary>
            /// Gets the light.
            /// </summary>
            public string Light => Strings.Get("-controls_nowcastgraph-light");
            /// <summary>
            /// Gets the loading text block text.
            /// </summary>
            public string LoadingTextBlockText => Strings.Get("-controls_nowcastgraph-loading_text_block_text");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // For key "now" the lookup is "-controls_nowcastgraph-now", the same key Now
                // reads. For "next2_hours_text_block_text" it matches Next2HoursTextBlockText.
                var fullKey = $"-controls_nowcastgraph-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// One entry per property above, each with an empty list, so no nowcast text has
            /// placeholders to rewrite.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_nowcastgraph-next2_hours_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-now"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-min"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-hr"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-heavy"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-moderate"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-light"] = new List<PlaceholderInfo>(),
                ["-controls_nowcastgraph-loading_text_block_text"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                /// <summary>
                /// Name is the only field the rewrite loop consults.
                /// </summary>
                public string Name { get; }
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// Two texts for the reaction picker, organised like the other groups.
        /// </summary>
        public sealed class ReactionpickerResources
        {
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    // Positions come from list order, so reordering this class's list entries
                    // renumbers the {n} slots in the rewritten text.
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the add reaction automation name.
            /// </summary>
            public string AddReactionAutomationName => Strings.Get("-controls_reactionpicker-add_reaction_automation_name");
            /// <summary>
            /// Gets the search reactions placeholder.
            /// </summary>
            public string SearchReactionsPlaceholder => Strings.Get("-controls_reactionpicker-search_reactions_placeholder");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // For key "search_reactions_placeholder" this builds
                // "-controls_reactionpicker-search_reactions_placeholder", the key
                // SearchReactionsPlaceholder reads.
                var fullKey = $"-controls_reactionpicker-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// Both entries mirror the two properties above and have empty lists.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_reactionpicker-add_reaction_automation_name"] = new List<PlaceholderInfo>(),
                ["-controls_reactionpicker-search_reactions_placeholder"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// The largest control group here, with fifteen texts. Its table lists the same fifteen
        /// keys.
        /// </summary>
        public sealed class SummaryResources
        {
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // Each pass rewrites the result of the previous pass, so the replacements
                // accumulate over the one string.
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the details text block text.
            /// </summary>
            public string DetailsTextBlockText => Strings.Get("-controls_summary-details_text_block_text");
            /// <summary>
            /// Gets the feels like text block text.
            /// </summary>
            public string FeelsLikeTextBlockText => Strings.Get("-controls_summary-feels_like_text_block_text");
            /// <summary>
            /// Gets the humidity text block text.
            /// </summary>
            public string HumidityTextBlockText => Strings.Get("-controls_summary-humidity_text_block_text");
            /// <summary>
            /// Gets the dewpoint block text.
            /// </summary>
            public string DewpointBlockText => Strings.Get("-controls_summary-dewpoint_block_text");
            /// <summary>
            /// Gets the visibility block text.
            /// </summary>
            public string VisibilityBlockText => Strings.Get("-controls_summary-visibility_block_text");
            /// <summary>
            /// Gets the rest of today block text.
            /// </summary>
            public string RestOfTodayBlockText => Strings.Get("-controls_summary-rest_of_today_block_text");
            /// <summary>
            /// Gets the upcoming block text.
            /// </summary>
            public string UpcomingBlockText => Strings.Get("-controls_summary-upcoming_block_text");
            /// <summary>
            /// Gets the windandpressure text block text.
            /// </summary>
            public string WindandpressureTextBlockText => Strings.Get("-controls_summary-windandpressure_text_block_text");
            /// <summary>
            /// Gets the north text block text.
            /// </summary>
            public string NorthTextBlockText => Strings.Get("-controls_summary-north_text_block_text");
            /// <summary>
            /// Gets the west text block text.
            /// </summary>
            public string WestTextBlockText => Strings.Get("-controls_summary-west_text_block_text");
            /// <summary>
            /// Gets the est text block text.
            /// </summary>
            public string EstTextBlockText => Strings.Get("-controls_summary-est_text_block_text");
            /// <summary>
            /// Gets the south text block text.
            /// </summary>
            public string SouthTextBlockText => Strings.Get("-controls_summary-south_text_block_text");
            /// <summary>
            /// Gets the direction text block text.
            /// </summary>
            public string DirectionTextBlockText => Strings.Get("-controls_summary-direction_text_block_text");
            /// <summary>
            /// Gets the speed text block text.
            /// </summary>
            public string SpeedTextBlockText => Strings.Get("-controls_summary-speed_text_block_text");
            /// <summary>
            /// Gets the pressure text block text.
            /// </summary>
            public string PressureTextBlockText => Strings.Get("-controls_summary-pressure_text_block_text");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // Passing a defaultValue such as "N/A" makes a null or empty lookup return "N/A"
                // instead of an empty string.
                var fullKey = $"-controls_summary-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// Keys must be spelled exactly as the properties spell them; for example,
            /// "dewpoint_block_text" has no "text_" segment. If a spelling differs,
            /// NumericRewrite's lookup misses and the text passes through unchanged.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_summary-details_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-feels_like_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-humidity_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-dewpoint_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-visibility_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-rest_of_today_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-upcoming_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-windandpressure_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-north_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-west_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-est_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-south_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-direction_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-speed_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_summary-pressure_text_block_text"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                /// <summary>
                /// Matched literally inside braces, so a Name with surrounding spaces would only
                /// match "{ name }" written the same way.
                /// </summary>
                public string Name { get; }
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// Two texts for the temperature detail, organised like the other groups.
        /// </summary>
        public sealed class TemperaturedetailResources
        {
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the high text block text.
            /// </summary>
            public string HighTextBlockText => Strings.Get("-controls_temperaturedetail-high_text_block_text");
            /// <summary>
            /// Gets the low text block text.
            /// </summary>
            public string LowTextBlockText => Strings.Get("-controls_temperaturedetail-low_text_block_text");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // For key "high_text_block_text" this builds
                // "-controls_temperaturedetail-high_text_block_text", the key HighTextBlockText
                // reads.
                var fullKey = $"-controls_temperaturedetail-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// The entries mirror HighTextBlockText and LowTextBlockText, and both lists are empty.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_temperaturedetail-high_text_block_text"] = new List<PlaceholderInfo>(),
                ["-controls_temperaturedetail-low_text_block_text"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// Three texts for the weekly graph, organised like the other groups.
        /// </summary>
        public sealed class WeeklyforecastgraphResources
        {
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    // With an entry named "t" at position 0, "{t}°" becomes "{0}°"; text without
                    // "{t}" is returned as it came.
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the temperature.
            /// </summary>
            public string Temperature => Strings.Get("-controls_weeklyforecastgraph-temperature");
            /// <summary>
            /// Gets the precipitation.
            /// </summary>
            public string Precipitation => Strings.Get("-controls_weeklyforecastgraph-precipitation");
            /// <summary>
            /// Gets the today.
            /// </summary>
            public string Today => Strings.Get("-controls_weeklyforecastgraph-today");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // For key "today" this builds "-controls_weeklyforecastgraph-today", the same key
                // Today reads.
                var fullKey = $"-controls_weeklyforecastgraph-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// One entry per property, all with empty lists.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_weeklyforecastgraph-temperature"] = new List<PlaceholderInfo>(),
                ["-controls_weeklyforecastgraph-precipitation"] = new List<PlaceholderInfo>(),
                ["-controls_weeklyforecastgraph-today"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }
                public string TypeName { get; }
            }
        }

        /// <summary>
        /// Four texts for the wind detail, organised like the other groups.
        /// </summary>
        public sealed class WinddetailsResources
        {
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the from the.
            /// </summary>
            public string FromThe => Strings.Get("-controls_winddetails-from_the");
            /// <summary>
            /// Gets the speed.
            /// </summary>
            public string Speed => Strings.Get("-controls_winddetails-speed");
            /// <summary>
            /// Gets the wind direction.
            /// </summary>
            public string WindDirection => Strings.Get("-controls_winddetails-wind_direction");
            /// <summary>
            /// Gets the wind gusts.
            /// </summary>
            public string WindGusts => Strings.Get("-controls_winddetails-wind_gusts");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // For key "wind_gusts" this builds "-controls_winddetails-wind_gusts", the key
                // WindGusts reads.
                var fullKey = $"-controls_winddetails-{key}";
                var localizedValue = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
            /// <summary>
            /// The entries mirror the four properties, and each list is empty.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-controls_winddetails-from_the"] = new List<PlaceholderInfo>(),
                ["-controls_winddetails-speed"] = new List<PlaceholderInfo>(),
                ["-controls_winddetails-wind_direction"] = new List<PlaceholderInfo>(),
                ["-controls_winddetails-wind_gusts"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Information about a named placeholder.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }
                public string TypeName { get; }
            }
        }
    }
}
public static partial class Localized
{
    public sealed partial class CoreResources
    {
        /// <summary>
        /// A get-only auto-property initialised once per CoreResources instance, so repeated reads
        /// return the same sub-object rather than a new one.
        /// </summary>
        public Localized.CoreResources.DegreestocompassroseconverterResources Degreestocompassroseconverter { get; } = new();
        /// <summary>
        /// CoreResources' own rewrite consults the table declared on CoreResources, which is
        /// created with no entries. Any key not added to that table makes TryGetValue fail, and the
        /// text comes back as given.
        /// </summary>
        private static string NumericRewrite(string localizedValue, string key)
        {
            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
            {
                return localizedValue;
            }

            for (var i = 0; i < placeholders.Count; i++)
            {
                var placeholder = placeholders[i];
                localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
            }

            return localizedValue;
        }
        /// <summary>
        /// Like Degreestocompassroseconverter, each of these sub-objects is created together with
        /// its CoreResources instance and then reused on every read.
        /// </summary>
        public Localized.CoreResources.NwseventResources Nwsevent { get; } = new();
        public Localized.CoreResources.TropicaloutlookinfoResources Tropicaloutlookinfo { get; } = new();
        public Localized.CoreResources.WaypointdetailsviewResources Waypointdetailsview { get; } = new();
        /// <summary>
        /// Created empty with an ordinal comparer. Unlike the control groups, no keys are listed
        /// here.
        /// </summary>
        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

        /// <summary>
        /// Information about a named placeholder.
        /// </summary>
        private sealed class PlaceholderInfo
        {
            /// <summary>
            /// Same shape as the control groups' PlaceholderInfo, but this is a separate private
            /// type scoped to CoreResources.
            /// </summary>
            public PlaceholderInfo(string name, string typeName)
            {
                Name = name;
                TypeName = typeName;
            }

            public string Name { get; }
            public string TypeName { get; }
        }

        public sealed partial class DegreestocompassroseconverterResources
        {
            /// <summary>
            /// Same rewrite as in the other groups. Example: text "{dir} ({dir})" with a single
            /// entry "dir" becomes "{0} ({0})", because Replace hits every match.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace($"{{{placeholder.Name}}}", $"{{{i}}}");
                }

                return localizedValue;
            }
            /// <summary>
            /// Gets the nne.
            /// </summary>
            public string Nne => Strings.Get("-core_degreestocompassroseconverter-nne");
            /// <summary>
            /// Gets the ne.
            /// </summary>
            public string Ne => Strings.Get("-core_degreestocompassroseconverter-ne");
            /// <summary>
            /// Gets the ene.
            /// </summary>
            public string Ene => Strings.Get("-core_degreestocompassroseconverter-ene");
            /// <summary>
            /// Gets the e.
            /// </summary>
            public string E => Strings.Get("-core_degreestocompassroseconverter-e");
            /// <summary>
            /// Gets the ese.
            /// </summary>
            public string Ese => Strings.Get("-core_degreestocompassroseconverter-ese");
            /// <summary>
            /// Gets the se.
            /// </summary>
            public string Se => Strings.Get("-core_degreestocompassroseconverter-se");
            /// <summary>
            /// Gets the sse.
            /// </summary>
            public string Sse => Strings.Get("-core_degreestocompassroseconverter-sse");
            /// <summary>
            /// Gets the s.
            /// </summary>
            public string S => Strings.Get("-core_degreestocompassroseconverter-s");
            /// <summary>
            /// Gets the ssw.
            /// </summary>
            public string Ssw => Strings.Get("-core_degreestocompassroseconverter-ssw");
            /// <summary>
            /// Gets the sw.
            /// </summary>
            public string Sw => Strings.Get("-core_degreestocompassroseconverter-sw");
            /// <summary>
            /// Gets the wsw.
            /// </summary>
            public string Wsw => Strings.Get("-core_degreestocompassroseconverter-wsw");
            /// <summary>
            /// Gets the w.
            /// </summary>
            public string W => Strings.Get("-core_degreestocompassroseconverter-w");
            /// <summary>
            /// Gets the wnw.
            /// </summary>
            public string Wnw => Strings.Get("-core_degreestocompassroseconverter-wnw");
            /// <summary>
            /// Gets the nw.
            /// </summary>
            public string Nw => Strings.Get("-core_degreestocompassroseconverter-nw");
            /// <summary>
            /// Gets the nnw.
            /// </summary>
            public string Nnw => Strings.Get("-core_degreestocompassroseconverter-nnw");

            /// <summary>
            /// Retrieves the localized string for the specified key directly.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // For key "sse" this builds "-core_degreestocompassroseconverter-sse", the key Sse
                // reads. Core groups use the "-core_" prefix rather than "-controls_".
                var fullKey = $"-core_degreestocompassroseconverter-{key}";
                var localizedValue = Strings.Get(fullKey);
                // A null or empty lookup returns defaultValue, so a caller passing, say, "NE" gets
                // "NE" back when the entry is empty.
                return !string.IsNullOrEmpty(localizedValue) ? localizedValue : defaultValue;
            }
        }
    }
}
