/*
 * Exposes localized text for several presentation pages through nested resource classes, each
 * bound to one fixed key prefix of the form "-presentation_<page>-". Every named property and
 * every GetKeyDirectly call hands a full key to Strings.Get, so the text lives in that shared
 * store and nothing is cached here. Each class also keeps a static, ordinal-keyed table from full
 * key to an ordered placeholder list. Its private NumericRewrite uses that table to turn named
 * tokens such as {place} into positional tokens such as {0}. Every table here maps its keys to
 * empty lists, so NumericRewrite returns those strings unchanged.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages
{

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class DroughtsettingspageResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_droughtsettingspage-opacity_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_droughtsettingspage-title"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Pairs a placeholder name with a type name. An instance's position in its list,
                /// not anything stored in it, decides which number the name is rewritten to. Both
                /// keys in the drought table above map to empty lists, so no such pairing exists
                /// for this class yet.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// The text expected between braces in a localized string, compared exactly and
                    /// case-sensitively when tokens are rewritten.
                    /// </summary>
                    public string Name { get; }
                    public string TypeName { get; }

                    /// <summary>
                    /// Both values are set once through get-only properties, so an entry cannot
                    /// change after it has been placed in a table.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }
            }
            /// <summary>
            /// Serves the earthquake details page under the prefix
            /// "-presentation_earthquakedetailspage-". The placeholder table lists the same sixteen
            /// keys that the properties below read, and each has an empty list. The class is sealed
            /// but not static, so callers need an instance to reach the properties, while the table
            /// is shared by all instances.
            /// </summary>
            public sealed class EarthquakedetailspageResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_earthquakedetailspage-title"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-magnitude"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-datetime_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-location_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-cdi_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-status_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-error_message"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-retrieving_earthquake_details_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-gap_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-sig_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-rms_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-depth_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-alert_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-copy_button_content"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-copied_text_box_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakedetailspage-share_earthquake_details"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Converts a localized string for a full key from named to positional tokens. It
                /// looks the key up in _placeholderCache, and for the placeholder at position i it
                /// replaces every "{Name}" with "{i}". Example: with a list [count, place],
                /// "{count} quakes near {place}" becomes "{0} quakes near {1}".
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // A key missing from the table and a key with an empty list both return the
                    // input untouched, and every key in this table is of the second kind. A null
                    // key makes Dictionary.TryGetValue throw ArgumentNullException. A null
                    // localizedValue is passed straight back on this early path.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        // The loop index, not the name, supplies the number, so list order must
                        // match the order in which arguments are later supplied. Replace is
                        // ordinal and changes every occurrence, so a token used twice becomes the
                        // same number twice. A name absent from the text changes nothing, and its
                        // index simply goes unused.
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    // Each Replace produced a new string because strings are immutable, so the
                    // caller's original value is left unchanged.
                    return localizedValue;
                }

                /// <summary>
                /// Each property runs a fresh Strings.Get on every read, using the full prefixed
                /// key. The result is returned exactly as Strings.Get gives it: NumericRewrite is
                /// not applied, and unlike GetKeyDirectly there is no fallback for a null or empty
                /// result.
                /// </summary>
                public string Title => Strings.Get("-presentation_earthquakedetailspage-title");
                /// <summary>
                /// Reads the same key that GetKeyDirectly("magnitude") would build. The only
                /// difference is that GetKeyDirectly substitutes its default value when the result
                /// is blank.
                /// </summary>
                public string Magnitude => Strings.Get("-presentation_earthquakedetailspage-magnitude");
                public string DatetimeTextBlockText => Strings.Get("-presentation_earthquakedetailspage-datetime_text_block_text");
                public string LocationTextBlockText => Strings.Get("-presentation_earthquakedetailspage-location_text_block_text");
                public string CdiTextBlockText => Strings.Get("-presentation_earthquakedetailspage-cdi_text_block_text");
                public string StatusTextBlockText => Strings.Get("-presentation_earthquakedetailspage-status_text_block_text");
                public string ErrorMessage => Strings.Get("-presentation_earthquakedetailspage-error_message");
                public string RetrievingEarthquakeDetailsTextBlockText => Strings.Get("-presentation_earthquakedetailspage-retrieving_earthquake_details_text_block_text");
                public string GapTextBlockText => Strings.Get("-presentation_earthquakedetailspage-gap_text_block_text");
                public string SigTextBlockText => Strings.Get("-presentation_earthquakedetailspage-sig_text_block_text");
                public string RmsTextBlockText => Strings.Get("-presentation_earthquakedetailspage-rms_text_block_text");
                public string DepthTextBlockText => Strings.Get("-presentation_earthquakedetailspage-depth_text_block_text");
                public string AlertTextBlockText => Strings.Get("-presentation_earthquakedetailspage-alert_text_block_text");
                public string CopyButtonContent => Strings.Get("-presentation_earthquakedetailspage-copy_button_content");
                public string CopiedTextBoxText => Strings.Get("-presentation_earthquakedetailspage-copied_text_box_text");
                public string ShareEarthquakeDetails => Strings.Get("-presentation_earthquakedetailspage-share_earthquake_details");

                /// <summary>
                /// Fetches any suffix under this page's prefix, for keys chosen at run time.
                /// Example: GetKeyDirectly("gap_text_block_text") reads
                /// "-presentation_earthquakedetailspage-gap_text_block_text", which is the same key
                /// GapTextBlockText uses.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Plain concatenation. The suffix is not checked against the table, so any
                    // string is accepted. A key that already carries the prefix ends up with the
                    // prefix twice. A null key concatenates as nothing and yields the bare prefix.
                    var fullKey = "-presentation_earthquakedetailspage-" + key;
                    var value = Strings.Get(fullKey);
                    // Null and empty results both fall back to defaultValue, so a blank
                    // translation is handled the same way as a missing one.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// A private nested type, separate from the same-named types in the sibling
                /// resource classes. Instances therefore cannot be moved from one class's table to
                /// another's.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    /// <summary>
                    /// Stored alongside Name, but NumericRewrite reads only Name and list position.
                    /// This value has no effect on the rewritten text.
                    /// </summary>
                    public string TypeName { get; }

                    /// <summary>
                    /// NumericRewrite interpolates the name into braces. A null name would
                    /// therefore produce the search text "{}" rather than failing.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }
            }
            /// <summary>
            /// Serves the earthquake settings page under "-presentation_earthquakesettingspage-".
            /// The thirteen table keys match the thirteen properties one for one, and each has an
            /// empty placeholder list.
            /// </summary>
            public sealed class EarthquakesettingspageResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_earthquakesettingspage-display_faults_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-severity_all_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-severity_m10_plus_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-severity_m25_plus_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-severity_m45_plus_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-severity_significant_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-severity_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-time_period_past_day_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-time_period_past_hour_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-time_period_past_month_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-time_period_past_week_item"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-time_period_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_earthquakesettingspage-title"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Works like the other NumericRewrite copies but is bound to this class's own
                /// table. Its key argument must be the full prefixed key: a bare suffix such as
                /// "title" is not in the table and also returns the value unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // The table uses StringComparer.Ordinal, so
                    // "-presentation_earthquakesettingspage-Title" with a capital T misses and
                    // returns the input as is.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        // Replacements run in list order on the progressively updated string. A
                        // number written in by an earlier pass stays in place for the later ones.
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Like every property here, reads through Strings.Get with no caching and no
                /// placeholder rewriting.
                /// </summary>
                public string DisplayFaultsTextBlockText => Strings.Get("-presentation_earthquakesettingspage-display_faults_text_block_text");
                public string SeverityAllItem => Strings.Get("-presentation_earthquakesettingspage-severity_all_item");
                public string SeverityM10PlusItem => Strings.Get("-presentation_earthquakesettingspage-severity_m10_plus_item");
                public string SeverityM25PlusItem => Strings.Get("-presentation_earthquakesettingspage-severity_m25_plus_item");
                public string SeverityM45PlusItem => Strings.Get("-presentation_earthquakesettingspage-severity_m45_plus_item");
                public string SeveritySignificantItem => Strings.Get("-presentation_earthquakesettingspage-severity_significant_item");
                /// <summary>
                /// The label key for the severity choices is separate from the per-item keys above
                /// it. Each of these texts is looked up independently.
                /// </summary>
                public string SeverityTextBlockText => Strings.Get("-presentation_earthquakesettingspage-severity_text_block_text");
                public string TimePeriodPastDayItem => Strings.Get("-presentation_earthquakesettingspage-time_period_past_day_item");
                public string TimePeriodPastHourItem => Strings.Get("-presentation_earthquakesettingspage-time_period_past_hour_item");
                public string TimePeriodPastMonthItem => Strings.Get("-presentation_earthquakesettingspage-time_period_past_month_item");
                public string TimePeriodPastWeekItem => Strings.Get("-presentation_earthquakesettingspage-time_period_past_week_item");
                public string TimePeriodTextBlockText => Strings.Get("-presentation_earthquakesettingspage-time_period_text_block_text");
                public string Title => Strings.Get("-presentation_earthquakesettingspage-title");

                /// <summary>
                /// Example: GetKeyDirectly("severity_m45_plus_item") reads the same key as
                /// SeverityM45PlusItem. GetKeyDirectly("unknown", "n/a") returns "n/a" if
                /// Strings.Get gives null or empty for that key.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_earthquakesettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    // The null-or-empty test lets an omitted defaultValue stand in for a null
                    // result.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Private to this class; its own table is the only one that can hold these
                /// entries.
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
            /// <summary>
            /// Serves the fixed-location settings page under
            /// "-presentation_fixedlocationsettingspage-". The six keys in the table match the six
            /// properties, all without placeholders.
            /// </summary>
            public sealed class FixedlocationsettingspageResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_fixedlocationsettingspage-title"] = new List<PlaceholderInfo>(),
                        ["-presentation_fixedlocationsettingspage-latitude_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_fixedlocationsettingspage-longitude_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_fixedlocationsettingspage-set_location_message_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_fixedlocationsettingspage-change_location"] = new List<PlaceholderInfo>(),
                        ["-presentation_fixedlocationsettingspage-set_location"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// The same named-to-positional rewrite as the other classes. For any of the six
                /// keys here it returns localizedValue unchanged, because each list is empty.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // With an empty list the loop would run zero times anyway. Checking Count
                    // still returns before any string work is done.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        // Example: a list [lat, lon] turns "{lat}, {lon}" into "{0}, {1}".
                        // Swapping the list order would swap the numbers instead.
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    // Returns either the original reference or a newly built string, depending on
                    // whether any replacement ran.
                    return localizedValue;
                }

                public string Title => Strings.Get("-presentation_fixedlocationsettingspage-title");
                public string LatitudeTextBlockText => Strings.Get("-presentation_fixedlocationsettingspage-latitude_text_block_text");
                public string LongitudeTextBlockText => Strings.Get("-presentation_fixedlocationsettingspage-longitude_text_block_text");
                public string SetLocationMessageTextBlockText => Strings.Get("-presentation_fixedlocationsettingspage-set_location_message_text_block_text");
                /// <summary>
                /// "change_location" and "set_location" are separate keys. Dictionary and store
                /// lookups compare whole keys, so one never matches the other.
                /// </summary>
                public string ChangeLocation => Strings.Get("-presentation_fixedlocationsettingspage-change_location");
                public string SetLocation => Strings.Get("-presentation_fixedlocationsettingspage-set_location");

                /// <summary>
                /// Example: GetKeyDirectly("latitude_text_block_text") builds the key that
                /// LatitudeTextBlockText reads, but returns defaultValue instead of a blank result.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_fixedlocationsettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Holds a name for brace matching and a type name that the rewrite never reads.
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
            /// <summary>
            /// Serves the flight plan texts under "-presentation_flightplan-". The ten keys in the
            /// table match the ten properties, each with an empty placeholder list.
            /// </summary>
            public sealed class FlightplanResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_flightplan-flight_identifier_not_valid"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-flight_id_text_box_tooltipservice_tooltip"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-flight_plan_feature_explanation_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-flight_plan_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-icao_flight_id_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-no_flight_plan_text_block_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-owner_text_box_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-type_text_box_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-no_flight_information_found"] = new List<PlaceholderInfo>(),
                        ["-presentation_flightplan-error_retrieving_fligh_plan_info"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Rewrites named tokens to positions using this class's table. None of its keys
                /// has placeholders, so every lookup takes the early return.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // Both the "not in table" case and the "no placeholders" case fall through to
                    // the same unchanged return value.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        // The name match includes the braces, so text such as "{{owner}}" or
                        // "owner" without braces does not match in the same way as "{owner}".
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    // The same string comes back when nothing was replaced.
                    return localizedValue;
                }

                public string FlightIdentifierNotValid => Strings.Get("-presentation_flightplan-flight_identifier_not_valid");
                public string FlightIdTextBoxTooltipserviceTooltip => Strings.Get("-presentation_flightplan-flight_id_text_box_tooltipservice_tooltip");
                public string FlightPlanFeatureExplanationTextBlockText => Strings.Get("-presentation_flightplan-flight_plan_feature_explanation_text_block_text");
                public string FlightPlanTextBlockText => Strings.Get("-presentation_flightplan-flight_plan_text_block_text");
                public string IcaoFlightIdTextBlockText => Strings.Get("-presentation_flightplan-icao_flight_id_text_block_text");
                public string NoFlightPlanTextBlockText => Strings.Get("-presentation_flightplan-no_flight_plan_text_block_text");
                public string OwnerTextBoxText => Strings.Get("-presentation_flightplan-owner_text_box_text");
                public string TypeTextBoxText => Strings.Get("-presentation_flightplan-type_text_box_text");
                public string NoFlightInformationFound => Strings.Get("-presentation_flightplan-no_flight_information_found");
                /// <summary>
                /// The key suffix "error_retrieving_fligh_plan_info" is spelled the same way in the
                /// table and in this getter. Lookups match it character for character, so the
                /// stored resource must carry that exact key.
                /// </summary>
                public string ErrorRetrievingFlighPlanInfo => Strings.Get("-presentation_flightplan-error_retrieving_fligh_plan_info");

                /// <summary>
                /// Example: GetKeyDirectly("owner_text_box_text") resolves to
                /// "-presentation_flightplan-owner_text_box_text", the key OwnerTextBoxText reads.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_flightplan-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Private per-class copy; entries in this class's table can only be of this type.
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
            /// <summary>
            /// Serves the forecast blade, which has a single key,
            /// "-presentation_forecastblade-title". It has both a table entry and a property, and
            /// the entry has an empty placeholder list.
            /// </summary>
            public sealed class ForecastbladeResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_forecastblade-title"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// With one key and an empty list, every call returns its input. The table lookup
                /// still decides that, so adding placeholders to the entry would change the output
                /// without any change here.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Reads the title with a fresh store lookup on each access.
                /// </summary>
                public string Title => Strings.Get("-presentation_forecastblade-title");

                /// <summary>
                /// Any suffix is accepted. GetKeyDirectly("title") matches Title except for the
                /// default substituted on a blank result.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_forecastblade-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Name and type name for a placeholder. Only Name would reach the rewritten text.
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
            /// <summary>
            /// Serves the fronts settings page under "-presentation_frontssettingspage-", with two
            /// keys and no placeholders.
            /// </summary>
            public sealed class FrontssettingspageResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_frontssettingspage-opacity_text_box_text"] = new List<PlaceholderInfo>(),
                        ["-presentation_frontssettingspage-title"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Same rewrite logic bound to this class's table. Keys from other pages, even with
                /// similar suffixes, are not found here and pass through unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// The suffix here is "opacity_text_box_text", which differs from the
                /// "opacity_text_block_text" keys of other pages. Each property must use its own
                /// page's exact key.
                /// </summary>
                public string OpacityTextBoxText => Strings.Get("-presentation_frontssettingspage-opacity_text_box_text");
                public string Title => Strings.Get("-presentation_frontssettingspage-title");

                /// <summary>
                /// The prefix is fixed per class, so a suffix is resolved only under the fronts
                /// page prefix.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_frontssettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Private to this class; not interchangeable with the sibling PlaceholderInfo
                /// types.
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
            /// <summary>
            /// Serves the full-screen video player under "-presentation_fullscreenvideoplayer-".
            /// Its only key is the full-screen button tooltip, which has no placeholders.
            /// </summary>
            public sealed class FullscreenvideoplayerResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_fullscreenvideoplayer-fullscreen_button_tooltipservice_tooltip"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Positional rewrite against this class's one-entry table. Its single key has an
                /// empty list, so the text is returned unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Reads the tooltip text fresh on each access, with no fallback for a blank
                /// result.
                /// </summary>
                public string FullscreenButtonTooltipserviceTooltip => Strings.Get("-presentation_fullscreenvideoplayer-fullscreen_button_tooltipservice_tooltip");

                /// <summary>
                /// Example: GetKeyDirectly("fullscreen_button_tooltipservice_tooltip") reads the
                /// same key as the property above, substituting defaultValue if the result is
                /// blank.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_fullscreenvideoplayer-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Name and type name for a placeholder. Position in a list decides its number.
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
            /// <summary>
            /// Serves the hail settings page under "-presentation_hailsettingspage-", with a title
            /// key and an opacity label key, neither with placeholders.
            /// </summary>
            public sealed class HailsettingspageResources
            {
                // Build a lookup table of key -> placeholders in zero-based argument order
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                    new(StringComparer.Ordinal)
                    {
                        ["-presentation_hailsettingspage-title"] = new List<PlaceholderInfo>(),
                        ["-presentation_hailsettingspage-opacity_text_block_text"] = new List<PlaceholderInfo>(),
                    };

                /// <summary>
                /// Same rewrite as its siblings: the key is looked up ordinally, and if an entry
                /// with a non-empty list exists, each "{Name}" becomes its position.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// The title key includes this page's prefix, so it is distinct from the other
                /// pages' "-title" keys in the store.
                /// </summary>
                public string Title => Strings.Get("-presentation_hailsettingspage-title");
                /// <summary>
                /// Reads the opacity label with no placeholder rewriting and no fallback.
                /// </summary>
                public string OpacityTextBlockText => Strings.Get("-presentation_hailsettingspage-opacity_text_block_text");

                /// <summary>
                /// Blank results from Strings.Get turn into defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_hailsettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// A private holder for one placeholder's name and type name.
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
            public sealed partial class HelppageResources
            {
                /// <summary>
                /// Uses the help page class's own _placeholderCache in the same way as its
                /// siblings. An absent key or an empty list returns the input, and otherwise each
                /// "{Name}" becomes the index of its entry.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;

                    // Walk across placeholders in order
                    for (var index = 0; index < placeholders.Count; index++)
                    {
                        // Example: a list [topic] turns "See {topic}" into "See {0}". An identical
                        // name further down the list would find nothing left to replace.
                        var info = placeholders[index];
                        // Replace {Name} with {index}
                        localizedValue = localizedValue.Replace($"{{{info.Name}}}", $"{{{index}}}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Reads "-presentation_helppage-title" fresh on each access, returning whatever
                /// Strings.Get gives, including null or empty.
                /// </summary>
                public string Title => Strings.Get("-presentation_helppage-title");
            }
        }
    }
}
