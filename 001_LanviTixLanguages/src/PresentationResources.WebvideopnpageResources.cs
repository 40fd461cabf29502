/*
 * Holds the one button label of the web video page, read through Strings.Get with its full key on
 * every access. GetKeyDirectly prefixes a suffix with "-presentation_webvideopnpage-" and returns
 * a default when the lookup gives null or empty. NumericRewrite would map placeholder names to
 * positions, but the single map entry has no placeholders, so it returns its input unchanged.
 */
using System;
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class PresentationResources
    {
        public sealed class WebvideopnpageResources
        {
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new Dictionary<string, List<PlaceholderInfo>>(StringComparer.Ordinal)
            {
                ["-presentation_webvideopnpage-open_video_link_button_content"] = new List<PlaceholderInfo>()
            };

            public string OpenVideoLinkButtonContent => Strings.Get("-presentation_webvideopnpage-open_video_link_button_content");

            /// <summary>
            /// "open_video_link_button_content" resolves the same entry as
            /// OpenVideoLinkButtonContent. A null or empty result gives defaultValue, which is
            /// empty unless the caller passes one.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string value = Strings.Get("-presentation_webvideopnpage-" + key);
                return !string.IsNullOrEmpty(value) ? value : defaultValue;
            }

            private static string NumericRewrite(string localizedValue, string key)
            {
                // This covers both a missing key and an empty placeholder list.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }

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
