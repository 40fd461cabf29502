using System;

using Windows.Foundation;

using Microsoft.Extensions.Logging;

using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Models;
using LanviTix.WinUI.Core.Models.PhotoShare;
using CommunityToolkit.WinUI.Hack;
using System.Net;
using LanviTix.WinUI.Presentation;

using Acme.Core;
using System.ComponentModel;
using System.Threading.Tasks;


namespace LanviTix.WinUI.Presentation.Services;
/// <summary>
/// Keeps one cached profile per photo share version and drives the map overlay and marker URL from
/// it. Only the version active at construction is wired to events, so changing
/// IsPhotoShareV3Activated later leaves the other version's cache and handlers inactive.
/// </summary>
public class PhotoShareManager : IPhotoShareManager
{
	private readonly ITectonicSettings TectonicSettings;
	private readonly IClientSettings ClientSettings;
	private readonly IPhotoShareService PhotoShareService;
	private readonly ILanviTixLogger logger;
	private readonly IWinUISyncProvider winUISyncProvider;

	public PhotoShareManager(IPhotoShareService photoShareService, IClientSettings clientSettings, ITectonicSettings tectonicSettings, ILanviTixLogger logger, IWinUISyncProvider winUISyncProvider)
	{
		TectonicSettings = tectonicSettings;
		ClientSettings = clientSettings;
		PhotoShareService = photoShareService;

		this.logger = logger;
		this.winUISyncProvider = winUISyncProvider;

		// Any change of the signed-in user clears the cached profile, so the next check queries
		// the API for the new user instead of reusing the old result.
		clientSettings.PropertyChanged += ClientSettings_PropertyChanged;

		// Subscribe to the appropriate events based on version
		if (clientSettings.IsPhotoShareV3Activated)
		{
			// A successful delete reported by the service clears the V3 cache, which in turn turns
			// the overlay off through the profile response handler.
			PhotoShareService.DeleteProfileEventV3 += PhotoShareService_DeleteProfileEventV3;
			// The manager listens to its own property event so every assignment of the profile,
			// whether from the API or from a clear, runs the same overlay update.
			PhotoShareProfileResponseEventV3 += PhotoShareManager_PhotoShareProfileResponseEventV3;
		}
		else
		{
			PhotoShareService.DeleteProfileEvent += PhotoShareService_DeleteProfileEvent;
			PhotoShareProfileResponseEvent += PhotoShareManager_PhotoShareProfileResponseEvent;
		}
	}

