/*
 * Maps typed string properties to localization keys for several presentation screens, with nested
 * resource classes whose key prefixes follow the nesting, such as
 * Animationproduct.Categoryselection.Radars. Each text property passes its full key to the
 * statically imported Get and returns what that lookup gives. The format methods first pass the
 * raw text through NumericRewrite, which uses that class's own placeholder table to swap named
 * placeholders such as {stationName} for positional ones like {0}, and then call string.Format.
 * Each class's GetKeyDirectly reaches keys that have no property by adding the class's prefix and
 * falling back to a default when the result is empty. Child resource objects are created once for
 * each parent instance and returned again on later reads.
 */
using System;
using System.Collections.Generic;
using static LanviTix.Languages.Strings;

namespace LanviTix.Languages;

public static partial class Localized {
    public sealed partial class PresentationResources {
        public sealed partial class ContactsupportResources {
            /// <summary>
            /// Expression-bodied, so Get runs on every read and the text is not cached in this
            /// class; the same holds for every text property in this file.
            /// </summary>
            public string DefaultEmail => Get("-presentation_contactsupport-default_email");
            public string UnableOpenDefaultEmailClient => Get("-presentation_contactsupport-unable_open_default_email_client");
            public string RebuildLicensesTextBlockText => Get("-presentation_contactsupport-rebuild_licenses_text_block_text");
            public string OpenLogFolderTextBlockText => Get("-presentation_contactsupport-open_log_folder_text_block_text");
            public string OpenExplorerTextBlockContent => Get("-presentation_contactsupport-open_explorer_text_block_content");

            /// <summary>
            /// Builds the full key by putting this class's prefix in front, so "cancel" becomes
            /// "-presentation_contactsupport-cancel". Callers pass only the suffix, because an
            /// already prefixed key would get the prefix twice and match nothing.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var actualKey = "-presentation_contactsupport-" + key;
                var localizedText = Get(actualKey);
                // string.IsNullOrEmpty treats null and "" alike, so a translation that is
                // deliberately empty is still replaced by defaultValue, which is itself "" unless
                // the caller supplies one.
                return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
            }

            /// <summary>
            /// Lists, for each full key, the named placeholders its text contains, using ordinal
            /// (exact, case-sensitive) key matching. Every entry here is an empty list, so none of
            /// these texts needs positional rewriting. The five keys behind the properties above
            /// are included among the entries.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_contactsupport-contact_support_hyper_link_tooltip_service_tooltip"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-contact_support_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-check_wiki_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-submit_diagnostic_log_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-technical_tools_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-restart_app_log_message_message"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-logging_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-log_to_file_button_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-installation_device_id_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-id_copied_to_clipboard_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-turn_on_logging_content_dialog_primarybuttontext"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-run1_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-run2_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-the_diagnostic_information_can_be_copied"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-output_format"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-cancel"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-copy_to_clipboard"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-unable_to_create_email"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-unable_to_assemble"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-default_email"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-unable_open_default_email_client"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-rebuild_licenses_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-open_log_folder_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_contactsupport-open_explorer_text_block_content"] = new List<PlaceholderInfo>()
            };

            /// <summary>
            /// Describes one placeholder: Name is the text written between braces in a translation,
            /// and TypeName is the argument type as written in the table, for example "string".
            /// Both values are set once in the constructor and cannot change.
            /// </summary>
            private sealed class PlaceholderInfo {
                public string Name { get; }
                public string TypeName { get; }

                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
        }

