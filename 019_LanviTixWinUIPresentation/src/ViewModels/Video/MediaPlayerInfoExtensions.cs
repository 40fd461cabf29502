using LanviTix.WinUI.Presentation.Classes.Video;
using Windows.Media.Playback;

namespace LanviTix.WinUI.Presentation.ViewModels.Video;

/// <summary>
/// Puts a player's saved state (the opposite of MediaPlayerInfo.GetMediaPlayerInfoFrom) onto another
/// player, e.g. when a video moves to or from full screen; values not given are left as they are.
/// </summary>
public static class MediaPlayerInfoExtensions
{
    public static void TransferstateFromMediaPlayerInfoTo(this MediaPlayerInfo info, MediaPlayer mediaPlayer)
    {
        if (info is null || mediaPlayer is null) return;
        if (info.Position is { } position) mediaPlayer.Position = position;
        if (info.Volume is { } volume) mediaPlayer.Volume = volume;
        if (info.IsMuted is { } isMuted) mediaPlayer.IsMuted = isMuted;
        if (info.IsPlaying == true) mediaPlayer.Play();
        else if (info.IsPlaying == false) mediaPlayer.Pause();
    }
}
