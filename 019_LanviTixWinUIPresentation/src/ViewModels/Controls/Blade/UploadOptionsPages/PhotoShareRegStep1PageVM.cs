/*
 * Runs the first step of photo-share registration: once the blade page loads, it checks sign-in,
 * loads the user's profile and then either moves on or shows the matching text block. Six
 * Visibility properties drive the view. InitializeAsync resets them to a loading state, then the
 * V2 or V3 branch, chosen by IsPhotoShareV3Activated, sets the final combination or navigates
 * away. The profile response is cached on the shared PhotoShareManager, so later visits reuse it.
 * The two commands lead either to step two (V2 or V3 page) or to the account page.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Threading.Tasks;
using Acme.Core;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models.PhotoShare;
using LanviTix.WinUI.Presentation.Controls.Blade;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages.V3;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class PhotoShareRegStep1PageVM : UploadOptionsPageVM
{
    public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }

	public IWinUISyncProvider WinUISyncProvider
	{
		get;
	}

    public PhotoShareRegStep1PageVM(IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager)
		:  base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
		WinUISyncProvider = winUISyncProvider;
    }

	public override Task OnBladePageLoadedAsync()
	{
		// Initialization starts without being awaited, so the blade load returns at once. Its
		// outcome shows up only through the visibility properties and navigation.
		InitializeAsync().FireAndForget(nameof(PhotoShareRegStep1PageVM), Environment.StackTrace);
		return Task.CompletedTask;
	}

	protected async Task InitializeAsync()
	{
		GetStartedVisibility = Visibility.Collapsed;// disable by default
		YouNeedSignInVisibility = Visibility.Collapsed;// disable by default
		LoadingVisibility = Visibility.Visible;
		ExceptionVisibility = Visibility.Collapsed;// disable by default
		NormalTextVisibility = Visibility.Collapsed;// disable by default
		MissingInformationTextVisibility = Visibility.Collapsed;// disable by default

		// A missing MSAL info object counts as signed out; the profile is requested only for a
		// non-null entry whose IsValid is true.
		var isLoggedIn = ClientSettings.UserAcmeMsalInfo?.IsValid ?? false;
		if (!isLoggedIn)
		{
			// Signed out: the spinner is hidden and the sign-in prompt is shown with the normal
			// text, while Get Started stays hidden.
			LoadingVisibility = Visibility.Collapsed;
			GetStartedVisibility = Visibility.Collapsed;
			YouNeedSignInVisibility = Visibility.Visible;
			NormalTextVisibility = Visibility.Visible;
		}
		else
		{
			if (ClientSettings.IsPhotoShareV3Activated)
			{
				await InitializeV3PartAsync();
			}
			else
			{
				await InitializeV2PartAsync();
			}
		}
	}

	private async Task InitializeV3PartAsync()
	{
		try
		{
			// A response stored earlier on the manager, including a non-OK one, is reused here
			// without a new request.
			if (PhotoShareManager.PhotoShareProfileResponseV3 == null)
			{
				PhotoShareManager.PhotoShareProfileResponseV3 = await PhotoShareService.GetProfileV3Async(true);
			}
			// OK with an enabled profile means registration is already done, so the user goes
			// straight to the default upload options page.
			if (PhotoShareManager.PhotoShareProfileResponseV3.HttpStatusCode == HttpStatusCode.OK && PhotoShareManager.PhotoShareProfileResponseV3.Model.IsEnabled)
			{
				FrameContainer.Navigate<UploadOptionsDefaultPage>();
			}
			else
			{
				// NotFound, or OK with a profile that is disabled and has no DeletedAt, both lead
				// to the Get Started offer.
				if (PhotoShareManager.PhotoShareProfileResponseV3.HttpStatusCode == HttpStatusCode.NotFound ||
					  (PhotoShareManager.PhotoShareProfileResponseV3.HttpStatusCode == HttpStatusCode.OK && !PhotoShareManager.PhotoShareProfileResponseV3.Model.IsEnabled && !PhotoShareManager.PhotoShareProfileResponseV3.Model.DeletedAt.HasValue))
				{
					// A null Model makes this chain yield false. For example, a NotFound response
					// without a model shows the normal text rather than the missing-information
					// text.
					if (PhotoShareManager.PhotoShareProfileResponseV3?.Model?.ContainMissingFields() ?? false)
					{
						MissingInformationTextVisibility = Visibility.Visible;
						NormalTextVisibility = Visibility.Collapsed;
						GetStartedVisibility = Visibility.Visible;
						YouNeedSignInVisibility = Visibility.Collapsed;
						LoadingVisibility = Visibility.Collapsed;
						ExceptionVisibility = Visibility.Collapsed;
					}
					else
					{
						MissingInformationTextVisibility = Visibility.Collapsed;
						NormalTextVisibility = Visibility.Visible;
						GetStartedVisibility = Visibility.Visible;
						YouNeedSignInVisibility = Visibility.Collapsed;
						LoadingVisibility = Visibility.Collapsed;
						ExceptionVisibility = Visibility.Collapsed;
					}
				}
				else if (PhotoShareManager.PhotoShareProfileResponseV3.HttpStatusCode == HttpStatusCode.OK && !PhotoShareManager.PhotoShareProfileResponseV3.Model.IsEnabled && PhotoShareManager.PhotoShareProfileResponseV3.Model.DeletedAt.HasValue)
				{
					// For a disabled profile with DeletedAt set, the spinner is hidden. After 2000
					// ms, the deleted-profile message page replaces the whole back stack.
					LoadingVisibility = Visibility.Collapsed;
					// The delay continuation runs on the default scheduler, so the navigation is
					// handed to WinUISyncProvider's queue rather than run directly on that thread.
					_ = Task.Delay(2000).ContinueWith(t =>
					{
						_ = WinUISyncProvider.EnqueueAsync(() =>
						{
							FrameContainer.NavigateClearBackStack<PhotoShareDeletedProfileMessagePage>();
						});
					}, TaskScheduler.Default);
				}
				else
				{
					// Any other status, such as a server error, goes to the exception page with
					// the back stack cleared.
					FrameContainer.NavigateClearBackStack<PhotoShareExceptionPage>();
				}
			}
		}
		catch (Exception)
		{
			// Failed requests and any other thrown exception also end on the exception page
			// instead of leaving the loading state shown.
			FrameContainer.NavigateClearBackStack<PhotoShareExceptionPage>();
		}
	}

	/// <summary>
	/// Follows the same decision tree as the V3 branch, but uses the V2 profile request and
	/// PhotoShareManager.PhotoShareProfileResponse. Here DeletedAt is compared with null instead of
	/// using HasValue.
	/// </summary>
	private async Task InitializeV2PartAsync()
	{
		try
		{
			if (PhotoShareManager.PhotoShareProfileResponse == null)
			{
				PhotoShareManager.PhotoShareProfileResponse = await PhotoShareService.GetProfileAsync("2024-12-16");
			}
			if (PhotoShareManager.PhotoShareProfileResponse.HttpStatusCode == HttpStatusCode.OK && PhotoShareManager.PhotoShareProfileResponse.Model.IsEnabled)
			{
				FrameContainer.Navigate<UploadOptionsDefaultPage>();
			}
			else
			{
				if (PhotoShareManager.PhotoShareProfileResponse.HttpStatusCode == HttpStatusCode.NotFound ||
					  (PhotoShareManager.PhotoShareProfileResponse.HttpStatusCode == HttpStatusCode.OK && !PhotoShareManager.PhotoShareProfileResponse.Model.IsEnabled && PhotoShareManager.PhotoShareProfileResponse.Model.DeletedAt == null))
				{
					if (PhotoShareManager.PhotoShareProfileResponse?.Model?.ContainMissingFields() ?? false)
					{
						MissingInformationTextVisibility = Visibility.Visible;
						NormalTextVisibility = Visibility.Collapsed;
						GetStartedVisibility = Visibility.Visible;
						YouNeedSignInVisibility = Visibility.Collapsed;
						LoadingVisibility = Visibility.Collapsed;
						ExceptionVisibility = Visibility.Collapsed;
					}
					else
					{
						MissingInformationTextVisibility = Visibility.Collapsed;
						NormalTextVisibility = Visibility.Visible;
						GetStartedVisibility = Visibility.Visible;
						YouNeedSignInVisibility = Visibility.Collapsed;
						LoadingVisibility = Visibility.Collapsed;
						ExceptionVisibility = Visibility.Collapsed;
					}
				}
				else if (PhotoShareManager.PhotoShareProfileResponse.HttpStatusCode == HttpStatusCode.OK && !PhotoShareManager.PhotoShareProfileResponse.Model.IsEnabled && PhotoShareManager.PhotoShareProfileResponse.Model.DeletedAt != null)
				{
					LoadingVisibility = Visibility.Collapsed;
					_ = Task.Delay(2000).ContinueWith(t =>
					{
						_ = WinUISyncProvider.EnqueueAsync(() =>
						{
							FrameContainer.NavigateClearBackStack<PhotoShareDeletedProfileMessagePage>();
						});
					}, TaskScheduler.Default);
				}
				else
				{
					FrameContainer.NavigateClearBackStack<PhotoShareExceptionPage>();
				}
			}
		}
		catch (Exception)
		{
			FrameContainer.NavigateClearBackStack<PhotoShareExceptionPage>();
		}
	}

	public override string Title => StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(PhotoShareRegStep1Page), "Title", "Register");

	[RelayCommand]
	private void GotoPhotoShareRegStep2Page()
	{
		// The same V3 flag that picked the profile branch also picks the step-two page, so both
		// steps match as long as the flag has not changed in between.
		if (ClientSettings.IsPhotoShareV3Activated)
		{
			FrameContainer.Navigate<PhotoShareRegStep2V3Page>();
		}
		else
		{
			FrameContainer.Navigate<PhotoShareRegStep2Page>();
		}
	}

	[RelayCommand]
	public void GotoLanviTixAccountPage()
	{
		ExceptionEmitterHelper.ThrowWhenNull(FrameContainer);
		FrameContainer.Navigate<LanviTixAccountPage>();
	}


	/// <summary>
	/// Each visibility setter raises PropertyChanged only on an actual change. InitializeAsync
	/// writes several of them in sequence, so the view may briefly see intermediate combinations.
	/// </summary>
	public Visibility GetStartedVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }

	public Visibility YouNeedSignInVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }

	public Visibility LoadingVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }

	public Visibility ExceptionVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }

	public Visibility MissingInformationTextVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }

	public Visibility NormalTextVisibility { get; set => this.RaiseAndSetIfChanged(ref field, value); }

}