        /// <summary>
        /// Has no text of its own and only holds the Animationproduct branch. Its placeholder table
        /// is empty, so its NumericRewrite returns its input unchanged.
        /// </summary>
        public sealed class ControlsResources {
            /// <summary>
            /// Turns named placeholders into positional ones. For each entry in the key's list, in
            /// list order, every "{Name}" is replaced with "{index}". A key that is not in the
            /// table, or one with an empty list, returns the text untouched without entering the
            /// loop.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                // With the ordinal comparer, TryGetValue needs the key string exactly as stored.
                // The || short-circuit means placeholders.Count is read only after a successful
                // lookup.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }
                for (var index = 0; index < placeholders.Count; index++) {
                    var placeholder = placeholders[index];
                    // Each pass produces a new string. The index follows list order, so the first
                    // listed placeholder becomes argument 0 of the later string.Format call,
                    // wherever it appears in the translation. Matching is exact, so "{ stationName
                    // }" with spaces is left as it is.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Built once with each ControlsResources instance; later reads return the same object.
            /// </summary>
            public AnimationproductResources Animationproduct { get; } = new AnimationproductResources();

            /// <summary>
            /// Empty, so every lookup from this class's NumericRewrite misses.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal);

            /// <summary>
            /// Each class declares its own private copy. C# resolves both PlaceholderInfo and
            /// _placeholderCache to the nearest declaring class, so each NumericRewrite sees only
            /// its own table.
            /// </summary>
            private sealed class PlaceholderInfo {
                public string Name { get; }
                public string TypeName { get; }

                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }

            /// <summary>
            /// Groups the animation product control texts into the Categoryselection and Legendv2
            /// branches. Like its parent, it has no text of its own and an empty placeholder table.
            /// </summary>
            public sealed class AnimationproductResources {
                /// <summary>
                /// Reads this class's own table, which is empty, so it returns localizedValue for
                /// any key. The ControlsResources table of the same name is hidden by this nearer
                /// field.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key) {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                        return localizedValue;
                    }
                    for (var index = 0; index < placeholders.Count; index++) {
                        var placeholder = placeholders[index];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Both children are created once for each AnimationproductResources instance.
                /// </summary>
                public CategoryselectionResources Categoryselection { get; } = new CategoryselectionResources();
                public Legendv2Resources Legendv2 { get; } = new Legendv2Resources();

                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal);

                private sealed class PlaceholderInfo {
                    public string Name { get; }
                    public string TypeName { get; }

                    public PlaceholderInfo(string name, string typeName) {
                        Name = name;
                        TypeName = typeName;
                    }
                }

                /// <summary>
                /// Holds the weather loops caption and the Radars and Settings branches. Its only
                /// key takes no arguments.
                /// </summary>
                public sealed class CategoryselectionResources {
                    /// <summary>
                    /// Resolves to the Categoryselection table, whose single entry lists no
                    /// placeholders, so the loop never runs for the key defined here.
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key) {
                        if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                            return localizedValue;
                        }
                        for (var index = 0; index < placeholders.Count; index++) {
                            var placeholder = placeholders[index];
                            localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                        }
                        return localizedValue;
                    }

                    public string WeatherLoopsCaption => Get("-presentation_controls_animationproduct_categoryselection-weather_loops_caption");
    
                    /// <summary>
                    /// Uses this class's prefix: "weather_loops_caption" looks up the same key as
                    /// WeatherLoopsCaption, and an empty result falls back to defaultValue.
                    /// </summary>
                    public string GetKeyDirectly(string key, string defaultValue = "") {
                        var actualKey = "-presentation_controls_animationproduct_categoryselection-" + key;
                        var localizedText = Get(actualKey);
                        return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
                    }

                    /// <summary>
                    /// Radars and Settings are created once with each CategoryselectionResources
                    /// instance, so repeated reads return the same objects.
                    /// </summary>
                    public RadarsResources Radars { get; } = new RadarsResources();
                    public SettingsResources Settings { get; } = new SettingsResources();

                    /// <summary>
                    /// Only the caption key is listed, with no placeholders.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                        ["-presentation_controls_animationproduct_categoryselection-weather_loops_caption"] = new List<PlaceholderInfo>()
                    };

                    private sealed class PlaceholderInfo {
                        public string Name { get; }
                        public string TypeName { get; }

                        public PlaceholderInfo(string name, string typeName) {
                            Name = name;
                            TypeName = typeName;
                        }
                    }

