/*
 * Wraps a camera stream's Streamology information as a map object shown with a play glyph; the
 * online state is read from that information, so StreamologyInformation must be set before
 * IsStreamOnline is read.
 */
using System.Text.Json;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.UIElements;
using Microsoft.UI.Xaml;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LanviTix.WinUI.Core.Models.Streamology;

namespace TectonicWinUI.Models.MapObjects.CameraStream
{
    public class CameraStreamContainerMO : IMapObject
    {
        public string Header => "Camera Stream";

        public UIElement UiElement => new PlayRect();

        public CameraStreamologyInformation StreamologyInformation { get; set; }

        public bool IsStreamOnline => StreamologyInformation.Status == "online";

        public bool IsMapTouchSource { get; set; }
    }
}
