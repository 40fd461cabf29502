using ReactiveUI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Core.StaticHelpers;
using CommunityToolkit.Mvvm.Input;
using Acme.Core;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

/// <summary>
/// When playing on the platform itself
/// </summary>
public partial class WebVideoPlayerVM : VideoPlayerBaseVM
{
    /// <summary>
    /// Provides access to the video's data
    /// </summary>
    public IVideoEntry VideoEntry
    {
        get => field;
        set
        {
            // Returns early for the same entry, so neither property-change events nor
            // VideoEntryChanged fire.
            if (EqualityComparer<IVideoEntry>.Default.Equals(field, value)) return;
            this.RaisePropertyChanging();
            field = value;
            // Listeners run between the changing and changed notifications and may receive null.
            OnVideoEntryChanged(value);
            this.RaisePropertyChanged();
            this.RaisePropertyChanged(nameof(ThumbnailImageSource));
        }
    }

    /// <summary>
    /// Fired when the video entry changes
    /// </summary>
    public event EventHandler<IVideoEntry> VideoEntryChanged;

    void OnVideoEntryChanged(IVideoEntry value)
    {
        VideoEntryChanged?.Invoke(this, value);
    }

    /// <summary>
    /// Gets or sets the context the video was found in
    /// </summary>
    public string Context { get; set => this.RaiseAndSetIfChanged(ref field, value); }
    /// <summary>
    /// Gets or sets a value indicating whether the title, the author's name and the date published is visible or not
    /// </summary>
    public bool IsVideoTitleAndVideoPublishedVisible { get; set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(VideoTitleAndVideoPublishedVisibility)]); } = true;

    /// <summary>
    /// Shows the title and published line only while they are wanted.
    /// </summary>
    public Visibility VideoTitleAndVideoPublishedVisibility => IsVideoTitleAndVideoPublishedVisible ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// For logging
    /// </summary>
    public ILanviTixLogger Logger
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Gets or sets the user agent to be used when playing online
    /// </summary>
    public string UserAgent
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// Executes the general play command asynchronously.
    /// <para>
    /// Invokes the <see cref="VideoPlayerBaseVM.VideoPlayerPlayed"/> event and launches the URI specified by the <see cref="IVideoEntryBase.WebUrl"/> property.
    /// </para>
    /// <para>
    /// If an exception occurs during execution, the <see cref="Logger"/> object is used to log the exception.
    /// </para>
    /// </summary>
    [RelayCommand]
    public async Task ExecuteGeneralPlayAsync()
    {
        try
        {
            // Listeners are notified before the launch, so they still hear of the play when the
            // URL is invalid or the launch fails.
            OnVideoPlayerPlayed();
            // A null VideoEntry, or a null or relative WebUrl, throws here and ends up in the
            // catch below instead of reaching the caller.
            await Windows.System.Launcher.LaunchUriAsync(new(VideoEntry.WebUrl));
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    /// <summary>
    /// Resets the player visibility to its initial state.
    /// </summary>
    public override void GotoInitialState()
    {
        // Collapsing the player shows the play icon and thumbnail again through the
        // PlayerVisibility setter.
        PlayerVisibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Gets or sets the visibility state of the player.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Changing the value of this property will also affect the 
    /// <see cref="PlayIconAndThumbnailVisibility"/> and <see cref="ThumbnailImageSource"/> properties.
    /// </para>
    /// </remarks>
    public Visibility PlayerVisibility
    {
        get;
        // Also raises change notifications for the two computed properties, which read
        // PlayerVisibility; without this, bindings to the play icon and thumbnail would not
        // refresh when the player is shown or hidden.
        set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(PlayIconAndThumbnailVisibility), nameof(ThumbnailImageSource)]);
    }

    /// <summary>
    /// Gets the visibility value for the play icon and thumbnail based on the current player visibility.
    /// </summary>
    public Visibility PlayIconAndThumbnailVisibility => (PlayerVisibility == Visibility.Visible) ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Gets the image source for the thumbnail based on the player's visibility and the video entry's thumbnail URL.
    /// </summary>
    public ImageSource ThumbnailImageSource
        => (PlayerVisibility == Visibility.Visible || VideoEntry?.ThumbnailUrl == null) ? 
        null : 
        new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new(VideoEntry.ThumbnailUrl));
}
