/*
 * Supplies the toolbar's labels and tooltips, each read through Strings.Get on every access, plus
 * GetKeyDirectly for prefixed lookups with a fallback. The dual-pane teaser strings sit in a
 * nested DualpaneResources, reached through the Dualpane property. That class has its own key
 * prefix, placeholder table and rewrite helper. No key in either table carries placeholders, so
 * NumericRewrite would return every string here unchanged.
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
            public sealed class MrwbarResources
            {
                /// <summary>
                /// Replaces each "{name}" with its list index, so the first placeholder becomes
                /// {0}. Missing keys and empty lists return the text as given.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                        return localizedValue;
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                /// <summary>
                /// Each key joins the page prefix "-presentation_mrwbar-" with a suffix, and the
                /// property name follows that suffix.
                /// </summary>
                public string DualPaneToggleButtonTooltipserviceTooltip => Strings.Get("-presentation_mrwbar-dual_pane_toggle_button_tooltipservice_tooltip");
                public string DualPaneToggleButtonLabel => Strings.Get("-presentation_mrwbar-dual_pane_toggle_button_label");
                public string LocationFinderTooltip => Strings.Get("-presentation_mrwbar-location_finder_tooltip");
                public string ExitHistoricalLabel => Strings.Get("-presentation_mrwbar-exit_historical_label");
                public string ExitHistoricalTooltipserviceTooltip => Strings.Get("-presentation_mrwbar-exit_historical_tooltipservice_tooltip");
                public string VideoToggleButtonLabel => Strings.Get("-presentation_mrwbar-video_toggle_button_label");
                public string GaleChatToggleButtonLabel => Strings.Get("-presentation_mrwbar-gale_chat_toggle_button_label");
                public string GaleChatToggleButtonTooltip => Strings.Get("-presentation_mrwbar-gale_chat_toggle_button_tooltip");
                public string EntSettingsToggleButtonTooltip => Strings.Get("-presentation_mrwbar-ent_settings_toggle_button_tooltip");

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Only keys under "-presentation_mrwbar-" can be reached here. The dual-pane
                    // strings use another prefix and need Dualpane.GetKeyDirectly.
                    var value = Strings.Get("-presentation_mrwbar-" + key);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Created along with its owner and never replaced, so each MrwbarResources
                /// instance keeps one DualpaneResources for its whole life.
                /// </summary>
                public DualpaneResources Dualpane { get; } = new DualpaneResources();

                /// <summary>
                /// Covers only the outer keys, compared ordinally; the dual-pane keys live in the
                /// nested class's own table.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
        ["-presentation_mrwbar-dual_pane_toggle_button_tooltipservice_tooltip"] = new() { },
        ["-presentation_mrwbar-dual_pane_toggle_button_label"] = new() { },
        ["-presentation_mrwbar-location_finder_tooltip"] = new() { },
        ["-presentation_mrwbar-exit_historical_label"] = new() { },
        ["-presentation_mrwbar-exit_historical_tooltipservice_tooltip"] = new() { },
        ["-presentation_mrwbar-video_toggle_button_label"] = new() { },
        ["-presentation_mrwbar-gale_chat_toggle_button_label"] = new() { },
        ["-presentation_mrwbar-gale_chat_toggle_button_tooltip"] = new() { },
        ["-presentation_mrwbar-ent_settings_toggle_button_tooltip"] = new() { },
                };

                /// <summary>
                /// Records a placeholder's brace name and argument type, fixed once built.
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
                /// Nested inside MrwbarResources. Within it, _placeholderCache and PlaceholderInfo
                /// resolve to its own members rather than the outer ones, by C# name lookup.
                /// </summary>
                public sealed class DualpaneResources
                {
                    /// <summary>
                    /// Does the same renumbering as the outer helper but consults only the
                    /// dual-pane table, where both lists are empty.
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                        if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                            return localizedValue;
                        for (int index = 0; index < placeholders.Count; index++)
                        {
                            localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                        }
                        return localizedValue;
                    }

                    /// <summary>
                    /// These keys use the underscore-joined prefix
                    /// "-presentation_mrwbar_dualpane-", not the outer page's prefix.
                    /// </summary>
                    public string TeaserTile => Strings.Get("-presentation_mrwbar_dualpane-teaser_tile");
                    public string TeaserBody => Strings.Get("-presentation_mrwbar_dualpane-teaser_body");

                    public string GetKeyDirectly(string key, string defaultValue = "")
                    {
                        var value = Strings.Get("-presentation_mrwbar_dualpane-" + key);
                        // Returns defaultValue when the lookup gives null or an empty string. For
                        // example, GetKeyDirectly("teaser_body", "x") yields "x" only if that key
                        // resolves to nothing.
                        return string.IsNullOrEmpty(value) ? defaultValue : value;
                    }

                    /// <summary>
                    /// Static for this nested type, compared ordinally, and built once for all
                    /// instances.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                    {
        ["-presentation_mrwbar_dualpane-teaser_tile"] = new() { },
        ["-presentation_mrwbar_dualpane-teaser_body"] = new() { },
                    };

                    /// <summary>
                    /// Same shape as the outer PlaceholderInfo but a separate type, private to
                    /// DualpaneResources.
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
}
