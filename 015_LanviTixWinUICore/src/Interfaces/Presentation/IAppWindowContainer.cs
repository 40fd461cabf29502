/*
 * Wraps a WinUI AppWindow and its presenter kind, declares presenter switching, moving and
 * resizing by integer point and size, and inherits full-screen control.
 */
using Microsoft.UI.Windowing;
using Windows.Graphics;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IAppWindowContainer
    : IFullScreenManager
{
    void SetPresenter(AppWindowPresenterKind appWindowPresenterKind);

    void Move(PointInt32 pointInt32);

    void Resize(SizeInt32 sizeInt32);

    AppWindowPresenterKind Kind { get; }

    AppWindow AppWindow { get; }
}
