/*
 * Holds a snapshot of a MediaPlayer's position, volume, mute state and whether it is playing.
 */
using Windows.Media.Playback;

namespace LanviTix.WinUI.Presentation.Classes.Video
{
    public record MediaPlayerInfo(TimeSpan? Position, double? Volume, bool? IsMuted)
    {
        public bool? IsPlaying { get; set; }
        /// <summary>
        /// IsPlaying is true only for the Playing state, so a paused, buffering or opening player
        /// reports false.
        /// </summary>
        public static MediaPlayerInfo GetMediaPlayerInfoFrom(MediaPlayer mediaPlayer) => new(mediaPlayer.Position, 
                                                                                             mediaPlayer.Volume,
                                                                                             mediaPlayer.IsMuted)
                                                                                              {

                                                                                                  IsPlaying = mediaPlayer.CurrentState == Windows.Media.Playback.MediaPlayerState.Playing
                                                                                              };
    }
}
