/*
 * Holds one road forecast entry, with forecast text, a tag and its valid time kept as raw strings,
 * and shows it on the map as a white rectangle.
 */
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Windows.UI;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects
{
    public class RoadForecastMapObject : IMapObject
    {
            public string Header => "Road Forecast";

            public UIElement? UiElement
            {
                get
                {
                    // A new element on each read, always opaque white.
                    return new MapObjectRect(Color.FromArgb(255, 255, 255, 255));
                }
            }

            [JsonProperty("forecast")]
            public string? Forecast { get; set; }
            [JsonProperty("tag")]
            public string? Tag { get; set; }
            [JsonProperty("valid_time")]
            public string? ValidTime { get; set; }
        }
}
