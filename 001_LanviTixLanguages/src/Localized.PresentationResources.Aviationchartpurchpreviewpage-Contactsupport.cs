/*
 * Maps fixed resource keys to localized strings for several screens, with one nested class per
 * screen inside Localized.PresentationResources. Each class exposes read-only properties that pass
 * a hard-coded key to Strings.Get, plus GetKeyDirectly, which builds the key from a screen prefix
 * at run time and substitutes a fallback for null or empty results. Each class also has a private
 * static _placeholderCache keyed by full resource key. NumericRewrite uses that cache to turn
 * named placeholders such as {name} into positional ones such as {0}. Every cache list in this
 * file is empty, so for these keys NumericRewrite returns its input unchanged.
 */
namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class AviationchartpurchpreviewpageResources
            {
                /// <summary>
                /// Per-key placeholder lists for the aviation chart purchase preview screen. The
                /// ordinal comparer makes lookups exact and case-sensitive, independent of culture,
                /// so a key must match character for character. All twelve keys here map to empty
                /// lists, which means none of these strings has placeholders to rewrite.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_aviationchartpurchpreviewpage-title"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-paragraph_text_block_text"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-loading_three_points"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-year_auto_renew"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-price_text_block_text"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-cancel_button_text_block_text"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-purchase_text_block_text"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-error_try_again_message"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-subscription_aviation_includes_premium"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-subscription_subtitle_aviation_charts"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-coverage_limited_to_united_states"] = new(),
                        ["-presentation_aviationchartpurchpreviewpage-paywall_v1_learn_more_button"] = new(),
                    };

                /// <summary>
                /// Immutable record of one named placeholder. It is private and nested, so every
                /// resource class declares its own identical copy and cannot share another class's
                /// type.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Placeholder name without braces; a rewrite searches for it wrapped as "{" +
                    /// Name + "}".
                    /// </summary>
                    public string Name { get; }
                    public string TypeName { get; }
                    /// <summary>
                    /// Both values are fixed at construction; there are no setters, so a cached
                    /// entry cannot change after the cache is built.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }
            }

            /// <summary>
            /// Resource accessors for the aviation settings screen, with the full key prefix
            /// "-presentation_aviationsettingspage-".
            /// </summary>
            public sealed class AviationsettingspageResources
            {
                /// <summary>
                /// Converts named placeholders to positional indices so the result can go to
                /// string.Format. The index comes from each placeholder's position in the key's
                /// cached list, not from where it appears in the text. Example: with a list [count,
                /// city], "{city}: {count}" becomes "{1}: {0}".
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // Unknown keys and keys with empty lists skip the rewrite and return the value
                    // as given, even when it is null. The loop below only runs for a key that has
                    // a non-empty list.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    // Order matters: the loop index becomes the positional number, so reordering a
                    // key's list changes which format argument each placeholder receives.
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        // string.Replace is ordinal and replaces every occurrence, so a
                        // placeholder used twice gets the same index both times. Only the exact
                        // form "{name}" matches; "{name:N0}" or a different casing is left as it
                        // is.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    // Returns the text after all replacements; the input string itself is not
                    // modified, because strings are immutable.
                    return localizedValue;
                }

                public string EchoTopsToggleSwitchText => Strings.Get("-presentation_aviationsettingspage-echo_tops_toggle_switch_text");
                public string TfrToggleSwitchText => Strings.Get("-presentation_aviationsettingspage-tfr_toggle_switch_text");
                public string Title => Strings.Get("-presentation_aviationsettingspage-title");

                /// <summary>
                /// Looks up a key by its short suffix rather than through a typed property.
                /// Example: key "title" builds "-presentation_aviationsettingspage-title", the same
                /// key the Title property uses.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    // The caller must not include the prefix. Passing a full key would double it
                    // and produce a key the screen does not define. A null key concatenates as
                    // empty and leaves only the prefix.
                    var fullKey = "-presentation_aviationsettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    // A null or empty lookup result both fall through to defaultValue, whose own
                    // default is an empty string. An entry that is localized to an empty string
                    // therefore cannot be told apart from a missing entry.
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// Three keys, each with an empty placeholder list, matching the three typed
                /// properties above one for one.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_aviationsettingspage-echo_tops_toggle_switch_text"] = new(),
                        ["-presentation_aviationsettingspage-tfr_toggle_switch_text"] = new(),
                        ["-presentation_aviationsettingspage-title"] = new(),
                    };

                /// <summary>
                /// Same shape as the other classes' placeholder records. Only Name is read by
                /// NumericRewrite in this class.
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
            /// Resource accessors for blade titles; the key prefix is "-presentation_blade-".
            /// </summary>
            public sealed class BladeResources
            {
                /// <summary>
                /// Works the same way as the other classes' rewrites but reads only this class's
                /// _placeholderCache. Every blade key maps to an empty list, so each call returns
                /// the input unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        // Each pass rebuilds the string. With n placeholders the text is scanned n
                        // times, which only matters for long strings with many placeholders.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// None of these properties caches a value; every read calls Strings.Get again with
                /// its key.
                /// </summary>
                public string TitleForecast => Strings.Get("-presentation_blade-title_forecast");
                public string TitleLayers => Strings.Get("-presentation_blade-title_layers");
                public string TitleMapType => Strings.Get("-presentation_blade-title_map_type");
                public string TitleSettings => Strings.Get("-presentation_blade-title_settings");

                /// <summary>
                /// Example: key "title_layers" builds "-presentation_blade-title_layers" and
                /// returns the same text as TitleLayers, unless that text is empty, in which case
                /// defaultValue is returned.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    var fullKey = "-presentation_blade-" + key;
                    var value = Strings.Get(fullKey);
                    // IsNullOrEmpty treats whitespace-only text as a real value, so a string of
                    // spaces is returned rather than replaced by the fallback.
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// Four blade keys, one for each Title property, all with no placeholders.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_blade-title_forecast"] = new(),
                        ["-presentation_blade-title_layers"] = new(),
                        ["-presentation_blade-title_map_type"] = new(),
                        ["-presentation_blade-title_settings"] = new(),
                    };

                /// <summary>
                /// Private copy of the placeholder record for BladeResources, set once at
                /// construction.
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
            /// Resource accessors for the camera stream screen, with the full key prefix
            /// "-presentation_camerastreammopage-".
            /// </summary>
            public sealed class CamerastreammopageResources
            {
                /// <summary>
                /// Uses the same lookup, early return and loop as the other classes; the index i in
                /// the loop becomes the {i} that replaces each named placeholder.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        // A name that does not occur in the text leaves the string unchanged, but
                        // it still uses up its index. For example, a list [a, b] applied to "{b}"
                        // gives "{1}", not "{0}".
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// The key spells the product name in lowercase while the property uses mixed case;
                /// the key text must stay exactly as written, because cache lookups are ordinal.
                /// </summary>
                public string JoinLanviTixCameraNetworkTextBlockText => Strings.Get("-presentation_camerastreammopage-join_lanvitix_camera_network_text_block_text");
                public string Camera => Strings.Get("-presentation_camerastreammopage-camera");
                public string Views => Strings.Get("-presentation_camerastreammopage-views");

                /// <summary>
                /// Falls back to defaultValue when the lookup for the prefixed key gives null or an
                /// empty string.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    var fullKey = "-presentation_camerastreammopage-" + key;
                    var value = Strings.Get(fullKey);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// Three camera stream keys, each with an empty placeholder list.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_camerastreammopage-join_lanvitix_camera_network_text_block_text"] = new(),
                        ["-presentation_camerastreammopage-camera"] = new(),
                        ["-presentation_camerastreammopage-views"] = new(),
                    };

                /// <summary>
                /// Holds a name and a type name as read-only strings for this class's cache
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
            /// Resource accessors for the classic radar settings screen, the largest group in this
            /// file, with eighteen typed properties.
            /// </summary>
            public sealed class ClassicradarsettingspageResources
            {
                /// <summary>
                /// Returns localizedValue unchanged whenever the key is missing from the cache or
                /// its list is empty, which holds for all eighteen keys defined here.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        // Turns each "{Name}" into "{i}". For example, if the list were [minutes],
                        // "{minutes} min" would become "{0} min".
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Every property below reads through Strings.Get on each access. The key suffix
                /// follows the property name in snake case, and the prefix is shared across the
                /// class.
                /// </summary>
                public string AnimationSliderTextBlockText => Strings.Get("-presentation_classicradarsettingspage-animation_slider_text_block_text");
                public string AnimationSpeedTextBlockText => Strings.Get("-presentation_classicradarsettingspage-animation_speed_text_block_text");
                public string ClassicRadarOpacityTextBlockText => Strings.Get("-presentation_classicradarsettingspage-classic_radar_opacity_text_block_text");
                public string EnhancementsTextBlockText => Strings.Get("-presentation_classicradarsettingspage-enhancements_text_block_text");
                public string FiveMinTextBlockText => Strings.Get("-presentation_classicradarsettingspage-five_min_text_block_text");
                public string GlobalSatelliteEnhancementTextBlockText => Strings.Get("-presentation_classicradarsettingspage-global_satellite_enhancement_text_block_text");
                public string HdRadarTitle => Strings.Get("-presentation_classicradarsettingspage-hd_radar_title");
                public string HistoricalTitle => Strings.Get("-presentation_classicradarsettingspage-historical_title");
                public string LoopIntervalTextBlockText => Strings.Get("-presentation_classicradarsettingspage-loop_interval_text_block_text");
                public string LoopLengthTextBlockText => Strings.Get("-presentation_classicradarsettingspage-loop_length_text_block_text");
                public string MinTextBlockText => Strings.Get("-presentation_classicradarsettingspage-min_text_block_text");
                public string PerStationTitle => Strings.Get("-presentation_classicradarsettingspage-per_station_title");
                public string PrecipitationClassificationTextBlockText => Strings.Get("-presentation_classicradarsettingspage-precipitation_classification_text_block_text");
                public string RadarTitle => Strings.Get("-presentation_classicradarsettingspage-radar_title");
                public string ShowFutureRadarTextBlockText => Strings.Get("-presentation_classicradarsettingspage-show_future_radar_text_block_text");
                public string StormCentersTextBlockText => Strings.Get("-presentation_classicradarsettingspage-storm_centers_text_block_text");
                public string TempMapTitle => Strings.Get("-presentation_classicradarsettingspage-temp_map_title");
                public string TenMinTextBlockText => Strings.Get("-presentation_classicradarsettingspage-ten_min_text_block_text");

                /// <summary>
                /// Builds the key as prefix plus suffix. For example, "radar_title" gives the same
                /// key that RadarTitle uses.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    var fullKey = "-presentation_classicradarsettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    // A non-empty result is returned directly; anything else returns the caller's
                    // fallback.
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// One entry for each of the eighteen properties above, all with empty lists, so
                /// NumericRewrite leaves these strings unchanged.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_classicradarsettingspage-animation_slider_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-animation_speed_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-classic_radar_opacity_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-enhancements_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-five_min_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-global_satellite_enhancement_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-hd_radar_title"] = new(),
                        ["-presentation_classicradarsettingspage-historical_title"] = new(),
                        ["-presentation_classicradarsettingspage-loop_interval_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-loop_length_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-min_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-per_station_title"] = new(),
                        ["-presentation_classicradarsettingspage-precipitation_classification_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-radar_title"] = new(),
                        ["-presentation_classicradarsettingspage-show_future_radar_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-storm_centers_text_block_text"] = new(),
                        ["-presentation_classicradarsettingspage-temp_map_title"] = new(),
                        ["-presentation_classicradarsettingspage-ten_min_text_block_text"] = new(),
                    };

                /// <summary>
                /// Private placeholder record for this class's cache; both fields are fixed when it
                /// is constructed.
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
            /// Resource accessors for the cloud settings screen, with the full key prefix
            /// "-presentation_cloudsettingspage-".
            /// </summary>
            public sealed class CloudsettingspageResources
            {
                /// <summary>
                /// The early return covers both a missing key and a key with no placeholders; only
                /// a key with a non-empty list goes through the rewrite loop.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        // Indices are zero-based and follow the list's order, so the first cached
                        // placeholder always becomes {0}.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Several key suffixes here are spelled differently from plain words. Property and
                /// key must keep exactly these spellings for the lookups and the cache entries to
                /// match.
                /// </summary>
                public string AviatioTextBlockText => Strings.Get("-presentation_cloudsettingspage-aviatio_text_block_text");
                public string CloudlayerTextBlockText => Strings.Get("-presentation_cloudsettingspage-cloudlayer_text_block_text");
                public string ModeTextBlockText => Strings.Get("-presentation_cloudsettingspage-mode_text_block_text");
                public string MoreInformationTextBlockText => Strings.Get("-presentation_cloudsettingspage-more_information_text_block_text");
                public string NormalTextBlockText => Strings.Get("-presentation_cloudsettingspage-normal_text_block_text");
                public string OpacityTextBlockText => Strings.Get("-presentation_cloudsettingspage-opacity_text_block_text");
                public string RaibowTextBlockText => Strings.Get("-presentation_cloudsettingspage-raibow_text_block_text");
                public string RealEarthTextBlockText => Strings.Get("-presentation_cloudsettingspage-real_earth_text_block_text");
                public string Title => Strings.Get("-presentation_cloudsettingspage-title");
                public string WaterVaporTextBlockText => Strings.Get("-presentation_cloudsettingspage-water_vapor_text_block_text");

                /// <summary>
                /// Appends the suffix to "-presentation_cloudsettingspage-" and falls back to
                /// defaultValue when the result is null or empty.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    var fullKey = "-presentation_cloudsettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// Ten cloud settings keys, each mapped to an empty placeholder list; they match
                /// the ten properties one for one.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_cloudsettingspage-aviatio_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-cloudlayer_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-mode_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-more_information_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-normal_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-opacity_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-raibow_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-real_earth_text_block_text"] = new(),
                        ["-presentation_cloudsettingspage-title"] = new(),
                        ["-presentation_cloudsettingspage-water_vapor_text_block_text"] = new(),
                    };

                /// <summary>
                /// Same read-only name and type pair as the placeholder records in the other
                /// classes.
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
            /// Accessors for generic action labels under the key prefix "-presentation_common-".
            /// </summary>
            public sealed class CommonResources
            {
                /// <summary>
                /// Rewrites named placeholders for the common keys using this class's own cache;
                /// with every list empty, the input comes back unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Each label is fetched on every read; nothing is stored on the instance.
                /// </summary>
                public string Close => Strings.Get("-presentation_common-close");
                public string Share => Strings.Get("-presentation_common-share");
                public string TryAgain => Strings.Get("-presentation_common-try_again");
                public string Dismiss => Strings.Get("-presentation_common-dismiss");

                /// <summary>
                /// Example: key "close" builds "-presentation_common-close", the same key as the
                /// Close property.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    var fullKey = "-presentation_common-" + key;
                    var value = Strings.Get(fullKey);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// Four common keys with no placeholders.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_common-close"] = new(),
                        ["-presentation_common-share"] = new(),
                        ["-presentation_common-try_again"] = new(),
                        ["-presentation_common-dismiss"] = new(),
                    };

                /// <summary>
                /// Private placeholder record used only by CommonResources.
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
            /// A single-entry accessor class for the push notification screen, with the prefix
            /// "-presentation_commonpnpage-".
            /// </summary>
            public sealed class CommonpnpageResources
            {
                /// <summary>
                /// Its one cached key has an empty list, so this method returns its input as given.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// The only typed property in this class; other keys under the same prefix can be
                /// reached through GetKeyDirectly.
                /// </summary>
                public string NotificationSettingsButtonContent => Strings.Get("-presentation_commonpnpage-notification_settings_button_content");

                /// <summary>
                /// Returns defaultValue unless the prefixed lookup gives a non-empty string.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue="")
                {
                    var fullKey = "-presentation_commonpnpage-" + key;
                    var value = Strings.Get(fullKey);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }

                /// <summary>
                /// A one-entry cache, keyed by the single property's full key.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                    new(System.StringComparer.Ordinal)
                    {
                        ["-presentation_commonpnpage-notification_settings_button_content"] = new(),
                    };

                /// <summary>
                /// Placeholder record kept in the same form as in the other classes.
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

            public sealed partial class ContactsupportResources
            {
                /// <summary>
                /// Rewrites named placeholders in contact-support strings to indices. It reads
                /// _placeholderCache, returns the input for unknown keys or empty lists, and
                /// otherwise replaces each {Name} with its list position.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // The lookup needs the full prefixed key, such as
                    // "-presentation_contactsupport-cancel", not a short suffix.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        // Placeholders are replaced one at a time in list order. A name that
                        // appears inside another placeholder's replacement text could be affected
                        // by a later pass.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Each contact-support property below calls Strings.Get with a fixed key on every
                /// read. Unlike the other classes, this one has no GetKeyDirectly for these keys.
                /// </summary>
                public string ContactSupportHyperLinkTooltipServiceTooltip =>
                    Strings.Get("-presentation_contactsupport-contact_support_hyper_link_tooltip_service_tooltip");
                public string ContactSupportTextBlockText =>
                    Strings.Get("-presentation_contactsupport-contact_support_text_block_text");
                public string CheckWikiTextBlockText =>
                    Strings.Get("-presentation_contactsupport-check_wiki_text_block_text");
                public string SubmitDiagnosticLogTextBlockText =>
                    Strings.Get("-presentation_contactsupport-submit_diagnostic_log_text_block_text");
                public string TechnicalToolsTextBlockText =>
                    Strings.Get("-presentation_contactsupport-technical_tools_text_block_text");
                public string RestartAppLogMessageMessage =>
                    Strings.Get("-presentation_contactsupport-restart_app_log_message_message");
                public string LoggingTextBlockText =>
                    Strings.Get("-presentation_contactsupport-logging_text_block_text");
                public string LogToFileButtonText =>
                    Strings.Get("-presentation_contactsupport-log_to_file_button_text");
                public string InstallationDeviceIdTextBlockText =>
                    Strings.Get("-presentation_contactsupport-installation_device_id_text_block_text");
                public string IdCopiedToClipboardTextBlockText =>
                    Strings.Get("-presentation_contactsupport-id_copied_to_clipboard_text_block_text");
                public string TurnOnLoggingContentDialogPrimarybuttontext =>
                    Strings.Get("-presentation_contactsupport-turn_on_logging_content_dialog_primarybuttontext");
                /// <summary>
                /// Two separate keys, one for each numbered property, so the two parts of the text
                /// are localized independently.
                /// </summary>
                public string Run1Text =>
                    Strings.Get("-presentation_contactsupport-run1_text");
                public string Run2Text =>
                    Strings.Get("-presentation_contactsupport-run2_text");
                public string TheDiagnosticInformationCanBeCopied =>
                    Strings.Get("-presentation_contactsupport-the_diagnostic_information_can_be_copied");
                /// <summary>
                /// Uses the same full-key pattern as the others; the suffix "output_format" belongs
                /// to the contact-support prefix.
                /// </summary>
                public string OutputFormat => 
                    Strings.Get("-presentation_contactsupport-output_format");
                public string Cancel =>
                    Strings.Get("-presentation_contactsupport-cancel");
                public string CopyToClipboard =>
                    Strings.Get("-presentation_contactsupport-copy_to_clipboard");
                public string UnableToCreateEmail =>
                    Strings.Get("-presentation_contactsupport-unable_to_create_email");
                /// <summary>
                /// The last accessor; like the rest, it returns whatever Strings.Get gives for its
                /// key, with no fallback applied.
                /// </summary>
                public string UnableToAssemble =>
                    Strings.Get("-presentation_contactsupport-unable_to_assemble");
            }//end ContactsupportResources
        }//end PresentationResources
    }//end Localized
}//end LanviTix.Languages
