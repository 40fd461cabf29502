/*
 * Drives the terms-of-use step of PhotoShare registration. A fresh partial profile update request
 * is created per instance, the legal-age checkbox writes into it as it changes, and continuing
 * stamps the agreement time and hands the same object to step 3 as its navigation parameter. Step
 * 3 therefore works on the object this page filled.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;
using System;
using System.Collections.Generic;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages
{
    [WinRT.GeneratedBindableCustomProperty]
    public partial class PhotoShareRegStep2PageVM : UploadOptionsPageVM
    {
        public IStringResourceObtainer StringResourceObtainer { get; }


        public PhotoShareRegStep2PageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager) : base(frameContainer, photoShareService, photoShareManager)
        {
            this.StringResourceObtainer = stringResourceObtainer;

            // Created in the constructor so the LegalAgeConfirmed setter always has a request to
            // write into.
            this.PhotoShareProfilePartialUpdateRequestNew = new PhotoShareProfilePartialUpdateRequest();
        }

        public override string Title { get => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareRegStep2Page", "Title", "Register"); }

        public PhotoShareProfilePartialUpdateRequest PhotoShareProfilePartialUpdateRequestNew { get; private set; }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public void GotoPhotoShareProfileRequirementsResponsePage()
        {
            // The agreement time is taken when the user continues, not when the page opens.
            DateTimeOffset utcNow = DateTimeOffset.UtcNow;
            // Because the value is UTC, the "zzz" part always renders as +00:00, giving an ISO
            // 8601 style text with an explicit offset.
            string isoDate = utcNow.ToString("yyyy-MM-ddTHH:mm:sszzz");
            this.PhotoShareProfilePartialUpdateRequestNew.TouAgreedAt = isoDate;
            // The request becomes the step 3 page's Parameter, where its LegalAgeConfirmed,
            // TouAgreedAt and SocialHandle are checked before sending.
            this.FrameContainer.Navigate<PhotoShareRegStep3Page>(this.PhotoShareProfilePartialUpdateRequestNew);
        }

        private bool _legalAgeConfirmed;
        public bool LegalAgeConfirmed
        {
            get { return this._legalAgeConfirmed; }
            set
            {
                // Setting the same value returns early: no events are raised and the request is
                // not touched.
                if (EqualityComparer<bool>.Default.Equals(this._legalAgeConfirmed, value))
                {
                    return;
                }
                // Order matters: PropertyChanging fires first, then the field and the request are
                // updated, so PropertyChanged listeners already see the request in its new state.
                this.RaisePropertyChanging(nameof(LegalAgeConfirmed));
                this._legalAgeConfirmed = value;
                this.OnLegalAgeConfirmedChanged(value);
                this.RaisePropertyChanged(nameof(LegalAgeConfirmed));
            }
        }

        /// <summary>
        /// Mirrors the checkbox into the outgoing request; this is the only place that writes
        /// LegalAgeConfirmed on it.
        /// </summary>
        private void OnLegalAgeConfirmedChanged(bool value)
        {
            this.PhotoShareProfilePartialUpdateRequestNew.LegalAgeConfirmed=value;
        }
    }
}
