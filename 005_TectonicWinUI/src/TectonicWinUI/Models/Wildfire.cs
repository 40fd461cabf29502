/*
 * Wildfire map object wrapping a raw GeoJSON feature, with a localized header built from the
 * feature name and a details link read from its properties.
 */
using Acme.Core;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using Newtonsoft.Json.Linq;
using TectonicWinUI.UIElements;

namespace TectonicWinUI.Models;

public class Wildfire : IMapObject
{
    private readonly JObject _wildFireJObject;
    private IStringResourceObtainer stringResourceObtainer;

    public Wildfire(JObject wildfireJObject, IStringResourceObtainer stringResourceObtainer)
    {
        _wildFireJObject = wildfireJObject;
        this.stringResourceObtainer = stringResourceObtainer;
    }

    public string DetailsUrl
    {
        get
        {
            // Both "properties" and "detail" are indexed directly; an empty or null detail token
            // gives string.Empty instead of null.
            if (!_wildFireJObject["properties"]["detail"].IsJTokenNullOrEmpty())
            {
                return _wildFireJObject["properties"]["detail"].Value<string>();
            }

            return string.Empty;
        }
    }

    public string Header
    {
        get
        {
            // For a name "Creek", this yields "Wildfire: Creek" with the localized label, or just
            // the label when the name is empty.
            var wildfire = stringResourceObtainer.GetStringLanguageValueByCallingAssembly("Wildfire", "Wildfire")
                            ?? "Wildfire";
            if (!_wildFireJObject["properties"]["name"].IsJTokenNullOrEmpty())
            {
                return wildfire + ": " + _wildFireJObject["properties"]["name"].Value<string>();
            }

            return wildfire;
        }
    }

    /// <summary>
    /// A new WildfireIcon is built on every read.
    /// </summary>
    public UIElement UiElement => new WildfireIcon();
}
