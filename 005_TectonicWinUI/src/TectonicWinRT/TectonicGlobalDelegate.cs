/*
 * Callback interface, set through the map class's static GlobalDelegate property, that supplies a
 * formatted date string and receives non-fatal and fatal error reports carrying a source file and
 * line.
 */
using WinRT;

namespace TectonicWinRT
{
    [WindowsRuntimeType("TectonicWinRT")]
    [System.Runtime.InteropServices.Guid("F4FFDA13-0C03-5CB5-98F0-63AF6FC5849C")]
    [WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.TectonicGlobalDelegate))]
    public interface TectonicGlobalDelegate
    {
        string ShortDateStringWithTimezoneAndDate(string tz, double offset, uint date);

        void TectonicNonFatal(string @file, int line, string message);
        void TectonicFatal(string @file, int line, string message);
    }
}
