/*
 * Describes a remote override document: it carries every key of RemoteConfig plus a target model
 * version, an optional version specification and a tectonic_raw block kept as untyped JSON, all
 * filled by Json.NET in one pass.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace LanviTix.WinUI.Core.Models.Settings;

public class ConfigOverrideModel : RemoteConfig
{
    [JsonProperty(PropertyName = "configModelVersionTarget", NullValueHandling = NullValueHandling.Ignore)]
    public double ConfigModelVersionTarget { get; internal set; }

    [JsonProperty(PropertyName = "versionSpecificationOverride", NullValueHandling = NullValueHandling.Ignore)]
    public VersionSpecification VersionSpecificationOverride { get; internal set; }
    
    /// <summary>
    /// Starts as an empty Tectonic_Raw, so a missing or null tectonic_raw key still leaves a
    /// non-null Values object to read.
    /// </summary>
    [JsonProperty(PropertyName = "tectonic_raw", NullValueHandling = NullValueHandling.Ignore)]
    public Tectonic_Raw TectonicValues {get;internal set;} = new Tectonic_Raw();

    /// <summary>
    /// Never read from or written to JSON; it stays 1 unless code in this assembly assigns it.
    /// </summary>
    [JsonIgnore] 
    public double ConfigModelVersion { get; internal set; } = 1;

}


public class VersionSpecification
{
    [JsonProperty(PropertyName = "appVerMajor", NullValueHandling = NullValueHandling.Ignore)]
    public int AppVerMajor { get; internal set; }

    [JsonProperty(PropertyName = "appVerMinor", NullValueHandling = NullValueHandling.Ignore)]
    public int AppVerMinor { get; internal set; }

    [JsonProperty(PropertyName = "appVerRevision", NullValueHandling = NullValueHandling.Ignore)]
    public int AppVerRevision { get; internal set; }

    [JsonProperty(PropertyName = "customerGroupInclusionTargets", NullValueHandling = NullValueHandling.Ignore)] 
    public int CustomerGroupInclusionTargets { get; internal set; }
}

public class Tectonic_Raw
{
    /// <summary>
    /// With no other mapped members, every key inside tectonic_raw lands here, e.g. {"a":1} gives
    /// Values["a"] equal to 1.
    /// </summary>
    [JsonExtensionData] 
    public JObject Values { get; set; } = new();
}
