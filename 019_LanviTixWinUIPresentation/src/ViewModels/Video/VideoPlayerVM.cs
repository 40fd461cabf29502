/*
 * View model for a video tile that switches between a thumbnail with a play icon and a live
 * player, depending on PlayerVisibility. Changing PlayerVisibility or VideoEntry raises
 * notifications for every computed property that depends on it, and raises IsReadyChanged so
 * listeners can react once IsReady turns true. The MediaPlayer is assigned from outside. Playback
 * state moves between instances as MediaPlayerInfo snapshots, and the base class's GroupDictionary
 * decides whether a transferred snapshot may keep playing. Loading and fullscreen-button state
 * follow AdaptiveMSController's change notifications, and one static full-screen manager is shared
 * by all instances.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Classes.Video;
using LanviTix.WinUI.Presentation.Interfaces;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Windows.Media.Core;
using Windows.Media.Playback;

namespace LanviTix.WinUI.Presentation.ViewModels.Video
{
    public partial class VideoPlayerVM : VideoPlayerBaseVM, IVideoCountsContext, IVideoPlayerInformer, IVideoPlayable
    {
        private readonly IWinUISyncProvider winUISyncProvider;
        private Visibility playerVisibility;
        private IVideoEntry videoEntry;
        private MediaPlayer mediaPlayer;
        /// <summary>
        /// Static and public, so one value is shared by every instance; assigning this field
        /// directly skips VideoPlayerFullScreenManagerChanged.
        /// </summary>
        public static IVideoPlayerFullScreenManager videoPlayerFullScreenManager;
        private string context;
        private AdaptiveMSController adaptiveMSController;
        private ILanviTixLogger logger;
        private string userAgent;

        /// <summary>
        /// The controller receives this instance, and the subscription keeps LoadingVisibility and
        /// IsFullscreenButtonEnabled in step with it.
        /// </summary>
        public VideoPlayerVM(IWinUISyncProvider winUISyncProvider)
        {
            this.winUISyncProvider = winUISyncProvider;
            AdaptiveMSController = new(this, winUISyncProvider);
            AdaptiveMSController.PropertyChanged += AdaptiveMSController_PropertyChanged;
        }

        public Visibility PlayerVisibility
        {
            get => playerVisibility;
            set
            {
                if (playerVisibility == value)
                {
                    return;
                }

                this.RaisePropertyChanging(nameof(PlayerVisibility));
                playerVisibility = value;
                // IsReadyChanged is started here, before PropertyChanged goes out, and its task is
                // not awaited by this setter.
                OnPlayerVisibilityChanged(value);
                this.RaisePropertyChanged(nameof(PlayerVisibility));
                // These three getters all branch on PlayerVisibility, so bindings must re-read
                // them whenever it changes.
                this.RaisePropertyChanged(nameof(PlayIconAndThumbnailVisibility));
                this.RaisePropertyChanged(nameof(PlayerMediaSource));
                this.RaisePropertyChanged(nameof(ThumbnailImageSource));
            }
        }

        private void OnPlayerVisibilityChanged(Visibility value)
        {
            IsReadyChanged?.Invoke().FireAndForget("VideoPlayerVM", Environment.StackTrace);
        }

        public IVideoEntry VideoEntry
        {
            get => this.videoEntry;
            set
            {
                // The previous entry is captured before the field is overwritten, so
                // OnVideoEntryChanged can move the PropertyChanged handler from the old entry to
                // the new one.
                var oldValue = videoEntry;
                if (EqualityComparer<IVideoEntry>.Default.Equals(videoEntry, value))
                {
                    return;
                }

                this.RaisePropertyChanging(nameof(VideoEntry));
                videoEntry = value;
                OnVideoEntryChanged(oldValue, value);
                this.RaisePropertyChanged(nameof(VideoEntry));
                this.RaisePropertyChanged(nameof(PlayerVisibility));
                this.RaisePropertyChanged(nameof(PlayIconAndThumbnailVisibility));
                this.RaisePropertyChanged(nameof(PlayerMediaSource));
                this.RaisePropertyChanged(nameof(ThumbnailImageSource));
                this.RaisePropertyChanged(nameof(LiveIndicatorVisibility));
                this.RaisePropertyChanged(nameof(VideoViewsVisibility));
            }
        }

        private void OnVideoEntryChanged(IVideoEntry oldValue, IVideoEntry newValue)
        {
            if (oldValue is not null)
            {
                // Unhooking stops a replaced entry from still raising notifications on this view
                // model.
                oldValue.PropertyChanged -= NewValue_PropertyChanged;
            }

            if (newValue is not null)
            {
                newValue.PropertyChanged += NewValue_PropertyChanged;
            }
            VideoEntryChanged?.Invoke(this, newValue);
            // When SetVideoEntryAsync changes the entry, IsReadyChanged handlers run twice: once
            // here without being awaited, then again awaited by that method.
            IsReadyChanged?.Invoke().FireAndForget("VideoPlayerVM", Environment.StackTrace);
        }

        /// <summary>
        /// Any property change on the entry re-evaluates both indicators, since IsLive and
        /// PlayCount feed them.
        /// </summary>
        private void NewValue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RaisePropertyChanged(nameof(LiveIndicatorVisibility));
            this.RaisePropertyChanged(nameof(VideoViewsVisibility));
        }

        public Visibility VideoViewsVisibility
        {
            get
            {
                // A null entry counts as zero plays, so the views count is collapsed.
                if ((VideoEntry?.PlayCount ?? 0) == 0)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public event EventHandler<IVideoEntry> VideoEntryChanged;

        /// <summary>
        /// Even when the entry is unchanged and the setter returns early, IsReadyChanged is still
        /// awaited here.
        /// </summary>
        public async Task SetVideoEntryAsync(IVideoEntry videoEntry)
        {
            VideoEntry = videoEntry;
            if (IsReadyChanged is not null)
            {
                await IsReadyChanged();
            }
        }

        public async Task SetVideoEntryAndMediaPlayerInfoAsync(IVideoEntry videoEntry, MediaPlayerInfo mediaPlayerInfo)
        {
            await SetVideoEntryAsync(videoEntry);

            bool value;
            // If GroupDictionary already maps this Group to a different view model, that one owns
            // playback, so value is false. For example, IsPlaying true &= false gives false, while
            // a null IsPlaying stays null because of the HasValue check.
            if (VideoPlayerBaseVM.GroupDictionary.TryGetValue(Group, out var videoPlayerVM) &&
                videoPlayerVM != this)
            {
                value = false;
            }
            else
            {
                value = true;
            }

            if (mediaPlayerInfo.IsPlaying.HasValue)
                mediaPlayerInfo.IsPlaying &= value;

            // The adjusted snapshot is applied to the MediaPlayer currently assigned to this
            // instance.
            mediaPlayerInfo.TransferstateFromMediaPlayerInfoTo(MediaPlayer);
        }

        public MediaSource PlayerMediaSource
        {
            get
            {
                // The source is handed out only while the player is visible, so a collapsed tile's
                // binding receives null.
                if (PlayerVisibility != Visibility.Visible)
                {
                    return null;
                }

                return VideoEntry?.MediaSource;
            }
        }

        public ImageSource ThumbnailImageSource
        {
            get
            {
                if (PlayerVisibility != Visibility.Visible)
                {
                    // A new BitmapImage is built on every read; new Uri throws for a relative or
                    // malformed ThumbnailUrl.
                    if (VideoEntry?.ThumbnailUrl is not null)
                    {
                        return new BitmapImage(new Uri(VideoEntry.ThumbnailUrl));
                    }
                }

                return null;
            }
        }

        public override void GotoInitialState()
        {
            // Going through the setter means a reset also raises all dependent notifications and
            // IsReadyChanged.
            PlayerVisibility = Visibility.Collapsed;
        }

        public Visibility PlayIconAndThumbnailVisibility
        {
            get
            {
                if (PlayerVisibility == Visibility.Visible)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }

        public MediaPlayer MediaPlayer
        {
            get => mediaPlayer;
            set
            {
                if (mediaPlayer != value)
                {
                    // Handlers get the old and new players before the field is updated, so reading
                    // MediaPlayer inside a handler still returns the old one.
                    MediaPlayerChanged?.Invoke(mediaPlayer, value);
                    mediaPlayer = value;
                }
            }
        }

        [RelayCommand()]
        public void ExecuteGeneralPlay()
        {
            // Showing the player first makes PlayerMediaSource non-null before the base class is
            // told playback started.
            PlayerVisibility = Visibility.Visible;
            OnVideoPlayerPlayed();
        }

        public static IVideoPlayerFullScreenManager VideoPlayerFullScreenManager
        {
            get => videoPlayerFullScreenManager;
            set
            {
                if (videoPlayerFullScreenManager != value)
                {
                    videoPlayerFullScreenManager = value;
                    // The static event passes null as sender because no instance owns the manager.
                    VideoPlayerFullScreenManagerChanged?.Invoke(null, videoPlayerFullScreenManager);
                }
            }
        }

        public static event EventHandler<IVideoPlayerFullScreenManager> VideoPlayerFullScreenManagerChanged;

        
        [RelayCommand()]
        public async Task FullscreenSwitchAsync()
        {
            // Without a manager the command does nothing.
            if (VideoPlayerFullScreenManager is not null)
            {
                await VideoPlayerFullScreenManager.FullScreenAsync(this);
            }
        }

        public string Context
        {
            get => this.context;
            set => this.RaiseAndSetIfChanged(ref this.context, value);
        }

        public AdaptiveMSController AdaptiveMSController
        {
            get => this.adaptiveMSController;
            set => this.RaiseAndSetIfChanged(ref this.adaptiveMSController, value);
        }

        public ILanviTixLogger Logger
        {
            get => this.logger;
            set => this.RaiseAndSetIfChanged(ref this.logger, value);
        }

        /// <summary>
        /// True only when the player is shown and an entry is assigned; both changes raise
        /// IsReadyChanged.
        /// </summary>
        public bool IsReady => PlayerVisibility == Visibility.Visible && VideoEntry is not null;

        public event Func<Task> IsReadyChanged;
        public event Action<MediaPlayer, MediaPlayer> MediaPlayerChanged;

        public Visibility LoadingVisibility
        {
            get
            {
                // An error state hides the spinner even while IsLoading is still true.
                if (AdaptiveMSController.IsErrorState)
                {
                    return Visibility.Collapsed;
                }

                if (!AdaptiveMSController.IsLoading)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public Visibility LiveIndicatorVisibility
        {
            get
            {
                // A stream shows as live only while it has no recorded plays: IsLive true with
                // PlayCount 0 is Visible, PlayCount 5 is Collapsed, and a null entry is Collapsed.
                Visibility result = VideoEntry?.IsLive is true &&
                    VideoEntry?.PlayCount == 0
                    ? Visibility.Visible : Visibility.Collapsed;
                return result;
            }
        }

        private void AdaptiveMSController_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsLoading and IsErrorState are forwarded; other controller properties raise
            // nothing here.
            if (e.PropertyName == nameof(AdaptiveMSController.IsLoading))
            {
                this.RaisePropertyChanged(nameof(LoadingVisibility));
                this.RaisePropertyChanged(nameof(IsFullscreenButtonEnabled));
                return;
            }
            if (e.PropertyName == nameof(AdaptiveMSController.IsErrorState))
            {
                this.RaisePropertyChanged(nameof(LoadingVisibility));
                this.RaisePropertyChanged(nameof(IsFullscreenButtonEnabled));
            }
        }

        /// <summary>
        /// The button is enabled only when the controller is neither loading nor in error.
        /// </summary>
        public bool IsFullscreenButtonEnabled => !AdaptiveMSController.IsLoading && !AdaptiveMSController.IsErrorState;

        public string UserAgent
        {
            get => userAgent;
            set => this.RaiseAndSetIfChanged(ref userAgent, value);
        }

        public void SetByMediaPlayerInfo(MediaPlayerInfo mediaPlayerInfo)
        {
            // Unlike SetVideoEntryAndMediaPlayerInfoAsync, the snapshot is applied as-is, with no
            // group check.
            mediaPlayerInfo.TransferstateFromMediaPlayerInfoTo(MediaPlayer);
        }

        public MediaPlayerInfo GetMediaPlayerInfo()
        {
            // Reads MediaPlayer directly, so a null player throws. IsPlaying is true only for
            // Playing; Paused, Buffering and other states all give false.
            MediaPlayerInfo result = new(MediaPlayer.Position, MediaPlayer.Volume, MediaPlayer.IsMuted)
            {
                IsPlaying = MediaPlayer.CurrentState == MediaPlayerState.Playing
            };
            return result;
        }
    }
}
