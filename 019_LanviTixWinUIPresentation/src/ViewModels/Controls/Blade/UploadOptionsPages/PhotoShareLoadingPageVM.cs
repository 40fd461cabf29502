/*
 * When the page loads, it checks whether the user's photo share is registered and enabled, then
 * replaces itself with the matching page. A registered user goes to the default upload options
 * page, an unregistered user goes to the first registration step, and an exception leads to the
 * exception page.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

using Microsoft.UI.Xaml;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using Acme.Core;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

[WinRT.GeneratedBindableCustomProperty]
public partial class PhotoShareLoadingPageVM : UploadOptionsPageVM
{
	public ILanviTixLogger Logger { get; }
	public IStringResourceObtainer StringResourceObtainer { get; }
	public IWinUISyncProvider WinUISyncProvider { get; }

	public PhotoShareLoadingPageVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
		: base(frameContainer, photoShareService, photoShareManager)
	{
		Logger = logger;
		StringResourceObtainer = stringResourceObtainer;
		WinUISyncProvider = winUISyncProvider;
	}

	public override async Task OnBladePageLoadedAsync()
	{
		// The method returns at once, and the check runs later through the UI sync provider's
		// queue, so callers cannot await which page is chosen.
		_ = Task.Run(() =>
		{
			this.WinUISyncProvider.EnqueueAsync(async () =>
			{
				try
				{
					bool registered = await PhotoShareManager.IsUserPhotoShareRegisteredAndEnabledAsync();
					if (registered)
					{
						FrameContainer.Navigate<UploadOptionsDefaultPage>();
						FrameContainer.ClearBackStack();
					}
					else
					{
						FrameContainer.Navigate<PhotoShareRegStep1Page>();
						FrameContainer.ClearBackStack();
					}
				}
				catch (Exception ex)
				{
					Logger.LogException(ex);
					// Unlike the two success branches, this path does not clear the back stack.
					FrameContainer.Navigate<PhotoShareExceptionPage>();
				}
			});
		});
	}

	/// <summary>
	/// The resource is looked up by page and key name, and the literal is returned when no
	/// localized value exists.
	/// </summary>
	public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault("PhotoShareLoadingPage", "Title", "PhotoShare Loading");
}
