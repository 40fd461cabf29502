/*
 * Adds map-object behaviour and tectonic_ title, type and thumbnail fields to the inherited storm
 * chaser video information, and shows it as a play glyph.
 */
using System.Runtime.CompilerServices;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.StormChaserVideo;
using LanviTix.WinUI.Core.UIElements;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;

namespace TectonicWinUI.Models.MapObjects
{
    public class StormChaserVideoMO : StormChaserVideoInformation, IMapObject
    {
        /// <summary>
        /// Built from the inherited StreamerOrganization; a null value interpolates as empty, which
        /// gives "video: ".
        /// </summary>
        public string Header => $"video: {StreamerOrganization}";

        public UIElement UiElement => new PlayRect();
        [JsonProperty("tectonic_group_title")]
        public string TectonicGroupTitle { get; set; }



        [JsonProperty("tectonic_object_title")]
        public string TectonicObjectTitle { get; set; }



        [JsonProperty("tectonic_object_type")]
        public string TectonicObjectType { get; set; }



        [JsonProperty("tectonic_thumbnail")]
        public string TectonicThumbnail { get; set; }
    }
}
