/*
 * Supplies localized UI strings for several presentation pages through nested resource classes,
 * each tied to one fixed key prefix such as "-presentation_warningv2page-". Each property hands
 * its full key to Strings.Get and returns whatever comes back, while GetKeyDirectly builds the key
 * from a caller's suffix and substitutes a default when the lookup is null or empty. Each class
 * keeps its own ordinal-keyed placeholder table and a NumericRewrite helper that turns named
 * "{Name}" tokens into positional "{0}", "{1}" tokens by their place in that table. Every table
 * shown lists no placeholders, so the rewrite returns its input unchanged for every key.
 */
namespace LanviTix.Languages;

using System;
using System.Collections.Generic;

using Microsoft.Windows.ApplicationModel.Resources;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed partial class ViewmodelsResources
        {
            public sealed partial class ControlsResources
            {
                public sealed partial class AnimationResources
                {
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_viewmodels_controls_animation-hd_radar_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-hd_radar_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-Satellite_Imagery_Title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-Satellite_Imagery_Description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-historical_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-historical_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-temp_map_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-temp_map_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-composite_radar_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-composite_radar_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-radar_forecast_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-radar_forecast_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-precipitation_rate_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-precipitation_rate_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-past_hour_accumulation_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-past_hour_accumulation_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-storm_total_accumulation_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-storm_total_accumulation_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-hydrometeor_classification_hybrid_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-hydrometeor_classification_hybrid_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-integrated_liquid_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-integrated_liquid_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-echotops_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-echotops_description"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-no_animation_title"] = new List<PlaceholderInfo>(), ["-presentation_viewmodels_controls_animation-no_animation_description"] = new List<PlaceholderInfo>() };
                    /// <summary>
                    /// Describes one named placeholder; its position in a key's list, not anything
                    /// stored in it, decides which numeric index it becomes.
                    /// </summary>
                    private sealed record PlaceholderInfo(string Name, string TypeName);
                }
            }
        }

        /// <summary>
        /// The properties return the raw Strings.Get result with no fallback. GetKeyDirectly is the
        /// route that accepts a bare suffix and supplies a default for null or empty results.
        /// </summary>
        public sealed class Warningv2pageResources
        {
            /// <summary>
            /// Rewrites each named placeholder to its list index so the text can be used with
            /// positional formatting. With a list [Count, City], "{City} has {Count}" becomes "{1}
            /// has {0}".
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // A key absent from the table and a key with an empty list both return the input
                // as is. This class is not partial and its lists start empty, so every call here
                // takes this early return.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                // The loop index is the list position, so reordering a key's list changes which
                // argument each placeholder maps to.
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    // String.Replace matches ordinally and replaces every occurrence of the braced
                    // token. A bare "Name" without braces is left alone, and the reassignment
                    // carries each replacement into the next pass.
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            /// <summary>
            /// Private to this class, so it is a separate type from the same-named records in the
            /// sibling classes.
            /// </summary>
            private sealed record PlaceholderInfo(string Name, string TypeName);

            /// <summary>
            /// Holds one entry for each of the seven properties below, each with an empty
            /// placeholder list.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_warningv2page-retrieving_event_details_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_warningv2page-dont_show_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_warningv2page-alerts_on_map_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_warningv2page-details_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_warningv2page-error_message_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_warningv2page-title"] = new List<PlaceholderInfo>(), ["-presentation_warningv2page-no_details_supplied"] = new List<PlaceholderInfo>() };
            /// <summary>
            /// Returns Strings.Get's result directly, so a missing translation reaches the caller
            /// as whatever Strings.Get yields, not as a default.
            /// </summary>
            public string RetrievingEventDetailsTextBlockText => Strings.Get("-presentation_warningv2page-retrieving_event_details_text_block_text");
            public string DontShowTextBlockText => Strings.Get("-presentation_warningv2page-dont_show_text_block_text");
            public string AlertsOnMapTextBlockText => Strings.Get("-presentation_warningv2page-alerts_on_map_text_block_text");
            public string DetailsTextBlockText => Strings.Get("-presentation_warningv2page-details_text_block_text");
            public string ErrorMessageTextBlockText => Strings.Get("-presentation_warningv2page-error_message_text_block_text");
            public string Title => Strings.Get("-presentation_warningv2page-title");
            public string NoDetailsSupplied => Strings.Get("-presentation_warningv2page-no_details_supplied");
            /// <summary>
            /// Prefixes the suffix with this page's key prefix. For example, "title" looks up
            /// "-presentation_warningv2page-title", the same key the Title property reads.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // A null key interpolates as empty text, so the lookup becomes the bare prefix
                // "-presentation_warningv2page-".
                var fullKey = $"-presentation_warningv2page-{key}";
                var result = Strings.Get(fullKey);
                // Null and empty results both fall back to defaultValue, which is "" unless
                // supplied, so callers cannot tell a missing entry from an empty translation.
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Wraps the single waypoint-details string. The lookup and fallback pattern matches the
        /// other page classes, but the prefix here is "-presentation_waypointdetailsview-".
        /// </summary>
        public sealed class WaypointdetailsviewResources
        {
            /// <summary>
            /// Same rewrite as the other page classes, but it reads only this class's table. Its
            /// one key has no placeholders, so the input is always returned unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            /// <summary>
            /// The only key here has an empty list. Adding a placeholder to it is what would make
            /// NumericRewrite change that string.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_waypointdetailsview-my_location"] = new List<PlaceholderInfo>() };
            public string MyLocation => Strings.Get("-presentation_waypointdetailsview-my_location");
            /// <summary>
            /// Passing "my_location" yields the same lookup as the MyLocation property, plus the
            /// fallback to defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_waypointdetailsview-{key}";
                var result = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Supplies the three labels for the weather-alert settings page: the fill toggle and the
        /// two opacity labels.
        /// </summary>
        public sealed class WeatheralertsettingspageResources
        {
            /// <summary>
            /// Looks up only this class's table, whose three entries are all empty, so the text
            /// comes back as passed.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            /// <summary>
            /// The three keys mirror the three properties below. Ordinal matching means a key
            /// differing only in case is treated as absent.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_weatheralertsettingspage-fill_shapes_toggle_button_text"] = new List<PlaceholderInfo>(), ["-presentation_weatheralertsettingspage-warning_opacity_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_weatheralertsettingspage-watch_opacity_text_block_text"] = new List<PlaceholderInfo>() };
            public string FillShapesToggleButtonText => Strings.Get("-presentation_weatheralertsettingspage-fill_shapes_toggle_button_text");
            public string WarningOpacityTextBlockText => Strings.Get("-presentation_weatheralertsettingspage-warning_opacity_text_block_text");
            public string WatchOpacityTextBlockText => Strings.Get("-presentation_weatheralertsettingspage-watch_opacity_text_block_text");
            /// <summary>
            /// For example, "warning_opacity_text_block_text" resolves to the same full key as
            /// WarningOpacityTextBlockText.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_weatheralertsettingspage-{key}";
                var result = Strings.Get(fullKey);
                // A non-empty result is returned unchanged; otherwise the caller's default is
                // used.
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Holds one string, the v2 alert page title, under the "-presentation_weatheralertv2page-"
        /// prefix.
        /// </summary>
        public sealed class Weatheralertv2pageResources
        {
            /// <summary>
            /// The single entry in this class's table has no placeholders, so every call returns
            /// localizedValue.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_weatheralertv2page-title"] = new List<PlaceholderInfo>() };
            /// <summary>
            /// Unlike GetKeyDirectly("title"), this gives no default when the lookup is empty.
            /// </summary>
            public string Title => Strings.Get("-presentation_weatheralertv2page-title");
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_weatheralertv2page-{key}";
                var result = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Supplies the outlook settings page strings: convective and snow labels plus the page
        /// title.
        /// </summary>
        public sealed class WeatheroutlooksettingspageResources
        {
            /// <summary>
            /// Index numbering would follow each key's list order. All five lists here are empty,
            /// so no replacement happens.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            /// <summary>
            /// Five keys, one for each property below, and none lists a placeholder.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_weatheroutlooksettingspage-convective_opacity_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_weatheroutlooksettingspage-convective_outlook_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_weatheroutlooksettingspage-snow_forecast_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_weatheroutlooksettingspage-snow_opacity_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_weatheroutlooksettingspage-title"] = new List<PlaceholderInfo>() };
            public string ConvectiveOpacityTextBlockText => Strings.Get("-presentation_weatheroutlooksettingspage-convective_opacity_text_block_text");
            public string ConvectiveOutlookTextBlockText => Strings.Get("-presentation_weatheroutlooksettingspage-convective_outlook_text_block_text");
            public string SnowForecastTextBlockText => Strings.Get("-presentation_weatheroutlooksettingspage-snow_forecast_text_block_text");
            public string SnowOpacityTextBlockText => Strings.Get("-presentation_weatheroutlooksettingspage-snow_opacity_text_block_text");
            public string Title => Strings.Get("-presentation_weatheroutlooksettingspage-title");
            /// <summary>
            /// A suffix such as "snow_opacity_text_block_text" becomes
            /// "-presentation_weatheroutlooksettingspage-snow_opacity_text_block_text" before
            /// lookup.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_weatheroutlooksettingspage-{key}";
                var result = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Holds the single webhook-configuration label, the location toggle button text.
        /// </summary>
        public sealed class WebhookconfigResources
        {
            /// <summary>
            /// The loop would number placeholders from 0 in list order. This class's only list is
            /// empty, so it never runs.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_webhookconfig-location_toggle_button_text"] = new List<PlaceholderInfo>() };
            public string LocationToggleButtonText => Strings.Get("-presentation_webhookconfig-location_toggle_button_text");
            /// <summary>
            /// The prefix is "-presentation_webhookconfig-". A full key passed in gets the prefix a
            /// second time and will not match this class's key.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_webhookconfig-{key}";
                var result = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Supplies three strings for the webhook error page: a heading-like error string and two
        /// text-block labels.
        /// </summary>
        public sealed class WebhookexceptionpageResources
        {
            /// <summary>
            /// Reads only this class's table. A key that is not one of its three entries returns
            /// the input untouched.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            /// <summary>
            /// Entries match the three properties exactly, and each placeholder list is empty.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_webhookexceptionpage-webhook_error"] = new List<PlaceholderInfo>(), ["-presentation_webhookexceptionpage-webhook_error_message_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhookexceptionpage-webhook_exception_text_block_text"] = new List<PlaceholderInfo>() };
            public string WebhookError => Strings.Get("-presentation_webhookexceptionpage-webhook_error");
            public string WebhookErrorMessageTextBlockText => Strings.Get("-presentation_webhookexceptionpage-webhook_error_message_text_block_text");
            public string WebhookExceptionTextBlockText => Strings.Get("-presentation_webhookexceptionpage-webhook_exception_text_block_text");
            /// <summary>
            /// For example, "webhook_error" maps to the same key as the WebhookError property, with
            /// "" returned when nothing is found.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_webhookexceptionpage-{key}";
                var result = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Holds the single loading message for the webhook loading page.
        /// </summary>
        public sealed class WebhookloadingpageResources
        {
            /// <summary>
            /// Returns early on a missing key or an empty list. Its one entry is empty, so it
            /// always returns localizedValue.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_webhookloadingpage-webhook_loading"] = new List<PlaceholderInfo>() };
            public string WebhookLoading => Strings.Get("-presentation_webhookloadingpage-webhook_loading");
            /// <summary>
            /// Builds "-presentation_webhookloadingpage-" plus the suffix, so "webhook_loading"
            /// matches the WebhookLoading property's key.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_webhookloadingpage-{key}";
                var result = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }

        /// <summary>
        /// Supplies the location-picker page strings: coordinate labels, search and
        /// current-location choices, the monitoring message and the done label.
        /// </summary>
        public sealed class WebhooklocationpageResources
        {
            /// <summary>
            /// The rewrite loop runs once per listed placeholder. All seven lists in this class's
            /// table are empty, so none does.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var ph = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + ph.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            private sealed record PlaceholderInfo(string Name, string TypeName);

            /// <summary>
            /// Seven keys, one per property below. Suffixes such as "searchby_place" and
            /// "setby_current_location" must be used exactly as written, because matching is
            /// ordinal.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) { ["-presentation_webhooklocationpage-done_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhooklocationpage-latitude_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhooklocationpage-longitude_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhooklocationpage-lanvitix_will_monitor_message_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhooklocationpage-searchby_place_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhooklocationpage-setby_current_location_text_block_text"] = new List<PlaceholderInfo>(), ["-presentation_webhooklocationpage-webhook_location_text_block_text"] = new List<PlaceholderInfo>() };
            public string DoneTextBlockText => Strings.Get("-presentation_webhooklocationpage-done_text_block_text");
            public string LatitudeTextBlockText => Strings.Get("-presentation_webhooklocationpage-latitude_text_block_text");
            public string LongitudeTextBlockText => Strings.Get("-presentation_webhooklocationpage-longitude_text_block_text");
            /// <summary>
            /// Reads the monitoring-message key. Like every property here, it returns Strings.Get's
            /// result without a fallback.
            /// </summary>
            public string LanviTixWillMonitorMessageTextBlockText => Strings.Get("-presentation_webhooklocationpage-lanvitix_will_monitor_message_text_block_text");
            public string SearchbyPlaceTextBlockText => Strings.Get("-presentation_webhooklocationpage-searchby_place_text_block_text");
            public string SetbyCurrentLocationTextBlockText => Strings.Get("-presentation_webhooklocationpage-setby_current_location_text_block_text");
            public string WebhookLocationTextBlockText => Strings.Get("-presentation_webhooklocationpage-webhook_location_text_block_text");
            /// <summary>
            /// Combining the suffix with this page's prefix lets callers reach any key under
            /// "-presentation_webhooklocationpage-", including ones with no property.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = $"-presentation_webhooklocationpage-{key}";
                var result = Strings.Get(fullKey);
                // Null or empty lookups return defaultValue, so a caller passing "Done" as default
                // gets that text when "done_text_block_text" has no value.
                return !string.IsNullOrEmpty(result) ? result : defaultValue;
            }
        }
    }
}
