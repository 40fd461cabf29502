using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Models.Video;
using TectonicWinUI.Models.MapObjects;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// The live stream of a tapped storm-chaser video map object, as the video entry the player plays:
/// its HLS url, the streamer as title, the locality as description, the viewer count as play count.
/// </summary>
public class SCVMOVideoEntry : VideoEntry
{
    public SCVMOVideoEntry(StormChaserVideoMO model, IStringResourceObtainer stringResourceObtainer)
    {
        var streamer = string.Join(" ", new[] { model.StreamerFirstName, model.StreamerLastName }.Where(s => !string.IsNullOrWhiteSpace(s)));
        Title = string.IsNullOrWhiteSpace(streamer) ? model.StreamerOrganization : streamer;
        Description = model.Locality;
        IsLive = true;
        Encodings = [new VideoEncodingScheme { quality = "hls", url = model.HttpLiveStreamUrl }];
        ImageUrlSmall = model.ThumbnailImage52;
        ImageUrlMedium = model.ThumbnailImage104;
        ImageUrlLarge = ThumbnailUrl = ImageUrlXXLarge = ImageUrlOriginal = model.ThumbnailImage;
        PlayCount = model.ApproximateViewerCount;
        PublishedAt = DateTime.TryParse(model.LastUpdated, null, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var updated) ? updated : DateTime.UtcNow;
        WebUrl = model.StreamerWebSiteUrl;
    }
}
