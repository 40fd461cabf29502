/*
 * Serves localized UI text for several presentation pages through nested resource classes, each
 * tied to one fixed key prefix such as "-presentation_nwseventpage-". Each named property asks
 * Strings.Get for its text on every read, so nothing is cached here and each access performs a
 * fresh lookup. GetKeyDirectly reaches any key under the same prefix by suffix and substitutes a
 * fallback when the lookup yields null or empty. Each class also keeps a private static table of
 * placeholder lists per key, which NumericRewrite uses to turn named {placeholders} into
 * positional {0}, {1} markers; the entries set here all start empty.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// Text for the my-pictures page. Its one property and GetKeyDirectly share the prefix
            /// "-presentation_mypicturespage-", so GetKeyDirectly("title") reads the same key as
            /// Title.
            /// </summary>
            public sealed class MypicturespageResources
            {
                /// <summary>
                /// Maps each full resource key to its ordered placeholder list, with ordinal
                /// comparison, so a key must match character for character, case included. A
                /// placeholder's position in its list becomes its numeric index in NumericRewrite.
                /// The empty list set here makes that method return the text unchanged for this
                /// key.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_mypicturespage-title"}"] = new()
                };

                /// <summary>
                /// Rewrites named placeholders into positional ones for string.Format-style use.
                /// Example: with a list of Count then Name, "{Count} photos by {Name}" becomes "{0}
                /// photos by {1}". A null key makes TryGetValue throw. An unknown key or an empty
                /// list returns the text untouched.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    // Each pass replaces every occurrence of one name, ordinal and case-sensitive,
                    // so a name used twice in the text gets the same index both times.
                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// The interpolation wraps a single constant, so the key is exactly that literal.
                /// The value is fetched through Strings.Get on every access and returned as given,
                /// with no fallback for an empty result.
                /// </summary>
                public string Title => Strings.Get($"{"-presentation_mypicturespage-title"}");

                /// <summary>
                /// Builds "-presentation_mypicturespage-" plus the suffix, so key "title" yields
                /// the same full key as Title. Unlike the properties, a null or empty result is
                /// replaced by defaultValue, which itself defaults to an empty string.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_mypicturespage-{key}";
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Describes one placeholder. Name is the text inside the braces that
                /// NumericRewrite searches for. TypeName is stored alongside it but is not read by
                /// the rewrite.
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
            /// Account page strings: thirteen properties, each backed by one key in the table
            /// below, all under the prefix "-presentation_lanvitixaccountpage-".
            /// </summary>
            public sealed class LanvitixaccountpageResources
            {
                /// <summary>
                /// Holds one entry per property key. To give a key placeholders, put
                /// PlaceholderInfo items in its list in the order their indices should take, since
                /// the first item becomes {0}.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_lanvitixaccountpage-title"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-header_text_block_text"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-instruction_signed_in"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-instruction_not_signed_in"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-sign_in"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-sign_out"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-sign_into_your_account"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-signed_in_as"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-delete_account"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-delete_button"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-awaiting_account_operation"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-awaiting_account_operation_text_block_text"}"] = new(),
                    [$"{"-presentation_lanvitixaccountpage-auth_sdk_uid_clipboard_text_block_text"}"] = new()
                };

                /// <summary>
                /// Performs the same rewrite as the other resource classes but reads only this
                /// class's own table, so a key belonging to another page counts as unknown and
                /// comes back unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    // i serves as both the loop counter and the emitted index, so the markers in
                    // the result run from {0} up to one less than the list's count.
                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                public string Title => Strings.Get($"{"-presentation_lanvitixaccountpage-title"}");

                public string HeaderTextBlockText => Strings.Get($"{"-presentation_lanvitixaccountpage-header_text_block_text"}");

                public string InstructionSignedIn => Strings.Get($"{"-presentation_lanvitixaccountpage-instruction_signed_in"}");

                public string InstructionNotSignedIn => Strings.Get($"{"-presentation_lanvitixaccountpage-instruction_not_signed_in"}");

                public string SignIn => Strings.Get($"{"-presentation_lanvitixaccountpage-sign_in"}");

                public string SignOut => Strings.Get($"{"-presentation_lanvitixaccountpage-sign_out"}");

                public string SignIntoYourAccount => Strings.Get($"{"-presentation_lanvitixaccountpage-sign_into_your_account"}");

                /// <summary>
                /// Returned raw: any named placeholder in this text stays as written, because this
                /// getter does not pass through NumericRewrite.
                /// </summary>
                public string SignedInAs => Strings.Get($"{"-presentation_lanvitixaccountpage-signed_in_as"}");

                public string DeleteAccount => Strings.Get($"{"-presentation_lanvitixaccountpage-delete_account"}");

                public string DeleteButton => Strings.Get($"{"-presentation_lanvitixaccountpage-delete_button"}");

                public string AwaitingAccountOperation => Strings.Get($"{"-presentation_lanvitixaccountpage-awaiting_account_operation"}");

                public string AwaitingAccountOperationTextBlockText => Strings.Get($"{"-presentation_lanvitixaccountpage-awaiting_account_operation_text_block_text"}");

                public string AuthSdkUidClipboardTextBlockText => Strings.Get($"{"-presentation_lanvitixaccountpage-auth_sdk_uid_clipboard_text_block_text"}");


                /// <summary>
                /// Prefixes the suffix with "-presentation_lanvitixaccountpage-". The table above
                /// is not consulted here, so a suffix with no table entry is still looked up.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_lanvitixaccountpage-{key}";
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Private to this class, so each resource class has its own PlaceholderInfo type
                /// and no class can use another's placeholder lists.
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
            /// Nearby-images page text, with two keys under "-presentation_nearbyimagespage-".
            /// </summary>
            public sealed class NearbyimagespageResources
            {
                /// <summary>
                /// Entry order in this table has no effect, since lookups go by key. Only the order
                /// inside each list sets the indices.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_nearbyimagespage-auto_refresh_toggle_button_text"}"] = new(),
                    [$"{"-presentation_nearbyimagespage-title"}"] = new()
                };

                /// <summary>
                /// On the early path the input string itself is returned, so no new string is built
                /// when the key has no placeholders.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// The matching suffix for GetKeyDirectly is "auto_refresh_toggle_button_text",
                /// which reaches the same key.
                /// </summary>
                public string AutoRefreshToggleButtonText => Strings.Get($"{"-presentation_nearbyimagespage-auto_refresh_toggle_button_text"}");

                public string Title => Strings.Get($"{"-presentation_nearbyimagespage-title"}");


                /// <summary>
                /// An empty key gives the bare prefix "-presentation_nearbyimagespage-".
                /// Interpolation inserts a null key as empty text, so null produces the same full
                /// key.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_nearbyimagespage-{key}";
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Immutable after construction: both properties are get-only and are set once, in
                /// the constructor.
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
            /// Snow-forecast page text under "-presentation_nextdaysnowforecastpage-": a title and
            /// one text block label.
            /// </summary>
            public sealed class NextdaysnowforecastpageResources
            {
                /// <summary>
                /// Static and readonly: the dictionary reference is fixed and shared by all
                /// instances of this class. readonly fixes only the reference, not the contents of
                /// the lists.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_nextdaysnowforecastpage-title"}"] = new(),
                    [$"{"-presentation_nextdaysnowforecastpage-snow_opacity_text_block_text"}"] = new()
                };

                /// <summary>
                /// Worked case: list [A, B] and text "{B}-{A}-{B}" give "{1}-{0}-{1}", because each
                /// name is replaced everywhere before the next name is handled.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                public string Title => Strings.Get($"{"-presentation_nextdaysnowforecastpage-title"}");

                public string SnowOpacityTextBlockText => Strings.Get($"{"-presentation_nextdaysnowforecastpage-snow_opacity_text_block_text"}");


                /// <summary>
                /// The fallback test is IsNullOrEmpty, so a value made only of spaces is returned
                /// as is rather than replaced by defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_nextdaysnowforecastpage-{key}";
                    var value = Strings.Get(fullKey);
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
            }
            /// <summary>
            /// Notification preferences page, the largest group here, with twenty-four keys under
            /// "-presentation_notificationpreferencespage-".
            /// </summary>
            public sealed class NotificationpreferencespageResources
            {
                /// <summary>
                /// Each key here must stay identical to the constant in its property getter. If one
                /// differed, NumericRewrite would find no entry for the property's key and treat it
                /// as unknown.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_notificationpreferencespage-notifications_require_message_message"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-rain_alerts_text_block_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-lightning_proximity_alerts_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-significant_earthquakes_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-wildfire_hotspots_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-cyclone_formation_text_block_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-atlantic_cyclones_text_block_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-east_pacific_cyclone_text_block_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-central_pacific_cyclones_text_block_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-south_pacific_cyclones_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-north_indian_cyclones_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-south_indian_cyclones_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-severe_weather_warning_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-video_text_block_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-live_streams_videos_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-rain_alert_intensity_none"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-rain_alert_intensity_drizzle"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-rain_alert_intensity_light"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-rain_alert_intensity_moderate"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-rain_alert_intensity_heavy"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-notification_preferences"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-tropical_cyclone_statement_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-tropical_cyclone_button_text"}"] = new(),
                    [$"{"-presentation_notificationpreferencespage-webhook_description_text_block_text"}"] = new()
                };

                /// <summary>
                /// The index written for a name depends only on the name's list position, not on
                /// where the name appears in the text. With [Start, End], "to {End} from {Start}"
                /// becomes "to {1} from {0}".
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                public string NotificationsRequireMessageMessage => Strings.Get($"{"-presentation_notificationpreferencespage-notifications_require_message_message"}");

                public string RainAlertsTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-rain_alerts_text_block_text"}");

                public string LightningProximityAlertsButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-lightning_proximity_alerts_button_text"}");

                public string SignificantEarthquakesButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-significant_earthquakes_button_text"}");

                public string WildfireHotspotsButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-wildfire_hotspots_button_text"}");

                public string CycloneFormationTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-cyclone_formation_text_block_text"}");

                public string AtlanticCyclonesTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-atlantic_cyclones_text_block_text"}");

                public string EastPacificCycloneTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-east_pacific_cyclone_text_block_text"}");

                public string CentralPacificCyclonesTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-central_pacific_cyclones_text_block_text"}");

                public string SouthPacificCyclonesButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-south_pacific_cyclones_button_text"}");

                public string NorthIndianCyclonesButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-north_indian_cyclones_button_text"}");

                public string SouthIndianCyclonesButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-south_indian_cyclones_button_text"}");

                public string SevereWeatherWarningButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-severe_weather_warning_button_text"}");

                public string VideoTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-video_text_block_text"}");

                public string LiveStreamsVideosButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-live_streams_videos_button_text"}");

                /// <summary>
                /// The five rain alert intensity labels, none through heavy, are separate keys, so
                /// adding a level needs both a table entry and a property.
                /// </summary>
                public string RainAlertIntensityNone => Strings.Get($"{"-presentation_notificationpreferencespage-rain_alert_intensity_none"}");

                public string RainAlertIntensityDrizzle => Strings.Get($"{"-presentation_notificationpreferencespage-rain_alert_intensity_drizzle"}");

                public string RainAlertIntensityLight => Strings.Get($"{"-presentation_notificationpreferencespage-rain_alert_intensity_light"}");

                public string RainAlertIntensityModerate => Strings.Get($"{"-presentation_notificationpreferencespage-rain_alert_intensity_moderate"}");

                public string RainAlertIntensityHeavy => Strings.Get($"{"-presentation_notificationpreferencespage-rain_alert_intensity_heavy"}");

                public string NotificationPreferences => Strings.Get($"{"-presentation_notificationpreferencespage-notification_preferences"}");

                public string TropicalCycloneStatementButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-tropical_cyclone_statement_button_text"}");

                public string TropicalCycloneButtonText => Strings.Get($"{"-presentation_notificationpreferencespage-tropical_cyclone_button_text"}");

                public string WebhookDescriptionTextBlockText => Strings.Get($"{"-presentation_notificationpreferencespage-webhook_description_text_block_text"}");


                /// <summary>
                /// Reaches keys under this page's prefix that have no property of their own.
                /// Whatever Strings.Get returns is used, unless it is null or empty.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_notificationpreferencespage-{key}";
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// The constructor takes the name first, then the type name. Swapping the two
                /// arguments would make NumericRewrite search the text for the type name in braces.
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
            /// Single-key class for the notification settings button, under
            /// "-presentation_notificationsettingsbutton-".
            /// </summary>
            public sealed class NotificationsettingsbuttonResources
            {
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_notificationsettingsbutton-notification_settings_button_content"}"] = new()
                };

                /// <summary>
                /// With the single empty list in this class's table, every call, for this key or
                /// any other, returns localizedValue exactly as passed in.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Button content text, fetched from Strings.Get again on every get.
                /// </summary>
                public string NotificationSettingsButtonContent => Strings.Get($"{"-presentation_notificationsettingsbutton-notification_settings_button_content"}");


                /// <summary>
                /// Passing "notification_settings_button_content" reads the same key as the
                /// property, except that an empty result turns into defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_notificationsettingsbutton-{key}";
                    var value = Strings.Get(fullKey);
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
            }
            /// <summary>
            /// Event page text: eight keys under "-presentation_nwseventpage-" covering loading,
            /// details, error, title and sharing labels.
            /// </summary>
            public sealed class NwseventpageResources
            {
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_nwseventpage-retrieving_event_details_text_block_text"}"] = new(),
                    [$"{"-presentation_nwseventpage-dont_show_text_block_text"}"] = new(),
                    [$"{"-presentation_nwseventpage-alerts_on_map_text_block_text"}"] = new(),
                    [$"{"-presentation_nwseventpage-details_text_block_text"}"] = new(),
                    [$"{"-presentation_nwseventpage-error_message_text_block_text"}"] = new(),
                    [$"{"-presentation_nwseventpage-title"}"] = new(),
                    [$"{"-presentation_nwseventpage-no_details_supplied"}"] = new(),
                    [$"{"-presentation_nwseventpage-share_weather_alert_details"}"] = new()
                };

                /// <summary>
                /// A listed name that does not appear in the text is skipped without error. Braced
                /// names that are not in the list, such as {Other}, stay named in the output.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                public string RetrievingEventDetailsTextBlockText => Strings.Get($"{"-presentation_nwseventpage-retrieving_event_details_text_block_text"}");

                public string DontShowTextBlockText => Strings.Get($"{"-presentation_nwseventpage-dont_show_text_block_text"}");

                public string AlertsOnMapTextBlockText => Strings.Get($"{"-presentation_nwseventpage-alerts_on_map_text_block_text"}");

                public string DetailsTextBlockText => Strings.Get($"{"-presentation_nwseventpage-details_text_block_text"}");

                /// <summary>
                /// Like every getter here, this one has no fallback, so the caller receives
                /// whatever Strings.Get returns for the key.
                /// </summary>
                public string ErrorMessageTextBlockText => Strings.Get($"{"-presentation_nwseventpage-error_message_text_block_text"}");

                public string Title => Strings.Get($"{"-presentation_nwseventpage-title"}");

                public string NoDetailsSupplied => Strings.Get($"{"-presentation_nwseventpage-no_details_supplied"}");

                public string ShareWeatherAlertDetails => Strings.Get($"{"-presentation_nwseventpage-share_weather_alert_details"}");


                /// <summary>
                /// The suffix is inserted verbatim, with no trimming or case change, so "title" and
                /// "Title" build different full keys.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_nwseventpage-{key}";
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Pairs a placeholder name with a type name. Only the name takes part in the
                /// rewrite.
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
            public sealed partial class OperatingsystemmessageResources
            {
                /// <summary>
                /// Four keys: three numbered parts of one message plus a warning text. The parts
                /// are kept as separate keys, and each is fetched on its own.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    [$"{"-presentation_operatingsystemmessage-scroll_inactive_windows_part1"}"] = new(),
                    [$"{"-presentation_operatingsystemmessage-scroll_inactive_windows_part2"}"] = new(),
                    [$"{"-presentation_operatingsystemmessage-scroll_inactive_windows_part3"}"] = new(),
                    [$"{"-presentation_operatingsystemmessage-warning_textblock_text"}"] = new()
                };

                /// <summary>
                /// The rewrite reads only Name from PlaceholderInfo, which is the single member
                /// this class declares on it.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < placeholders.Count; i++)
                    {
                        var p = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Parts 1 to 3 are separate lookups, each returned on its own; this class does not
                /// join them.
                /// </summary>
                public string ScrollInactiveWindowsPart1 => Strings.Get($"{"-presentation_operatingsystemmessage-scroll_inactive_windows_part1"}");

                public string ScrollInactiveWindowsPart2 => Strings.Get($"{"-presentation_operatingsystemmessage-scroll_inactive_windows_part2"}");

                public string ScrollInactiveWindowsPart3 => Strings.Get($"{"-presentation_operatingsystemmessage-scroll_inactive_windows_part3"}");

                public string WarningTextblockText => Strings.Get($"{"-presentation_operatingsystemmessage-warning_textblock_text"}");


                /// <summary>
                /// The same lookup-with-fallback as the other pages: "warning_textblock_text"
                /// reaches the WarningTextblockText key, and an empty result becomes defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = $"-presentation_operatingsystemmessage-{key}";
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                private sealed partial class PlaceholderInfo
                {
                    /// <summary>
                    /// Supplies the text between the braces that NumericRewrite matches, and the
                    /// only member read from each placeholder.
                    /// </summary>
                    public string Name { get; }
                }
            }
        }
    }
}
