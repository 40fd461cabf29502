/*
 * A tester view model that calls the V3 photo-share profile and provisioning endpoints through the
 * inherited service and stores each HTTP response in a property. Each response setter also raises
 * change notification for a matching visibility property, so a result panel shows only once its
 * response is non-null.
 */
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;

public partial class PhotoShareV3TesterPageVM : UploadOptionsPageVM
{
    public PhotoShareV3TesterPageVM(IFrameContainer frameContainer, IPhotoShareService photoShareService,
        IPhotoShareManager photoShareManager)
        : base(frameContainer, photoShareService, photoShareManager)
    {
    }

    public override string Title => "PhotoShareV3TesterPage";

    [RelayCommand]
    public async Task GetPhotoShareProfileV3Async()
    {
        ProfilehttpResponse = await PhotoShareService.GetProfileV3Async(true);
    }

    [RelayCommand]
    public async Task PostProvisionV3Async()
    {
        // One timestamp is captured so the handle, the attestation time and the terms-agreement
        // time all carry the same instant.
        var now = DateTimeOffset.UtcNow;

        // The handle takes month, day, hour, minute and second from UTC, so two posts within the
        // same second send the same handle.
        var req = new PhotoShareProvisionPostRequestV3
        {
            SocialHandle = $"WinTest{now:MMddHHmmss}",
            AgeAttestation = new AgeAttestationRequestV3
            {
                Attestation = Core.Enums.PhotoShare.AgeAttestStatus.birthdate,
                AttestedAt = now
            },
            TouAgreedAt = now
        };

        ProvisioningStatusHttpResponse = await PhotoShareService.PostProvisionV3Async(req, true);
    }

    #region Properties

    public HttpStatusCodeResponse<PhotoShareProfileResponseV3>? ProfilehttpResponse
    {
        get;
        // Naming the visibility property here keeps ProfilehttpResponseVisibility refreshed
        // whenever the response changes.
        set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(ProfilehttpResponseVisibility)]);
    }

    public Visibility ProfilehttpResponseVisibility => ProfilehttpResponse is null
        ? Visibility.Collapsed
        : Visibility.Visible;

    public HttpStatusCodeResponse<PhotoShareProvisioningStatusResponseV3>? ProvisioningStatusHttpResponse
    {
        get;
        set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(ProvisioningStatusHttpResponseVisibility)]);
    }

    public Visibility ProvisioningStatusHttpResponseVisibility => ProvisioningStatusHttpResponse is null
        ? Visibility.Collapsed
        : Visibility.Visible;

    #endregion
}
