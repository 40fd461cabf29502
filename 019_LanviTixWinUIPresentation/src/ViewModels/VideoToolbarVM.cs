/*
 * Drives the video toolbar's live-broadcast cue and its full-screen commands. When
 * IsRealLiveBroadcasting becomes true, the live message is shown, the toggle button border gets
 * thickness 3, and a 100 ms timer walks the border's center point around the edge of the unit
 * square. When it becomes false, the message collapses, the border goes to 0 and the timer stops.
 * Separately, the class follows VideoPlayerVM's static full-screen manager and turns off the
 * Escape accelerator while that manager reports full screen.
 */
using LanviTix.WinUI.Presentation.ViewModels.Video;
using System;
using LanviTix.WinUI.Presentation.Controls;
using ReactiveUI;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Presentation;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using Microsoft.UI.Xaml;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using TectonicWinUI;
using Windows.Foundation;

namespace LanviTix.WinUI.Presentation.ViewModels;
#nullable enable
public sealed partial class VideoToolbarVM: ReactiveObject, IDisposable
{
    private readonly IWinUISyncProvider _winUISyncProvider;
    private readonly IAppWindowContainer _appWindow;
    private readonly DispatcherQueueTimer updaterVideoToggleBorderTimer;
    private long videoToggleButtonBorderCycle;
    private readonly CompositeDisposable _disposables=[];
    private IVideoPlayerFullScreenManager? videoPlayerFullScreenManager;

    public VideoToolbarVM(IWinUISyncProvider winUISyncProvider, IAppWindowContainer appWindow)
    {
        this._winUISyncProvider = winUISyncProvider;
        this._appWindow = appWindow;
        // If VideoPlayerVM has no manager yet, this only hooks VideoPlayerFullScreenManagerChanged
        // and attaches to the manager once it appears.
        this.TryToSubscribetoVideoPlayerFullScreenManagerChanged();
        VideoToggleButtonBorderCenter = new Point(1,1);
        this.updaterVideoToggleBorderTimer = this._winUISyncProvider.CreateTimer(
            TimeSpan.FromMilliseconds(100),
            this.UpdateVideoToggleBorder,
            true
        );
        // Starts in the non-live state; this must come after the timer is created because
        // HideLiveAnimation stops it.
        this.HideLiveAnimation();
        this.EscapeKeyboardAcceleratorIsEnabled=true;
        this.WhenAnyValue(t=>t.IsRealLiveBroadcasting)
            .Subscribe( isLive =>
        {
            // Show and hide are posted through the sync provider's TryEnqueue rather than run
            // inline, so the visibility, border and timer changes go through that queue whichever
            // thread raised the change.
            if(isLive)
            {
                this._winUISyncProvider.TryEnqueue(()=>this.ShowLiveAnimation());
            }
            else
            {
                this._winUISyncProvider.TryEnqueue(()=>this.HideLiveAnimation());
            }
        }
        ).DisposeWith(this._disposables);
    }

    private Visibility videoLiveMessageVisibility;

    public Visibility VideoLiveMessageVisibility
    {
        get => videoLiveMessageVisibility;
        set => this.RaiseAndSetIfChanged(ref videoLiveMessageVisibility, value);
    }

    private Thickness videoToggleButtonBorderThickNess;

    public Thickness VideoToggleButtonBorderThickNess
    {
        get => videoToggleButtonBorderThickNess;
        set => this.RaiseAndSetIfChanged(ref videoToggleButtonBorderThickNess, value);
    }

    private Point videoToggleButtonBorderCenter;

    public Point VideoToggleButtonBorderCenter
    {
        get => videoToggleButtonBorderCenter;
        set => this.RaiseAndSetIfChanged(ref videoToggleButtonBorderCenter, value);
    }
    private bool escapeKeyboardAcceleratorIsEnabled;

