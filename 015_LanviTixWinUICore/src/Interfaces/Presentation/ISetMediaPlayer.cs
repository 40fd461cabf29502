using System;
using Windows.Media.Playback;

namespace LanviTix.WinUI.Core.Interfaces.Presentation
{
    /// <summary>
    /// An interface for allowing a image UC or PU VM to obtain requests for MediaPlayers from
    /// the app level IRDC above it.
    /// </summary>
    public interface ISetMediaPlayer
    {
        /// <summary>
        /// Sets the media player.
        /// </summary>
        /// <param name="player">Player.</param>
        [Obsolete]
        void SetMediaPlayerBy(MediaPlayer player);

        /// <summary>
        /// Sets the media player.
        /// </summary>
        /// <param name="videoPlayerInformer">Video player informer.</param>
        void SetMediaPlayerBy(IVideoPlayerInformer videoPlayerInformer);

        /// <summary>
        /// Gets the current media player.
        /// </summary>
        /// <returns>The media player.</returns>
        MediaPlayer GetMediaPlayer();

        /// <summary>
        /// Occurs when media player changed.
        /// </summary>
        event Action<MediaPlayer, MediaPlayer> MediaPlayerChanged;
    }
}
