/*
 * Temporary flight restriction map object that reads its fields on demand from the GeoJSON
 * feature's "properties" object. Each property access queries the JObject again, and nothing is
 * cached or copied into fields.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Newtonsoft.Json.Linq;
using Windows.UI;

namespace TectonicWinUI.Models;

public class Tfr : IMapObject
{
    private readonly JObject _tfrProperties;

    public Tfr(JObject jObject)
    {
        // Only the "properties" child is kept; `as` yields null if it is absent or not an object.
        _tfrProperties = jObject["properties"] as JObject;
    }

    public string Header => "Temporary Flight Restriction: " + Name;
    public UIElement UiElement
    {
        get
        {
            // Opaque red is the default, replaced only when a non-empty "color" token is present.
            var color = Color.FromArgb(255, 255, 0, 0);
            if (!_tfrProperties["color"].IsJTokenNullOrEmpty())
            {
                color = _tfrProperties["color"].Value<string>().GetColorFromHexString();
            }

            return new MapObjectRect(color);
        }
    }

    public string Name => _tfrProperties.Value<string>("name");

    public string Type => _tfrProperties.Value<string>("type");

    public string MinAlt => _tfrProperties.Value<string>("minalt");

    public string MaxAlt => _tfrProperties.Value<string>("maxalt");

    public string Comment => _tfrProperties.Value<string>("comment");

    /// <summary>
    /// Discussion maps to the JSON key "src", not to a "discussion" key.
    /// </summary>
    public string Discussion => _tfrProperties.Value<string>("src");
}
