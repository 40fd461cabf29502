/*
 * Supplies localized UI text for six presentation pages, each as a nested class of read-only
 * properties that look up a fixed resource key through Strings.Get on every read. Each class
 * builds its keys from its own page prefix, and its GetKeyDirectly method adds that prefix to a
 * suffix the caller gives, returning a default when the lookup yields null or an empty string.
 * Five of the classes declare a static table that maps each ordinally compared full key to an
 * ordered list of PlaceholderInfo. Five define NumericRewrite, which uses such a table to turn
 * named placeholders like {name} into positional ones like {0}. Every table entry shown holds an
 * empty list, and no call order or mutable state links the members.
 */
namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed partial class SettingsuxdefaultpageResources
            {
                /// <summary>
                /// A static table keyed by the full prefixed resource key. The ordinal comparer
                /// makes lookups exact, case-sensitive and independent of culture. Each value lists
                /// a string's named placeholders in the order that fixes their positional index,
                /// and every entry here is empty, so none of these strings declare placeholders.
                /// The index-initializer syntax assigns through the indexer, so a repeated key
                /// overwrites the earlier entry instead of throwing. The table is built once for
                /// the type and shared by all instances.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>>(System.StringComparer.Ordinal)
                {
                    ["-presentation_settingsuxdefaultpage-title"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-lanvitix_account_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-sign_in_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-reset_password_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-unlock_premium_features_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-subscribe_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-premium_subscription_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-monthly_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-yearly_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-fixed_location_toggle_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-notifications_toggle_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-notifications_require_message_message"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-auto_hide_zoom_toggle_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-theme_mode_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-theme_restart_app_message_message"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-language_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-need_some_help_text_box_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-sign_in"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-sign_out"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-opt_out_toggle_switch_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-view_terms_hyperlink_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-change_privacy_settings_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-check_for_update_button_content"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-version_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-attributions_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-label_fade_out_delay_button_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-fade_out_delay_button_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-visit_lanvitix_com_hyper_link_content"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-view_privacy_statement_hyper_link_content"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-view_privacy_statement_button_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-fullscreen_toggle_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-panel_side_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-panel_side_option1_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-panel_side_option2_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-floating_panel_toggle_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-floating_panel_description_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-fullscreen_tool_tip_service_tool_tip"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-metric_imperia_toggle_option1text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-metric_imperia_toggle_option2text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-photos_account_toggle_button_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-connectivity_issue"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-something_went_wrong"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-your_app_already_updated_textblock_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-show_features_included_content"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-follow_my_location_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-follow_my_location_description_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_settingsuxdefaultpage-advanced_toggle_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

                /// <summary>
                /// Each getter in this class returns the result of Strings.Get for one constant key
                /// and caches nothing, so every read repeats the lookup. No placeholder rewrite or
                /// fallback is applied, so whatever the lookup yields, null or empty included,
                /// reaches the caller.
                /// </summary>
                public string OptOutToggleSwitchText
                {
                    // The literal must match the stored resource name exactly, including the
                    // leading hyphen and the underscores. The same literal is listed in
                    // _placeholderCache above, so renaming a key means changing both places.
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-opt_out_toggle_switch_text"); }
                }

                public string ViewTermsHyperlinkText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-view_terms_hyperlink_text"); }
                }

                public string ChangePrivacySettingsTextBlockText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-change_privacy_settings_text_block_text"); }
                }

                public string CheckForUpdateButtonContent
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-check_for_update_button_content"); }
                }

                public string VersionTextBlockText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-version_text_block_text"); }
                }

                public string AttributionsTextBlockText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-attributions_text_block_text"); }
                }

                /// <summary>
                /// This reads the label_ variant of the fade-out delay key, which is a separate
                /// entry from the one FadeOutDelayButtonText reads below.
                /// </summary>
                public string LabelFadeOutDelayButtonText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-label_fade_out_delay_button_text"); }
                }

                /// <summary>
                /// This reads the key without the label_ part, a different resource from
                /// LabelFadeOutDelayButtonText.
                /// </summary>
                public string FadeOutDelayButtonText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-fade_out_delay_button_text"); }
                }

                public string VisitLanviTixComHyperLinkContent
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-visit_lanvitix_com_hyper_link_content"); }
                }

                /// <summary>
                /// The hyperlink content and the button text for the privacy statement come from
                /// two distinct keys, so each can be translated on its own.
                /// </summary>
                public string ViewPrivacyStatementHyperLinkContent
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-view_privacy_statement_hyper_link_content"); }
                }

                public string ViewPrivacyStatementButtonText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-view_privacy_statement_button_text"); }
                }

                public string FullscreenToggleText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-fullscreen_toggle_text"); }
                }

                public string PanelSideText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-panel_side_text"); }
                }

                /// <summary>
                /// Option1 and Option2 read keys that differ only in the digit. Which one the UI
                /// shows for which choice depends on the caller, not on this class.
                /// </summary>
                public string PanelSideOption1Text
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-panel_side_option1_text"); }
                }

                public string PanelSideOption2Text
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-panel_side_option2_text"); }
                }

                public string FloatingPanelToggleText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-floating_panel_toggle_text"); }
                }

                public string FloatingPanelDescriptionText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-floating_panel_description_text"); }
                }

                public string FullscreenToolTipServiceToolTip
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-fullscreen_tool_tip_service_tool_tip"); }
                }

                /// <summary>
                /// The key spelling is reproduced exactly as stored. Changing the spelling here
                /// without changing the resource would make the lookup miss.
                /// </summary>
                public string MetricImperiaToggleOption1text
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-metric_imperia_toggle_option1text"); }
                }

                public string MetricImperiaToggleOption2text
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-metric_imperia_toggle_option2text"); }
                }

                public string PhotosAccountToggleButtonText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-photos_account_toggle_button_text"); }
                }

                /// <summary>
                /// ConnectivityIssue and SomethingWentWrong read two separate message keys. Neither
                /// adds a fallback, so a missing translation is returned as whatever Strings.Get
                /// gives.
                /// </summary>
                public string ConnectivityIssue
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-connectivity_issue"); }
                }

                public string SomethingWentWrong
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-something_went_wrong"); }
                }

                public string YourAppAlreadyUpdatedTextblockText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-your_app_already_updated_textblock_text"); }
                }

                public string ShowFeaturesIncludedContent
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-show_features_included_content"); }
                }

                public string FollowMyLocationTextBlockText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-follow_my_location_text_block_text"); }
                }

                public string FollowMyLocationDescriptionTextBlockText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-follow_my_location_description_text_block_text"); }
                }

                public string AdvancedToggleText
                {
                    get { return Strings.Get("-presentation_settingsuxdefaultpage-advanced_toggle_text"); }
                }

                /// <summary>
                /// Immutable pair describing one placeholder. Name is the text that appears between
                /// braces in a resource string, and TypeName is stored next to it. Where a rewrite
                /// exists in the shown code, only Name is read.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }

                    /// <summary>
                    /// Both values are stored as given, with no null check.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }

                /// <summary>
                /// Looks up any key of this page by its suffix. For example, the key "sign_out"
                /// becomes "-presentation_settingsuxdefaultpage-sign_out". A null key concatenates
                /// as empty, so only the bare prefix is looked up. The suffix is not checked
                /// against _placeholderCache, so names without a property can be read this way too.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Prefix key with the ResW file's resource ID prefix
                    string fullKey = "-presentation_settingsuxdefaultpage-" + key;
                    // The full key goes straight to Strings.Get. NumericRewrite is not called on
                    // this path, so named placeholders in the stored text would come back as
                    // written.
                    string localizedValue = Strings.Get(fullKey);

                    // If no localized value found, return the default value immediately
                    if (string.IsNullOrEmpty(localizedValue))
                    {
                        // The caller's defaultValue is returned exactly as passed, null included.
                        // Because IsNullOrEmpty also treats an empty result as missing, a resource
                        // whose value is empty can never be returned through this method.
                        return defaultValue;
                    }

                    // No numeric placeholders needed, return as-is
                    return localizedValue;
                }

            }

            /// <summary>
            /// Holds the keys under the shareoptionsdefaultpage prefix. Unlike the settings page
            /// class, it also carries its own NumericRewrite, which is bound to the table below.
            /// </summary>
            public sealed class ShareoptionsdefaultpageResources
            {
                /// <summary>
                /// Fourteen entries, each matching one property below and each with an empty
                /// placeholder list. NumericRewrite finds every one of these keys and hands the
                /// text back unchanged.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>>(System.StringComparer.Ordinal)
                {
                    ["-presentation_shareoptionsdefaultpage-share_image"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-sharing_an_image_from_app"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-share_image_problem"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-share_imagehad_a_problem"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-share_animation_problem"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-share_animation_had_a_problem"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-share_image_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-share_animation_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-warning_share_animation_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-ziplargefiles_toggle_button_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-large_files_warning_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-cancel_button_content"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-warning_no_animation_loop_selected_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_shareoptionsdefaultpage-warning_select_one_animation_per_map_displayed_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

                /// <summary>
                /// Every getter here follows the same rule: one constant key and one Strings.Get
                /// call per read, with no default and no rewrite.
                /// </summary>
                public string ShareImage
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_image"); }
                }

                public string SharingAnImageFromApp
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-sharing_an_image_from_app"); }
                }

                /// <summary>
                /// ShareImageProblem and ShareImagehadAProblem read two keys that differ only by
                /// the "had_a" part. Editing one of the resources does not affect the other.
                /// </summary>
                public string ShareImageProblem
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_image_problem"); }
                }

                public string ShareImagehadAProblem
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_imagehad_a_problem"); }
                }

                /// <summary>
                /// The two animation problem keys mirror the two image problem keys above, and each
                /// is a separate resource.
                /// </summary>
                public string ShareAnimationProblem
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_animation_problem"); }
                }

                public string ShareAnimationHadAProblem
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_animation_had_a_problem"); }
                }

                public string ShareImageTextBlockText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_image_text_block_text"); }
                }

                public string ShareAnimationTextBlockText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-share_animation_text_block_text"); }
                }

                public string WarningShareAnimationText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-warning_share_animation_text"); }
                }

                /// <summary>
                /// The key spells "ziplargefiles" as one word. The property name keeps that form,
                /// so a search for "zip_large" finds neither.
                /// </summary>
                public string ZiplargefilesToggleButtonText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-ziplargefiles_toggle_button_text"); }
                }

                public string LargeFilesWarningText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-large_files_warning_text"); }
                }

                public string CancelButtonContent
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-cancel_button_content"); }
                }

                public string WarningNoAnimationLoopSelectedText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-warning_no_animation_loop_selected_text"); }
                }

                public string WarningSelectOneAnimationPerMapDisplayedText
                {
                    get { return Strings.Get("-presentation_shareoptionsdefaultpage-warning_select_one_animation_per_map_displayed_text"); }
                }

                /// <summary>
                /// Converts named placeholders to positional ones for a key whose table entry lists
                /// them. For example, if an entry held Name "count" then Name "city", the text
                /// "{count} files in {city}" would become "{0} files in {1}", ready for
                /// string.Format. A key missing from the table, or one with an empty list, returns
                /// localizedValue untouched, and that covers every entry shown in this class.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // The ordinal lookup needs the full prefixed key, not the suffix passed to
                    // GetKeyDirectly. A bare suffix finds nothing, and the text is returned
                    // unchanged.
                    if (!_placeholderCache.TryGetValue(key, out var list) || list.Count == 0)
                    {
                        return localizedValue;
                    }

                    // The loop index i becomes the positional number, so the order of the list
                    // decides which format argument fills each placeholder. Reordering the list
                    // changes that mapping.
                    for (var i = 0; i < list.Count; i++)
                    {
                        var p = list[i];
                        // Replace swaps every occurrence, exactly and case-sensitively, so a
                        // placeholder used twice maps both uses to the same index, while "{Count}"
                        // is left alone for Name "count". A name absent from the text changes
                        // nothing. localizedValue must be non-null when the list is non-empty,
                        // because Replace is called on it.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    // The result has one positional index per list entry, from 0 to Count minus 1,
                    // wherever those names appeared in the text.
                    return localizedValue;
                }

                /// <summary>
                /// This class keeps its own private copy of the placeholder pair, so its table and
                /// rewrite do not depend on the one in the settings page class.
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }

                    /// <summary>
                    /// No null check is made. A null Name concatenates as empty, so a rewrite would
                    /// then search for the literal "{}".
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }

                /// <summary>
                /// Suffix lookup for this page. For example, "cancel_button_content" becomes
                /// "-presentation_shareoptionsdefaultpage-cancel_button_content", the same key
                /// CancelButtonContent reads, except that here a null or empty result gives way to
                /// defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Prefix key with the ResW file's resource ID prefix
                    string fullKey = "-presentation_shareoptionsdefaultpage-" + key;
                    // The lookup skips both the table and NumericRewrite, so any braces in the
                    // stored text are returned as they are.
                    string localizedValue = Strings.Get(fullKey);

                    // If no localized value found, return the default value immediately
                    if (string.IsNullOrEmpty(localizedValue))
                    {
                        // The default replaces a null result and an empty one alike, and it is
                        // returned without being checked.
                        return defaultValue;
                    }

                    // No numeric placeholders needed, return as-is
                    return localizedValue;
                }

            }

            /// <summary>
            /// Holds the two keys under the singlephotoviewer prefix, with its own table, rewrite
            /// and placeholder type.
            /// </summary>
            public sealed class SinglephotoviewerResources
            {
                /// <summary>
                /// Two entries, one for each property below, and both have empty placeholder lists.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>>(System.StringComparer.Ordinal)
                {
                    ["-presentation_singlephotoviewer-add_comment"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            ["-presentation_singlephotoviewer-comments_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

                /// <summary>
                /// Each read calls Strings.Get again. The class holds no instance state, so
                /// separate instances return the same text.
                /// </summary>
                public string AddComment
                {
                    get { return Strings.Get("-presentation_singlephotoviewer-add_comment"); }
                }

                public string CommentsTextBlockText
                {
                    get { return Strings.Get("-presentation_singlephotoviewer-comments_text_block_text"); }
                }

                /// <summary>
                /// Behaves like the rewrite in the share options class, but reads only this class's
                /// own table. Keys from other pages are not found there, so their text passes
                /// through unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var list) || list.Count == 0)
                    {
                        return localizedValue;
                    }

                    // Positional numbers follow list order, starting at 0.
                    for (var i = 0; i < list.Count; i++)
                    {
                        var p = list[i];
                        // Each named placeholder is replaced throughout the text before the next
                        // name is processed.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// This is a private copy of the placeholder pair, used only by this class's table.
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
                /// Suffix lookup for this page. For example, "add_comment" becomes
                /// "-presentation_singlephotoviewer-add_comment", and a null or empty result yields
                /// defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Prefix key with the ResW file's resource ID prefix
                    string fullKey = "-presentation_singlephotoviewer-" + key;
                    // The result goes out without any placeholder rewrite.
                    string localizedValue = Strings.Get(fullKey);

                    // If no localized value found, return the default value immediately
                    if (string.IsNullOrEmpty(localizedValue))
                    {
                        return defaultValue;
                    }

                    // No numeric placeholders needed, return as-is
                    return localizedValue;
                }

            }

            /// <summary>
            /// Holds a single Title string under the snowoutlookpage prefix.
            /// </summary>
            public sealed class SnowoutlookpageResources
            {
                /// <summary>
                /// The table has one entry, and its placeholder list is empty.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>>(System.StringComparer.Ordinal)
                {
                    ["-presentation_snowoutlookpage-title"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

                /// <summary>
                /// This Title reads the snowoutlookpage key. The Title properties of the other two
                /// outlook classes read different keys, so they are not interchangeable.
                /// </summary>
                public string Title
                {
                    get { return Strings.Get("-presentation_snowoutlookpage-title"); }
                }

                /// <summary>
                /// With only one empty entry in the table, every call to this rewrite returns its
                /// input unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var list) || list.Count == 0)
                    {
                        return localizedValue;
                    }

                    // The loop is only reached for a key with a non-empty list, and none is
                    // present in this class's table.
                    for (var i = 0; i < list.Count; i++)
                    {
                        var p = list[i];
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// This class's own placeholder pair, with Name and TypeName stored as given.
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
                /// GetKeyDirectly("title") reads the same key as Title, but it returns defaultValue
                /// when the lookup yields null or an empty string.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Prefix key with the ResW file's resource ID prefix
                    string fullKey = "-presentation_snowoutlookpage-" + key;
                    // The prefix is fixed, so only snowoutlookpage resources can be reached from
                    // here.
                    string localizedValue = Strings.Get(fullKey);

                    // If no localized value found, return the default value immediately
                    if (string.IsNullOrEmpty(localizedValue))
                    {
                        return defaultValue;
                    }

                    // No numeric placeholders needed, return as-is
                    return localizedValue;
                }

            }

            /// <summary>
            /// Mirrors SnowoutlookpageResources under the spcoutlookpage prefix.
            /// </summary>
            public sealed class SpcoutlookpageResources
            {
                /// <summary>
                /// One entry for the title key, with no placeholders.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>>(System.StringComparer.Ordinal)
                {
                    ["-presentation_spcoutlookpage-title"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

                /// <summary>
                /// This reads "-presentation_spcoutlookpage-title", which is distinct from the
                /// settings page title in SpcoutlooksettingspageResources below.
                /// </summary>
                public string Title
                {
                    get { return Strings.Get("-presentation_spcoutlookpage-title"); }
                }

                /// <summary>
                /// The key must be given in full, prefix included. With only an empty entry in the
                /// table, the text is always returned as passed.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var list) || list.Count == 0)
                    {
                        return localizedValue;
                    }

                    for (var i = 0; i < list.Count; i++)
                    {
                        var p = list[i];
                        // Each name is replaced by its index in braces, so the first listed name
                        // becomes {0}.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// A private placeholder pair, scoped to this class.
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
                /// Suffix lookup for this page. For example, "title" becomes
                /// "-presentation_spcoutlookpage-title".
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Prefix key with the ResW file's resource ID prefix
                    string fullKey = "-presentation_spcoutlookpage-" + key;
                    string localizedValue = Strings.Get(fullKey);

                    // If no localized value found, return the default value immediately
                    if (string.IsNullOrEmpty(localizedValue))
                    {
                        // The fallback applies to both null and empty lookups.
                        return defaultValue;
                    }

                    // No numeric placeholders needed, return as-is
                    return localizedValue;
                }

            }

            public sealed partial class SpcoutlooksettingspageResources
            {
                /// <summary>
                /// Title for this class reads the spcoutlooksettingspage title key, not either
                /// outlook page key.
                /// </summary>
                public string Title
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-title"); }
                }

                /// <summary>
                /// Day1 to Day8 read the keys day_1 to day_8. The property names drop the
                /// underscore that the keys keep, so Day3, for example, reads
                /// "-presentation_spcoutlooksettingspage-day_3".
                /// </summary>
                public string Day1
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_1"); }
                }

                public string Day2
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_2"); }
                }

                public string Day3
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_3"); }
                }

                public string Day4
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_4"); }
                }

                public string Day5
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_5"); }
                }

                public string Day6
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_6"); }
                }

                public string Day7
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_7"); }
                }

                public string Day8
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-day_8"); }
                }

                /// <summary>
                /// Categorical, Hail, Tornado, Wind and Probabilistic each read a one-word
                /// lower-case key under this page's prefix.
                /// </summary>
                public string Categorical
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-categorical"); }
                }

                public string Hail
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-hail"); }
                }

                public string Tornado
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-tornado"); }
                }

                public string Wind
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-wind"); }
                }

                public string Probabilistic
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-probabilistic"); }
                }

                /// <summary>
                /// The two text-block keys carry the "_text_block_text" suffix, while the property
                /// names keep only "TextBlockText".
                /// </summary>
                public string OpacityTextBlockText
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-opacity_text_block_text"); }
                }

                public string FillShapesTextBlockText
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-fill_shapes_text_block_text"); }
                }

                /// <summary>
                /// Like every getter here, this returns the lookup result directly, so a missing
                /// resource is not replaced by a default.
                /// </summary>
                public string NoDiscussionAvailable
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-no_discussion_available"); }
                }

                /// <summary>
                /// FetchErrorTitle and RetryButtonContent read separate keys, and neither is built
                /// from the other.
                /// </summary>
                public string FetchErrorTitle
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-fetch_error_title"); }
                }

                public string RetryButtonContent
                {
                    get { return Strings.Get("-presentation_spcoutlooksettingspage-retry_button_content"); }
                }

                /// <summary>
                /// Rewrites named placeholders to positional ones using _placeholderCache, keyed by
                /// the full prefixed key. A key with no entry, or with an empty list, returns the
                /// text unchanged.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var list) || list.Count == 0)
                    {
                        return localizedValue;
                    }

                    // List order sets the indices, so the first name maps to {0}, the second to
                    // {1}, and so on.
                    for (var i = 0; i < list.Count; i++)
                    {
                        var p = list[i];
                        // The match is exact and case-sensitive, and it needs a non-null
                        // localizedValue.
                        localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i + "}");
                    }

                    return localizedValue;
                }

                /// <summary>
                /// Suffix lookup for this page. For example, "retry_button_content" becomes
                /// "-presentation_spcoutlooksettingspage-retry_button_content", the key
                /// RetryButtonContent reads, but with the default substituted for a null or empty
                /// result.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Prefix key with the ResW file's resource ID prefix
                    string fullKey = "-presentation_spcoutlooksettingspage-" + key;
                    // As in the other classes, the suffix is appended without validation, and the
                    // full key goes straight to Strings.Get.
                    string localizedValue = Strings.Get(fullKey);

                    // If no localized value found, return the default value immediately
                    if (string.IsNullOrEmpty(localizedValue))
                    {
                        // Any empty resource value is also replaced by defaultValue, so empty text
                        // cannot be told apart from a missing key here.
                        return defaultValue;
                    }

                    // No numeric placeholders needed, return as-is
                    return localizedValue;
                }

            }

        }
    }
}
