/*
 * Exposes localized text as nested resource classes, one per screen or service. Each property
 * returns Strings.Get for a fixed key built from a section prefix and an entry name. Parent
 * classes such as ServicesResources and TectonicResources hold one child instance per section,
 * created when the parent is constructed, so callers navigate parent.Child.Property. Each class
 * also keeps a static, ordinal-keyed table that maps keys to placeholder lists, plus a
 * NumericRewrite helper that turns named placeholders into positional ones in list order.
 * GetKeyDirectly looks an entry up by its name alone and falls back to a default.
 */
using System;
using System.Collections.Generic;
namespace LanviTix.Languages
{
    public static partial class Localized
    {
        public sealed partial class PresentationResources
        {
            /// <summary>
            /// Groups the wildfire settings page entries. Every key starts with
            /// "-presentation_wildfiresettingspage-", the same prefix GetKeyDirectly prepends, so a
            /// property and a GetKeyDirectly call with its suffix reach the same entry.
            /// </summary>
            public sealed class WildfiresettingspageResources
            {
                /// <summary>
                /// Maps each full key of this class to its ordered placeholder list, and
                /// NumericRewrite assigns index i to the i-th entry. The comparer is ordinal, so a
                /// key must match exactly as written, case included. Every list here is empty, so
                /// NumericRewrite returns any of these strings unchanged. The field is static, so
                /// all instances share one table, built once when the type is first used.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal) {
                    ["-presentation_wildfiresettingspage-fire_size_text_block_text"] = [],
                    ["-presentation_wildfiresettingspage-hotspots_text_block_text"] = [],
                    ["-presentation_wildfiresettingspage-infrared_satellite_text_block_text"] = [],
                    ["-presentation_wildfiresettingspage-only_large_fires_text_block_text"] = [],
                    ["-presentation_wildfiresettingspage-smoke_affected_text_block_text"] = [],
                    ["-presentation_wildfiresettingspage-smoke_hazards_text_block_text"] = [],
                    ["-presentation_wildfiresettingspage-title"] = []
                };
                /// <summary>
                /// Describes one named placeholder. NumericRewrite reads only Name, and both values
                /// are fixed at construction through the primary constructor parameters.
                /// </summary>
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;
                    public string TypeName { get; } = typeName;
                }
                /// <summary>
                /// Rewrites named placeholders such as {city} into positional ones such as {0}, so
                /// the text can go to a positional formatter. The index comes from the entry's
                /// position in the cached list, not from where the name appears in the text.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    // Unknown keys and keys with no placeholders return the input untouched,
                    // including a null localizedValue. A null key throws ArgumentNullException
                    // from TryGetValue, as Dictionary does for null keys.
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    // Example: with the list [count, city], "{city} has {count}" becomes "{1} has
                    // {0}". Each Replace works on the result of the previous pass and compares
                    // ordinally, so {City} does not match the name city. A later name spelled like
                    // an earlier index, such as 0, would also rewrite a token produced by an
                    // earlier pass.
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var placeholder = placeholders[i];
                        // Replaces every occurrence of the token, so a name used twice in the text
                        // maps both uses to the same index. A name absent from the text leaves the
                        // string as it was for that pass. A null localizedValue that reaches this
                        // line throws NullReferenceException.
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }
                /// <summary>
                /// Each property calls Strings.Get on every read and stores nothing, so the value
                /// is whatever Strings.Get returns at that moment. The result is not passed through
                /// NumericRewrite.
                /// </summary>
                public string FireSizeTextBlockText
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-fire_size_text_block_text");
                }
                public string HotspotsTextBlockText
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-hotspots_text_block_text");
                }
                public string InfraredSatelliteTextBlockText
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-infrared_satellite_text_block_text");
                }
                public string OnlyLargeFiresTextBlockText
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-only_large_fires_text_block_text");
                }
                public string SmokeAffectedTextBlockText
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-smoke_affected_text_block_text");
                }
                public string SmokeHazardsTextBlockText
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-smoke_hazards_text_block_text");
                }
                /// <summary>
                /// The key suffix title is shared with WindsettingspageResources.Title, and only
                /// the section prefix keeps the two entries apart.
                /// </summary>
                public string Title
                {
                    get => Strings.Get("-presentation_wildfiresettingspage-title");
                }
                /// <summary>
                /// Looks up an entry by its suffix alone. Example: key "hotspots_text_block_text"
                /// builds "-presentation_wildfiresettingspage-hotspots_text_block_text", the same
                /// key HotspotsTextBlockText uses.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    // The prefix already ends with a hyphen, so a key passed with its own leading
                    // hyphen produces a doubled hyphen. A null key concatenates as empty and
                    // requests the bare prefix.
                    var fullKey = "-presentation_wildfiresettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    // A null or empty result falls back to defaultValue, which is empty unless the
                    // caller supplies one. With that default, a caller cannot tell a missing entry
                    // from an empty one.
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }
            }
            public sealed partial class WildfirepanelResources
            {
                /// <summary>
                /// Lists 21 wildfire panel keys, each with an empty placeholder list. The names
                /// keep their exact spelling, for example retrieving_wildfire_details_bloc_text,
                /// because the ordinal comparer needs an exact match.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal) {
                    ["-presentation_wildfirepanel-retrieving_wildfire_details_bloc_text"] = [],
                    ["-presentation_wildfirepanel-discussion_text_block_text"] = [],
                    ["-presentation_wildfirepanel-tap_for_more_information_text_block_text"] = [],
                    ["-presentation_wildfirepanel-media_coverage_text_block_text"] = [],
                    ["-presentation_wildfirepanel-error_text_block_text"] = [],
                    ["-presentation_wildfirepanel-share_wildfire_details"] = [],
                    ["-presentation_wildfirepanel-contained"] = [],
                    ["-presentation_wildfirepanel-reported_size"] = [],
                    ["-presentation_wildfirepanel-total_personnel"] = [],
                    ["-presentation_wildfirepanel-cause"] = [],
                    ["-presentation_wildfirepanel-fuel"] = [],
                    ["-presentation_wildfirepanel-behavior"] = [],
                    ["-presentation_wildfirepanel-last_updated"] = [],
                    ["-presentation_wildfirepanel-discovered"] = [],
                    ["-presentation_wildfirepanel-reported"] = [],
                    ["-presentation_wildfirepanel-city"] = [],
                    ["-presentation_wildfirepanel-county"] = [],
                    ["-presentation_wildfirepanel-landowner_category"] = [],
                    ["-presentation_wildfirepanel-landowner_kind"] = [],
                    ["-presentation_wildfirepanel-council_area"] = [],
                    ["-presentation_wildfirepanel-discovery_size_message"] = []
                };
                /// <summary>
                /// Each resource class declares its own private PlaceholderInfo, so instances
                /// cannot be shared or assigned across classes even though the shapes match.
                /// </summary>
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;
                    public string TypeName { get; } = typeName;
                }
            }
            /// <summary>
            /// Follows the same layout as WildfiresettingspageResources for the wind settings page,
            /// using the prefix "-presentation_windsettingspage-" in its table, its properties and
            /// GetKeyDirectly.
            /// </summary>
            public sealed class WindsettingspageResources
            {
                /// <summary>
                /// Eight keys, one per property below, all with empty placeholder lists, so
                /// NumericRewrite in this class leaves their text as it is.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal) {
                    ["-presentation_windsettingspage-blue_red_text_block_text"] = [],
                    ["-presentation_windsettingspage-elevation_text_block_text"] = [],
                    ["-presentation_windsettingspage-green_red_text_block_text"] = [],
                    ["-presentation_windsettingspage-ground"] = [],
                    ["-presentation_windsettingspage-jet_stream"] = [],
                    ["-presentation_windsettingspage-noaa_text_block_text"] = [],
                    ["-presentation_windsettingspage-opacity_text_block_text"] = [],
                    ["-presentation_windsettingspage-title"] = []
                };
                /// <summary>
                /// Declared separately from the other PlaceholderInfo types, so entries for this
                /// table must be built from this nested type.
                /// </summary>
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;
                    public string TypeName { get; } = typeName;
                }
                /// <summary>
                /// Uses the same steps as the other NumericRewrite copies but binds to this class's
                /// own _placeholderCache, so a placeholder list added here has no effect on the
                /// wildfire classes.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }
                /// <summary>
                /// Like the other properties, it returns Strings.Get's result as is, with no
                /// default when the entry is null or empty. GetKeyDirectly is the path that applies
                /// a fallback.
                /// </summary>
                public string BlueRedTextBlockText
                {
                    get => Strings.Get("-presentation_windsettingspage-blue_red_text_block_text");
                }
                public string ElevationTextBlockText
                {
                    get => Strings.Get("-presentation_windsettingspage-elevation_text_block_text");
                }
                public string GreenRedTextBlockText
                {
                    get => Strings.Get("-presentation_windsettingspage-green_red_text_block_text");
                }
                /// <summary>
                /// Ground and JetStream have short suffixes with no text_block_text tail.
                /// GetKeyDirectly needs the suffix exactly as it appears in the key, for example
                /// "jet_stream".
                /// </summary>
                public string Ground
                {
                    get => Strings.Get("-presentation_windsettingspage-ground");
                }
                public string JetStream
                {
                    get => Strings.Get("-presentation_windsettingspage-jet_stream");
                }
                public string NoaaTextBlockText
                {
                    get => Strings.Get("-presentation_windsettingspage-noaa_text_block_text");
                }
                public string OpacityTextBlockText
                {
                    get => Strings.Get("-presentation_windsettingspage-opacity_text_block_text");
                }
                public string Title
                {
                    get => Strings.Get("-presentation_windsettingspage-title");
                }
                /// <summary>
                /// Example: GetKeyDirectly("opacity_text_block_text", "Opacity") returns the
                /// entry's text, or "Opacity" when Strings.Get yields null or empty.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-presentation_windsettingspage-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }
            }
        }
        /// <summary>
        /// Holds the service sections. Its single child, Deviceregistrationservice, is created once
        /// per ServicesResources instance by the property initializer.
        /// </summary>
        public sealed class ServicesResources
        {
            /// <summary>
            /// Reads the _placeholderCache declared further down in this class, since declaration
            /// order does not matter to a method. That table has no entries, so every call takes
            /// the early return and hands back localizedValue as given.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            /// <summary>
            /// A get-only auto-property with an initializer, so the child is built when
            /// ServicesResources is constructed and the same instance is returned on every read.
            /// </summary>
            public DeviceregistrationserviceResources Deviceregistrationservice { get; } = new DeviceregistrationserviceResources();
            /// <summary>
            /// An empty table with the ordinal comparer. Nested classes such as
            /// DeviceregistrationserviceResources declare their own table, which hides this one
            /// inside them.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);
            /// <summary>
            /// Private to ServicesResources. The nested class below declares its own
            /// PlaceholderInfo, which hides this one within its body.
            /// </summary>
            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;
                public string TypeName { get; } = typeName;
            }
            /// <summary>
            /// Registration and licensing messages keyed under
            /// "-services_deviceregistrationservice-". Like the other sections, it is reached
            /// through the parent's property rather than constructed by callers.
            /// </summary>
            public sealed class DeviceregistrationserviceResources
            {
                /// <summary>
                /// The keys keep "lanvitix" in lower case, while the property names use LanviTix.
                /// With the ordinal comparer, the key text must match exactly.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal) {
                    ["-services_deviceregistrationservice-enterprise_features_unlocked"] = [],
                    ["-services_deviceregistrationservice-error_retrieving_lanvitix_registration"] = [],
                    ["-services_deviceregistrationservice-license_grant"] = [],
                    ["-services_deviceregistrationservice-lanvitix_server_error"] = [],
                    ["-services_deviceregistrationservice-premium_features_unlocked"] = []
                };
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;
                    public string TypeName { get; } = typeName;
                }
                /// <summary>
                /// Resolves to the table in this class, not the outer ServicesResources one,
                /// because the nested declaration hides the enclosing static field of the same
                /// name.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }
                /// <summary>
                /// Each of the five properties maps to one of the five table keys above, so a new
                /// entry needs both a table line and a property with the identical literal.
                /// </summary>
                public string EnterpriseFeaturesUnlocked
                {
                    get => Strings.Get("-services_deviceregistrationservice-enterprise_features_unlocked");
                }
                /// <summary>
                /// Renaming this property leaves lookup unaffected, because only the literal key
                /// string reaches Strings.Get.
                /// </summary>
                public string ErrorRetrievingLanviTixRegistration
                {
                    get => Strings.Get("-services_deviceregistrationservice-error_retrieving_lanvitix_registration");
                }
                public string LicenseGrant
                {
                    get => Strings.Get("-services_deviceregistrationservice-license_grant");
                }
                public string LanviTixServerError
                {
                    get => Strings.Get("-services_deviceregistrationservice-lanvitix_server_error");
                }
                public string PremiumFeaturesUnlocked
                {
                    get => Strings.Get("-services_deviceregistrationservice-premium_features_unlocked");
                }
                /// <summary>
                /// Example: GetKeyDirectly("license_grant") builds the same key as LicenseGrant.
                /// Unlike the property, the result is checked here, and a null or empty value falls
                /// back to defaultValue.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-services_deviceregistrationservice-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }
            }
        }
        public sealed partial class TectonicResources
        {
            /// <summary>
            /// Runs the same steps as the other copies. Inside TectonicResources it reads the empty
            /// table declared below, so it always returns localizedValue unchanged.
            /// </summary>
            private static string NumericRewrite(string localizedValue, string key)
            {
                if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                {
                    return localizedValue;
                }
                for (int i = 0; i < placeholders.Count; i++)
                {
                    var placeholder = placeholders[i];
                    localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                }
                return localizedValue;
            }
            /// <summary>
            /// Sixteen child sections, each created once, in declaration order, when a
            /// TectonicResources instance is constructed, and returned as the same object on every
            /// read. Building the parent therefore builds all sixteen children.
            /// </summary>
            public AvalanchemapobjectResources Avalanchemapobject { get; } = new AvalanchemapobjectResources();
            public ConstantResources Constant { get; } = new ConstantResources();
            public CustomdataoverlayinfoResources Customdataoverlayinfo { get; } = new CustomdataoverlayinfoResources();
            public EarthquakeResources Earthquake { get; } = new EarthquakeResources();
            public HurricaneResources Hurricane { get; } = new HurricaneResources();
            public LegendviewResources Legendview { get; } = new LegendviewResources();
            public PerstationcollectionfactoryResources Perstationcollectionfactory { get; } = new PerstationcollectionfactoryResources();
            public PerstationmapobjectResources Perstationmapobject { get; } = new PerstationmapobjectResources();
            public PhotoobjectmapobjectResources Photoobjectmapobject { get; } = new PhotoobjectmapobjectResources();
            public PoweroutageinfoResources Poweroutageinfo { get; } = new PoweroutageinfoResources();
            public SnowoutlookResources Snowoutlook { get; } = new SnowoutlookResources();
            public SpcoutlookResources Spcoutlook { get; } = new SpcoutlookResources();
            public SpecialstatementinfoResources Specialstatementinfo { get; } = new SpecialstatementinfoResources();
            public TraymenuResources Traymenu { get; } = new TraymenuResources();
            public UserphotoobjectmapobjectResources Userphotoobjectmapobject { get; } = new UserphotoobjectmapobjectResources();
            public WildfireResources Wildfire { get; } = new WildfireResources();
            /// <summary>
            /// An empty ordinal table. Child classes that declare their own table, such as
            /// AvalanchemapobjectResources, hide it.
            /// </summary>
            private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal);
            /// <summary>
            /// Each child that declares its own PlaceholderInfo hides this one, so each table's
            /// element type stays local to its class.
            /// </summary>
            private sealed class PlaceholderInfo(string name, string typeName)
            {
                public string Name { get; } = name;
                public string TypeName { get; } = typeName;
            }
            /// <summary>
            /// A single-entry section whose key prefix is "-tectonic_Avalanchemapobject-" with a
            /// capital A, unlike the lower-case prefixes elsewhere. Header and GetKeyDirectly both
            /// use that exact spelling, so they agree with each other.
            /// </summary>
            public sealed class AvalanchemapobjectResources
            {
                /// <summary>
                /// Because the comparer is ordinal, this entry is found only under the capital-A
                /// spelling, and a lower-case "-tectonic_avalanchemapobject-header" would miss it.
                /// </summary>
                private static readonly Dictionary<string, List<PlaceholderInfo>> _placeholderCache = new(StringComparer.Ordinal) {
                    ["-tectonic_Avalanchemapobject-header"] = []
                };
                private sealed class PlaceholderInfo(string name, string typeName)
                {
                    public string Name { get; } = name;
                    public string TypeName { get; } = typeName;
                }
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }
                /// <summary>
                /// Passes the capital-A key straight to Strings.Get, with no default when the
                /// result is null or empty.
                /// </summary>
                public string Header
                {
                    get => Strings.Get("-tectonic_Avalanchemapobject-header");
                }
                /// <summary>
                /// Example: GetKeyDirectly("header") builds "-tectonic_Avalanchemapobject-header",
                /// the key Header uses.
                /// </summary>
                public string GetKeyDirectly(string key, string defaultValue = "")
                {
                    var fullKey = "-tectonic_Avalanchemapobject-" + key;
                    var value = Strings.Get(fullKey);
                    return string.IsNullOrEmpty(value) ? defaultValue : value;
                }
            }
            public sealed partial class ConstantResources
            {
                /// <summary>
                /// The _placeholderCache named here binds by normal scoping: the class's own table
                /// if it declares one, otherwise the enclosing TectonicResources table, which is
                /// empty.
                /// </summary>
                private static string NumericRewrite(string localizedValue, string key)
                {
                    if (!_placeholderCache.TryGetValue(key, out var placeholders) || placeholders.Count == 0)
                    {
                        return localizedValue;
                    }
                    for (int i = 0; i < placeholders.Count; i++)
                    {
                        var placeholder = placeholders[i];
                        localizedValue = localizedValue.Replace("{" + placeholder.Name + "}", "{" + i + "}");
                    }
                    return localizedValue;
                }
                /// <summary>
                /// Country names, one property per two-letter code in the key suffix. Each read
                /// calls Strings.Get with the literal key, so adding a country means adding a
                /// property with a matching key.
                /// </summary>
                public string CountryAu
                {
                    get => Strings.Get("-tectonic_constant-country_au");
                }
                public string CountryCa
                {
                    get => Strings.Get("-tectonic_constant-country_ca");
                }
                public string CountryDe
                {
                    get => Strings.Get("-tectonic_constant-country_de");
                }
                public string CountryFr
                {
                    get => Strings.Get("-tectonic_constant-country_fr");
                }
                public string CountryJp
                {
                    get => Strings.Get("-tectonic_constant-country_jp");
                }
                public string CountryKr
                {
                    get => Strings.Get("-tectonic_constant-country_kr");
                }
                public string CountryUs
                {
                    get => Strings.Get("-tectonic_constant-country_us");
                }
                /// <summary>
                /// Australian entries use the au_state_ segment inside the key, and the property
                /// name mirrors it in Pascal case, for example AuStateNsw for au_state_nsw.
                /// </summary>
                public string AuStateNsw
                {
                    get => Strings.Get("-tectonic_constant-au_state_nsw");
                }
                public string AuStateNt
                {
                    get => Strings.Get("-tectonic_constant-au_state_nt");
                }
                public string AuStateQld
                {
                    get => Strings.Get("-tectonic_constant-au_state_qld");
                }
                public string AuStateSa
                {
                    get => Strings.Get("-tectonic_constant-au_state_sa");
                }
                public string AuStateTas
                {
                    get => Strings.Get("-tectonic_constant-au_state_tas");
                }
                public string AuStateVic
                {
                    get => Strings.Get("-tectonic_constant-au_state_vic");
                }
                public string AuStateWa
                {
                    get => Strings.Get("-tectonic_constant-au_state_wa");
                }
                /// <summary>
                /// Canadian entries follow the same pattern under the ca_state_ segment of
                /// "-tectonic_constant-".
                /// </summary>
                public string CaStateAb
                {
                    get => Strings.Get("-tectonic_constant-ca_state_ab");
                }
                public string CaStateBc
                {
                    get => Strings.Get("-tectonic_constant-ca_state_bc");
                }
                public string CaStateNs
                {
                    get => Strings.Get("-tectonic_constant-ca_state_ns");
                }
                public string CaStateOn
                {
                    get => Strings.Get("-tectonic_constant-ca_state_on");
                }
                public string CaStateQc
                {
                    get => Strings.Get("-tectonic_constant-ca_state_qc");
                }
                public string CaStateSk
                {
                    get => Strings.Get("-tectonic_constant-ca_state_sk");
                }
                /// <summary>
                /// US entries, including codes such as gu and pr under the same us_state_ segment.
                /// The properties are not in key order, but each property names its key directly,
                /// so their order has no effect on lookup.
                /// </summary>
                public string UsStateAk
                {
                    get => Strings.Get("-tectonic_constant-us_state_ak");
                }
                public string UsStateAl
                {
                    get => Strings.Get("-tectonic_constant-us_state_al");
                }
                public string UsStateAr
                {
                    get => Strings.Get("-tectonic_constant-us_state_ar");
                }
                public string UsStateAz
                {
                    get => Strings.Get("-tectonic_constant-us_state_az");
                }
                /// <summary>
                /// UsStateCa and CountryCa share the code ca, but their keys differ in the
                /// us_state_ versus country_ segment, so they fetch separate entries.
                /// </summary>
                public string UsStateCa
                {
                    get => Strings.Get("-tectonic_constant-us_state_ca");
                }
                public string UsStateCo
                {
                    get => Strings.Get("-tectonic_constant-us_state_co");
                }
                public string UsStateDe
                {
                    get => Strings.Get("-tectonic_constant-us_state_de");
                }
                public string UsStateFl
                {
                    get => Strings.Get("-tectonic_constant-us_state_fl");
                }
                public string UsStateGa
                {
                    get => Strings.Get("-tectonic_constant-us_state_ga");
                }
                public string UsStateGu
                {
                    get => Strings.Get("-tectonic_constant-us_state_gu");
                }
                public string UsStateHi
                {
                    get => Strings.Get("-tectonic_constant-us_state_hi");
                }
                public string UsStateIa
                {
                    get => Strings.Get("-tectonic_constant-us_state_ia");
                }
                public string UsStateId
                {
                    get => Strings.Get("-tectonic_constant-us_state_id");
                }
                public string UsStateIl
                {
                    get => Strings.Get("-tectonic_constant-us_state_il");
                }
                public string UsStateIn
                {
                    get => Strings.Get("-tectonic_constant-us_state_in");
                }
                public string UsStateKs
                {
                    get => Strings.Get("-tectonic_constant-us_state_ks");
                }
                public string UsStateKy
                {
                    get => Strings.Get("-tectonic_constant-us_state_ky");
                }
                public string UsStateLa
                {
                    get => Strings.Get("-tectonic_constant-us_state_la");
                }
                public string UsStateMa
                {
                    get => Strings.Get("-tectonic_constant-us_state_ma");
                }
                public string UsStateMd
                {
                    get => Strings.Get("-tectonic_constant-us_state_md");
                }
                /// <summary>
                /// UsStateVt sits between Md and Me, and UsStateNc and UsStateMt come last.
                /// Reordering these properties changes no lookup as long as each keeps its own key
                /// string.
                /// </summary>
                public string UsStateVt
                {
                    get => Strings.Get("-tectonic_constant-us_state_vt");
                }
                public string UsStateMe
                {
                    get => Strings.Get("-tectonic_constant-us_state_me");
                }
                public string UsStateMi
                {
                    get => Strings.Get("-tectonic_constant-us_state_mi");
                }
                public string UsStateMn
                {
                    get => Strings.Get("-tectonic_constant-us_state_mn");
                }
                public string UsStateMo
                {
                    get => Strings.Get("-tectonic_constant-us_state_mo");
                }
                public string UsStateMs
                {
                    get => Strings.Get("-tectonic_constant-us_state_ms");
                }
                public string UsStateNd
                {
                    get => Strings.Get("-tectonic_constant-us_state_nd");
                }
                public string UsStateNe
                {
                    get => Strings.Get("-tectonic_constant-us_state_ne");
                }
                public string UsStateNh
                {
                    get => Strings.Get("-tectonic_constant-us_state_nh");
                }
                public string UsStateNj
                {
                    get => Strings.Get("-tectonic_constant-us_state_nj");
                }
                public string UsStateNm
                {
                    get => Strings.Get("-tectonic_constant-us_state_nm");
                }
                public string UsStateNv
                {
                    get => Strings.Get("-tectonic_constant-us_state_nv");
                }
                public string UsStateNy
                {
                    get => Strings.Get("-tectonic_constant-us_state_ny");
                }
                public string UsStateOh
                {
                    get => Strings.Get("-tectonic_constant-us_state_oh");
                }
                public string UsStateOk
                {
                    get => Strings.Get("-tectonic_constant-us_state_ok");
                }
                public string UsStateOr
                {
                    get => Strings.Get("-tectonic_constant-us_state_or");
                }
                public string UsStatePa
                {
                    get => Strings.Get("-tectonic_constant-us_state_pa");
                }
                public string UsStatePr
                {
                    get => Strings.Get("-tectonic_constant-us_state_pr");
                }
                public string UsStateSc
                {
                    get => Strings.Get("-tectonic_constant-us_state_sc");
                }
                public string UsStateSd
                {
                    get => Strings.Get("-tectonic_constant-us_state_sd");
                }
                public string UsStateTn
                {
                    get => Strings.Get("-tectonic_constant-us_state_tn");
                }
                public string UsStateTx
                {
                    get => Strings.Get("-tectonic_constant-us_state_tx");
                }
                public string UsStateUt
                {
                    get => Strings.Get("-tectonic_constant-us_state_ut");
                }
                public string UsStateVa
                {
                    get => Strings.Get("-tectonic_constant-us_state_va");
                }
                public string UsStateWa
                {
                    get => Strings.Get("-tectonic_constant-us_state_wa");
                }
                public string UsStateWi
                {
                    get => Strings.Get("-tectonic_constant-us_state_wi");
                }
                public string UsStateWv
                {
                    get => Strings.Get("-tectonic_constant-us_state_wv");
                }
                public string UsStateWy
                {
                    // Like its neighbours, this getter applies no fallback, so a caller receives
                    // whatever Strings.Get returns for the key.
                    get => Strings.Get("-tectonic_constant-us_state_wy");
                }
                public string UsStateNc
                {
                    get => Strings.Get("-tectonic_constant-us_state_nc");
                }
                public string UsStateMt
                {
                    get => Strings.Get("-tectonic_constant-us_state_mt");
                }
                /// <summary>
                /// Reads "-tectonic_constant-prod_ref_ps" with the same prefix as the other
                /// constants. ConstantResources has no GetKeyDirectly in this class body, so
                /// callers reach this entry through the property.
                /// </summary>
                public string ProdRefPs
                {
                    get => Strings.Get("-tectonic_constant-prod_ref_ps");
                }
            }
        }
    }
}
