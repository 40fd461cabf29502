/*
 * Exposes one localized text block for the AQI opacity setting through a fixed-key property, plus
 * a suffix-based lookup that uses the same key prefix. Strings.Get supplies every value. Only
 * GetKeyDirectly replaces a null or empty result with a default.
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
            /// aqiOpacity resources
            /// Resource Path: -presentation-aqiOpacity
            /// </summary>
            public sealed class AqiopacityResources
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
                /// Single entry with no parameters, so NumericRewrite returns that string
                /// unchanged; keys that are not listed miss the lookup and are also returned as
                /// given.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                {
                    ["-presentation_aqiopacity-aqi_opacity_block_text"] = new List<PlaceholderInfo>()
                };

                /// <summary>
                /// Turns each listed {name} into {index} following the stored parameter order,
                /// which prepares the text for string.Format; here the one list is empty, so
                /// nothing is replaced.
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
                /// Returns the aqi_opacity_block_text entry with no fallback;
                /// GetKeyDirectly("aqi_opacity_block_text") reads the same key.
                /// </summary>
                public string AqiOpacityBlockText
                {
                    get
                    {
                        return Strings.Get("-presentation_aqiopacity-aqi_opacity_block_text");
                    }
                }

                /// <summary>
                /// Prefixes the suffix with -presentation_aqiopacity- and returns defaultValue,
                /// empty unless given, when the lookup yields null or empty text; a null suffix
                /// leaves the bare prefix.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    string resourcePath = "-presentation_aqiopacity-" + key;
                    string value = Strings.Get(resourcePath);
                    if (!string.IsNullOrEmpty(value))
                        return value;
                    return defaultValue;
                }
            }
        }
    }
}
