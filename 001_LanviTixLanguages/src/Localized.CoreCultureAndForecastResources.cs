/*
 * Exposes localized strings for the core, culture and forecast groups as typed properties, each
 * reading its value from Strings.Get with a key made of a dash, the group name, a dash and the
 * entry name. Each resource class works with a static map from such keys to the ordered
 * placeholders the text holds. A private NumericRewrite uses that map to turn named slots like
 * "{hours}" into positional ones like "{0}", so string.Format can fill them. The Format and Plural
 * methods run the text through that rewrite and then format it with their int argument. Groups
 * nest through get-only properties, so a caller reaches the hours-ago texts through Text and then
 * Timestuff.
 */
namespace LanviTix.Languages
{
    using System;
    using System.Collections.Generic;

    /// <summary>Typed resource accessors generated from language definition files.</summary>
    public static partial class Localized
    {
        /// <summary>Localized resources from language files in the "core" folder.</summary>
        public sealed partial class CoreResources
        {
            /// <summary>Localized resources from language files in the "core_degreestocompassroseconverter" subfolder.</summary>
            public sealed partial class DegreestocompassroseconverterResources
            {
                /// <summary>
                /// Keys mapped to an empty list are entries whose text has no placeholders; a
                /// rewrite lookup on them hands the text back unchanged. The comparer is ordinal,
                /// so a key only matches with the exact same case and spelling.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-core_degreestocompassroseconverter-nne"] = [],
                    ["-core_degreestocompassroseconverter-ne"] = [],
                    ["-core_degreestocompassroseconverter-ene"] = [],
                    ["-core_degreestocompassroseconverter-e"] = [],
                    ["-core_degreestocompassroseconverter-ese"] = [],
                    ["-core_degreestocompassroseconverter-se"] = [],
                    ["-core_degreestocompassroseconverter-sse"] = [],
                    ["-core_degreestocompassroseconverter-s"] = [],
                    ["-core_degreestocompassroseconverter-ssw"] = [],
                    ["-core_degreestocompassroseconverter-sw"] = [],
                    ["-core_degreestocompassroseconverter-wsw"] = [],
                    ["-core_degreestocompassroseconverter-w"] = [],
                    ["-core_degreestocompassroseconverter-wnw"] = [],
                    ["-core_degreestocompassroseconverter-nw"] = [],
                    ["-core_degreestocompassroseconverter-nnw"] = [],
                };

                /// <summary>
                /// Holds a placeholder name as written in the localized text, plus a type label.
                /// The list position of an instance, not its name, decides which string.Format
                /// argument index the placeholder becomes.
                /// </summary>
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;

                    public string TypeName { get; } = typeName;
                }
            }

            /// <summary>Localized resources from language files in the "core_nwsevent" subfolder.</summary>
            public sealed class NwseventResources
            {
                /// <summary>
                /// Both keys map to empty lists, so NumericRewrite leaves the Warning and Watch
                /// texts as they are. Rewriting a named slot in either text needs its placeholders
                /// listed here first.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-core_nwsevent-warning"] = [],
                    ["-core_nwsevent-watch"] = [],
                };

                /// <summary>
                /// This is a separate private type from the PlaceholderInfo in the other resource
                /// classes; each class's cache holds only instances of its own nested type.
                /// </summary>
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;

