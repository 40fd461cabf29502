/*
 * Builds a localized "profile deactivated" message for a PhotoShare page from the deletion date
 * held by the shared photo share manager. Client settings decide whether that date comes from the
 * V3 profile response or the older one. The constructor subscribes to its own PropertyChanged
 * first and then, when a manager is present, runs the handler once by hand, so Message is filled
 * at construction and rebuilt on any later notification for PhotoShareManager. The Ok command only
 * clears IsSelected.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using ReactiveUI;
using System;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages
{
    [WinRT.GeneratedBindableCustomProperty]
    public partial class PhotoShareDeletedProfileMessagePageVM : UploadOptionsPageVM
    {
        public IStringResourceObtainer StringResourceObtainer { get; }
        public IClientSettings ClientSettings { get; }

        public PhotoShareDeletedProfileMessagePageVM(IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager) : base(frameContainer, photoShareService, photoShareManager)
        {
            this.StringResourceObtainer = stringResourceObtainer;
            this.ClientSettings = clientSettings;
            // Subscribing before the manual call below means later PhotoShareManager notifications
            // also rebuild Message.
            PropertyChanged += PhotoShareDeletedProfileMessagePageVM_PropertyChanged;

            // Runs the handler directly so a manager already set through the base constructor
            // yields a message without waiting for a change notification.
            if (this.PhotoShareManager != null)
                PhotoShareDeletedProfileMessagePageVM_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(PhotoShareManager)));
        }

        private void PhotoShareDeletedProfileMessagePageVM_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(this.PhotoShareManager))
            {
                // The flag picks the response shape; the two branches differ only in where
                // DeletedAt is read and its type.
                if (this.ClientSettings.IsPhotoShareV3Activated)
                {

                    DateTimeOffset? deletedAt = PhotoShareManager.PhotoShareProfileResponseV3?.Model?.DeletedAt;
                    // With no deletion date the handler returns and Message keeps its previous
                    // value, which starts as null.
                    if (deletedAt == null) return;
                    // The nullable offset is turned into text and parsed back into a DateTime,
                    // then written as a short date ("d") in the current culture.
                    var deletedAtDayMonthYear = System.DateTime.Parse(deletedAt.ToString()).ToString("d", System.Globalization.CultureInfo.CurrentCulture);
                    // The resource text is expected to hold a {0} placeholder; the short date
                    // fills it.
                    var str = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareDeletedProfileMessagePage", "Message", "Your profile was deactivated on {0}. You cannot proceed with Photos at this time.");
                    Message = string.Format(str, deletedAtDayMonthYear);
                }
                else
                {
                    var deletedAt = PhotoShareManager.PhotoShareProfileResponse?.Model?.DeletedAt;
                    if (deletedAt == null) return;
                    // Here DeletedAt is text passed straight to DateTime.Parse, so a value Parse
                    // cannot read throws FormatException out of the handler.
                    var deletedAtDayMonthYear = System.DateTime.Parse(deletedAt).ToString("d", System.Globalization.CultureInfo.CurrentCulture);
                    var str = StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareDeletedProfileMessagePage", "Message", "Your profile was deactivated on {0}. You cannot proceed with Photos at this time.");
                    Message = string.Format(str, deletedAtDayMonthYear);
                }
            }
        }

        public override string Title { get => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareDeletedProfileMessagePage", "Title", "Register"); }

        private string? message;
        public string? Message
        {
            get { return this.message; }
            // Raises PropertyChanged only when the new text differs from the stored one.
            set { this.RaiseAndSetIfChanged(ref this.message, value); }
        }

        /// <summary>
        /// The attribute generates the bindable OkCommand that wraps this method.
        /// </summary>
        [CommunityToolkit.Mvvm.Input.RelayCommand]
        public void Ok()
        {
            this.IsSelected = false;
        }
    }
}