                    /// <summary>
                    /// Radar tab texts, including the first text in this file that takes an
                    /// argument.
                    /// </summary>
                    public sealed class RadarsResources {
                        /// <summary>
                        /// With the table below, a tab caption translation "Radar {stationName}"
                        /// becomes "Radar {0}" after one loop pass at index 0, which string.Format
                        /// can then fill. The hint key has an empty list and returns at once.
                        /// </summary>
                        private static string NumericRewrite(string localizedValue, string key) {
                            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                                return localizedValue;
                            }
                            for (var index = 0; index < placeholders.Count; index++) {
                                var placeholder = placeholders[index];
                                localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                            }
                            return localizedValue;
                        }

                        public string TabCaption => Get("-presentation_controls_animationproduct_categoryselection_radars-tab_caption");
                        /// <summary>
                        /// Reads TabCaption, rewrites {stationName} to {0}, then formats it. For
                        /// example, "Radar {stationName}" with stationName "North" gives "Radar
                        /// North", and a null stationName formats as empty text. The key string
                        /// here must match the table key exactly. If the translation contains any
                        /// other brace group or a single brace, string.Format throws
                        /// FormatException, so literal braces must be doubled.
                        /// </summary>
                        public string TabCaptionFormat(string stationName) => string.Format(NumericRewrite(TabCaption, "-presentation_controls_animationproduct_categoryselection_radars-tab_caption"), stationName);
                        /// <summary>
                        /// This key keeps its mixed case (Pick_Station_Hint). Because the table
                        /// compares ordinally, its entry below must be spelled identically.
                        /// </summary>
                        public string PickStationHint => Get("-presentation_controls_animationproduct_categoryselection_radars-Pick_Station_Hint");
    
                        public string GetKeyDirectly(string key, string defaultValue = "") {
                            var actualKey = "-presentation_controls_animationproduct_categoryselection_radars-" + key;
                            var localizedText = Get(actualKey);
                            return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
                        }

