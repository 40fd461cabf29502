/*
 * Exposes the two localized texts of an avalanche settings page, an opacity label and a title,
 * through fixed-key properties, plus a suffix-based lookup under the same prefix. Values come from
 * Strings.Get. Only GetKeyDirectly replaces a null or empty result with a default.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace LanviTix.Languages
{
    public static partial class Localized
    {
        /// <summary>
        /// Presentation resources
        /// </summary>
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// avalancheSettingsPage resources
            /// Resource Path: -presentation-avalancheSettingsPage
            /// </summary>
            public sealed class AvalanchesettingspageResources
            {
                /// <summary>
                /// Enhanced translations for plural forms and parameters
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

                /// <summary>
                /// Two parameterless entries, so NumericRewrite leaves both strings unchanged; keys
                /// that are not listed also pass through as given.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-presentation_avalanchesettingspage-opacity_text_block_text"] = new List<PlaceholderInfo>(),
                    ["-presentation_avalanchesettingspage-title"] = new List<PlaceholderInfo>()
                };

                /// <summary>
                /// Maps listed {name} placeholders to {0}, {1} and so on in list order, returning
                /// early when the key has no entry or no parameters, which applies to both keys
                /// here.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    List<PlaceholderInfo>? orderedParameters;
                    if (!_placeholderCache.TryGetValue(key, out orderedParameters) || orderedParameters.Count == 0)
                        return localizedValue;

                    for (int i = 0; i < orderedParameters.Count; i++)
                    {
                        var param = orderedParameters[i];
                        localizedValue = localizedValue.Replace("{" + param.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }




                /// <summary>
                /// Reads the opacity label text with no fallback.
                /// </summary>
                public string OpacityTextBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_avalanchesettingspage-opacity_text_block_text");
                    }
                }

                /// <summary>
                /// Reads the page title; GetKeyDirectly("title") resolves to the same key.
                /// </summary>
                public string Title
                {
                    get
                    {
                        return Strings.Get("-presentation_avalanchesettingspage-title");
                    }
                }

                /// <summary>
                /// Appends the suffix verbatim to -presentation_avalanchesettingspage- and returns
                /// defaultValue, empty unless given, when the text found is null or empty.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    string resourcePath = "-presentation_avalanchesettingspage-" + key;
                    string value = Strings.Get(resourcePath);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }
            }
        }
    }
}
