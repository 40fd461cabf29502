/*
 * Gives the panel's member-less default interface a cast implementation and an IID read from its
 * Guid attribute, so that native panel objects can be cast to it.
 */
namespace ABI.TectonicWinRT
{
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("ADEB3625-D680-55F8-9902-39D349700BB3")]
    internal interface ITectonicSwapChainPanel : global::TectonicWinRT.ITectonicSwapChainPanel
    {
    }

    internal static class ITectonicSwapChainPanelMethods
    {
        public static global::System.Guid IID { get; } = typeof(global::TectonicWinRT.ITectonicSwapChainPanel).GUID;
    }
}
