/*
 * Exposes localized weather-alert banner titles and subtitles as a tree of nested objects.
 * WeatherAlertResources holds one BannerResources, and that holds one FfResources, one SvResources
 * and one ToResources, each created when its parent is constructed. Every leaf property passes a
 * fixed resource key to Strings.Get and returns the result unchanged. GetKeyDirectly builds a key
 * from a class-specific prefix plus a caller suffix, and substitutes a default when the result is
 * null or empty. Each level also has its own private placeholder table and a NumericRewrite helper
 * that turns named braces into positional ones. Every table in this file is either empty or lists
 * only keys with empty parameter lists, so the helper returns its input unchanged at every level.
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
            /// alertTitles resources
            /// Resource Path: -presentation-alerttitles
            /// </summary>
            public sealed partial class AlerttitlesResources
            {
                /// <summary>
                /// Enhanced translations for plural forms and parameters
                /// </summary>
                private sealed class PlaceholderInfo
                {
                    /// <summary>
                    /// Placeholder name as it appears between braces in a translated string, for
                    /// example headline in {headline}; NumericRewrite matches it as an exact,
                    /// case-sensitive substring.
                    /// </summary>
                    public string Name { get; }
                    /// <summary>
                    /// Holds the type label passed to the constructor, such as "string", as plain
                    /// text.
                    /// </summary>
                    public string TypeName { get; }
                    /// <summary>
                    /// Stores both values as given, with no null or format checks; the instance
                    /// cannot change afterwards because both properties are get-only.
                    /// </summary>
                    public PlaceholderInfo(string name, string typeName)
                    {
                        Name = name;
                        TypeName = typeName;
                    }
                }

                /// <summary>
                /// weatherAlert resources
                /// Resource Path: -presentation-alerttitles-weatherAlert
                /// </summary>
                public sealed class WeatherAlertResources
                {
                    /// <summary>
                    /// Redeclaring PlaceholderInfo here hides the outer class of the same name, so
                    /// this level's cache and NumericRewrite use this nested type; the two are
                    /// distinct types even though their members match.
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
                    /// Maps a full resource key to its parameters in positional order. Keys are
                    /// compared ordinally, so they must match case and punctuation exactly. The
                    /// table is empty at this level, so every lookup misses.
                    /// </summary>
                    private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

                    /// <summary>
                    /// Rewrites named placeholders in a translated string into the positional form
                    /// that string.Format expects, using the parameter order stored for the key.
                    /// </summary>
                    private static string NumericRewrite(string localizedValue, string key)
                    {
                        List<PlaceholderInfo>? orderedParameters;
                        // A key with no entry, or with an empty parameter list, leaves the text
                        // untouched, so strings without placeholders skip the copying that Replace
                        // would do.
                        if (!_placeholderCache.TryGetValue(key, out orderedParameters) || orderedParameters.Count == 0)
                            return localizedValue;

                        // The list index becomes the positional number: with parameters [city,
                        // level], {city} turns into {0} and {level} into {1}, matching the order
                        // in which the caller passes arguments to string.Format.
                        for (int i = 0; i < orderedParameters.Count; i++)
                        {
                            var param = orderedParameters[i];
                            // Replace returns a new string and substitutes every occurrence, so a
                            // placeholder used twice maps to the same index both times; braces
                            // naming a parameter that is not listed are left as they are.
                            localizedValue = localizedValue.Replace("{" + param.Name + "}", "{" + i + "}");
                        }
                        // After the loop each listed name has been replaced once across the whole
                        // string, so the result carries only positional placeholders for the
                        // listed parameters.
                        return localizedValue;
                    }



                    /// <summary>
                    /// banner resources
                    /// Resource Path: -presentation-alerttitles-weatherAlert-banner
                    /// </summary>
                    public BannerResources Banner { get; } = new();

                    /// <summary>
                    /// Groups banner strings under three child objects. The Ff, Sv and To
                    /// properties are get-only and initialized once per BannerResources instance,
                    /// so callers always reach the same child objects.
                    /// </summary>
                    public sealed class BannerResources
                    {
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
                        /// Empty table for the banner level, so this NumericRewrite always returns
                        /// its input unchanged.
                        /// </summary>
                        private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);

                        /// <summary>
                        /// Same lookup-and-replace steps as the helper one level up, but bound to
                        /// this class's own empty table and its own nested PlaceholderInfo type.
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
                        /// ff resources
                        /// Resource Path: -presentation-alerttitles-weatherAlert-banner-ff
                        /// </summary>
                        public FfResources Ff { get; } = new();

                        /// <summary>
                        /// Holds the ff banner strings: four fixed-key properties and a
                        /// suffix-based lookup that uses the same key prefix.
                        /// </summary>
                        public sealed class FfResources
                        {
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
                            /// Lists the four keys read by the properties below, each with no
                            /// parameters, so rewriting any of them changes nothing.
                            /// </summary>
                            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                            {
                            ["-presentation_alerttitles_weatherAlert_banner_ff-pds_title"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_ff-pds_subtitle"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_ff-emergency_title"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_ff-emergency_subtitle"] = new List<PlaceholderInfo>()
                        };

                            /// <summary>
                            /// Helper bound to the table above; because all four lists are empty,
                            /// the early return fires for every key, listed or not.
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
                            /// Reads the pds_title entry. GetKeyDirectly("pds_title") builds the
                            /// same key but also replaces a null or empty result with its default.
                            /// </summary>
                            public string PdsTitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_ff-pds_title");
                                }
                            }

                            /// <summary>
                            /// Returns whatever Strings.Get yields for the pds_subtitle key, with
                            /// no fallback applied here.
                            /// </summary>
                            public string PdsSubtitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_ff-pds_subtitle");
                                }
                            }

                            /// <summary>
                            /// Emergency counterpart of PdsTitle, read from the emergency_title key
                            /// under the ff prefix.
                            /// </summary>
                            public string EmergencyTitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_ff-emergency_title");
                                }
                            }

                            /// <summary>
                            /// Reads the emergency_subtitle key under the ff prefix; like the other
                            /// properties, it gives the raw Strings.Get result with no default
                            /// substitution.
                            /// </summary>
                            public string EmergencySubtitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_ff-emergency_subtitle");
                                }
                            }

                            /// <summary>
                            /// Looks up any ff banner key by its suffix and falls back to
                            /// defaultValue, which is the empty string when the caller omits it.
                            /// </summary>
                            public string GetKeyDirectly(string key, string defaultValue = "")
                            {
                                // The suffix is appended verbatim: "emergency_title" yields
                                // -presentation_alerttitles_weatherAlert_banner_ff-emergency_title.
                                // A null or empty key leaves only the prefix, ending in a hyphen,
                                // because concatenating null adds nothing.
                                string resourcePath = "-presentation_alerttitles_weatherAlert_banner_ff-" + key;
                                string value = Strings.Get(resourcePath);
                                // Null and empty results both count as missing, so a translation
                                // that is deliberately blank also returns defaultValue.
                                if (!string.IsNullOrEmpty(value))
                                    return value;
                                return defaultValue;
                            }
                        }



                        /// <summary>
                        /// sv resources
                        /// Resource Path: -presentation-alerttitles-weatherAlert-banner-sv
                        /// </summary>
                        public SvResources Sv { get; } = new();

                        /// <summary>
                        /// Holds the sv banner strings, which cover only a destructive title and
                        /// subtitle.
                        /// </summary>
                        public sealed class SvResources
                        {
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
                            /// Two keys, both without parameters, matching the two properties
                            /// below.
                            /// </summary>
                            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                            {
                            ["-presentation_alerttitles_weatherAlert_banner_sv-destructive_title"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_sv-destructive_subtitle"] = new List<PlaceholderInfo>()
                        };

                            /// <summary>
                            /// Bound to the sv table; every listed key has an empty parameter list,
                            /// so the input comes back unchanged.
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
                            /// Reads destructive_title under the sv prefix;
                            /// GetKeyDirectly("destructive_title") reaches the same key.
                            /// </summary>
                            public string DestructiveTitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_sv-destructive_title");
                                }
                            }

                            /// <summary>
                            /// Reads destructive_subtitle under the sv prefix, returning the
                            /// Strings.Get result as is.
                            /// </summary>
                            public string DestructiveSubtitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_sv-destructive_subtitle");
                                }
                            }

                            /// <summary>
                            /// Same suffix lookup as the ff variant but with the sv prefix. A
                            /// suffix such as pds_title therefore resolves to a key that no sv
                            /// property reads.
                            /// </summary>
                            public string GetKeyDirectly(string key, string defaultValue = "")
                            {
                                // Concatenating a null key gives the bare prefix rather than
                                // throwing, so the lookup still runs.
                                string resourcePath = "-presentation_alerttitles_weatherAlert_banner_sv-" + key;
                                string value = Strings.Get(resourcePath);
                                // A null or empty value falls through to defaultValue; any other
                                // text, including whitespace, is returned as found.
                                if (!string.IsNullOrEmpty(value))
                                    return value;
                                return defaultValue;
                            }
                        }



                        /// <summary>
                        /// to resources
                        /// Resource Path: -presentation-alerttitles-weatherAlert-banner-to
                        /// </summary>
                        public ToResources To { get; } = new();

                        /// <summary>
                        /// Holds the to banner strings; its four keys mirror the ff set, with to in
                        /// place of ff in the prefix.
                        /// </summary>
                        public sealed class ToResources
                        {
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
                            /// Four entries with no parameters, one for each property below.
                            /// </summary>
                            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal)
                            {
                            ["-presentation_alerttitles_weatherAlert_banner_to-pds_title"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_to-pds_subtitle"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_to-emergency_title"] = new List<PlaceholderInfo>(),
                            ["-presentation_alerttitles_weatherAlert_banner_to-emergency_subtitle"] = new List<PlaceholderInfo>()
                        };

                            /// <summary>
                            /// Bound to the to table; the early return applies to every listed key,
                            /// so the text is never altered.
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
                            /// Reads pds_title under the to prefix; GetKeyDirectly("pds_title")
                            /// resolves to the same key.
                            /// </summary>
                            public string PdsTitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_to-pds_title");
                                }
                            }

                            /// <summary>
                            /// Reads pds_subtitle under the to prefix with no fallback.
                            /// </summary>
                            public string PdsSubtitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_to-pds_subtitle");
                                }
                            }

                            /// <summary>
                            /// Reads emergency_title under the to prefix.
                            /// </summary>
                            public string EmergencyTitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_to-emergency_title");
                                }
                            }

                            /// <summary>
                            /// Reads emergency_subtitle under the to prefix.
                            /// </summary>
                            public string EmergencySubtitle
                            {
                                get
                                {
                                    return Strings.Get("-presentation_alerttitles_weatherAlert_banner_to-emergency_subtitle");
                                }
                            }

                            /// <summary>
                            /// Builds -presentation_alerttitles_weatherAlert_banner_to- plus the
                            /// suffix, and returns defaultValue (empty unless given) when
                            /// Strings.Get yields null or empty text.
                            /// </summary>
                            public string GetKeyDirectly(string key, string defaultValue = "")
                            {
                                string resourcePath = "-presentation_alerttitles_weatherAlert_banner_to-" + key;
                                string value = Strings.Get(resourcePath);
                                if (!string.IsNullOrEmpty(value))
                                    return value;
                                return defaultValue;
                            }
                        }
                    }
                }
            }
        }
    }
}
