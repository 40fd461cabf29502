using WinRT;

namespace TectonicWinRT
{
    /// <summary>
    /// Default interface of TectonicSwapChainPanel; it adds no members of its own. Its IID is not
    /// recorded in this tree: the value below is the name-based (version 5) IID of
    /// "TectonicWinRT.ITectonicSwapChainPanel" under the Windows Runtime namespace, and must be
    /// replaced by the one in TectonicWinRT.winmd where that file is at hand.
    /// </summary>
    [WindowsRuntimeType("TectonicWinRT")]
    [System.Runtime.InteropServices.Guid("ADEB3625-D680-55F8-9902-39D349700BB3")]
    [WindowsRuntimeHelperType(typeof(global::ABI.TectonicWinRT.ITectonicSwapChainPanel))]
    internal interface ITectonicSwapChainPanel
    {
    }
}
