/*
 * Callback interface, set through a map's MapDelegate property. The map reports movement, weather
 * animation frames, scrubber position, palette, state reports, graphics gestures and captured
 * bitmaps through it, and reads preference values by key. The enum gives each frame's status as OK
 * or Unavailable.
 */
using WinRT;

namespace TectonicWinRT
{
    [WindowsRuntimeType("TectonicWinRT")]
    [System.Runtime.InteropServices.Guid("B57D2E70-1253-54FD-AD46-239B2F8C73CE")]
    [WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.TectonicMapDelegate))]
    public interface TectonicMapDelegate
    {
        void MapMoved();
        [global::Windows.Foundation.Metadata.Overload("WeatherAnimationFrameUpdated")]
        void WeatherAnimationFrameUpdated(uint date, bool loading, TectonicWeatherAnimationFrameStatus status);
        void WeatherAnimationScrubberNowCaretUpdate(float position);
        void WeatherAnimationScrubberUpdated(float computedScrubberValue);
        void GraphicsTapped(string graphics);
        void GraphicsRightTapped(string graphics);
        void GraphicsReticleHovered(string graphics);
        void GraphicsMouseHovered(string graphics);
        void GraphicsLongPressed(string graphics);
        /// <summary>
        /// HasPref is the only member here that says whether a key exists; the typed getters below
        /// just return a value for a key.
        /// </summary>
        bool HasPref(string key);
        bool BoolValueForPref(string key);
        int IntValueForPref(string key);
        float FloatValueForPref(string key);
        string StringValueForPref(string key);
        /// <summary>
        /// This second overload adds a metadata string and carries its own Windows Runtime name, so
        /// both overloads can coexist.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("WeatherAnimationFrameUpdated2")]
        void WeatherAnimationFrameUpdated(uint date, bool loading, TectonicWeatherAnimationFrameStatus status, string metaData);
        void WeatherAnimationPaletteUpdated(string paletteJson);
        void StateReport(string stateReports);
        void ImageSequenceCaptured(global::Windows.Graphics.Imaging.SoftwareBitmap[] images);
    }

    [WindowsRuntimeType("TectonicWinRT")]
    [WinRTExposedType(typeof(EnumTypeDetails<TectonicWeatherAnimationFrameStatus>))]
    public enum TectonicWeatherAnimationFrameStatus : int
    {
        /// <summary>
        /// The values are set explicitly because the enum crosses the ABI as its int value.
        /// </summary>
        TectonicWeatherAnimationFrameStatusOK = 0,
        TectonicWeatherAnimationFrameStatusUnavailable = 1
    }
}
