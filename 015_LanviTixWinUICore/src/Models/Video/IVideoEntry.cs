/*
 * Extends the base video entry with three read-only playback members: a content URI, a
 * MediaSource, and a pending adaptive media source creation operation.
 */
using System.ComponentModel;
using Windows.Foundation;
using Windows.Media.Core;
using Windows.Media.Streaming.Adaptive;

namespace LanviTix.WinUI.Core.Models.Video
{
    public interface IVideoEntry : IVideoEntryBase, INotifyPropertyChanged
    {
        Uri ContentUri { get; }

        MediaSource MediaSource { get; }

        IAsyncOperation<AdaptiveMediaSourceCreationResult> AdaptiveMediaSourceCreationResultOperation { get; }
    }
}
