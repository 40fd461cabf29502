/*
 * Provides the TFR page's altitude labels, comment, discussion and title texts, each read through
 * Strings.Get with the "-presentation_tfrpage-" prefix. GetKeyDirectly takes a suffix, adds the
 * prefix and returns defaultValue when the lookup is null or empty. NumericRewrite maps named
 * tokens to indices using the placeholder table; every list in that table is empty, so it passes
 * these texts through unchanged.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class TfrpageResources
            {

                /// <summary>
                /// Ordinal, case-sensitive match, so a key must be spelled exactly as listed,
                /// including the leading dash.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_tfrpage-min_alt_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tfrpage-max_alt_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tfrpage-comment_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tfrpage-discussion_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tfrpage-title"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// Tokens are numbered by list order. For example, [low, high] turns "{low}-{high} ft" into
        /// "{0}-{1} ft". No list, or an empty one, means the text is returned as passed.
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

        public string MinAltTextBlockText => Strings.Get("-presentation_tfrpage-min_alt_text_block_text");
        public string MaxAltTextBlockText => Strings.Get("-presentation_tfrpage-max_alt_text_block_text");
        public string CommentTextBlockText => Strings.Get("-presentation_tfrpage-comment_text_block_text");
        public string DiscussionTextBlockText => Strings.Get("-presentation_tfrpage-discussion_text_block_text");
        public string Title => Strings.Get("-presentation_tfrpage-title");
        /// <summary>
        /// Key construction is plain concatenation: "min_alt_text_block_text" becomes
        /// "-presentation_tfrpage-min_alt_text_block_text". An empty string from the lookup is
        /// treated like a missing value.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_tfrpage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

                /// <summary>
                /// Read-only after construction; NumericRewrite relies on Name matching the literal
                /// inside the braces of the localized text.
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
