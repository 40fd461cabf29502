/*
 * Serves localized text for the tectonic feature area through classes nested under
 * Localized.TectonicResources, where each string property sends a fixed, prefixed key to
 * Strings.Get on every read. Keys are a group prefix such as "-tectonic_constant_animationtype-"
 * followed by an item name, and each group's GetKeyDirectly builds the same kind of key from an
 * item name the caller passes. Formatting methods fetch the localized text, pass it through the
 * group's NumericRewrite, which turns named placeholders like {productName} into positional ones
 * like {0} using the ordered list stored for that key in a static _placeholderCache, and then hand
 * the result to string.Format. A nested class that declares its own _placeholderCache and
 * PlaceholderInfo hides the enclosing ones, so AnimationtypeResources resolves against its own
 * table rather than the one in ConstantResources. No string is cached on an instance, so every
 * read goes back to Strings.Get.
 */
using System.Collections.Generic;

namespace LanviTix.Languages;

public static partial class Localized
{
    public sealed partial class TectonicResources
    {
        public sealed partial class ConstantResources
        {
            /// <summary>
            /// Like every string property in these groups, this one is expression-bodied, so each
            /// read calls Strings.Get again with the literal key and stores nothing on the
            /// instance. The key must match the resource entry character for character, because the
            /// property adds no prefix of its own.
            /// </summary>
            public string ProdCompRef => Strings.Get("-tectonic_constant-prod_comp_ref");
            public string ProdVelPs => Strings.Get("-tectonic_constant-prod_vel_ps");
            public string ProdCorrCoeff => Strings.Get("-tectonic_constant-prod_corr_coeff");
            public string ProdDiffRef => Strings.Get("-tectonic_constant-prod_diff_ref");
            public string ProdEchotops => Strings.Get("-tectonic_constant-prod_echotops");
            public string ProdVil => Strings.Get("-tectonic_constant-prod_vil");
            public string ProdAccumStorm => Strings.Get("-tectonic_constant-prod_accum_storm");
            public string ProdAccumArray => Strings.Get("-tectonic_constant-prod_accum_array");
            public string ProdPrecipRate => Strings.Get("-tectonic_constant-prod_precip_rate");
            public string ProdHydroClass => Strings.Get("-tectonic_constant-prod_hydro_class");
            public string ProdHydroClassHybrid => Strings.Get("-tectonic_constant-prod_hydro_class_hybrid");
            public string ProdSw => Strings.Get("-tectonic_constant-prod_sw");
            public string ProdStormRelVel => Strings.Get("-tectonic_constant-prod_storm_rel_vel");
            /// <summary>
            /// The ca_state_ properties use the same fixed-key lookup, and their keys also appear
            /// in _placeholderCache below with empty lists, so no named placeholders are recorded
            /// for them.
            /// </summary>
            public string CaStateNb => Strings.Get("-tectonic_constant-ca_state_nb");
            public string CaStateNl => Strings.Get("-tectonic_constant-ca_state_nl");
            public string CaStateMb => Strings.Get("-tectonic_constant-ca_state_mb");
            /// <summary>
            /// Static table mapping a resource key to the ordered placeholders in that key's text.
            /// It uses StringComparer.Ordinal, so lookups are exact and case-sensitive. Every list
            /// in this table is empty, so a rewrite against it would return the text unchanged.
            /// Entries use indexer initializers, so a repeated key would silently replace the
            /// earlier entry instead of throwing when the type is initialized.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new(System.StringComparer.Ordinal)
            {
                ["-tectonic_constant-country_au"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-country_ca"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-country_de"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-country_fr"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-country_jp"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-country_kr"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-country_us"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_nsw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_nt"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_qld"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_sa"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_tas"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_vic"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-au_state_wa"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_ab"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_bc"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_ns"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_on"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_qc"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_sk"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ak"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_al"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ar"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_az"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ca"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_co"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_de"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_fl"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ga"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_gu"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_hi"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ia"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_id"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_il"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_in"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ks"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ky"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_la"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ma"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_md"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_vt"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_me"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_mi"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_mn"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_mo"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ms"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_nd"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ne"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_nh"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_nj"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_nm"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_nv"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ny"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_oh"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ok"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_or"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_pa"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_pr"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_sc"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_sd"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_tn"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_tx"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_ut"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_va"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_wa"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_wi"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_wv"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_wy"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_nc"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-us_state_mt"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_ref_ps"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_comp_ref"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_vel_ps"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_corr_coeff"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_diff_ref"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_echotops"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_vil"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_accum_storm"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_accum_array"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_precip_rate"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_hydro_class"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_hydro_class_hybrid"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_sw"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-prod_storm_rel_vel"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_nb"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_nl"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                ["-tectonic_constant-ca_state_mb"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            };
            /// <summary>
            /// Immutable description of one named placeholder, fixed by the constructor. Name is
            /// the text between the braces that NumericRewrite searches for, and TypeName holds the
            /// declared argument type as a string, such as "string" in the entries below.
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
            /// Gets localized strings for animationtype items.
            /// </summary>
            public sealed class AnimationtypeResources
            {
                /// <summary>
                /// Turns a localized template with named placeholders into one with positional
                /// placeholders that string.Format can fill. The mesoscale Format methods call it
                /// with their property text and key, then pass productName as argument 0. For
                /// example, with the single productName entry, "Loop {productName}" becomes "Loop
                /// {0}" and then "Loop X" for productName "X". If a named brace survives, such as
                /// "{ProductName}" under the case-sensitive Replace, string.Format rejects it with
                /// a FormatException.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // A key missing from the table, or one mapped to an empty list, skips the
                    // loop, and the text is returned exactly as Strings.Get gave it. The loop
                    // calls Replace on the text only when at least one placeholder is listed.
                    if (_placeholderCache.TryGetValue(key, out var placeholders) && placeholders.Count > 0) {
                        for (int i = 0; i < placeholders.Count; i++) {
                            var placeholder = placeholders[i];
                            // The index i is the placeholder's position in the list, so list order
                            // sets argument order. With entries a then b, "{b} of {a}" becomes
                            // "{1} of {0}", which string.Format fills from its second and first
                            // arguments. Replace changes every occurrence, so "{productName}
                            // ({productName})" becomes "{0} ({0})".
                            localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                        }
                    }
                    // Replace builds a new string on each pass, and that result is reassigned.
                    // Later placeholders are therefore searched in text where earlier names have
                    // already become numbers.
                    return localizedValue;
                }
                /// <summary>
                /// Represents HD radar enum value.
                /// </summary>
                public string HdRadar => Strings.Get("-tectonic_constant_animationtype-hd_radar");
                /// <summary>
                /// Represents SATELLITEIMAGERY enum value.
                /// </summary>
                public string Satelliteimagery => Strings.Get("-tectonic_constant_animationtype-satelliteimagery");
                /// <summary>
                /// Represents HISTORICAL enum value.
                /// </summary>
                public string Historical => Strings.Get("-tectonic_constant_animationtype-historical");
                /// <summary>
                /// Represents TEMPMAP enum value.
                /// </summary>
                public string Tempmap => Strings.Get("-tectonic_constant_animationtype-tempmap");
                /// <summary>
                /// Represents RADAR enum value.
                /// </summary>
                public string Radar => Strings.Get("-tectonic_constant_animationtype-radar");
                /// <summary>
                /// Represents RADARFORECAST enum value.
                /// </summary>
                public string Radarforecast => Strings.Get("-tectonic_constant_animationtype-radarforecast");
                /// <summary>
                /// Represents PRECIPITATIONRATE enum value.
                /// </summary>
                public string Precipitationrate => Strings.Get("-tectonic_constant_animationtype-precipitationrate");
                /// <summary>
                /// Represents PASTHOURACCUMULATION enum value.
                /// </summary>
                public string Pasthouraccumulation => Strings.Get("-tectonic_constant_animationtype-pasthouraccumulation");
                /// <summary>
                /// Represents STORMTOTALACCUMULATION enum value.
                /// </summary>
                public string Stormtotalaccumulation => Strings.Get("-tectonic_constant_animationtype-stormtotalaccumulation");
                /// <summary>
                /// Represents HYDROMETEORCLASSIFICATIONHYBRID enum value.
                /// </summary>
                public string Hydrometeorclassificationhybrid => Strings.Get("-tectonic_constant_animationtype-hydrometeorclassificationhybrid");
                /// <summary>
                /// Represents INTEGRATEDLIQUID enum value.
                /// </summary>
                public string Integratedliquid => Strings.Get("-tectonic_constant_animationtype-integratedliquid");
                /// <summary>
                /// Represents ECHOTOPS enum value.
                /// </summary>
                public string Echotops => Strings.Get("-tectonic_constant_animationtype-echotops");
                /// <summary>
                /// Represents COMPOSITERADAR enum value.
                /// </summary>
                public string Compositeradar => Strings.Get("-tectonic_constant_animationtype-compositeradar");
                /// <summary>
                /// Represents PERSTATION enum value.
                /// </summary>
                public string Perstation => Strings.Get("-tectonic_constant_animationtype-perstation");
                /// <summary>
                /// Represents NOANIMATION enum value.
                /// </summary>
                public string NoAnimation => Strings.Get("-tectonic_constant_animationtype-no_animation");
                /// <summary>
                /// Represents MESOSCALEG18M1 enum value.
                /// </summary>
                public string MesoscaleG18M1 => Strings.Get("-tectonic_constant_animationtype-mesoscale_g18_m1");
                /// <summary>
                /// Formats Mesoscale_g18_m1 with the specified argument(s).
                /// </summary>
                public string MesoscaleG18M1Format(string productName) => string.Format(NumericRewrite(MesoscaleG18M1, "-tectonic_constant_animationtype-mesoscale_g18_m1"), productName);
                /// <summary>
                /// Represents MESOSCALEG18M2 enum value.
                /// </summary>
                public string MesoscaleG18M2 => Strings.Get("-tectonic_constant_animationtype-mesoscale_g18_m2");
                /// <summary>
                /// Formats Mesoscale_g18_m2 with the specified argument(s).
                /// </summary>
                public string MesoscaleG18M2Format(string productName) => string.Format(NumericRewrite(MesoscaleG18M2, "-tectonic_constant_animationtype-mesoscale_g18_m2"), productName);
                /// <summary>
                /// Represents MESOSCALEG19M1 enum value.
                /// </summary>
                public string MesoscaleG19M1 => Strings.Get("-tectonic_constant_animationtype-mesoscale_g19_m1");
                /// <summary>
                /// Formats Mesoscale_g19_m1 with the specified argument(s).
                /// </summary>
                public string MesoscaleG19M1Format(string productName) => string.Format(NumericRewrite(MesoscaleG19M1, "-tectonic_constant_animationtype-mesoscale_g19_m1"), productName);
                /// <summary>
                /// Represents MESOSCALEG19M2 enum value.
                /// </summary>
                public string MesoscaleG19M2 => Strings.Get("-tectonic_constant_animationtype-mesoscale_g19_m2");
                /// <summary>
                /// Formats Mesoscale_g19_m2 with the specified argument(s).
                /// </summary>
                public string MesoscaleG19M2Format(string productName) => string.Format(NumericRewrite(MesoscaleG19M2, "-tectonic_constant_animationtype-mesoscale_g19_m2"), productName);
                /// <summary>
                /// Represents MESOSCALEGENERIC_DESCRIPTIONTEXT enum value.
                /// </summary>
                public string MesoscaleGenericDescriptionText => Strings.Get("-tectonic_constant_animationtype-mesoscale_generic_description_text");
                /// <summary>
                /// Looks up an item in this group by its bare name, so key "radar" becomes
                /// "-tectonic_constant_animationtype-radar". No placeholder rewrite is applied, so
                /// templated entries such as the mesoscale ones come back with their named braces
                /// intact.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The prefix already ends with a hyphen, so key must be the bare item name.
                    // Passing a full key would put the prefix in front of it a second time and
                    // produce a key that matches no entry.
                    var fullKey = "-tectonic_constant_animationtype-" + key;
                    var result = Strings.Get(fullKey);
                    // A null or empty result from Strings.Get both fall back to defaultValue,
                    // whose own default is an empty string. Callers therefore cannot tell a
                    // missing entry from one whose text is empty.
                    return string.IsNullOrEmpty(result) ? defaultValue : result;
                }
                /// <summary>
                /// Placeholder table for animation types. Because it is declared inside
                /// AnimationtypeResources, it hides ConstantResources._placeholderCache, and
                /// NumericRewrite here sees only these entries. Each of the four mesoscale keys
                /// lists productName as its only placeholder, which makes it argument 0 in the
                /// matching Format method. Every other key has an empty list and passes through
                /// unchanged.
                /// </summary>
                private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new(System.StringComparer.Ordinal)
                {
                    ["-tectonic_constant_animationtype-hd_radar"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-satelliteimagery"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-historical"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-tempmap"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-radar"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-radarforecast"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-precipitationrate"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-pasthouraccumulation"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-stormtotalaccumulation"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-hydrometeorclassificationhybrid"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-integratedliquid"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-echotops"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-compositeradar"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-perstation"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-no_animation"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                    ["-tectonic_constant_animationtype-mesoscale_g18_m1"] = new System.Collections.Generic.List<PlaceholderInfo>
                    {
                        new PlaceholderInfo("productName", "string"),
                    },
                    ["-tectonic_constant_animationtype-mesoscale_g18_m2"] = new System.Collections.Generic.List<PlaceholderInfo>
                    {
                        new PlaceholderInfo("productName", "string"),
                    },
                    ["-tectonic_constant_animationtype-mesoscale_g19_m1"] = new System.Collections.Generic.List<PlaceholderInfo>
                    {
                        new PlaceholderInfo("productName", "string"),
                    },
                    ["-tectonic_constant_animationtype-mesoscale_g19_m2"] = new System.Collections.Generic.List<PlaceholderInfo>
                    {
                        new PlaceholderInfo("productName", "string"),
                    },
                    ["-tectonic_constant_animationtype-mesoscale_generic_description_text"] = new System.Collections.Generic.List<PlaceholderInfo>(),
                };
                /// <summary>
                /// Has the same shape as the outer PlaceholderInfo. Inside AnimationtypeResources
                /// this declaration hides the outer type, so the table entries above construct this
                /// private copy.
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
            /// Created once with its ConstantResources instance and returned on every read.
            /// AnimationtypeResources has no instance fields, so the shared instance gives the same
            /// results a fresh one would.
            /// </summary>
            public AnimationtypeResources Animationtype { get; } = new AnimationtypeResources();
            /// <summary>
            /// Uses the same prefix-and-fallback lookup as the nested version, with the
            /// "-tectonic_constant-" prefix, so key "country_us" resolves to
            /// "-tectonic_constant-country_us". It cannot reach animation-type entries:
            /// "animationtype-radar" would become "-tectonic_constant-animationtype-radar", which
            /// differs from the "-tectonic_constant_animationtype-" keys that group uses.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-tectonic_constant-" + key;
                var result = Strings.Get(fullKey);
                return string.IsNullOrEmpty(result) ? defaultValue : result;
            }
        }
        /// <summary>
        /// Resource group for custom data overlay text, using the
        /// "-tectonic_customdataoverlayinfo-" prefix and the same lookup, rewrite and fallback
        /// pattern as the other groups.
        /// </summary>
        public sealed class CustomdataoverlayinfoResources
        {
            /// <summary>
            /// Same positional rewrite as in AnimationtypeResources, run against this class's own
            /// table. Its only entry has an empty placeholder list, so every key returns its input
            /// unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (_placeholderCache.TryGetValue(key, out var placeholders) && placeholders.Count > 0) {
                    for (int i = 0; i < placeholders.Count; i++) {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                }
                return localizedValue;
            }
            /// <summary>
            /// Read from Strings.Get on every access. Its key is the single entry in the table
            /// below.
            /// </summary>
            public string CustomDeviceInstallResponseDataLayer => Strings.Get("-tectonic_customdataoverlayinfo-custom_device_install_response_data_layer");
            /// <summary>
            /// Ordinal table with one key and an empty list. A key added to this class must be
            /// listed here with its placeholders in argument order, or NumericRewrite will pass its
            /// text through untouched.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new(System.StringComparer.Ordinal)
            {
                ["-tectonic_customdataoverlayinfo-custom_device_install_response_data_layer"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            };
            /// <summary>
            /// Private copy with the same Name and TypeName layout, scoped to this group so the
            /// table above constructs this type.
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
            /// Prefixes key with "-tectonic_customdataoverlayinfo-" and falls back to defaultValue
            /// when Strings.Get returns null or empty. For example, key
            /// "custom_device_install_response_data_layer" gives the same text as the property
            /// above unless that text is empty.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-tectonic_customdataoverlayinfo-" + key;
                var result = Strings.Get(fullKey);
                return string.IsNullOrEmpty(result) ? defaultValue : result;
            }
        }
        /// <summary>
        /// Resource group for earthquake text under the "-tectonic_earthquake-" prefix, built like
        /// CustomdataoverlayinfoResources with one property, one table entry and a prefixed direct
        /// lookup.
        /// </summary>
        public sealed class EarthquakeResources
        {
            /// <summary>
            /// Rewrites against this class's table, where the only registered list is empty, so
            /// text comes back as given.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (_placeholderCache.TryGetValue(key, out var placeholders) && placeholders.Count > 0) {
                    for (int i = 0; i < placeholders.Count; i++) {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                }
                return localizedValue;
            }
            public string EarthquakeHeader => Strings.Get("-tectonic_earthquake-earthquake_header");
            /// <summary>
            /// One ordinal entry with no placeholders, matching the key that EarthquakeHeader
            /// reads.
            /// </summary>
            private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<PlaceholderInfo>> _placeholderCache = new(System.StringComparer.Ordinal)
            {
                ["-tectonic_earthquake-earthquake_header"] = new System.Collections.Generic.List<PlaceholderInfo>(),
            };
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
            /// For example, key "earthquake_header" builds
            /// "-tectonic_earthquake-earthquake_header", the same key EarthquakeHeader reads. An
            /// empty result yields defaultValue instead.
            /// </summary>
            public string GetKeyDirectly(string key, string defaultValue = "")
            {
                var fullKey = "-tectonic_earthquake-" + key;
                var result = Strings.Get(fullKey);
                return string.IsNullOrEmpty(result) ? defaultValue : result;
            }
        }
        public sealed partial class HurricaneResources
        {
            /// <summary>
            /// Performs the same named-to-positional rewrite, resolving _placeholderCache and
            /// PlaceholderInfo from this class's scope. A key with no entry, or with an empty list,
            /// comes back unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (_placeholderCache.TryGetValue(key, out var placeholders) && placeholders.Count > 0) {
                    for (int i = 0; i < placeholders.Count; i++) {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                }
                return localizedValue;
            }
            /// <summary>
            /// Each hurricane property reads a "-tectonic_hurricane-" key on every access and takes
            /// no argument. Category, for example, returns only the raw text stored for its key,
            /// with no number or placeholder filled in.
            /// </summary>
            public string Hurricane => Strings.Get("-tectonic_hurricane-hurricane");
            public string Category => Strings.Get("-tectonic_hurricane-category");
            public string TropicalStorm => Strings.Get("-tectonic_hurricane-tropical_storm");
            public string TropicalDepression => Strings.Get("-tectonic_hurricane-tropical_depression");
            public string PostTropicalCyclone => Strings.Get("-tectonic_hurricane-post_tropical_cyclone");
            public string Remnants => Strings.Get("-tectonic_hurricane-remnants");
            public string N => Strings.Get("-tectonic_hurricane-n");
            public string Nne => Strings.Get("-tectonic_hurricane-nne");
            public string Ne => Strings.Get("-tectonic_hurricane-ne");
        }
    }
}
