/*
 * A blade page view model that edits a webhook's latitude, longitude and place on a working copy
 * and writes them back to the passed webhook only in DoneAsync. When the navigation parameter is
 * an IWebhook, its three location values are copied into a new WebhookResponse. The copy's
 * PropertyChanged is hooked so latitude or longitude edits look up the place name through the
 * location service and re-evaluate DoneButtonIsEnabled. Current-location and search-result updates
 * set LocationResearching while assigning, which suppresses that lookup. The hook is removed in
 * OnNavigatingFrom.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using CommunityToolkit.Mvvm.Input;

using Microsoft.UI.Xaml;

using LanviTix.WinUI.Common.Interfaces.Services;
using LanviTix.WinUI.Common.Models.Search;
using LanviTix.WinUI.Core;
using LanviTix.WinUI.Core.Helpers;
using LanviTix.WinUI.Core.Interfaces;
using LanviTix.WinUI.Core.Interfaces.PageNavigation;
using LanviTix.WinUI.Core.Interfaces.Webhook;
using LanviTix.WinUI.Core.Models.Webhook;
using LanviTix.WinUI.Presentation.Controls.Blade.SettingsUXPages.Webhook;
using LanviTix.WinUI.Presentation.ViewModels.LocationSearch;

using ReactiveUI;

namespace LanviTix.WinUI.Presentation.ViewModels.Controls.Blade.SettingsUXPages.Webhook;

public partial class WebhookLocationPageVM : BladePageVM
{
	public WebhookLocationPageVM(
		ILanviTixLogger logger, ITectonicSettings tectonicSettings, IFrameContainer frameContainer, ILocationService locationService,
		SimpleLocationSearchVM simpleLocationSearch) : base(frameContainer)
	{
		Logger = logger;
		TectonicSettings = tectonicSettings;
		SimpleLocationSearch = simpleLocationSearch;
		LocationService = locationService;

		// The webhook only arrives once the frame sets Parameter, so the working copy is built in
		// this handler.
		ParameterChanged += WebhookLocationPageVM_ParameterChanged;
	}

	private void WebhookLocationPageVM_ParameterChanged(object? sender, EventArgs e)
	{
		if (Parameter is IWebhook webhook)
		{
			OriginalWebhook = webhook;
			// Edits go to this copy so the original stays untouched until Done;
			// DoneButtonIsEnabled compares the two.
			ModifiedWebhook = new WebhookResponse
			{
				Latitude = webhook.Latitude,
				Longitude = webhook.Longitude,
				Place = webhook.Place
			};

			SubscribeToLatLon(ModifiedWebhook);
		}
	}

	public override string Title => "Webhook Location";

	[RelayCommand]
	public async Task SetCurrentLocationAsync()
	{
		try
		{
			// While true, the PropertyChanged handler skips its own lookup for each coordinate
			// assignment; this method does one lookup after both are set.
			LocationResearching = true;
			var newCoordinates = TectonicSettings.CurrentLocationPoint;
			ModifiedWebhook.Latitude = newCoordinates.Lat;
			ModifiedWebhook.Longitude = newCoordinates.Lon;
			ModifiedWebhook.Place = await LocationService.GetSimpleLocationNameAsync(ModifiedWebhook.Latitude.Value, ModifiedWebhook.Longitude.Value, "en-US");
		}
		finally
		{
			// Reset in finally so a failed lookup does not leave later manual edits without place
			// lookups.
			LocationResearching = false;
		}
	}

	[RelayCommand]
	public async Task DoneAsync()
	{
		try
		{
			OriginalWebhook.Latitude = ModifiedWebhook.Latitude;
			OriginalWebhook.Longitude = ModifiedWebhook.Longitude;
			OriginalWebhook.Place = ModifiedWebhook.Place;

			FrameContainer.GoBack();
		}
		catch (Exception ex)
		{
			// On failure the page shows the exception page instead of going back.
			Logger.Log(ex);
			FrameContainer.Navigate<WebhookExceptionPage>();
		}
	}

	public IWebhook OriginalWebhook { get; private set; }

	public IWebhook ModifiedWebhook
	{
		get;
		set => this.RaiseAndSetIfChanged(ref field, value);
	}

	public FoundLocation? SelectedResultElement
	{
		get;
		set
		{
			// Reselecting the same result raises no notifications and does not rewrite the
			// webhook.
			if (EqualityComparer<FoundLocation>.Default.Equals(field, value))
			{
				return;
			}

			this.RaisePropertyChanging();
			field = value;
			// Runs between the changing and changed notifications, so listeners of the changed
			// event see the updated webhook.
			OnSelectedResultElementChanged(value);
			this.RaisePropertyChanged();
		}
	}

	private void OnSelectedResultElementChanged(FoundLocation? value)
	{
		// A null selection leaves the working copy unchanged.
		if (value is not null)
		{
			try
			{
				// The result already carries an address; without the flag, the coordinate
				// assignments below would trigger lookups that overwrite it.
				LocationResearching = true;
				ModifiedWebhook.Place = value.Address;
				ModifiedWebhook.Latitude = value.Point.Lat;
				ModifiedWebhook.Longitude = value.Point.Lon;
			}
			finally
			{
				LocationResearching = false;
			}
		}
	}

	public double MaxLatitude => WebhookHelper.MaxLatitude;

	public double MinLatitude => WebhookHelper.MinLatitude;

	public double MaxLongitude => WebhookHelper.MaxLongitude;

	public double MinLongitude => WebhookHelper.MinLongitude;

	public bool LocationResearching { get; set; }

	public SimpleLocationSearchVM SimpleLocationSearch { get; }

	public ILocationService LocationService
	{
		get;
		set => this.RaiseAndSetIfChanged(ref field, value);
	}

	public ILanviTixLogger Logger { get; }
	public ITectonicSettings TectonicSettings { get; }

	private void SubscribeToLatLon(IWebhook webhook)
	{
		webhook.PropertyChanged += Webhook_PropertyChanged;
	}

	private void Webhook_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// The event handler is void, so the async work runs through FireAndForget with the class
		// name and stack trace.
		Webhook_PropertyChangedAsync(sender, e).FireAndForget(nameof(WebhookLocationPageVM), Environment.StackTrace);
	}

	private async Task Webhook_PropertyChangedAsync(object? sender, PropertyChangedEventArgs e)
	{
		if(e.PropertyName == nameof(ModifiedWebhook.Latitude))
		{
			await OnLatitudeChangedAsync();
		}
		else if(e.PropertyName == nameof(ModifiedWebhook.Longitude))
		{
			await OnLongitudeChangedAsync();
		}
	}

	public async Task OnLatitudeChangedAsync()
	{
		await TryGetPlaceNameAsync();
		this.RaisePropertyChanged(nameof(DoneButtonIsEnabled));
	}

	public async Task OnLongitudeChangedAsync()
	{
		await TryGetPlaceNameAsync();
		this.RaisePropertyChanged(nameof(DoneButtonIsEnabled));
	}

	public async Task TryGetPlaceNameAsync()
	{
		if(LocationResearching is false)
		{
			// A lookup needs both coordinates; if either is null the place is cleared.
			if (ModifiedWebhook.Latitude.HasValue && ModifiedWebhook.Longitude.HasValue)
			{
				ModifiedWebhook.Place = await LocationService.GetSimpleLocationNameAsync(ModifiedWebhook.Latitude.Value, ModifiedWebhook.Longitude.Value, "en-US");
			}
			else
			{
				ModifiedWebhook.Place = null;
			}
		}
	}

	public override void OnNavigatingFrom()
	{
		// ModifiedWebhook is only set when the parameter was an IWebhook, so it may still be null
		// here.
		if(ModifiedWebhook is not null)
		{
			ModifiedWebhook.PropertyChanged -= Webhook_PropertyChanged;
		}
	}

	public bool DoneButtonIsEnabled
	{
		get
		{
			if (ModifiedWebhook is not null)
			{
				// Comparisons on nullable doubles are false when a value is null, so a missing
				// coordinate disables Done. Done also requires a change: with latitude 10.5 and
				// longitude 90.7 equal to the original and the same place, it stays disabled.
				return ModifiedWebhook.Latitude <= WebhookHelper.MaxLatitude &&
					ModifiedWebhook.Latitude >= WebhookHelper.MinLatitude &&
					ModifiedWebhook.Longitude <= WebhookHelper.MaxLongitude &&
					ModifiedWebhook.Longitude >= WebhookHelper.MinLongitude
					&& (ModifiedWebhook.Latitude != OriginalWebhook.Latitude
						|| ModifiedWebhook.Longitude != OriginalWebhook.Longitude
						|| ModifiedWebhook.Place != OriginalWebhook.Place);
			}

			return false;
		}
	}

	public Visibility SearchByPlaceVisibility => Visibility.Collapsed;

	/// <summary>
	/// Built once from the helper bounds when the instance is created.
	/// </summary>
	public string LatitudePlaceholderText = $"Latitude: Range [{WebhookHelper.MinLatitude}, {WebhookHelper.MaxLatitude}] example: 10.5";
	public string LongitudePlaceholderText = $"Longitude: Range [{WebhookHelper.MinLongitude}, {WebhookHelper.MaxLongitude}] example: 90.7";
}
