using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using LanviTix.WinUI.Presentation.ViewModels.Controls;
using Microsoft.UI.Xaml;
using ReactiveUI;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

/// <summary>
/// The main page's full-screen video player: it is every video player's full-screen manager
/// (VideoPlayerVM.VideoPlayerFullScreenManager), shows the player it is given over the whole window and puts the
/// window into full screen; ExitFullScreen hands back.
/// </summary>
public partial class FullscreenVideoPlayerVM : LanviTixViewModel, IVideoPlayerFullScreenManager
{
    private readonly IAppWindowContainer _appWindow;
    private IVideoPlayerInformer? _player;
    private bool _isFullScreen;

    public FullscreenVideoPlayerVM(IAppWindowContainer appWindow, ILanviTixLogger logger)
    {
        _appWindow = appWindow;
        Logger = logger;
        VideoPlayerVM.VideoPlayerFullScreenManager = this;
    }

    public ILanviTixLogger Logger { get; }

    public event TypedEventHandler<IVideoPlayerFullScreenManager, bool> FullScreenChanged;

    /// <summary>The player shown full screen; null while none is.</summary>
    public IVideoPlayerInformer? Player
    {
        get => _player;
        private set => this.RaiseAndSetIfChanged(ref _player, value);
    }

    public bool IsFullScreen
    {
        get => _isFullScreen;
        private set
        {
            if (_isFullScreen == value) return;
            this.RaiseAndSetIfChanged(ref _isFullScreen, value);
            this.RaisePropertyChanged(nameof(Visibility));
            FullScreenChanged?.Invoke(this, value);
        }
    }

    public Visibility Visibility => IsFullScreen ? Visibility.Visible : Visibility.Collapsed;

    public Task FullScreenAsync(IVideoPlayerInformer videoPlayerInformer)
    {
        Player = videoPlayerInformer;
        _appWindow.FullScreen();
        IsFullScreen = true;
        return Task.CompletedTask;
    }

    [RelayCommand]
    public void ExitFullScreen()
    {
        _appWindow.UnFullScreen();
        IsFullScreen = false;
        Player = null;
    }
}
