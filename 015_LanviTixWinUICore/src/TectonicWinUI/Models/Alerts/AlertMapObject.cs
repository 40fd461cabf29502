using Microsoft.UI.Xaml;

using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.Alerts;
using LanviTix.WinUI.Core.UIElements;

using ReactiveUI;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Acme.Core;
using static Acme.Core.LoggingExtensions;

namespace TectonicWinUI.Models.Alerts;

/// <summary>
/// A weather alert on the map, read from the map's "warning" objects or built from a push
/// payload; drawn as a rectangle in the alert's colour.
/// </summary>
public class AlertMapObject : AlertInTectonic, IMapObjectV2
{
    private string header = "Weather Alert";
    private double[]? boundingBox;

    [JsonIgnore]
    public string Header
    {
        get => header;
        set => this.RaiseAndSetIfChanged(ref header, value);
    }

    [JsonIgnore]
    public UIElement UiElement { get; set; }

    [JsonIgnore]
    public bool IsTest { get; set; }

    /// <summary>Set when the alert was read from a downloaded raw server feature (deep link).</summary>
    [JsonIgnore]
    public bool IsFeatureV2ServerRawDownloaded { get; set; }

    [JsonIgnore]
    public FeatureV2ServerRaw? FeatureV2ServerRaw { get; set; }

    [JsonProperty("bbox", NullValueHandling = NullValueHandling.Ignore)]
    public double[]? BoundingBox
    {
        get => boundingBox;
        set => this.RaiseAndSetIfChanged(ref boundingBox, value);
    }

    /// <summary>
    /// True when there is a headline in the current culture's language.
    /// </summary>
    [JsonIgnore]
    public bool IsAvailableInRequestedLanguage => Headlines?.ContainsKey(((IMapObjectV2)this).CurrentCultureId) ?? false;

    /// <summary>
    /// Returns null, after logging, when the object cannot be read.
    /// </summary>
    public static AlertMapObject? ParseWarning(JObject obj, IStringResourceObtainer stringResourceObtainer)
    {
        try
        {
            var result = obj.ToObject<AlertMapObject>();
            SetNonJsonValues(result, stringResourceObtainer);
            return result;
        }
        catch (Exception e)
        {
            _logger?.LogException(e);
            return null;
        }
    }

    /// <summary>
    /// Header from the headline (current language, then the default language), and the map
    /// rectangle in the alert's colour, grey when it has none.
    /// </summary>
    protected static void SetNonJsonValues(AlertMapObject? alert, IStringResourceObtainer stringResourceObtainer)
    {
        if (alert is null)
        {
            return;
        }

        var headline = alert.Headlines?.TryGetValue(((IMapObjectV2)alert).CurrentCultureId)
                       ?? alert.Headlines?.TryGetValue(alert.DefaultLanguage ?? "en");
        alert.Header = !string.IsNullOrWhiteSpace(headline) ? headline : "Weather Alert";
        var color = !string.IsNullOrWhiteSpace(alert.Color) ? alert.Color : "808080";
        alert.UiElement = new MapObjectRect(ColorExtensions.GetColorFromHexString("#" + color));
    }

    /// <summary>
    /// A push notice carries no colour, so the alert is drawn grey with the push title (or a
    /// fallback) as its header. Returns null, after logging, when it cannot be built.
    /// </summary>
    public static AlertMapObject? CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer stringResourceObtainer)
    {
        try
        {
            var result = new AlertMapObject
            {
                DetailsUrl = payload.DetailsUrl ?? string.Empty,
                Id = payload.DetailsId ?? string.Empty,
                Color = "808080",
                IsTest = payload.IsTestToast,
                Headlines = new JsonPropertiesDictionary(),
            };

            var title = !string.IsNullOrWhiteSpace(payload.Title) ? payload.Title : "Weather Alert";
            result.Headlines.Add(result.DefaultLanguage ?? "en", title);
            result.Header = title;
            result.UiElement = new MapObjectRect(ColorExtensions.GetColorFromHexString("#" + result.Color));
            return result;
        }
        catch (Exception e)
        {
            _logger?.LogException(e);
            return null;
        }
    }
}
