/*
 * Supplies the camera-selector prompt string, read through Strings.Get on each access.
 * GetKeyDirectly is a prefix-based lookup that falls back to a default when the result is null or
 * empty.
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
            public sealed class MediaframesourcegroupselectorResources
            {
                /// <summary>
                /// Renumbers named placeholders as {0}, {1} and so on, in list order. The page's
                /// only key has an empty list, so text passed in for it comes back unchanged.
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

                public string SelectCameraTextBlockText => Strings.Get("-presentation_mediaframesourcegroupselector-select_camera_text_block_text");

                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // Passing "select_camera_text_block_text" here resolves to the same key that
                    // the property reads.
                    var value = Strings.Get("-presentation_mediaframesourcegroupselector-" + key);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Ordinal, case-sensitive lookup table, built once and shared by all instances.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
        ["-presentation_mediaframesourcegroupselector-select_camera_text_block_text"] = new() { },
                };

                /// <summary>
                /// Name and type of one placeholder, fixed at construction.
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
