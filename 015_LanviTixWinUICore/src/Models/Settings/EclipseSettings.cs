/*
 * Holds eclipse overlay settings read from JSON keys that differ from the property names, such as
 * kEclipseUrlKey. Each setter goes through RaiseAndSetIfChanged, so bound views get
 * PropertyChanged only when a value differs from the stored one.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Settings;

/// <summary>
/// Eclipse Overlay Mode Override Settings
/// </summary>
public class EclipseSettings : ReactiveObject
{
    [JsonProperty("kEclipseUrlKey", NullValueHandling = NullValueHandling.Ignore)]
    public string EclipseUrl
    {
        get => _eclipseUrl;
        set => this.RaiseAndSetIfChanged(ref _eclipseUrl, value);
    }

    [JsonProperty("kEclipseShadowUrlKey", NullValueHandling = NullValueHandling.Ignore)]
    public string EclipseShadowUrl
    {
        get => _eclipseShadowUrl;
        set => this.RaiseAndSetIfChanged(ref _eclipseShadowUrl, value);
    }

    [JsonProperty("kEclipseStartingTimestampKey", NullValueHandling = NullValueHandling.Ignore)]
    public int EclipseStartingTimestamp
    {
        get => _eclipseStartingTimestamp;
        set => this.RaiseAndSetIfChanged(ref _eclipseStartingTimestamp, value);
    }

    [JsonProperty("kEclipseEndingTimestampKey", NullValueHandling = NullValueHandling.Ignore)]
    public int EclipseEndingTimestamp
    {
        get => _eclipseEndingTimestamp;
        set => this.RaiseAndSetIfChanged(ref _eclipseEndingTimestamp, value);
    }

    [JsonProperty("ToggleCaption", NullValueHandling = NullValueHandling.Ignore)]
    public EclipseToggleCaption ToggleCaption
    {
        get => _toggleCaption;
        set => this.RaiseAndSetIfChanged(ref _toggleCaption, value);
    }

    private int _eclipseStartingTimestamp;
    private int _eclipseEndingTimestamp;
    /// <summary>
    /// Starts as an empty string, and because null JSON values are ignored, a null or absent URL
    /// key leaves it empty rather than null.
    /// </summary>
    private string _eclipseUrl = "";
    private string _eclipseShadowUrl = "";
    /// <summary>
    /// No initializer, so it stays null when the ToggleCaption key is absent.
    /// </summary>
    private EclipseToggleCaption _toggleCaption;
}
