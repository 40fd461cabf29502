/*
 * Wraps one AppWindow so callers can switch presenters, move and resize it, and learn when
 * full-screen state flips. All state is read live from the AppWindow's presenter; nothing is
 * cached here.
 */
using LanviTix.WinUI.Core.Interfaces.Presentation;
using Microsoft.UI.Windowing;
using Windows.Graphics;

namespace LanviTix.WinUI.Presentation.Classes;

/// <summary>The main window's AppWindow behind the app's window and full-screen interfaces.</summary>
public class AppWindowContainer(AppWindow appWindow) : IAppWindowContainer
{
    public AppWindow AppWindow { get; } = appWindow;
    public AppWindowPresenterKind Kind => AppWindow.Presenter.Kind;
    public bool IsFullScreen => Kind == AppWindowPresenterKind.FullScreen;
    public event EventHandler<bool> IsFullScreenChanged;

    public void SetPresenter(AppWindowPresenterKind appWindowPresenterKind)
    {
        // The state is sampled before and after the switch so IsFullScreenChanged fires only on a
        // real change. Default to FullScreen raises true, and FullScreen to FullScreen raises
        // nothing. A presenter set directly on AppWindow raises no event.
        var wasFullScreen = IsFullScreen;
        AppWindow.SetPresenter(appWindowPresenterKind);
        if (wasFullScreen != IsFullScreen) IsFullScreenChanged?.Invoke(this, IsFullScreen);
    }

    public void FullScreen() => SetPresenter(AppWindowPresenterKind.FullScreen);
    public void UnFullScreen() => SetPresenter(AppWindowPresenterKind.Default);
    public void Move(PointInt32 pointInt32) => AppWindow.Move(pointInt32);
    public void Resize(SizeInt32 sizeInt32) => AppWindow.Resize(sizeInt32);
}
