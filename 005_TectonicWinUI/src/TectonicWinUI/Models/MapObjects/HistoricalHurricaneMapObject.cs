/*
 * Deserialized historical hurricane entry that exposes its name as the map header and draws a
 * coloured rectangle.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Newtonsoft.Json;
using TectonicWinUI.Interfaces;

namespace TectonicWinUI.Models.MapObjects;

public class HistoricalHurricaneMapObject : IMapObject, IHurricaneDetailUrl
{
    [JsonProperty("details")]
    public string DetailUrl { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }
    public string Header => Name;

    /// <summary>
    /// Each read builds a new MapObjectRect from IconColor, parsed with GetColorFromHexString.
    /// </summary>
    public UIElement UiElement => new MapObjectRect(IconColor.GetColorFromHexString());

    [JsonProperty("display_icon_color")]
    public string IconColor { get; set; }
}
