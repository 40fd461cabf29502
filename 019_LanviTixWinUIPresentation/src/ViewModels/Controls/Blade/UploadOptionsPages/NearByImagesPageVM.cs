/*
 * Backs the nearby-images page: it builds a photo provider for the client's forecast location and
 * keeps the map in crosshair mode while the page is shown or selected. Three events rebuild the
 * provider: a PhotoShareService change, a ForecastLocation change and a change of the auto-refresh
 * setting. Each rebuild passes through one action filter and then the sync provider's queue before
 * Provider is set. Only the rebuilds triggered by settings changes check
 * IsAutoRefreshNearbyImagesEnabled.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using LanviTix.Core.Interfaces;
using LanviTix.WinUI.Common.Classes;
using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Services;
using LanviTix.WinUI.Core.Interfaces.Settings;
using LanviTix.WinUI.Core.Settings;
using LanviTix.WinUI.Presentation.Classes;
using LanviTix.WinUI.Presentation.Controls.Blade.UploadOptionsPages;
using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.UploadOptionsPages;

public partial class NearByImagesPageVM : UploadOptionsPageVM
{
	private readonly IActionTimeFiltering forecastLocationActionFilter;

	public IStringResourceObtainer StringResourceObtainer { get; }
    public IClientSettings ClientSettings { get; }

	public IWinUISyncProvider WinUISyncProvider
	{
		get;
	}

    public NearByImagesPageVM(IStringResourceObtainer stringResourceObtainer, IClientSettings clientSettings, IFrameContainer frameContainer, IWinUISyncProvider winUISyncProvider, IPhotoShareService photoShareService, IPhotoShareManager photoShareManager, IActionTimeFiltering? forecastLocationActionFilter = null)
		:  base(frameContainer, photoShareService, photoShareManager)
    {
        StringResourceObtainer = stringResourceObtainer;
        ClientSettings = clientSettings;
		WinUISyncProvider = winUISyncProvider;
		PropertyChanged += NearByImagesPageVM_PropertyChanged;
		ClientSettings.PropertyChanged += ClientSettings_PropertyChanged;

		// When no filter is injected, a 4-second ActionTimeFiltering is created. Every
		// TryUpdateProvider call is handed to this one instance.
		this.forecastLocationActionFilter = forecastLocationActionFilter ??= new ActionTimeFiltering(TimeSpan.FromSeconds(4));

		// Builds the first provider right away and ignores the auto-refresh setting, since the
		// subscriptions above only see later changes.
		NearByImagesPageVM_PropertyChanged(this, new PropertyChangedEventArgs(nameof(PhotoShareService)));
    }

	private void ClientSettings_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(IClientSettingsBase.ForecastLocation) ||
			e.PropertyName == nameof(IClientSettings.IsAutoRefreshNearbyImagesEnabled))
		{
			TryUpdateProvider();
		}
	}

	private void NearByImagesPageVM_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(PhotoShareService))
		{
			// Passing false skips the auto-refresh check, so a new service replaces the provider
			// even when auto-refresh is off. The return ends handling for this event.
			TryUpdateProvider(false);
			return;
		}

		if (e.PropertyName == nameof(IsSelected))
		{
			// Selecting the page turns crosshair mode on and deselecting turns it off, matching
			// the navigation hooks below.
			if (this.IsSelected)
			{
				this.IsMapCrossHairMode = true;
			}
			else{
				this.IsMapCrossHairMode = false;
			}
		}
		
	}

	public override string Title 
	{	
		get{
			return StringResourceObtainer.GetStringLanguageValueByCallingAssemblyOrDefault(nameof(NearByImagesPage), "Title", "Near-by-Images");
		}
	}

	public IPhotoProvider? Provider { get; set => this.RaiseAndSetIfChanged(ref field, value); }

	public override Task OnBladePageLoadedAsync()
	{
		this.IsMapCrossHairMode = true;
		return Task.CompletedTask;
	}

	public override void OnNavigatedTo()
	{
		this.IsMapCrossHairMode = true;
	}

	public override void OnNavigatingFrom()
	{
		this.IsMapCrossHairMode = false;
	}

	private void TryUpdateProvider(bool checkProperty = true)
	{
		forecastLocationActionFilter.AddForExecution(() =>
		{
			WinUISyncProvider.EnqueueAsync(() =>
			{
				// The setting is read when the queued work runs, not when the change arrived. For
				// example, with auto-refresh off, a ForecastLocation change leaves the old
				// provider in place.
				if (!checkProperty || ClientSettings.IsAutoRefreshNearbyImagesEnabled)
				{
					Provider = PhotoShareService != null ? new NearByPhotoProvider(((IClientSettingsBase)ClientSettings).ForecastLocation, PhotoShareService) : null;
				}
			}).FireAndForget(nameof(NearByImagesPageVM), Environment.StackTrace);
		});
	}
}
