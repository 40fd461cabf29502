/*
 * Backs the page shown while a photo share registration is still being processed, and lets the
 * user poll the service for the finished profile. A reply of 200 OK with a profile is stored on
 * the shared manager and moves on to the loading page. Any other reply leaves the page unchanged.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using System.Net;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;

public partial class PhotoShareRegInprogressStepV3PageVM : UploadOptionsPageVM
{
    public PhotoShareRegInprogressStepV3PageVM(IFrameContainer frameContainer,
                         IPhotoShareService photoShareService,
                         IPhotoShareManager photoShareManager) : base(frameContainer, photoShareService, photoShareManager)
    {
    }

    public override string Title => Languages.Localized.Presentation.Photosharereginprogressstepv3page.Title;

    [RelayCommand]
    public async Task RefreshAsync()
    {
        // Asks the service again, so that a registration finished elsewhere shows up on this refresh.
        var response = await PhotoShareService.GetProfileV3Async();
        if (response.HttpStatusCode == HttpStatusCode.OK && response.Model != default)
        {
            PhotoShareManager.PhotoShareProfileResponseV3 = response;
            FrameContainer.Navigate<Presentation.Controls.Blade.UploadOptionsPages.PhotoShareLoadingPage>();
            // Clearing after navigating drops this in-progress page from history, so going back
            // cannot return to it.
            FrameContainer.ClearBackStack();
        }
    }
}
