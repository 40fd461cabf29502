/*
 * Exposes the camera-picture page's localized texts as read-only properties, each calling
 * Strings.Get with a fixed key that carries the page prefix. GetKeyDirectly builds the same kind
 * of key from a caller's suffix and falls back to a default when the lookup gives nothing. The
 * placeholder table lists the page's keys, and NumericRewrite uses it to turn named tokens into
 * positional ones. Every list in the table is empty, so NumericRewrite returns its input unchanged
 * for these keys.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class TakecamerapicturepageResources
            {

                /// <summary>
                /// Keys use the ordinal comparer, so matching is exact and case-sensitive:
                /// "-presentation_takecamerapicturepage-Title" would not find the "-title" entry.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_takecamerapicturepage-take_picture_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_takecamerapicturepage-snapshot_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_takecamerapicturepage-next_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_takecamerapicturepage-title"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// Walks the key's list in order and swaps each named token for that entry's index. For
        /// example, the list [count, name] turns "{name}: {count}" into "{1}: {0}". An unknown key
        /// or an empty list returns the text untouched.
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

        public string TakePictureTextBlockText => Strings.Get("-presentation_takecamerapicturepage-take_picture_text_block_text");
        public string SnapshotTextBlockText => Strings.Get("-presentation_takecamerapicturepage-snapshot_text_block_text");
        public string NextTextBlockText => Strings.Get("-presentation_takecamerapicturepage-next_text_block_text");
        public string Title => Strings.Get("-presentation_takecamerapicturepage-title");
        /// <summary>
        /// Pass only the suffix, such as "title", because the prefix is added here; passing a full
        /// key would double the prefix and miss. A null or empty result yields defaultValue.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_takecamerapicturepage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

                /// <summary>
                /// Immutable pair that is set only through the constructor; NumericRewrite reads
                /// Name to form the "{Name}" token it searches for.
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
