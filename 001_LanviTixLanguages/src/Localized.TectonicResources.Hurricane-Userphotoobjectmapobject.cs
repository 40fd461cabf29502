/*
 * Serves localized display text for several UI groups through nested resource classes, each of
 * which turns fixed keys into strings via Strings.Get. Every key is a group prefix such as
 * "-tectonic_legendview-" followed by a suffix. The typed properties and GetKeyDirectly build the
 * same keys, so both routes reach one entry. The classes also hold a private static, ordinally
 * compared table that maps each full key to a list of named placeholders, and NumericRewrite reads
 * that table to turn named braces into positional indices. No class keeps per-instance state, so
 * any instance returns the same text as another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using LanviTix.Languages;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class TectonicResources
    {
        public sealed partial class HurricaneResources
        {
            /// <summary>
            /// Each property returns whatever Strings.Get gives for its key, unchanged and fetched
            /// again on every access. Unlike GetKeyDirectly, it applies no fallback when the text
            /// is empty.
            /// </summary>
            public string Ene => Strings.Get("-tectonic_hurricane-ene");

            /// <summary>
            /// The key suffix is the lower-cased property name, so E reads "-tectonic_hurricane-e",
            /// and GetKeyDirectly("e") fetches the same entry.
            /// </summary>
            public string E => Strings.Get("-tectonic_hurricane-e");

            public string Ese => Strings.Get("-tectonic_hurricane-ese");

            public string Se => Strings.Get("-tectonic_hurricane-se");

            public string Sse => Strings.Get("-tectonic_hurricane-sse");

            public string S => Strings.Get("-tectonic_hurricane-s");

            public string Ssw => Strings.Get("-tectonic_hurricane-ssw");

            public string Wsw => Strings.Get("-tectonic_hurricane-wsw");

            public string W => Strings.Get("-tectonic_hurricane-w");

            public string Wnw => Strings.Get("-tectonic_hurricane-wnw");

            public string Nw => Strings.Get("-tectonic_hurricane-nw");

            public string Nnw => Strings.Get("-tectonic_hurricane-nnw");

            /// <summary>
            /// Sw sits after Nnw rather than between Ssw and W. Order among the properties has no
            /// effect, because each one names its own key.
            /// </summary>
            public string Sw => Strings.Get("-tectonic_hurricane-sw");

            /// <summary>
            /// Maps each full key of this group to the placeholders its text contains, in the order
            /// that fixes their numeric index. Every list is created empty, so as built, a lookup
            /// finds no placeholders. Ordinal comparison makes lookups case-sensitive:
            /// "-tectonic_hurricane-E" would not match the "-e" entry.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_hurricane-hurricane"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-category"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-tropical_storm"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-tropical_depression"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-post_tropical_cyclone"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-remnants"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-n"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-nne"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-ne"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-ene"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-e"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-ese"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-se"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-sse"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-s"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-ssw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-wsw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-w"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-wnw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-nw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-nnw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_hurricane-sw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// Fetches any key of this group by its suffix, for callers that hold the suffix as
            /// data instead of using a property. If Strings.Get gives null or empty text,
            /// defaultValue is returned; that parameter itself defaults to "", so the caller cannot
            /// tell null text from empty text.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // String concatenation treats a null key as empty, so a null key looks up the bare
                // prefix "-tectonic_hurricane-" instead of throwing.
                string fullKey = "-tectonic_hurricane-" + key;
                string localized = Strings.Get(fullKey);
                // Example: GetKeyDirectly("nnw", "NNW") returns the stored text for
                // "-tectonic_hurricane-nnw" when it is non-empty, and "NNW" when Strings.Get
                // returns null or "".
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Describes one named placeholder: Name is the word between braces that NumericRewrite
            /// replaces, and TypeName is carried with it. Each resource class nests its own private
            /// copy, so these are distinct types and one class's entries cannot go into another
            /// class's table.
            /// </summary>
            private sealed class PlaceholderInfo
            {
                public string Name { get; }
                public string TypeName { get; }
                /// <summary>
                /// Stores both values as given, with no null check. A null Name makes
                /// NumericRewrite search for the literal "{}", because concatenation turns null
                /// into an empty string.
                /// </summary>
                public PlaceholderInfo(string name, string typeName)
                {
                    Name = name;
                    TypeName = typeName;
                }
            }
        }

        /// <summary>
        /// Holds the five strings under the "-tectonic_legendview-" prefix. Unlike
        /// HurricaneResources this class is not partial, so every member it has is declared in this
        /// block.
        /// </summary>
        public sealed class LegendviewResources
        {
            /// <summary>
            /// Converts named placeholders in localizedValue to the positional {0}, {1} form of
            /// composite formatting, using each placeholder's position in the key's list as its
            /// index. A key absent from the table, or one with an empty list, returns the input
            /// before any string work is done.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                // TryGetValue covers a key missing from the table, and the Count test covers a key
                // with no placeholders. Every list in this class is created empty and nothing here
                // adds to them, so every call takes this early return.
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                // The loop index becomes the placeholder's number. With a list [count, name],
                // "{name} has {count}" first becomes "{name} has {0}" and then "{1} has {0}".
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    // Replace swaps every occurrence of the token, so a placeholder used twice
                    // keeps one index. A named brace whose name is not in the list stays as
                    // written.
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// The properties return raw text and do not pass it through NumericRewrite, so any
            /// braces in the stored text reach the caller unchanged.
            /// </summary>
            public string Cold => Strings.Get("-tectonic_legendview-cold");

            public string Heavy => Strings.Get("-tectonic_legendview-heavy");

            public string Hot => Strings.Get("-tectonic_legendview-hot");

            public string Light => Strings.Get("-tectonic_legendview-light");

            public string Loading => Strings.Get("-tectonic_legendview-loading");

            /// <summary>
            /// Holds one entry per property of this class, each with an empty list. A property
            /// whose text uses named placeholders would need its PlaceholderInfo entries listed
            /// under its key before NumericRewrite could renumber them.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_legendview-cold"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_legendview-heavy"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_legendview-hot"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_legendview-light"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_legendview-loading"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// The fallback rule matches the other groups, only with the legendview prefix:
            /// GetKeyDirectly("hot") reads the same key as Hot.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_legendview-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Private to LegendviewResources, so only this class's table can hold instances of it.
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

        /// <summary>
        /// Sixteen properties, each paired with one key under
        /// "-tectonic_perstationcollectionfactory-". Fourteen of those keys end in
        /// "_display_label".
        /// </summary>
        public sealed class PerstationcollectionfactoryResources
        {
            /// <summary>
            /// Returns the input unchanged for every key of this class, because each of the sixteen
            /// lists below is created empty and nothing in the class fills them.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// The property name and the key suffix differ in form. AccumArrayDisplayLabel reads
            /// "..._accum_array_display_label", so GetKeyDirectly needs the snake_case suffix, not
            /// the property name.
            /// </summary>
            public string AccumArrayDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-accum_array_display_label");

            public string AccumStormDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-accum_storm_display_label");

            public string ChooseStation => Strings.Get("-tectonic_perstationcollectionfactory-choose_station");

            public string CompRefDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-comp_ref_display_label");

            public string CorrCoeffDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-corr_coeff_display_label");

            public string Derived => Strings.Get("-tectonic_perstationcollectionfactory-derived");

            public string DiffRefDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-diff_ref_display_label");

            public string EchotopsDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-echotops_display_label");

            public string HydroClassDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-hydro_class_display_label");

            public string HydroClassHybridDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-hydro_class_hybrid_display_label");

            public string PrecipRateDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-precip_rate_display_label");

            public string RefPsDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-ref_ps_display_label");

            public string StormRelVelDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-storm_rel_vel_display_label");

            /// <summary>
            /// SwDisplayLabel shares the "sw" fragment with HurricaneResources.Sw, but the
            /// different prefixes keep the two keys apart.
            /// </summary>
            public string SwDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-sw_display_label");

            public string VelPsDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-vel_ps_display_label");

            public string VilDisplayLabel => Strings.Get("-tectonic_perstationcollectionfactory-vil_display_label");

            /// <summary>
            /// The entries follow the property order, but Dictionary enumeration order is not
            /// guaranteed, so that order only aids reading. Lookups depend only on exact,
            /// case-sensitive key text.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_perstationcollectionfactory-accum_array_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-accum_storm_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-choose_station"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-comp_ref_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-corr_coeff_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-derived"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-diff_ref_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-echotops_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-hydro_class_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-hydro_class_hybrid_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-precip_rate_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-ref_ps_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-storm_rel_vel_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-sw_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-vel_ps_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_perstationcollectionfactory-vil_display_label"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// GetKeyDirectly("derived") reads the same entry as Derived. A suffix with no matching
            /// entry returns defaultValue only if Strings.Get gives null or empty text for it.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_perstationcollectionfactory-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Name drives the brace replacement. NumericRewrite does not read TypeName.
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

        /// <summary>
        /// A one-key group under "-tectonic_perstationmapobject-", built the same way as its
        /// siblings.
        /// </summary>
        public sealed class PerstationmapobjectResources
        {
            /// <summary>
            /// The table has one key with an empty list, so every call returns at the guard and the
            /// loop never runs.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Reads "-tectonic_perstationmapobject-activate_station" on each access, with no
            /// fallback text.
            /// </summary>
            public string ActivateStation => Strings.Get("-tectonic_perstationmapobject-activate_station");

            /// <summary>
            /// The only key here is the one ActivateStation uses. A new property needs its key
            /// added here for NumericRewrite to find it.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_perstationmapobject-activate_station"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// GetKeyDirectly("activate_station") returns the same text as ActivateStation, unless
            /// that text is null or empty, in which case defaultValue is returned.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_perstationmapobject-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Same shape as the other PlaceholderInfo types, but a separate private type scoped to
            /// this class.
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

        /// <summary>
        /// Its Header key differs from the key of UserphotoobjectmapobjectResources.Header only by
        /// prefix, so the two headers are looked up as separate entries.
        /// </summary>
        public sealed class PhotoobjectmapobjectResources
        {
            /// <summary>
            /// Uses the position in each list as the new index. With this class's single empty
            /// list, it always returns its input.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Header reads "-tectonic_photoobjectmapobject-header". Another class in this file
            /// exposes a property with the same name under a different prefix.
            /// </summary>
            public string Header => Strings.Get("-tectonic_photoobjectmapobject-header");

            /// <summary>
            /// The single entry matches Header's key exactly, because lookups are ordinal.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_photoobjectmapobject-header"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// GetKeyDirectly("header") and Header read the same key. Only this method swaps empty
            /// text for defaultValue.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_photoobjectmapobject-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Private nested type, separate from every other PlaceholderInfo in this file.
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

        /// <summary>
        /// A one-key group under "-tectonic_poweroutageinfo-".
        /// </summary>
        public sealed class PoweroutageinfoResources
        {
            /// <summary>
            /// Returns localizedValue unchanged, because the only list in this class's table is
            /// empty.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Reads "-tectonic_poweroutageinfo-power_outage" fresh on each access.
            /// </summary>
            public string PowerOutage => Strings.Get("-tectonic_poweroutageinfo-power_outage");

            /// <summary>
            /// One key with no placeholders, matching PowerOutage.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_poweroutageinfo-power_outage"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// For the suffix "power_outage", this returns the property's text, or defaultValue if
            /// that text is null or empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_poweroutageinfo-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Holds a placeholder name and a type name. Only the name takes part in rewriting.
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

        /// <summary>
        /// Three keys under "-tectonic_snowoutlook-", one per property.
        /// </summary>
        public sealed class SnowoutlookResources
        {
            /// <summary>
            /// None of the three keys has placeholders, so NumericRewrite returns its input for
            /// each of them and for any key outside the table.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            public string SnowForecast => Strings.Get("-tectonic_snowoutlook-snow_forecast");

            public string HeavySnowfallPredicted => Strings.Get("-tectonic_snowoutlook-heavy_snowfall_predicted");

            /// <summary>
            /// Returns stored text as is. If that text holds named braces, the caller receives them
            /// unreplaced, because the property does not call NumericRewrite.
            /// </summary>
            public string InchesOfSnowfallPredicted => Strings.Get("-tectonic_snowoutlook-inches_of_snowfall_predicted");

            /// <summary>
            /// The three keys match the three properties one to one, each with an empty placeholder
            /// list.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_snowoutlook-snow_forecast"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_snowoutlook-heavy_snowfall_predicted"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_snowoutlook-inches_of_snowfall_predicted"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// GetKeyDirectly("snow_forecast") matches SnowForecast. A null suffix looks up the
            /// bare "-tectonic_snowoutlook-" prefix.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_snowoutlook-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Scoped to SnowoutlookResources. Construction stores both strings without checks.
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

        /// <summary>
        /// Two keys under "-tectonic_spcoutlook-", built like the groups above.
        /// </summary>
        public sealed class SpcoutlookResources
        {
            /// <summary>
            /// Both lists in this class's table are empty, so each call returns at the guard.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Reads "-tectonic_spcoutlook-convective_outlook" on every access.
            /// </summary>
            public string ConvectiveOutlook => Strings.Get("-tectonic_spcoutlook-convective_outlook");

            public string SevereWeatherPredicted => Strings.Get("-tectonic_spcoutlook-severe_weather_predicted");

            /// <summary>
            /// The two entries mirror the two properties. Keys compare ordinally.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_spcoutlook-convective_outlook"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_spcoutlook-severe_weather_predicted"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// Falls back to defaultValue on null or empty text, so
            /// GetKeyDirectly("severe_weather_predicted", "") and the property differ only when
            /// Strings.Get returns null.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_spcoutlook-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Private to SpcoutlookResources and not shared with the other groups.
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

        /// <summary>
        /// A one-key group under "-tectonic_specialstatementinfo-".
        /// </summary>
        public sealed class SpecialstatementinfoResources
        {
            /// <summary>
            /// Returns its input unchanged for the single key here, because that key's list is
            /// empty.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Reads its key each time and does not rewrite placeholders.
            /// </summary>
            public string SpecialWeatherStatement => Strings.Get("-tectonic_specialstatementinfo-special_weather_statement");

            /// <summary>
            /// One entry, matching SpecialWeatherStatement's key.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_specialstatementinfo-special_weather_statement"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// Builds "-tectonic_specialstatementinfo-" plus the suffix and returns defaultValue
            /// for null or empty text.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_specialstatementinfo-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Same fields as its siblings, but a separate type private to this class.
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

        /// <summary>
        /// A one-key group under "-tectonic_traymenu-".
        /// </summary>
        public sealed class TraymenuResources
        {
            /// <summary>
            /// The table's single list is empty, so no renumbering ever happens for this class's
            /// key.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// The suffix is "tap_radar_station_text_block_text", the snake_case form of the
            /// property name.
            /// </summary>
            public string TapRadarStationTextBlockText => Strings.Get("-tectonic_traymenu-tap_radar_station_text_block_text");

            /// <summary>
            /// Holds only TapRadarStationTextBlockText's key, with an empty placeholder list.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache =
                new(StringComparer.Ordinal)
                {
                    ["-tectonic_traymenu-tap_radar_station_text_block_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };

            /// <summary>
            /// Passing "tap_radar_station_text_block_text" reads the same entry as the property,
            /// and falls back to defaultValue when the text is null or empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                string fullKey = "-tectonic_traymenu-" + key;
                string localized = Strings.Get(fullKey);
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }

            /// <summary>
            /// Private nested type. NumericRewrite reads only its Name.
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

        public sealed partial class UserphotoobjectmapobjectResources
        {
            /// <summary>
            /// Performs the same renumbering as the other groups, keyed by full keys under
            /// "-tectonic_userphotoobjectmapobject-". A key with no placeholder list comes back
            /// unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    return localizedValue;
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }

            /// <summary>
            /// Shares the property name Header with PhotoobjectmapobjectResources but reads its own
            /// prefixed key.
            /// </summary>
            public string Header => Strings.Get("-tectonic_userphotoobjectmapobject-header");

            /// <summary>
            /// GetKeyDirectly("header") reads the same key as Header, returning defaultValue when
            /// that text is null or empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                // The prefix is fixed here, so callers pass only the suffix. Passing a full key
                // would double the prefix and miss the entry.
                string fullKey = "-tectonic_userphotoobjectmapobject-" + key;
                string localized = Strings.Get(fullKey);
                // An empty string from Strings.Get counts as absent, the same as null.
                return !string.IsNullOrEmpty(localized) ? localized : defaultValue;
            }
        }
    }
}
