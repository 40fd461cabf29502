using Acme.Core;
using CommunityToolkit.Mvvm.Input;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;
using System.Net;
using Visibility = Microsoft.UI.Xaml.Visibility;
using Microsoft.Extensions.Logging;
using LanviTix.WinUI.Core.StaticHelpers;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;

/// <summary>
/// Step 3 of the V3 photo-share sign-up for a profile that already has its social handle (step 2
/// hands over a partial update instead of a provision request): the handle is shown locked, and
/// registering sends the terms time and age attestation as a profile update.
/// </summary>
public partial class PhotoShareRegStep3ByProfileV3PageVM : UploadOptionsPageVM
{
    private static Localized.PresentationResources.Photoshareregstep3pageResources Photoshareregstep3page => Localized.Presentation.Photoshareregstep3page;
    private readonly SemaphoreSlim registerSemaphore = new(1, 1);

    public PhotoShareRegStep3ByProfileV3PageVM(ILanviTixLogger logger, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
        : base(frameContainer, photoShareService, photoShareManager)
    {
        Logger = logger;
        FillWarningVisibility = Visibility.Collapsed;
        // The handle comes from the profile and cannot be changed here.
        SocialHandleRequiredFunc = _ => (true, null);
    }

    public ILanviTixLogger Logger { get; }

    public override string Title => Photoshareregstep3page.Title;

    /// <summary>The update step 2 built; null when the page was opened with another parameter.</summary>
    public PhotoShareProfilePartialUpdateRequestV3? Request => Parameter as PhotoShareProfilePartialUpdateRequestV3;

    public string? SocialHandle { get; set => this.RaiseAndSetIfChanged(ref field, value); }
    public bool IsSocialHandleInputEnabled => false;
    public bool RegisterButtonIsEnabled { get; set => this.RaiseAndSetIfChanged(ref field, value); }
    public Func<string, (bool Success, string? Message)>? SocialHandleRequiredFunc { get; }
    public Visibility FillWarningVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }
    public string? RegisterMessage { get; set => this.RaiseAndSetIfChangedAlso(ref field, value, [nameof(RegisterVisibility)]); }
    public Visibility RegisterVisibility => RegisterMessage == null ? Visibility.Collapsed : Visibility.Visible;

    public override Task OnBladePageLoadedAsync()
    {
        SocialHandle = PhotoShareManager?.PhotoShareProfileResponseV3?.Model?.SocialHandle;
        RegisterButtonIsEnabled = true;
        return base.OnBladePageLoadedAsync();
    }

    [RelayCommand]
    public async Task RegisterAsync()
    {
        // One update at a time: a second click while one is out is dropped.
        if (!await registerSemaphore.WaitAsync(0))
            return;
        try
        {
            var request = Request;
            if (request?.TouAgreedAt == null || request.AgeAttestation is not { Attestation: Core.Enums.PhotoShare.AgeAttestStatus.over_18, AttestedAt: not null })
            {
                FillWarningVisibility = Visibility.Visible;
                return;
            }
            FillWarningVisibility = Visibility.Collapsed;
            var response = await PhotoShareService.UpdateProfileV3Async(request);
            switch (response.HttpStatusCode)
            {
                case HttpStatusCode.OK:
                    FrameContainer.Navigate<PhotoShareLoadingPage>();
                    FrameContainer.ClearBackStack();
                    return;
                case HttpStatusCode.NotAcceptable:
                    RegisterMessage = Photoshareregstep3page.VersionProblemProcessingInfo;
                    break;
                default:
                    RegisterMessage = Photoshareregstep3page.ProblemProcessingInfo;
                    Logger.LogError($"{nameof(PhotoShareRegStep3ByProfileV3PageVM)}->RegisterAsync : UpdateProfileV3Async HttpStatusCode:{response.HttpStatusCode}");
                    break;
            }
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
        finally
        {
            registerSemaphore.Release();
        }
    }
}
