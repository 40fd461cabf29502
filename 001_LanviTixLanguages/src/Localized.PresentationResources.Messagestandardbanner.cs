/*
 * Provides the standard banner's single "details" string through Strings.Get. GetKeyDirectly does
 * a prefixed lookup that returns a default when the result is null or empty.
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
            public sealed class MessagestandardbannerResources
            {
                /// <summary>
                /// Maps named placeholders to {0}, {1} and so on, in table order. The only entry's
                /// list is empty, so the text comes back unchanged.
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

                public string Details => Strings.Get("-presentation_messagestandardbanner-details");

                /// <summary>
                /// GetKeyDirectly("details") reads the same key as Details but substitutes
                /// defaultValue for a null or empty result.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var value = Strings.Get("-presentation_messagestandardbanner-" + key);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }

                /// <summary>
                /// Ordinal lookup table, built once and shared by every instance.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
        ["-presentation_messagestandardbanner-details"] = new() { },
                };

                /// <summary>
                /// One placeholder's brace name and argument type, set only by the constructor.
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
