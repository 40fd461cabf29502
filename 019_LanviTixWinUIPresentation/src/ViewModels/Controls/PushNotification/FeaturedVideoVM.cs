/*
 * Holds a featured video entry for binding, together with a logger, a user agent string and a live
 * video chat flag. Each property raises change notifications, and the views indicator is hidden
 * when there is no entry or its play count is zero.
 */
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Core.StaticHelpers;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification;

public class FeaturedVideoVM : ReactiveObject
{
    private IVideoEntry? featured;
    /// <summary>
    /// The null-forgiving initialisers leave these fields null until their setters are used.
    /// </summary>
    private ILanviTixLogger logger = null!;
    private string userAgent = null!;
    private bool isLiveVideoChatActivated;

    public IVideoEntry? Featured
    {
        get => featured;
        // VideoViewsVisibility is named as dependent because it is computed from Featured.
        set => this.RaiseAndSetIfChangedAlso(ref featured, value,
            new[]
            {
                nameof(VideoViewsVisibility),
            });
    }

    public ILanviTixLogger Logger
    {
        get => logger;
        set => this.RaiseAndSetIfChanged(ref logger, value);
    }

    public string UserAgent
    {
        get => userAgent;
        set => this.RaiseAndSetIfChanged(ref userAgent, value);
    }

    public bool IsLiveVideoChatActivated
    {
        get => isLiveVideoChatActivated;
        set => this.RaiseAndSetIfChanged(ref isLiveVideoChatActivated, value);
    }

    /// <summary>
    /// A null Featured becomes a count of 0, so the indicator is Collapsed; a PlayCount of 5 gives
    /// Visible.
    /// </summary>
    public Visibility VideoViewsVisibility => (Featured?.PlayCount ?? 0) == 0 ? Visibility.Collapsed : Visibility.Visible;
}
