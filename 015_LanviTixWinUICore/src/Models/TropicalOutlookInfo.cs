/*
 * Describes one tropical outlook area for display on a map through IMapObject, with its fields
 * deserialized from JSON. Header comes from the injected string resource obtainer, and UiElement
 * builds a fresh icon from the stroke color on each read.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Newtonsoft.Json;

namespace LanviTix.WinUI.Core.Models;

public class TropicalOutlookInfo : IMapObject
{
    /// <summary>
    /// Header falls back to the English literal when the resource lookup returns null.
    /// StringResourceObtainer must be assigned before this is read, because it is dereferenced
    /// without a null check.
    /// </summary>
    public string Header => StringResourceObtainer.GetStringLanguageValueByCallingAssembly(nameof(TropicalOutlookInfo), "AreaOfInterest") ?? "Area of Interest";

    public Microsoft.UI.Xaml.UIElement UiElement
    {
        get
        {
            // The color is taken from strokeColor first, then display_stroke, then white, with "#"
            // stripped, so "#FF8800" becomes "FF8800". An empty string is not null, so it does not
            // fall through to the next choice.
            var color = this.SystemDrawingStrokeColor?.Replace("#", "")
                ?? this.DisplayStroke?.Replace("#", "")
                ?? "FFFFFF";
            var windowsUIColor = Acme.Core.ColorExtensions.GetColorFrom32BitRGBString(color);
            return new TropicalOutlookIcon(windowsUIColor);
        }
    }

    [JsonProperty("color")]
    public string ColorString { get; set; }

    [JsonProperty("detail")]
    public string DetailUrl { get; set; }

    [JsonProperty("display_color")]
    public string DisplayColor { get; set; }

    [JsonProperty("display_fill")]
    public string DisplayFill { get; set; }

    [JsonProperty("display_icon_text")]
    public string DisplayIconText { get; set; }

    [JsonProperty("display_stroke")]
    public string DisplayStroke { get; set; }

    [JsonProperty("strokeColor")]
    public string SystemDrawingStrokeColor { get; set; }

    [JsonProperty("tectonic_dedup_id")]
    public string TectonicDedupId { get; set; }

    [JsonProperty("tectonic_group_title")]
    public string TectonicGroupTitle { get; set; }

    [JsonProperty("tectonic_object_title")]
    public string TectonicObjectTitle { get; set; }

    [JsonProperty("tectonic_object_type")]
    public string TectonicObjectType { get; set; }

    [JsonProperty("tectonic_thumbnail")]
    public string TectonicThumbnail { get; set; }
    public IStringResourceObtainer StringResourceObtainer { get; set; }
}
