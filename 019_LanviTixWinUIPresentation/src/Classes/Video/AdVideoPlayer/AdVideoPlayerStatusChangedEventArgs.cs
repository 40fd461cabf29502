/*
 * Holds the data for an ad video player status change: the new status and the raw JSON it came
 * from. Both are stored unchecked.
 */
using LanviTix.WinUI.Presentation.Enums.Video.AdVideoPlayer;
using System;

namespace LanviTix.WinUI.Presentation.Classes.Video.AdVideoPlayer
{
    public sealed class AdVideoPlayerStatusChangedEventArgs : EventArgs
    {
        public AdVideoPlayerStatusChangedEventArgs(AdVideoPlayerStatus status, string rawJson)
        {
            Status = status;
            RawJson = rawJson;
        }

        public AdVideoPlayerStatus Status { get; }
        public string RawJson { get; }
    }
}
