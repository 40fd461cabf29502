/*
 * Provides the Videoplayer strings, which here is just the fullscreen button tooltip. The property
 * reads it from Strings.Get under a fixed key, and GetKeyDirectly builds keys from a suffix and
 * falls back to a default. NumericRewrite looks up a key's placeholders in the static table and
 * numbers them in list order. The only key listed has no placeholders.
 */
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Resources;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class VideoplayerResources
            {
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // Returns right away when there is nothing to rewrite, which is the case for
                    // the single key registered here.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        // If a placeholder named "time" sits at index 0, "{time}" becomes "{0}".
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                public string FullscreenButtonTooltipserviceTooltip
                {
                    get { return Strings.Get("-presentation_videoplayer-fullscreen_button_tooltipservice_tooltip"); }
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // For example, "fullscreen_button_tooltipservice_tooltip" becomes
                    // "-presentation_videoplayer-fullscreen_button_tooltipservice_tooltip".
                    string value = Strings.Get("-presentation_videoplayer-" + key);
                    // A null or empty result is swapped for defaultValue, which is "" unless the
                    // caller gives another value.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Has one entry, and its key matches the tooltip property exactly.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_videoplayer-fullscreen_button_tooltipservice_tooltip", new List<PlaceholderInfo>() }
                };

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
