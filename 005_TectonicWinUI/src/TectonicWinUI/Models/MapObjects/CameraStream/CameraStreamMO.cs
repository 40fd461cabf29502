/*
 * Describes one camera stream deserialized with Newtonsoft from snake_case and camelCase keys,
 * exposing live and DVR URLs, thumbnail, tags and status, and renders it as a play glyph on the
 * map.
 */
using System;
using System.Text.Json;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TectonicWinUI.Models.MapObjects.CameraStream
{
    public class CameraStreamMO : IMapObject
    {
            public string Header => "Camera Stream";

            public UIElement UiElement => new PlayRect();

            [JsonProperty("archive")]
            public string[] Archive { get; set; }
            [JsonProperty("location")]
            [System.Obsolete("This property was working before but now this information looks that is coming using a service")]
            private Location Location { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
            [JsonProperty("slug")]
            public string Slug { get; set; }
            [JsonProperty("status")]
            public string Status { get; set; }
            [JsonProperty("tags")]
            public CameraStreamTagMO[] Tags { get; set; }

            [JsonProperty("tectonic_tappable")]
            public bool Tappable { get; set; }
            [JsonProperty("thumbnail")]
            public string Thumbnail { get; set; }
            [JsonProperty("title")]
            public string Title { get; set; }
            [JsonProperty("urlDVR")]
            public string UrlDVR { get; set; }
            [JsonProperty("urlLive")]
            public string UrlLive { get; set; }

            /// <summary>
            /// Exact, case-sensitive match, so "Online" or a null Status yields false.
            /// </summary>
            public bool IsStreamOnline => Status == "online";
        }

        /// <summary>
        /// Declared beside CameraStreamMO in the namespace rather than nested inside it, and holds
        /// only the location's identifier.
        /// </summary>
        public class Location
        {
            public string Id { get; set; }
        }
}
