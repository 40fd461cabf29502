/*
 * Exposes the wildfire page's title through Strings.Get, using its fixed full key at each read.
 * GetKeyDirectly reaches other keys under "-presentation_wildfirepage-" and substitutes a default
 * for a null or empty result. NumericRewrite renumbers named placeholders from the static map,
 * whose only list is empty, so it passes text through unchanged.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WildfirepageResources
        {
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_wildfirepage-title"] = new List<PlaceholderInfo>()
            };

            public string Title => Strings.Get("-presentation_wildfirepage-title");

            /// <summary>
            /// Given "title", it returns the same entry as Title, unless that entry is null or
            /// empty, in which case it returns defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_wildfirepage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

                // The list position becomes the placeholder number, replacing "{name}" with
                // "{index}" across the whole text.
                for (int index = 0; index < placeholders.Count; index++)
                {
                    localizedValue = localizedValue.Replace("{" + placeholders[index].Name + "}", "{" + index + "}");
                }

                return localizedValue;
            }

            private sealed class PlaceholderInfo
            {
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }

                public string Name { get; }

                public string TypeName { get; }
            }
        }
    }
}
