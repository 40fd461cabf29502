/*
 * Extends the shared alert feature with map-layer fields that Newtonsoft reads from and writes to
 * JSON. Each setter goes through ReactiveUI, so bound views are told of changes.
 * RaiseAndSetIfChanged raises a notification only when the new value differs from the stored one.
 */
using Newtonsoft.Json;
using ReactiveUI;

namespace LanviTix.WinUI.Core.Models.Alerts;


public class AlertInTectonic : FeatureV2
{
    [JsonProperty("tectonic_dedup_id", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicDedupId 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_geojson_feature_id", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicFeatureId 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// For a bool, NullValueHandling.Ignore means a JSON null is skipped on read, so the property
    /// keeps false instead of failing to convert.
    /// </summary>
    [JsonProperty("tectonic_hoverable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsHoverableButNotReally 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_object_type", NullValueHandling = NullValueHandling.Ignore)]
    public string? TectonicObjectType 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// This is stored as a long, so a missing or null entry leaves 0.
    /// </summary>
    [JsonProperty("tectonic_parsed_fill_color", NullValueHandling = NullValueHandling.Ignore)]
    public long FillColorParsed 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_parsed_stroke_color", NullValueHandling = NullValueHandling.Ignore)]
    public long StrokeColorParsed 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    [JsonProperty("tectonic_tappable", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsTappable 
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
}
