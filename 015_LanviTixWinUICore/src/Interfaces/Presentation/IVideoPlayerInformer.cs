/*
 * Describes a video player: its entry, which can be set alone or together with a MediaPlayerInfo,
 * a readiness flag, the current MediaPlayer, a logger and a user agent. Readiness changes use an
 * event typed Func<Task>, so handlers return tasks, while player changes pass two nullable
 * MediaPlayer values.
 */
using Windows.Media.Playback;

using LanviTix.WinUI.Core.Models.Video;
using LanviTix.WinUI.Presentation.Classes.Video;

namespace LanviTix.WinUI.Core.Interfaces.Presentation;

public interface IVideoPlayerInformer
{
    IVideoEntry VideoEntry { get; }

    Task SetVideoEntryAsync(IVideoEntry VideoEntry);
    
    Task SetVideoEntryAndMediaPlayerInfoAsync(IVideoEntry videoEntry, MediaPlayerInfo mediaPlayerInfo);

    bool IsReady { get; }

    event Func<Task>? IsReadyChanged;
    
    ILanviTixLogger Logger { get; set; }

    MediaPlayer? MediaPlayer { get; }
    event Action<MediaPlayer?, MediaPlayer?> MediaPlayerChanged;

    public string UserAgent { get; }

}
