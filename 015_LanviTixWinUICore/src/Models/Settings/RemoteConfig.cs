/*
 * Top-level remote config flags and nested feature settings, also inherited by
 * ConfigOverrideModel.
 */
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models.Settings;

public class RemoteConfig
{

    [JsonProperty(PropertyName = "loadSettings", NullValueHandling = NullValueHandling.Ignore)]    
    public bool LoadSettings { get; set; }

    [JsonProperty("isSatellitePhotoOverlayEnabled", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsSatellitePhotoOverlayEnabled { get; set; }

    /// <summary>
    /// Starts as a new FeatureSettings, so a config without featureSettingOverrides still yields
    /// every flag at its default.
    /// </summary>
    [JsonProperty(PropertyName = "featureSettingOverrides", NullValueHandling = NullValueHandling.Ignore)]
    public FeatureSettings FeatureSettingOverrides { get; set; } = new();


    [JsonProperty("isDualPaneEnabled", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsDualPaneEnabled { get; set; } = true;

}