                        /// <summary>
                        /// The tab caption lists one placeholder, stationName, typed string, which
                        /// becomes {0}. The list order must match the argument order in
                        /// TabCaptionFormat.
                        /// </summary>
                        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                            ["-presentation_controls_animationproduct_categoryselection_radars-tab_caption"] = new List<PlaceholderInfo> {
                                new PlaceholderInfo("stationName", "string")
                            },
                            ["-presentation_controls_animationproduct_categoryselection_radars-Pick_Station_Hint"] = new List<PlaceholderInfo>()
                        };

                        private sealed class PlaceholderInfo {
                            public string Name { get; }
                            public string TypeName { get; }

                            public PlaceholderInfo(string name, string typeName) {
                                Name = name;
                                TypeName = typeName;
                            }
                        }
                    }

                    /// <summary>
                    /// Texts for the category selection settings panel, including one caption that
                    /// takes a selection title.
                    /// </summary>
                    public sealed class SettingsResources {
                        /// <summary>
                        /// Resolves to the Settings table below, so only title_caption is
                        /// rewritten. The two max frames keys have empty lists and pass through.
                        /// </summary>
                        private static string NumericRewrite(string localizedValue, string key) {
                            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                                return localizedValue;
                            }
                            for (var index = 0; index < placeholders.Count; index++) {
                                var placeholder = placeholders[index];
                                localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                            }
                            return localizedValue;
                        }

                        public string TitleCaption => Get("-presentation_controls_animationproduct_categoryselection_settings-title_caption");
                        /// <summary>
                        /// Works the same way as TabCaptionFormat. For example, "Settings for
                        /// {selectionTitle}" becomes "Settings for {0}", and with selectionTitle
                        /// "Radar" it returns "Settings for Radar".
                        /// </summary>
                        public string TitleCaptionFormat(string selectionTitle) => string.Format(NumericRewrite(TitleCaption, "-presentation_controls_animationproduct_categoryselection_settings-title_caption"), selectionTitle);
                        public string MaxFramesLabel => Get("-presentation_controls_animationproduct_categoryselection_settings-max_frames_label");
                        public string MaxFramesNoMax => Get("-presentation_controls_animationproduct_categoryselection_settings-max_frames_no_max");
    
                        /// <summary>
                        /// "max_frames_label" here reaches the same key as MaxFramesLabel.
                        /// </summary>
                        public string GetKeyDirectly(string key, string defaultValue = "") {
                            var actualKey = "-presentation_controls_animationproduct_categoryselection_settings-" + key;
                            var localizedText = Get(actualKey);
                            return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
                        }

                        /// <summary>
                        /// selectionTitle is the only placeholder, at index 0; the two max frames
                        /// keys take none.
                        /// </summary>
                        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                            ["-presentation_controls_animationproduct_categoryselection_settings-title_caption"] = new List<PlaceholderInfo> {
                                new PlaceholderInfo("selectionTitle", "string")
                            },
                            ["-presentation_controls_animationproduct_categoryselection_settings-max_frames_label"] = new List<PlaceholderInfo>(),
                            ["-presentation_controls_animationproduct_categoryselection_settings-max_frames_no_max"] = new List<PlaceholderInfo>()
                        };

                        private sealed class PlaceholderInfo {
                            public string Name { get; }
                            public string TypeName { get; }

                            public PlaceholderInfo(string name, string typeName) {
                                Name = name;
                                TypeName = typeName;
                            }
                        }
                    }
                }

                /// <summary>
                /// Legend texts. Its only key, the tutorial text, takes no arguments.
                /// </summary>
                public sealed class Legendv2Resources {
                    /// <summary>
                    /// Its table lists only the tutorial key, with no placeholders, so this returns
                    /// the input unchanged for every key.
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key) {
                        if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                            return localizedValue;
                        }
                        for (var index = 0; index < placeholders.Count; index++) {
                            var placeholder = placeholders[index];
                            localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                        }
                        return localizedValue;
                    }

                    public string TutorialText => Get("-presentation_controls_animationproduct_legendv2-tutorial_text");
    
                    /// <summary>
                    /// "tutorial_text" resolves to the same key as TutorialText.
                    /// </summary>
                    public string GetKeyDirectly(string key, string defaultValue = "") {
                        var actualKey = "-presentation_controls_animationproduct_legendv2-" + key;
                        var localizedText = Get(actualKey);
                        return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
                    }

                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                        ["-presentation_controls_animationproduct_legendv2-tutorial_text"] = new List<PlaceholderInfo>()
                    };

                    private sealed class PlaceholderInfo {
                        public string Name { get; }
                        public string TypeName { get; }

                        public PlaceholderInfo(string name, string typeName) {
                            Name = name;
                            TypeName = typeName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds only the title for the custom data overlay info page.
        /// </summary>
        public sealed class CustomdataoverlayinfopageResources {
            /// <summary>
            /// Its table has only an empty title entry, so any text passes through unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }
                for (var index = 0; index < placeholders.Count; index++) {
                    var placeholder = placeholders[index];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                }
                return localizedValue;
            }

            public string Title => Get("-presentation_customdataoverlayinfopage-title");

            /// <summary>
            /// Passing "title" gives the same lookup as Title. Any other suffix reaches keys that
            /// have no property here and falls back to defaultValue when the result is null or
            /// empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var actualKey = "-presentation_customdataoverlayinfopage-" + key;
                var localizedText = Get(actualKey);
                return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
            }

            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_customdataoverlayinfopage-title"] = new List<PlaceholderInfo>()
            };

            private sealed class PlaceholderInfo {
                public string Name { get; }
                public string TypeName { get; }

                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
        }

        /// <summary>
        /// Texts for the custom overlay settings page: the title, labels, and validation and error
        /// messages for a GeoJSON source given as a URL or a file. The table below lists no
        /// placeholders for any of them.
        /// </summary>
        public sealed class CustomoverlaysettingspageResources {
            private static string NumericRewrite(string localizedValue, string key) {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }
                for (var index = 0; index < placeholders.Count; index++) {
                    var placeholder = placeholders[index];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                }
                return localizedValue;
            }

            public string Title => Get("-presentation_customoverlaysettingspage-title");
            public string WrongName => Get("-presentation_customoverlaysettingspage-wrong_name");
            public string NameCannotBeEmpty => Get("-presentation_customoverlaysettingspage-name_cannot_be_empty");
            public string NoGeoJsonDataWasFound => Get("-presentation_customoverlaysettingspage-no_geo_json_data_was_found");
            public string UrlSpecifiedIsInvalid => Get("-presentation_customoverlaysettingspage-url_specified_is_invalid");
            /// <summary>
            /// This key has no format method and no listed placeholder, so it returns the text
            /// exactly as Get gives it.
            /// </summary>
            public string FileNotFoundAtPath => Get("-presentation_customoverlaysettingspage-file_not_found_at_path");
            public string UnableToConnectToUrl => Get("-presentation_customoverlaysettingspage-unable_to_connect_to_url");
            public string UnableToProcessSource => Get("-presentation_customoverlaysettingspage-unable_to_process_source");
            public string InvalidSource => Get("-presentation_customoverlaysettingspage-invalid_source");
            public string AddNewGeoJsonDataSourceTextBlockText => Get("-presentation_customoverlaysettingspage-add_new_geo_json_data_source_text_block_text");
            public string EnterSourcePathTextBlockPlaceholdertext => Get("-presentation_customoverlaysettingspage-enter_source_path_text_block_placeholdertext");
            public string SelectOverlaySourceTextBlockText => Get("-presentation_customoverlaysettingspage-select_overlay_source_text_block_text");
            public string SelectPrevOverlaySourceTextBlockText => Get("-presentation_customoverlaysettingspage-select_prev_overlay_source_text_block_text");
            public string SelectRefreshIntervalTextBlockText => Get("-presentation_customoverlaysettingspage-select_refresh_interval_text_block_text");
            public string Url => Get("-presentation_customoverlaysettingspage-url");
            public string File => Get("-presentation_customoverlaysettingspage-file");

            /// <summary>
            /// The prefix is "-presentation_customoverlaysettingspage-", so "url" and "file" reach
            /// the same keys as the Url and File properties.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var actualKey = "-presentation_customoverlaysettingspage-" + key;
                var localizedText = Get(actualKey);
                return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
            }

            /// <summary>
            /// Holds one empty entry for each text property above, sixteen in all, in the same
            /// order as the properties.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal) {
                ["-presentation_customoverlaysettingspage-title"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-wrong_name"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-name_cannot_be_empty"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-no_geo_json_data_was_found"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-url_specified_is_invalid"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-file_not_found_at_path"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-unable_to_connect_to_url"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-unable_to_process_source"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-invalid_source"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-add_new_geo_json_data_source_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-enter_source_path_text_block_placeholdertext"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-select_overlay_source_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-select_prev_overlay_source_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-select_refresh_interval_text_block_text"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-url"] = new List<PlaceholderInfo>(),
                ["-presentation_customoverlaysettingspage-file"] = new List<PlaceholderInfo>()
            };

            private sealed class PlaceholderInfo {
                public string Name { get; }
                public string TypeName { get; }

                public PlaceholderInfo(string name, string typeName) {
                    Name = name;
                    TypeName = typeName;
                }
            }
        }

        public sealed partial class DroughtsettingspageResources {
            /// <summary>
            /// Applies the same rewrite as the other classes: placeholders listed for the key
            /// become positional indexes in list order, and an unlisted key or an empty list
            /// returns the text as given.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key) {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) {
                    return localizedValue;
                }
                for (var index = 0; index < placeholders.Count; index++) {
                    var placeholder = placeholders[index];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                }
                return localizedValue;
            }

            public string OpacityTextBlockText => Get("-presentation_droughtsettingspage-opacity_text_block_text");
            /// <summary>
            /// Like OpacityTextBlockText, a plain lookup with no arguments.
            /// </summary>
            public string Title => Get("-presentation_droughtsettingspage-title");

            /// <summary>
            /// The prefix is "-presentation_droughtsettingspage-", so "title" matches the Title
            /// property's key and "opacity_text_block_text" matches OpacityTextBlockText.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "") {
                var actualKey = "-presentation_droughtsettingspage-" + key;
                var localizedText = Get(actualKey);
                return !string.IsNullOrEmpty(localizedText) ? localizedText : defaultValue;
            }
        }
    }
}
