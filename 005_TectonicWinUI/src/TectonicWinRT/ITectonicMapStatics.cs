/*
 * Declares the map class's static members as a Windows Runtime interface: two text queries and a
 * static GlobalDelegate property.
 */
using WinRT;

namespace TectonicWinRT
{
    [WindowsRuntimeType("TectonicWinRT")]
    [System.Runtime.InteropServices.Guid("CBA8DB3B-0B93-59B8-9719-A97925C37E89")]
    [WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.ITectonicMapStatics))]
    internal interface ITectonicMapStatics
    {
        string DiagnosticString();
        string LicensesAndAttributions();
        TectonicGlobalDelegate GlobalDelegate { get; set; }
    }
}
