// Stand-in for WinUIEx (not served; not part of the product): the Window extension methods the app calls,
// done over AppWindow / OverlappedPresenter and, for the window style, the Win32 GWL_STYLE.
using System.Runtime.InteropServices;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Windows.Graphics;

namespace WinUIEx;

/// <summary>Win32 window styles (WS_*).</summary>
[Flags]
public enum WindowStyle : uint
{
    Overlapped = 0x00000000, Popup = 0x80000000, Child = 0x40000000, Minimize = 0x20000000, Visible = 0x10000000,
    Disabled = 0x08000000, ClipSiblings = 0x04000000, ClipChildren = 0x02000000, Maximize = 0x01000000,
    Caption = 0x00C00000, Border = 0x00800000, DlgFrame = 0x00400000, VScroll = 0x00200000, HScroll = 0x00100000,
    SysMenu = 0x00080000, ThickFrame = 0x00040000, MinimizeBox = 0x00020000, MaximizeBox = 0x00010000,
}

public static class WindowExtensions
{
    /// <summary>Sizes the window (in device-independent pixels) and centres it on its display's work area.</summary>
    public static void CenterOnScreen(this Window window, double? width = null, double? height = null)
    {
        var appWindow = window.AppWindow;
        var scale = GetDpiForWindow(Hwnd(window)) / 96.0;
        var w = width is null ? appWindow.Size.Width : (int)(width.Value * scale);
        var h = height is null ? appWindow.Size.Height : (int)(height.Value * scale);
        var area = DisplayArea.GetFromWindowId(appWindow.Id, DisplayAreaFallback.Nearest).WorkArea;
        appWindow.MoveAndResize(new RectInt32(area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h));
    }

    public static void SetIsAlwaysOnTop(this Window window, bool enable) => Presenter(window).IsAlwaysOnTop = enable;
    public static void SetIsMaximizable(this Window window, bool enable) => Presenter(window).IsMaximizable = enable;
    public static void SetIsMinimizable(this Window window, bool enable) => Presenter(window).IsMinimizable = enable;
    public static void SetIsResizable(this Window window, bool enable) => Presenter(window).IsResizable = enable;

    /// <summary>Replaces the window's Win32 style.</summary>
    public static void SetWindowStyle(this Window window, WindowStyle style)
        => SetWindowLongPtr(Hwnd(window), -16 /* GWL_STYLE */, (nint)(long)(uint)style);

    public static void Show(this Window window) => window.AppWindow.Show();

    private static OverlappedPresenter Presenter(Window window)
    {
        if (window.AppWindow.Presenter is OverlappedPresenter presenter) return presenter;
        presenter = OverlappedPresenter.Create();
        window.AppWindow.SetPresenter(presenter);
        return presenter;
    }

    private static nint Hwnd(Window window) => WinRT.Interop.WindowNative.GetWindowHandle(window);

    [DllImport("user32.dll")] private static extern uint GetDpiForWindow(nint hwnd);
    [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")] private static extern nint SetWindowLongPtr(nint hwnd, int index, nint value);
}