    public bool EscapeKeyboardAcceleratorIsEnabled
    {
        get => escapeKeyboardAcceleratorIsEnabled;
        set => this.RaiseAndSetIfChanged(ref escapeKeyboardAcceleratorIsEnabled, value);
    }
    private bool isRealLiveBroadcasting;
    public bool IsRealLiveBroadcasting
    {
        get => isRealLiveBroadcasting;
        set => this.RaiseAndSetIfChanged(ref isRealLiveBroadcasting, value);
    }
    private void HideLiveAnimation()
    {
        this.VideoLiveMessageVisibility = Visibility.Collapsed;
        this.VideoToggleButtonBorderThickNess = new Thickness(0);
        this.updaterVideoToggleBorderTimer.Stop();
    }
    private void ShowLiveAnimation()
    {
        this.VideoLiveMessageVisibility = Visibility.Visible;
        this.VideoToggleButtonBorderThickNess = new Thickness(3);
        this.updaterVideoToggleBorderTimer.Start();
    }
    private void UpdateVideoToggleBorder(DispatcherQueueTimer sender, object args)
    {
        // Calculate a 4‐second cycle (4000ms / 100ms = 40 cycles)
        var cycle = this.videoToggleButtonBorderCycle++ % 40;
        // Remapping 0 to 40 puts the lap's last tick in the right-edge segment; the counter's
        // value 0 would otherwise fall into the first branch as (0,1).
        if (cycle == 0)
        {
            cycle = 40;
        }
        double newValue = cycle % 10;
        if (cycle < 21 && newValue > 0)
        {
            newValue = 10 - newValue;
        }
        else if (cycle >= 30 && newValue == 0)
        {
            newValue = 10;
        }
        newValue = Math.Round(newValue / 10, 1);
        var point = cycle switch
        {
            < 11 => new Point(newValue, 1),
            < 21 => new Point(0, newValue),
            < 31 => new Point(newValue, 0),
            _ => new Point(1, newValue),
        };
        // If setting the property throws, this tick is dropped and the next tick tries again with
        // a new point.
        try
        {
            this.VideoToggleButtonBorderCenter = point;
        }
        catch (Exception)
        {
            return;
        }
    }

    [RelayCommand]
    public void UnFullScreen()
    {
        // The window leaves full screen only when the player's manager is missing or not in full
        // screen; a null manager compares as not true.
        if( VideoPlayerVM.VideoPlayerFullScreenManager?.IsFullScreen != true)
            this._appWindow?.UnFullScreen();
    }
    [RelayCommand]
    public void FullScreen()
    {
        this._appWindow?.FullScreen();
    }
    #region Handle the ESC key to close the full screen
    private void TryToSubscribetoVideoPlayerFullScreenManagerChanged()
    {
        videoPlayerFullScreenManager = VideoPlayerVM.VideoPlayerFullScreenManager;
        if (videoPlayerFullScreenManager == null)
        {
            VideoPlayerVM.VideoPlayerFullScreenManagerChanged += VideoPlayer_VideoPlayerFullScreenManagerChanged;
            return;
        }
        videoPlayerFullScreenManager.FullScreenChanged += VideoPlayerFullScreenManager_FullScreenChanged;
    }

    private void VideoPlayerFullScreenManager_FullScreenChanged(IVideoPlayerFullScreenManager sender, bool args)
    {
        // args is the new full-screen state, so Escape stays disabled for as long as the player is
        // full screen.
        EscapeKeyboardAcceleratorIsEnabled = !args;
    }

    private void VideoPlayer_VideoPlayerFullScreenManagerChanged(object? sender, IVideoPlayerFullScreenManager e)
    {
        // The old manager is detached before the new one is attached, so events come from at most
        // one manager; if e is null, none stays attached.
        if (videoPlayerFullScreenManager != null)
            videoPlayerFullScreenManager.FullScreenChanged -= VideoPlayerFullScreenManager_FullScreenChanged;
        videoPlayerFullScreenManager = e;

        if (videoPlayerFullScreenManager != null)
            videoPlayerFullScreenManager.FullScreenChanged += VideoPlayerFullScreenManager_FullScreenChanged;
    }
    #endregion Handle the ESC key to close the full screen

    public void Dispose()
    {
        // The timer is stopped before the live subscription is disposed, so no further border
        // ticks run after Dispose.
        updaterVideoToggleBorderTimer.Stop();
        this._disposables.Dispose();
    }
}
