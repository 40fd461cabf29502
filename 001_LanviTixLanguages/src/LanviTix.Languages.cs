/*
 * Exposes localized UI text for several presentation pages and dialogs, with one nested class per
 * page; each text is fetched from Strings.Get under a fixed key built from a page prefix plus an
 * item name. Each class repeats the same three parts: read-only properties for its known keys,
 * GetKeyDirectly for callers that build the item name at run time and need a fallback, and a
 * private cache that lists, per key, the named placeholders NumericRewrite turns into numbered
 * ones. Every placeholder list shown here is empty, so NumericRewrite returns its input unchanged
 * for each listed key. The classes keep no state beyond their static, read-only caches.
 */
using Microsoft.Windows.ApplicationModel.Resources;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class HurricanespageResources
            {
                /// <summary>
                /// Holds one named placeholder of a resource string together with a type name. Both
                /// values are set once in the constructor and exposed through getter-only
                /// properties, so an instance cannot change after it is built. NumericRewrite only
                /// reads Name; a placeholder's position in its list is what decides the number it
                /// is rewritten to.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// The text between the braces of a placeholder, without the braces themselves;
                    /// NumericRewrite adds "{" and "}" around it when it searches the resource
                    /// string.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Stored alongside the name; NumericRewrite does not read it.
                    /// </summary>
                    public string TypeName { get; }
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }

                /// <summary>
                /// Maps each full resource key of this page to its ordered placeholder list.
                /// Lookups are ordinal, so they are case-sensitive and culture-independent: a key
                /// must match exactly, prefix included. Every list here is empty, which means none
                /// of these strings has placeholders to rewrite. The dictionary is built once, when
                /// the class is first used, and the field is readonly, so it cannot be swapped for
                /// another dictionary after that.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
                {
                    ["-presentation_hurricanespage-title"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-gusts_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-pressure_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-ground_speed_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-course_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-location_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-discussion_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-wind_speed_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-retrieving_historical_hurricane_details_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanespage-error_text_block_text"] = new List<PlaceholderInfo>{},
                };
            }

            /// <summary>
            /// Localized strings for the v3 hurricanes page. Each key starts with
            /// "-presentation_hurricanesv3page-".
            /// </summary>
            public sealed class Hurricanesv3pageResources
            {
                /// <summary>
                /// Turns named placeholders into numbered ones for String.Format-style use. A
                /// placeholder's number is its index in the key's cache list. For example, if the
                /// list for a key held "count" and then "city", the text "{city} has {count}" would
                /// become "{1} has {0}". If the key is not in the cache, or its list is empty, the
                /// value comes back untouched. That also holds for a null value; with a non-empty
                /// list, a null value would throw on Replace.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // One lookup handles two cases, a key that is not listed and a key with no
                    // placeholders, and both return early without changing the text.
                    if (!_placeholderCache.TryGetValue(key, out var map) || map.Count == 0)
                        return localizedValue;
                    // Indices run in list order, so reordering a list changes which argument each
                    // placeholder is bound to.
                    for (var zeroBasedIndex = 0; zeroBasedIndex < map.Count; zeroBasedIndex++)
                    {
                        var placeholder = map[zeroBasedIndex];
                        // Replace is ordinal and replaces every occurrence, so a placeholder used
                        // twice gets the same number both times. A name that does not appear in
                        // the text leaves it unchanged.
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + zeroBasedIndex + "}");
                    }
                    // Returns the text after all of its placeholders have been rewritten.
                    return localizedValue;
                }

                /// <summary>
                /// Each access calls Strings.Get again; nothing is cached here. The result is
                /// returned as is, without going through NumericRewrite or a fallback.
                /// </summary>
                public string Direction => Strings.Get("-presentation_hurricanesv3page-direction");

                public string Distance => Strings.Get("-presentation_hurricanesv3page-distance");

                public string Place => Strings.Get("-presentation_hurricanesv3page-place");


                /// <summary>
                /// Gets a localized string for the specified key directly, returning the default value when missing.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The caller passes only the item name. For example, "place" becomes
                    // "-presentation_hurricanesv3page-place", which is the same key the Place
                    // property reads. A null key joins as an empty string, so the prefix alone is
                    // looked up.
                    var resourceKey = "-presentation_hurricanesv3page-" + key;
                    var value = Strings.Get(resourceKey);
                    // A null or empty result falls back to defaultValue, which is "" unless the
                    // caller gives one. An empty translation therefore cannot be told apart from a
                    // missing one.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Same shape as the other pages' placeholder type. It is private to this class, so
                /// each page's cache uses its own copy of the type.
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
                /// Placeholder lists for the three v3 hurricanes keys. All of them are empty, so
                /// NumericRewrite leaves those strings as they are.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
                {
                    ["-presentation_hurricanesv3page-direction"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanesv3page-distance"] = new List<PlaceholderInfo>{},
                    ["-presentation_hurricanesv3page-place"] = new List<PlaceholderInfo>{},
                };
            }
            /// <summary>
            /// Localized strings for the images page, looked up under the
            /// "-presentation_imagespage-" prefix.
            /// </summary>
            public sealed class ImagespageResources
            {
                /// <summary>
                /// Works the same way as the other pages' NumericRewrite, but only against this
                /// class's own cache. A key from another page is not found there, so its text is
                /// returned unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // A missing key or an empty list returns early. For every key listed below,
                    // the list is empty.
                    if (!_placeholderCache.TryGetValue(key, out var map) || map.Count == 0)
                        return localizedValue;
                    for (var zeroBasedIndex = 0; zeroBasedIndex < map.Count; zeroBasedIndex++)
                    {
                        var placeholder = map[zeroBasedIndex];
                        // Each "{name}" becomes "{index}", where the index is the placeholder's
                        // position in the list, counting from zero.
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + zeroBasedIndex + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Reads the text fresh on every access, with no default applied; whatever
                /// Strings.Get returns for this key is passed straight through.
                /// </summary>
                public string MyImagesTextBlockText => Strings.Get("-presentation_imagespage-my_images_text_block_text");

                public string NearbyImagesTextBlockText => Strings.Get("-presentation_imagespage-nearby_images_text_block_text");

                public string Title => Strings.Get("-presentation_imagespage-title");

                public string TopImagesTextBlockText => Strings.Get("-presentation_imagespage-top_images_text_block_text");


                /// <summary>
                /// Gets a localized string for the specified key directly, returning the default value when missing.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // For example, "title" becomes "-presentation_imagespage-title", the same key
                    // the Title property reads.
                    var resourceKey = "-presentation_imagespage-" + key;
                    var value = Strings.Get(resourceKey);
                    // The fallback is applied only here. The properties above return the raw
                    // lookup result, even when it is empty.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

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
                /// Lists the four images-page keys that the properties read, each with an empty
                /// placeholder list.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
                {
                    ["-presentation_imagespage-my_images_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_imagespage-nearby_images_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_imagespage-title"] = new List<PlaceholderInfo>{},
                    ["-presentation_imagespage-top_images_text_block_text"] = new List<PlaceholderInfo>{},
                };
            }
            /// <summary>
            /// Localized strings for the import-presets dialog: its title, the texts of its three
            /// buttons, and the append prompt.
            /// </summary>
            public sealed class ImportpresetsdialogResources
            {
                /// <summary>
                /// Same logic as the other pages, scoped to the dialog's keys. Because every list
                /// is empty, the loop never runs for a listed key.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var map) || map.Count == 0)
                        return localizedValue;
                    for (var zeroBasedIndex = 0; zeroBasedIndex < map.Count; zeroBasedIndex++)
                    {
                        var placeholder = map[zeroBasedIndex];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + zeroBasedIndex + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// The property names mirror the key suffixes. For example,
                /// import_presets_dialog_root_title maps to ImportPresetsDialogRootTitle.
                /// </summary>
                public string ImportPresetsDialogRootTitle => Strings.Get("-presentation_importpresetsdialog-import_presets_dialog_root_title");

                public string ImportPresetsDialogRootClosebuttontext => Strings.Get("-presentation_importpresetsdialog-import_presets_dialog_root_closebuttontext");

                public string ImportPresetsDialogRootPrimarybuttontext => Strings.Get("-presentation_importpresetsdialog-import_presets_dialog_root_primarybuttontext");

                public string ImportPresetsDialogRootSecondarybuttontext => Strings.Get("-presentation_importpresetsdialog-import_presets_dialog_root_secondarybuttontext");

                /// <summary>
                /// The only item of this dialog whose key is not under the
                /// import_presets_dialog_root prefix.
                /// </summary>
                public string WouldYouLikeToAppendTextBoxText => Strings.Get("-presentation_importpresetsdialog-would_you_like_to_append_text_box_text");


                /// <summary>
                /// Gets a localized string for the specified key directly, returning the default value when missing.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Items are named by their suffix after "-presentation_importpresetsdialog-".
                    // For example, "would_you_like_to_append_text_box_text" returns the same text
                    // as WouldYouLikeToAppendTextBoxText, or the default when that text is null or
                    // empty.
                    var resourceKey = "-presentation_importpresetsdialog-" + key;
                    var value = Strings.Get(resourceKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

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
                /// One entry per dialog property, five in all, and every list is empty.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
                {
                    ["-presentation_importpresetsdialog-import_presets_dialog_root_title"] = new List<PlaceholderInfo>{},
                    ["-presentation_importpresetsdialog-import_presets_dialog_root_closebuttontext"] = new List<PlaceholderInfo>{},
                    ["-presentation_importpresetsdialog-import_presets_dialog_root_primarybuttontext"] = new List<PlaceholderInfo>{},
                    ["-presentation_importpresetsdialog-import_presets_dialog_root_secondarybuttontext"] = new List<PlaceholderInfo>{},
                    ["-presentation_importpresetsdialog-would_you_like_to_append_text_box_text"] = new List<PlaceholderInfo>{},
                };
            }
            /// <summary>
            /// Localized strings for the language page: its title, the choose-option prompt, and
            /// the restart message.
            /// </summary>
            public sealed class LanguagepageResources
            {
                /// <summary>
                /// Returns the value unchanged unless the key's cache list has entries; none of
                /// this page's lists has any.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var map) || map.Count == 0)
                        return localizedValue;
                    for (var zeroBasedIndex = 0; zeroBasedIndex < map.Count; zeroBasedIndex++)
                    {
                        var placeholder = map[zeroBasedIndex];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + zeroBasedIndex + "}");
                    }
                    return localizedValue;
                }

                public string Title => Strings.Get("-presentation_languagepage-title");

                public string ChooseOptionMessageText => Strings.Get("-presentation_languagepage-choose_option_message_text");

                /// <summary>
                /// Read under its own key, like the other properties; this class does not process
                /// the message any further.
                /// </summary>
                public string LanguageRestartAppMessageMessage => Strings.Get("-presentation_languagepage-language_restart_app_message_message");


                /// <summary>
                /// Gets a localized string for the specified key directly, returning the default value when missing.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // For example, "choose_option_message_text" becomes
                    // "-presentation_languagepage-choose_option_message_text". An item name with
                    // different casing makes a different key, because resource keys are plain
                    // strings.
                    var resourceKey = "-presentation_languagepage-" + key;
                    var value = Strings.Get(resourceKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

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
                /// Holds the three language-page keys, each with no placeholders.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
                {
                    ["-presentation_languagepage-title"] = new List<PlaceholderInfo>{},
                    ["-presentation_languagepage-choose_option_message_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_languagepage-language_restart_app_message_message"] = new List<PlaceholderInfo>{},
                };
            }
            /// <summary>
            /// Localized labels for the default layers page. It is the largest group here: layer
            /// names, animation labels, the upgrade text and the camera-stream toggle.
            /// </summary>
            public sealed class LayersdefaultpageResources
            {
                /// <summary>
                /// Same name-to-index rewrite as the other pages, against this page's cache. Every
                /// entry here is empty, so each listed key is returned as given.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var map) || map.Count == 0)
                        return localizedValue;
                    for (var zeroBasedIndex = 0; zeroBasedIndex < map.Count; zeroBasedIndex++)
                    {
                        var placeholder = map[zeroBasedIndex];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + zeroBasedIndex + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Every property below follows the same pattern: a fresh Strings.Get call on each
                /// access, with no fallback and no placeholder rewrite.
                /// </summary>
                public string AirQualityTextBlockText => Strings.Get("-presentation_layersdefaultpage-air_quality_text_block_text");

                /// <summary>
                /// The animation labels have keys of their own, separate from the matching
                /// text-block items. For example, AnimationLabelClassic and ClassicTextBlockText
                /// read different keys.
                /// </summary>
                public string AnimationLabelClassic => Strings.Get("-presentation_layersdefaultpage-animation_label_classic");

                public string AnimationLabelHd => Strings.Get("-presentation_layersdefaultpage-animation_label_hd");

                public string AnimationLabelHistorical => Strings.Get("-presentation_layersdefaultpage-animation_label_historical");

                public string AnimationLabelSatelliteImagery => Strings.Get("-presentation_layersdefaultpage-animation_label_satellite_imagery");

                public string AnimationLabelPerStation => Strings.Get("-presentation_layersdefaultpage-animation_label_per_station");

                public string AnimationLabelTempMap => Strings.Get("-presentation_layersdefaultpage-animation_label_temp_map");

                public string AnimationLabelComposite => Strings.Get("-presentation_layersdefaultpage-animation_label_composite");

                public string AviationTextBlockText => Strings.Get("-presentation_layersdefaultpage-aviation_text_block_text");

                public string ClassicTextBlockText => Strings.Get("-presentation_layersdefaultpage-classic_text_block_text");

                public string SatelliteTextBlockText => Strings.Get("-presentation_layersdefaultpage-satellite_text_block_text");

                public string CloudsTextBlockText => Strings.Get("-presentation_layersdefaultpage-clouds_text_block_text");

                public string CustomUserLayerTextBlockText => Strings.Get("-presentation_layersdefaultpage-custom_user_layer_text_block_text");

                public string EarthquakesTextBlockText => Strings.Get("-presentation_layersdefaultpage-earthquakes_text_block_text");

                public string FrontsTextBlockText => Strings.Get("-presentation_layersdefaultpage-fronts_text_block_text");

                public string HiDefTextBlockText => Strings.Get("-presentation_layersdefaultpage-hi_def_text_block_text");

                public string HistoricalTextBlockText => Strings.Get("-presentation_layersdefaultpage-historical_text_block_text");

                public string HurricanesTextBlockText => Strings.Get("-presentation_layersdefaultpage-hurricanes_text_block_text");

                public string LightningLabelText => Strings.Get("-presentation_layersdefaultpage-lightning_label_text");

                public string LightningWarningLabelText => Strings.Get("-presentation_layersdefaultpage-lightning_warning_label_text");

                public string OrbitalTrackingTextBlockText => Strings.Get("-presentation_layersdefaultpage-orbital_tracking_text_block_text");

                public string OutlooksTextBlockText => Strings.Get("-presentation_layersdefaultpage-outlooks_text_block_text");

                public string SpcOutlooksTextBlockText => Strings.Get("-presentation_layersdefaultpage-spc_outlooks_text_block_text");

                public string NextDaySnowForecastTextBlockText => Strings.Get("-presentation_layersdefaultpage-next_day_snow_forecast_text_block_text");

                public string PerStationTextBlockText => Strings.Get("-presentation_layersdefaultpage-per_station_text_block_text");

                public string PowerOutagesTextBlockText => Strings.Get("-presentation_layersdefaultpage-power_outages_text_block_text");

                public string RoadWeatherTextBlockText => Strings.Get("-presentation_layersdefaultpage-road_weather_text_block_text");

                public string SelectedProductTextBlockText => Strings.Get("-presentation_layersdefaultpage-selected_product_text_block_text");

                public string TemperaturesBlockText => Strings.Get("-presentation_layersdefaultpage-temperatures_block_text");

                public string TempMapTextBlockText => Strings.Get("-presentation_layersdefaultpage-temp_map_text_block_text");

                public string Title => Strings.Get("-presentation_layersdefaultpage-title");

                public string TotalSolarTextBlockText => Strings.Get("-presentation_layersdefaultpage-total_solar_text_block_text");

                public string UpgradeTextBlockText => Strings.Get("-presentation_layersdefaultpage-upgrade_text_block_text");

                public string WeatherAlertsTextBlockText => Strings.Get("-presentation_layersdefaultpage-weather_alerts_text_block_text");

                public string WildfiresTextBlockText => Strings.Get("-presentation_layersdefaultpage-wildfires_text_block_text");

                public string HailTextBlockText => Strings.Get("-presentation_layersdefaultpage-hail_text_block_text");

                public string WindsTextBlockText => Strings.Get("-presentation_layersdefaultpage-winds_text_block_text");

                public string HurricanesLiteTextBlockText => Strings.Get("-presentation_layersdefaultpage-hurricanes_lite_text_block_text");

                public string HurricanesLiteTextBlockTryMeText => Strings.Get("-presentation_layersdefaultpage-hurricanes_lite_text_block_try_me_text");

                public string VideoStormChasersTextBlockText => Strings.Get("-presentation_layersdefaultpage-video_storm_chasers_text_block_text");

                public string DroughtsLayerTextBlockText => Strings.Get("-presentation_layersdefaultpage-droughts_layer_text_block_text");

                public string CompositeTextBlockText => Strings.Get("-presentation_layersdefaultpage-composite_text_block_text");

                public string RadarForecastTextBlockText => Strings.Get("-presentation_layersdefaultpage-radar_forecast_text_block_text");

                public string AnimationLabelRadarForecast => Strings.Get("-presentation_layersdefaultpage-animation_label_radar_forecast");

                public string AvalancheLayerTextBlockText => Strings.Get("-presentation_layersdefaultpage-avalanche_layer_text_block_text");

                public string CameraStreamsConfigToggleButtonText => Strings.Get("-presentation_layersdefaultpage-camera_streams_config_toggle_button_text");

                public string StormChasersAndLiveCamerasText => Strings.Get("-presentation_layersdefaultpage-storm_chasers_and_live_cameras_text");

                /// <summary>
                /// Reads the key "-presentation_layersdefaultpage-some", like every other property
                /// here.
                /// </summary>
                public string Some => Strings.Get("-presentation_layersdefaultpage-some");


                /// <summary>
                /// Gets a localized string for the specified key directly, returning the default value when missing.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // For example, "hail_text_block_text" becomes
                    // "-presentation_layersdefaultpage-hail_text_block_text", the same key
                    // HailTextBlockText reads. A null or empty result returns defaultValue.
                    var resourceKey = "-presentation_layersdefaultpage-" + key;
                    var value = Strings.Get(resourceKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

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
                /// Has one entry for each property key of this page, in the same order as the
                /// properties, and every placeholder list is empty. Adding a placeholder to a
                /// string would need a matching list entry here, in argument order, for
                /// NumericRewrite to number it.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
                {
                    ["-presentation_layersdefaultpage-air_quality_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_classic"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_hd"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_historical"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_satellite_imagery"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_per_station"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_temp_map"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_composite"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-aviation_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-classic_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-satellite_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-clouds_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-custom_user_layer_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-earthquakes_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-fronts_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-hi_def_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-historical_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-hurricanes_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-lightning_label_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-lightning_warning_label_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-orbital_tracking_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-outlooks_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-spc_outlooks_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-next_day_snow_forecast_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-per_station_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-power_outages_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-road_weather_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-selected_product_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-temperatures_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-temp_map_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-title"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-total_solar_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-upgrade_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-weather_alerts_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-wildfires_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-hail_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-winds_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-hurricanes_lite_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-hurricanes_lite_text_block_try_me_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-video_storm_chasers_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-droughts_layer_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-composite_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-radar_forecast_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-animation_label_radar_forecast"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-avalanche_layer_text_block_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-camera_streams_config_toggle_button_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-storm_chasers_and_live_cameras_text"] = new List<PlaceholderInfo>{},
                    ["-presentation_layersdefaultpage-some"] = new List<PlaceholderInfo>{},
                };
            }
        }
    }
}
