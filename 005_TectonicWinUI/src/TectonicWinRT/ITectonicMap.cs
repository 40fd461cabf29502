/*
 * Declares the Windows Runtime interface of a map object, bound to its interface ID and to the ABI
 * helper type that marshals its calls, covering image capture, preference updates, center, zoom, a
 * coupled map and a delegate.
 */
using WinRT;

namespace TectonicWinRT
{
    [WindowsRuntimeType("TectonicWinRT")]
    [System.Runtime.InteropServices.Guid("DC75F6A9-ED68-5CF1-866F-5DB62E9DA662")]
    [WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.ITectonicMap))]
    internal interface ITectonicMap
    {
        void OnPrefUpdate(string key);
        /// <summary>
        /// The Overload attribute gives each CaptureImageSequence overload its own Windows Runtime
        /// name, since that metadata needs a distinct name per overload.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("CaptureImageSequence")]
        void CaptureImageSequence();
        [global::Windows.Foundation.Metadata.Overload("CaptureImageSequence2")]
        void CaptureImageSequence(bool drawWatermark);
        global::Windows.Foundation.Point Center { get; set; }
        TectonicMap CoupledViewportMap { get; set; }
        TectonicMapDelegate MapDelegate { get; set; }
        float Zoom { get; set; }
    }
}
