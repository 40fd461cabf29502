/*
 * Exposes the layer-banner strings, most as plain lookups and one as a format template.
 * SpcOutlookLayerNameFormat reads the template and has NumericRewrite swap its named placeholders
 * {day} and {type} for {0} and {1}, following the static table. It then fills them with
 * string.Format. The entry order for that key in the table therefore has to match the argument
 * order of the string.Format call.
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
            public sealed class MessagelayerbannerResources
            {
                /// <summary>
                /// Walks the key's placeholder list in order and replaces "{name}" with "{index}".
                /// A key missing from the table, or one with an empty list, returns the input
                /// unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        // Text that already uses {0} and {1} has nothing to replace and passes
                        // through as it is, which string.Format still accepts.
                        localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                public string ShowToggleContextLayerOnMap => Strings.Get("-presentation_messagelayerbanner-show_toggle_context_layer_on_map");
                public string RoadWeather => Strings.Get("-presentation_messagelayerbanner-road_weather");
                public string Winds => Strings.Get("-presentation_messagelayerbanner-winds");
                public string AirQuality => Strings.Get("-presentation_messagelayerbanner-air_quality");
                public string TempMarkers => Strings.Get("-presentation_messagelayerbanner-temp_markers");
                public string Clouds => Strings.Get("-presentation_messagelayerbanner-clouds");
                public string WeatherAlerts => Strings.Get("-presentation_messagelayerbanner-weather_alerts");
                public string HurricaneTracker => Strings.Get("-presentation_messagelayerbanner-hurricane_tracker");
                public string Fronts => Strings.Get("-presentation_messagelayerbanner-fronts");
                public string Photos => Strings.Get("-presentation_messagelayerbanner-photos");
                public string Aviation => Strings.Get("-presentation_messagelayerbanner-aviation");
                public string LiveCameras => Strings.Get("-presentation_messagelayerbanner-live_cameras");
                public string StormChasers => Strings.Get("-presentation_messagelayerbanner-storm_chasers");
                public string Earthquakes => Strings.Get("-presentation_messagelayerbanner-earthquakes");
                public string PowerOutages => Strings.Get("-presentation_messagelayerbanner-power_outages");
                public string Wildfires => Strings.Get("-presentation_messagelayerbanner-wildfires");
                public string Droughts => Strings.Get("-presentation_messagelayerbanner-droughts");
                public string AvalancheDangers => Strings.Get("-presentation_messagelayerbanner-avalanche_dangers");
                /// <summary>
                /// Returns the template untouched, with its named placeholders still in it;
                /// SpcOutlookLayerNameFormat is the way to get it filled.
                /// </summary>
                public string SpcOutlookLayerName => Strings.Get("-presentation_messagelayerbanner-spc_outlook_layer_name");

                public string SpcOutlookLayerNameFormat(string day, string type)
                {
                    // Example: if the template reads "Day {day} {type} Outlook", the rewrite gives
                    // "Day {0} {1} Outlook", and day "2" with type "Severe" yields "Day 2 Severe
                    // Outlook". A brace name in the translation that isn't in the table stays
                    // non-numeric, and string.Format then throws FormatException.
                    return string.Format(NumericRewrite(SpcOutlookLayerName, "-presentation_messagelayerbanner-spc_outlook_layer_name"), day, type);
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Null and empty results both give defaultValue, so the caller can't tell a
                    // missing key from an empty translation.
                    var value = Strings.Get("-presentation_messagelayerbanner-" + key);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Ordinal, shared table. spc_outlook_layer_name is the only key with placeholders,
                /// listed as day then type, so day becomes {0} and type becomes {1}.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
        ["-presentation_messagelayerbanner-show_toggle_context_layer_on_map"] = new() { },
        ["-presentation_messagelayerbanner-road_weather"] = new() { },
        ["-presentation_messagelayerbanner-winds"] = new() { },
        ["-presentation_messagelayerbanner-air_quality"] = new() { },
        ["-presentation_messagelayerbanner-temp_markers"] = new() { },
        ["-presentation_messagelayerbanner-clouds"] = new() { },
        ["-presentation_messagelayerbanner-weather_alerts"] = new() { },
        ["-presentation_messagelayerbanner-hurricane_tracker"] = new() { },
        ["-presentation_messagelayerbanner-fronts"] = new() { },
        ["-presentation_messagelayerbanner-photos"] = new() { },
        ["-presentation_messagelayerbanner-aviation"] = new() { },
        ["-presentation_messagelayerbanner-live_cameras"] = new() { },
        ["-presentation_messagelayerbanner-storm_chasers"] = new() { },
        ["-presentation_messagelayerbanner-earthquakes"] = new() { },
        ["-presentation_messagelayerbanner-power_outages"] = new() { },
        ["-presentation_messagelayerbanner-wildfires"] = new() { },
        ["-presentation_messagelayerbanner-droughts"] = new() { },
        ["-presentation_messagelayerbanner-avalanche_dangers"] = new() { },
        ["-presentation_messagelayerbanner-spc_outlook_layer_name"] = new() { new PlaceholderInfo("day", "string"), new PlaceholderInfo("type", "string"),  },
                };

                /// <summary>
                /// Name is what NumericRewrite matches between the braces; TypeName records the
                /// argument type, which is "string" for both entries here.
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
