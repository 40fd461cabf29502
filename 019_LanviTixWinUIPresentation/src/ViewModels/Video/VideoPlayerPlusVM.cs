/*
 * Holds one video entry and one change command for a control that hosts two players, and derives
 * from them what each player binds to. Setting VideoEntry also announces the two routed entries
 * and the two visibilities, which are computed on read and would otherwise never notify. Setting
 * VideoEntryChangedCommand announces its two pass-throughs. Context, Logger, UserAgent and the
 * title flag notify only for themselves.
 */
using System.Windows.Input;
using LanviTix.WinUI.Core.Enums.Video;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Controls.Video;
using Microsoft.UI.Xaml;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

/// <summary>
/// Routes the entry to the player that can show it: a native entry to the in-app player, a web entry
/// to the web player; the other player gets no entry and stays collapsed.
/// </summary>
public class VideoPlayerPlusVM : ReactiveObject
{
    public VideoPlayerPlusVM(VideoPlayerPlus owner) => Owner = owner;

    public VideoPlayerPlus Owner { get; }

    public IVideoEntry VideoEntry
    {
        get;
        set
        {
            // These four notifications run on every set, even when RaiseAndSetIfChanged finds the
            // value unchanged and raises nothing itself.
            this.RaiseAndSetIfChanged(ref field, value);
            this.RaisePropertyChanged(nameof(VideoEntryForForVideoPlayer));
            this.RaisePropertyChanged(nameof(VideoEntryForForWebVideoPlayer));
            this.RaisePropertyChanged(nameof(VideoPlayerVisibility));
            this.RaisePropertyChanged(nameof(WebVideoPlayerVisibility));
        }
    }

    public ICommand VideoEntryChangedCommand
    {
        get;
        set
        {
            this.RaiseAndSetIfChanged(ref field, value);
            this.RaisePropertyChanged(nameof(VideoEntryChangedCommandForVideoPlayer));
            this.RaisePropertyChanged(nameof(VideoEntryChangedCommandForWebVideoPlayer));
        }
    }

    public string Context { get; set => this.RaiseAndSetIfChanged(ref field, value); }
    public bool IsVideoTitleAndVideoPublishedVisible { get; set => this.RaiseAndSetIfChanged(ref field, value); } = true;
    public ILanviTixLogger Logger { get; set => this.RaiseAndSetIfChanged(ref field, value); }
    public string UserAgent { get; set => this.RaiseAndSetIfChanged(ref field, value); }

    /// <summary>
    /// A null entry is neither web nor native, so both players get null and both stay collapsed.
    /// </summary>
    bool IsWeb => VideoEntry?.Type == VideoEntryType.Web;
    /// <summary>
    /// Any entry type other than Web counts as native, so every non-web entry goes to the in-app
    /// player.
    /// </summary>
    bool IsNative => VideoEntry is not null && !IsWeb;

    public Visibility VideoPlayerVisibility => IsNative ? Visibility.Visible : Visibility.Collapsed;
    public Visibility WebVideoPlayerVisibility => IsWeb ? Visibility.Visible : Visibility.Collapsed;
    public IVideoEntry VideoEntryForForVideoPlayer => IsNative ? VideoEntry : null;
    public IVideoEntry VideoEntryForForWebVideoPlayer => IsWeb ? VideoEntry : null;
    /// <summary>
    /// Both players get the same command instance.
    /// </summary>
    public ICommand VideoEntryChangedCommandForVideoPlayer => VideoEntryChangedCommand;
    public ICommand VideoEntryChangedCommandForWebVideoPlayer => VideoEntryChangedCommand;
}
