/*
 * Special weather statement map object, created either by deserializing a GeoJSON properties
 * object through ParseJsonObject or from a push notification through CreateFromPushNotify. Both
 * paths need a SpecialStatementIcon as UiElement, colour it from a six-digit RRGGBB string
 * prefixed with an opaque alpha, and make sure a headline is present, using a localized resource
 * or the English literal when none is given.
 */
using Acme.Core;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TectonicWinUI.UIElements;

namespace TectonicWinUI.Models;

public class SpecialStatementInfo : CommonTectonicProps, IMapObject
{
    public string Header => Headline;
    /// <summary>
    /// Get-only, so the icon is fixed at construction; both factories cast it to
    /// SpecialStatementIcon.
    /// </summary>
    public UIElement UiElement { get; }

    /// <summary>
    /// Newtonsoft's ToObject calls this parameterless constructor, so deserialized instances always
    /// get a SpecialStatementIcon.
    /// </summary>
    public SpecialStatementInfo() : this(new SpecialStatementIcon()) { }

    [JsonProperty("headline", NullValueHandling = NullValueHandling.Ignore)]
    public string? Headline { get; set; } = "Special Weather Statement";

    public SpecialStatementInfo(UIElement uiElement)
    {
        UiElement = uiElement;
    }

    [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
    public string? tag { get; set; }

    [JsonProperty("tectonic_geojson_feature_id", NullValueHandling = NullValueHandling.Ignore)]
    public string? FeatureId { get; set; }

    [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
    public string? Id { get; set; }

    [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
    public string? Color { get; set; }

    [JsonProperty("details_url", NullValueHandling = NullValueHandling.Ignore)]
    public string? DetailsUrl { get; set; }
    /// <summary>
    /// Computed from the payload fields by TestPayloadDetector, separate from IsTest, which only
    /// CreateFromPushNotify sets.
    /// </summary>
    public bool IsTestToast => TestPayloadDetector.LooksLikeTest(DetailsUrl, Headline, Id, tag);
    public bool IsTest { get; set; }

    internal static SpecialStatementInfo ParseJsonObject(JObject obj, IStringResourceObtainer? stringResourceObtainer)
    {
        var result = obj.ToObject<SpecialStatementInfo>();
        // Color is expected as RRGGBB; "#FF" adds full alpha, so "FF6600" becomes "#FFFF6600".
        var color = result.Color;
        ((SpecialStatementIcon)result.UiElement).SetIconColor(("#FF" + color).GetColorFromHexString());
        // If JSON did not include a headline, fall back to localized resource if available.
        if (string.IsNullOrEmpty(result.Headline))
        {
            // The localized value is tried first, and the literal is used when the obtainer is
            // null or returns null.
            result.Headline = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("SpecialStatementInfo", "SpecialWeatherStatement")
                              ?? "Special Weather Statement";
        }
        return result;
    }

    public static SpecialStatementInfo? CreateFromPushNotify(ToastPayloadBase payload, IStringResourceObtainer? stringResourceObtainer)
    {
        try
        {
            var resourceValue = stringResourceObtainer?.GetStringLanguageValueByCallingAssembly("SpecialStatementInfo", "SpecialWeatherStatement")
                                ?? "Special Weather Statement";
            var defaultHeadline = resourceValue;
            var result = new SpecialStatementInfo
            {
                Headline = !string.IsNullOrWhiteSpace(payload.Title) ? payload.Title : defaultHeadline,
                Id = payload.DetailsId ?? string.Empty,
                DetailsUrl = payload.DetailsUrl ?? string.Empty,
                Color = "FF6600",
                IsTest = payload.IsTestToast
            };
            // Color the UI element
            ((SpecialStatementIcon)result.UiElement).SetIconColor(("#FF" + result.Color).GetColorFromHexString());
            return result;
        }
        catch (Exception ex)
        {
            // Any failure while building or colouring the result is logged and turned into a null
            // return.
            LoggingExtensions._logger?.LogException(ex);
            return null;
        }
    }
}
