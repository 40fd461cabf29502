/*
 * Represents a user-shared photo on the map; its glyph is a thumbnail control that reads the
 * thumbnail back from this object.
 */
using LanviTix.WinUI.Core.Interfaces;
using TectonicWinUI.Controls;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects
{
    public class UserPhotoObjectMapObject : IMapObject, ITectonicThumbnailContainer
    {
            [JsonProperty("id")]
            public string? Id { get; set; }
            /// <summary>
            /// Virtual so subclasses can swap in their own resource key and default text.
            /// </summary>
            public virtual string Header => StringResourceObtainer?.GetStringLanguageValueByCallingAssemblyOrDefault("UserPhotoObjectMapObject", "Header", "PhotoShare User Image") ?? "PhotoShare User Image";

            public UIElement UiElement => new MapObjectThumbnail { TectonicThumbnailContainer = this };

            [JsonProperty("tectonic_thumbnail")]

            public string TectonicThumbnail { get; set; }

            /// <summary>
            /// Set only from inside this assembly, and until it is set, Header returns the literal
            /// default text.
            /// </summary>
            public LanviTix.WinUI.Core.Interfaces.IStringResourceObtainer? StringResourceObtainer
            {
                get; internal set;
            }
        }
}
