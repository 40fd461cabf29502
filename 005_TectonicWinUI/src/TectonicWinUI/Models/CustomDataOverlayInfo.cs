/*
 * Describes a user-supplied data overlay on the map. Its JSON fields hold a link, a color and
 * details texts, and Header and UiElement supply what the map shows for it.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.StaticHelpers;
using Newtonsoft.Json;
using TectonicWinUI.UIElements;

namespace TectonicWinUI.Models;

public class CustomDataOverlayInfo : IMapObject
{
    // Uses the details title when present, otherwise a localized generic header.
    public string Header
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(DetailsTitle))
            {
                return DetailsTitle;
            }

            // Reached only when DetailsTitle is null, empty or whitespace. StringResourceObtainer
            // must be assigned before this point, and only code in this assembly can assign it
            // because its setter is internal.
            var value = StringResourceObtainer.GetStringLanguageValueByCallingAssembly("CustomDataOverlayInfo",
                "CustomDeviceInstallResponseDataLayer");
            // A null lookup result falls back to a fixed English header.
            return value ?? "Custom User Overlay";
        }
    }

    /// <summary>
    /// Each read builds a new icon element.
    /// </summary>
    public UIElement UiElement => new CustomDataOverlayIcon();

    [JsonProperty("details_url", NullValueHandling = NullValueHandling.Ignore)]
    public string? DetailsUrl { get; set; }

    [JsonProperty("color", NullValueHandling = NullValueHandling.Ignore)]
    public string? Color { get; set; }

    [JsonProperty("details_title", NullValueHandling = NullValueHandling.Ignore)]
        public string? DetailsTitle { get; set; }
        
    [JsonProperty("details_subtitle", NullValueHandling = NullValueHandling.Ignore)]
        public string? DetailsSubtitle { get; set; }
        
    [JsonProperty("details_description", NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
        
    public IStringResourceObtainer StringResourceObtainer { get; internal set; }
}
