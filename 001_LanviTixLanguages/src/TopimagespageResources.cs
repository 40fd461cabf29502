/*
 * Exposes the top-images page title via Strings.Get, suffix-based lookup with a default via
 * GetKeyDirectly, and a token renumbering helper whose only table entry has no placeholders, so it
 * returns text unchanged.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class TopimagespageResources
            {

                /// <summary>
                /// Single ordinal, case-sensitive key with an empty list.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_topimagespage-title"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// For a non-empty list, entry i turns "{Name}" into "{i}"; an unknown key or an empty list
        /// returns the text unchanged.
        /// </summary>
        private static string NumericRewrite(string localizedValue, string key)
        {
            if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
            {
                return localizedValue;
            }

            for (int i = 0; i < placeholders.Count; i++)
            {
                var p = placeholders[i];
                // Replace "{name}" (or whatever literal is used) with "{i}"
                localizedValue = localizedValue.Replace("{" + p.Name + "}", "{" + i.ToString() + "}");
            }
            return localizedValue;
        }

        public string Title => Strings.Get("-presentation_topimagespage-title");
        /// <summary>
        /// "title" becomes "-presentation_topimagespage-title", the same key that Title reads. A
        /// null or empty lookup falls back to defaultValue, which is an empty string unless one is
        /// supplied.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_topimagespage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

                /// <summary>
                /// Immutable token record; NumericRewrite builds its search text from Name.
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
