/*
 * Provides localized map hover and forecast widget text as properties, each reading a fixed key
 * through Strings.Get on every access. Text with named placeholders goes through a per-class table
 * that lists the names in order. NumericRewrite turns each "{name}" into "{index}" so
 * string.Format can fill the slots from the matching Format method's arguments in that same order.
 * GetKeyDirectly builds a key from the class prefix plus a suffix and falls back to a default when
 * the lookup yields null or empty. Each class has its own private table and PlaceholderInfo, so a
 * rewrite only sees keys listed in that class.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class TectonicwinuiResources{
        public sealed partial class MapdelegateResources{
            public sealed partial class MousehoverResources{
                public sealed partial class RoadforecastResources{
                    /// <summary>
                    /// Lists every road forecast key with an empty placeholder list, so these texts
                    /// have no named slots to rewrite. StringComparer.Ordinal makes the key match
                    /// exact and case-sensitive.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                        new(StringComparer.Ordinal)
                        {
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-road_weather"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_patches"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_with_snow"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_patches_melting_snow"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_with_rain"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-wet_patches_from_previous_rain"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-freezing_rain"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-slushy_patches"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-slushy_patches_melting_snow"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-frozen_from_snow"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-frozen_patches_from_previous_snow"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_roadforecast-frozen_patches_black_ice"] = []
                        };

                    /// <summary>
                    /// Describes one named slot. Name is searched for as "{Name}" in the text, and
                    /// the slot's position in its list becomes the numeric index it is rewritten
                    /// to.
                    /// </summary>
                    private sealed class PlaceholderInfo(string name, string typeName)
                    {
                        public string Name { get; } = name;
                        public string TypeName { get; } = typeName;
                    }
                }
                /// <summary>
                /// Serves the smoke hover texts. None of them takes arguments, so each property
                /// returns the looked-up text as is.
                /// </summary>
                public sealed class SmokeResources{
                    /// <summary>
                    /// Converts named placeholders to numeric ones for the given key by walking
                    /// that key's list in order. For example, list ["percent"] turns "{percent}%"
                    /// into "{0}%".
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                    // A key missing from the table and a key with an empty list both return the
                    // text unchanged. Every smoke entry is empty, so smoke text always comes back
                    // as given.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var ph = placeholders[i];
                        // string.Replace replaces every occurrence, so a name used twice maps both
                        // uses to the same index. A "{name}" not in the list stays as it is, and
                        // string.Format would then throw FormatException on it.
                        localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }
                    /// <summary>
                    /// Keys here must be the full prefixed keys used by the properties, because
                    /// NumericRewrite looks them up by exact ordinal match.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                        new(StringComparer.Ordinal)
                        {
                            ["-tectonicwinui_mapdelegate_mousehover_smoke-smoke_hazard"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_smoke-low"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_smoke-medium"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_smoke-high"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_smoke-unavailable"] = []
                        };

                    private sealed class PlaceholderInfo(string name, string typeName)
                    {
                        public string Name { get; } = name;
                        public string TypeName { get; } = typeName;
                    }
                    /// <summary>
                    /// Strings.Get is called on each read and nothing is cached here, so a later
                    /// language change shows up the next time the property is read.
                    /// </summary>
                    public string SmokeHazard => Strings.Get("-tectonicwinui_mapdelegate_mousehover_smoke-smoke_hazard");
public string Low => Strings.Get("-tectonicwinui_mapdelegate_mousehover_smoke-low");
public string Medium => Strings.Get("-tectonicwinui_mapdelegate_mousehover_smoke-medium");
public string High => Strings.Get("-tectonicwinui_mapdelegate_mousehover_smoke-high");
public string Unavailable => Strings.Get("-tectonicwinui_mapdelegate_mousehover_smoke-unavailable");
                    /// <summary>
                    /// Gets a localized string directly by resource key (alternative access method)
                    /// </summary>
                    /// <param name="key">The resource key (without Resources. prefix)</param>
                    /// <param name="defaultValue">Default value if key not found</param>
                    /// <returns>Localized string or default value</returns>
                    public string GetKeyDirectly(string key, string defaultValue = "")
                    {
                        // A suffix of "low" gives
                        // "-tectonicwinui_mapdelegate_mousehover_smoke-low", which is the same key
                        // the Low property uses.
                        var resourceKey = "-tectonicwinui_mapdelegate_mousehover_smoke-" + key;
                        var result = Strings.Get(resourceKey);
                        // A lookup that returns an empty string is treated the same as a missing
                        // key, so the caller receives defaultValue in both cases.
                        return !string.IsNullOrEmpty(result) ? result : defaultValue;
                    }
                }
                /// <summary>
                /// Serves the convective outlook hover texts. Several of them take arguments, so
                /// for those keys a raw property is paired with a Format method.
                /// </summary>
                public sealed class SpcoutlookResources{
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                    // When the key is missing or has no placeholders, this returns the text
                    // untouched and string.Format then only processes any numeric or escaped
                    // braces already present.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var ph = placeholders[i];
                        // The index comes from the name's place in the list, not from where the
                        // name appears in the text. A translation can therefore reorder
                        // placeholders, and "{cigLabel}: {riskTitle}" becomes "{1}: {0}".
                        localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }
                    /// <summary>
                    /// The order of names in each list must match the parameter order of the
                    /// matching Format method. title_with_cig_format lists riskTitle and then
                    /// cigLabel, which matches TitleWithCigFormatFormat(riskTitle, cigLabel).
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                        new(StringComparer.Ordinal)
                        {
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-subtitle_format"] = 
                            [
                                new PlaceholderInfo("day", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_hail_format"] = 
                            [
                                new PlaceholderInfo("percent", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_tornado_format"] = 
                            [
                                new PlaceholderInfo("percent", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_wind_format"] = 
                            [
                                new PlaceholderInfo("percent", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_any_severe_risk_format"] = 
                            [
                                new PlaceholderInfo("percent", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_general"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_marginal"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_slight"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_enhanced"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_moderate"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_high"] = [],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_hail_format"] = 
                            [
                                new PlaceholderInfo("cigLabel", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_tornado_format"] = 
                            [
                                new PlaceholderInfo("cigLabel", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_wind_format"] = 
                            [
                                new PlaceholderInfo("cigLabel", "string")
                            ],
                            ["-tectonicwinui_mapdelegate_mousehover_spcoutlook-title_with_cig_format"] = 
                            [
                                new PlaceholderInfo("riskTitle", "string"),
                                new PlaceholderInfo("cigLabel", "string")
                            ]
                        };

                    private sealed class PlaceholderInfo(string name, string typeName)
                    {
                        public string Name { get; } = name;
                        public string TypeName { get; } = typeName;
                    }
                    public string SubtitleFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-subtitle_format");
                        /// <summary>
                        /// The text is fetched, its "{day}" is rewritten to "{0}", and it is then
                        /// formatted with day. A translation such as "{day} outlook" with "Monday"
                        /// yields "Monday outlook".
                        /// </summary>
                        public string SubtitleFormatFormat(string day) => string.Format(NumericRewrite(SubtitleFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-subtitle_format"), day);
public string PercentHailFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_hail_format");
                        /// <summary>
                        /// The same rewrite applies to the hail, tornado, wind and any-severe
                        /// percent texts: "{percent}" becomes "{0}" and is filled with the percent
                        /// string as given, with no number formatting here.
                        /// </summary>
                        public string PercentHailFormatFormat(string percent) => string.Format(NumericRewrite(PercentHailFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_hail_format"), percent);
public string PercentTornadoFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_tornado_format");
                        public string PercentTornadoFormatFormat(string percent) => string.Format(NumericRewrite(PercentTornadoFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_tornado_format"), percent);
public string PercentWindFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_wind_format");
                        public string PercentWindFormatFormat(string percent) => string.Format(NumericRewrite(PercentWindFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_wind_format"), percent);
public string PercentAnySevereRiskFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_any_severe_risk_format");
                        public string PercentAnySevereRiskFormatFormat(string percent) => string.Format(NumericRewrite(PercentAnySevereRiskFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-percent_any_severe_risk_format"), percent);
/// <summary>
/// The categorical labels have empty placeholder lists and no Format variant, so they are returned
/// straight from Strings.Get.
/// </summary>
public string CategoricalGeneral => Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_general");
public string CategoricalMarginal => Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_marginal");
public string CategoricalSlight => Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_slight");
public string CategoricalEnhanced => Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_enhanced");
public string CategoricalModerate => Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_moderate");
public string CategoricalHigh => Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-categorical_high");
public string CigHailFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_hail_format");
                        /// <summary>
                        /// The three cig texts each take a single cigLabel, which becomes index 0
                        /// after the rewrite.
                        /// </summary>
                        public string CigHailFormatFormat(string cigLabel) => string.Format(NumericRewrite(CigHailFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_hail_format"), cigLabel);
public string CigTornadoFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_tornado_format");
                        public string CigTornadoFormatFormat(string cigLabel) => string.Format(NumericRewrite(CigTornadoFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_tornado_format"), cigLabel);
public string CigWindFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_wind_format");
                        public string CigWindFormatFormat(string cigLabel) => string.Format(NumericRewrite(CigWindFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-cig_wind_format"), cigLabel);
public string TitleWithCigFormat =>Strings.Get("-tectonicwinui_mapdelegate_mousehover_spcoutlook-title_with_cig_format");
                        /// <summary>
                        /// This is the only text here with two slots. A translation such as
                        /// "{riskTitle} ({cigLabel})" becomes "{0} ({1})" and is then filled with
                        /// riskTitle and cigLabel in that order.
                        /// </summary>
                        public string TitleWithCigFormatFormat(string riskTitle, string cigLabel) => string.Format(NumericRewrite(TitleWithCigFormat, "-tectonicwinui_mapdelegate_mousehover_spcoutlook-title_with_cig_format"), riskTitle, cigLabel);
                    /// <summary>
                    /// Gets a localized string directly by resource key (alternative access method)
                    /// </summary>
                    /// <param name="key">The resource key (without Resources. prefix)</param>
                    /// <param name="defaultValue">Default value if key not found</param>
                    /// <returns>Localized string or default value</returns>
                    public string GetKeyDirectly(string key, string defaultValue = "")
                    {
                        // The suffix is appended to the outlook prefix without any check, so
                        // passing a full key would double the prefix.
                        var resourceKey = "-tectonicwinui_mapdelegate_mousehover_spcoutlook-" + key;
                        var result = Strings.Get(resourceKey);
                        // Text fetched this way is returned raw and is not passed through
                        // NumericRewrite, so named placeholders stay in their "{name}" form.
                        return !string.IsNullOrEmpty(result) ? result : defaultValue;
                    }
                }
                /// <summary>
                /// Serves the time-of-arrival hover text. Its one key has no placeholders.
                /// </summary>
                public sealed class TimeofarrivalResources{
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                    // The only entry in this table is empty, so the method returns its input
                    // unchanged for every key.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var ph = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                        new(StringComparer.Ordinal)
                        {
                            ["-tectonicwinui_mapdelegate_mousehover_timeofarrival-wind_speed"] = []
                        };

                    private sealed class PlaceholderInfo(string name, string typeName)
                    {
                        public string Name { get; } = name;
                        public string TypeName { get; } = typeName;
                    }
                    /// <summary>
                    /// The value is read fresh from Strings.Get on each access.
                    /// </summary>
                    public string WindSpeed => Strings.Get("-tectonicwinui_mapdelegate_mousehover_timeofarrival-wind_speed");
                    /// <summary>
                    /// Gets a localized string directly by resource key (alternative access method)
                    /// </summary>
                    /// <param name="key">The resource key (without Resources. prefix)</param>
                    /// <param name="defaultValue">Default value if key not found</param>
                    /// <returns>Localized string or default value</returns>
                    public string GetKeyDirectly(string key, string defaultValue = "")
                    {
                        // The result is the time-of-arrival prefix plus the suffix. For example,
                        // "wind_speed" gives the same key that WindSpeed uses.
                        var resourceKey = "-tectonicwinui_mapdelegate_mousehover_timeofarrival-" + key;
                        var result = Strings.Get(resourceKey);
                        return !string.IsNullOrEmpty(result) ? result : defaultValue;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Groups widget text. It holds one ForecastwidgetResources instance and keeps its own empty
    /// placeholder table.
    /// </summary>
    public sealed class WidgetsResources
    {
        /// <summary>
        /// Created once per WidgetsResources instance and returned on every read after that. The
        /// widget's strings themselves are still looked up on each property access.
        /// </summary>
        public ForecastwidgetResources Forecastwidget { get; } = new();

        public sealed class ForecastwidgetResources
        {
            /// <summary>
            /// This reads the forecast widget's own table, not the outer WidgetsResources table,
            /// because the nearer static field is the one the name resolves to.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // Every forecast widget entry has an empty list, so this returns the text
                // unchanged.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// These are plain tab, label and alternate-text strings. None of them takes arguments.
            /// </summary>
            public string NextTwoHoursTab => Strings.Get("-widgets_forecastwidget-next_two_hours_tab");
public string HourlyTab => Strings.Get("-widgets_forecastwidget-hourly_tab");
public string ChangeForecastLocation => Strings.Get("-widgets_forecastwidget-change_forecast_location");
public string NowcastNotAvailable => Strings.Get("-widgets_forecastwidget-nowcast_not_available");
public string TodaysTemperaturesAlt => Strings.Get("-widgets_forecastwidget-todays_temperatures_alt");
public string CurrentConditionsAlt => Strings.Get("-widgets_forecastwidget-current_conditions_alt");
public string PrecipitationChanceAlt => Strings.Get("-widgets_forecastwidget-precipitation_chance_alt");
public string NowcastGraphAlt => Strings.Get("-widgets_forecastwidget-nowcast_graph_alt");
            /// <summary>
            /// Gets a localized string directly by resource key (alternative access method)
            /// </summary>
            /// <param name="key">The resource key (without Resources. prefix)</param>
            /// <param name="defaultValue">Default value if key not found</param>
            /// <returns>Localized string or default value</returns>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // The suffix is joined to "-widgets_forecastwidget-". For example, "hourly_tab"
                // resolves to the same key as HourlyTab.
                var resourceKey = "-widgets_forecastwidget-" + key;
                var result = Strings.Get(resourceKey);
                // An empty translation falls through to defaultValue, the same as a missing one.
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }

            /// <summary>
            /// Every widget key is listed with an empty list. A key that later gains a placeholder
            /// would need its names added here, in parameter order, for the rewrite to apply.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-widgets_forecastwidget-next_two_hours_tab"] = [],
                    ["-widgets_forecastwidget-hourly_tab"] = [],
                    ["-widgets_forecastwidget-change_forecast_location"] = [],
                    ["-widgets_forecastwidget-nowcast_not_available"] = [],
                    ["-widgets_forecastwidget-todays_temperatures_alt"] = [],
                    ["-widgets_forecastwidget-current_conditions_alt"] = [],
                    ["-widgets_forecastwidget-precipitation_chance_alt"] = [],
                    ["-widgets_forecastwidget-nowcast_graph_alt"] = []
                };

            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;
                public string TypeName { get; } = typeName;
            }
        }

        /// <summary>
        /// This table is created empty and nothing shown adds to it, so the outer NumericRewrite
        /// finds no key and returns its input unchanged.
        /// </summary>
        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new(StringComparer.Ordinal);

        /// <summary>
        /// This PlaceholderInfo is separate from the nested classes' own types of the same name, so
        /// it is used only by the outer table.
        /// </summary>
        private sealed class PlaceholderInfo(string name, string typeName)
        {
            public string Name { get; } = name;
            public string TypeName { get; } = typeName;
        }
    

        private static string NumericRewrite(string localizedValue, string key)
        {
            // With the outer table empty, TryGetValue always fails here and the original text is
            // returned.
            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
            {
                return localizedValue;
            }

            for (var i = 0; i < placeholders.Count; i++)
            {
                var ph = placeholders[i];
                // The replacement builds "{" + i + "}", so the first listed name becomes "{0}",
                // the second "{1}", and so on.
                localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
            }

            return localizedValue;
        }
    }
}
