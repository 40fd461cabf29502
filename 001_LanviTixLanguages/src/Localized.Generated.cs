/*
 * Gives typed access to localized UI strings, grouped into one nested class per presentation page
 * or service. Each property builds a resource key of the form "-presentation_<group>-<item>" and
 * passes it to Strings.Get on every read. GetKeyDirectly does the same lookup for an item suffix
 * chosen at runtime, and falls back to a caller-supplied default when the lookup comes back null
 * or empty. Each class also has a static table from full key to an ordered list of placeholder
 * descriptions. NumericRewrite uses that table to turn named "{name}" markers into the positional
 * "{0}", "{1}" form that string.Format uses. In the five tables declared in this file every list
 * is empty, and the classes hold no per-instance state, so any instance can be created and read in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    /// <summary>
    /// Localized string resources with full Intellisense support
    /// </summary>
    public static partial class Localized
    {
        #region Static Resources Classes

        public sealed partial class PresentationResources
        {    public sealed class RoutecastbladeResources
            {
                /// <summary>
                /// Static table shared by every instance of this class, keyed by the full resource
                /// key. StringComparer.Ordinal makes lookups exact and case-sensitive, so
                /// "-presentation_RouteCastBlade-route_cast" would not match. Each value lists the
                /// key's named placeholders in the order they receive positional numbers. All
                /// seventeen entries here are empty lists, so NumericRewrite returns these strings
                /// untouched. The entries use indexer assignment, so a repeated key would replace
                /// the earlier list instead of throwing during type initialization.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {    ["-presentation_routecastblade-enter_route"] = new(),
                    ["-presentation_routecastblade-fleet_dispatch"] = new(),
                    ["-presentation_routecastblade-route_cast"] = new(),
                    ["-presentation_routecastblade-selected_vehicle"] = new(),
                    ["-presentation_routecastblade-retrieving_route"] = new(),
                    ["-presentation_routecastblade-plotting_route"] = new(),
                    ["-presentation_routecastblade-loading_weather"] = new(),
                    ["-presentation_routecastblade-route_invalid"] = new(),
                    ["-presentation_routecastblade-load_custom_fleet_error"] = new(),
                    ["-presentation_routecastblade-append_fleet"] = new(),
                    ["-presentation_routecastblade-replace_fleet"] = new(),
                    ["-presentation_routecastblade-origin_text_block_text"] = new(),
                    ["-presentation_routecastblade-destination_text_block_text"] = new(),
                    ["-presentation_routecastblade-remove_route_hyper_link_content"] = new(),
                    ["-presentation_routecastblade-show_route_button_content"] = new(),
                    ["-presentation_routecastblade-choose_destination"] = new(),
                    ["-presentation_routecastblade-choose_origin"] = new(),
                };    private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Placeholder name exactly as it appears between braces in the localized text.
                    /// It is matched literally, without trimming or case folding.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Type name kept next to the placeholder name. NumericRewrite reads only Name.
                    /// </summary>
                    public string TypeName { get; }
                    /// <summary>
                    /// Stores both arguments as given, with no null or format checks.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName) { Name = name; TypeName = typeName; }
                }private static string NumericRewrite(string localizedValue, string key)
                { if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) return localizedValue;
                    // The loop index becomes the positional number, so list order alone decides
                    // numbering. For example, with placeholders [count, name], "{name} has
                    // {count}" becomes "{1} has {0}". string.Replace swaps every occurrence, and
                    // each pass works on the string the earlier passes produced. The method
                    // returns its input at once when the key is absent or its list is empty, which
                    // includes passing a null value straight back.
                    for (int i = 0; i < placeholders.Count; i++)
                    { var p = placeholders[i]; localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}"); }
                    // A placeholder whose "{Name}" text does not occur leaves the string as it
                    // was, so a missing marker is silently ignored rather than reported.
                    return localizedValue;
                }            public string EnterRoute => Strings.Get("-presentation_routecastblade-enter_route");
                            public string FleetDispatch => Strings.Get("-presentation_routecastblade-fleet_dispatch");
                            public string RouteCast => Strings.Get("-presentation_routecastblade-route_cast");
                            public string SelectedVehicle => Strings.Get("-presentation_routecastblade-selected_vehicle");
                            /// <summary>
                            /// RetrievingRoute and PlottingRoute are separate keys, so each can be
                            /// translated on its own even if the wording is close.
                            /// </summary>
                            public string RetrievingRoute => Strings.Get("-presentation_routecastblade-retrieving_route");
                            public string PlottingRoute => Strings.Get("-presentation_routecastblade-plotting_route");
                            public string LoadingWeather => Strings.Get("-presentation_routecastblade-loading_weather");
                            public string RouteInvalid => Strings.Get("-presentation_routecastblade-route_invalid");
                            /// <summary>
                            /// Like its neighbours, this passes a fixed key with no arguments, so
                            /// any text it carries reaches the caller as stored in the resources.
                            /// </summary>
                            public string LoadCustomFleetError => Strings.Get("-presentation_routecastblade-load_custom_fleet_error");
                            public string AppendFleet => Strings.Get("-presentation_routecastblade-append_fleet");
                            public string ReplaceFleet => Strings.Get("-presentation_routecastblade-replace_fleet");
                            /// <summary>
                            /// The "_text_block_text" suffix is part of the key string itself;
                            /// renaming the property does not change the key, and changing the key
                            /// does not rename the property.
                            /// </summary>
                            public string OriginTextBlockText => Strings.Get("-presentation_routecastblade-origin_text_block_text");
                            public string DestinationTextBlockText => Strings.Get("-presentation_routecastblade-destination_text_block_text");
                            public string RemoveRouteHyperLinkContent => Strings.Get("-presentation_routecastblade-remove_route_hyper_link_content");
                            public string ShowRouteButtonContent => Strings.Get("-presentation_routecastblade-show_route_button_content");
                            public string ChooseDestination => Strings.Get("-presentation_routecastblade-choose_destination");
                            /// <summary>
                            /// Last fixed accessor in this class. A new string needs a property
                            /// here and a matching entry in _placeholderCache for NumericRewrite to
                            /// find it.
                            /// </summary>
                            public string ChooseOrigin => Strings.Get("-presentation_routecastblade-choose_origin");
                /// <summary>
                /// Looks up an item by its suffix alone: GetKeyDirectly("route_cast") builds
                /// "-presentation_routecastblade-route_cast", the same key RouteCast uses. The
                /// default for defaultValue is "", so a missing entry yields an empty string unless
                /// the caller passes something else.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The prefix is fixed to this class, so a caller cannot reach another group's
                    // strings through this method. A null key concatenates as empty, which asks
                    // for the bare prefix.
                    var resourceKey = "-presentation_routecastblade-" + key;
                    var result = Strings.Get(resourceKey);
                    // IsNullOrEmpty treats a resource whose value really is "" the same as a
                    // missing one, so both return defaultValue. Null comes back only when the
                    // caller passes null as the default.
                    return string.IsNullOrEmpty(result) ? defaultValue : result;
                }
            }        public sealed class SatelliteimagerysettingspageResources
            {
                /// <summary>
                /// Ordinal-keyed placeholder table for the satellite imagery settings page, holding
                /// fourteen keys. Every list is empty, so nothing is rewritten for these strings.
                /// The table is static and read-only after type initialization, so all instances
                /// share one copy.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {    ["-presentation_satelliteimagerysettingspage-animation_slider_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-animation_speed_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-enhancements_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-five_min_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-global_satellite_enhancement_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-loop_interval_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-loop_length_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-min_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-precipitation_classification_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-satellite_imagery_opacity_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-satellite_imagery_settings_title"] = new(),
                    ["-presentation_satelliteimagerysettingspage-show_future_radar_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-storm_centers_text_block_text"] = new(),
                    ["-presentation_satelliteimagerysettingspage-ten_min_text_block_text"] = new(),
                };    private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Placeholder name as written inside braces in the localized text, without the
                    /// braces.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Stored alongside Name; the rewrite logic reads only Name.
                    /// </summary>
                    public string TypeName { get; }
                    /// <summary>
                    /// Accepts any strings, including null, and keeps them unchanged.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName) { Name = name; TypeName = typeName; }
                }private static string NumericRewrite(string localizedValue, string key)
                { if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) return localizedValue;
                    // Names are rewritten one after another in list order. A name that is itself a
                    // digit can therefore meet a marker produced by an earlier pass: with names
                    // [x, 0], "{x}" first becomes "{0}", then the second pass turns every "{0}"
                    // into "{1}". A null value with a non-empty list would make Replace throw
                    // NullReferenceException, while the early return hands null back unchanged.
                    for (int i = 0; i < placeholders.Count; i++)
                    { var p = placeholders[i]; localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}"); }
                    // Returns the string with every listed name replaced by its index.
                    return localizedValue;
                }            public string AnimationSliderTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-animation_slider_text_block_text");
                            public string AnimationSpeedTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-animation_speed_text_block_text");
                            public string EnhancementsTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-enhancements_text_block_text");
                            /// <summary>
                            /// FiveMinTextBlockText and TenMinTextBlockText are independent keys.
                            /// The numbers in their names are not used by the code.
                            /// </summary>
                            public string FiveMinTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-five_min_text_block_text");
                            public string GlobalSatelliteEnhancementTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-global_satellite_enhancement_text_block_text");
                            public string LoopIntervalTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-loop_interval_text_block_text");
                            public string LoopLengthTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-loop_length_text_block_text");
                            public string MinTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-min_text_block_text");
                            public string PrecipitationClassificationTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-precipitation_classification_text_block_text");
                            public string SatelliteImageryOpacityTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-satellite_imagery_opacity_text_block_text");
                            /// <summary>
                            /// The page title key follows the same prefix as the text-block keys,
                            /// so GetKeyDirectly("satellite_imagery_settings_title") returns the
                            /// same value.
                            /// </summary>
                            public string SatelliteImagerySettingsTitle => Strings.Get("-presentation_satelliteimagerysettingspage-satellite_imagery_settings_title");
                            public string ShowFutureRadarTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-show_future_radar_text_block_text");
                            public string StormCentersTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-storm_centers_text_block_text");
                            /// <summary>
                            /// Final fixed accessor for this page. Its key must also exist in the
                            /// table above for NumericRewrite to treat it as known.
                            /// </summary>
                            public string TenMinTextBlockText => Strings.Get("-presentation_satelliteimagerysettingspage-ten_min_text_block_text");
                /// <summary>
                /// Same fallback rule as the other GetKeyDirectly methods, with this page's prefix
                /// prepended to the caller's suffix.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Example: key "min_text_block_text" gives
                    // "-presentation_satelliteimagerysettingspage-min_text_block_text".
                    var resourceKey = "-presentation_satelliteimagerysettingspage-" + key;
                    var result = Strings.Get(resourceKey);
                    // A missing or empty resource returns defaultValue, so callers that need to
                    // detect absence should pass a distinctive default.
                    return string.IsNullOrEmpty(result) ? defaultValue : result;
                }
            }        public sealed class SatellitesettingspageResources
            {
                /// <summary>
                /// Twelve-entry placeholder table for the satellite settings page, all with empty
                /// lists. Keys such as "clickto_add_satelitte_found_string" must be copied exactly
                /// as written here, because ordinal matching does not correct spelling or case.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {    ["-presentation_satellitesettingspage-center_map_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-clickto_add_satelitte_found_string"] = new(),
                    ["-presentation_satellitesettingspage-enter_satellite_string"] = new(),
                    ["-presentation_satellitesettingspage-error_initial_message_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-id_already_belongs_to_string"] = new(),
                    ["-presentation_satellitesettingspage-loading_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-not_found_string"] = new(),
                    ["-presentation_satellitesettingspage-satellite_id_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-select_satellite_long_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-select_satellite_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-show_additional_orbit_text_block_text"] = new(),
                    ["-presentation_satellitesettingspage-title"] = new(),
                };    private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Braced name to find in the localized text.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Extra description carried with the name and not read by the rewrite.
                    /// </summary>
                    public string TypeName { get; }
                    /// <summary>
                    /// Plain assignment of both values, without validation.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName) { Name = name; TypeName = typeName; }
                }private static string NumericRewrite(string localizedValue, string key)
                { if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) return localizedValue;
                    // List position i becomes "{i}". With one placeholder "id", "Owned by {id}"
                    // would become "Owned by {0}".
                    for (int i = 0; i < placeholders.Count; i++)
                    { var p = placeholders[i]; localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}"); }
                    // The result is whatever remains after all the replacements.
                    return localizedValue;
                }            public string CenterMapTextBlockText => Strings.Get("-presentation_satellitesettingspage-center_map_text_block_text");
                            public string ClicktoAddSatelitteFoundString => Strings.Get("-presentation_satellitesettingspage-clickto_add_satelitte_found_string");
                            public string EnterSatelliteString => Strings.Get("-presentation_satellitesettingspage-enter_satellite_string");
                            public string ErrorInitialMessageTextBlockText => Strings.Get("-presentation_satellitesettingspage-error_initial_message_text_block_text");
                            /// <summary>
                            /// Key text and property name are tied only by this line; nothing
                            /// checks that the resource value matches the name.
                            /// </summary>
                            public string IdAlreadyBelongsToString => Strings.Get("-presentation_satellitesettingspage-id_already_belongs_to_string");
                            public string LoadingTextBlockText => Strings.Get("-presentation_satellitesettingspage-loading_text_block_text");
                            public string NotFoundString => Strings.Get("-presentation_satellitesettingspage-not_found_string");
                            public string SatelliteIdTextBlockText => Strings.Get("-presentation_satellitesettingspage-satellite_id_text_block_text");
                            public string SelectSatelliteLongTextBlockText => Strings.Get("-presentation_satellitesettingspage-select_satellite_long_text_block_text");
                            public string SelectSatelliteTextBlockText => Strings.Get("-presentation_satellitesettingspage-select_satellite_text_block_text");
                            public string ShowAdditionalOrbitTextBlockText => Strings.Get("-presentation_satellitesettingspage-show_additional_orbit_text_block_text");
                            /// <summary>
                            /// Title here uses the satellitesettingspage prefix, so it is a
                            /// different resource from the Title in SettingsuxdefaultpageResources
                            /// even though the property names match.
                            /// </summary>
                            public string Title => Strings.Get("-presentation_satellitesettingspage-title");
                /// <summary>
                /// Suffix lookup with fallback. For example, "title" resolves to the same key as
                /// Title.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The prefix ends with "-", so the caller passes the suffix without a leading
                    // separator. Passing "-title" would build a key with a doubled dash.
                    var resourceKey = "-presentation_satellitesettingspage-" + key;
                    var result = Strings.Get(resourceKey);
                    // Null or empty from the lookup gives defaultValue; any other value is
                    // returned unchanged.
                    return string.IsNullOrEmpty(result) ? defaultValue : result;
                }
            }        public sealed class SavepresetdialogResources
            {
                /// <summary>
                /// Four-entry table for the save preset dialog, every list empty. The dialog's
                /// title and button-text keys sit together with the name label under one prefix.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {    ["-presentation_savepresetdialog-save_preset_dialog_root_title"] = new(),
                    ["-presentation_savepresetdialog-save_preset_dialog_root_primarybuttontext"] = new(),
                    ["-presentation_savepresetdialog-save_preset_dialog_root_secondarybuttontext"] = new(),
                    ["-presentation_savepresetdialog-name_text_block_text"] = new(),
                };    private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Name searched for inside braces.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Kept with the name and not read by the rewrite.
                    /// </summary>
                    public string TypeName { get; }
                    /// <summary>
                    /// Stores its arguments exactly as passed.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName) { Name = name; TypeName = typeName; }
                }private static string NumericRewrite(string localizedValue, string key)
                { if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) return localizedValue;
                    // Only exact "{Name}" sequences are replaced, so spacing such as "{ Name }" is
                    // left as it is.
                    for (int i = 0; i < placeholders.Count; i++)
                    { var p = placeholders[i]; localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}"); }
                    // Returns the rewritten text, or the input unchanged when no listed name
                    // occurs.
                    return localizedValue;
                }            public string SavePresetDialogRootTitle => Strings.Get("-presentation_savepresetdialog-save_preset_dialog_root_title");
                            public string SavePresetDialogRootPrimarybuttontext => Strings.Get("-presentation_savepresetdialog-save_preset_dialog_root_primarybuttontext");
                            public string SavePresetDialogRootSecondarybuttontext => Strings.Get("-presentation_savepresetdialog-save_preset_dialog_root_secondarybuttontext");
                            public string NameTextBlockText => Strings.Get("-presentation_savepresetdialog-name_text_block_text");
                /// <summary>
                /// With this class's prefix, "name_text_block_text" resolves to the same resource
                /// as NameTextBlockText.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The prefix is the lowercase group name, matching the literals used by the
                    // properties.
                    var resourceKey = "-presentation_savepresetdialog-" + key;
                    var result = Strings.Get(resourceKey);
                    // An empty resource value counts as missing and gives defaultValue.
                    return string.IsNullOrEmpty(result) ? defaultValue : result;
                }
            }        public sealed class ScenesserviceResources
            {
                /// <summary>
                /// Thirteen-entry table for the scenes service, all lists empty. The
                /// finished-dialog strings are three separate keys ("file", "was_saved",
                /// "was_not_saved"), so any joining of them happens outside this class.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {    ["-presentation_scenesservice-export_views"] = new(),
                    ["-presentation_scenesservice-operation_cancelled_and_more"] = new(),
                    ["-presentation_scenesservice-export_operation_cancelled"] = new(),
                    ["-presentation_scenesservice-finished_dialog_content_file"] = new(),
                    ["-presentation_scenesservice-finished_dialog_content_was_saved"] = new(),
                    ["-presentation_scenesservice-finished_dialog_content_was_not_saved"] = new(),
                    ["-presentation_scenesservice-append_views"] = new(),
                    ["-presentation_scenesservice-replace_views"] = new(),
                    ["-presentation_scenesservice-yes_message"] = new(),
                    ["-presentation_scenesservice-no_message"] = new(),
                    ["-presentation_scenesservice-confirm_delete_message"] = new(),
                    ["-presentation_scenesservice-sure_you_want_to_delete"] = new(),
                    ["-presentation_scenesservice-clone_scene"] = new(),
                };    private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Placeholder name without braces.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Kept with the name and not read by NumericRewrite.
                    /// </summary>
                    public string TypeName { get; }
                    /// <summary>
                    /// No checks; both values are assigned directly.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName) { Name = name; TypeName = typeName; }
                }private static string NumericRewrite(string localizedValue, string key)
                { if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) return localizedValue;
                    // Numbering starts at zero and follows list order, not the order the names
                    // appear in the text.
                    for (int i = 0; i < placeholders.Count; i++)
                    { var p = placeholders[i]; localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}"); }
                    // Returns the final text after every listed placeholder has been handled.
                    return localizedValue;
                }            public string ExportViews => Strings.Get("-presentation_scenesservice-export_views");
                            public string OperationCancelledAndMore => Strings.Get("-presentation_scenesservice-operation_cancelled_and_more");
                            public string ExportOperationCancelled => Strings.Get("-presentation_scenesservice-export_operation_cancelled");
                            public string FinishedDialogContentFile => Strings.Get("-presentation_scenesservice-finished_dialog_content_file");
                            public string FinishedDialogContentWasSaved => Strings.Get("-presentation_scenesservice-finished_dialog_content_was_saved");
                            public string FinishedDialogContentWasNotSaved => Strings.Get("-presentation_scenesservice-finished_dialog_content_was_not_saved");
                            public string AppendViews => Strings.Get("-presentation_scenesservice-append_views");
                            public string ReplaceViews => Strings.Get("-presentation_scenesservice-replace_views");
                            /// <summary>
                            /// YesMessage and NoMessage are plain keyed strings with no argument
                            /// handling.
                            /// </summary>
                            public string YesMessage => Strings.Get("-presentation_scenesservice-yes_message");
                            public string NoMessage => Strings.Get("-presentation_scenesservice-no_message");
                            public string ConfirmDeleteMessage => Strings.Get("-presentation_scenesservice-confirm_delete_message");
                            /// <summary>
                            /// ConfirmDeleteMessage and SureYouWantToDelete are distinct keys
                            /// looked up independently.
                            /// </summary>
                            public string SureYouWantToDelete => Strings.Get("-presentation_scenesservice-sure_you_want_to_delete");
                            public string CloneScene => Strings.Get("-presentation_scenesservice-clone_scene");
                /// <summary>
                /// Prepends the scenes service prefix. For example, "clone_scene" gives the same
                /// resource as CloneScene.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // A null key leaves only the prefix as the lookup key.
                    var resourceKey = "-presentation_scenesservice-" + key;
                    var result = Strings.Get(resourceKey);
                    // Null or empty results are replaced by defaultValue.
                    return string.IsNullOrEmpty(result) ? defaultValue : result;
                }
            }        public sealed partial class SettingsuxdefaultpageResources
            {
                /// <summary>
                /// Same rewrite as the other classes, run against this class's own
                /// _placeholderCache and PlaceholderInfo type. Numbering follows that table's list
                /// order for the given key.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                { if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0) return localizedValue;
                    // Index i replaces every "{Name}" for the i-th listed placeholder, each pass
                    // working on the previous result.
                    for (int i = 0; i < placeholders.Count; i++)
                    { var p = placeholders[i]; localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}"); }
                    // Returns the rewritten string.
                    return localizedValue;
                }            public string Title => Strings.Get("-presentation_settingsuxdefaultpage-title");
                            public string LanviTixAccountTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-lanvitix_account_text_block_text");
                            /// <summary>
                            /// SignInTextBlockText and SignIn are different keys, so the label and
                            /// the action text can differ.
                            /// </summary>
                            public string SignInTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-sign_in_text_block_text");
                            public string ResetPasswordBlockText => Strings.Get("-presentation_settingsuxdefaultpage-reset_password_block_text");
                            public string UnlockPremiumFeaturesTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-unlock_premium_features_text_block_text");
                            public string SubscribeTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-subscribe_text_block_text");
                            public string PremiumSubscriptionTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-premium_subscription_text_block_text");
                            public string MonthlyTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-monthly_text_block_text");
                            public string YearlyTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-yearly_text_block_text");
                            public string FixedLocationToggleText => Strings.Get("-presentation_settingsuxdefaultpage-fixed_location_toggle_text");
                            public string NotificationsToggleText => Strings.Get("-presentation_settingsuxdefaultpage-notifications_toggle_text");
                            /// <summary>
                            /// The doubled "Message" in the property name comes from the key suffix
                            /// "message_message" and is kept exactly.
                            /// </summary>
                            public string NotificationsRequireMessageMessage => Strings.Get("-presentation_settingsuxdefaultpage-notifications_require_message_message");
                            public string AutoHideZoomToggleText => Strings.Get("-presentation_settingsuxdefaultpage-auto_hide_zoom_toggle_text");
                            public string ThemeModeTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-theme_mode_text_block_text");
                            public string ThemeRestartAppMessageMessage => Strings.Get("-presentation_settingsuxdefaultpage-theme_restart_app_message_message");
                            public string LanguageTextBlockText => Strings.Get("-presentation_settingsuxdefaultpage-language_text_block_text");
                            public string NeedSomeHelpTextBoxText => Strings.Get("-presentation_settingsuxdefaultpage-need_some_help_text_box_text");
                            /// <summary>
                            /// SignIn and SignOut are looked up separately, with no shared key.
                            /// </summary>
                            public string SignIn => Strings.Get("-presentation_settingsuxdefaultpage-sign_in");
                            public string SignOut => Strings.Get("-presentation_settingsuxdefaultpage-sign_out");
            }    }
        #endregion
    }
}
