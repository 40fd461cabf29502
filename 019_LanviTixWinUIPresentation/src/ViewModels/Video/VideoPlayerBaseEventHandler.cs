/*
 * Callback signature for events that hand over the VideoPlayerBaseVM they concern.
 */
namespace LanviTix.WinUI.Presentation.ViewModels.Video;

public delegate void VideoPlayerBaseEventHandler(VideoPlayerBaseVM videoPlayerVM);
