using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.Video;
using TectonicWinUI.Models.MapObjects.CameraStream;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.MapObjectDetailPages;

/// <summary>
/// A camera stream tapped on the map or opened by a deep link: its live feed as the video entry the
/// player plays, under the camera's title.
/// </summary>
public class CameraStreamMOPageVM : MapObjectDetailPageVM<CameraStreamContainerMO>
{
    public ILanviTixLogger Logger { get; }
    public IClientSettings ClientSettings { get; }
    public IVideoEntry VideoEntry { get; }

    public CameraStreamMOPageVM(ILanviTixLogger logger, IClientSettings clientSettings, IFrameContainer frameContainer, CameraStreamContainerMO model)
        : base(frameContainer, model)
    {
        Logger = logger;
        ClientSettings = clientSettings;
        var stream = model.StreamologyInformation;
        VideoEntry = new VideoEntry
        {
            Title = stream.Title,
            IsLive = model.IsStreamOnline,
            Encodings = [new VideoEncodingScheme { quality = "hls", url = stream.UrlLive }],
            ThumbnailUrl = stream.Thumbnail,
            PublishedAt = DateTime.UtcNow,
        };
    }

    public override string Title => Model.StreamologyInformation.Title;
}
