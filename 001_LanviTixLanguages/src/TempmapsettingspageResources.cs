/*
 * Supplies the two animation texts of the temperature-map settings page through Strings.Get
 * lookups under the "-presentation_tempmapsettingspage-" prefix. GetKeyDirectly offers
 * suffix-based access with a default for null or empty values. NumericRewrite renumbers named
 * tokens from the placeholder table, but both entries here are empty lists, so it returns its
 * input unchanged.
 */
namespace LanviTix.Languages
{
    using System.Collections.Generic;

    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            public sealed class TempmapsettingspageResources
            {

                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache =
            new Dictionary<string, List<PlaceholderInfo>>(System.StringComparer.Ordinal)
            {
                ["-presentation_tempmapsettingspage-animation_slider_text_block_text"] = new List<PlaceholderInfo>{  },
                ["-presentation_tempmapsettingspage-animation_speed_text_block_text"] = new List<PlaceholderInfo>{  }
            };

        /// <summary>
        /// For a key whose list is non-empty, entry i turns "{Name}" into "{i}"; for example,
        /// [speed] rewrites "at {speed}x" to "at {0}x".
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

        public string AnimationSliderTextBlockText => Strings.Get("-presentation_tempmapsettingspage-animation_slider_text_block_text");
        public string AnimationSpeedTextBlockText => Strings.Get("-presentation_tempmapsettingspage-animation_speed_text_block_text");
        /// <summary>
        /// The key is the prefix followed by the suffix, so "animation_speed_text_block_text"
        /// reaches the same text as AnimationSpeedTextBlockText. An empty or null lookup result
        /// falls back to defaultValue.
        /// </summary>
        public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var xamlKey = $"-presentation_tempmapsettingspage-{key}";
                    var value = Strings.Get(xamlKey);
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value;
                    }
                    return defaultValue;
                }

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
