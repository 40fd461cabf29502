/*
 * Backs a PhotoShare error page with a localized title and a TryAgain command. The command sends
 * the frame back to the PhotoShare loading page and clears the back stack, so Back cannot return
 * to the error page.
 */
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;
using Windows.System;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages
{
    [WinRT.GeneratedBindableCustomProperty]
    public partial class PhotoShareExceptionPageVM : UploadOptionsPageVM
    {
        public IStringResourceObtainer StringResourceObtainer { get; }


        public PhotoShareExceptionPageVM(IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager) : base(frameContainer, photoShareService, photoShareManager)
        {
            this.StringResourceObtainer = stringResourceObtainer;
        }

        /// <summary>
        /// Reads the localized title, falling back to "PhotoShare Exception" when no resource is
        /// found.
        /// </summary>
        public override string Title { get => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareExceptionPage", "Title", "PhotoShare Exception"); }

        [CommunityToolkit.Mvvm.Input.RelayCommand]
        void TryAgain()
        {
            // Clearing the back stack leaves the loading page as the frame's only entry.
            this.FrameContainer.NavigateClearBackStack<PhotoShareLoadingPage>();
        }
    }
}