                    public string TypeName { get; } = typeName;
                }

                /// <summary>
                /// Looks the key up in this class's cache and, for the placeholder at list index i,
                /// replaces every exact "{name}" with "{i}". Example: with the list [count, unit],
                /// the text "{unit}: {count}" becomes "{1}: {0}", which string.Format(text, count,
                /// unit) then fills in order.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // TryGetValue covers keys absent from the map, and the Count test covers keys
                    // listed with no placeholders; both cases return before any string work.
                    if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                        || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        PlaceholderInfo info = placeholders[i];
                        // Replace returns a new string, so the result is reassigned on each pass.
                        // Names that share a prefix, such as "hour" and "hours", don't clash,
                        // because the closing brace is part of the text searched for.
                        localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>CORE_NWSEVENT-WARNING - localized text</summary>
                public string Warning
                    => Strings.Get("-core_nwsevent-warning");

                /// <summary>CORE_NWSEVENT-WATCH - localized text</summary>
                public string Watch
                    => Strings.Get("-core_nwsevent-watch");

                /// <summary>Reads a localized string by key from the "core_nwsevent" group.</summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Callers pass only the entry name, for example "warning", and get the same
                    // key the Warning property reads.
                    string qualifiedKey = "-core_nwsevent-" + key;
                    string localized = Strings.Get(qualifiedKey);
                    // A null or empty lookup result counts as absent and is swapped for
                    // defaultValue, which is the empty string unless the caller gives one.
                    return string.IsNullOrEmpty(localized) ? defaultValue : localized;
                }
            }

            /// <summary>Localized resources from language files in the "core_tropicaloutlookinfo" subfolder.</summary>
            public sealed class TropicaloutlookinfoResources
            {
                /// <summary>
                /// The only key lists no placeholders, and the class is not partial. Its
                /// NumericRewrite therefore returns every input unchanged.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-core_tropicaloutlookinfo-area_of_interest"] = [],
                };

                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;

                    public string TypeName { get; } = typeName;
                }

                private static string NumericRewrite(string localizedValue, string key)
                {
                    // The same early return as in the other groups; with this map it is the only
                    // path any call takes.
                    if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                        || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        PlaceholderInfo info = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>CORE_TROPICALOUTLOOKINFO-AREA_OF_INTEREST - localized text</summary>
                public string AreaOfInterest
                    => Strings.Get("-core_tropicaloutlookinfo-area_of_interest");

                /// <summary>Reads a localized string by key from the "core_tropicaloutlookinfo" group.</summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Example: key "area_of_interest" becomes
                    // "-core_tropicaloutlookinfo-area_of_interest", the key that AreaOfInterest
                    // reads.
                    string qualifiedKey = "-core_tropicaloutlookinfo-" + key;
                    string localized = Strings.Get(qualifiedKey);
                    return string.IsNullOrEmpty(localized) ? defaultValue : localized;
                }
            }

            /// <summary>Localized resources from language files in the "core_waypointdetailsview" subfolder.</summary>
            public sealed class WaypointdetailsviewResources
            {
                /// <summary>
                /// The my-location key is registered without placeholders, so its text passes
                /// through NumericRewrite as is.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-core_waypointdetailsview-my_location"] = [],
                };

                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;

                    public string TypeName { get; } = typeName;
                }

                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                        || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        PlaceholderInfo info = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>CORE_WAYPOINTDETAILSVIEW-MY_LOCATION - localized text</summary>
                public string MyLocation
                    => Strings.Get("-core_waypointdetailsview-my_location");

                /// <summary>Reads a localized string by key from the "core_waypointdetailsview" group.</summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Example: "my_location" resolves to the same key MyLocation uses; any other
                    // name is looked up as given and falls back to defaultValue if the result is
                    // null or empty.
                    string qualifiedKey = "-core_waypointdetailsview-" + key;
                    string localized = Strings.Get(qualifiedKey);
                    return string.IsNullOrEmpty(localized) ? defaultValue : localized;
                }
            }
        }

        /// <summary>Localized resources from language files in the "culture" folder.</summary>
        public sealed class CultureResources
        {
            /// <summary>
            /// The map is empty and nothing in this class adds to it, so NumericRewrite here
            /// returns its input for any key.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;

                public string TypeName { get; } = typeName;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                    || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo info = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>Localized resources from language files in the "culture_specific" subfolder.</summary>
            public sealed class SpecificResources
            {
                /// <summary>
                /// Each nested class declares its own static cache. Inside SpecificResources this
                /// field hides the one in CultureResources, so its NumericRewrite never sees the
                /// outer map.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;

                    public string TypeName { get; } = typeName;
                }

                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                        || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        PlaceholderInfo info = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>Localized resources from language files in the "culture_specific_punctuation" subfolder.</summary>
                public sealed class PunctuationResources
                {
                    /// <summary>
                    /// The two parenthesis keys carry no placeholders; their texts are plain
                    /// punctuation strings that go through unchanged.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                    {
                        ["-culture_specific_punctuation-parenthesis_open"] = [],
                        ["-culture_specific_punctuation-parenthesis_close"] = [],
                    };

                    private sealed class PlaceholderInfo(string name, string typeName)
                    {
                        public string Name { get; } = name;

                        public string TypeName { get; } = typeName;
                    }

                    /// <summary>
                    /// Reads PunctuationResources' own cache, where both keys have empty lists, so
                    /// the early return is taken.
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                        if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                            || placeholders.Count == 0)
                        {
                            return localizedValue;
                        }

                        for (int i = 0; i < placeholders.Count; i++)
                        {
                            PlaceholderInfo info = placeholders[i];
                            localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                        }

                        return localizedValue;
                    }

                    /// <summary>CULTURE_SPECIFIC_PUNCTUATION-PARENTHESIS_OPEN - localized text</summary>
                    public string ParenthesisOpen
                        => Strings.Get("-culture_specific_punctuation-parenthesis_open");

                    /// <summary>CULTURE_SPECIFIC_PUNCTUATION-PARENTHESIS_CLOSE - localized text</summary>
                    public string ParenthesisClose
                        => Strings.Get("-culture_specific_punctuation-parenthesis_close");

                    /// <summary>Reads a localized string by key from the "culture_specific_punctuation" group.</summary>
                    public string GetKeyDirectly(string key, string defaultValue = "")
                    {
                        // Example: "parenthesis_open" builds
                        // "-culture_specific_punctuation-parenthesis_open", the key behind
                        // ParenthesisOpen.
                        string qualifiedKey = "-culture_specific_punctuation-" + key;
                        string localized = Strings.Get(qualifiedKey);
                        return string.IsNullOrEmpty(localized) ? defaultValue : localized;
                    }
                }

                /// <summary>Culture-specific punctuation resource group.</summary>
                public PunctuationResources Punctuation { get; } = new();
            }

            /// <summary>Culture-specific textual resources for the given language.</summary>
            public SpecificResources Specific { get; } = new();
        }

        /// <summary>Localized resources from language files in the "forecast" folder.</summary>
        public sealed class ForecastResources
        {
            /// <summary>
            /// The map is empty, and this class is not partial, so its NumericRewrite returns every
            /// input unchanged.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;

                public string TypeName { get; } = typeName;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                    || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo info = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>Localized resources from language files in the "forecast_text" subfolder.</summary>
            public sealed class TextResources
            {
                /// <summary>
                /// This is another empty map; the Timestuff class below declares its own cache
                /// instead of using this one.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;

                    public string TypeName { get; } = typeName;
                }

                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                        || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        PlaceholderInfo info = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>Localized resources from language files in the "forecast_text_timestuff" subfolder.</summary>
                public sealed class TimestuffResources
                {
                    /// <summary>
                    /// Each key lists one int placeholder, and the names differ: the Many text must
                    /// use "{hours}" and the One text "{hour}". A text that uses the other name
                    /// keeps its braces after the rewrite, and string.Format then throws
                    /// FormatException because the item is not a number.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                    {
                        ["-forecast_text_timestuff-x_hours_ago_Many"] = [new PlaceholderInfo("hours", "int")],
                        ["-forecast_text_timestuff-x_hours_ago_One"] = [new PlaceholderInfo("hour", "int")],
                    };

                    private sealed class PlaceholderInfo(string name, string typeName)
                    {
                        public string Name { get; } = name;

                        public string TypeName { get; } = typeName;
                    }

                    private static string NumericRewrite(string localizedValue, string key)
                    {
                        // This rewrite is the only one here whose keys have placeholders, so it is
                        // the one path where the loop below runs.
                        if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                            || placeholders.Count == 0)
                        {
                            return localizedValue;
                        }

                        for (int i = 0; i < placeholders.Count; i++)
                        {
                            PlaceholderInfo info = placeholders[i];
                            // With one entry per key, "{hours}" or "{hour}" becomes "{0}", the
                            // slot the single int argument fills; a format part is kept, so
                            // "{hours:d}" becomes "{0:d}".
                            localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}")
                                .Replace("{" + info.Name + ":", "{" + i + ":");
                        }

                        return localizedValue;
                    }

                    /// <summary>FORECAST_TEXT_TIMESTUFF-X_HOURS_AGO_MANY - localized text with hours count placeholder</summary>
                    public string XHoursAgoMany
                        => Strings.Get("-forecast_text_timestuff-x_hours_ago_Many");

                    /// <summary>
                    /// FORECAST_TEXT_TIMESTUFF-X_HOURS_AGO_MANY with placeholders:
                    /// <list type="bullet">
                    /// <item>{hours}</item>
                    /// </list>
                    /// </summary>
                    public string XHoursAgoManyFormat(int hours)
                        => string.Format(NumericRewrite(XHoursAgoMany, "-forecast_text_timestuff-x_hours_ago_Many"), hours);

                    /// <summary>FORECAST_TEXT_TIMESTUFF-X_HOURS_AGO_ONE - localized text with the hour count placeholder</summary>
                    public string XHoursAgoOne
                        => Strings.Get("-forecast_text_timestuff-x_hours_ago_One");

                    /// <summary>
                    /// FORECAST_TEXT_TIMESTUFF-X_HOURS_AGO_ONE with placeholders:
                    /// <list type="bullet">
                    /// <item>{hour}</item>
                    /// </list>
                    /// </summary>
                    public string XHoursAgoOneFormat(int hour)
                        => string.Format(NumericRewrite(XHoursAgoOne, "-forecast_text_timestuff-x_hours_ago_One"), hour);

                    /// <summary>
                    /// Returns the plural form (Many) for counts greater than 1, singular form (One) for count
                    /// of 1, and the Many form as a fallback for counts of 0 or negative.
                    /// </summary>
                    /// <param name="hours">The hour count to format.</param>
                    /// <returns>Localized hours-ago text with the count interpolated.</returns>
                    public string XHoursAgoPlural(int hours)
                    {
                        // The switch here and the key test on the next line must pick the same
                        // form, since each key lists a different placeholder name. If they
                        // disagree, the name in the chosen text is not rewritten.
                        string template = hours switch
                        {
                            1 => XHoursAgoOne,
                            _ => XHoursAgoMany,
                        };
                        // Example: hours 3 picks the Many text and key, so "{hours} hours ago"
                        // becomes "{0} hours ago" and then "3 hours ago". Hours 1 picks the One
                        // key and rewrites "{hour}" instead.
                        string numeric = NumericRewrite(template, hours == 1 ? "-forecast_text_timestuff-x_hours_ago_One" : "-forecast_text_timestuff-x_hours_ago_Many");
                        // string.Format is called without a format provider, so the number and any
                        // format part follow the current culture.
                        return string.Format(numeric, hours);
                    }

                    /// <summary>Reads a localized string by key from the "forecast_text_timestuff" group.</summary>
                    public string GetKeyDirectly(string key, string defaultValue = "")
                    {
                        // Example: "x_hours_ago_One" yields the key XHoursAgoOne reads. The raw
                        // text is returned without NumericRewrite, so its named placeholders are
                        // still present.
                        string qualifiedKey = "-forecast_text_timestuff-" + key;
                        string localized = Strings.Get(qualifiedKey);
                        return string.IsNullOrEmpty(localized) ? defaultValue : localized;
                    }
                }

                /// <summary>
                /// Text and messages related with elapsed time.
                /// </summary>
                public TimestuffResources Timestuff { get; } = new();
            }

            /// <summary>Forecasting textual resources for the given language.</summary>
            public TextResources Text { get; } = new();
        }

        /// <summary>Localized resources from language files in the "presentation" folder.</summary>
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// Works like the other groups' rewrite, reading PresentationResources' own
            /// _placeholderCache and PlaceholderInfo. Only the exact "{name}" form is rewritten
            /// here, not one that carries a format part.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out List<PlaceholderInfo>? placeholders)
                    || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (int i = 0; i < placeholders.Count; i++)
                {
                    PlaceholderInfo info = placeholders[i];
                    // Each pass rewrites one name to its list index, so the order of the key's
                    // list must match the order of the arguments later passed to string.Format.
                    localizedValue = localizedValue.Replace("{" + info.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }
        }
    }
}
