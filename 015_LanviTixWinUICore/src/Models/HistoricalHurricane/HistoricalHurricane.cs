/*
 * Describes one historical hurricane from a JSON entry and shows it on the map through IMapObject:
 * Name becomes the header, and a MapObjectRect built from IconColor becomes the drawn element.
 * ReportsUrl and DetailUrl come from the JSON. DisplayDetail and Reports are skipped by the
 * serializer and start as an empty detail and an empty feature list.
 */
using Acme.Core;

using GeoJSON.Net.Feature;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;

using TectonicWinUI.Interfaces;

namespace LanviTix.WinUI.Core.Models.HistoricalHurricane;

public class HistoricalHurricane : IMapObject, IHurricaneDetailUrl
{
    [JsonProperty("id")]
    public string NWCID { get; set; }

    [JsonProperty("name")]
    public string Name { get; set; }

    [JsonProperty("ocean_basin")]
    public string Basin { get; set; }

    [JsonProperty("year")]
    public int Year { get; set; }

    [JsonProperty("month")]
    public int Month { get; set; }

    public string MonthText
    {
        get
        {
            // The year 2000 is fixed because only the month is formatted. Month 9 gives "Sep"
            // under an English culture, and a Month outside 1 to 12 makes the constructor throw.
            DateTime date = new DateTime(2000, Month, 1);
            return date.ToString("MMM");
        }
    }

    [JsonProperty("display_icon_text")]
    public string? IconText { get; set; }
    [JsonProperty("display_icon_color")]
    public string? IconColor { get; set; }
    public Brush? ColorBrush
    {
        get
        {
            // A new brush is built on each read, and there is no brush when IconColor is null.
            return IconColor is null
                ? null
                : new SolidColorBrush(IconColor.GetColorFromHexString());
        }
    }

    [JsonProperty("reports")]
    public string? ReportsUrl { get; set; }

    [JsonProperty("detail")]
    public string? DetailUrl { get; set; }


    [JsonIgnore]
    public HistHurricaneDetail DisplayDetail { get; set; } = new HistHurricaneDetail();


    // IMapObject implementation
    string IMapObject.Header
    {
        get => Name;
    }

    UIElement IMapObject.UiElement
    {
        get => new MapObjectRect(IconColor.GetColorFromHexString());
    }

    [JsonIgnore]
    public List<Feature> Reports { get; set; } = [];
}
