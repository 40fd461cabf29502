/*
 * Shows the user the handle the server actually assigned, which differs from the one they asked
 * for, and lets them go on to the loading page. The handle arrives as a string Parameter.
 */
using CommunityToolkit.Mvvm.Input;
using LanviTix.Languages;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages.V3
{
	[Microsoft.UI.Xaml.Data.Bindable]
	[WinRT.GeneratedBindableCustomProperty]
	public partial class PhotoShareRegStep4SocHandleUpdatedV3PageVM : UploadOptionsPageVM
	{
    private static Localized.PresentationResources.Photoshareregstep4sochandleupdatedv3pageResources Photoshareregstep4sochandleupdatedv3page => Localized.Presentation.Photoshareregstep4sochandleupdatedv3page;
		public PhotoShareRegStep4SocHandleUpdatedV3PageVM(IFrameContainer frameContainer, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
			: base(frameContainer, photoShareService, photoShareManager)
		{
			// CurrentSocialHandle only reads Parameter, so it is re-raised each time Parameter
			// changes.
			ParameterChanged += PhotoShareRegStep4SocHandleUpdatedV3PageVM_ParameterChanged;
		}

		private void PhotoShareRegStep4SocHandleUpdatedV3PageVM_ParameterChanged(object? sender, EventArgs e)
		{
			this.RaisePropertyChanged(nameof(CurrentSocialHandle));
		}

		public override string Title => Photoshareregstep4sochandleupdatedv3page.Title;

		public string? CurrentSocialHandle
		{
			get
			{
				// Null when Parameter is not a string.
				return Parameter as string;
			}
		}

		[RelayCommand]
		public void Accept()
		{
			// Clearing the back stack keeps the user from navigating back into registration.
			FrameContainer.Navigate<PhotoShareLoadingPage>();
			FrameContainer.ClearBackStack();
		}
	}
}
