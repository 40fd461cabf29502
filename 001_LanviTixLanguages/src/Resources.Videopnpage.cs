/*
 * Serves the Videopnpage strings for the dismiss, video portal and notification settings buttons,
 * plus the page title. Each property reads one fixed key from Strings.Get. GetKeyDirectly builds
 * the key from a suffix and falls back to a default. NumericRewrite uses the static placeholder
 * table to change named placeholders into numbered ones. All four keys in the table have empty
 * lists, so they never reach the rewrite loop.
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
            public sealed class VideopnpageResources
            {
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // The lookup is ordinal. A key that differs only in case, such as
                    // "-presentation_videopnpage-Title", is treated as missing, and the text comes
                    // back unchanged.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    // Numbers are assigned by list position. The first placeholder is always "{0}"
                    // and the next ones count up from there.
                    for (int index = 0; index < placeholders.Count; index++)
                    {
                        PlaceholderInfo placeholder = placeholders[index];
                        // Placeholders that are not in the list are left alone. With only [name]
                        // registered, "{name} {other}" becomes "{0} {other}".
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + index + "}");
                    }
                    return localizedValue;
                }

                public string DismissButtonContent
                {
                    get { return Strings.Get("-presentation_videopnpage-dismiss_button_content"); }
                }

                public string VideoPortalButtonContent
                {
                    get { return Strings.Get("-presentation_videopnpage-video_portal_button_content"); }
                }

                public string NotificationSettingsButtonContent
                {
                    get { return Strings.Get("-presentation_videopnpage-notification_settings_button_content"); }
                }

                public string Title
                {
                    get { return Strings.Get("-presentation_videopnpage-title"); }
                }

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The suffix is added as given. "title" looks up the same key as the Title
                    // property, and "dismiss_button_content" looks up the same key as
                    // DismissButtonContent.
                    string value = Strings.Get("-presentation_videopnpage-" + key);
                    // Returns defaultValue for a null or empty result. Any other result is
                    // returned as it is.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Lists one entry for each property key, and none has placeholders.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal){
                    { "-presentation_videopnpage-dismiss_button_content", new List<PlaceholderInfo>() },
                    { "-presentation_videopnpage-video_portal_button_content", new List<PlaceholderInfo>() },
                    { "-presentation_videopnpage-notification_settings_button_content", new List<PlaceholderInfo>() },
                    { "-presentation_videopnpage-title", new List<PlaceholderInfo>() }
                };

                private sealed class PlaceholderInfo
                {
                    public string Name { get; }
                    public string TypeName { get; }
                    /// <summary>
                    /// Stores name and typeName exactly as passed.
                    /// </summary>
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
