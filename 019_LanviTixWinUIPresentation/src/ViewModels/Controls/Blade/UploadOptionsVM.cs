/*
 * Hosts the upload options blade and sends its frame back to the photo share loading page whenever
 * the signed-in account info changes or the photo share manager reports a deactivated account. The
 * loading page then decides which page to show next. Both triggers arrive as event subscriptions
 * set up in the constructor, and the factory combines container services with a per-blade frame
 * container.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

using Microsoft.Extensions.DependencyInjection;

using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;

using ReactiveUI;

using Windows.Devices.Geolocation;
using Acme.Core;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade;

[WinRT.GeneratedBindableCustomProperty]
public partial class UploadOptionsVM : ReactiveObject
{
	public delegate UploadOptionsVM Factory(IFrameContainer frameContainer);

	readonly IPhotoShareManager photoShareManager;
	readonly ILanviTixLogger logger;
	readonly IStringResourceObtainer stringResourceObtainer;

	public static Factory CreateFactory(IServiceProvider services)
	{
		var create = ActivatorUtilities.CreateFactory<UploadOptionsVM>([typeof(IFrameContainer)]);
		return (IFrameContainer frameContainer) => create(services, [frameContainer]);
	}


	public UploadOptionsVM(ILanviTixLogger logger, IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, IPhotoShareManager photoShareManager)
	{
		// Every dependency is checked before any field is set or any event is subscribed, so a
		// failed construction attaches no handlers.
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(logger, "");
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(stringResourceObtainer, "");
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(clientSettings, "");
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(frameContainer, "");
		Acme.Core.ExceptionEmitterHelper.ThrowWhenNull(photoShareManager, "");

		this.logger = logger;
		this.stringResourceObtainer = stringResourceObtainer;

		FrameContainer = frameContainer;
		ClientSettings = clientSettings;
		ClientSettings.PropertyChanged += ClientSettings_PropertyChanged;

		this.photoShareManager = photoShareManager;

		// Handlers run synchronously on whichever thread raises these events, and they navigate
		// directly from there.
		photoShareManager.DeactivateAccountAsyncEvent += PhotoShareManager_DeactivateAccountAsyncEvent;
	}
	private void PhotoShareManager_DeactivateAccountAsyncEvent(IPhotoShareManager sender, bool accountDeactivated)
	{
		try
		{
			// A false result is ignored, so the current page stays.
			if (accountDeactivated)
			{
				NavigateToPhotoShareLoadingPage();
			}
		}
		catch (Exception ex)
		{
			logger.LogException(ex);
		}
	}

	private void ClientSettings_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		try
		{
			// Only a change to the account info property counts; changes to any other client
			// setting are ignored.
			if (e.PropertyName == nameof(IClientSettings.UserAcmeMsalInfo))
			{
				NavigateToPhotoShareLoadingPage();
			}
		}
		catch (Exception ex)
		{
			// Exceptions are logged and not rethrown, so a navigation failure does not propagate
			// back into the settings object that raised the event.
			logger.LogException(ex);
		}
	}

	public IFrameContainer FrameContainer { get; }
	public IClientSettings ClientSettings { get; }


	public void NavigateToPhotoShareLoadingPage()
	{
		FrameContainer.Navigate<PhotoShareLoadingPage>();
		// Clearing the back stack after navigating leaves the loading page as the frame's only
		// history.
		FrameContainer.ClearBackStack();
	}
}