	private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(IClientSettings.UserAcmeMsalInfo))
		{
			if (ClientSettings.IsPhotoShareV3Activated)
			{
				PhotoShareProfileResponseV3 = null;
				// The overlay is switched off here only when there is no valid signed-in user.
				// Clearing the profile above already queues the same switch-off on the UI queue.
				TryToDeactivatePhotoShareOnMap();
			}
			else
			{
				PhotoShareProfileResponse = null;
				TryToDeactivatePhotoShareOnMap();
			}
		}
	}

	private void TryToDeactivatePhotoShareOnMap()
	{
		if (!(ClientSettings.UserAcmeMsalInfo?.IsValid ?? false))
		{
			TectonicSettings.IsPhotoShareOverlayEnabled = false;
		}
	}

	/// <summary>
	/// Checks if a photo share user is registered and enabled.
	/// </summary>
	/// <returns>boolean result of the check, a true result does NOT imply the photo share layer is active on the map.</returns>
	public async Task<bool> IsUserPhotoShareRegisteredAndEnabledAsync()
	{
		// If V3 is enabled, only V3 is valid - no fallback
		if (ClientSettings.IsPhotoShareV3Activated)
		{
			return await IsUserPhotoShareRegisteredAndEnabledV3Async();
		}
		else
		{
			return await IsUserPhotoShareRegisteredAndEnabledV2Async();
		}
	}

	/// <summary>
	/// Deactivates the user's photo share account.
	/// </summary>
	/// <returns>True = user is successfully removed, False = unable to remove user.</returns>
	public async Task<bool> DeactivateAccountAsync()
	{
		if (ClientSettings.IsPhotoShareV3Activated)
		{
			return await DeactivateAccountV3Async();
		}
		else
		{
			return await DeactivateAccountV2Async();
		}
	}

	public event TypedEventHandler<IPhotoShareManager, bool>? DeactivateAccountAsyncEvent;

	#region V3 Methods

	/// <summary>
	/// Gets the photo share profile in V3 format.
	/// </summary>
	/// <returns>The HttpStatusCodeResponse containing PhotoShareProfileResponseV3.</returns>
	public HttpStatusCodeResponse<PhotoShareProfileResponseV3>? PhotoShareProfileResponseV3
	{
		get => photoShareProfileResponseV3;
		set
		{
			if (photoShareProfileResponseV3 != value)
			{
				photoShareProfileResponseV3 = value;
				// The event fires only when the reference changes, so assigning the same response
				// object twice does not rerun the overlay update.
				PhotoShareProfileResponseEventV3?.Invoke(this, photoShareProfileResponseV3);
			}
		}
	}
	private HttpStatusCodeResponse<PhotoShareProfileResponseV3>? photoShareProfileResponseV3;

	/// <summary>
	/// Raised when the photo share profile response (V3) is available.
	/// </summary>
	public event TypedEventHandler<IPhotoShareManager, HttpStatusCodeResponse<PhotoShareProfileResponseV3>?>? PhotoShareProfileResponseEventV3;

	private void PhotoShareService_DeleteProfileEventV3(IPhotoShareService sender, HttpStatusCode args)
	{
		if (args == HttpStatusCode.NoContent)
		{
			PhotoShareProfileResponseV3 = null;
		}
	}

	private void PhotoShareManager_PhotoShareProfileResponseEventV3(IPhotoShareManager sender, HttpStatusCodeResponse<PhotoShareProfileResponseV3>? args)
	{
		// Event handlers cannot be awaited, so the async work is handed to FireAndForget.
		// Exceptions from it do not reach the code that set the property.
		TaskExtensions.FireAndForget(PhotoShareManager_PhotoShareProfileResponseEventV3Async(sender, args), nameof(PhotoShareManager), Environment.StackTrace, Array.Empty<Type>());
	}

	private async Task PhotoShareManager_PhotoShareProfileResponseEventV3Async(IPhotoShareManager sender, HttpStatusCodeResponse<PhotoShareProfileResponseV3>? args)
	{
		// If PhotoShareProfileResponseV3 is null then there is no profile and photo share is NOT enabled
		if (PhotoShareProfileResponseV3 is null)
		{
			await winUISyncProvider.Queue.EnqueueAsync(() =>
			{
				TectonicSettings.IsPhotoShareOverlayEnabled = false;
				TectonicSettings.PhotoShareMyMarkersWithTokenURL = null;
			});
			return;
		}

		// If user is activated (photo share enabled for user in V3)
		if (PhotoShareProfileResponseV3.Model?.IsEnabled ?? false)
		{
			// Run this on a separate thread
			_ = Task.Run(async () =>
			{
				try
				{
					var response = await PhotoShareService.GetMyMarkersWithTokenURLAsync();
					await winUISyncProvider.Queue.EnqueueAsync(() =>
					{
						// The profile is checked again after the await because it may have been
						// cleared or disabled while the request was running. Without this check, a
						// stale URL could be written after sign-out.
						if (response.Model is not null && (PhotoShareProfileResponseV3?.Model?.IsEnabled ?? false) && TectonicSettings.PhotoShareMyMarkersWithTokenURL != response.Model)
						{
							TectonicSettings.PhotoShareMyMarkersWithTokenURL = response.Model;
						}
					});
				}
				catch (System.Exception ex)
				{
					logger.LogException(ex);
				}
			});
			return;
		}
		else
		{
			await winUISyncProvider.Queue.EnqueueAsync(() =>
			{
				TectonicSettings.IsPhotoShareOverlayEnabled = false;
				TectonicSettings.PhotoShareMyMarkersWithTokenURL = null;
			});
			return;
		}
	}

	/// <summary>
	/// Checks if a photo share user is registered and enabled (V3).
	/// </summary>
	/// <returns>boolean result of the check, a true result does NOT imply the photo share layer is active on the map.</returns>
	public async Task<bool> IsUserPhotoShareRegisteredAndEnabledV3Async()
	{
		// If PhotoShareProfileResponseV3 is defined, and user is registered and enabled, return true.
		if (PhotoShareProfileResponseV3?.HttpStatusCode == HttpStatusCode.OK && PhotoShareProfileResponseV3.Model.IsEnabled)
		{
			return true;
		}
		else
		{
			// Otherwise, if the user is logged in get the value from the API.
			if ((ClientSettings.UserAcmeMsalInfo?.IsValid ?? false))
			{
				// Get the user's photo share profile.
				HttpStatusCodeResponse<PhotoShareProfileResponseV3> response = await PhotoShareService.GetProfileV3Async(true);
				// Storing the response raises the profile event, which updates the overlay as well
				// as feeding the cache.
				PhotoShareProfileResponseV3 = response;
				if (response.HttpStatusCode == HttpStatusCode.OK && response.Model.IsEnabled)
				{
					// User is registered and enabled.
					return true;
				}
			}

			// User is not registered and enabled.
			return false;
		}
	}

	/// <summary>
	/// Determine whether to deactivate the user in V3 format.
	/// </summary>
	/// <returns>True = user is successfully removed, False = unable to remove user.</returns>
	public async Task<bool> DeactivateAccountV3Async()
	{
		HttpStatusCodeResponse<HttpStatusCode> response = await PhotoShareService.DeleteProfileV3Async();
		bool result = response.HttpStatusCode == HttpStatusCode.NoContent;

		// Subscribers are told the outcome whether or not the delete succeeded. Only 204 NoContent
		// counts as success.
		DeactivateAccountAsyncEvent?.Invoke(this, result);

		return result;
	}

	#endregion

	#region V2 Methods (Legacy)

	private void PhotoShareService_DeleteProfileEvent(IPhotoShareService sender, HttpStatusCode args)
	{
		if (args == HttpStatusCode.NoContent)
		{
			PhotoShareProfileResponse = null;
		}
	}

	private void PhotoShareManager_PhotoShareProfileResponseEvent(IPhotoShareManager sender, HttpStatusCodeResponse<PhotoShareProfileResponse>? args)
	{
		// Same flow as V3: the async work is handed off so this synchronous event handler does not
		// block.
		TaskExtensions.FireAndForget(PhotoShareManager_PhotoShareProfileResponseEventAsync(sender, args), nameof(PhotoShareManager), Environment.StackTrace, Array.Empty<Type>());
	}

	private async Task PhotoShareManager_PhotoShareProfileResponseEventAsync(IPhotoShareManager sender, HttpStatusCodeResponse<PhotoShareProfileResponse>? args)
	{
		// If PhotoShareProfileResponse is null then there is no profile and photo share is NOT enabled
		if (PhotoShareProfileResponse is null)
		{
			await winUISyncProvider.Queue.EnqueueAsync(() =>
			{
				TectonicSettings.IsPhotoShareOverlayEnabled = false;
				TectonicSettings.PhotoShareMyMarkersWithTokenURL = null;
			});
			return;
		}

		// If user is activated (photo share enabled for user)
		if (PhotoShareProfileResponse.Model?.IsEnabled ?? false)
		{
			// Run this on a seperate thread
			_ = Task.Run(async () =>
			{
				try
				{
					var response = await PhotoShareService.GetMyMarkersWithTokenURLAsync();
					await winUISyncProvider.Queue.EnqueueAsync(() =>
					{
						// The profile is checked again after the await, as in V3, so a cleared or
						// disabled profile stops a late URL write.
						if (response.Model is not null && (PhotoShareProfileResponse?.Model?.IsEnabled ?? false) && TectonicSettings.PhotoShareMyMarkersWithTokenURL != response.Model)
						{
							TectonicSettings.PhotoShareMyMarkersWithTokenURL = response.Model;
						}
					});
				}
				catch (System.Exception ex)
				{
					logger.LogException(ex);
				}
			});
			return;
		}
		else
		{
			await winUISyncProvider.Queue.EnqueueAsync(() =>
			{
				TectonicSettings.IsPhotoShareOverlayEnabled = false;
				TectonicSettings.PhotoShareMyMarkersWithTokenURL = null;
			});
			return;
		}
	}

	/// <summary>
	/// Checks if a photo share user is registered and enabled (V2).
	/// </summary>
	/// <returns>boolean result of the check, a true result does NOT imply the photo share layer is active on the map.</returns>
	public async Task<bool> IsUserPhotoShareRegisteredAndEnabledV2Async()
	{
		// If PhotoShareProfileResponse is defined, and user is registered and enabled, return true.
		if (PhotoShareProfileResponse?.HttpStatusCode == HttpStatusCode.OK && PhotoShareProfileResponse.Model.IsEnabled)
		{
			return true;
		}
		else
		{
			// Otherwise, if the user is logged in get the value from the API.
			if ((ClientSettings.UserAcmeMsalInfo?.IsValid ?? false))
			{
				// Get the user's photo share profile.
				HttpStatusCodeResponse<PhotoShareProfileResponse> response = await PhotoShareService.GetProfileAsync("2024-12-16");
				PhotoShareProfileResponse = response;
				if (response.HttpStatusCode == HttpStatusCode.OK && response.Model.IsEnabled)
				{
					// User is registered and enabled.
					return true;
				}
			}

			// User is not registered and enabled.
			return false;
		}
	}

	/// <summary>
	/// Determine whether to deactivate the user in V2 format.
	/// </summary>
	/// <returns>True = user is successfully removed, False = unable to remove user.</returns>
	public async Task<bool> DeactivateAccountV2Async()
	{
		HttpStatusCodeResponse<HttpStatusCode> response = await PhotoShareService.DeleteProfileAsync();
		bool result = response.HttpStatusCode == HttpStatusCode.NoContent;

		DeactivateAccountAsyncEvent?.Invoke(this, result);

		return result;
	}

	#endregion

	/// <summary>
	/// Gets the photo share profile in V2 format.
	/// </summary>
	/// <returns>The HttpStatusCodeResponse containing PhotoShareProfileResponse.</returns>
	public HttpStatusCodeResponse<PhotoShareProfileResponse>? PhotoShareProfileResponse
	{
		get => photoShareProfileResponse;
		set
		{
			if (photoShareProfileResponse != value)
			{
				photoShareProfileResponse = value;
				PhotoShareProfileResponseEvent?.Invoke(this, photoShareProfileResponse);
			}
		}
	}
	private HttpStatusCodeResponse<PhotoShareProfileResponse>? photoShareProfileResponse;

	/// <summary>
	/// Raised when the photo share profile response (V2) is available.
	/// </summary>
	public event TypedEventHandler<IPhotoShareManager, HttpStatusCodeResponse<PhotoShareProfileResponse>?>? PhotoShareProfileResponseEvent;
}
