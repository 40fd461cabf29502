using Acme.Core;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.UIElements;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TectonicWinUI.Models.Alerts;

/// <summary>
/// An NWS alert as a GeoJSON feature: the map's tapped "warning" objects and the document behind
/// the alert's details URL share this layout, with the alert fields under "properties".
/// </summary>
public class DetailsBase
{
    [JsonProperty("properties")]
    public DetailsProperties Properties { get; set; } = new();

    [JsonProperty("bbox", NullValueHandling = NullValueHandling.Ignore)]
    public double[]? BoundingBox { get; set; }

    [JsonIgnore]
    public string? DetailsUrl { get => Properties.DetailsUrl; set => Properties.DetailsUrl = value; }

    [JsonIgnore]
    public string? Phenomenon => Properties?.Phenomenon;

    [JsonIgnore]
    public string? Significance => Properties?.Significance;

    [JsonIgnore]
    public AlertEmphasis? Emphasis => Properties?.Emphasis;

    [JsonIgnore]
    public string? Color => Properties?.Color;

    [JsonIgnore]
    public string? Locations => Properties?.Locations;

    /// <summary>
    /// The phenomenon and significance descriptions are sent as "phenomenon_string" and
    /// "significance_string", as in the map's hover items; times are Unix seconds.
    /// </summary>
    public class DetailsProperties
    {
        [JsonProperty("id")] public string? Id { get; set; }
        [JsonProperty("details_url")] public string? DetailsUrl { get; set; }
        [JsonProperty("headline")] public string? Headline { get; set; }
        [JsonProperty("tag")] public string? Tag { get; set; }
        [JsonProperty("color")] public string? Color { get; set; }
        [JsonProperty("phenomenon")] public string? Phenomenon { get; set; }
        [JsonProperty("phenomenon_string")] public string? PhenomenonDescription { get; set; }
        [JsonProperty("significance")] public string? Significance { get; set; }
        [JsonProperty("significance_string")] public string? SignificanceDescription { get; set; }
        [JsonProperty("begin", NullValueHandling = NullValueHandling.Ignore)] public int? Begin { get; set; }
        [JsonProperty("end", NullValueHandling = NullValueHandling.Ignore)] public int? End { get; set; }
        [JsonProperty("description")] public string? Description { get; set; }
        [JsonProperty("locations")] public string? Locations { get; set; }

        [JsonProperty("emphasis", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AlertEmphasis? Emphasis { get; set; }
    }
}

/// <summary>
/// A US (NWS) weather alert on the map, read from a tapped "warning" feature or built from a push
/// payload, and drawn as a rectangle in the alert's colour (grey when it has none). The details
/// page downloads the full alert into DetailsBase.
/// </summary>
public class NWSEvent : DetailsBase, IMapObject
{
    private const string FallbackColor = "808080";
    private UIElement? _uiElement;

    [JsonIgnore]
    public string Header { get; set; } = "Weather Alert";

    /// <summary>Created on first use, so parsing needs no UI thread.</summary>
    [JsonIgnore]
    public UIElement UiElement => _uiElement ??= new MapObjectRect(ColorExtensions.GetColorFromHexString("#" + (string.IsNullOrWhiteSpace(Color) ? FallbackColor : Color)));

    [JsonIgnore]
    public bool IsTest { get; set; }

    [JsonIgnore]
    public bool IsDetailsBaseDownloaded { get; set; }

    [JsonIgnore]
    public DetailsBase? DetailsBase { get; set; }

    public static NWSEvent ParseNWSEvent(JObject obj, IStringResourceObtainer? stringResourceObtainer)
    {
        var result = obj.ToObject<NWSEvent>()!;
        if (!string.IsNullOrWhiteSpace(result.Properties.Headline))
        {
            result.Header = result.Properties.Headline;
        }
        return result;
    }

    /// <summary>
    /// A push carries only the title, details URL and id; the details page downloads the rest.
    /// </summary>
    public static NWSEvent CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer? stringResourceObtainer)
    {
        var result = new NWSEvent
        {
            IsTest = payload.IsTestToast,
            Properties = new DetailsProperties { Id = payload.DetailsId ?? string.Empty, DetailsUrl = payload.DetailsUrl ?? string.Empty, Color = FallbackColor },
        };
        if (!string.IsNullOrWhiteSpace(payload.Title))
        {
            result.Header = payload.Title;
        }
        return result;
    }
}
