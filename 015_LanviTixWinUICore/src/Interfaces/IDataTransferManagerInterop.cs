/*
 * COM interop interface for the Windows share UI, reached from a desktop window handle.
 */
using System.Runtime.InteropServices;

namespace LanviTix.WinUI.Core.Interfaces;

[ComImport]
[Guid("3A3DCD6C-3EAB-43DC-BCDE-45671CE800C8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDataTransferManagerInterop {
    /// <summary>
    /// The method order must match the COM vtable; riid chooses the interface, which is returned as
    /// a raw pointer.
    /// </summary>
    nint GetForWindow([In] nint appWindow, [In] ref Guid riid);

    void ShowShareUIForWindow(nint appWindow);
}
