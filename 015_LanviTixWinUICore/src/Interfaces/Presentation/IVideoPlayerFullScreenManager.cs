/*
 * Declares switching a video player to full screen asynchronously through its informer, with a
 * state flag and a typed change event.
 */
using Windows.Foundation;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IVideoPlayerFullScreenManager
{
    Task FullScreenAsync(IVideoPlayerInformer videoPlayerInformer);

    event TypedEventHandler<IVideoPlayerFullScreenManager, bool> FullScreenChanged;

    bool IsFullScreen { get; }
}
