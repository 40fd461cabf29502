/*
 * Push-notification page for in-app video. GotoVideo clears the selection and hands the payload's
 * deep link to an injected video navigator. BuildMapObject returns null, so the base view action
 * sends no map details message.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using LanviTix.WinUI.Core.Classes.ToastPush;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Presentation.Classes.Controls.Video;
using System.Net.Http;
using System.Net.Http.Json;
using Windows.Storage;
using Windows.Storage.Streams;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.PushNotification.Pages;

public partial class VideoPNPageVM : PushNotificationPageVM<ToastPayloadBase>
{
    public VideoPNPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, ToastPayloadBase model)
        : base(logger, stringResourceObtainer, tectonicSettings, frameContainer, model)
    {
    }

    /// <summary>
    /// Uses the localized title for this page, or "Video" when the lookup returns null.
    /// </summary>
    public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("VideoPNPage", nameof(Title), "Video") ??"Video";

    [RelayCommand]
    public void GotoVideo()
    {
        IsSelected = false;
        VideoNavigator.GotoVideo(Model.DeepLink);
    }

    /// <summary>
    /// Null until assigned, so GotoVideo throws if it is called before a navigator is set.
    /// </summary>
    public IVideoNavigator VideoNavigator { get; set; } = null!;

    protected override IMapObject? BuildMapObject() => null;
}
