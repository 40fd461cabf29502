/*
 * Gives the presentation layer its localized display strings, grouped into one nested resource
 * class per page, command bar or popup. Each getter builds a fixed key from the class's prefix and
 * passes it to Strings.Get, and GetKeyDirectly does the same for a suffix the caller supplies,
 * returning a fallback when the lookup comes back null or empty. Each class also holds a static,
 * read-only map from its keys to placeholder lists, which NumericRewrite uses to turn named
 * placeholders into numbered ones. The only state is these static maps and the single Popup object
 * owned by PushnotificationsResources, and no call order is required.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{

    public sealed partial class PresentationResources
    {

        public sealed partial class PremiumpurchasepageResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_premiumpurchasepage-title"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-header_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-free_trial_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-week_free_trial_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-start_trial_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-purchase_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-loading_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-lanvitix_premium_summary_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-lanvitix_premium_learn_more_text_block_content"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-lanvitix_premium_list_pro_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-lanvitix_premium_list_text"] = new List<PlaceholderInfo>(),
                ["-presentation_premiumpurchasepage-restore_previous_purchases_text_block_text"] = new List<PlaceholderInfo>(),
            };

            /// <summary>
            /// Pairs a placeholder's name with a type name so that a class's cache can list the
            /// placeholders a localized string contains, in order. Each resource class declares its
            /// own private copy, so this type cannot be shared with or passed to another resource
            /// class. Only Name matters when placeholders are rewritten; the position of an entry
            /// in its list decides the number it becomes.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                /// <summary>
                /// The text that appears between braces in a localized value; for example, Name
                /// "count" matches "{count}".
                /// </summary>
                public string Name { get; }
                /// <summary>
                /// Kept alongside Name; the rewriting in NumericRewrite gives the same result
                /// whatever this holds.
                /// </summary>
                public string TypeName { get; }

                /// <summary>
                /// Stores both values as given, without checks. A null name would turn the search
                /// text into "{}", because C# concatenates null as an empty string.
                /// </summary>
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }
            }
        }

        /// <summary>
        /// Strings for the presets command bar. Each getter's key literal matches an entry in the
        /// cache below, so a renamed key must be changed in both places for its placeholder list to
        /// still apply.
        /// </summary>
        public sealed class PresetscommandbarResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_presetscommandbar-search_toggle_button_label"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-search_location_name"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-route_cast_visible_toggle_button_label"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-route_cast"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-save_clone_preset_button_text"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-save_view_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-export_presets_button_text"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-export_views_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-import_presets_button_text"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-import_views_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-save_scene"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-clone_scene"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-import_scenes"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-import_scenes_operation"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-import_operation_cancelled_and_more"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-would_you_like_to_save"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-yes_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-no_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-confirm_delete_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-cancel_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-sure_you_want_to_delete"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-presets_tool_label"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-presets_tool_tooltip"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-delete_scene_menu_text"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-update_scene_menu_text"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-exit_scene_menu_text"] = new List<PlaceholderInfo>(),
                ["-presentation_presetscommandbar-save_scene_button_caption"] = new List<PlaceholderInfo>(),
            };

            /// <summary>
            /// Rewrites named placeholders in an already localized value into numbered ones, in the
            /// order of the key's placeholder list. Example: the value "Delete {name}?" with a list
            /// holding one entry named "name" becomes "Delete {0}?", and a second entry would map
            /// to "{1}". Each Replace runs on the result of the previous one and replaces every
            /// occurrence, using ordinal matching.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // Returns the value untouched when the key has no cache entry or its list is
                // empty. Every list in this class's cache is declared empty, so for these keys the
                // value comes back exactly as passed in.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // The loop index is the number written into the braces, so reordering a list
                // changes which argument each placeholder takes.
                for (var i = 0; i < placeholders.Count; i++)
                {
                    var p = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                }

                return localizedValue;
            }

            /// <summary>
            /// Reads through Strings.Get on every access, and this class stores nothing, so a
            /// change in what Strings.Get returns shows up on the next read.
            /// </summary>
            public string SearchToggleButtonLabel
            {
                get
                {
                    var key = "-presentation_presetscommandbar-search_toggle_button_label";
                    return Strings.Get(key);
                }
            }

            public string SearchLocationName
            {
                get
                {
                    var key = "-presentation_presetscommandbar-search_location_name";
                    return Strings.Get(key);
                }
            }

            public string RouteCastVisibleToggleButtonLabel
            {
                get
                {
                    var key = "-presentation_presetscommandbar-route_cast_visible_toggle_button_label";
                    return Strings.Get(key);
                }
            }

            public string RouteCast
            {
                get
                {
                    var key = "-presentation_presetscommandbar-route_cast";
                    return Strings.Get(key);
                }
            }

            public string SaveClonePresetButtonText
            {
                get
                {
                    var key = "-presentation_presetscommandbar-save_clone_preset_button_text";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// The property name differs from the key wording only in casing and separators; the
            /// key literal is what must match the translation source.
            /// </summary>
            public string SaveViewMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-save_view_message";
                    return Strings.Get(key);
                }
            }

            public string ExportPresetsButtonText
            {
                get
                {
                    var key = "-presentation_presetscommandbar-export_presets_button_text";
                    return Strings.Get(key);
                }
            }

            public string ExportViewsMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-export_views_message";
                    return Strings.Get(key);
                }
            }

            public string ImportPresetsButtonText
            {
                get
                {
                    var key = "-presentation_presetscommandbar-import_presets_button_text";
                    return Strings.Get(key);
                }
            }

            public string ImportViewsMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-import_views_message";
                    return Strings.Get(key);
                }
            }

            public string SaveScene
            {
                get
                {
                    var key = "-presentation_presetscommandbar-save_scene";
                    return Strings.Get(key);
                }
            }

            public string CloneScene
            {
                get
                {
                    var key = "-presentation_presetscommandbar-clone_scene";
                    return Strings.Get(key);
                }
            }

            public string ImportScenes
            {
                get
                {
                    var key = "-presentation_presetscommandbar-import_scenes";
                    return Strings.Get(key);
                }
            }

            public string ImportScenesOperation
            {
                get
                {
                    var key = "-presentation_presetscommandbar-import_scenes_operation";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Like the other getters, this returns Strings.Get's result directly, with none of the
            /// empty-value fallback that GetKeyDirectly applies.
            /// </summary>
            public string ImportOperationCancelledAndMore
            {
                get
                {
                    var key = "-presentation_presetscommandbar-import_operation_cancelled_and_more";
                    return Strings.Get(key);
                }
            }

            public string WouldYouLikeToSave
            {
                get
                {
                    var key = "-presentation_presetscommandbar-would_you_like_to_save";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// The yes, no and cancel texts are separate keys, so each can be translated on its
            /// own.
            /// </summary>
            public string YesMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-yes_message";
                    return Strings.Get(key);
                }
            }

            public string NoMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-no_message";
                    return Strings.Get(key);
                }
            }

            public string ConfirmDeleteMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-confirm_delete_message";
                    return Strings.Get(key);
                }
            }

            public string CancelMessage
            {
                get
                {
                    var key = "-presentation_presetscommandbar-cancel_message";
                    return Strings.Get(key);
                }
            }

            public string SureYouWantToDelete
            {
                get
                {
                    var key = "-presentation_presetscommandbar-sure_you_want_to_delete";
                    return Strings.Get(key);
                }
            }

            public string PresetsToolLabel
            {
                get
                {
                    var key = "-presentation_presetscommandbar-presets_tool_label";
                    return Strings.Get(key);
                }
            }

            public string PresetsToolTooltip
            {
                get
                {
                    var key = "-presentation_presetscommandbar-presets_tool_tooltip";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// This and the next two menu texts are fetched independently; nothing here ties them
            /// together.
            /// </summary>
            public string DeleteSceneMenuText
            {
                get
                {
                    var key = "-presentation_presetscommandbar-delete_scene_menu_text";
                    return Strings.Get(key);
                }
            }

            public string UpdateSceneMenuText
            {
                get
                {
                    var key = "-presentation_presetscommandbar-update_scene_menu_text";
                    return Strings.Get(key);
                }
            }

            public string ExitSceneMenuText
            {
                get
                {
                    var key = "-presentation_presetscommandbar-exit_scene_menu_text";
                    return Strings.Get(key);
                }
            }

            public string SaveSceneButtonCaption
            {
                get
                {
                    var key = "-presentation_presetscommandbar-save_scene_button_caption";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Builds the full key by adding the class prefix to the caller's suffix. For example,
            /// "save_scene" becomes "-presentation_presetscommandbar-save_scene", the same key the
            /// SaveScene getter uses. Passing a full key would repeat the prefix, and a null suffix
            /// leaves only the prefix itself.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var searchKey = "-presentation_presetscommandbar-" + key;
                var value = Strings.Get(searchKey);
                // Treats an empty string the same as null, so a translation that is deliberately
                // empty is replaced by defaultValue, which is itself "" unless the caller passes
                // something else.
                if (!string.IsNullOrEmpty(value)) return value;
                return defaultValue;
            }



            /// <summary>
            /// A separate private type from the same-named class in the other resource classes; see
            /// the first declaration for how its fields are used.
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
        /// Title bar strings for a single preset: update, copy and delete messages, under the
        /// prefix "-presentation_presettitlebar-".
        /// </summary>
        public sealed class PresettitlebarResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_presettitlebar-update_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presettitlebar-copy_message"] = new List<PlaceholderInfo>(),
                ["-presentation_presettitlebar-delete_message"] = new List<PlaceholderInfo>(),
            };

            /// <summary>
            /// Works the same way as the command bar's rewrite. Its three cache lists are all
            /// empty, so each key here returns the value unchanged.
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
            /// Key text must stay identical to the matching cache entry above.
            /// </summary>
            public string UpdateMessage
            {
                get
                {
                    var key = "-presentation_presettitlebar-update_message";
                    return Strings.Get(key);
                }
            }

            public string CopyMessage
            {
                get
                {
                    var key = "-presentation_presettitlebar-copy_message";
                    return Strings.Get(key);
                }
            }

            public string DeleteMessage
            {
                get
                {
                    var key = "-presentation_presettitlebar-delete_message";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Example: "copy_message" resolves to "-presentation_presettitlebar-copy_message", the
            /// key behind CopyMessage. An unknown suffix gives defaultValue if Strings.Get returns
            /// null or empty for it.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var searchKey = "-presentation_presettitlebar-" + key;
                var value = Strings.Get(searchKey);
                if (!string.IsNullOrEmpty(value)) return value;
                return defaultValue;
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
        /// Groups push notification strings. This class declares no strings of its own; its only
        /// texts come through Popup. Its cache is created with no entries, so TryGetValue fails for
        /// every key and its NumericRewrite returns the input unchanged.
        /// </summary>
        public sealed class PushnotificationsResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

            /// <summary>
            /// Same algorithm as the other rewrites. With the empty cache above, the early return
            /// is taken for any key.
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
            /// Created once, when its owning PushnotificationsResources is constructed, and
            /// returned on each read. Two PushnotificationsResources instances therefore hold two
            /// distinct Popup objects.
            /// </summary>
            public PopupResources Popup { get; } = new PopupResources();

            /// <summary>
            /// Private to PushnotificationsResources. PopupResources declares its own
            /// PlaceholderInfo, and inside PopupResources that inner declaration is the one the
            /// name refers to.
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
            /// Popup strings whose keys use the combined prefix
            /// "-presentation_pushnotifications_popup-", which joins the parent's name with the
            /// popup's. Its cache and helper type are separate from the parent's.
            /// </summary>
            public sealed class PopupResources
            {
                // Static placeholder cache - shared across all instances (thread-safe)
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-presentation_pushnotifications_popup-dismiss_button_content"] = new List<PlaceholderInfo>(),
                    ["-presentation_pushnotifications_popup-view_button_content"] = new List<PlaceholderInfo>(),
                    ["-presentation_pushnotifications_popup-hail_notification_title"] = new List<PlaceholderInfo>(),
                    ["-presentation_pushnotifications_popup-hail_notification_time_now"] = new List<PlaceholderInfo>(),
                    ["-presentation_pushnotifications_popup-hail_session_tooltip_message"] = new List<PlaceholderInfo>(),
                    ["-presentation_pushnotifications_popup-open_notification_settings_button_content"] = new List<PlaceholderInfo>(),
                    ["-presentation_pushnotifications_popup-title"] = new List<PlaceholderInfo>(),
                };

                /// <summary>
                /// Looks only in the popup's own cache, not the parent's. All seven lists are
                /// declared empty, so each popup key passes through unchanged.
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
                /// Button texts for dismissing or viewing a notification, each a separate key.
                /// </summary>
                public string DismissButtonContent
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-dismiss_button_content";
                        return Strings.Get(key);
                    }
                }

                public string ViewButtonContent
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-view_button_content";
                        return Strings.Get(key);
                    }
                }

                /// <summary>
                /// The hail-related texts (title, time-now label and session tooltip) each have
                /// their own key, with no formatting applied here.
                /// </summary>
                public string HailNotificationTitle
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-hail_notification_title";
                        return Strings.Get(key);
                    }
                }

                public string HailNotificationTimeNow
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-hail_notification_time_now";
                        return Strings.Get(key);
                    }
                }

                public string HailSessionTooltipMessage
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-hail_session_tooltip_message";
                        return Strings.Get(key);
                    }
                }

                public string OpenNotificationSettingsButtonContent
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-open_notification_settings_button_content";
                        return Strings.Get(key);
                    }
                }

                /// <summary>
                /// This Title is specific to the popup; its key differs from any other Title key in
                /// these classes because of the prefix.
                /// </summary>
                public string Title
                {
                    get
                    {
                        var key = "-presentation_pushnotifications_popup-title";
                        return Strings.Get(key);
                    }
                }

                /// <summary>
                /// Adds the popup prefix to the suffix; for example, "title" resolves to the same
                /// key as the Title getter. The only difference from the getter is that a null or
                /// empty lookup result is replaced by defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "") {
                var searchKey = "-presentation_pushnotifications_popup-" + key;
                var value = Strings.Get(searchKey);
                if (!string.IsNullOrEmpty(value)) return value;
                return defaultValue;
            }



                /// <summary>
                /// The popup's own placeholder type, nested one level deeper than the parent's. It
                /// is structurally the same but a different type.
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

        /// <summary>
        /// Labels for the radar forecast settings page, all under the prefix
        /// "-presentation_radarforecastsettingspage-".
        /// </summary>
        public sealed class RadarforecastsettingspageResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_radarforecastsettingspage-animation_slider_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_radarforecastsettingspage-animation_speed_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_radarforecastsettingspage-classic_radar_opacity_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_radarforecastsettingspage-enhancements_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_radarforecastsettingspage-loop_length_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_radarforecastsettingspage-precipitation_classification_text_block_text"] = new List<PlaceholderInfo>(),
            };

            /// <summary>
            /// Same rewrite algorithm as the other classes. Its six cache lists are all empty, so
            /// the value is returned unchanged for each key.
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
            /// Like every getter in this class, the key is the prefix plus a snake_case form of the
            /// label name, and it must match the cache entry character for character because the
            /// cache uses ordinal comparison.
            /// </summary>
            public string AnimationSliderTextBlockText
            {
                get
                {
                    var key = "-presentation_radarforecastsettingspage-animation_slider_text_block_text";
                    return Strings.Get(key);
                }
            }

            public string AnimationSpeedTextBlockText
            {
                get
                {
                    var key = "-presentation_radarforecastsettingspage-animation_speed_text_block_text";
                    return Strings.Get(key);
                }
            }

            public string ClassicRadarOpacityTextBlockText
            {
                get
                {
                    var key = "-presentation_radarforecastsettingspage-classic_radar_opacity_text_block_text";
                    return Strings.Get(key);
                }
            }

            public string EnhancementsTextBlockText
            {
                get
                {
                    var key = "-presentation_radarforecastsettingspage-enhancements_text_block_text";
                    return Strings.Get(key);
                }
            }

            public string LoopLengthTextBlockText
            {
                get
                {
                    var key = "-presentation_radarforecastsettingspage-loop_length_text_block_text";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Key text must stay identical to its cache entry.
            /// </summary>
            public string PrecipitationClassificationTextBlockText
            {
                get
                {
                    var key = "-presentation_radarforecastsettingspage-precipitation_classification_text_block_text";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Example: "loop_length_text_block_text" resolves to the key used by
            /// LoopLengthTextBlockText, and a null or empty lookup result falls back to
            /// defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var searchKey = "-presentation_radarforecastsettingspage-" + key;
                var value = Strings.Get(searchKey);
                if (!string.IsNullOrEmpty(value)) return value;
                return defaultValue;
            }



            /// <summary>
            /// A private copy of the placeholder type, used only by this class's cache.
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
        /// Texts for the restore purchases page: acceptance, exception and success messages.
        /// </summary>
        public sealed class RestorepurchasespageResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_restorepurchasespage-accept_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_restorepurchasespage-exception_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_restorepurchasespage-purchase_restoration_sucessful_text_block_text"] = new List<PlaceholderInfo>(),
            };

            /// <summary>
            /// Same rewrite algorithm. With the three lists empty, each key returns its value as
            /// given.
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

            public string AcceptTextBlockText
            {
                get
                {
                    var key = "-presentation_restorepurchasespage-accept_text_block_text";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Returned as stored; no exception details are inserted here, because this getter does
            /// no formatting.
            /// </summary>
            public string ExceptionTextBlockText
            {
                get
                {
                    var key = "-presentation_restorepurchasespage-exception_text_block_text";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// The key literal here and the cache entry above must stay spelled the same, since
            /// lookups compare the exact text.
            /// </summary>
            public string PurchaseRestorationSucessfulTextBlockText
            {
                get
                {
                    var key = "-presentation_restorepurchasespage-purchase_restoration_sucessful_text_block_text";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Builds "-presentation_restorepurchasespage-" plus the suffix, and returns
            /// defaultValue when Strings.Get yields null or empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var searchKey = "-presentation_restorepurchasespage-" + key;
                var value = Strings.Get(searchKey);
                if (!string.IsNullOrEmpty(value)) return value;
                return defaultValue;
            }



            /// <summary>
            /// This class's own placeholder type; it is identical in shape to the others but cannot
            /// be exchanged with them.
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
        /// Labels for the road weather settings page, such as the radio button header and the
        /// coverage choices.
        /// </summary>
        public sealed class RoadweathersettingspageResources
        {
            // Static placeholder cache - shared across all instances (thread-safe)
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
            {
                ["-presentation_roadweathersettingspage-default_road_radio_buttons_header"] = new List<PlaceholderInfo>(),
                ["-presentation_roadweathersettingspage-displays_major_roads_by_radius"] = new List<PlaceholderInfo>(),
                ["-presentation_roadweathersettingspage-displays_major_roads_not_by_radius"] = new List<PlaceholderInfo>(),
                ["-presentation_roadweathersettingspage-full_conus_item"] = new List<PlaceholderInfo>(),
                ["-presentation_roadweathersettingspage-sixty_mile_item"] = new List<PlaceholderInfo>(),
                ["-presentation_roadweathersettingspage-title"] = new List<PlaceholderInfo>(),
            };

            /// <summary>
            /// Same rewrite algorithm as elsewhere. All six lists are empty, so the value passes
            /// through unchanged for each key.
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

            public string DefaultRoadRadioButtonsHeader
            {
                get
                {
                    var key = "-presentation_roadweathersettingspage-default_road_radio_buttons_header";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// This and the next getter use separate keys for the two display descriptions, so the
            /// page picks one by choosing which property to read.
            /// </summary>
            public string DisplaysMajorRoadsByRadius
            {
                get
                {
                    var key = "-presentation_roadweathersettingspage-displays_major_roads_by_radius";
                    return Strings.Get(key);
                }
            }

            public string DisplaysMajorRoadsNotByRadius
            {
                get
                {
                    var key = "-presentation_roadweathersettingspage-displays_major_roads_not_by_radius";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// The coverage items are plain strings; nothing here links the chosen item to any
            /// setting value.
            /// </summary>
            public string FullConusItem
            {
                get
                {
                    var key = "-presentation_roadweathersettingspage-full_conus_item";
                    return Strings.Get(key);
                }
            }

            public string SixtyMileItem
            {
                get
                {
                    var key = "-presentation_roadweathersettingspage-sixty_mile_item";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Page title, read from a key that is distinct from the popup's and the premium page's
            /// title keys because of its prefix.
            /// </summary>
            public string Title
            {
                get
                {
                    var key = "-presentation_roadweathersettingspage-title";
                    return Strings.Get(key);
                }
            }

            /// <summary>
            /// Example: "sixty_mile_item" resolves to
            /// "-presentation_roadweathersettingspage-sixty_mile_item", the key behind
            /// SixtyMileItem. An empty translation falls back to defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var searchKey = "-presentation_roadweathersettingspage-" + key;
                var value = Strings.Get(searchKey);
                if (!string.IsNullOrEmpty(value)) return value;
                return defaultValue;
            }



            /// <summary>
            /// The road weather class's private placeholder type, with the same fields and
            /// constructor as the other copies.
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
