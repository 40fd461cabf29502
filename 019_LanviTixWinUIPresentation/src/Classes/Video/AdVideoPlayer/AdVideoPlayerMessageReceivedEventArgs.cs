/*
 * Holds the data for one message from the ad video player: the parsed status, several text fields
 * and the raw JSON they came from. All values are stored exactly as passed, with no checks, and
 * are exposed through read-only properties.
 */
using LanviTix.WinUI.Presentation.Enums.Video.AdVideoPlayer;
using System;

namespace LanviTix.WinUI.Presentation.Classes.Video.AdVideoPlayer
{
    public sealed class AdVideoPlayerMessageReceivedEventArgs : EventArgs
    {
        public AdVideoPlayerMessageReceivedEventArgs(
            string rawJson,
            AdVideoPlayerStatus status,
            string type,
            string message,
            string eventType,
            string reason,
            string adTagUrl)
        {
            RawJson = rawJson;
            Status = status;
            Type = type;
            Message = message;
            EventType = eventType;
            Reason = reason;
            AdTagUrl = adTagUrl;
        }

        public string RawJson { get; }
        public AdVideoPlayerStatus Status { get; }
        public string Type { get; }
        public string Message { get; }
        public string EventType { get; }
        public string Reason { get; }
        public string AdTagUrl { get; }
    }
}
