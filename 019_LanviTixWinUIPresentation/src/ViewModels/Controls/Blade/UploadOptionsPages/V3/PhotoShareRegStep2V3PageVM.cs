/*
 * Drives the second registration step, where the user confirms legal age before moving on. Each
 * time the page loads it creates a fresh request. That request is a provision request when the
 * shared profile has no model or no social handle, and a plain partial update otherwise. The age
 * checkbox writes or clears an age attestation on that request. The navigate command stamps the
 * terms-of-use time and picks the step-three page that matches the request type.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.WinUI.Core.Enums.PhotoShare;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.PhotoShare;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3;

public partial class PhotoShareRegStep2V3PageVM : UploadOptionsPageVM
{
    public PhotoShareRegStep2V3PageVM(IFrameContainer frameContainer,
                         IPhotoShareService photoShareService,
                         IPhotoShareManager photoShareManager) : base(frameContainer, photoShareService, photoShareManager)
    {
    }

    #region INUsableOnBladePageLoaded

    public override async Task OnBladePageLoadedAsync()
    {
        // A missing manager, response or model, or a model without a social handle, counts as not
        // yet provisioned.
        if (PhotoShareManager?.PhotoShareProfileResponseV3?.Model == default ||
            PhotoShareManager.PhotoShareProfileResponseV3.Model.SocialHandle == default)
        {
            PhotoShareProfilePartialUpdateRequestV3New = new PhotoShareProvisionPostRequestV3();
        }
        else
        {
            PhotoShareProfilePartialUpdateRequestV3New = new();
        }
        // The request object is replaced on every load, so the attestation is reapplied from
        // LegalAgeConfirmed.
        OnLegalAgeConfirmedChanged(legalAgeConfirmed);
        await base.OnBladePageLoadedAsync();
    }

    #endregion INUsableOnBladePageLoaded

    public override string Title => Languages.Localized.Presentation.Photoshareregstep2page.Title;

    public PhotoShareProfilePartialUpdateRequestV3 PhotoShareProfilePartialUpdateRequestV3New { get; private set; }

    [RelayCommand]
    public void GotoPhotoShareProfileRequirementsResponsePage()
    {
        // The time of this click is recorded as the moment the terms of use were agreed to.
        var now = DateTimeOffset.UtcNow;
        PhotoShareProfilePartialUpdateRequestV3New.TouAgreedAt = now;

        // The request type chosen at load decides the route, and the same object is passed on as
        // the next page's parameter.
        if (PhotoShareProfilePartialUpdateRequestV3New is PhotoShareProvisionPostRequestV3 requestV3)
        {
            FrameContainer.Navigate<Presentation.Controls.Blade.UploadOptionsPages.V3.PhotoShareRegStep3V3Page>(requestV3);
        }
        else
        {
            FrameContainer.Navigate<Presentation.Controls.Blade.UploadOptionsPages.V3.PhotoShareRegStep3ByProfileV3Page>(PhotoShareProfilePartialUpdateRequestV3New);
        }
    }

    #region LegalAgeConfirmedChanged

    private bool legalAgeConfirmed;
    public bool LegalAgeConfirmed
    {
        get => legalAgeConfirmed;
        set
        {
            // Setting the same value returns early, raising no events and leaving the existing
            // attestation and its time untouched.
            if (EqualityComparer<bool>.Default.Equals(legalAgeConfirmed, value)) { return; }

            this.RaisePropertyChanging();

            legalAgeConfirmed = value;
            // The request is updated between the changing and changed notifications, so
            // PropertyChanged listeners already see the new attestation.
            OnLegalAgeConfirmedChanged(value);

            this.RaisePropertyChanged();
        }
    }

    private void OnLegalAgeConfirmedChanged(bool value)
    {
        if (value)
        {
            // A new attestation time is taken on every switch to true, so unticking and ticking
            // again replaces the earlier timestamp.
            var info = DateTimeOffset.UtcNow;
            PhotoShareProfilePartialUpdateRequestV3New.AgeAttestation = new()
            {
                Attestation = AgeAttestStatus.over_18,
                AttestedAt = info,
                DateOfBirth = default
            };
        }
        else
        {
            // Unticking removes the attestation entirely rather than recording a negative one.
            PhotoShareProfilePartialUpdateRequestV3New.AgeAttestation = default;
        }
    }

    #endregion LegalAgeConfirmedChanged
}
