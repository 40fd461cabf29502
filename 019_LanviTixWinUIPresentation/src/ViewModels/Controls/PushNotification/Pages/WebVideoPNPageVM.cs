/*
 * Push-notification page for web video. OpenWebVideoAsync turns the payload deep link into a video
 * id, asks the video service for its web URL, and opens that URL with the system launcher. Lookup
 * and launch failures are logged instead of propagated, and no map object is built.
 */
using Acme.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.Video;
using System;
using System.Threading.Tasks;
using Windows.System;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

public partial class WebVideoPNPageVM : PushNotificationPageVM<ToastPayloadBase>
{
    private readonly IVideoService videoService;

    public WebVideoPNPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, ToastPayloadBase model,
        IVideoService videoService)
        : base(logger, stringResourceObtainer, tectonicSettings, frameContainer, model)
    {
        this.videoService = videoService;
    }

    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("WebVideoPNPageVM", nameof(Title), "Video") ?? "WebVideo";

    /// <summary>
    /// The toolkit generates an OpenWebVideoCommand from this method.
    /// </summary>
    [RelayCommand]
    public async Task OpenWebVideoAsync()
    {
        IsSelected = false;
        try
        {
            // Any failure here, such as a deep link with no slash, a null URL or a string that Uri
            // cannot parse, lands in the catch below.
            var webLink = await GetWebLinkByDeepLinkAsync(Model.DeepLink);
            await Launcher.LaunchUriAsync(new Uri(webLink));
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }

    private async Task<string> GetWebLinkByDeepLinkAsync(string deepLink)
    {
        // The id is the second slash-separated segment: "video/123/x" gives "123", and a link
        // without a slash throws on the index.
        var deepLinkArray = deepLink.Split("/");
        var id = deepLinkArray[1];
        var response = await this.videoService.GetWebVideoAsync(id) ;
        return response.VideoEntry.WebUrl!;
    }

    protected override IMapObject? BuildMapObject() => null;
}
